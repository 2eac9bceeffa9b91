/*
 * Parameter object for the leave-type summary report. GetCriteria reads the chosen department and
 * leave type and runs a grouped XPView that counts employees per department and leave type. It
 * copies those counts into a DataTable keyed by both Oids. It returns null, so the report is fed
 * from that table instead of from criteria. Records with the same key pair are merged by adding
 * their counts.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Reports;
using System.Data;
using DevExpress.Data.Filtering;
using HR.Module.Info;
using HR.Module.Renshi;

namespace HR.Module.Reports
{
    [CustomAttribute("Caption", "员工离职分类汇总参数")]
    [NonPersistent]
    public class YuangongLizhiFangshi_GRP : ReportParametersObjectBase
    {
        public YuangongLizhiFangshi_GRP(Session session) : base(session) { }

        /// <summary>
        /// Rebuilt on every GetCriteria call. It is hidden from the detail view because it holds
        /// report output, not a parameter.
        /// </summary>
        [VisibleInDetailView(false)]
        public DataTable dataSource;

        #region 查询条件
        [CustomAttribute("Caption", "部门")]
        [Index(1)]
        public Bumen Bumen { get;set;}

        [CustomAttribute("Caption", "离职方式")]
        [Index(2)]
        public LizhiFangshi LizhiFangshi { get; set; }

        #endregion


        #region ReportServiceController

        public override CriteriaOperator GetCriteria()
        {
            dataSource = new DataTable("YuangongLizhiFangshi_GRP");
            dataSource.Columns.Add("BumenKey", typeof(string));
            dataSource.Columns.Add("Bumen", typeof(string));
            dataSource.Columns.Add("LizhiFangshiKey", typeof(string));
            dataSource.Columns.Add("LizhiFangshi", typeof(string));
            dataSource.Columns.Add("Shuliang", typeof(int));
         

            // Only employees with both a department and a leave type are counted. Grouping uses
            // both the Oid and the name, so each pair yields one row with its count.
            XPView view = new XPView(Session, typeof(Yuangong), "", CriteriaOperator.Parse("Bumen is not null and LizhiFangshi is not null"));
            view.AddProperty("BumenKey", "Bumen.Oid").Group = true;
            view.AddProperty("Bumen", "Bumen.Name").Group = true;

            view.AddProperty("LizhiFangshiKey", "LizhiFangshi.Oid").Group = true;
            view.AddProperty("LizhiFangshi", "LizhiFangshi.Name").Group = true;

            view.AddProperty("Shuliang", "count");
            //设置查询条件
            if (Bumen != null)
            {
                // These optional filters are ANDed onto the base criteria. They apply because the
                // view is not read until the foreach below.
                view.Criteria = CriteriaOperator.And(view.Criteria, CriteriaOperator.Parse("Bumen = ? ", Bumen));
            }
            if (LizhiFangshi != null)
            {
                view.Criteria = CriteriaOperator.And(view.Criteria, CriteriaOperator.Parse("LizhiFangshi = ? ", LizhiFangshi));
            }

           

            // The key must be set before AddToDataSource runs, because DataRowCollection.Find
            // needs a primary key.
            dataSource.PrimaryKey = new DataColumn[] { dataSource.Columns["LizhiFangshiKey"], dataSource.Columns["BumenKey"]};
            foreach (ViewRecord item in view)
            {
                AddToDataSource(item);
            }

            // instead of a code-generated datasource
            return null;
        }

        private void AddToDataSource(ViewRecord R)
        {
            DataRow dataRow = dataSource.Rows.Find(new object[] { R["LizhiFangshiKey"], R["BumenKey"] });
            if (dataRow == null)
            {
                DataRow newRow = dataSource.NewRow();
                newRow["BumenKey"] = R["BumenKey"];
                newRow["Bumen"] = R["Bumen"];

                newRow["LizhiFangshiKey"] = R["LizhiFangshiKey"];
                newRow["LizhiFangshi"] = R["LizhiFangshi"];

                newRow["Shuliang"] = R["Shuliang"];
                dataSource.Rows.Add(newRow);
            }
            else
            {  
                // Adds the incoming count to the stored one and treats DBNull as 0. Example: 3
                // already stored plus 2 arriving gives 5.
                dataRow["Shuliang"] = (dataRow["Shuliang"] == DBNull.Value ? 0 : (int)dataRow["Shuliang"]) + (R["Shuliang"] == DBNull.Value ? 0 : (int)R["Shuliang"]);

                dataRow.EndEdit();
            }
        }


        public override SortingCollection GetSorting()
        {
            // No sort fields are requested.
            return new SortingCollection();
        }

        #endregion
    }
}
