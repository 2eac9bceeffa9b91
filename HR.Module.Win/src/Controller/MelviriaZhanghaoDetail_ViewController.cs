/*
 * Controls MelviriaZhanghao detail views: it hides delete and new and wires the verify button inside
 * the embedded xuc_MelviriaZhanghao control. The button handler can only be attached once the view's
 * controls exist, so it is done in ViewControlsCreated. When clicked, the controller saves pending
 * edits and reads the login and password from the current object. It calls MelviriaHelper.Login and
 * the user service through a second object space and shows a message chosen by the login result
 * code. Finally it writes the outcome text and member class back to the account record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Layout;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using HR.Module.Melviria;
using HR.Module.Win.UserControls;
using Draleren.Software.ServiceLayer.UserService;
using Bluegrid.Locker.Win;

namespace HR.Module.Win.Controller {
    public class MelviriaZhanghaoDetail_ViewController : ViewController {
        private IContainer components = null;

        public MelviriaZhanghaoDetail_ViewController() {
            InitializeComponent();
            RegisterActions(components);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            TargetObjectType = typeof(MelviriaZhanghao);
            this.ViewControlsCreated += new EventHandler(MelviriaZhanghaoDetail_ViewController_ViewControlsCreated);
            Activated += new EventHandler(MelviriaZhanghaoDetail_ViewController_Activated);
        }

        /// <summary>
        /// Setting AllowDelete and AllowNew to false under an empty key hides delete and new for
        /// this view while the controller is active.
        /// </summary>
        void MelviriaZhanghaoDetail_ViewController_Activated(object sender, EventArgs e) {
            View.AllowDelete.SetItemValue("", false);
            View.AllowNew.SetItemValue("", false);
        }

        private xuc_MelviriaZhanghao _MelviriaZhanghao;
        /// <summary>
        /// Only the layout item with Id DetailViewItem_MelviriaZhanghao is used. Its control is
        /// expected to be an xuc_MelviriaZhanghao, which receives the Application and has its verify
        /// button bound to Yanzheng.
        /// </summary>
        void MelviriaZhanghaoDetail_ViewController_ViewControlsCreated(object sender, EventArgs e) {
            DetailView dv = View as DetailView;
            if (dv == null) return;
            foreach (ControlDetailItem item in dv.GetItems<ControlDetailItem>()) {
                if (item.Id == "DetailViewItem_MelviriaZhanghao") {
                    _MelviriaZhanghao = item.Control as xuc_MelviriaZhanghao;
                    _MelviriaZhanghao.Application = this.Application;
                    _MelviriaZhanghao.btn_YanzhengMelviriaZhanghao.Click += new EventHandler(btn_YanzhengMelviriaZhanghao_Click);
                }
            }
        }

        void btn_YanzhengMelviriaZhanghao_Click(object sender, EventArgs e) {
            Yanzheng();
        }

        private void Yanzheng() {
            // When the service cannot be reached, only an information message is shown and nothing
            // is saved.
            if (ConnectedHelper.CanConnectToMelviriaService) {
                // Changes are committed first, so the credentials read below and the copy fetched
                // into os1 match what the user entered.
                ObjectSpace.CommitChanges();
                //验证
                string login = "";
                string password = "";
                MelviriaZhanghao melviriaZhanghao = View.CurrentObject as MelviriaZhanghao;
                if (melviriaZhanghao != null) {
                    // If the object space still reports changes after the commit, the in-memory
                    // values are used. Otherwise the object is reloaded from the database before
                    // its credentials are read.
                    if (ObjectSpace.IsModified) {
                        login = melviriaZhanghao.Login;
                        password = melviriaZhanghao.Password;
                    }
                    else {
                        ObjectSpace.ReloadObject(melviriaZhanghao);
                        login = melviriaZhanghao.Login;
                        password = melviriaZhanghao.Password;
                    }
                }
                // os1 is passed to both the login and the user-service calls, and the account
                // record is updated and committed through it.
                ObjectSpace os1 = Application.CreateObjectSpace();

                int result = MelviriaHelper.Login(login, password, os1);
                string rtnInfo = "";
                // The value -100 remains the status when GetUserList throws or returns null. Any
                // exception there is swallowed so the login result is still reported.
                int loginStatus = -100;
                try {
                    UserInfo info = MelviriaHelper.CreateUserServiceDal(os1).GetUserList();
                    if (info != null) {
                        rtnInfo = info.MemberClassName;
                        loginStatus = info.MemberClass;
                    }
                }
                catch { 
                }
                // Result 1 keeps the member class name from the service as the stored text. Codes
                // 3, 4, 5 and 10 replace that text with the error message. Any other code shows a
                // generic message but keeps whatever rtnInfo holds. For example, result 4 stores
                // the password error text with Status -100, unless GetUserList returned data.
                switch (result) {
                    case 1:
                        XtraMessageBox.Show("账号有效，可以正常登录", "温馨提示");
                        break;
                    case 3:
                        XtraMessageBox.Show("登录用户错误", "温馨提示");
                        rtnInfo = "登录用户错误";
                        break;
                    case 4:
                    case 5:
                        XtraMessageBox.Show("登录密码错误", "温馨提示");
                        rtnInfo = "登录密码错误";
                        break;
                    case 10:
                        XtraMessageBox.Show("必须提供授权信息", "温馨提示");
                        rtnInfo = "必须提供授权信息";
                        break;
                    default:
                        XtraMessageBox.Show("系统出错", "温馨提示");
                        break;
                }
                // The account is fetched into os1 to store Zhuangtai and Status there. The view's
                // ObjectSpace is then refreshed so it shows the stored values.
                MelviriaZhanghao tmpMelviriaZhanghao = os1.GetObject(melviriaZhanghao);
                tmpMelviriaZhanghao.Zhuangtai = rtnInfo;
                tmpMelviriaZhanghao.Status = loginStatus;
                os1.CommitChanges();
                os1.Dispose();
                ObjectSpace.Refresh();
            }
            else { XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
    }
}
