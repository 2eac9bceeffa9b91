/*
 * Adds a bulk enrolment action to the CanbaoYuangong list. CustomizePopupWindowParams first shows
 * a selection list of employees not yet enrolled, and Execute then asks for enrolment details in
 * xfrm_XuanzeBaoxianZhangtao. It writes one CanbaoYuangong per chosen employee, updating an
 * existing record where there is one, and finally refreshes the list behind the action.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using HR.Module.Renshi;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using HR.Module.Win.Forms;
using DevExpress.Xpo;

namespace HR.Module.Win.Controller
{
    public class CanbaoYuangong_ViewController : ViewController
    {
        /// <summary>
        /// Offered only on root CanbaoYuangong list views, in the RecordEdit category.
        /// </summary>
        PopupWindowShowAction PiliangCanbao_popupWindowShowAction;

        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PiliangCanbao_popupWindowShowAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // PiliangCanbao_popupWindowShowAction
            // 
            this.PiliangCanbao_popupWindowShowAction.AcceptButtonCaption = null;
            this.PiliangCanbao_popupWindowShowAction.CancelButtonCaption = null;
            this.PiliangCanbao_popupWindowShowAction.Caption = "批量参保";
            this.PiliangCanbao_popupWindowShowAction.Category = "RecordEdit";
            this.PiliangCanbao_popupWindowShowAction.Id = "PiliangCanbao_popupWindowShowAction";
            this.PiliangCanbao_popupWindowShowAction.Tag = null;
            this.PiliangCanbao_popupWindowShowAction.TargetObjectType = typeof(HR.Module.Renshi.CanbaoYuangong);
            this.PiliangCanbao_popupWindowShowAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.PiliangCanbao_popupWindowShowAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.PiliangCanbao_popupWindowShowAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.PiliangCanbao_popupWindowShowAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.PiliangCanbao_popupWindowShowAction_Execute);
            this.PiliangCanbao_popupWindowShowAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.PiliangCanbao_popupWindowShowAction_CustomizePopupWindowParams);

        }

        #endregion InitializeComponent










        private System.ComponentModel.IContainer components = null;


        public CanbaoYuangong_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        #region methods


        #region PiliangCanbao_popupWindowShowAction
        
        /// <summary>
        /// Does nothing when no employee is selected or the details dialog is not confirmed with
        /// OK.
        /// </summary>
        private void PiliangCanbao_popupWindowShowAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            System.Collections.IList selectedObjects = e.PopupWindow.View.SelectedObjects;
            ObjectSpace os = base.Application.CreateObjectSpace();
            if (selectedObjects != null && selectedObjects.Count > 0)
            {
                xfrm_XuanzeBaoxianZhangtao zhangtaoForm = new xfrm_XuanzeBaoxianZhangtao();
                // The dialog gets this object space before it is shown, so its Zhangtao comes from
                // the same space as the records it is assigned to.
                zhangtaoForm.os = os;
                if (zhangtaoForm.ShowDialog() == DialogResult.OK)
                {
                    foreach (object obj in selectedObjects)
                    {
                        Yuangong yuangong = obj as Yuangong;
                        if (yuangong != null)
                        {
                            // The popup list was built on another object space, so each employee
                            // is fetched again into os before being referenced.
                            Yuangong yg = os.GetObject<Yuangong>(yuangong);

                            CanbaoYuangong canbao = null;

                            // An employee who already has a record gets it updated, not
                            // duplicated. Running the action twice for the same person changes
                            // that one record, and objects that are not Yuangong are skipped.
                            canbao = os.FindObject<CanbaoYuangong>(CriteriaOperator.Parse("Yuangong = ?", yg));
                            if (canbao == null) canbao = os.CreateObject<CanbaoYuangong>();

                            canbao.Yuangong = yg;
                            canbao.BaoxianZhangtao = zhangtaoForm.Zhangtao;
                            canbao.CanbaoRiqi = zhangtaoForm.CanbaoRiqi;
                            canbao.CanbaoZhuangtai = zhangtaoForm.Zhuangtai;
                            canbao.Save();
                            // Commits after each employee. If a later commit fails, the earlier
                            // employees stay enrolled.
                            os.CommitChanges();
                        }
                    }
                    // Refreshes the controller's own object space so the list behind the popup
                    // shows the new and changed records.
                    base.ObjectSpace.Refresh();

                    XtraMessageBox.Show("批量设置员工参保成功！","温馨提示");
                }
                zhangtaoForm.Dispose();
            }
            os.Dispose();
        }
        private void PiliangCanbao_popupWindowShowAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ObjectSpace os = this.Application.CreateObjectSpace();
            DevExpress.ExpressApp.ListView lv = Application.CreateListView("Yuangong_ListView_ForSelection", new CollectionSource(os, typeof(Yuangong)), true);
            // The "Filter_Canbao" key keeps only employees whose IsCanbao is false. Because the
            // entry is keyed, setting it again replaces the criterion instead of adding another.
            lv.CollectionSource.Criteria["Filter_Canbao"] = CriteriaOperator.Parse("IsCanbao = false");
            e.View = lv;
            e.View.Caption = "第一步，请选择员工";
             
        }

        #endregion PiliangCanbao_popupWindowShowAction



        
        #endregion methods
    }
}
