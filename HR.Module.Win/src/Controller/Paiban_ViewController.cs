/*
 * Adds a batch-scheduling action to Paiban list views that opens xfrm_PiliangPaiban modally,
 * passing it the application, this view's object space and this controller.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using HR.Module.Kaoqin;
using HR.Module.Win.Forms;

namespace HR.Module.Win.Controller
{
    public partial class Paiban_ViewController : ViewController
    {
        public Paiban_ViewController()
        {
            InitializeComponent(); 
            RegisterActions(components);
            // Limits the controller to views of Paiban objects, matching the action's own target
            // type.
            this.TargetObjectType = typeof(Paiban);
        }

        private void PiliangPaiban_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            xfrm_PiliangPaiban frm = new xfrm_PiliangPaiban();
            frm.xafApplication = this.Application;
            frm.DefaultObjectSpace = this.ObjectSpace;
            frm.DefaultViewController = this;
            frm.ShowDialog();
            
        }
    }
}
