/*
 * Read-only persistent record for the monthly attendance-result report, holding per-employee
 * figures for late and early-leave minutes and overtime, leave and absence hours. Users cannot
 * create it from the UI, and it has no navigation item.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using HR.Module.Renshi;

namespace HR.Module.Reports
{
    [DefaultClassOptions]
    [CreatableItem(false)]
    [NavigationItem(false)]
    [CustomAttribute("Caption", "考勤结果月报表")]
    [CustomAttribute("AllowEdit", "false")]
    public class KaoqinJieguoYue_G : BaseObject
    {
        public KaoqinJieguoYue_G(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// These are plain auto-properties, unlike the other classes, so they do not go through
        /// GetPropertyValue and SetPropertyValue. YuangongKey and BumenKey hold keys as strings, as
        /// the daily report's key columns do.
        /// </summary>
        [CustomAttribute("Caption", "员工Key")]
        public string YuangongKey { get; set; }

        [CustomAttribute("Caption", "工号")]
        public string YuangongGonghao { get; set; }

        [CustomAttribute("Caption", "姓名")]
        public string YuangongXingmin { get; set; }

        [CustomAttribute("Caption", "部门Key")]
        public string BumenKey { get; set; }

        [CustomAttribute("Caption", "部门")]
        public string Bumen { get; set; }

        [CustomAttribute("Caption", "迟到分钟")]
        public decimal ChidaoFenzhong { get; set; }

        [CustomAttribute("Caption", "早退分钟")]
        public decimal ZaotuiFenzhong { get; set; }

        [CustomAttribute("Caption", "加班小时")]
        public decimal JiabanXiaoshi { get; set; }

        [CustomAttribute("Caption", "请假小时")]
        public decimal QingjiaXiaoshi { get; set; }

        [CustomAttribute("Caption", "旷工小时")]
        public decimal KuanggongXiaoshi { get; set; }
    }
}
