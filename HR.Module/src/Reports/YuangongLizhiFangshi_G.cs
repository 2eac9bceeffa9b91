/*
 * Holds one row of a count summary grouped by department and departure type. The row is hidden
 * from navigation, cannot be created from the UI and is read-only in views. Its members are plain
 * auto-properties, so their values sit in ordinary fields and setting them raises no XPO change
 * notification.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;

namespace HR.Module.Reports
{
    [Custom("Caption", "员工离职分类汇总")]
    [NavigationItem(false)]
    [CreatableItem(false)]
    [Custom("AllowEdit", "false")]
    [DefaultClassOptions]
    public class YuangongLizhiFangshi_G : BaseObject
    {
        public YuangongLizhiFangshi_G(Session session) : base(session) {}

        /// <summary>
        /// Each Key property pairs with the display text after it: BumenKey with Bumen, and
        /// LizhiFangshiKey with LizhiFangshi.
        /// </summary>
        [Custom("Caption", "部门Key")]
        public string BumenKey
        {
            get;
            set;
        }

        [Custom("Caption", "部门")]
        public string Bumen
        {
            get;
            set;
        }

        [Custom("Caption", "离职方式Key")]
        public string LizhiFangshiKey
        {
            get;
            set;
        }

        [Custom("Caption", "离职方式")]
        public string LizhiFangshi
        {
            get;
            set;
        }

        /// <summary>
        /// The count for that department and departure-type pair; it is 0 until set.
        /// </summary>
        [Custom("Caption", "数量")]
        public int Shuliang
        {
            get;
            set;
        }
    }
}
