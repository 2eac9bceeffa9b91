/*
 * Adds a quick permission action to Role and PersistentPermission list views, and grants new roles
 * full object access when they are first saved. Both actions share one handler. It finds the
 * target role from the current object and passes it, with a fresh object space, to the
 * xfrm_PilianQuanxian dialog. The save hook is attached only for new objects in a detail view, and
 * it removes itself after the first save event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Win.Forms;
using DevExpress.ExpressApp.Security;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;

namespace HR.Module.Win.Controller {
    public class Role_ViewController : ViewController {
        private SimpleAction PilianQuanxian_SimpleAction;
        private SimpleAction PilianQuanxian_SimpleAction_Role;
        private IContainer components = null;

        public Role_ViewController() {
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
            this.components = new Container();
            this.PilianQuanxian_SimpleAction = new SimpleAction(this.components);
            this.PilianQuanxian_SimpleAction_Role = new SimpleAction(this.components);
            // 
            // PilianQuanxian_SimpleAction
            // 
            this.PilianQuanxian_SimpleAction.Caption = "快速设置权限";
            this.PilianQuanxian_SimpleAction.Category = "RecordEdit";
            this.PilianQuanxian_SimpleAction.Id = "PilianQuanxian_SimpleAction";
            this.PilianQuanxian_SimpleAction.Tag = null;
            this.PilianQuanxian_SimpleAction.TargetObjectType = typeof(PersistentPermission);
            this.PilianQuanxian_SimpleAction.TargetViewType = ViewType.ListView;
            this.PilianQuanxian_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.PilianQuanxian_SimpleAction.Execute += new SimpleActionExecuteEventHandler(this.PilianQuanxian_SimpleAction_Execute);
            // 
            // PilianQuanxian_SimpleAction_Role
            // 
            this.PilianQuanxian_SimpleAction_Role.Caption = "快速设置权限";
            this.PilianQuanxian_SimpleAction_Role.Category = "RecordEdit";
            this.PilianQuanxian_SimpleAction_Role.Id = "PilianQuanxian_SimpleAction_Role";
            this.PilianQuanxian_SimpleAction_Role.Tag = null;
            this.PilianQuanxian_SimpleAction_Role.TargetObjectType = typeof(Role);
            this.PilianQuanxian_SimpleAction_Role.TargetViewType = ViewType.ListView;
            this.PilianQuanxian_SimpleAction_Role.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.PilianQuanxian_SimpleAction_Role.Execute += new SimpleActionExecuteEventHandler(this.PilianQuanxian_SimpleAction_Execute);
        }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Only new objects in a detail view get the hook, so existing roles are not given the
            // extra permission on later saves.
            if (View is DetailView && ObjectSpace.IsNewObject(View.CurrentObject)) {
                ObjectSpace.ObjectSaving += new EventHandler<ObjectManipulatingEventArgs>(ObjectSpace_ObjectSaving);
            }
        }

        void ObjectSpace_ObjectSaving(object sender, ObjectManipulatingEventArgs e) {
            if (e.Object is Role) {
                (e.Object as Role).AddPermission(new ObjectAccessPermission(typeof(object), ObjectAccess.AllAccess));
            }
            // The handler detaches after the first ObjectSaving event, whichever object raised it,
            // so the permission is added at most once per view.
            ((ObjectSpace)sender).ObjectSaving -= ObjectSpace_ObjectSaving;
        }


        private void PilianQuanxian_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            xfrm_PilianQuanxian frm = new xfrm_PilianQuanxian();

            // A Role current object is used directly, and a PersistentPermission current object
            // supplies its Role. With neither, r stays null and the dialog gets no preselected
            // role.
            Role r=null;
            if (e.CurrentObject as Role != null) {
                r = e.CurrentObject as Role;
            }
            if (e.CurrentObject as PersistentPermission != null) {
                r = (Role)(e.CurrentObject as PersistentPermission).Role;
            }
            frm.os = Application.CreateObjectSpace();
            frm.SelectedRole = r;
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK) {
                XtraMessageBox.Show("批量设置权限成功！","温馨提示");
            }
            // The refresh runs whether or not the dialog returned OK, so changes made in the
            // dialog's own object space appear in the list.
            ObjectSpace.Refresh();
        }
    }
}
