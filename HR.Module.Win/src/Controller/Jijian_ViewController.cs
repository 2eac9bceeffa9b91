/*
 * Imports piece-rate records from an Excel file into JijianShuju objects when this list-view
 * action runs. The Execute handler asks for a file and loads it into a DataSet. It then opens the
 * progress form, sized to the row count, and calls AddDatasetToDB. That method works row by row in
 * its own object space and reports into the progress form's counters and message buffer. Because
 * the progress form is held in a field, it must exist before that call. Afterwards the view's own
 * object space is committed and refreshed so the list shows the new records.
 */
using System;
using System.Data;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

using HR.Module.Melviria;
using HR.Module.Renshi;
using HR.Module.Info;
using HR.Module.Win.Forms;

namespace HR.Module.Win.Controller
{
    public class Jijian_ViewController : ViewController
    {
        public Jijian_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        SimpleAction DaoruJijianShuju_SimpleAction;
        /// <summary>
        /// Shared between the Execute handler and AddDatasetToDB. It is created in Execute only
        /// when the sheet has rows. AddDatasetToDB writes successCount, failCount, sbMessage and
        /// the bar position into it.
        /// </summary>
        HR.Module.Win.Forms.xfrm_ProgressBar frm_Progress = null;
        private System.ComponentModel.IContainer components = null;

        private void DaoruJijianShuju_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            xfrm_DaoruDialogFromExcel frm = new xfrm_DaoruDialogFromExcel("计件数据导入模板", "导入计件数据");
            System.Windows.Forms.DialogResult dr = frm.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // A null set, a set with no table, or a first table with no rows all end in the
                // warning below and a return, so AddDatasetToDB only ever sees a non-empty first
                // table.
                DataSet DS = Utils.ImportXlsToData(frm.FileName);
                if (DS != null && DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                {
                    #region 进度条
                    frm_Progress = new HR.Module.Win.Forms.xfrm_ProgressBar();
                    frm_Progress.TopMost = true;
                    frm_Progress.Show();
                    if (frm_Progress.progressBar != null)
                    {
                        frm_Progress.progressBar.Properties.Minimum = 0;
                        // The bar counts rows: with 3 data rows Maximum is 3, and AddDatasetToDB
                        // moves it to 1, 2 and 3 as each row finishes.
                        frm_Progress.progressBar.Properties.Maximum = DS.Tables[0].Rows.Count;
                        frm_Progress.progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                        frm_Progress.progressBar.Properties.ShowTitle = true;
                        frm_Progress.progressBar.Position = 0;
                        frm_Progress.btn_Close.Enabled = false;
                        // Lets the form paint before the import loop takes over the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    #endregion
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请确保存在导入数据！", "温馨提示");
                    return;
                }
                // The rows were already committed by AddDatasetToDB's separate object space, so
                // Refresh reloads the view's object space to make them appear. The close button is
                // enabled only after the summary is written.
                if (AddDatasetToDB(DS))
                {
                    ObjectSpace.CommitChanges();
                    ObjectSpace.Refresh();
                    frm_Progress.btn_Close.Enabled = true;
                    frm_Progress.Text = "本次操作结束，请查看结果";
                    // With no failures only the success total is shown; otherwise the totals are
                    // followed by the per-row lines collected in sbMessage.
                    if (frm_Progress.failCount <= 0)
                    {
                        frm_Progress.memo_Result.Text = string.Format("计件数据全部成功导入，共{0}条。", frm_Progress.successCount);
                    }
                    else
                    {
                        frm_Progress.memo_Result.Text = string.Format("成功导入计件数据{0}条，失败{1}条。\r\n", frm_Progress.successCount, frm_Progress.failCount) + frm_Progress.sbMessage.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Creates one JijianShuju for each row whose 员工 cell names an existing Yuangong and counts
        /// every other row as a failure, with a line in sbMessage. Columns are looked up by header
        /// text, so a missing column reads as an empty value rather than raising an error. Each row
        /// is committed on its own, so rows saved before a failing row stay saved.
        /// </summary>
        private bool AddDatasetToDB(DataSet pds)
        {
            DateTime riqi;
            ObjectSpace os = Application.CreateObjectSpace();
            if (pds != null && pds.Tables[0].Rows.Count > 0)
            {
                System.Data.DataTable dt = pds.Tables[0];
                for (int i = 0; i < pds.Tables[0].Rows.Count; i++)
                {
                    string yuangongName = dt.Columns.Contains("员工") ? dt.Rows[i]["员工"].ToString().Trim() : "";
                    string chanpin = dt.Columns.Contains("合格品") ? dt.Rows[i]["合格品"].ToString().Trim() : "";
                    string jijiandanjia = dt.Columns.Contains("计件单价") ? dt.Rows[i]["计件单价"].ToString().Trim() : "";
                    string jijiandanwei = dt.Columns.Contains("计件单位") ? dt.Rows[i]["计件单位"].ToString().Trim() : "";
                    string jijianshuliang = dt.Columns.Contains("数量") ? dt.Rows[i]["数量"].ToString().Trim() : "";
                    string jijianriqi = dt.Columns.Contains("计件日期") ? dt.Rows[i]["计件日期"].ToString().Trim() : "";
                    string beizhu = dt.Columns.Contains("备注") ? dt.Rows[i]["备注"].ToString().Trim() : "";
                    // A row with an empty 员工 cell is reported by its 1-based position, so the
                    // first data row shows as 第1行.
                    if (!string.IsNullOrEmpty(yuangongName))
                    {
                        try
                        {
                            HR.Module.Renshi.Yuangong exObj_Yuangong =
                                    os.FindObject<HR.Module.Renshi.Yuangong>(new BinaryOperator("Name", yuangongName));
                            if (exObj_Yuangong != null)
                            {
                                var obj = os.CreateObject<HR.Module.Xinchou.JijianShuju>();
                                obj.Yuangong = exObj_Yuangong;
                                obj.Chanpin = chanpin;
                                decimal dm = -1;
                                obj.Danjia = 0;
                                // Only a positive number replaces the default 0: "12.5" gives
                                // 12.5, while "-3", "0" or text leave Danjia at 0. Shuliang below
                                // follows the same rule.
                                if (decimal.TryParse(jijiandanjia, out dm))
                                {
                                    if (dm > 0)
                                    {
                                        obj.Danjia = dm;
                                    }
                                }
                                // Units are matched by exact name. A missing unit is created and
                                // committed at once, so later rows with the same unit text find
                                // this record instead of creating another.
                                var exObj_JijianDanwei =
                                    os.FindObject<JijianDanwei>(new BinaryOperator("Name", jijiandanwei));
                                if (exObj_JijianDanwei == null)
                                {
                                    exObj_JijianDanwei = os.CreateObject<JijianDanwei>();
                                    exObj_JijianDanwei.Name = jijiandanwei;
                                    exObj_JijianDanwei.Save();
                                    os.CommitChanges();
                                }
                                obj.JijianDanwei = exObj_JijianDanwei;
                                dm = -1;
                                obj.Shuliang = 0;
                                if (decimal.TryParse(jijianshuliang, out dm))
                                {
                                    if (dm > 0)
                                    {
                                        obj.Shuliang = dm;
                                    }
                                }
                                riqi = DateTime.MinValue;
                                // A cell that does not parse as a date leaves JijianRiqi unset and
                                // does not fail the row.
                                if (DateTime.TryParse(jijianriqi, out riqi))
                                    if (riqi > DateTime.MinValue)
                                        obj.JijianRiqi = riqi;
                                obj.Beizhu = beizhu;
                                obj.Save();
                                os.CommitChanges();
                                frm_Progress.successCount++;
                            }
                            else
                            {
                                frm_Progress.failCount++;
                                frm_Progress.sbMessage.Append(yuangongName + " 员工不存在" + "\r\n");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while looking up or saving the row counts it as failed
                            // and logs the employee name with the cause; the row's unsaved changes
                            // are dropped so that later commits do not retry them, and the loop
                            // then continues with the next row.
                            os.Rollback();
                            frm_Progress.failCount++;
                            frm_Progress.sbMessage.Append(string.Format("{0} {1}", yuangongName, ex.Message) + "\r\n");
                        }
                    }
                    else
                    {
                        frm_Progress.failCount++;
                        frm_Progress.sbMessage.Append("第" + (i + 1) + "行数据有误" + "\r\n");
                    }

                    // Runs for every row, failed ones included, so the bar reaches Maximum when
                    // the loop ends.
                    if (frm_Progress != null)
                        frm_Progress.progressBar.EditValue = i + 1;

                }
            }
            else
            {
                throw new Exception("导入数据为空！");
            }
            os.Dispose();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.DaoruJijianShuju_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // DaoruJijianShuju_SimpleAction
            // 
            this.DaoruJijianShuju_SimpleAction.Caption = "由Excel导入";
            this.DaoruJijianShuju_SimpleAction.Category = "RecordEdit";
            this.DaoruJijianShuju_SimpleAction.Id = "DaoruJijianShuju_SimpleAction";
            this.DaoruJijianShuju_SimpleAction.Tag = null;
            this.DaoruJijianShuju_SimpleAction.TargetObjectType = typeof(HR.Module.Xinchou.JijianShuju);
            this.DaoruJijianShuju_SimpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DaoruJijianShuju_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DaoruJijianShuju_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruJijianShuju_SimpleAction_Execute);
        }
        #endregion
    }
}
