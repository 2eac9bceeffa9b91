namespace HR.Module.Win.Controller
{
    partial class Qingjia_ViewController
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
            this.QingjiaShenhe_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.QingjiaQuxiaoShenhe_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // QingjiaShenhe_SimpleAction
            // 
            this.QingjiaShenhe_SimpleAction.Caption = "审核";
            this.QingjiaShenhe_SimpleAction.Category = "RecordEdit";
            this.QingjiaShenhe_SimpleAction.Id = "QingjiaShenhe_SimpleAction";
            this.QingjiaShenhe_SimpleAction.Tag = null;
            this.QingjiaShenhe_SimpleAction.TargetObjectType = typeof(HR.Module.Kaoqin.Qingjia);
            this.QingjiaShenhe_SimpleAction.TypeOfView = null;
            this.QingjiaShenhe_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.QingjiaShenhe_SimpleAction_Execute);
            // 
            // QingjiaQuxiaoShenhe_SimpleAction
            // 
            this.QingjiaQuxiaoShenhe_SimpleAction.Caption = "取消审核";
            this.QingjiaQuxiaoShenhe_SimpleAction.Category = "RecordEdit";
            this.QingjiaQuxiaoShenhe_SimpleAction.Id = "QingjiaQuxiaoShenhe_SimpleAction";
            this.QingjiaQuxiaoShenhe_SimpleAction.Tag = null;
            this.QingjiaQuxiaoShenhe_SimpleAction.TargetObjectType = typeof(HR.Module.Kaoqin.Qingjia);
            this.QingjiaQuxiaoShenhe_SimpleAction.TypeOfView = null;
            this.QingjiaQuxiaoShenhe_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.QingjiaQuxiaoShenhe_SimpleAction_Execute);
        }

        private DevExpress.ExpressApp.Actions.SimpleAction QingjiaShenhe_SimpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction QingjiaQuxiaoShenhe_SimpleAction;
    }
}
