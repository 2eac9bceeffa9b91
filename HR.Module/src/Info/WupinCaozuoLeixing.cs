/*
 * Persistent lookup of item operation types (操作类型) holding one Name in XPO's property store;
 * DefaultClassOptions exposes the list in navigation so values can be edited.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "操作类型")]
    public class WupinCaozuoLeixing : BaseObject
    {
        public WupinCaozuoLeixing(Session session) : base(session) { }

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
