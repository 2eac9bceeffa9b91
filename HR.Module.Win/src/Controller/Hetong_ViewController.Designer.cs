namespace HR.Module.Win.Controller
{
    partial class Hetong_ViewController
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PiliangQiandingHetong_popupWindowShowAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.XuqianHetong_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // PiliangQiandingHetong_popupWindowShowAction
            // 
            this.PiliangQiandingHetong_popupWindowShowAction.AcceptButtonCaption = null;
            this.PiliangQiandingHetong_popupWindowShowAction.CancelButtonCaption = null;
            this.PiliangQiandingHetong_popupWindowShowAction.Caption = "批量签订合同";
            this.PiliangQiandingHetong_popupWindowShowAction.Category = "RecordEdit";
            this.PiliangQiandingHetong_popupWindowShowAction.Id = "PiliangQiandingHetong_popupWindowShowAction";
            this.PiliangQiandingHetong_popupWindowShowAction.Tag = null;
            this.PiliangQiandingHetong_popupWindowShowAction.TargetObjectType = typeof(HR.Module.Renshi.Hetong);
            this.PiliangQiandingHetong_popupWindowShowAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.PiliangQiandingHetong_popupWindowShowAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.PiliangQiandingHetong_popupWindowShowAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.PiliangQiandingHetong_popupWindowShowAction_Execute);
            this.PiliangQiandingHetong_popupWindowShowAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.PiliangQiandingHetong_popupWindowShowAction_CustomizePopupWindowParams);
            // 
            // XuqianHetong_simpleAction
            // 
            this.XuqianHetong_simpleAction.Caption = "合同续签";
            this.XuqianHetong_simpleAction.Category = "RecordEdit";
            this.XuqianHetong_simpleAction.Id = "XuqianHetong_simpleAction";
            this.XuqianHetong_simpleAction.Tag = null;
            this.XuqianHetong_simpleAction.TargetObjectType = typeof(HR.Module.Renshi.Hetong);
            this.XuqianHetong_simpleAction.TypeOfView = null;
            this.XuqianHetong_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.XuqianHetong_simpleAction_Execute);
            // 
            // Hetong_ViewController
            // 
            this.ViewControlsCreated += new System.EventHandler(this.Hetong_ViewController_ViewControlsCreated);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction PiliangQiandingHetong_popupWindowShowAction;
        private DevExpress.ExpressApp.Actions.SimpleAction XuqianHetong_simpleAction;
    }
}
