/*
 * Non-persistent parameter object for the monthly piece-rate wage report. It lets the user pick a
 * year and month, which default to the current ones, and GetCriteria filters JijianRiqi to that
 * month with no sorting.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.Validation;


namespace HR.Module.Reports {
    [NonPersistent, CustomAttribute("Caption", "工资月计件报表参数")]
    public class GongziJijianYue_RP : ReportParametersObjectBase {
        public GongziJijianYue_RP(Session session) : base(session) { }
        /// <summary>
        /// This range rule runs only in the PreviewReport validation context; GetCriteria rechecks
        /// a 1901–2099 window.
        /// </summary>
        [CustomAttribute("Caption", "年份"), CustomAttribute("Index", "0"), CustomAttribute("EditMask", "g0"), RuleRange("RuleRange_GongziJijianYue_RP_Year", "PreviewReport", 2000, 2099, "年份必须介于2000至2099之间")]
        public Int32 Year { get; set; }
        [CustomAttribute("Caption", "月份"), CustomAttribute("Index", "1"), RuleRange("RuleRange_GongziJijianYue_RP_Month", "PreviewReport", 1, 12, "月份必须介于1至12之间")]
        public Int32 Month { get; set; }
        public override CriteriaOperator GetCriteria() {
            CriteriaOperator co = CriteriaOperator.Parse(null);
            if (this.Year < 2100 && Year > 1900 && Month >= 1 && Month <= 12) {
                DateTime dtParam = new DateTime(this.Year, this.Month, 1);
                // An inclusive range ending at midnight of the month's last day: month 2 of a
                // non-leap year gives day 1 through day 28, so a JijianRiqi later than midnight on
                // the 28th falls outside.
                co = CriteriaOperator.Parse("JijianRiqi >= ? && JijianRiqi <= ?", dtParam.Date, dtParam.AddMonths(1).AddDays(-1).Date);
            }
            return co;
        }
        public override SortingCollection GetSorting() {
            return new SortingCollection();
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
            DateTime dt = DateTime.Now; this.Year = dt.Year; this.Month = dt.Month;

        }
    }
}
