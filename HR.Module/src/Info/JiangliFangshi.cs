/*
 * A persistent lookup class with one Name field, captioned as a reward method. DefaultClassOptions
 * lets the application list, create and edit its records like its other business classes.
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

    [Caption("奖励方式")]
    [DefaultClassOptions]
    public class JiangliFangshi : BaseObject
    {
        public JiangliFangshi(Session session) : base(session)
        {
        }
        /// <summary>
        /// Name is the only data the record holds. It has no length attribute, so XPO gives it the
        /// default string size.
        /// </summary>
        [Caption("名称")]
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
