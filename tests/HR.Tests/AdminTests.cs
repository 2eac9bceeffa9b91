using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Reports.Win;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using HR.Module.Bangong;
using HR.Module.Info;
using HR.Module.Kaoqin;
using HR.Module.Misc;
using HR.Module.Renshi;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;

namespace HR.Tests
{
    // Jobs 5-13 (system administration) and the host's security, validation and editor-state rules, run from the program's UI.
    public class AdminTests : AppTest
    {
        public override void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is ReportPreviewForm || f is XtraFormTemplateBase && ((XtraFormTemplateBase)f).Window != App.MainWindow).ToList())
            {
                var t = f as XtraFormTemplateBase;
                if (t != null) t.Window.Dispose();
                f.Dispose();
            }
            base.Dispose();
        }

        static View ViewOf(Form f) { return ((XtraFormTemplateBase)f).Window.View; }
        static Window NewestWindow() { return Application.OpenForms.OfType<XtraFormTemplateBase>().Last().Window; }
        static void SelectRows<T>(ListView lv, Func<T, bool> which)
        {
            var grid = ((GridListEditor)lv.Editor).GridView;
            grid.ClearSelection();
            for (int i = 0; i < grid.RowCount; i++) if (which((T)grid.GetRow(i))) grid.SelectRow(i);
        }
        static void Choose(DetailView dv, string property, object value) { ((IBaseEdit)((PropertyEditor)dv.FindItem(property)).Control).EditValue = value; }
        static ListPropertyEditor Nested(DetailView dv, string property) { return (ListPropertyEditor)dv.FindItem(property); }

        // A role with full access except the given types (all denied), and its user "clerk" with the empty password.
        void Clerk(params Type[] denied)
        {
            ObjectSpace os = App.CreateObjectSpace();
            var role = os.CreateObject<Role>();
            role.Name = "Clerk";
            role.AddPermission(new ObjectAccessPermission(typeof(object), ObjectAccess.AllAccess));
            foreach (Type t in denied) role.AddPermission(new ObjectAccessPermission(t, ObjectAccess.AllAccess, ObjectAccessModifier.Deny));
            var user = os.CreateObject<User>();
            user.UserName = "clerk";
            user.Roles.Add(role);
            os.CommitChanges();
        }
        T Stored<T>(string criteria = null) { return App.CreateObjectSpace().FindObject<T>(CriteriaOperator.Parse(criteria)); }

        // Job 5: 快速设置权限 on the role list opens the dialog on the selected role; unticking a module's 全部 writes Deny for each of its
        // types (and Allow for the hidden 全部对象 row); a second run updates those permissions in place. The user of the role is then refused them.
        [Fact]
        public void QuickPermissions_SetAModuleForARole()
        {
            Clerk();
            ShowNavigationItem("Role_ListView");
            var list = (ListView)CurrentView;
            Func<CheckState, List<string>> run = state =>
            {
                list.CurrentObject = list.CollectionSource.List.Cast<Role>().Single(r => r.Name == "Clerk");
                string preselected = null;
                var texts = Answering(() => Run(Main, "PilianQuanxian_SimpleAction_Role"), f =>
                {
                    preselected = Ctl<Control>(f, "lookup_Roles").Text;
                    var grid = Ctl<TreeList>(f, "tree_Functions").Controls.OfType<DataGridView>().Single();
                    int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "全部").Index;
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "人事档案").Cells[column].Value = state;
                    Ctl<Button>(f, "btn_OK").PerformClick();
                }, Press("OK"));
                return new List<string> { preselected, texts.Last() };
            };

            Assert.Equal(new[] { "Clerk", "批量设置权限成功！" }, run(CheckState.Unchecked));
            var role = Stored<Role>("Name = 'Clerk'");
            var permissions = role.Permissions.Cast<ObjectAccessPermission>().ToList();
            var yuangong = permissions.Single(p => p.ObjectType == typeof(Yuangong));
            Assert.Equal(ObjectAccessModifier.Deny, Assert.Single(new[] { yuangong.ReadAccess, yuangong.WriteAccess, yuangong.CreateAccess, yuangong.DeleteAccess, yuangong.NavigateAccess }.Distinct()));
            Assert.Equal(ObjectAccess.AllAccess, permissions.Single(p => p.ObjectType == typeof(object)).AllowedAccess);
            Assert.DoesNotContain(permissions, p => p.ObjectType == typeof(Bumen));

            Assert.Equal(new[] { "Clerk", "批量设置权限成功！" }, run(CheckState.Checked));
            role = Stored<Role>("Name = 'Clerk'");
            Assert.Equal(permissions.Count, role.PersistentPermissions.Count);
            Assert.Equal(ObjectAccess.AllAccess, role.Permissions.Cast<ObjectAccessPermission>().Single(p => p.ObjectType == typeof(Yuangong)).AllowedAccess);

            run(CheckState.Unchecked);
            App.Security.Logoff();
            App.LogonAs("clerk", "");
            Assert.False(SecuritySystem.IsGranted(new ObjectAccessPermission(typeof(Yuangong), ObjectAccess.Read)));
            Assert.True(SecuritySystem.IsGranted(new ObjectAccessPermission(typeof(Bumen), ObjectAccess.AllAccess)));
        }

        // Job 6: a role made with 新建 gets full object access on its first save, and only then.
        [Fact]
        public void NewRole_GetsFullObjectAccessOnItsFirstSaveOnly()
        {
            ShowNavigationItem("Role_ListView");
            Run(Main, "New", typeof(Role).FullName);
            Window w = NewestWindow();
            var role = (Role)w.View.CurrentObject;
            role.Name = "Clerk";
            Run(w, "Save");
            role.Name = "人事专员";
            Run(w, "Save");

            var all = (ObjectAccessPermission)Assert.Single(Stored<Role>("Name = '人事专员'").Permissions);
            Assert.Equal(typeof(object), all.ObjectType);
            Assert.Equal(ObjectAccess.AllAccess, all.AllowedAccess);
        }

        // Job 7: in a role's detail view the permissions list offers only object access permissions (the edit-model one is taken out),
        // hides the System.Object row, and edits a new permission in a popup whose type list holds the business types only;
        // users are linked from a popup list or made new there, and the role saves with them.
        [Fact]
        public void RoleDetail_PermissionsAndUsersAreMaintained()
        {
            Clerk();
            Start();
            ObjectSpace os = App.CreateObjectSpace();
            DetailView dv = DetailViewOf(os.FindObject<Role>(CriteriaOperator.Parse("Name = 'Clerk'")), os);
            Frame permissions = Nested(dv, "PersistentPermissions").Frame;
            var grid = ((GridListEditor)((ListView)permissions.View).Editor).GridView;

            Assert.Equal(new[] { "对象访问权限" }, ((SingleChoiceAction)Action(permissions, "New")).Items.Select(i => i.Caption));
            Assert.Equal(0, grid.RowCount);
            List<Type> offered = null;
            Answering(() => Run(permissions, "New", typeof(ObjectAccessPermission).FullName), f =>
            {
                var popup = (DetailView)ViewOf(f);
                offered = ((ComboBoxEdit)((PropertyEditor)popup.FindItem("ObjectType")).Control).Properties.Items.Cast<Type>().ToList();
                Choose(popup, "ObjectType", typeof(Cheliang));
                Choose(popup, "ReadAccess", ObjectAccessModifier.Deny);
                Press("确定")(f);
            });
            Assert.Contains(typeof(Yuangong), offered);
            Assert.DoesNotContain(typeof(PersistentPermission), offered);
            Assert.Equal("HR.Module.Bangong.Cheliang (Read:Deny)", grid.GetRow(0).ToString());

            Frame users = Nested(dv, "Users").Frame;
            Answering(() => ((PopupWindowShowAction)Action(users, "Link")).DoExecute(), f =>
            {
                SelectRows<User>((ListView)ViewOf(f), u => u.UserName == "admin");
                Press("确定")(f);
            });
            Run(users, "New", typeof(User).FullName);
            Window userWindow = NewestWindow();
            ((User)userWindow.View.CurrentObject).UserName = "hr";
            userWindow.Close();
            App.Execute(() => Run(dv.Frame, "Save"));

            Assert.Empty(App.Errors);
            var role = Stored<Role>("Name = 'Clerk'");
            Assert.Equal(new[] { "admin", "clerk", "hr" }, role.Users.Select(u => u.UserName).OrderBy(n => n));
            Assert.Equal(ObjectAccessModifier.Deny, role.Permissions.OfType<ObjectAccessPermission>().Single(p => p.ObjectType == typeof(Cheliang)).ReadAccess);
        }

        // Job 7: admin gives clerk a password with 重置密码 on the user list; clerk then logs on with it only, is refused 修改密码
        // with a wrong old password (nothing stored), and changes it from the main window's toolbar.
        [Fact]
        public void Passwords_ResetByAdminAndChangedByTheUser()
        {
            Clerk();
            var list = (ListView)ShowNavigationItem("User_ListView");
            SelectRows<User>(list, u => u.UserName == "clerk");
            var reset = (PopupWindowShowAction)Action(Main, "ResetPassword");
            Assert.True(reset.Active.ResultValue && reset.Enabled.ResultValue);
            Func<string[], Action<Form>> fill = values => f =>
            {
                var names = new[] { "OldPassword", "NewPassword", "ConfirmPassword" }.Skip(3 - values.Length).ToArray();
                for (int i = 0; i < values.Length; i++) Choose((DetailView)ViewOf(f), names[i], values[i]);
                Press("确定")(f);
            };
            Answering(() => reset.DoExecute(), fill(new[] { "s3cret", "s3cret" }));

            Window adminWindow = Main;
            App.Security.Logoff();
            Assert.Throws<AuthenticationException>(() => App.LogonAs("clerk", ""));
            App.LogonAs("clerk", "s3cret");
            App.CreateMainWindow();
            adminWindow.Dispose();
            ((Form)adminWindow.Template).Dispose();
            Assert.Contains(All((Form)Main.Template).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()), i => i.Name == "ChangePasswordByUser" && i.Text == "修改密码");
            var change = (PopupWindowShowAction)Action(Main, "ChangePasswordByUser");
            Answering(() => App.Execute(change.DoExecute), fill(new[] { "wrong", "n3w", "n3w" }));
            Assert.IsType<UserFriendlyException>(Assert.Single(App.Errors));
            Assert.True(Stored<User>("UserName = 'clerk'").ComparePassword("s3cret"));
            Answering(() => App.Execute(change.DoExecute), fill(new[] { "s3cret", "n3w", "n3w" }));

            Assert.Single(App.Errors);
            App.Security.Logoff();
            Assert.Throws<AuthenticationException>(() => App.LogonAs("clerk", "s3cret"));
            App.LogonAs("clerk", "n3w");
        }

        // Job 8 and the host's security: a user refused a type finds its navigation item, New and Delete disabled, and its reports
        // refused with a message and no preview; reports on other types preview.
        [Fact]
        public void NonAdminUser_IsLimitedToWhatItsRolesGrant()
        {
            Clerk(typeof(Yuangong));
            var os = App.CreateObjectSpace();
            os.CreateObject<Yuangong>().Name = "张三";
            os.CreateObject<Bumen>().Name = "人事部";
            os.CommitChanges();
            Start("clerk");
            var nav = Main.GetController<DevExpress.ExpressApp.SystemModule.ShowNavigationItemController>();
            Assert.False(nav.FindItem("Yuangong_ListView").Enabled.ResultValue);
            Assert.True(nav.FindItem("Bumen_ListView").Enabled.ResultValue);
            foreach (ListView lv in new[] { ListViewOf<Yuangong>(), ListViewOf<Bumen>() })
            {
                lv.CurrentObject = lv.CollectionSource.List[0];
                SelectRows<object>(lv, o => true);
                bool granted = lv.ObjectType == typeof(Bumen);
                Assert.Equal(granted, ((SingleChoiceAction)Action(lv.Frame, "New")).Items.Single().Enabled.ResultValue);
                Assert.Equal(granted, Action(lv.Frame, "Delete").Enabled.ResultValue);
            }

            ShowNavigationItem("Reports");
            var reports = (ListView)CurrentView;
            reports.CurrentObject = reports.CollectionSource.List.Cast<ReportData>().Single(r => r.Name == "员工基础资料报表");
            Assert.Equal(new[] { "您没有访问该报表的权限！请联系管理员" }, Answering(() => Run(Main, "ExecuteReport"), Press("OK")));
            Assert.Empty(Application.OpenForms.OfType<ReportPreviewForm>());
            reports.CurrentObject = reports.CollectionSource.List.Cast<ReportData>().Single(r => r.Name == "人才储备报表");
            Assert.Empty(Answering(() => Run(Main, "ExecuteReport")));
            Assert.Single(Application.OpenForms.OfType<ReportPreviewForm>());
        }

        // The host's security in detail views: a role that may read departments but not write or create them gets read-only editors
        // (a change typed in is not taken, so closing has nothing to save and a commit stores nothing); a type it may write stays editable.
        [Fact]
        public void DeniedWrite_MakesTheDetailViewReadOnly()
        {
            Clerk();
            ObjectSpace os = App.CreateObjectSpace();
            os.FindObject<Role>(CriteriaOperator.Parse("Name = 'Clerk'")).AddPermission(new ObjectAccessPermission(typeof(Bumen), ObjectAccess.Write | ObjectAccess.Create, ObjectAccessModifier.Deny));
            os.CreateObject<Bumen>().Name = "人事部";
            os.CommitChanges();
            Start("clerk");
            os = App.CreateObjectSpace();
            DetailView bumen = DetailViewOf(os.FindObject<Bumen>(null), os);
            Choose(bumen, "Name", "财务部");
            Assert.False(os.IsModified);
            os.CommitChanges();
            Assert.Equal("人事部", Stored<Bumen>().Name);
            Assert.False(((PropertyEditor)NewDetailView<Bumen>().FindItem("Name")).AllowEdit.ResultValue);
            Assert.True(((PropertyEditor)NewDetailView<Yuangong>().FindItem("Name")).AllowEdit.ResultValue);
        }

        // Job 9: on this store (neither Jet nor SQL Server) 备份数据库 makes the configured folder and then says it cannot back up;
        // with no path configured it asks for one.
        [Fact]
        public void Backup_OnThisStoreMakesTheFolderAndWarns()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hr-bak-" + Guid.NewGuid().ToString("N"));
            Func<string, List<string>> backup = path =>
            {
                ObjectSpace os = App.CreateObjectSpace();
                os.FindObject<Config>(null).DBBackupPath = path;
                os.CommitChanges();
                return Answering(() => Run(Main, "BackupDB_SimpleAction"), Press("OK"));
            };
            Assert.Equal(new[] { "不能对当前数据库进行备份。请联系软件开发商。" }, backup(dir));
            Assert.True(Directory.Exists(dir));
            Directory.Delete(dir);
            Assert.Equal(new[] { "没有在系统配置中设置备份的路径。请先设置正确的路径再执行备份操作。" }, backup(""));
        }

        // Job 10: the 扣税起征点 menu item opens the one stored record for editing in a new window, without New and Delete; it saves in place.
        [Fact]
        public void SettingsMenuItem_OpensItsSingleRecord()
        {
            View home = Main.View;
            ShowNavigationItem("KoushuiQizhengdian_ListView");
            Window w = NewestWindow();
            Assert.Same(home, Main.View);
            var dv = (DetailView)w.View;
            Assert.Equal(ViewEditMode.Edit, dv.ViewEditMode);
            Assert.Equal(Stored<KoushuiQizhengdian>().Oid, ((KoushuiQizhengdian)dv.CurrentObject).Oid);
            Assert.False(Action(w, "New").Active.ResultValue);
            Assert.False(Action(w, "Delete").Active.ResultValue);
            ((KoushuiQizhengdian)dv.CurrentObject).Amount = 5000m;
            Run(w, "Save");
            Assert.Equal(5000m, Stored<KoushuiQizhengdian>().Amount);
            Assert.Single(App.CreateObjectSpace().GetObjects<KoushuiQizhengdian>());
        }

        // Job 11: the trial edition (no dongle) allows New on employee lists up to 49 stored employees and takes it away from 50 on.
        [Fact]
        public void TrialEdition_StopsNewEmployeesAt50()
        {
            Assert.False(Bluegrid.Locker.JiamiLock.Valid);
            Assert.False(Ralvator.Locker.JiamiLock.Valid);
            Start();
            ObjectSpace os = App.CreateObjectSpace();
            for (int i = 1; i <= 49; i++) os.CreateObject<Yuangong>().Name = "员工" + i;
            os.CommitChanges();
            Assert.True(Action(ListViewOf<Yuangong>().Frame, "New").Active.ResultValue);
            os.CreateObject<Yuangong>().Name = "员工50";
            os.CommitChanges();
            ListView full = ListViewOf<Yuangong>();
            Assert.False(Action(full.Frame, "New").Active.ResultValue);
            Assert.False(full.AllowNew["DontAllowNew"]);
        }

        // Jobs 12 and 13: wide lists (10 or more columns) keep their column widths, narrow ones fit the view; the main window's
        // status bar welcomes the user.
        [Fact]
        public void WideGridsScroll_AndTheStatusBarWelcomes()
        {
            Func<ListView, bool> autoWidth = lv => ((GridListEditor)lv.Editor).GridView.OptionsView.ColumnAutoWidth;
            ListView wide = ListViewOf<Yuangong>(), narrow = ListViewOf<Bumen>();
            Assert.True(((GridListEditor)wide.Editor).GridView.Columns.Count >= 10);
            Assert.False(autoWidth(wide));
            Assert.True(autoWidth(narrow));

            Bar status = ((XtraFormTemplateBase)Main.Template).BarManager.StatusBar;
            Assert.Equal(new[] { "用户：admin", "欢迎使用俊才人力资源管理系统!" }, status.ItemLinks.Cast<BarItemLink>().Select(l => l.Item.Caption));
        }

        // Validation on commit: Save with a broken rule shows the rule's message and stores nothing; once mended it saves.
        [Fact]
        public void Save_IsStoppedByABrokenRuleWithItsMessage()
        {
            Start();
            ShowNavigationItem("Zhiwei_ListView");
            Run(Main, "New", typeof(Zhiwei).FullName);
            Window w = NewestWindow();
            var zhiwei = (Zhiwei)w.View.CurrentObject;
            zhiwei.Name = "出纳";
            App.Execute(() => Run(w, "Save"));
            var error = Assert.IsType<ValidationException>(Assert.Single(App.Errors));
            Assert.Contains("请选择部门", error.Message);
            Assert.Null(Stored<Zhiwei>());

            var dept = w.View.ObjectSpace.CreateObject<Bumen>();
            dept.Name = "财务部";
            zhiwei.Bumen = dept;
            Run(w, "Save");
            Assert.Equal("财务部", Stored<Zhiwei>().Bumen.Name);
        }

        // Editor-state rules in detail views: a contract without a fixed term disables its end date, an approved leave disables every
        // editor (as the approval leaves it, refreshed), a shift segment that is not overtime hides the overtime editors until it is made one,
        // a salary template's employee can be chosen only until the template is first saved.
        [Fact]
        public void EditorStateRules_DisableAndHideEditorsInDetailViews()
        {
            Start();
            Func<DetailView, string, bool> editable = (v, p) => ((PropertyEditor)v.FindItem(p)).AllowEdit.ResultValue;
            Func<DetailView, string, bool> visible = (v, p) => v.FindItem(p).Visible;

            DetailView hetong = NewDetailView<Hetong>();
            Assert.True(editable(hetong, "JieshuRiqi"));
            Choose(hetong, "QixianLeixing", Enum.ToObject(typeof(Hetong).GetProperty("QixianLeixing").PropertyType, 2));
            Assert.False(editable(hetong, "JieshuRiqi"));
            Assert.True(editable(hetong, "KaishiRiqi"));

            DetailView qingjia = NewDetailView<Qingjia>();
            Assert.True(editable(qingjia, "Beizhu"));
            var boss = qingjia.ObjectSpace.CreateObject<Yuangong>();
            ((Qingjia)qingjia.CurrentObject).Shenheren = boss;
            qingjia.Refresh();
            Assert.False(editable(qingjia, "Beizhu"));

            DetailView segment = NewDetailView<PaibanBanduan>();
            Assert.False(visible(segment, "JiabanLeixing"));
            Choose(segment, "IsJiaban", true);
            Assert.True(visible(segment, "JiabanLeixing") && visible(segment, "JiabanGongshibi"));

            DetailView zhangtao = NewDetailView<HR.Module.Xinchou.GongziZhangtao>();
            Assert.True(editable(zhangtao, "Yuangong"));
            ((HR.Module.Xinchou.GongziZhangtao)zhangtao.CurrentObject).Yuangong = zhangtao.ObjectSpace.CreateObject<Yuangong>();
            zhangtao.ObjectSpace.CommitChanges();
            zhangtao.Refresh();
            Assert.False(editable(zhangtao, "Yuangong"));
        }
    }
}
