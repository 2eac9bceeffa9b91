/*
 * Parameters for the monthly attendance-result report; the object itself is not stored.
 * GetCriteria fills the public DataTable dataSource from an XPView over KaoqinJieguoItem. The view
 * sums the minutes and hours per employee for the chosen month, optionally narrowed to one
 * department or one employee. GetCriteria returns null, so the report is not filtered by criteria,
 * and dataSource stays null until GetCriteria runs. Each call replaces the table with a new one.
 */
namespace HR.Module.Reports {
    using System;
    using System.Data;
    using DevExpress.Xpo;
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo.DB;
    using DevExpress.Xpo.Helpers;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Reports;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using HR.Module.Kaoqin;
    using HR.Module.Renshi;
    using HR.Module.Misc;
    using HR.Module.Bangong;
    using HR.Module.Xinchou;
    using HR.Module.Info;


    [NonPersistent, Caption("考勤结果月报表参数")]
    public class KaoqinJieguoYue_GRP : ReportParametersObjectBase {
        public KaoqinJieguoYue_GRP(Session session) : base(session) { }
        [VisibleInDetailView(false)]
        public DataTable dataSource;

        /// <summary>
        /// Defaults the parameters to the current year and month when the object is created.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            DateTime now = DateTime.Now;
            Year = now.Year;
            Month = now.Month;
        }

        /// <summary>
        /// The range rules are checked only in the PreviewReport context. GetCriteria itself does
        /// not check these values.
        /// </summary>
        [RuleRange("RuleRange_KaoqinJieguoYue_GRP_Year", "PreviewReport", 2000, 2099, "年份必须介于2000至2099之间"), EditMask("g0"), Caption("年份"), Index(0),]
        public int Year { get; set; }
        [RuleRange("RuleRange_KaoqinJieguoYue_GRP_Month", "PreviewReport", 1, 12, "月份必须介于1至12之间"), Caption("月份"), Index(1),]
        public int Month { get; set; }
        [Caption("部门"), Index(2)]
        public HR.Module.Info.Bumen Bumen {
            get { return GetPropertyValue<HR.Module.Info.Bumen>("Bumen"); }
            set {
                SetPropertyValue<HR.Module.Info.Bumen>("Bumen", value);
                // An employee chosen under the previous department no longer fits the new one.
                if (value != null && Yuangong != null && Yuangong.Bumen != value)
                    Yuangong = null;
            }
        }
        /// <summary>
        /// DataSourceProperty takes the employee lookup list from the chosen department's
        /// WeiLizhiYuangongs collection.
        /// </summary>
        [Caption("员工"), Index(3), DataSourceProperty("Bumen.WeiLizhiYuangongs")]
        public HR.Module.Renshi.Yuangong Yuangong {
            get { return GetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong"); }
            set { SetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong", value); }
        }

        /// <summary>
        /// The column names must match the names given to AddProperty below, because
        /// AddToDataSource copies values by those names.
        /// </summary>
        public override CriteriaOperator GetCriteria() {
            dataSource = new DataTable("KaoqinJeiguoYue_GRP");
            dataSource.Columns.Add(new DataColumn("YuangongKey", typeof(string)));
            dataSource.Columns.Add(new DataColumn("YuangongGonghao", typeof(string)));
            dataSource.Columns.Add(new DataColumn("YuangongXingmin", typeof(string)));
            dataSource.Columns.Add(new DataColumn("BumenKey", typeof(string)));
            dataSource.Columns.Add(new DataColumn("Bumen", typeof(string)));
            dataSource.Columns.Add(new DataColumn("ChidaoFenzhong", typeof(decimal)));
            dataSource.Columns.Add(new DataColumn("ZaotuiFenzhong", typeof(decimal)));
            dataSource.Columns.Add(new DataColumn("JiabanXiaoshi", typeof(decimal)));
            dataSource.Columns.Add(new DataColumn("QingjiaXiaoshi", typeof(decimal)));
            dataSource.Columns.Add(new DataColumn("KuanggongXiaoshi", typeof(decimal)));

            // The base criteria leaves out results whose employee has no department.
            XPView mxView =
            new XPView(Session,
                typeof(KaoqinJieguoItem),
                "",
                CriteriaOperator.Parse("KaoqinJieguo.Yuangong.Bumen is not null")
            );

            // Grouping by the employee's key, number and name and by the department's key and name
            // gives one record per employee. The Sum properties then total that employee's item
            // values.
            mxView.AddProperty("YuangongKey", "KaoqinJieguo.Yuangong.Oid").Group = true;
            mxView.AddProperty("YuangongGonghao", "KaoqinJieguo.Yuangong.NO").Group = true;
            mxView.AddProperty("YuangongXingmin", "KaoqinJieguo.Yuangong.Name").Group = true;
            mxView.AddProperty("BumenKey", "KaoqinJieguo.Yuangong.Bumen.Oid").Group = true;
            mxView.AddProperty("Bumen", "KaoqinJieguo.Yuangong.Bumen.Name").Group = true;
            mxView.AddProperty("ChidaoFenzhong", "Sum(ChidaoFenzhong)");
            mxView.AddProperty("ZaotuiFenzhong", "Sum(ZaotuiFenzhong)");
            mxView.AddProperty("JiabanXiaoshi", "Sum(JiabanXiaoshi)");
            mxView.AddProperty("QingjiaXiaoshi", "Sum(QingjiaXiaoshi)");
            mxView.AddProperty("KuanggongXiaoshi", "Sum(KuanggongXiaoshi)");

            // The month window runs from day 1 up to, but not including, the first day of the next
            // month. For Month 12, AddMonths(1) rolls over into January of Year + 1. An invalid
            // Year or Month makes new DateTime throw ArgumentOutOfRangeException.
            DateTime sDate = new DateTime(Year, Month, 1);
            DateTime eDate = sDate.AddMonths(1);
            mxView.Criteria = CriteriaOperator.And(mxView.Criteria, CriteriaOperator.Parse("KaoqinJieguo.GongzuoRi >= ? && KaoqinJieguo.GongzuoRi < ?", sDate, eDate));

            // Each optional filter is ANDed onto the view's criteria; a null department or
            // employee adds no filter.
            if (Bumen != null) {
                mxView.Criteria = CriteriaOperator.And(mxView.Criteria, CriteriaOperator.Parse("KaoqinJieguo.Yuangong.Bumen = ? ", Bumen));
            }
            if (Yuangong != null) {
                mxView.Criteria = CriteriaOperator.And(mxView.Criteria, CriteriaOperator.Parse("KaoqinJieguo.Yuangong = ? ", Yuangong));
            }
            // The primary key on YuangongKey lets AddToDataSource find an employee's row with
            // Rows.Find.
            dataSource.PrimaryKey = new DataColumn[] { dataSource.Columns["YuangongKey"] };

            // Iterating the view runs the query, so every filter must be set before this loop.
            foreach (ViewRecord r in mxView) {
                AddToDataSource(r);
            }
            return null;
        }

        /// <summary>
        /// Adds a row only for an employee key not already in the table. A second record with the
        /// same key is skipped, not added to the first.
        /// </summary>
        private void AddToDataSource(ViewRecord R) {
            DataRow ExistsRow = dataSource.Rows.Find(R["YuangongKey"]);
            if (ExistsRow == null) {
                DataRow NewRow = dataSource.NewRow();
                NewRow["YuangongKey"] = R["YuangongKey"];
                NewRow["YuangongGonghao"] = R["YuangongGonghao"];
                NewRow["YuangongXingmin"] = R["YuangongXingmin"];
                NewRow["BumenKey"] = R["BumenKey"];
                NewRow["Bumen"] = R["Bumen"];
                NewRow["ChidaoFenzhong"] = R["ChidaoFenzhong"];
                NewRow["ZaotuiFenzhong"] = R["ZaotuiFenzhong"];
                NewRow["JiabanXiaoshi"] = R["JiabanXiaoshi"];
                NewRow["QingjiaXiaoshi"] = R["QingjiaXiaoshi"];
                NewRow["KuanggongXiaoshi"] = R["KuanggongXiaoshi"];
                dataSource.Rows.Add(NewRow);
            }
        }

        /// <summary>
        /// An empty collection, so the report gets no sort order from these parameters.
        /// </summary>
        public override SortingCollection GetSorting() {
            return new SortingCollection();
        }
    }
}
