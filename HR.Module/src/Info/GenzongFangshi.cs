/*
 * Persistent lookup of tracking methods (跟踪方式), each record only a Name stored through XPO;
 * DefaultClassOptions exposes the list in navigation so values can be edited.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "跟踪方式")]
    public class GenzongFangshi : BaseObject
    {
        public GenzongFangshi(Session session) : base(session) { }

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
