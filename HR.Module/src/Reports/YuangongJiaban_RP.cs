/*
 * Supplies non-persistent filter parameters for an overtime detail report. The parameters are a
 * date range that defaults to the current month and an optional employee, and GetCriteria turns
 * them into an XPO criteria.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Reports;
using HR.Module.Renshi;
using HR.Module.Info;
using HR.Module.Kaoqin;

namespace HR.Module.Reports
{
    [CustomAttribute("Caption","加班明细报表参数")]
    [NonPersistent]
    public class YuangongJiaban_RP : ReportParametersObjectBase
    {
        public YuangongJiaban_RP(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DateTime dt = DateTime.Now;
            // BeginDate is day 1 of the current month, and EndDate is one month later minus one
            // day. In a 30-day month this gives day 1 to day 30.
            this.BeginDate = new DateTime(dt.Year, dt.Month, 1);
            this.EndDate = this.BeginDate.AddMonths(1).AddDays(-1);
        }

        [CustomAttribute("Caption","开始日期"), CustomAttribute("Index", "0")]
        public DateTime BeginDate { get; set; }
        [CustomAttribute("Caption","结束日期"), CustomAttribute("Index", "1")]
        public DateTime EndDate { get; set; }

        [CustomAttribute("Caption","员工"), CustomAttribute("Index", "2")]
        public Yuangong Yuangong { get; set; }
        
        public override CriteriaOperator GetCriteria()
        {
            CriteriaOperator cri = CriteriaOperator.Parse("IsJiaban = true");
            if (this.EndDate >= this.BeginDate)
            {
                // The upper bound is EndDate plus one day with <, so entries at any time on
                // EndDate are included. If EndDate precedes BeginDate, the date filter is dropped
                // and all dates match.
                cri = CriteriaOperator.And(cri, CriteriaOperator.Parse(
                    "KaoqinJieguo.GongzuoRi >= ? && KaoqinJieguo.GongzuoRi < ?",this.BeginDate,this.EndDate.AddDays(1)));
            }
            if (this.Yuangong!=null)
            {
                cri = CriteriaOperator.And(cri, CriteriaOperator.Parse(
                    "KaoqinJieguo.Yuangong = ?", this.Yuangong));
            }
            return cri;
        }

        public override SortingCollection GetSorting()
        {
            // Returns an empty collection, so no sort order is set here.
            return new SortingCollection();
        }
    }

}
