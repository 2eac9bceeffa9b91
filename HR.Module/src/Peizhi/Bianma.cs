/*
 * Defines a coding rule that has only a name. It appears in the system configuration menu, where
 * users create and edit entries in generated screens.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using HR.Module.Info;

namespace HR.Module.Peizhi
{
    [DefaultClassOptions()]
    [NavigationItem("系统配置")]
    [CustomAttribute("Caption", "编码规则")]
    public class Bianma : BaseObject
    {
        public Bianma(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The only field. Nothing here checks that it is filled in or unique.
        /// </summary>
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
