/*
 * Turns the Jianli objects selected in the current view into staff records through
 * Jianli.ImportToYuangong. When JiamiLock.Valid is false, the Execute handler first checks the
 * existing Yuangong count plus the selection against a limit of 50, before anything is written.
 * Imports run in a fresh object space that is committed once after the loop, and a message then
 * reports successes and failures. The action is disabled on the Jianli detail view while its
 * object is still new.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

using HR.Module.Melviria;
using HR.Module.Renshi;
using HR.Module.Info;

using Bluegrid.Locker;

namespace HR.Module.Win.Controller
{
    public class JiaruYuangongFromJianli_ViewController : ViewController
    {
        public JiaruYuangongFromJianli_ViewController()
        {
            InitializeComponent();           
            RegisterActions(components);
        }
        SimpleAction JiaruYuangongFromJianli_simpleAction;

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
            this.components = new System.ComponentModel.Container();
            this.JiaruYuangongFromJianli_simpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // JiaruYuangongFromJianli_simpleAction
            // 
            this.JiaruYuangongFromJianli_simpleAction.Caption = "加入员工资料";
            this.JiaruYuangongFromJianli_simpleAction.Id = "JiaruYuangongFromJianli_simpleAction";
            this.JiaruYuangongFromJianli_simpleAction.Tag = null;
            this.JiaruYuangongFromJianli_simpleAction.TargetObjectType = typeof(HR.Module.Melviria.Jianli);
            this.JiaruYuangongFromJianli_simpleAction.TypeOfView = null;
            this.JiaruYuangongFromJianli_simpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.JiaruYuangongFromJianli_simpleAction_Execute);
            // 
            // JiaruYuangongFromJianli_ViewController
            // 
            this.ViewControlsCreated += new EventHandler(JiaruYuangongFromJianli_ViewController_ViewControlsCreated);
        }
        private System.ComponentModel.IContainer components = null;

        private void JiaruYuangongFromJianli_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            #region 试用版 员工条数限制
            if (!JiamiLock.Valid)
            {
                int exYuangongCount = Yuangong.GetExistsYuangongCount(ObjectSpace);
                int beiimportingCount = View.SelectedObjects.Count;
                // Example: 45 existing records and 6 selected give 51, which exceeds 50, so the
                // message is shown and nothing is imported.
                if (exYuangongCount + beiimportingCount > 50)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                    string.Format("试用版本下只能添加{0}条员工记录，您本次操作无效！\r\n\r\n本次相关信息：系统已有员工记录{1}条，本次计划导入员工记录{2}条，已超出限定。",
                    50, exYuangongCount, beiimportingCount), "温馨提示");
                    return;
                }      
            }      
            #endregion
            ObjectSpace os = Application.CreateObjectSpace();
            int successCount = 0;int failCount = 0;
            System.Collections.ICollection selectedObjs = View.SelectedObjects;
            if (selectedObjs != null && selectedObjs.Count>0)
            {
                foreach (var obj in selectedObjs)
                {
                    Jianli jl = obj as Jianli;
                    if (jl != null)
                    {
                        // A non-empty result string marks a failed import; only an empty or null
                        // result counts as a success.
                        string result = Jianli.ImportToYuangong(jl, os, jl.JianliKu);
                        if (!string.IsNullOrEmpty(result))
                        {
                            failCount++;
                        }
                        else
                        {
                            successCount++;
                        }
                    }
                }
            }            
            // A single commit after the loop saves every successful import together.
            os.CommitChanges();
            os.Refresh();
            os.Dispose();
            DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("本次成功加入到员工资料{0}份，失败{1}份。", successCount, failCount), "温馨提示");
        }

        /// <summary>
        /// Sets its own key in the action's Enabled list, which turns the action off without
        /// touching other conditions placed on it.
        /// </summary>
        private void JiaruYuangongFromJianli_ViewController_ViewControlsCreated(object sender, EventArgs e)
        {
            //在新建状态时，禁用action
            if (View.Id == "Jianli_DetailView"
                && View.ObjectSpace.IsNewObject(View.CurrentObject)
                )
            {
                this.Actions["JiaruYuangongFromJianli_simpleAction"].Enabled.SetItemValue("Disabled_JiaruYuangongFromJianli", false);
                // 保存后启用action
                View.ObjectSpace.Committed += delegate { this.Actions["JiaruYuangongFromJianli_simpleAction"].Enabled.SetItemValue("Disabled_JiaruYuangongFromJianli", true); };
            }
        }
    }
}
