/*
 * Non-persistent parameter object for the leave-detail report. GetCriteria combines a date range,
 * an optional leave type and an optional employee into one filter over leave records, using
 * KaishiShijian, JieshuShijian, Leixing and Yuangong.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using HR.Module.Renshi;
using DevExpress.ExpressApp.Reports;
using HR.Module.Kaoqin;

namespace HR.Module.Reports {
    /// <summary>
    /// 请假明细报表参数
    /// </summary>
    [NonPersistent, CustomAttribute("Caption", "请假明细报表参数")]
    public class YuangongQinjia_RP : ReportParametersObjectBase {
        public YuangongQinjia_RP(Session session) : base(session) { }

        public override void AfterConstruction() {
            base.AfterConstruction();
            DateTime now = DateTime.Now;
            // Defaults to the current month, from its first day to its last; adding a month and
            // stepping back one day gives the right last day for any month length.
            BeginDate = new DateTime(now.Year, now.Month, 1);
            EndDate = BeginDate.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [CustomAttribute("Caption", "开始日期")]
        [CustomAttribute("Index", "0")]
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [CustomAttribute("Caption", "结束日期")]
        [CustomAttribute("Index", "1")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 请假类型
        /// </summary>
        [CustomAttribute("Caption", "请假类型")]
        [CustomAttribute("Index", "2")]
        public QingjiaLeixing QingjiaLeixing { get; set; }

        /// <summary>
        /// 员工
        /// </summary>
        [CustomAttribute("Caption", "员工")]
        [CustomAttribute("Index", "3")]
        public Yuangong Yuangong { get; set; }

        public override CriteriaOperator GetCriteria() {
            CriteriaOperator filterCriteria = CriteriaOperator.Parse(null);
            // An inverted range adds no date condition, so the report then shows leave of every
            // date.
            if (EndDate >= BeginDate) {
                // Selects leave that overlaps the range: starting inside it, ending inside it, or
                // starting before and ending after it. EndDate.AddDays(1) is an exclusive bound so
                // the whole end day counts, e.g. a one-month range keeps leave ending on its last
                // day at 17:00.
                filterCriteria = CriteriaOperator.And(filterCriteria, CriteriaOperator.Parse("((KaishiShijian >= ? AND KaishiShijian < ?)\r\n OR (JieshuShijian >= ? AND JieshuShijian < ?)\r\n OR (KaishiShijian < ? AND JieshuShijian >= ?))",
                     BeginDate, EndDate.AddDays(1), BeginDate, EndDate.AddDays(1), BeginDate, EndDate.AddDays(1)));
            }
            if (QingjiaLeixing != null) {
                // Leave type and employee are each ANDed on only when chosen; left empty, they do
                // not narrow the result.
                filterCriteria = CriteriaOperator.And(filterCriteria, CriteriaOperator.Parse("Leixing = ?", QingjiaLeixing));
            }
            if (Yuangong != null) {
                filterCriteria = CriteriaOperator.And(filterCriteria, CriteriaOperator.Parse("Yuangong = ?", Yuangong));
            }
            return filterCriteria;
        }

        public override SortingCollection GetSorting() {
            return new SortingCollection();
        }

    }
}
