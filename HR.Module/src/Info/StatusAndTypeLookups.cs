/*
 * Five persistent lookup entities live here: applicant status, contract type, employee attention
 * status, document category and insurance-enrollment status, each a BaseObject with a Name. Most
 * keep Name in XPO's keyed property store, while DocCategory keeps it in a backing field.
 * DocCategory also carries a hidden SystemCode and refuses deletion whenever that code is
 * non-empty. CanbaoZhuangtai adds a persisted flag marking whether the status takes part in salary
 * calculation.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "应聘状态")]
    public class YingpinZhuangtai : BaseObject
    {
        public YingpinZhuangtai(Session session) : base(session) { }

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
        #endregion        
    }

    [DefaultClassOptions]
    [CustomAttribute("Caption", "合同类型")]
    public class XieYiLeixin : BaseObject
    {
        public XieYiLeixin(Session session) : base(session) { }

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
        #endregion        
    }

    [CustomAttribute("Caption", "员工关注状态")]
    [DefaultClassOptions]
    public class GuanzhuZhuangtai : BaseObject
    {
        public GuanzhuZhuangtai(Session session) : base(session) { }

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
        #endregion        
    }

    [CustomAttribute("Caption", "文档类型")]
    [DefaultClassOptions]
    public class DocCategory : BaseObject
    {
        public DocCategory(Session session) : base(session) { }

        /// <summary>
        /// Throwing here aborts the delete, and UserFriendlyException makes XAF show the message
        /// (the category name plus "is a system-defined type and cannot be deleted") to the user. A
        /// null or empty SystemCode lets the call go on to the base handler.
        /// </summary>
        protected override void OnDeleting()
        {
            if (!string.IsNullOrEmpty(this.SystemCode))
            {
                Exception ex = new Exception(this.Name + "是系统定义类型，不允许删除");
                throw new DevExpress.ExpressApp.UserFriendlyException(ex);
            }
            base.OnDeleting();
        }

        /// <summary>
        /// Backing field for Name; SetPropertyValue with ref writes it and raises the change
        /// notification, whereas the sibling classes use the keyed property store.
        /// </summary>
        private string _Name;

        #region Properties

        [CustomAttribute("Caption", "文档类型名称")]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }

        /// <summary>
        /// Hidden from views, so it cannot be set through the UI; any non-empty value makes
        /// OnDeleting block deletion of the category.
        /// </summary>
        [Browsable(false)]        
        public string SystemCode
        {
            get { return GetPropertyValue<string>("SystemCode"); }
            set
            {
                SetPropertyValue<string>("SystemCode", value);
            }
        }
        #endregion
    }

    [CustomAttribute("Caption", "参保状态")]
    [DefaultClassOptions]
    public class CanbaoZhuangtai : BaseObject
    {
        public CanbaoZhuangtai(Session session) : base(session) { }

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

        /// <summary>
        /// Persisted boolean that reads as false on a new record until it is set.
        /// </summary>
        [CustomAttribute("Caption", "参与计算工资")]
        public bool JisuanGongzi
        {
            get { return GetPropertyValue<bool>("JisuanGongzi"); }
            set
            {
                SetPropertyValue<bool>("JisuanGongzi", value);
            }
        }
        #endregion        
    }
}
