/*
 * Defines a hiring plan for one job opening: plan number, department, job title, headcount, pay,
 * start date, candidate requirements, completion status and the hiring channel used. Each plan
 * appears in the recruitment menu and is shown by its plan number. It also declares
 * ChengyuanGuanxi, a separate lookup list of relationship names that has only a name.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo; 
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using HR.Module.Info;

namespace HR.Module.Melviria
{
    [DefaultClassOptions()]
    [NavigationItem("招聘管理")]
    [CustomAttribute("Caption", "招聘计划")]
    [DefaultProperty("NO")]
    public class ZhaopinJihua : BaseObject
    {
        public ZhaopinJihua(Session session)
            : base(session)
        { }
        /// <summary>
        /// 编号
        /// </summary>
        [CustomAttribute("Caption", "计划编号")]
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
        /// 部门
        /// </summary>
        [CustomAttribute("Caption", "部门名称")]
        public Bumen Bumen
        {
            get
            {
                return GetPropertyValue<Bumen>("Bumen");
            }
            set
            {
                SetPropertyValue<Bumen>("Bumen", value);
            }
        }

        [CustomAttribute("Caption", "岗位名称")]
        public string GangweiMingcheng
        {
            get
            {
                return GetPropertyValue<string>("GangweiMingcheng");
            }
            set
            {
                SetPropertyValue<string>("GangweiMingcheng", value);
            }
        }

        /// <summary>
        /// The headcount is stored as a decimal, while the "d" edit mask limits input in the editor
        /// to whole numbers.
        /// </summary>
        [CustomAttribute("Caption", "计划人数")]
        [CustomAttribute("EditMask", "d")]
        public decimal JihuaRenshu
        {
            get
            {
                return GetPropertyValue<decimal>("JihuaRenshu");
            }
            set
            {
                SetPropertyValue<decimal>("JihuaRenshu", value);
            }
        }

        /// <summary>
        /// Stored as a single decimal amount. No range or currency is checked here.
        /// </summary>
        [CustomAttribute("Caption", "薪资待遇")]
        public decimal XinziDaiyu 
        {
            get
            {
                return GetPropertyValue<decimal>("XinziDaiyu");
            }
            set
            {
                SetPropertyValue<decimal>("XinziDaiyu", value);
            }
        }

        /// <summary>
        /// If this is never set, the value is DateTime.MinValue.
        /// </summary>
        [CustomAttribute("Caption", "到岗日期")]
        public DateTime DaogangRiqi
        {
            get
            {
                return GetPropertyValue<DateTime>("DaogangRiqi");
            }
            set
            {
                SetPropertyValue<DateTime>("DaogangRiqi", value);
            }
        }

        /// <summary>
        /// All requirement fields are free text with no format or validation.
        /// </summary>
        [CustomAttribute("Caption", "外语要求")]
        public string WaiyuYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("WaiyuYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("WaiyuYaoqiu", value);
            }
        }

        [CustomAttribute("Caption", "专业要求")]
        public string ZhuanyeYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("ZhuanyeYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("ZhuanyeYaoqiu", value);
            }
        }

        [CustomAttribute("Caption", "学历要求")]
        public string XueliYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("XueliYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("XueliYaoqiu", value);
            }
        }

        [CustomAttribute("Caption", "电脑技术")]
        public string DiannaoJishu
        {
            get
            {
                return GetPropertyValue<string>("DiannaoJishu");
            }
            set
            {
                SetPropertyValue<string>("DiannaoJishu", value);
            }
        }

        [CustomAttribute("Caption", "经验要求")]
        public string JinyanYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("JinyanYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("JinyanYaoqiu", value);
            }
        }

        [CustomAttribute("Caption", "性别要求")]
        public string XingbieYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("XingbieYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("XingbieYaoqiu", value);
            }
        }

        [CustomAttribute("Caption", "年龄要求")]
        public string NianlingYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("NianlingYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("NianlingYaoqiu", value);
            }
        }

        [CustomAttribute("Caption", "婚姻要求")]
        public string HunyinYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("HunyinYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("HunyinYaoqiu", value);
            }
        }

        /// <summary>
        /// The completion flag and WanchengRiqi are stored separately. Setting one does not change
        /// the other.
        /// </summary>
        [CustomAttribute("Caption", "是否完成")]
        public Boolean ShifouWancheng
        {
            get
            {
                return GetPropertyValue<Boolean>("ShifouWancheng");
            }
            set
            {
                SetPropertyValue<Boolean>("ShifouWancheng", value);
            }
        }

        [CustomAttribute("Caption", "完成日期")]
        public DateTime WanchengRiqi
        {
            get
            {
                return GetPropertyValue<DateTime>("WanchengRiqi");
            }
            set
            {
                SetPropertyValue<DateTime>("WanchengRiqi", value);
            }
        }

        /// <summary>
        /// Size(800) allows up to 800 characters in the database column, instead of XPO's default
        /// string length.
        /// </summary>
        [CustomAttribute("Caption", "岗位职责")]
        [Size(800)]
        public string GangweiZhize
        {
            get
            {
                return GetPropertyValue<string>("GangweiZhize");
            }
            set
            {
                SetPropertyValue<string>("GangweiZhize", value);
            }
        }
        /// <summary>
        /// Also limited to 800 characters, the same as GangweiZhize.
        /// </summary>
        [CustomAttribute("Caption", "岗位要求")]
        [Size(800)]
        public string GangweiYaoqiu
        {
            get
            {
                return GetPropertyValue<string>("GangweiYaoqiu");
            }
            set
            {
                SetPropertyValue<string>("GangweiYaoqiu", value);
            }
        }
        /// <summary>
        /// 招聘渠道
        /// </summary>
        [CustomAttribute("Caption", "招聘渠道")]
        public ZhaopinLaiyuan ZhaopinLaiyuan
        {
            get
            {
                return GetPropertyValue<ZhaopinLaiyuan>("ZhaopinLaiyuan");
            }
            set
            {
                SetPropertyValue<ZhaopinLaiyuan>("ZhaopinLaiyuan", value);
            }
        }

    }
    /// <summary>
    /// A separate lookup type that only holds a name and has its own generated screens. Nothing in
    /// ZhaopinJihua refers to it.
    /// </summary>
    [DefaultClassOptions()]
    [CustomAttribute("Caption", "成员关系")]

    public class ChengyuanGuanxi : BaseObject
    {
        public ChengyuanGuanxi(Session session)
            : base(session)
        {
        }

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
