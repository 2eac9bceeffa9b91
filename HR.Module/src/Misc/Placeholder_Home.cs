/*
 * A persistent class with no members of its own, captioned as the welcome home page. It is hidden
 * from navigation and from the new-object menu, so users cannot open or create it from either.
 */
namespace HR.Module.Misc
{
    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;

    [DefaultClassOptions]
    [NavigationItem(false), CreatableItem(false)]
    [Caption("欢迎首页")]
    public class Placeholder_Home : BaseObject
    {
        public Placeholder_Home(Session session) : base(session)
        {
        }
    }
}
