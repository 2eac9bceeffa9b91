namespace HR.Module.Win.Controller
{
    partial class Paiban_ViewController
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PiliangPaiban_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // PiliangPaiban_SimpleAction
            // 
            this.PiliangPaiban_SimpleAction.Caption = "批量排班";
            this.PiliangPaiban_SimpleAction.Category = "RecordEdit";
            this.PiliangPaiban_SimpleAction.Id = "PiliangPaiban_SimpleAction";
            this.PiliangPaiban_SimpleAction.Tag = null;
            this.PiliangPaiban_SimpleAction.TargetObjectType = typeof(HR.Module.Kaoqin.Paiban);
            this.PiliangPaiban_SimpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.PiliangPaiban_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.PiliangPaiban_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.PiliangPaiban_SimpleAction_Execute);
        }

        private DevExpress.ExpressApp.Actions.SimpleAction PiliangPaiban_SimpleAction;
    }
}
