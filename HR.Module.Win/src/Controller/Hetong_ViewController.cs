/*
 * Adds two contract actions: signing contracts in bulk and renewing one contract. Bulk signing
 * opens a popup list of employees who have no contract yet. After a selection and a dialog that
 * collects dates and terms, it creates and commits one contract per employee in a separate object
 * space, then refreshes the view's own space. Renewal copies the current contract's employee into
 * a new contract, raises the number suffix after the last hyphen, and opens the contract unsaved
 * in a detail view. The renewal action is disabled on the detail view of a contract that is still
 * new.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.Xpo;
using System.Windows.Forms;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Model;
namespace HR.Module.Win.Controller
{
    public partial class Hetong_ViewController : DevExpress.ExpressApp.ViewController
    {
        public Hetong_ViewController()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            RegisterActions(components);
        }

        /// <summary>
        /// The popup list gets its own object space, so choosing employees does not touch the
        /// contract view's space.
        /// </summary>
        private void PiliangQiandingHetong_popupWindowShowAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ObjectSpace os = Application.CreateObjectSpace();
            DevExpress.ExpressApp.ListView lv_Yuangong = Application.CreateListView("Yuangong_ListView_ForSelection",
                new CollectionSource(os, typeof(HR.Module.Renshi.Yuangong)), true);
            // The filter is stored under a named key in the Criteria dictionary, so it can be
            // replaced or removed by that key; only employees whose IsWeiQianHetong is true are
            // listed.
            lv_Yuangong.CollectionSource.Criteria["Filter_WeiQianHetong"] = DevExpress.Data.Filtering.CriteriaOperator.Parse("IsWeiQianHetong = true");
            e.View = lv_Yuangong;
            e.View.Caption = "第一步，请选择员工";
        }

        private void PiliangQiandingHetong_popupWindowShowAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // The selected objects belong to the popup's object space, so each one is fetched
            // again into os before a contract refers to it.
            System.Collections.IList objs = e.PopupWindow.View.SelectedObjects;
            ObjectSpace os = Application.CreateObjectSpace();
            if (objs != null && objs.Count > 0)
            {
                //编辑时间
                HR.Module.Win.Forms.xfrm_XuanzeHetongRiqi frm = new Forms.xfrm_XuanzeHetongRiqi();
                // The date dialog is given the same object space that the new contracts are
                // created in.
                frm.os = os;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DateTime startTime = frm.BeginDate;
                    DateTime endtime = frm.EndDate;
                    // Every selected employee gets identical terms: the start and signing dates
                    // both take BeginDate, and the end and termination dates both take EndDate.
                    foreach (object o in objs)
                    {
                        HR.Module.Renshi.Yuangong yg = o as HR.Module.Renshi.Yuangong;
                        if (yg != null)
                        {
                            // The employee is fetched into os so that the new contract refers to
                            // an object from the same space that is committed.
                            HR.Module.Renshi.Yuangong tmpYg = os.GetObject<HR.Module.Renshi.Yuangong>(yg);
                            HR.Module.Renshi.Hetong newContract = os.CreateObject<HR.Module.Renshi.Hetong>();
                            newContract.Yuangong = tmpYg;
                            //开始时间
                            newContract.KaishiRiqi = newContract.QiandingRiqi = startTime;
                            //结束时间
                            newContract.ZhongzhiRiqi = newContract.JieshuRiqi = endtime;

                            newContract.GengxinYuangong = frm.GengxinYuangong;
                            //合同年限
                            newContract.HetongNianxian = frm.Nianxian;
                            //协议状态
                            newContract.XieYiZhuangtai = frm.XieYiZhuangtai;
                            //期限类型
                            newContract.QixianLeixing = frm.QixianLeixing;
                            newContract.Save();
                            // Each contract is committed inside the loop, so contracts already
                            // saved stay saved if a later employee's save throws.
                            os.CommitChanges();
                        }
                    }
                    // The contracts were written through another object space, so this view's
                    // space is refreshed to show them.
                    this.ObjectSpace.Refresh();
                    DevExpress.XtraEditors.XtraMessageBox.Show("批量签订合同成功！", "温馨提示");
                }
                frm.Dispose();
            }
            os.Dispose();
        }

        private void XuqianHetong_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ObjectSpace os = Application.CreateObjectSpace();
            // If there is no current object, or it is not a contract, the else branch only shows a
            // message.
            HR.Module.Renshi.Hetong hetong = e.CurrentObject as HR.Module.Renshi.Hetong;
            if (hetong != null)
            {
                //此处创建新的合同信息
                HR.Module.Renshi.Hetong newHetong = os.CreateObject<HR.Module.Renshi.Hetong>();
                //员工信息相同
                HR.Module.Renshi.Yuangong yg = os.GetObject<HR.Module.Renshi.Yuangong>(hetong.Yuangong);
                // A null number is treated as empty, which has no hyphen and becomes "-2".
                string no = hetong.NO??"";
                //判断编号是否符合 "HT-201407090024-2" 格式
                if (no.LastIndexOf('-') >= 0)
                {
                    //后面的序号加1
                    int no_index = -1;
                    // For "HT-201407090024-2" the suffix "2" parses and becomes 3, giving
                    // "HT-201407090024-3". For "HT-201407090024" the suffix "201407090024" is too
                    // large for int, so TryParse fails and "-2" is appended.
                    string str_no_index = no.Substring(no.LastIndexOf('-') + 1);
                    if (int.TryParse(str_no_index,out no_index) && no_index >= 0)
                    {
                        no_index++;
                        no = no.Substring(0, no.LastIndexOf('-')) + "-" + no_index;
                    }
                    else
                    {
                        no += "-2";
                    }
                }
                else
                    no += "-2";

                newHetong.Yuangong = yg;
                // Only the employee, the number and the two dates are set; every other field is
                // left for the user to fill in the detail view.
                newHetong.NO = no;
                //不同的签订日期
                newHetong.KaishiRiqi = DateTime.Now.Date;
                newHetong.QiandingRiqi = DateTime.Now.Date;
                // The new contract is not committed here; it stays in os until it is saved from
                // the opened detail view.
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, newHetong);
                //设置新对象标题
                e.ShowViewParameters.CreatedView.Caption = "劳动合同续签";
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未选择任何合同，无法续签！", "温馨提示");
            }
        }


        private void Hetong_ViewController_ViewControlsCreated(object sender, EventArgs e)
        {
            //新对象和从员工界面进行新建合同，工页面不允许续签
            if (View.Id == "Hetong_DetailView" && ObjectSpace.IsNewObject(View.CurrentObject))
            {
                // The keyed entry set to false keeps the action disabled until the new contract
                // is saved or the frame shows another view, whatever other Enabled entries say.
                XuqianHetong_simpleAction.Enabled.SetItemValue("Disabled_XuqianHetong", false);
                ObjectSpace.Committed += delegate { XuqianHetong_simpleAction.Enabled.SetItemValue("Disabled_XuqianHetong", true); };
            }
            else XuqianHetong_simpleAction.Enabled.SetItemValue("Disabled_XuqianHetong", true);
        }
    }
}
