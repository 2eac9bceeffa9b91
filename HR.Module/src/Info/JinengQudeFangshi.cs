/*
 * Persists one named lookup record whose Name goes through the base object's property store, so
 * every change raises a property change notification.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;


namespace HR.Module.Info
{
	[CustomAttribute("Caption", "技能取得方式")]
	[DefaultClassOptions]
	public class JinengQudeFangshi : DevExpress.Persistent.BaseImpl.BaseObject
	{
		public JinengQudeFangshi(Session session) : base(session) { }
		[CustomAttribute("Caption", "名称")]
		public string Name { get { return GetPropertyValue<string>("Name"); } set { SetPropertyValue<string>("Name", value); } }
	}
}
