// Stand-in for the password actions of XAF standard authentication (namespaces DevExpress.ExpressApp.Security, .SystemModule): the parameters objects of their popups, ResetPassword on users and ChangePasswordByUser for the logged-on user.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base.Security;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Security
{
    // The new password twice (ResetPassword).
    [Custom("Caption", "设置密码")]
    public class ChangePasswordOnLogonParameters
    {
        [Custom("Caption", "新密码"), PasswordPropertyText(true)]
        public string NewPassword { get; set; }
        [Custom("Caption", "确认新密码"), PasswordPropertyText(true)]
        public string ConfirmPassword { get; set; }
    }

    // The old password and the new one twice (ChangePasswordByUser).
    [Custom("Caption", "修改密码")]
    public class ChangePasswordParameters
    {
        [Custom("Caption", "旧密码"), PasswordPropertyText(true)]
        public string OldPassword { get; set; }
        [Custom("Caption", "新密码"), PasswordPropertyText(true)]
        public string NewPassword { get; set; }
        [Custom("Caption", "确认新密码"), PasswordPropertyText(true)]
        public string ConfirmPassword { get; set; }
    }

    static class PasswordPopup
    {
        // A detail view of the parameters object in an object space of its own; [PasswordPropertyText] editors hide what is typed.
        public static DetailView Create(XafApplication app, object parameters, string caption)
        {
            app.Model.GetClass(parameters.GetType());
            DetailView dv = app.CreateDetailView(app.CreateObjectSpace(), parameters, false);
            dv.Caption = caption;
            dv.AllowNew.SetItemValue("Password", false);
            dv.AllowDelete.SetItemValue("Password", false);
            dv.ControlsCreated += delegate
            {
                foreach (PropertyEditor pe in dv.GetItems<PropertyEditor>())
                {
                    var a = pe.Property == null ? null : (PasswordPropertyTextAttribute)Attribute.GetCustomAttribute(pe.Property, typeof(PasswordPropertyTextAttribute));
                    var box = pe.Control as TextBox;
                    if (a != null && a.Password && box != null) box.UseSystemPasswordChar = true;
                }
            };
            return dv;
        }
        public static void CheckConfirmed(string newPassword, string confirmPassword)
        {
            if ((newPassword ?? "") != (confirmPassword ?? "")) throw new UserFriendlyException("两次输入的新密码不一致，密码未修改。");
        }
    }
}

namespace DevExpress.ExpressApp.SystemModule
{
    // 重置密码 on user lists and detail views, for a user who may write users: gives the selected users the new password (typed twice) with SetPassword and commits.
    public class ResetPasswordController : ViewController
    {
        public ResetPasswordController()
        {
            TargetObjectType = typeof(IAuthenticationStandardUser);
            TargetViewNesting = Nesting.Root;
            ResetPasswordAction = new PopupWindowShowAction(this, "ResetPassword", "Edit") { Caption = "重置密码" };
            ResetPasswordAction.CustomizePopupWindowParams += (s, e) => e.View = PasswordPopup.Create(Application, new ChangePasswordOnLogonParameters(), ResetPasswordAction.Caption);
            ResetPasswordAction.Execute += ResetPasswordAction_Execute;
        }
        public PopupWindowShowAction ResetPasswordAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            ResetPasswordAction.Active.SetItemValue("Security", SecuritySystem.IsGranted(new ObjectAccessPermission(((ObjectView)View).ObjectType, ObjectAccess.Write)));
            View.SelectionChanged += View_SelectionChanged;
            UpdateEnabled();
        }
        protected override void OnDeactivated() { View.SelectionChanged -= View_SelectionChanged; base.OnDeactivated(); }
        void View_SelectionChanged(object sender, EventArgs e) { UpdateEnabled(); }
        void UpdateEnabled() { ResetPasswordAction.Enabled.SetItemValue("Selection", View.SelectedObjects.Count > 0); }

        void ResetPasswordAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            var p = (ChangePasswordOnLogonParameters)e.PopupWindowView.CurrentObject;
            PasswordPopup.CheckConfirmed(p.NewPassword, p.ConfirmPassword);
            foreach (IAuthenticationStandardUser user in e.SelectedObjects) user.SetPassword(p.NewPassword ?? "");
            View.ObjectSpace.CommitChanges();
        }
    }

    // 修改密码 in the main window: the logged-on user's old password and the new one twice; the new one is stored with SetPassword and committed.
    public class ChangePasswordByUserController : WindowController
    {
        public ChangePasswordByUserController()
        {
            TargetWindowType = WindowType.Main;
            ChangePasswordByUserAction = new PopupWindowShowAction(this, "ChangePasswordByUser", "Tools") { Caption = "修改密码" };
            ChangePasswordByUserAction.CustomizePopupWindowParams += (s, e) => e.View = PasswordPopup.Create(Application, new ChangePasswordParameters(), ChangePasswordByUserAction.Caption);
            ChangePasswordByUserAction.Execute += ChangePasswordByUserAction_Execute;
        }
        public PopupWindowShowAction ChangePasswordByUserAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            ChangePasswordByUserAction.Active.SetItemValue("Standard authentication", SecuritySystem.CurrentUser is IAuthenticationStandardUser);
        }

        void ChangePasswordByUserAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            var p = (ChangePasswordParameters)e.PopupWindowView.CurrentObject;
            ObjectSpace os = Application.CreateObjectSpace();
            var user = (IAuthenticationStandardUser)os.GetObjectByKey(SecuritySystem.UserType, SecuritySystem.CurrentUserId);
            if (user == null || !user.ComparePassword(p.OldPassword ?? "")) throw new UserFriendlyException("旧密码不正确，密码未修改。");
            PasswordPopup.CheckConfirmed(p.NewPassword, p.ConfirmPassword);
            user.SetPassword(p.NewPassword ?? "");
            os.CommitChanges();
        }
    }
}
