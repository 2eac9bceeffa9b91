/*
 * Describes a dormitory: its number, rated capacity, gender, address and notes, plus a read-only
 * count of current residents. It appears in the office management menu and is shown by its number.
 * The resident count can only be read here, since no member of this class writes it.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using HR.Module.Info;


namespace HR.Module.Bangong
{
    [CustomAttribute("Caption", "宿舍管理")]
    [NavigationItem("办公管理")]
    [DefaultProperty("NO")]
    [DefaultClassOptions()]
    public class Sushe : BaseObject
    {
        public Sushe(Session session) : base(session) { }

        #region 属性
        /// <summary>
        /// 编号
        /// </summary>
        [CustomAttribute("Caption", "宿舍编号")]
        public string NO
        {
            get
            {
                return GetPropertyValue<string>("NO");
            }
            set
            {
                SetPropertyValue<string>("NO", value);
            }
        }
        /// <summary>
        /// 额定人数
        /// </summary>
        [CustomAttribute("Caption", "额定人数")]
        public int EdingRenshu
        {
            get
            {
                return GetPropertyValue<int>("EdingRenshu");
            }
            set
            {
                SetPropertyValue<int>("EdingRenshu", value);
            }
        }
        /// <summary>
        /// 宿舍性别
        /// </summary>
        [CustomAttribute("Caption", "宿舍性别")]
        public SusheXingbie SusheXingbie
        {
            get
            {
                return GetPropertyValue<SusheXingbie>("SusheXingbie");
            }
            set
            {
                SetPropertyValue<SusheXingbie>("SusheXingbie", value);
            }
        }
        /// <summary>
        /// 地址
        /// </summary>
        [CustomAttribute("Caption", "宿舍地址")]
        public string Dizhi
        {
            get
            {
                return GetPropertyValue<string>("Dizhi");
            }
            set
            {
                SetPropertyValue<string>("Dizhi", value);
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get
            {
                return GetPropertyValue<string>("Beizhu");
            }
            set
            {
                SetPropertyValue<string>("Beizhu", value);
            }
        }
        /// <summary>
        /// 已住入数
        /// </summary>
        [CustomAttribute("Caption", "已住人数")]
        public int YiZhuRenshu
        {
            get { return GetPropertyValue<int>("YiZhuRenshu"); }
        }
        #endregion
    }
}
