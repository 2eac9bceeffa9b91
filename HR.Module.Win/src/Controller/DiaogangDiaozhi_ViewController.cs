/*
 * Adds a detail-view action on a DiaogangDiaozhi record that opens the GongziZhangtao of that
 * record's Yuangong in its own object space. If no such record exists, the action creates one. The
 * Execute handler fetches the employee into the new object space and looks up or creates the
 * record there. It hands the resulting detail view to ShowViewParameters so the framework displays
 * it, then refreshes the current view unless it holds unsaved changes.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraEditors;
using HR.Module.Xinchou;
using HR.Module.Renshi;
using DevExpress.Data.Filtering;

namespace HR.Module.Win.Controller {
    public class DiaogangDiaozhi_ViewController : ViewController {
        private SimpleAction XiugaiGongziZhangtao_simpleAction;
        private IContainer components = null;

        public DiaogangDiaozhi_ViewController() {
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
            this.XiugaiGongziZhangtao_simpleAction = new SimpleAction(this.components);
            this.XiugaiGongziZhangtao_simpleAction.Caption = "修改工资账套";
            this.XiugaiGongziZhangtao_simpleAction.Category = "RecordEdit";
            this.XiugaiGongziZhangtao_simpleAction.Id = "XiugaiGongziZhangtao_simpleAction";
            this.XiugaiGongziZhangtao_simpleAction.Tag = null;
            this.XiugaiGongziZhangtao_simpleAction.TargetObjectType = typeof(DiaogangDiaozhi);
            this.XiugaiGongziZhangtao_simpleAction.TargetViewType = ViewType.DetailView;
            this.XiugaiGongziZhangtao_simpleAction.TypeOfView = typeof(DetailView);
            this.XiugaiGongziZhangtao_simpleAction.Execute += new SimpleActionExecuteEventHandler(this.XiugaiGongziZhangtao_simpleAction_Execute);
        }

        /// <summary>
        /// Only the first selected object is used. An empty selection does nothing, and a selected
        /// record without a Yuangong shows a message instead.
        /// </summary>
        private void XiugaiGongziZhangtao_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            if (e.SelectedObjects!=null && e.SelectedObjects.Count>0) {
                DiaogangDiaozhi obj = e.SelectedObjects[0] as DiaogangDiaozhi;
                if (obj != null && obj.Yuangong != null) {
                    // A separate object space keeps edits in the opened view apart from the
                    // current view's unsaved changes. The Yuangong must be fetched into it with
                    // GetObject before it can be used in the criteria or assigned.
                    ObjectSpace os2 = Application.CreateObjectSpace();
                    Yuangong tmpYuangong = os2.GetObject<Yuangong>(obj.Yuangong);
                    GongziZhangtao zhangtao = os2.FindObject<GongziZhangtao>(CriteriaOperator.Parse("Yuangong = ?",tmpYuangong));
                    // A newly created GongziZhangtao is not committed here; it is stored only if
                    // the user saves the opened view.
                    if (zhangtao == null) {
                        zhangtao = os2.CreateObject<GongziZhangtao>();
                        zhangtao.Yuangong = tmpYuangong;
                    }
                    e.ShowViewParameters.CreatedView = Application.CreateDetailView(os2, zhangtao);
                    View.Refresh();
                    // Refreshing would roll back the current view's unsaved edits, so it is
                    // skipped while there are any.
                    if (!ObjectSpace.IsModified) ObjectSpace.Refresh();
                }
                else {
                    XtraMessageBox.Show("请先选择员工！","温馨提示");
                }
            }
        }
    }
}
