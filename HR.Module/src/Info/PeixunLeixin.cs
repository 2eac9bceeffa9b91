/*
 * Persists one named lookup record; its Name goes through the base object's property store, like
 * the other lookups in this module.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;


namespace HR.Module.Info
{
    [CustomAttribute("Caption", "培训类型")]
    [DefaultClassOptions]
    public class PeixunLeixin : BaseObject
    {
        public PeixunLeixin(Session session) : base(session) { }
        [CustomAttribute("Caption", "名称")]
        public string Name { get { return GetPropertyValue<string>("Name"); } set { SetPropertyValue<string>("Name", value); } }
    }
}
