/*
 * Defines a persistent position record that must belong to a Bumen and forms a tree through a
 * self-referencing Parent and Children association. The public Parent setter rejects any
 * assignment that would make the record its own ancestor. The explicit IHCategory and ITreeNode
 * members forward to the same Parent and Children, so tree editors see a single hierarchy. The
 * remaining properties hold a level, a headcount, a remark and an attached file.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Localization;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using HR.Module.Renshi;


namespace HR.Module.Info
{
    [DefaultProperty("Name")]
    [CustomAttribute("Caption", "职位")]
    [NavigationItem("组织架构")]
    [DefaultClassOptions]
    public class Zhiwei : BaseObject, IHCategory, ITreeNode
    {
        public Zhiwei(Session session) : base(session) { }
        #region Properties

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set
            {
                SetPropertyValue<string>("Name", value);
            }
        }

        [CustomAttribute("Caption", "职位级别")]
        public ZhiweiJibie ZhiweiJibie
        {
            get { return GetPropertyValue<ZhiweiJibie>("ZhiweiJibie"); }
            set
            {
                SetPropertyValue<ZhiweiJibie>("ZhiweiJibie", value);
            }
        }

        /// <summary>
        /// The rule applies only in the save context: committing a record whose Bumen is empty
        /// fails and shows the given message.
        /// </summary>
        [RuleRequiredField("Required_Zhiwei_Bumen", DefaultContexts.Save, "请选择部门")]
        [CustomAttribute("Caption", "所属部门")]
        public Bumen Bumen
        {
            get { return GetPropertyValue<Bumen>("Bumen"); }
            set
            {
                SetPropertyValue<Bumen>("Bumen", value);
            }
        }

        /// <summary>
        /// The value is stored as a decimal, and the "d" edit mask makes the editor format it as
        /// whole digits.
        /// </summary>
        [CustomAttribute("Caption", "定岗人数")]
        [CustomAttribute("EditMask", "d")]
        public decimal Renshu
        {
            get { return GetPropertyValue<decimal>("Renshu"); }
            set { SetPropertyValue<decimal>("Renshu", value); }
        }

        /// <summary>
        /// Walks upward from the proposed parent through each Parent link and throws if it reaches
        /// this object. Example: if A is the parent of B, setting A.Parent = B visits B and then A,
        /// finds A and throws. A null proposal ends the loop at once and is allowed.
        /// </summary>
        void CheckCircularReferences(Zhiwei obj)
        {
            for (Zhiwei parent = obj; parent != null; parent = parent.Parent)
                if (parent == this)
                    throw new UserFriendlyException(ExceptionId.CircularReferencesNotAllowed);
        }

        /// <summary>
        /// Runs the session constructor first, then sets Name directly through SetPropertyValue.
        /// </summary>
        public Zhiwei(Session session, string name)
            : this(session)
        {
            SetPropertyValue<string>("Name", name);
        }

        /// <summary>
        /// Both ends of the relation carry the same association name, which is how XPO pairs this
        /// collection with Parent, so a child's Parent assignment shows up here.
        /// </summary>
        [Association("ZhiweiParent-ZhiweiChild")]
        public XPCollection<Zhiwei> Children
        {
            get { return (XPCollection<Zhiwei>)GetCollection("Children"); }
        }

        [Persistent]
        [Association("ZhiweiParent-ZhiweiChild")]
        [CustomAttribute("Caption", "直属上级")]
        public Zhiwei Parent
        {
            get { return GetPropertyValue<Zhiwei>("Parent"); }
            set
            {
                // The check is skipped while XPO is loading the object, so stored hierarchies load
                // without being walked. It runs before the value is stored, so a rejected value
                // leaves Parent unchanged.
                if (!IsLoading)
                    CheckCircularReferences(value);
                SetPropertyValue<Zhiwei>("Parent", value);
                OnChanged("Parent");
            }
        }

        #endregion

        #region ITreeNode 成员

        IBindingList ITreeNode.Children
        {
            get { return Children; }
        }

        ITreeNode IHCategory.Parent
        {
            get
            {
                return Parent;
            }
            set
            {
                // The as-cast turns any node that is not a Zhiwei into null, which clears the
                // parent; the assignment still goes through the checked Parent setter.
                Parent = value as Zhiwei;
            }
        }

        ITreeNode ITreeNode.Parent
        {
            get { return Parent; }
        }

        [CustomAttribute("Caption", "岗位备注")]
        [SizeAttribute(500)]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }

        /// <summary>
        /// Holds a FileData reference to an attached document.
        /// </summary>
        [CustomAttribute("Caption", "岗位说明")]
        public FileData FileData
        {
            get { return GetPropertyValue<FileData>("FileData"); }
            set { SetPropertyValue<FileData>("FileData", value); }
        }

        #endregion
    }
}
