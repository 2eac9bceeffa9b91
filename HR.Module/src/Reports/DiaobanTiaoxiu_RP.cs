/*
 * Holds the date range, department and employee chosen before a shift and rest-day swap report
 * runs, and turns them into the filter and sort order the report uses. AfterConstruction fills the
 * dates with the current calendar month. GetCriteria then builds the filter, adding each condition
 * only when its field is set. The employee list offered in the screen depends on the department
 * chosen first.
 */
using System;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;

using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp;
using HR.Module.Renshi;
using HR.Module.Info;


namespace HR.Module.Reports
{
    /// <summary>
    /// 调班调休报表参数
    /// </summary>
    [CustomAttribute("Caption", "调班调休报表参数")]
    [NonPersistent]
    public class DiaobanTiaoxiu_RP : ReportParametersObjectBase
    {
        public DiaobanTiaoxiu_RP(DevExpress.Xpo.Session session) : base(session)
        {
        }
        /// <summary>
        /// Defaults the range to the whole current month: on 15 March the range becomes 1 March to
        /// 31 March, because the first of next month minus one day is the month's last day.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DateTime today = DateTime.Now;
            BeginDate = new DateTime(today.Year, today.Month, 1);
            EndDate = BeginDate.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [CustomAttribute("Index", "0")]
        [CustomAttribute("Caption", "开始日期")]
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [CustomAttribute("Index", "1")]
        [CustomAttribute("Caption", "结束日期")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        [CustomAttribute("Index", "2")]
        [CustomAttribute("Caption", "部门")]
        public Bumen Bumen
        {
            get
            {
                return GetPropertyValue<Bumen>("Bumen");
            }
            set
            {
                SetPropertyValue<Bumen>("Bumen", value);
                // An employee chosen under the previous department no longer fits the new one.
                if (value != null && Yuangong != null && Yuangong.Bumen != value)
                    Yuangong = null;
            }
        }
        /// <summary>
        /// 员工
        /// </summary>
        [DataSourceProperty("Bumen.WeiLizhiYuangongs")]//部门未离职的员工
        [CustomAttribute("Caption", "员工")]
        [CustomAttribute("Index", "3")]
        public Yuangong Yuangong
        {
            get
            {
                return GetPropertyValue<Yuangong>("Yuangong");
            }
            set
            {
                SetPropertyValue<Yuangong>("Yuangong", value);
            }
        }
        /// <summary>
        /// Rows match when either YuanRiqi or XinRiqi falls in the range. The date test is left out
        /// when EndDate is before BeginDate, and the department and employee tests are added only
        /// when those fields are set.
        /// </summary>
        public override DevExpress.Data.Filtering.CriteriaOperator GetCriteria()
        {
            CriteriaOperator opratorFilter = CriteriaOperator.Parse(null);

            if (EndDate >= BeginDate)

                opratorFilter = CriteriaOperator.Parse("((YuanRiqi >= ? && YuanRiqi < ?) OR (XinRiqi >= ? && XinRiqi < ?))", BeginDate, EndDate.AddDays(1), BeginDate, EndDate.AddDays(1));

            if (Bumen != null)

                opratorFilter = CriteriaOperator.And(opratorFilter, CriteriaOperator.Parse("DiaobanTiaoxiu.Yuangong.Bumen = ?", Bumen));

            if (Yuangong != null)

                opratorFilter = CriteriaOperator.And(opratorFilter, CriteriaOperator.Parse("DiaobanTiaoxiu.Yuangong = ?", Yuangong));

            return opratorFilter;
        }
        /// <summary>
        /// Returns an empty collection, so these parameters impose no ordering on the report rows.
        /// </summary>
        public override DevExpress.Xpo.SortingCollection GetSorting()
        {
            return new SortingCollection();
        }

    }



}
