/*
 * Adds a list-view action for TichengShuju that imports rows from an Excel file chosen in
 * xfrm_DaoruDialogFromExcel. The Execute handler reads the file into a DataSet and opens a
 * progress window sized to the row count. AddDatasetToDB then walks the first table and creates
 * one TichengShuju for each row whose 员工 matches a Yuangong Name. The progress window is shared
 * state: AddDatasetToDB bumps its success and fail counters, appends failure lines and moves its
 * bar, and the handler writes the summary from them, so the window must exist before
 * AddDatasetToDB runs.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using HR.Module.Xinchou;
using HR.Module.Renshi;
using System.Data;
using HR.Module.Win.Forms;

namespace HR.Module.Win.Controller
{
    public partial class Ticheng_ViewController : ViewController
    {
        /// <summary>
        /// Created anew on each import and kept as a field so AddDatasetToDB can update its
        /// counters, message buffer and bar.
        /// </summary>
        xfrm_ProgressBar frm_Progress = null;

        public Ticheng_ViewController()
        {
            InitializeComponent(); 
            RegisterActions(components);
        }

        private void DaoruTichengShuju_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            xfrm_DaoruDialogFromExcel frmimp = new HR.Module.Win.Forms.xfrm_DaoruDialogFromExcel("提成数据导入模板", "导入提成数据");
            DialogResult dr = frmimp.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Only Tables[0] of the returned DataSet is read later; any other tables are
                // ignored.
                DataSet ds = Utils.ImportXlsToData(frmimp.FileName);

                // An empty or missing table shows a message and returns before the progress window
                // is created, so AddDatasetToDB never gets zero rows from this handler.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    frm_Progress = new xfrm_ProgressBar();
                    frm_Progress.TopMost = true;
                    frm_Progress.Show();
                    if (frm_Progress.progressBar != null)
                    {
                        frm_Progress.progressBar.Properties.Minimum = 0;
                        // Maximum equals the row count because the bar is set to i + 1 after each
                        // row and reaches it on the last row.
                        frm_Progress.progressBar.Properties.Maximum = ds.Tables[0].Rows.Count;
                        frm_Progress.progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                        frm_Progress.progressBar.Properties.ShowTitle = true;
                        frm_Progress.progressBar.Position = 0;
                        // Close stays disabled until the summary is written below; DoEvents lets
                        // the window paint before the import loop occupies the UI thread.
                        frm_Progress.btn_Close.Enabled = false;
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    XtraMessageBox.Show("请确保存在导入数据！", "温馨提示");
                    return;
                }

                if (AddDatasetToDB(ds))
                {
                    // Each row was already committed in AddDatasetToDB's own object space;
                    // committing and refreshing the view's object space makes the list show the
                    // new records.
                    this.ObjectSpace.CommitChanges();
                    this.ObjectSpace.Refresh();

                    frm_Progress.btn_Close.Enabled = true;
                    frm_Progress.Text = "本次操作结束，请查看结果";

                    // For example, 10 rows with 2 unknown names give successCount 8 and failCount
                    // 2, so the second message shows 8 and 2 followed by the two failure lines.
                    if (frm_Progress.failCount <= 0)
                    {
                        frm_Progress.memo_Result.Text = string.Format("提成数据全部成功导入，共{0}条。", frm_Progress.successCount);
                    }
                    else
                    {
                        frm_Progress.memo_Result.Text = string.Format("成功导入提成数据{0}条，失败{1}条。\r\n", frm_Progress.successCount, frm_Progress.failCount) + frm_Progress.sbMessage.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 将数据集导入到数据库中去
        /// </summary>
        /// <param name="pds"></param>
        /// <returns></returns>
        bool AddDatasetToDB(DataSet pds)
        {
            int colCount = pds.Tables[0].Columns.Count;
            int rowCount = pds.Tables[0].Rows.Count;
            DateTime dtTemp;

            // This is a separate object space from the view's, so the new records are created and
            // saved through it rather than through the list's own space.
            ObjectSpace objsp = this.Application.CreateObjectSpace();//定义一个ObjectSpace

            if (pds != null && pds.Tables[0].Rows.Count > 0)
            {
                DataTable dt = pds.Tables[0];
                for (int i = 0; i < pds.Tables[0].Rows.Count; i++) //行
                {
                    // Every column is optional: a missing header yields an empty value, and an
                    // empty 员工 marks the row as failed by its 1-based row number.
                    string yuangong = dt.Columns.Contains("员工") ? ("" + dt.Rows[i]["员工"]).Trim() : "";
                    string xiangmu = dt.Columns.Contains("项目") ? ("" + dt.Rows[i]["项目"]).Trim() : "";
                    string yeji = dt.Columns.Contains("业绩") ? ("" + dt.Rows[i]["业绩"]).Trim() : "";
                    string ticheng = dt.Columns.Contains("提成比例(%)") ? ("" + dt.Rows[i]["提成比例(%)"]).Trim() : "";
                    string tichengriqi = dt.Columns.Contains("提成日期") ? ("" + dt.Rows[i]["提成日期"]).Trim() : "";
                    string beizhu = dt.Columns.Contains("备注") ? ("" + dt.Rows[i]["备注"]).Trim() : "";

                    if (!string.IsNullOrEmpty(yuangong))
                    {
                        try
                        {
                            // Matching is by exact Name; a name with no match counts as a failure
                            // with a " 员工不存在" line.
                            Yuangong renshi = objsp.FindObject<Yuangong>(CriteriaOperator.Parse("Name = ?", yuangong));
                            if (renshi != null)
                            {
                                TichengShuju obj = objsp.CreateObject<TichengShuju>();
                                #region 赋值
                                obj.Yuangong = renshi;
                                obj.Xiangmu = xiangmu;

                                // Non-numeric, zero and negative values leave Yeji and TichengDian
                                // at 0, e.g. "1500" sets 1500 but "-20" or "abc" keeps 0.
                                decimal temp = -1;
                                obj.Yeji = 0;
                                if (decimal.TryParse(yeji, out temp)) if (temp > 0) obj.Yeji = temp;

                                temp = -1;
                                obj.TichengDian = 0;
                                if (decimal.TryParse(ticheng, out temp)) if (temp > 0) obj.TichengDian = temp;

                                dtTemp = DateTime.MinValue;
                                // TichengRiqi is assigned only when the text parses to a date
                                // after DateTime.MinValue; otherwise it keeps the value the new
                                // object starts with.
                                if (DateTime.TryParse(tichengriqi, out dtTemp)) if (dtTemp > DateTime.MinValue) obj.TichengRiqi = dtTemp;

                                obj.Beizhu = beizhu;
                                #endregion
                                obj.Save();
                                // Because each row is committed on its own, rows already saved
                                // stay saved if a later row fails.
                                objsp.CommitChanges();
                                frm_Progress.successCount++;
                            }
                            else
                            {
                                frm_Progress.failCount++;
                                frm_Progress.sbMessage.Append(yuangong + " 员工不存在\r\n");
                            }
                        }
                        catch
                        {

                            // Any exception while creating or committing the row counts as a
                            // failure and records only the 员工 value, without the exception text.
                            // The row's unsaved changes are dropped so later commits do not retry them.
                            objsp.Rollback();
                            frm_Progress.failCount++;
                            frm_Progress.sbMessage.Append(yuangong + "\r\n");

                        }
                    }
                    else
                    {
                        frm_Progress.failCount++;
                        frm_Progress.sbMessage.Append("第" + (i + 1) + "行数据有误\r\n");
                    }
                    // Runs for every row, whether it succeeded or failed, so the bar always ends
                    // at the row count.
                    if (frm_Progress != null) frm_Progress.progressBar.EditValue = i + 1;
                }
            }
            else
            {
                throw new Exception("导入数据为空！");
            }
            objsp.Dispose();
            return true;
        }
    }
}
