/*
 * Sets up a job-posting user control shown in a detail view. When the view's controls are created,
 * it finds the control by item id and creates one object space that it keeps in a field. It loads
 * the auto-open setting from Config and reads the recruitment account's login state and status to
 * set the tip text and the post button's enabled state. Then it wires the checkbox and button
 * handlers, which reuse the same object space and control.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Model;
using HR.Module.Win.UserControls;
namespace HR.Module.Win.Controller
{
    public partial class FabuZhaopin_ViewController : DevExpress.ExpressApp.ViewController
    {
        public FabuZhaopin_ViewController()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            RegisterActions(components);
        }

        /// <summary>
        /// These are set only when the view's controls are created, and both handlers rely on them.
        /// </summary>
        ObjectSpace os = null;
        xuc_FabuZhaopin form = null;

        void FabuZhaopin_ViewController_ViewControlsCreated(object sender, EventArgs e)
        {
            // The cast assumes this controller runs only on a DetailView.
            DevExpress.ExpressApp.DetailView detailView = (DevExpress.ExpressApp.DetailView)this.View;
            foreach (ControlDetailItem item in detailView.GetItems<ControlDetailItem>())
            {
                if (item.Id == "DetailViewItem_FabuZhaopin")
                {
                    form = item.Control as xuc_FabuZhaopin;
                    os = Application.CreateObjectSpace();
                    // With null criteria, FindObject returns the first Config it finds.
                    HR.Module.Misc.Config config = os.FindObject<HR.Module.Misc.Config>(null);
                    if (config != null)
                    {
                        form.chk_Zhijiedakai.Checked = config.IsZhijieDakaiMelviriaZhaopin;
                    }

                    bool isLogin = MelviriaHelper.IsLoggedIn(os);
                    string tips = "";
                    HR.Module.Melviria.MelviriaZhanghao jczh = os.FindObject<HR.Module.Melviria.MelviriaZhanghao>(null);
                    // A status of -2 or lower disables posting even when logged in; the tip then
                    // still shows the status text.
                    if (jczh.Status <= -2)
                    {
                        form.btn_FabuZhaopin.Enabled = false;
                    }
                    // Not being logged in always disables posting and replaces the tip with a
                    // prompt to check the account.
                    if (!isLogin)
                    {
                        tips = "请检查俊才企业账号是否已正确设置！请检查以下信息："+jczh.Zhuangtai;
                        form.btn_FabuZhaopin.Enabled = false;
                    }
                    else
                    {
                        tips = "贵公司俊才企业账号状态：" + jczh.Zhuangtai;
                    }
                    form.lbl_tips.Text = tips;
                    // The handlers are attached after Checked was loaded, so loading the stored
                    // value does not trigger a write-back.
                    form.btn_FabuZhaopin.Click += new EventHandler(btn_FabuZhaopin_Click);
                    form.chk_Zhijiedakai.CheckedChanged += new EventHandler(chk_Zhijiedakai_CheckedChanged);
                }
            }
        }

        void chk_Zhijiedakai_CheckedChanged(object sender, EventArgs e)
        {
            // Config is looked up again in the shared object space and saved there, so the change
            // is committed at once.
            HR.Module.Misc.Config config = os.FindObject<HR.Module.Misc.Config>(null);
            if (config != null)
            {
                config.IsZhijieDakaiMelviriaZhaopin = form.chk_Zhijiedakai.Checked;
                config.Save();
                os.CommitChanges();
            }
            // The view's own object space is refreshed so it sees the value committed through the
            // other space.
            this.ObjectSpace.Refresh();
        }


        void btn_FabuZhaopin_Click(object sender, EventArgs e)
        {
            // Posting is attempted only when the service is reachable; otherwise an information
            // message is shown.
            if (ConnectedHelper.CanConnectToMelviriaService)
            {
                MelviriaHelper.FabuZhaopin(os);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。",
                    "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
    }
}
