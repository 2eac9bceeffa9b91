/*
 * Defines a persistent XPO business object made up of free-text string fields. It appears in the
 * default navigation, and its captions come from CustomAttribute. Each property reads and writes
 * through the base class's property store, so the Session tracks edits and writes them only when
 * the owning unit of work or object space commits.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "供应商")]
    public class Gongyingshang:BaseObject
    {
        /// <summary>
        /// XPO uses this Session constructor both to create new instances and to load stored rows;
        /// the object belongs to the session passed in.
        /// </summary>
        public Gongyingshang(Session session) : base(session) { }

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            // SetPropertyValue marks the object modified and raises a change notification. None of
            // these string fields has a Size attribute, so the default column length applies.
            set { SetPropertyValue<string>("Name", value); }
        }

        [CustomAttribute("Caption", "联系人")]
        public string LianxiRen
        {
            get { return GetPropertyValue<string>("LianxiRen"); }
            set { SetPropertyValue<string>("LianxiRen", value); }
        }

        [CustomAttribute("Caption", "联系电话")]
        public string LianxiDianhua
        {
            get { return GetPropertyValue<string>("LianxiDianhua"); }
            set { SetPropertyValue<string>("LianxiDianhua", value); }
        }

        [CustomAttribute("Caption", "手机号码")]
        public string ShoujiHaoma
        {
            get { return GetPropertyValue<string>("ShoujiHaoma"); }
            set { SetPropertyValue<string>("ShoujiHaoma", value); }
        }


        [CustomAttribute("Caption", "电子邮箱")]
        public string DianziYouxiang
        {
            get { return GetPropertyValue<string>("DianziYouxiang"); }
            set { SetPropertyValue<string>("DianziYouxiang", value); }
        }

        [CustomAttribute("Caption", "地址")]
        public string Dizhi
        {
            get { return GetPropertyValue<string>("Dizhi"); }
            set { SetPropertyValue<string>("Dizhi", value); }
        }


        [CustomAttribute("Caption", "邮政编码")]
        public string YouzhengBianma
        {
            get { return GetPropertyValue<string>("YouzhengBianma"); }
            set { SetPropertyValue<string>("YouzhengBianma", value); }
        }

        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
