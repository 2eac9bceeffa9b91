/*
 * Creates QiankaJilu records from a spreadsheet or from an attendance device. The spreadsheet path
 * reads the chosen file into a DataSet and opens xfrm_ProgressBar. AddDatasetToDB then matches
 * each row's card number to a Yuangong by KaoqinZhanghao, creates one record per valid row, and
 * keeps success and failure counts and messages on the progress form. The device path builds a
 * device object from the first KaoqinShezhi record, downloads all punches, stores those not yet
 * present, and optionally clears the device. frm_Progress is shared between the Excel handler and
 * AddDatasetToDB, so it must exist before AddDatasetToDB runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using System.Data;
using HR.Module.Kaoqin;
using HR.Module.Renshi;
using DevExpress.ExpressApp.Editors;
using HR.Module.Win.Forms;
using HR.Module.Device;
using DevExpress.ExpressApp.Win;

namespace HR.Module.Win.Controller {
    public class QiankaJilu_ViewController : ViewController {
        private SimpleAction ImportQiankaJiluFromExcel_SimpleAction;
        private SimpleAction ImportFromDevice_SimpleAction;
        private IContainer components = null;

        public QiankaJilu_ViewController() {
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
            this.ImportQiankaJiluFromExcel_SimpleAction = new SimpleAction(this.components);
            this.ImportFromDevice_SimpleAction = new SimpleAction(this.components);
            // 
            // ImportQiankaJiluFromExcel_SimpleAction
            // 
            this.ImportQiankaJiluFromExcel_SimpleAction.Caption = "由Excel导入";
            this.ImportQiankaJiluFromExcel_SimpleAction.Category = "RecordEdit";
            this.ImportQiankaJiluFromExcel_SimpleAction.Id = "ImportQiankaJiluFromExcel_SimpleAction";
            this.ImportQiankaJiluFromExcel_SimpleAction.Tag = null;
            this.ImportQiankaJiluFromExcel_SimpleAction.TargetObjectType = typeof(QiankaJilu);
            this.ImportQiankaJiluFromExcel_SimpleAction.TypeOfView = null;
            this.ImportQiankaJiluFromExcel_SimpleAction.Execute += new SimpleActionExecuteEventHandler(this.ImportQiankaJiluFromExcel_SimpleAction_Execute);
            // 
            // ImportFromDevice_SimpleAction
            // 
            this.ImportFromDevice_SimpleAction.Caption = "考勤机数据导入";
            this.ImportFromDevice_SimpleAction.Category = "RecordEdit";
            this.ImportFromDevice_SimpleAction.Id = "ImportFromDevice_SimpleAction";
            this.ImportFromDevice_SimpleAction.Tag = null;
            this.ImportFromDevice_SimpleAction.TargetObjectType = typeof(QiankaJilu);
            this.ImportFromDevice_SimpleAction.TargetViewType = ViewType.ListView;
            this.ImportFromDevice_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ImportFromDevice_SimpleAction.Execute += new SimpleActionExecuteEventHandler(this.ImportFromDevice_SimpleAction_Execute);
            // 
            // QiankaJilu_ViewController
            // 
            this.TargetObjectType = typeof(QiankaJilu);
        }

        /// <summary>
        /// The handler creates a new progress form for each Excel import, and AddDatasetToDB writes
        /// counts, messages and bar position to it.
        /// </summary>
        private xfrm_ProgressBar frm_Progress = null;

        private void ImportQiankaJiluFromExcel_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            xfrm_DaoruDialogFromExcel frm = new xfrm_DaoruDialogFromExcel("考勤记录导入模板", "导入考勤记录");
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK) {
                // Only the first table is used. The import stops with a message when there is no
                // table or the table has no rows.
                DataSet ds = Utils.ImportXlsToData(frm.FileName);

                #region 验证数据
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    frm_Progress = new xfrm_ProgressBar();
                    frm_Progress.TopMost = true;
                    // The form is shown non-modally, and DoEvents lets it paint before the import
                    // loop, which runs on the UI thread.
                    frm_Progress.Show();
                    if (frm_Progress.progressBar != null) {
                        frm_Progress.progressBar.Properties.Minimum = 0;
                        frm_Progress.progressBar.Properties.Maximum = ds.Tables[0].Rows.Count;
                        frm_Progress.progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                        frm_Progress.progressBar.Properties.ShowTitle = true;
                        frm_Progress.progressBar.Position = 0;
                        // Closing is disabled until the import finishes and the summary is
                        // written.
                        frm_Progress.btn_Close.Enabled = false;
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else {
                    XtraMessageBox.Show("请确保存在导入数据！", "温馨提示");
                    return;
                }
                #endregion

                #region 导入数据
                // AddDatasetToDB either returns true or throws, so the summary is written only
                // after every row was processed. Rows were already committed in their own object
                // space; refreshing the view's ObjectSpace makes them visible.
                if (AddDatasetToDB(ds)) {
                    ObjectSpace.CommitChanges();
                    ObjectSpace.Refresh();
                    frm_Progress.btn_Close.Enabled = true;
                    frm_Progress.Text = "本次操作结束，请查看结果";
                    // For example, with 10 rows where 2 card numbers match no employee,
                    // successCount is 8, failCount is 2, and the text lists both messages.
                    if (frm_Progress.failCount <= 0) {
                        frm_Progress.memo_Result.Text = "考勤记录全部成功导入，共" + frm_Progress.successCount.ToString() + "份。";
                    }
                    else {
                        frm_Progress.memo_Result.Text = "成功导入考勤记录" + frm_Progress.successCount.ToString() + "份，失败" + frm_Progress.failCount.ToString() + "份。\r\n" + frm_Progress.sbMessage.ToString();
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Processes pds.Tables[0] row by row in its own object space, committing after each
        /// created record so a later failure does not undo earlier rows. A missing column is read
        /// as an empty string.
        /// </summary>
        private bool AddDatasetToDB(DataSet pds) {
            Int32 columns = pds.Tables[0].Columns.Count;
            Int32 rows = pds.Tables[0].Rows.Count;
            ObjectSpace os = Application.CreateObjectSpace();

            if (pds != null && pds.Tables[0].Rows.Count > 0) {
                DataTable dt = pds.Tables[0];
                for (int i = 0; i < pds.Tables[0].Rows.Count; i++) {
                    // string.Concat turns a DBNull cell into empty text before Trim.
                    string KaoqinZhanghao = dt.Columns.Contains("卡号")?string.Concat(dt.Rows[i]["卡号"]).Trim():"";
                    string dateStr = dt.Columns.Contains("签卡日期") ? string.Concat(dt.Rows[i]["签卡日期"]).Trim() : "";
                    string timeStr = dt.Columns.Contains("签卡时间") ? string.Concat(dt.Rows[i]["签卡时间"]).Trim(): "";

                    // An empty card number, a date and time that fail to parse, or a card number
                    // with no matching Yuangong each add one failure and a message. Only a row
                    // that passes all three checks creates a record.
                    if (!string.IsNullOrEmpty(KaoqinZhanghao)) {
                        try {
                            Yuangong tmpYuangong = os.FindObject<Yuangong>(DevExpress.Data.Filtering.CriteriaOperator.Parse("KaoqinZhanghao = ?", KaoqinZhanghao));
                            DateTime qiankaDateTime = DateTime.MinValue;
                            // The date and time cells are joined with a space and parsed together.
                            // A result equal to DateTime.MinValue also counts as a bad row.
                            if (DateTime.TryParse(dateStr + " " + timeStr, out qiankaDateTime) && qiankaDateTime > DateTime.MinValue) {
                                if (tmpYuangong != null) {
                                    QiankaJilu newobj = os.CreateObject<QiankaJilu>();
                                    newobj.Yuangong = tmpYuangong;
                                    newobj.QiankaShijian = qiankaDateTime;
                                    newobj.Save();
                                    // Committing per row means records saved before a later
                                    // exception stay saved.
                                    os.CommitChanges();
                                    frm_Progress.successCount += 1;
                                }
                                else {
                                    frm_Progress.failCount += 1;
                                    frm_Progress.sbMessage.Append("卡号："+KaoqinZhanghao+" 对应的员工不存在\r\n");

                                }
                            }
                            else {
                                frm_Progress.failCount += 1;
                                frm_Progress.sbMessage.Append("第" + (i + 1).ToString() + "行日期或时间数据有误\r\n");
                            }
                        }
                        catch (Exception ex) {
                            // The failed row's record is dropped, so later commits do not retry it.
                            os.Rollback();
                            frm_Progress.failCount += 1;
                            frm_Progress.sbMessage.Append("卡号："+KaoqinZhanghao + " " + ex.Message + "\r\n");

                        }
                    }
                    else {
                        frm_Progress.failCount += 1;
                        frm_Progress.sbMessage.Append("第" + (i + 1).ToString()+"行数据有误\r\n");
                    }
                    
                    // The bar position follows the 1-based row count and reaches Maximum, the row
                    // count, at the last row.
                    if (frm_Progress != null) frm_Progress.progressBar.EditValue = i+1;
                }
            }
            else {
                // The Excel handler checks for rows before calling, so this is reached only by
                // other callers passing an empty table.
                throw new Exception("导入数据为空！");
            }
            return true;
        }

        /// <summary>
        /// The first KaoqinShezhi found supplies the device settings; with none, the action does
        /// nothing.
        /// </summary>
        private void ImportFromDevice_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            KaoqinShezhi ks = ObjectSpace.FindObject<KaoqinShezhi>(null);
            if (ks != null) {
                int jiqihao = -1;
                // int.TryParse sets the out value to 0 on failure, so an unparsable Jiqihao or
                // TongxunMima is passed as 0, not -1.
                if (int.TryParse(ks.Jiqihao, out jiqihao)) { 
                    
                }
                int tongxunMima = -1;
                if (int.TryParse(ks.TongxunMima, out tongxunMima)) { 
                }
                // The wait cursor and frm_Tips stay up while the device is read on the UI thread;
                // DoEvents lets the tip paint first.
                Cursor.Current = Cursors.WaitCursor;
                frm_Tips tips = new frm_Tips("正在导入数据...请稍等");
                tips.IsComplete = false;
                tips.Show();
                System.Windows.Forms.Application.DoEvents();

                // Only the 中控U100 model is handled. Any other ShebeiXignhao value, including an
                // empty one, shows a message. A null TongxunFangshi is passed as an empty string.
                switch (ks.ShebeiXignhao) {
                    case "中控U100":
                        IKaoqinzhong kaoqinzhong = new ZK_U100(jiqihao, tongxunMima, ks.TongxunFangshi??"", ks.IP, ks.Duankouhao, ks.Botelv);
                        DoImport(kaoqinzhong);
                        break;
                    default:
                        XtraMessageBox.Show("请确定考勤设置的设备型号已正确设定", "温馨提示");
                        break;
                }
                // IsComplete is set after either branch, including the unsupported-model case.
                tips.IsComplete = true;
                ObjectSpace.Refresh();
                View.Refresh();
            }
        }
        /// <summary>
        /// Connects, reads all punches and disconnects before touching the database. If the
        /// connection fails or the list is null, nothing is imported and no message is shown.
        /// </summary>
        private void DoImport(IKaoqinzhong kaoqinzhong) {
            kaoqinzhong.Connect();
            if (kaoqinzhong.bIsConnected) {
                System.Collections.Generic.List<KaoqinzhongShuju> alist;
                try {
                    alist = kaoqinzhong.GetAllKaoqinJilu();
                }
                finally {
                    kaoqinzhong.Disconnect();
                }
                if (alist != null) {
                    ObjectSpace os = Application.CreateObjectSpace();
                    QiankaJilu newMingxi;
                    Yuangong yuangong;
                    foreach (KaoqinzhongShuju item in alist) {
                        // A punch is skipped when a stored QiankaJilu already has the same
                        // KaoqinZhanghao and QiankaShijian, so re-importing device data does not
                        // add those again. Punches whose card number matches no Yuangong are
                        // skipped without a message.
                        newMingxi = os.FindObject<QiankaJilu>(CriteriaOperator.Parse("Yuangong.KaoqinZhanghao = ? AND QiankaShijian = ?"
                                    , item.KaoqinZhanghao, item.QiankaShijian));
                        if (newMingxi == null) {
                            yuangong = os.FindObject<Yuangong>(CriteriaOperator.Parse("KaoqinZhanghao = ?", item.KaoqinZhanghao));
                            if (yuangong != null) {
                                newMingxi = os.CreateObject<QiankaJilu>();
                                newMingxi.Yuangong = yuangong;
                                newMingxi.QiankaShijian = item.QiankaShijian;
                                newMingxi.Save();
                            }
                        }
                    }

                    // All new records are committed together here, unlike the per-row commits of
                    // the Excel path.
                    os.CommitChanges();
                    DevExpress.XtraEditors.XtraMessageBox.Show("从设备导入考勤数据成功!", "温馨提示");
                    // Clearing the device is offered only after the commit succeeds, and it needs
                    // a second connection.
                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("是否要删除设备中的考勤数据？","温馨提示", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes) {
                        kaoqinzhong.Connect();
                        if (kaoqinzhong.bIsConnected) {
                            try {
                                kaoqinzhong.Clear();
                            }
                            finally {
                                kaoqinzhong.Disconnect();
                            }
                        }
                    } 
                }
            }
        }
    }
}
