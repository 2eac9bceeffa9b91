/*
 * Persistent class with no properties of its own, kept out of the navigation bar and the New
 * menus.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
namespace HR.Module.Misc
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "发布招聘")]
    [NavigationItem(false)]
    [CreatableItem(false)]
    public class Placeholder_FabuZhaopin : BaseObject
    {
        public Placeholder_FabuZhaopin(Session session) : base(session) { }
    }
}
