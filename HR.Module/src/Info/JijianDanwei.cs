/*
 * Stores a named piece-work unit as a persistent lookup record whose single Name field is tracked
 * by the XPO session.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Info {
    [DefaultClassOptions, CustomAttribute("Caption", "计件单位")]
    public class JijianDanwei : BaseObject {
        public JijianDanwei(Session session) : base(session) { }
        /// <summary>
        /// 名称
        /// </summary>
        [CustomAttribute("Caption", "名称")]
        public string Name {
            get { return GetPropertyValue<string>("Name"); }
            set {
                SetPropertyValue<string>("Name", value);
                // SetPropertyValue already reports a real change; this extra call raises a Name
                // notification on every assignment, even when the value is the same.
                OnChanged("Name");
            }
        }
    }
}
