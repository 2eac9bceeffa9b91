/*
 * Adds a record-edit action for LianxiMelviria objects that, when the Melviria service is reachable,
 * runs the update in a new object space, reloads the view and reports the result.
 */
namespace HR.Module.Win.Controller
{
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using DevExpress.ExpressApp;
	using DevExpress.ExpressApp.Actions;
	using DevExpress.ExpressApp.Win;

	using HR.Module.Melviria;

    public class LianxiMelviria_ViewController : ViewController
    {
		private IContainer components;

		public LianxiMelviria_ViewController()
		{
			InitializeComponent();
			RegisterActions(components);
		}

		// Component overrides.
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null) { components.Dispose(); }
			base.Dispose(disposing);
		}

		private DevExpress.ExpressApp.Actions.SimpleAction ShoudongGengxin_SimpleAction;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ShoudongGengxin_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// ShoudongGengxin_SimpleAction
			// 
			this.ShoudongGengxin_SimpleAction.Caption = "更新联系信息";
			this.ShoudongGengxin_SimpleAction.Category = "RecordEdit";
			this.ShoudongGengxin_SimpleAction.Id = "ShoudongGengxin_SimpleAction";
			this.ShoudongGengxin_SimpleAction.Tag = null;
			this.ShoudongGengxin_SimpleAction.TargetObjectType = typeof(LianxiMelviria);
			this.ShoudongGengxin_SimpleAction.TypeOfView = null;
			this.ShoudongGengxin_SimpleAction.Execute += new SimpleActionExecuteEventHandler(this.ShoudongGengxin_SimpleAction_Execute);

		}

		private void ShoudongGengxin_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
		{
            if (ConnectedHelper.CanConnectToMelviriaService)
            {
				var os = this.Application.CreateObjectSpace();
				var jieguo = LianxiMelviria.UpdateLianxiMelviria(os);
				os.Dispose();
				// The update ran in the separate space os, so the view's own object space is
				// refreshed to show it.
				this.ObjectSpace.Refresh();
				// An empty result counts as success and shows a fixed message; other text is shown
				// as returned.
				XtraMessageBox.Show(jieguo == "" ? "联系俊才信息已更新！" : jieguo);
            }
            else
            {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
		}
	}
}
