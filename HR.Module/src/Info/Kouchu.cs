/*
 * Persists one named lookup record; DefaultProperty makes Mingcheng the text shown wherever
 * another object references or lists this one.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

using System.ComponentModel;

namespace HR.Module.Info
{
    [DefaultProperty("Mingcheng")]
    [CustomAttribute("Caption", "扣除项目")]
    [DefaultClassOptions]
    public class Kouchu : BaseObject
    {
        public Kouchu(Session session) : base(session) { }
        [CustomAttribute("Caption", "名称")]
        public string Mingcheng { get { return GetPropertyValue<string>("Mingcheng"); } set { SetPropertyValue<string>("Mingcheng", value); } }
    }
}
