/*
 * Non-persistent report parameter object that picks one year and month and turns them into a
 * filter on FafangRiqi, so a salary report lists the payroll records paid in that calendar month.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using HR.Module.Renshi;
using DevExpress.ExpressApp.Reports;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Utils;
using HR.Module.Xinchou;

namespace HR.Module.Reports {
    /// <summary>
    /// 工资单月报表参数
    /// </summary>
    [NonPersistent, CustomAttribute("Caption", "工资单月报表参数")]
    public class GongziYue_RP : ReportParametersObjectBase {
        public GongziYue_RP(Session session) : base(session) { }


        public override void AfterConstruction() {
            base.AfterConstruction();
            // Defaults to the current year and month so the parameter dialog opens ready for this
            // month's report.
            DateTime now = DateTime.Now;
            this.Year = now.Year;
            this.Month = now.Month;
        }



        /// <summary>
        /// 年份
        /// </summary>
        [RuleRange("RuleRange_GongziYue_RP_Year", "PreviewReport", 2000, 2099, "年份必须介于2000至2099之间")]
        [CustomAttribute("Index", "0")]
        [CustomAttribute("Caption", "年份")]
        [CustomAttribute("EditMask", "g0")]
        public int Year { get; set; }

        /// <summary>
        /// 月份
        /// </summary>
        [RuleRange("RuleRange_GongziYue_RP_Month", "PreviewReport", 1, 12, "月份必须介于1至12之间")]
        [CustomAttribute("Index", "1")]
        [CustomAttribute("Caption", "月份")]
        public int Month { get; set; }

        public override CriteriaOperator GetCriteria() {
            CriteriaOperator criteriaOperator = CriteriaOperator.Parse(null);
            // Out-of-range values leave the null criteria, which applies no filter; the month
            // check also keeps new DateTime from throwing on month 0 or 13.
            if ((this.Year < 2100 && this.Year > 1900) && (this.Month >= 1 && this.Month <= 12)) {
                DateTime date = new DateTime(this.Year, this.Month, 1);
                // The lower bound is inclusive and the upper bound is the exclusive first day of
                // the next month, so times on the last day are kept; AddMonths rolls month 12 into
                // January of the next year.
                criteriaOperator = CriteriaOperator.Parse("FafangRiqi >= ? && FafangRiqi < ?", date.Date, date.AddMonths(1).Date);
            }

            return criteriaOperator;
        }

        public override SortingCollection GetSorting() {
            return new SortingCollection();
        }


    }
}
