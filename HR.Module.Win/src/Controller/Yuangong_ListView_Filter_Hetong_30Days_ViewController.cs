/*
 * Narrows the Yuangong_ListView_Filter_Hetong_30Days list to employees whose HetongZhongzhi falls
 * in the next 30 days. It sets a keyed criterion each time the view's controls are created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.SystemModule;

using DevExpress.Persistent.Base;

using DevExpress.ExpressApp.Editors;
using HR.Module.Misc;
using HR.Module.Renshi;
using Draleren.Software.ServiceLayer;

namespace HR.Module.Win.Controller
{
    public class Yuangong_ListView_Filter_Hetong_30Days_ViewController : ViewController
    {
        private System.ComponentModel.IContainer components = null;

        public Yuangong_ListView_Filter_Hetong_30Days_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);

        }

        private void Yuangong_ListView_Filter_Hetong_30Days_ViewController_ViewControlsCreated(object sender, EventArgs e)
        {
            // Only the date part is used, so the window starts at midnight today whatever time the
            // view opens.
            DateTime dt = DateTime.Now.Date;
            DevExpress.ExpressApp.ListView lv = base.View as DevExpress.ExpressApp.ListView;
            // Counts from today as day 0, and the range is half-open. A contract ending today or
            // on day 29 is listed; one ending on day 30 is not. The fixed key "Filter1" means each
            // run replaces the earlier criterion.
            lv.CollectionSource.Criteria["Filter1"] = DevExpress.Data.Filtering.CriteriaOperator.Parse(
                "HetongZhongzhi >= ? AND HetongZhongzhi < ?", dt.Date, dt.AddDays(30).Date);
        }


        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TargetViewId = "Yuangong_ListView_Filter_Hetong_30Days";

            this.ViewControlsCreated += new EventHandler(Yuangong_ListView_Filter_Hetong_30Days_ViewController_ViewControlsCreated);

        }

        #endregion InitializeComponent






        #region methods

        #endregion methods
    }
}
