/*
 * Defines a persistent XPO business object that holds one contact record. It stores a name, a
 * reference to a MingpianLeibie category, several phone, mail, address and web fields, a longer
 * text field and a remark. Every property reads and writes through BaseObject's GetPropertyValue
 * and SetPropertyValue under its own name, so the session tracks changes without separate backing
 * fields. The Caption attributes supply the display labels.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalEditorState;

namespace HR.Module.Bangong
{
    /// <summary>
    /// DefaultClassOptions lets the application generate navigation, list and detail views for this
    /// class, and the class-level Caption attribute names it in those views.
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "名片管理")]
    public class Mingpian : BaseObject
    {
        /// <summary>
        /// XPO creates and loads instances through this session constructor, and the object is
        /// saved through the session it is given.
        /// </summary>
        public Mingpian(Session session) : base(session) { }

        #region Properties

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set
            {
                SetPropertyValue<string>("Name", value);
            }
        }

        [CustomAttribute("Caption", "名片类别")]
        public HR.Module.Info.MingpianLeibie MingpianLeibie
        {
            // This holds a reference to another persistent object rather than a plain value, so
            // assigning it links the two records inside the same session.
            get { return GetPropertyValue<HR.Module.Info.MingpianLeibie>("MingpianLeibie"); }
            set
            {
                SetPropertyValue<HR.Module.Info.MingpianLeibie>("MingpianLeibie", value);
            }
        }

        [CustomAttribute("Caption", "办公电话")]
        public string GudingDianhua
        {
            get { return GetPropertyValue<string>("GudingDianhua"); }
            set
            {
                SetPropertyValue<string>("GudingDianhua", value);
            }
        }

        [CustomAttribute("Caption", "移动电话")]
        public string ShoujiHaoma
        {
            get { return GetPropertyValue<string>("ShoujiHaoma"); }
            set
            {
                SetPropertyValue<string>("ShoujiHaoma", value);
            }
        }

        [CustomAttribute("Caption", "邮箱账号")]
        public string Youxiang
        {
            get { return GetPropertyValue<string>("Youxiang"); }
            set
            {
                SetPropertyValue<string>("Youxiang", value);
            }
        }

        [CustomAttribute("Caption", "ＱＱ号码")]
        public string QQ
        {
            get { return GetPropertyValue<string>("QQ"); }
            set
            {
                SetPropertyValue<string>("QQ", value);
            }
        }

        [CustomAttribute("Caption", "地址")]
        public string Dizhi
        {
            get { return GetPropertyValue<string>("Dizhi"); }
            set
            {
                SetPropertyValue<string>("Dizhi", value);
            }
        }

        [CustomAttribute("Caption", "邮编")]
        public string Youbian
        {
            get { return GetPropertyValue<string>("Youbian"); }
            set
            {
                SetPropertyValue<string>("Youbian", value);
            }
        }

        [CustomAttribute("Caption", "网址")]
        public string Wagnzhi
        {
            get { return GetPropertyValue<string>("Wagnzhi"); }
            set
            {
                SetPropertyValue<string>("Wagnzhi", value);
            }
        }

        /// <summary>
        /// SizeAttribute(500) sets this field's stored column size to 500 characters, while the
        /// other string properties in this class keep XPO's default size.
        /// </summary>
        [CustomAttribute("Caption", "经营范围")]
        [SizeAttribute(500)]
        public string JingyingFanwei
        {
            get { return GetPropertyValue<string>("JingyingFanwei"); }
            set
            {
                SetPropertyValue<string>("JingyingFanwei", value);
            }
        }

        [CustomAttribute("Caption", "备注")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set
            {
                SetPropertyValue<string>("Beizhu", value);
            }
        }
        #endregion       
    }
}
