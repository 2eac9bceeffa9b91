/*
 * Redirects chosen navigation-menu items so that the single stored record of a type opens for
 * editing in a new window, in place of the default list view. The controller runs only in the main
 * window. When its frame is assigned, it looks up the frame's ShowNavigationItemController and
 * handles its CustomShowNavigationItem event. The handler compares the chosen item's view shortcut
 * with the list-view IDs of MelviriaZhanghao, LianxiMelviria, Config, QiyeXinxi and
 * KoushuiQizhengdian, supplies its own detail view on a match, and marks the event handled. The
 * Melviria_FabuZhaopin item is matched separately and, when Config allows it, also drives login and
 * posting through MelviriaHelper.
 */
using System;
using System.Windows.Forms;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.SystemModule;


using HR.Module.Melviria;
using HR.Module.Renshi;
using HR.Module.Misc;
using HR.Module.Info;

namespace HR.Module.Win.Controller
{
    public class CustomNavigation_WindowController : WindowController
    {
        /// <summary>
        /// Set in OnFrameAssigned. It stays null when the frame has no such controller, and then no
        /// handler is attached.
        /// </summary>
        private ShowNavigationItemController showNavigationItemController;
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
        }
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        #endregion

        public CustomNavigation_WindowController()
            : base()
        {
            InitializeComponent();           
            RegisterActions(components);
            // Limits the controller to the main window, whose frame carries the navigation
            // controller.
            this.TargetWindowType = WindowType.Main;
        }

        private void SubscribeToEvents()
        {
            this.showNavigationItemController.CustomShowNavigationItem +=
                new EventHandler<CustomShowNavigationItemEventArgs>(showNavigationItemController_CustomShowNavigationItem);
        }

        private void UnsubscribeFromEvents()
        {
            this.showNavigationItemController.CustomShowNavigationItem -=
                new EventHandler<CustomShowNavigationItemEventArgs>(showNavigationItemController_CustomShowNavigationItem);
        }

        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            this.showNavigationItemController = Frame.GetController<ShowNavigationItemController>();
            if (this.showNavigationItemController != null)
            {
                // Removing the handler first does nothing when it is not attached, and it prevents
                // a second subscription if the frame is assigned again.
                UnsubscribeFromEvents();
                SubscribeToEvents();
            }
        }

        private void showNavigationItemController_CustomShowNavigationItem(object sender, CustomShowNavigationItemEventArgs e)
        {
            // One object space serves every branch below, so any detail view shown is bound to it.
            ObjectSpace os = Application.CreateObjectSpace();
            #region 发布职位
            // Matched by the navigation item's Id, not by view shortcut. The branch acts only when
            // a Config record exists and its IsZhijieDakaiMelviriaZhaopin flag is true; otherwise
            // default navigation goes ahead.
            if (e.ActionArguments.SelectedChoiceActionItem.Id == "Melviria_FabuZhaopin")
            {
                // A null criteria returns the first stored object of the type, which is how every
                // branch here picks its single record.
                var config = os.FindObject<Config>(null);
                if (config != null && config.IsZhijieDakaiMelviriaZhaopin)
                {
                    DetailView dv_new = Application.CreateDetailView(os,
                        os.FindObject(typeof(Placeholder_FabuZhaopin), null)
                        );
                    dv_new.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                    e.ActionArguments.ShowViewParameters.CreatedView = dv_new;
                    e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
                    // Marking the event handled makes the navigation controller show dv_new
                    // instead of its own view.
                    e.Handled = true;
                    // FabuZhaopin runs only when IsLoggedIn reports true or a second Login succeeds;
                    // otherwise the account message is shown.
                    bool loggedin = MelviriaHelper.IsLoggedIn(os);
                    if (!loggedin)
                    {
                        loggedin = MelviriaHelper.Login(os) == 1;
                    }
                    if (loggedin)
                    {
                        MelviriaHelper.FabuZhaopin(os);
                    }
                    else
                        MessageBox.Show("请检查俊才企业账号是否已正确设置！");
                }
            }
            #endregion

            // Items whose Data holds no ViewShortcut skip all the checks below.
            ViewShortcut viewShortcut = e.ActionArguments.SelectedChoiceActionItem.Data as ViewShortcut;
            // The IDs are looked up on each navigation so they match whatever list view the model
            // assigns to each type. A menu item pointing at one of these list views is what
            // triggers the redirect.
            string melviriaZhanghaoViewId = Application.FindListViewId(typeof(MelviriaZhanghao));
            string lianxiMelviriaViewId = Application.FindListViewId(typeof(LianxiMelviria));
            string configViewId = Application.FindListViewId(typeof(Config));
            string qiyeXinxiViewId = Application.FindListViewId(typeof(QiyeXinxi));
            string koushuiQizhengdianViewId = Application.FindListViewId(typeof(KoushuiQizhengdian));
            if (viewShortcut != null)
            {
                #region
                if (viewShortcut.ViewId == melviriaZhanghaoViewId) {
                    DetailView dv_new =
                        Application.CreateDetailView(os,
                        os.FindObject(typeof(HR.Module.Melviria.MelviriaZhanghao), null)
                        );
                    dv_new.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                    e.ActionArguments.ShowViewParameters.CreatedView = dv_new;
                    e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
                    // The keyed false values block New and Delete on this view and deactivate the
                    // Save and Close action of this controller's frame, so the single record is
                    // edited and saved in place. The four branches below repeat this pattern with
                    // their own keys.
                    dv_new.AllowDelete.SetItemValue("DetailView_MelviriaZhanghao_AllowDelete", false);
                    dv_new.AllowNew.SetItemValue("DetailView_MelviriaZhanghao_AllowNew", false);
                    this.Frame.GetController<DevExpress.ExpressApp.SystemModule.DetailViewController>().SaveAndCloseAction.Active.SetItemValue("DetailView_MelviriaZhanghao_SaveAndClose", false);
                    e.Handled = true;
                }
                if (viewShortcut.ViewId == lianxiMelviriaViewId) {
                    DetailView dv_new =
                        Application.CreateDetailView(os,
                        os.FindObject(typeof(LianxiMelviria), null)
                        );
                    dv_new.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                    e.ActionArguments.ShowViewParameters.CreatedView = dv_new;
                    e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
                    dv_new.AllowDelete.SetItemValue("DetailView_LianxiMelviria_AllowDelete", false);
                    dv_new.AllowNew.SetItemValue("DetailView_LianxiMelviria_AllowNew", false);
                    this.Frame.GetController<DevExpress.ExpressApp.SystemModule.DetailViewController>().SaveAndCloseAction.Active.SetItemValue("DetailView_LianxiMelviria_SaveAndClose", false);
                    e.Handled = true;
                }
                #endregion
                #region
                if (viewShortcut.ViewId == configViewId) {
                    DetailView dv_new =
                        Application.CreateDetailView(os,
                        os.FindObject(typeof(Config), null)
                        );
                    dv_new.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                    e.ActionArguments.ShowViewParameters.CreatedView = dv_new;
                    e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
                    dv_new.AllowDelete.SetItemValue("DetailView_Config_AllowDelete", false);
                    dv_new.AllowNew.SetItemValue("DetailView_Config_AllowNew", false);
                    this.Frame.GetController<DevExpress.ExpressApp.SystemModule.DetailViewController>().SaveAndCloseAction.Active.SetItemValue("DetailView_Config_SaveAndClose", false);
                    e.Handled = true;
                }
                if (viewShortcut.ViewId == qiyeXinxiViewId) {
                    DetailView dv_new =
                        Application.CreateDetailView(os,
                        os.FindObject(typeof(QiyeXinxi), null)
                        );
                    dv_new.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                    e.ActionArguments.ShowViewParameters.CreatedView = dv_new;
                    e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
                    dv_new.AllowDelete.SetItemValue("DetailView_QiyeXinxi_AllowDelete", false);
                    dv_new.AllowNew.SetItemValue("DetailView_QiyeXinxi_AllowNew", false);
                    this.Frame.GetController<DevExpress.ExpressApp.SystemModule.DetailViewController>().SaveAndCloseAction.Active.SetItemValue("DetailView_QiyeXinxi_SaveAndClose", false);
                    e.Handled = true;
                }
                if (viewShortcut.ViewId == koushuiQizhengdianViewId)
                {
                    DetailView dv_new =
                        Application.CreateDetailView(os,
                        os.FindObject(typeof(KoushuiQizhengdian), null)
                        );
                    dv_new.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                    e.ActionArguments.ShowViewParameters.CreatedView = dv_new;
                    e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
                    dv_new.AllowDelete.SetItemValue("DetailView_KoushuiQizhengdian_AllowDelete", false);
                    dv_new.AllowNew.SetItemValue("DetailView_KoushuiQizhengdian_AllowNew", false);
                    this.Frame.GetController<DevExpress.ExpressApp.SystemModule.DetailViewController>().SaveAndCloseAction.Active.SetItemValue("DetailView_KoushuiQizhengdian_SaveAndClose", false);
                    e.Handled = true;
                }
                #endregion
            }
        }
    }
}
