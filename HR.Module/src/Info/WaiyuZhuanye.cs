/*
 * Stores a foreign-language major as a persistent lookup record with a single Name field, read and
 * written through XPO's tracked property store so edits are saved with the session.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Info {
    [DefaultClassOptions, CustomAttribute("Caption", "外语专业")]
    public class WaiyuZhuanye : BaseObject {
        public WaiyuZhuanye(Session session) : base(session) { }
        /// <summary>
        /// 状态名称
        /// </summary>
        [CustomAttribute("Caption", "名称")]
        public string Name {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
