namespace HR.Module.Win.Controller
{
    partial class MelviriaJianli_ViewController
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DaoruYuangongFromMelviriaJianli_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.OpenWebLink_MelviriaJianliDetail_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.DaoruJianliFromMelviriaJianli_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.XiazaiDanfenJianli_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.DaoruYingpin_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.DaoruTuijian_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.DaoruXiazai_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // DaoruYuangongFromMelviriaJianli_simpleAction
            // 
            this.DaoruYuangongFromMelviriaJianli_simpleAction.Caption = "加入员工资料";
            this.DaoruYuangongFromMelviriaJianli_simpleAction.Category = "RecordEdit";
            this.DaoruYuangongFromMelviriaJianli_simpleAction.Id = "DaoruYuangongFromMelviriaJianli_simpleAction";
            this.DaoruYuangongFromMelviriaJianli_simpleAction.Tag = null;
            this.DaoruYuangongFromMelviriaJianli_simpleAction.TargetObjectType = typeof(HR.Module.Melviria.MelviriaJianli);
            this.DaoruYuangongFromMelviriaJianli_simpleAction.ToolTip = "加入员工资料";
            this.DaoruYuangongFromMelviriaJianli_simpleAction.TypeOfView = null;
            this.DaoruYuangongFromMelviriaJianli_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruYuangongFromMelviriaJianli_simpleAction_Execute);
            // 
            // OpenWebLink_MelviriaJianliDetail_simpleAction
            // 
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.Caption = "查看简历详情";
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.Category = "RecordEdit";
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.Id = "OpenWebLink_MelviriaJianliDetail_simpleAction";
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.Tag = null;
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.TargetObjectType = typeof(HR.Module.Melviria.MelviriaJianli);
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.ToolTip = "查看简历详情";
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.TypeOfView = null;
            this.OpenWebLink_MelviriaJianliDetail_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.OpenWebLink_MelviriaJianliDetail_simpleAction_Execute);
            // 
            // DaoruJianliFromMelviriaJianli_simpleAction
            // 
            this.DaoruJianliFromMelviriaJianli_simpleAction.Caption = "加入人才储备";
            this.DaoruJianliFromMelviriaJianli_simpleAction.Category = "RecordEdit";
            this.DaoruJianliFromMelviriaJianli_simpleAction.Id = "DaoruJianliFromMelviriaJianli_simpleAction";
            this.DaoruJianliFromMelviriaJianli_simpleAction.Tag = null;
            this.DaoruJianliFromMelviriaJianli_simpleAction.TargetObjectType = typeof(HR.Module.Melviria.MelviriaJianli);
            this.DaoruJianliFromMelviriaJianli_simpleAction.ToolTip = "加入人才储备";
            this.DaoruJianliFromMelviriaJianli_simpleAction.TypeOfView = null;
            this.DaoruJianliFromMelviriaJianli_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruJianliFromMelviriaJianli_simpleAction_Execute);
            // 
            // XiazaiDanfenJianli_simpleAction
            // 
            this.XiazaiDanfenJianli_simpleAction.Caption = "下载单份简历";
            this.XiazaiDanfenJianli_simpleAction.Category = "RecordEdit";
            this.XiazaiDanfenJianli_simpleAction.Id = "XiazaiDanfenJianli_simpleAction";
            this.XiazaiDanfenJianli_simpleAction.Tag = null;
            this.XiazaiDanfenJianli_simpleAction.TargetViewId = "MelviriaJianli_ListView_Xiazai";
            this.XiazaiDanfenJianli_simpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.XiazaiDanfenJianli_simpleAction.ToolTip = "下载单份简历";
            this.XiazaiDanfenJianli_simpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.XiazaiDanfenJianli_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.XiazaiDanfenJianli_simpleAction_Execute);
            // 
            // DaoruYingpin_simpleAction
            // 
            this.DaoruYingpin_simpleAction.Caption = "导入应聘简历";
            this.DaoruYingpin_simpleAction.Category = "RecordEdit";
            this.DaoruYingpin_simpleAction.Id = "DaoruYingpin_simpleAction";
            this.DaoruYingpin_simpleAction.Tag = null;
            this.DaoruYingpin_simpleAction.TargetViewId = "MelviriaJianli_ListView";
            this.DaoruYingpin_simpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DaoruYingpin_simpleAction.ToolTip = "导入应聘简历";
            this.DaoruYingpin_simpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DaoruYingpin_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruYingpin_simpleAction_Execute);
            // 
            // DaoruTuijian_simpleAction
            // 
            this.DaoruTuijian_simpleAction.Caption = "导入推荐简历";
            this.DaoruTuijian_simpleAction.Category = "RecordEdit";
            this.DaoruTuijian_simpleAction.Id = "DaoruTuijian_simpleAction";
            this.DaoruTuijian_simpleAction.Tag = null;
            this.DaoruTuijian_simpleAction.TargetViewId = "MelviriaJianli_ListView_Tuijian";
            this.DaoruTuijian_simpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DaoruTuijian_simpleAction.ToolTip = "导入推荐简历";
            this.DaoruTuijian_simpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DaoruTuijian_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruTuijian_simpleAction_Execute);
            // 
            // DaoruXiazai_simpleAction
            // 
            this.DaoruXiazai_simpleAction.Caption = "导入下载简历";
            this.DaoruXiazai_simpleAction.Category = "RecordEdit";
            this.DaoruXiazai_simpleAction.Id = "DaoruXiazai_simpleAction";
            this.DaoruXiazai_simpleAction.Tag = null;
            this.DaoruXiazai_simpleAction.TargetViewId = "MelviriaJianli_ListView_Xiazai";
            this.DaoruXiazai_simpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DaoruXiazai_simpleAction.ToolTip = "导入下载简历";
            this.DaoruXiazai_simpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DaoruXiazai_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruXiazai_simpleAction_Execute);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction OpenWebLink_MelviriaJianliDetail_simpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction DaoruYuangongFromMelviriaJianli_simpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction DaoruJianliFromMelviriaJianli_simpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction XiazaiDanfenJianli_simpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction DaoruYingpin_simpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction DaoruTuijian_simpleAction;
        private DevExpress.ExpressApp.Actions.SimpleAction DaoruXiazai_simpleAction;
    }
}
