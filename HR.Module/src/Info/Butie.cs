/*
 * Persistent XPO lookup record for allowance items (补贴项目) with a single name, Mingcheng;
 * DefaultProperty makes that name the text shown wherever the record is referenced.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

using System.ComponentModel;

namespace HR.Module.Info
{
    [DefaultProperty("Mingcheng")]
    [CustomAttribute("Caption", "补贴项目")]
    [DefaultClassOptions]
    public class Butie : BaseObject
    {
        public Butie(Session session) : base(session) { }
        [CustomAttribute("Caption", "名称")]
        public string Mingcheng { get { return GetPropertyValue<string>("Mingcheng"); } set { SetPropertyValue<string>("Mingcheng", value); } }
    }
}
