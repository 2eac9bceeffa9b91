/*
 * Adds a RecordEdit action, available in any view of QiyeXinxi, that overwrites the local company
 * record with data downloaded from the service. The handler first checks connectivity through
 * ConnectedHelper. It then asks the user to confirm the overwrite and has
 * QiyeXinxi.UpdateQiyeXinxi do the work in a fresh object space. Finally it reloads the current
 * view's object space and reports the outcome.
 */
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using HR.Module.Info;
using Draleren.Software.ServiceLayer;

namespace HR.Module.Win.Controller {
    /// <summary>
    /// “企业信息”的VIEW控制器
    /// </summary>
    public class QiyeXinxi_ViewController : ViewController {
        private SimpleAction XiazaiJCWQYXX_SimpleAction;
        private IContainer components = null;
        /// <summary>
        /// 初始化 QiyeXinxi_ViewController 类的新实例。
        /// </summary>
        public QiyeXinxi_ViewController() {
            InitializeComponent();
            // Registering the components container hands the action to the framework so that it
            // appears in matching views.
            this.RegisterActions(components);
        }

        private void XiazaiJCWQYXX_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // If this check fails, nothing is downloaded and only the message in the else branch
            // is shown.
            if (ConnectedHelper.CanConnectToMelviriaService) {
                System.Windows.Forms.DialogResult rs = XtraMessageBox.Show("将会覆盖本地数据，确定要下载吗？", "温馨提示", System.Windows.Forms.MessageBoxButtons.OKCancel);
                if (rs == System.Windows.Forms.DialogResult.OK) {
                    // The update runs in its own object space rather than in the one bound to the
                    // current view.
                    DevExpress.ExpressApp.ObjectSpace os = Application.CreateObjectSpace();
                    string jieguo = QiyeXinxi.UpdateQiyeXinxi(os);
                    os.Dispose();
                    // Reloads the view's objects so that it shows the data written through os
                    // instead of its cached copies.
                    ObjectSpace.Refresh();
                    // An empty string from UpdateQiyeXinxi means success. Any other text is shown
                    // as the message.
                    XtraMessageBox.Show(jieguo == "" ? "企业信息已下载！" : jieguo);
                }
            }
            else {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.XiazaiJCWQYXX_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // XiazaiJCWQYXX_SimpleAction
            // 
            this.XiazaiJCWQYXX_SimpleAction.Caption = "从俊才网下载企业信息";
            this.XiazaiJCWQYXX_SimpleAction.Category = "RecordEdit";
            this.XiazaiJCWQYXX_SimpleAction.Id = "XiazaiJCWQYXX_SimpleAction";
            this.XiazaiJCWQYXX_SimpleAction.Tag = null;
            this.XiazaiJCWQYXX_SimpleAction.TargetObjectType = typeof(HR.Module.Info.QiyeXinxi);
            this.XiazaiJCWQYXX_SimpleAction.TypeOfView = null;
            this.XiazaiJCWQYXX_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.XiazaiJCWQYXX_SimpleAction_Execute);
        }
        #endregion


    }
}
