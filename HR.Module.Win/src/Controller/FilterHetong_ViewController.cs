/*
 * Filters the Yuangong list view by the HetongZhongzhi or ShiyongJieshuRiqi date.
 * InitializeComponent builds a single-choice action with seven items. Its Execute handler switches
 * on the chosen item's Data string and writes one criterion under the key Filter1 of the list's
 * CollectionSource. Picking a new item therefore replaces the previous filter, while criteria
 * under other keys stay in place.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;
using HR.Module.Renshi;

namespace HR.Module.Win.Controller
{
    public  class FilterHetong_ViewController : ViewController
    {
        private SingleChoiceAction FilterHetongDaoqi_singleChoiceAction;
        private System.ComponentModel.IContainer components = null;

        public FilterHetong_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        private void FilterHetongDaoqi_singleChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // Today at midnight, local time; every range below is built from it.
            DateTime dt = DateTime.Now.Date;
            // A null Data becomes empty text, which matches no case and leaves the current filter
            // untouched.
            switch (e.SelectedChoiceActionItem.Data + "")
            {
                // Setting Filter1 to null removes only this controller's criterion.
                case "All":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = null;
                    break;
                // Equality with a midnight value only matches stored dates whose time part is
                // zero.
                case "ht_Today":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("HetongZhongzhi = ?", dt.Date);
                    break;
                // Month range, both ends inclusive. The first day comes from formatting as
                // yyyy-MM-01 and parsing it back. The last day is the first of next month minus
                // one day, so a leap-year February runs from the 1st to the 29th, and December
                // rolls into January before stepping back.
                case "ht_Month":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("HetongZhongzhi >= ? AND HetongZhongzhi <= ?",
                                                                                      Convert.ToDateTime(dt.ToString("yyyy-MM-01")),
                                                                                      Convert.ToDateTime(dt.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).Date);
                    break;
                // Half-open range of 30 calendar days counting today: the day 30 days after today
                // is excluded.
                case "ht_30Days":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("HetongZhongzhi >= ? AND HetongZhongzhi < ?",
                                                                                dt.Date, dt.AddDays(30).Date);
                    break;

                // The sy_ cases repeat the ht_ logic against ShiyongJieshuRiqi.
                case "sy_Today":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("ShiyongJieshuRiqi = ?", dt.Date);
                    break;
                case "sy_Month":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("ShiyongJieshuRiqi >= ? AND ShiyongJieshuRiqi <= ?",
                                                                                     Convert.ToDateTime(dt.ToString("yyyy-MM-01")),
                                                                                      Convert.ToDateTime(dt.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).Date);
                    break;
                case "sy_30Days":
                    (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("ShiyongJieshuRiqi >= ? AND  ShiyongJieshuRiqi < ?",
                                                                    dt.Date, dt.AddDays(30).Date);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem4 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem5 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem6 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem7 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.FilterHetongDaoqi_singleChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // FilterHetongDaoqi_singleChoiceAction
            // 
            this.FilterHetongDaoqi_singleChoiceAction.Caption = "合同到期提醒";
            this.FilterHetongDaoqi_singleChoiceAction.Category = "RecordEdit";
            this.FilterHetongDaoqi_singleChoiceAction.Id = "FilterHetongDaoqi_singleChoiceAction";
            choiceActionItem1.Caption = "全部员工";
            choiceActionItem1.Data = "All";
            choiceActionItem2.Caption = "该日合同到期的员工";
            choiceActionItem2.Data = "ht_Today";
            choiceActionItem3.Caption = "该月合同到期的员工";
            choiceActionItem3.Data = "ht_Month";
            choiceActionItem4.Caption = "30天内合同到期的员工";
            choiceActionItem4.Data = "ht_30Days";
            choiceActionItem5.Caption = "该日试用期到期的员工";
            choiceActionItem5.Data = "sy_Today";
            choiceActionItem6.Caption = "该月试用期到期的员工";
            choiceActionItem6.Data = "sy_Month";
            choiceActionItem7.Caption = "30天试用期到期的员工";
            choiceActionItem7.Data = "sy_30Days";
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem1);
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem2);
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem3);
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem4);
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem5);
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem6);
            this.FilterHetongDaoqi_singleChoiceAction.Items.Add(choiceActionItem7);
            this.FilterHetongDaoqi_singleChoiceAction.Tag = null;
            this.FilterHetongDaoqi_singleChoiceAction.TargetObjectType = typeof(HR.Module.Renshi.Yuangong);
            this.FilterHetongDaoqi_singleChoiceAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.FilterHetongDaoqi_singleChoiceAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.FilterHetongDaoqi_singleChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.FilterHetongDaoqi_singleChoiceAction_Execute);

        }
        #endregion
    }
}
