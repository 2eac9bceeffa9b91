/*
 * Adds a bulk action to GongziZhangtao list views that lets the user pick employees, enter one set
 * of values, and create a GongziZhangtao for each picked Yuangong that has none.
 * CustomizePopupWindowParams builds the employee picker first. Execute then runs on the popup's
 * selection, opens the value dialog, and writes through its own object space. Employees who
 * already have a record are counted and named in the closing message rather than changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using HR.Module;
using HR.Module.Xinchou;
using HR.Module.Renshi;
using Bluegrid.Locker;
using HR.Module.Win.Forms;
using System.Windows.Forms;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// GongziZhangtao_ViewController 的摘要说明
    /// </summary>
    public class GongziZhangtao_ViewController : ViewController
    {
        /// <summary>
        /// Popup action shown only on GongziZhangtao list views; both of its handlers are wired in
        /// InitializeComponent.
        /// </summary>
        private PopupWindowShowAction PiliangShezhi_popupWindowShowAction;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PiliangShezhi_popupWindowShowAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // PiliangShezhi_popupWindowShowAction
            // 
            this.PiliangShezhi_popupWindowShowAction.AcceptButtonCaption = null;
            this.PiliangShezhi_popupWindowShowAction.CancelButtonCaption = null;
            this.PiliangShezhi_popupWindowShowAction.Caption = "批量设置";
            this.PiliangShezhi_popupWindowShowAction.Category = "RecordEdit";
            this.PiliangShezhi_popupWindowShowAction.Id = "PiliangShezhi_popupWindowShowAction";
            this.PiliangShezhi_popupWindowShowAction.Tag = null;
            this.PiliangShezhi_popupWindowShowAction.TargetObjectType = typeof(GongziZhangtao);
            this.PiliangShezhi_popupWindowShowAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.PiliangShezhi_popupWindowShowAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.PiliangShezhi_popupWindowShowAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.PiliangShezhi_popupWindowShowAction_Execute);
            this.PiliangShezhi_popupWindowShowAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.PiliangShezhi_popupWindowShowAction_CustomizePopupWindowParams);
        }

        #endregion

        private IContainer components = null;

        public GongziZhangtao_ViewController()
        {
            // 必须实现此调用。
            InitializeComponent();

            RegisterActions(components);

           
        }

        /// <summary>
        /// 弹出待选择的员工列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PiliangShezhi_popupWindowShowAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The picker gets its own object space, separate from the one the controller's list
            // view uses.
            ObjectSpace newObjectSpace = Application.CreateObjectSpace();
            DevExpress.ExpressApp.ListView yuangongListView = Application.CreateListView("Yuangong_ListView_ForSelection",
                new CollectionSource(newObjectSpace, typeof(Yuangong)), true);
            // The returned string is pasted between the parentheses as it is, so it must already
            // be valid criteria list syntax; the filter keeps every Yuangong whose oid is not in
            // it.
            string yuangongIds = GongziZhangtao.GetNoGongziZhangtaoYuangongIds(newObjectSpace.Session);
            CriteriaOperator criteria = CriteriaOperator.Parse("not oid in (" + yuangongIds + ")");
            // Stored under the key Filter1, so it sits beside other named criteria on the
            // collection source instead of replacing them.
            yuangongListView.CollectionSource.Criteria["Filter1"] = criteria;
            // Assigning e.View makes this list the popup's content; its selection reaches Execute
            // as e.PopupWindow.View.SelectedObjects.
            e.View = yuangongListView;
        }

        /// <summary>
        /// 批量设置员工的工资账套
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PiliangShezhi_popupWindowShowAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // These objects belong to the picker's object space, so each is re-fetched into
            // newObjectSpace below before it is linked to a new record.
            System.Collections.IList selectedYuangongList = e.PopupWindow.View.SelectedObjects;
            
            // One object space serves the whole batch, so every lookup and new record shares it.
            ObjectSpace newObjectSpace = Application.CreateObjectSpace();

            // With nothing selected the method ends before the value dialog is shown.
            if (selectedYuangongList != null && selectedYuangongList.Count > 0)
            {
                xfrm_PiliangShezhiGongziZhangtao piliangShezhi = new xfrm_PiliangShezhiGongziZhangtao();
                // Cancelling the value dialog ends the action with nothing written.
                if (piliangShezhi.ShowDialog() == DialogResult.OK)
                {
                    int successNum = 0; // 成功的个数

                    int yicunzaiCount = 0; // 已经存在的个数

                    // Every selected employee lands in exactly one branch below, so after the loop
                    // totalCount equals successNum plus yicunzaiCount.
                    int totalCount = selectedYuangongList.Count; // 本次操作员工的总数

                    StringBuilder existSB = new StringBuilder("存在名单：");

                    foreach (object obj in selectedYuangongList)
                    {
                        Yuangong yuangongTemp = obj as Yuangong;

                        // Maps the popup's object into newObjectSpace so the reference assigned to
                        // the new record belongs to the same space.
                        Yuangong yuangong = newObjectSpace.GetObject(yuangongTemp);

                        // Any existing GongziZhangtao for this employee sends it to the exist
                        // list; existing records are never overwritten.
                        GongziZhangtao gongziZhangtao = newObjectSpace.FindObject<GongziZhangtao>(
                            CriteriaOperator.Parse("Yuangong = ?", yuangong));
                        
                        if(gongziZhangtao == null) // 员工还没有工资账套
                        {
                            GongziZhangtao newGongziZhangtao = newObjectSpace.CreateObject<GongziZhangtao>();
                            newGongziZhangtao.Yuangong = yuangong;
                            newGongziZhangtao.GangweiJintie = piliangShezhi.GangweiJintie; // 岗位津贴
                            newGongziZhangtao.JibieGongzi = piliangShezhi.JibieGongzi; // 级别工资
                            newGongziZhangtao.GonglingGongzi = piliangShezhi.GonglingGongzi; // 工龄工资
                            newGongziZhangtao.JishuiGongzi = piliangShezhi.JishuiGongzi; // 计税工资
                            newGongziZhangtao.XueliJintie = piliangShezhi.XueliJintie; // 学历津贴
                            newGongziZhangtao.GangweiGongzi = piliangShezhi.GangweiGongzi; // 岗位工资
                            newGongziZhangtao.TichengBiaozhi = piliangShezhi.Ticheng; // 提成
                            newGongziZhangtao.JijianBiaozhi = piliangShezhi.Jijian; // 计件

                            // Committing inside the loop saves each new record on its own, so
                            // records created before a later exception stay stored.
                            newObjectSpace.CommitChanges();

                            successNum++; // 批量设置成功的员工
                        }
                        else // 员工已经存在工资账套的名单
                        {
                            yicunzaiCount++;
                            // Uses the name from the popup's object; each name goes on its own
                            // line after the header.
                            existSB.Append("\r\n" + yuangongTemp.Name);
                        }
                    }

                    // Refreshes the controller's own object space so the list shows records
                    // committed through the separate space.
                    ObjectSpace.Refresh(); // 刷新视图
                    
                    // 显示处理相关信息
                    string msg = "=====================|本次操作相关信息|=====================\r\n" +
                    "总数：{0}，成功：{1}，已存在：{2}\r\n\r\n{3}\r\n\r\n" +
                    "说明：已存在的工资账套不允许批量设置。\r\n";

                    // Example: 5 selected, 3 created and 2 existing give "总数：5，成功：3，已存在：2",
                    // followed by the header and the two names.
                    msg = string.Format(msg, totalCount, successNum, yicunzaiCount, existSB.ToString());

                    DevExpress.XtraEditors.XtraMessageBox.Show(msg, "操作提醒窗口");
                    
                }
            }
        }
    }
}
