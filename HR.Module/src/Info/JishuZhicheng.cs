/*
 * A persistent lookup class with one Name field, captioned as a technical title.
 * DefaultClassOptions lets users list and edit its records in the application.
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

    [Caption("技术职称")]
    [DefaultClassOptions]
    public class JishuZhicheng : BaseObject
    {
        public JishuZhicheng(Session session) : base(session)
        {
        }
        /// <summary>
        /// Name is the whole content of the record. Nothing here makes it unique or required.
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
