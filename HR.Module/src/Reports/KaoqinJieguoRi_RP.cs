/*
 * Non-persistent parameter object for the daily attendance-result report. The user picks a date
 * range, defaulting to the current month, and optionally one Yuangong; GetCriteria queries
 * KaoqinJieguo with those filters, flattens each result into a row of the public dataSource
 * DataTable and returns null, so the data is carried in dataSource rather than by a criteria. Rows
 * are keyed by employee and work day, and up to three shift segments fill numbered columns.
 */
using System;
using System.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using HR.Module.Kaoqin;
using HR.Module.Renshi;

namespace HR.Module.Reports
{
    [NonPersistent]
    [CustomAttribute("Caption", "考勤结果日报表参数")]
    public class KaoqinJieguoRi_RP : ReportParametersObjectBase
    {
        public KaoqinJieguoRi_RP(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Covers the whole current month: BeginDate is day 1, and EndDate is day 1 plus one month
        /// minus one day, which is day 31 in a 31-day month.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DateTime now = DateTime.Now;
            BeginDate = new DateTime(now.Year, now.Month, 1);
            EndDate = BeginDate.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Rebuilt from scratch on each GetCriteria call and hidden from the detail view.
        /// </summary>
        [VisibleInDetailView(false)]
        public DataTable dataSource;

        [CustomAttribute("Caption", "开始日期")]
        [CustomAttribute("Index", "0")]
        public DateTime BeginDate { get; set; }

        [CustomAttribute("Index", "1")]
        [CustomAttribute("Caption", "结束日期")]
        public DateTime EndDate { get; set; }

        [CustomAttribute("Caption", "员工")]
        [CustomAttribute("Index", "3")]
        public Yuangong Yuangong { get; set; }

        public override CriteriaOperator GetCriteria()
        {
            dataSource = new DataTable("KaoqinJieguoRi_RP");
            dataSource.Columns.Add("YuangongKey", typeof(string));
            dataSource.Columns.Add("YuangongGonghao", typeof(string));
            dataSource.Columns.Add("YuangongXingmin", typeof(string));
            dataSource.Columns.Add("BumenKey", typeof(string));
            dataSource.Columns.Add("Bumen", typeof(string));
            dataSource.Columns.Add("GongzuoRi", typeof(DateTime));
            dataSource.Columns.Add("ShangbanShijian_1", typeof(TimeSpan));
            dataSource.Columns.Add("XiabanShijian_1", typeof(TimeSpan));
            dataSource.Columns.Add("QiandaoShijian_1", typeof(TimeSpan));
            dataSource.Columns.Add("QiantuiShijian_1", typeof(TimeSpan));
            dataSource.Columns.Add("ShangbanShijian_2", typeof(TimeSpan));
            dataSource.Columns.Add("XiabanShijian_2", typeof(TimeSpan));
            dataSource.Columns.Add("QiandaoShijian_2", typeof(TimeSpan));
            dataSource.Columns.Add("QiantuiShijian_2", typeof(TimeSpan));
            dataSource.Columns.Add("ShangbanShijian_3", typeof(TimeSpan));
            dataSource.Columns.Add("XiabanShijian_3", typeof(TimeSpan));
            dataSource.Columns.Add("QiandaoShijian_3", typeof(TimeSpan));
            dataSource.Columns.Add("QiantuiShijian_3", typeof(TimeSpan));
            dataSource.Columns.Add("ChidaoFenzhong", typeof(decimal));
            dataSource.Columns.Add("ZaotuiFenzhong", typeof(decimal));
            dataSource.Columns.Add("JiabanXiaoshi", typeof(decimal));
            dataSource.Columns.Add("QingjiaXiaoshi", typeof(decimal));
            dataSource.Columns.Add("KuanggongXiaoshi", typeof(decimal));
            dataSource.Columns.Add("QingjiaLeixingName", typeof(string));
            dataSource.Columns.Add("IsKuanggong", typeof(string));
            dataSource.Columns.Add("ShifouYichang", typeof(string));

            // Parse(null) yields a null criteria, so with neither filter applied the collection
            // loads every KaoqinJieguo.
            CriteriaOperator criteria = CriteriaOperator.Parse(null);
            // A reversed range adds no date filter at all. The upper bound is midnight after
            // EndDate and exclusive, so results at any time on the EndDate day are included.
            if (EndDate >= BeginDate)
            {
                criteria = CriteriaOperator.And(criteria, CriteriaOperator.Parse("GongzuoRi >= ? && GongzuoRi < ?", BeginDate.Date, EndDate.Date.AddDays(1)));
            }
            if (Yuangong != null)
            {
                criteria = CriteriaOperator.And(criteria, CriteriaOperator.Parse("Yuangong = ? ", Yuangong));
            }

            XPCollection<KaoqinJieguo> items = new XPCollection<KaoqinJieguo>(this.Session,
                criteria, new SortProperty("GongzuoRi", DevExpress.Xpo.DB.SortingDirection.Ascending));
            // The key has to be in place before any row is added, because AddToDataSource looks
            // rows up with Rows.Find, which needs a primary key.
            dataSource.PrimaryKey = new DataColumn[]
            {
                dataSource.Columns["YuangongKey"],
                dataSource.Columns["GongzuoRi"]
            };
            foreach (KaoqinJieguo jg in items)
            {
                AddToDataSource(jg);
            }

            // No criteria is returned; the filtering has already been done here.
            return null;
        }

        /// <summary>
        /// Adds one row per employee and work day; a later KaoqinJieguo with the same Oid string
        /// and GongzuoRi is ignored, so the first in ascending date order wins.
        /// </summary>
        private void AddToDataSource(KaoqinJieguo jg)
        {
            DataRow dr = dataSource.Rows.Find(new object[] { jg.Yuangong.Oid + "", jg.GongzuoRi });
            if (dr == null)
            {
                dr = dataSource.NewRow();
                dr["YuangongKey"] = jg.Yuangong.Oid + "";
                dr["YuangongGonghao"] = jg.Yuangong.NO ?? "";
                dr["YuangongXingmin"] = jg.Yuangong.Name ?? "";
                // An employee without a Bumen gets an empty department key and name.
                dr["BumenKey"] = jg.Yuangong.Bumen != null ? jg.Yuangong.Bumen.Oid + "" : "";
                dr["Bumen"] = jg.Yuangong.Bumen != null ? jg.Yuangong.Bumen.Name : "";
                dr["GongzuoRi"] = jg.GongzuoRi;

                string qingjialeixing = "";
                if (jg.KaoqinJieguoItemMx != null && jg.KaoqinJieguoItemMx.Count > 0)
                {
                    // Only the first three KaoqinJieguoItem entries fill the _1 to _3 time
                    // columns; further items are dropped, and slots with no item stay DBNull.
                    int icount = 1;
                    foreach (KaoqinJieguoItem item in jg.KaoqinJieguoItemMx)
                    {
                        if (icount > 3)
                        {
                            break;
                        }

                        dr["ShangbanShijian_" + icount] = item.ShangbanShijian;
                        dr["XiabanShijian_" + icount] = item.XiabanShijian;
                        dr["QiandaoShijian_" + icount] = item.QiandaoShijian;
                        dr["QiantuiShijian_" + icount] = item.QiantuiShijian;
                        // The leave type is the first non-empty QingjiaLeixingName among those
                        // items.
                        if (string.IsNullOrEmpty(qingjialeixing) && !string.IsNullOrEmpty(item.QingjiaLeixingName))
                        {
                            qingjialeixing = item.QingjiaLeixingName;
                        }
                        icount++;
                    }
                }

                dr["ChidaoFenzhong"] = jg.ChidaoFenzhong;
                dr["ZaotuiFenzhong"] = jg.ZaotuiFenzhong;
                dr["JiabanXiaoshi"] = jg.JiabanXiaoshi;
                dr["QingjiaXiaoshi"] = jg.QingjiaXiaoshi;
                dr["KuanggongXiaoshi"] = jg.KuanggongXiaoshi;
                dr["QingjiaLeixingName"] = qingjialeixing;
                // Both flags are stored as the strings 是 and 否 instead of booleans.
                dr["IsKuanggong"] = jg.IsKuanggong ? "是" : "否";
                dr["ShifouYichang"] = jg.ShifouYichang ? "是" : "否";

                dataSource.Rows.Add(dr);
            }
        }
        public override SortingCollection GetSorting()
        {
            // An empty collection adds no sort order of its own.
            return new SortingCollection();
        }
    }
}
