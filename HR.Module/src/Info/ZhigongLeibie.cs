/*
 * Persistent lookup object holding only a name, given a caption and default class options so the
 * application lists it as its own business class.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace HR.Module.Info
{
    [CustomAttribute("Caption", "职工类别")]
    [DefaultClassOptions]
    public class ZhigongLeibie : BaseObject
    {
        public ZhigongLeibie(Session session)
            : base(session)
        {
        }

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            // The value lives in XPO's property store through GetPropertyValue and
            // SetPropertyValue, not in a backing field.
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
