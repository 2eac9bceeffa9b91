/*
 * Defines a training body with only a name. It has standard generated screens and is used as a
 * lookup list.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
namespace HR.Module.Info
{
    [CustomAttribute("Caption", "培训组织单位")]
    [DefaultClassOptions()]
    public class PeixunZuzhi : BaseObject
    {
        public PeixunZuzhi(Session session) : base(session) { }
        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>("Name");
            }
            set
            {
                SetPropertyValue<string>("Name", value);
            }
        }
    }
}
