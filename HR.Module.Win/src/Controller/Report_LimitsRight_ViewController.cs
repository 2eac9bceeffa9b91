/*
 * Blocks report previews for users who lack full object access to the report's data type. On
 * activation it subscribes to CustomShowPreview on the frame's WinReportServiceController, and it
 * unsubscribes on deactivation. The check therefore applies only while this controller is active.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base.Reports;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Reports.Win;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Controller
{
    public partial class Report_LimitsRight_ViewController : ViewController 
    {
        WinReportServiceController reportService = null;

        public Report_LimitsRight_ViewController()
        {
            InitializeComponent(); 
            RegisterActions(components);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            reportService = Frame.GetController<WinReportServiceController>();
            if (reportService != null)
            {
                reportService.CustomShowPreview += new EventHandler<CustomShowPreviewEventArgs>(reportService_CustomShowPreview);
            }
        }

        void reportService_CustomShowPreview(object sender, CustomShowPreviewEventArgs e)
        {
            // All five access flags are combined into one permission, so lacking any single one,
            // e.g. Delete, is treated as no access.
            bool isGranted = SecuritySystem.IsGranted(new ObjectAccessPermission(e.Report.DataType, ObjectAccess.Read | ObjectAccess.Write | ObjectAccess.Create | ObjectAccess.Delete | ObjectAccess.Navigate));
            if (!isGranted)
            {
                XtraMessageBox.Show("您没有访问该报表的权限！请联系管理员");
                // Marking the event handled stops the default preview from opening.
                e.Handled = true;
            }
        }

        protected override void OnDeactivating()
        {
            // Removing with a new delegate works because delegates compare equal by target and
            // method, so it matches the one added in OnActivated.
            if (reportService != null)
                reportService.CustomShowPreview -= new EventHandler<CustomShowPreviewEventArgs>(reportService_CustomShowPreview);
            base.OnDeactivating();
        }
    }
}
