/*
 * Stores one allowance line of a wage payment as an XPO persistent object, holding the allowance
 * item, its amount and the owning Gongzi record. Values are read and written through the session
 * so that changes are tracked and saved.
 */
using System.ComponentModel;

using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Xinchou
{
    /// <summary>
    /// 工资补贴
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "工资补贴")]
    [DefaultProperty("Butie.Mingcheng")]
    public class GongziButie : BaseObject
    {
        /// <summary>
        /// The object is bound to the given session and is saved or discarded with it.
        /// </summary>
        public GongziButie(Session session) : base(session) { }
        /// <summary>
        /// 补贴项目
        /// </summary>
        [CustomAttribute("Caption", "补贴项目")]
        public HR.Module.Info.Butie Butie {
            // The string key must equal the property name, because XPO stores the value under it.
            get { return GetPropertyValue<Info.Butie>("Butie"); }
            set { SetPropertyValue<Info.Butie>("Butie", value); }
        }
        /// <summary>
        /// 金额
        /// </summary>
        [CustomAttribute("Caption", "金额")]
        public decimal Amount {
            // An unset amount reads as 0.
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }
        /// <summary>
        /// 工资
        /// </summary>
        [CustomAttribute("Caption", "工资支付")]
        [Association("FK_Gongzi_GongziButieMX")]
        public HR.Module.Xinchou.Gongzi Gongzi {
            // The association name must match the one on the Gongzi side so that XPO links both
            // ends.
            get { return GetPropertyValue<HR.Module.Xinchou.Gongzi>("Gongzi"); }
            set { SetPropertyValue<HR.Module.Xinchou.Gongzi>("Gongzi", value); }
        }
    }
}
