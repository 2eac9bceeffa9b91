/*
 * Read-only row type for the daily attendance report. Each record covers one employee on one
 * workday and carries identifying text, up to three scheduled shifts with their sign-in and
 * sign-out times, and the computed lateness, early-leave, overtime, leave and absence figures. The
 * class attributes hide it from navigation, block creating instances and disable editing, so users
 * only view these rows.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Reports
{
    [CreatableItem(false)]  //不能创建实例
    [NavigationItem(false)]  //不显示菜单
    [DefaultClassOptions]
    [CustomAttribute("AllowEdit", "false")]  //不允许编辑对象
    [CustomAttribute("Caption", "考勤结果日报表")]
    public class KaoqinJieguoRi : BaseObject
    {
        public KaoqinJieguoRi(Session session) : base(session) { }

        [CustomAttribute("Caption", "员工Key")]
        public string YuangongKey { get; set; }

        [CustomAttribute("Caption", "工号")]
        public string YuangongGonghao { get; set; }

        [CustomAttribute("Caption", "姓名")]
        public string YuangongXingmin { get; set; }

        /// <summary>
        /// Department and employee are held as plain strings, a key plus display text, rather than
        /// as references, so a row keeps the text it was filled with.
        /// </summary>
        [CustomAttribute("Caption", "部门Key")]
        public string BumenKey { get; set; }

        [CustomAttribute("Caption", "部门")]
        public string Bumen { get; set; }

        [CustomAttribute("Caption", "工作日")]
        public DateTime GongzuoRi { get; set; }


        /// <summary>
        /// Only this column has a display format, showing hours and minutes; the other TimeSpan
        /// columns use the default display.
        /// </summary>
        [CustomAttribute("Caption", "上班(1)")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan ShangbanShijian_1 { get; set; }

        [CustomAttribute("Caption", "下班(1)")]
        public TimeSpan XiabanShijian_1 { get; set; }

        [CustomAttribute("Caption", "签到(1)")]
        public TimeSpan QiandaoShijian_1 { get; set; }

        [CustomAttribute("Caption", "签退(1)")]
        public TimeSpan QiantuiShijian_1 { get; set; }


        [CustomAttribute("Caption", "上班(2)")]
        public TimeSpan ShangbanShijian_2 { get; set; }

        [CustomAttribute("Caption", "下班(2)")]
        public TimeSpan XiabanShijian_2 { get; set; }

        [CustomAttribute("Caption", "签到(2)")]
        public TimeSpan QiandaoShijian_2 { get; set; }

        [CustomAttribute("Caption", "签退(2)")]
        public TimeSpan QiantuiShijian_2 { get; set; }

        [CustomAttribute("Caption", "上班(3)")]
        public TimeSpan ShangbanShijian_3 { get; set; }

        [CustomAttribute("Caption", "下班(3)")]
        public TimeSpan XiabanShijian_3 { get; set; }

        [CustomAttribute("Caption", "签到(3)")]
        public TimeSpan QiandaoShijian_3 { get; set; }

        [CustomAttribute("Caption", "签退(3)")]
        public TimeSpan QiantuiShijian_3 { get; set; }


        /// <summary>
        /// Lateness and early leave are counted in minutes, while overtime, leave and absence below
        /// are counted in hours, as their captions state.
        /// </summary>
        [CustomAttribute("Caption", "迟到分钟")]
        public decimal ChidaoFenzhong { get; set; }

        [CustomAttribute("Caption", "早退分钟")]
        public decimal ZaotuiFenzhong { get; set; }


        [CustomAttribute("Caption", "加班小时")]
        public decimal JiabanXiaoshi { get; set; }

        [CustomAttribute("Caption", "请假小时")]
        public decimal QingjiaXiaoshi { get; set;}

        [CustomAttribute("Caption", "旷工小时")]
        public decimal KuanggongXiaoshi { get; set; }


        [CustomAttribute("Caption", "请假类型")]
        public string QingjiaLeixingName { get; set; }

        /// <summary>
        /// Both flags are strings rather than booleans, so they show whatever text the filling code
        /// writes.
        /// </summary>
        [CustomAttribute("Caption", "是否旷工")]
        public string IsKuanggong { get; set; }

        [CustomAttribute("Caption", "是否异常")]
        public string ShifouYichang { get; set; }

    }
}
