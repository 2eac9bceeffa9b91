/*
 * Persistent XPO business object for a social-insurance type, holding a name and a remark.
 * DefaultClassOptions exposes it in the XAF UI, and the Caption attributes supply the Chinese
 * labels shown there.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module;
using HR.Module.Renshi;

namespace HR.Module.Info {
    /// <summary>
    /// 社保类型
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "社保类型")]
    public class BaoxianLeixing : BaseObject {
        /// <summary>
        /// XPO requires this Session constructor; the object belongs to that session and is saved
        /// through it.
        /// </summary>
        public BaoxianLeixing(Session session) : base(session) { }

        /// <summary>
        /// 社保类型名称
        /// </summary>
        [CustomAttribute("Caption", "名称")]
        public string Name {
            get {
                return GetPropertyValue<string>("Name");
            }
            set {
                SetPropertyValue<string>("Name", value);
            }
        }

        /// <summary>
        /// 备注信息
        /// </summary>
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu {
            get {
                return GetPropertyValue<string>("Beizhu");
            }
            set {
                SetPropertyValue<string>("Beizhu", value);
            }
        }
    }
}
