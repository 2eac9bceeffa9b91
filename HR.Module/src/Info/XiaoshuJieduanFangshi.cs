/*
 * A persistent lookup class whose only field is Name, captioned as a way of truncating decimals.
 * DefaultClassOptions exposes it in the application for editing.
 */
namespace HR.Module.Info
{
    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using HR.Module.Renshi;

    [DefaultClassOptions()]
    [Caption("小数截断方式")]
    public class XiaoshuJieduanFangshi : BaseObject
    {
        public XiaoshuJieduanFangshi(Session session) : base(session)
        {
        }
        /// <summary>
        /// Only the name is stored; nothing in this class applies a truncation rule based on it.
        /// </summary>
        [Caption("名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
