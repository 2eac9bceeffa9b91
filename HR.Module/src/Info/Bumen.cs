/*
 * Models a department tree for the organisation menu, stored through XPO with a self-referencing
 * parent/child association. The Parent setter rejects any assignment that would create a cycle.
 * The company value is inherited from the top of the chain rather than read from each node.
 * Employee lookups gather this department plus all its descendants by recursing through Children,
 * then query employees by the collected Oids.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Localization;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo.DB;
using HR.Module.Renshi;


namespace HR.Module.Info
{
    [DefaultClassOptions]
    [NavigationItem("组织架构")]
    [System.ComponentModel.DefaultProperty("Name")]
    [CustomAttribute("Caption", "部门设置")]
    public class Bumen : BaseObject, IHCategory
    {
        public Bumen(Session session) : base(session) { }

        #region
        [CustomAttribute("Caption", "部门名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); OnChanged("Name"); }

        }

        [CustomAttribute("Caption", "公司")]
        public QiyeXinxi QiyeXinxi
        {
            // Walks upward: a department with a parent returns the parent's result, so only the
            // root's stored value is ever seen. Example: root A stores company X and child B
            // stores Y; B.QiyeXinxi returns X. The setter still stores a value on non-root nodes,
            // where it stays hidden.
            get
            {
                if (this.Parent != null)
                {
                    return this.Parent.QiyeXinxi;
                }
                else
                {
                    return GetPropertyValue<QiyeXinxi>("QiyeXinxi");
                }
            }
            set { SetPropertyValue<QiyeXinxi>("QiyeXinxi", value); }

        }
        
        /// <summary>
        /// Climbs from the proposed parent through each ancestor. Reaching this department means
        /// the new link would close a loop, so it throws. Example: A is B's parent; setting
        /// A.Parent = B visits B, then A, and throws. Making a department its own parent also
        /// throws, and a null parent passes at once.
        /// </summary>
        private void CheckCircularReferences(Bumen obj)
        {
            Bumen current = obj;
            while (current != null)
            {
                if (current == null) break;
                if (current == this)
                {
                    throw new UserFriendlyException(ExceptionId.CircularReferencingIsProhibited);
                }
                current = current.Parent;
            }
        }

        public Bumen(Session session, string name)
            : this(session)
        {
            SetPropertyValue<string>("Name", name);
        }

        [Association("BumenParent-BumenChild"), System.ComponentModel.Browsable(false)]
        public XPCollection<Bumen> Children
        {
            get
            {
                return GetCollection<Bumen>("Children");
            }
        }

        [CustomAttribute("Caption", "上级部门")]
        [Persistent, Association("BumenParent-BumenChild")]
        public Bumen Parent
        {
            get { return GetPropertyValue<Bumen>("Parent"); }
            set
            {
                // Skipped while the object is being loaded from the database, so only assignments
                // made by users or code are checked.
                if (!IsLoading) CheckCircularReferences(value);
                SetPropertyValue<Bumen>("Parent", value);
                OnChanged("Parent");
            }
        }

        System.ComponentModel.IBindingList ITreeNode.Children
        {
            get { return Children; }
        }

        /// <summary>
        /// A node that is not a Bumen becomes a null parent through the as-cast.
        /// </summary>
        ITreeNode IHCategory.Parent
        {
            get { return Parent; }
            set { Parent = value as Bumen; }
        }

        ITreeNode ITreeNode.Parent
        {
            get { return Parent; }
        }

        #endregion 


        [CustomAttribute("Caption", "显示顺序")]
        public int Y
        {
            get { return GetPropertyValue<int>("Y"); }
            set { SetPropertyValue<int>("Y", value); }
        }

        [CustomAttribute("Caption", "部门员工")]
        [Delayed]
        public XPCollection<Yuangong> Yuangongs
        {
            get
            {
                //包括下级部门员工
                List<Bumen> selectedBumens = new List<Bumen>();
                // Starts with this department's own Oid, so its direct staff are included even
                // when it has no sub-departments.
                List<Guid> selectedBumenIds=new List<Guid>();
                selectedBumenIds.Add(this.Oid);

                if(this.Children!=null && this.Children.Count>0)
                {                      
                   GetChildren(this, selectedBumens);
                }
          
                if (selectedBumens != null && selectedBumens.Count > 0)
                {
                    foreach(Bumen item in selectedBumens)
                    {
                        selectedBumenIds.Add(item.Oid);
                    }
                }
              
                // The department filter is sent to the database as an IN list over Bumen.Oid, and
                // each read builds a new collection.
                return new XPCollection<Yuangong>(Session, new InOperator("Bumen.Oid", selectedBumenIds));
                 
            }
        }

        [CustomAttribute("Caption", "部门员工（未离职）")]
        [Delayed, System.ComponentModel.Browsable(false)]
        public XPCollection<Yuangong> WeiLizhiYuangongs
        {
            get
            {
                XPCollection<Yuangong> WeiLizhiYuangongs = Yuangongs;
                // Filter narrows the loaded collection on top of the IN-list query; it does not
                // change the database criteria.
                WeiLizhiYuangongs.Filter = CriteriaOperator.Parse("IsLizhi = false");
                return WeiLizhiYuangongs;
            }

        }

        /// <summary>
        /// Depth-first: each child is appended before its own children, and every descendant of b
        /// ends up in the caller's list. It relies on the Parent setter having kept the tree free
        /// of cycles.
        /// </summary>
        public void GetChildren(Bumen b,List<Bumen> selectedBumens)
        {
            if (b.Children != null && b.Children.Count > 0)
            {
                foreach (Bumen item in b.Children)
                {
                    selectedBumens.Add(item);
                    GetChildren(item, selectedBumens);
                }
            }
        }
   
    }
}
