namespace HR.Module.Win.Controller
{
    partial class Ticheng_ViewController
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
            this.DaoruTichengShuju_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // DaoruTichengShuju_SimpleAction
            // 
            this.DaoruTichengShuju_SimpleAction.Caption = "由Excel导入";
            this.DaoruTichengShuju_SimpleAction.Category = "RecordEdit";
            this.DaoruTichengShuju_SimpleAction.Id = "DaoruTichengShuju_SimpleAction";
            this.DaoruTichengShuju_SimpleAction.Tag = null;
            this.DaoruTichengShuju_SimpleAction.TargetObjectType = typeof(HR.Module.Xinchou.TichengShuju);
            this.DaoruTichengShuju_SimpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DaoruTichengShuju_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DaoruTichengShuju_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruTichengShuju_SimpleAction_Execute);
        }

        private DevExpress.ExpressApp.Actions.SimpleAction DaoruTichengShuju_SimpleAction;
    }
}
