#region 信息
/*==================================================================================
Description:员工资料明细功能设置
Revision History：

2010-04-21 V2.1.0 No.07 新增
1、增加由Excel导入员工资料功能

2010-04-21 V2.1.0 No.08 新增
1、增加由人才储备信息到员工资料进行导入的功能

2010-05-05 V2.1.0 Patch1 新增
1、增加日期条件过滤功能

2010-05-22 V2.1.1 No.03 新增
1、导入员工资料时，增加对员工数控制

==================================================================================*/
# endregion

using System;
using System.Collections;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using HR.Module.Info;
using HR.Module.Melviria;
using HR.Module.Renshi;
using Ralvator.Locker;
using HR.Module.Win.Forms;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using System.Data;

using DevExpress.XtraGrid.Views.Layout;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// Adds three actions to employee views: an Excel import, an import of candidates picked from a
    /// popup list, and a birthday filter for list views. The Excel path reads the sheet into a
    /// DataSet, applies the trial limit, and then hands the rows to AddDatasetToDB. That method
    /// writes through its own object space and records success and failure counts on the shared
    /// progress form. The candidate import also works in a separate object space and commits once
    /// at the end. Both imports refresh the view's ObjectSpace afterwards so the list shows the new
    /// records, while the birthday filter only replaces the "Filter1" entry of the list view's
    /// criteria.
    /// </summary>
    public class Yuangong_ViewController : DevExpress.ExpressApp.ViewController
    {
        private DevExpress.ExpressApp.Actions.SimpleAction DaoruYuangongZiliaosimpleAction;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction DaoruYuangongZiliaoFromJianli_popupWindowShowAction;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction FilterYuangongShengri_singleChoiceAction;
        /// <summary>
        /// Shared between the Excel handler and AddDatasetToDB. The handler creates and shows this
        /// form, and AddDatasetToDB writes successCount, failCount, sbMessage and the bar position
        /// into it, so it must be set before that method runs.
        /// </summary>
        private xfrm_ProgressBar frm_Progress = null;
        /// <summary>
        /// Owns the three actions created in InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Yuangong_ViewController()
        {
            // InitializeComponent must run first, because the actions and their container exist
            // only after it has built them; RegisterActions then hands them to XAF.
            InitializeComponent();
            RegisterActions(components);
        }

        //由Excel导入员工资料
        private void DaoruYuangongZiliaosimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            string excelFileName = "";
            System.Data.DataSet ds = null;
            // The dialog takes a template label and a caption, and only its FileName is used after
            // the user confirms with OK.
            xfrm_DaoruDialogFromExcel dialogNew = new xfrm_DaoruDialogFromExcel("员工资料导入模板", "导入员工资料");

            DialogResult dlgResult = dialogNew.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                excelFileName = dialogNew.FileName;
                // The import goes on only if the workbook yields a first table with at least one
                // row; otherwise a notice is shown and nothing is written.
                ds = Utils.ImportXlsToData(excelFileName);
                if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    // The progress form is created only on this path, so every later use of
                    // frm_Progress in this method and in AddDatasetToDB depends on reaching this
                    // point.
                    this.frm_Progress = new xfrm_ProgressBar();
                    this.frm_Progress.TopMost = true;
                    this.frm_Progress.Show();

                    if (this.frm_Progress.progressBar != null)
                    {
                        this.frm_Progress.progressBar.Properties.Minimum = 0;
                        // One bar step per spreadsheet row. AddDatasetToDB sets EditValue to i + 1
                        // after each row, so the bar reaches Maximum on the last one.
                        this.frm_Progress.progressBar.Properties.Maximum = ds.Tables[0].Rows.Count;
                        this.frm_Progress.progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
                        this.frm_Progress.progressBar.Properties.ShowTitle = true;
                        this.frm_Progress.progressBar.Position = 0;
                        // Close stays disabled until the import has finished and the result text
                        // has been filled in.
                        this.frm_Progress.btn_Close.Enabled = false;
                        // Fully qualified because inside a controller the bare name Application
                        // resolves to the XAF application property. DoEvents lets the new form
                        // paint before the long loop starts.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    XtraMessageBox.Show("请确保存在导入数据！", "温馨提示");
                    return;
                }

                // The trial check counts every spreadsheet row as a new employee, including rows
                // that would only update an existing one. Example: 45 existing plus 10 rows gives
                // 55, which is over 50, so the message is shown, the progress form is closed and
                // nothing is imported.
                if (!JiamiLock.Valid)
                {
                    //获取已有员工记录数
                    int yuangongCountExists = Yuangong.GetExistsYuangongCount(this.ObjectSpace);
                    int yuangongCountToAdd = ds.Tables[0].Rows.Count;
                    if (yuangongCountExists + yuangongCountToAdd > 50)
                    {
                        XtraMessageBox.Show(string.Format("试用版本下只能添加{0}条员工记录，您本次操作无效！\r\n\r\n本次相关信息：系统已有员工记录{1}条，本次计划导入员工记录{2}条，已超出限定。",
                                                50, yuangongCountExists, yuangongCountToAdd), "温馨提示");
                        this.frm_Progress.Close();
                        return;
                    }
                }


                // AddDatasetToDB either returns true or throws, so this branch runs whenever its
                // loop completes. Its writes went through a separate object space, and committing
                // and refreshing this view's ObjectSpace makes the list reload them.
                if (AddDatasetToDB(ds))
                {
                    ObjectSpace.CommitChanges();
                    ObjectSpace.Refresh();

                    this.frm_Progress.btn_Close.Enabled = true;
                    this.frm_Progress.Text = "本次操作结束，请查看结果";
                    // The counts were filled row by row in AddDatasetToDB. When any row failed,
                    // the text also lists the first-column value of each failed row, taken from
                    // sbMessage.
                    if (this.frm_Progress.failCount <= 0)
                    {
                        this.frm_Progress.memo_Result.Text = string.Format("员工资料全部成功导入，共{0}份。", this.frm_Progress.successCount);
                    }
                    else
                    {
                        this.frm_Progress.memo_Result.Text = string.Format("成功导入员工资料{0}份，失败{1}份。\r\n", this.frm_Progress.successCount, this.frm_Progress.failCount) + this.frm_Progress.sbMessage.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 把DataSet数据加入到数据库
        /// </summary>
        /// <param name="pds"></param>
        /// <returns></returns>
        private bool AddDatasetToDB(DataSet pds)
        {
            DateTime dt;

            // Works in a fresh object space rather than the view's, and commits after each new
            // lookup and after each employee. Rows already written therefore stay saved even if a
            // later row throws.
            DevExpress.ExpressApp.ObjectSpace objectSpace = Application.CreateObjectSpace();
            if (pds != null && pds.Tables[0].Rows.Count > 0)
            {
                DataTable dt_Local = pds.Tables[0];

                for (int i = 0; i < pds.Tables[0].Rows.Count; i++)//遍历传入的 DataSet
                {
                    try
                    {
                        // Every column is optional, because a missing header yields an empty
                        // string, so a sheet may leave out any field. Values are trimmed, so a
                        // cell holding only blanks counts as empty.
                        string strYuangongbianhao = dt_Local.Columns.Contains("员工编号") ? dt_Local.Rows[i]["员工编号"].ToString().Trim() : "";
                        string strBumen = dt_Local.Columns.Contains("部门") ? dt_Local.Rows[i]["部门"].ToString().Trim() : "";
                        string strXingming = dt_Local.Columns.Contains("姓名") ? dt_Local.Rows[i]["姓名"].ToString().Trim() : "";
                        string strZaizhizhuangtai = dt_Local.Columns.Contains("状态") ? dt_Local.Rows[i]["状态"].ToString().Trim() : "";
                        string strXingbie = dt_Local.Columns.Contains("性别") ? dt_Local.Rows[i]["性别"].ToString().Trim() : "";
                        string strChushengRiqi = dt_Local.Columns.Contains("出生日期") ? dt_Local.Rows[i]["出生日期"].ToString().Trim() : "";
                        string strDianhua = dt_Local.Columns.Contains("电话") ? dt_Local.Rows[i]["电话"].ToString().Trim() : "";
                        string strShouji = dt_Local.Columns.Contains("手机") ? dt_Local.Rows[i]["手机"].ToString().Trim() : "";
                        string strEmail = dt_Local.Columns.Contains("email") ? dt_Local.Rows[i]["email"].ToString().Trim() : "";
                        string strZhiwei = dt_Local.Columns.Contains("职位") ? dt_Local.Rows[i]["职位"].ToString().Trim() : "";
                        string strRuzhiRiqi = dt_Local.Columns.Contains("入职日期") ? dt_Local.Rows[i]["入职日期"].ToString().Trim() : "";
                        string strQQ = dt_Local.Columns.Contains("QQ") ? dt_Local.Rows[i]["QQ"].ToString().Trim() : "";
                        string strMSN = dt_Local.Columns.Contains("MSN") ? dt_Local.Rows[i]["MSN"].ToString().Trim() : "";
                        string strMinzu = dt_Local.Columns.Contains("民族") ? dt_Local.Rows[i]["民族"].ToString().Trim() : "";
                        string strHukou = dt_Local.Columns.Contains("户籍") ? dt_Local.Rows[i]["户籍"].ToString().Trim() : "";
                        string strJiatingzhuzhi = dt_Local.Columns.Contains("家庭住址") ? dt_Local.Rows[i]["家庭住址"].ToString().Trim() : "";
                        string strZhengzhimianmao = dt_Local.Columns.Contains("政治面貌") ? dt_Local.Rows[i]["政治面貌"].ToString().Trim() : "";
                        string strHunyin = dt_Local.Columns.Contains("婚姻状况") ? dt_Local.Rows[i]["婚姻状况"].ToString().Trim() : "";
                        string strZuigaoxueli = dt_Local.Columns.Contains("最高学历") ? dt_Local.Rows[i]["最高学历"].ToString().Trim() : "";
                        string strShenfenzheng = dt_Local.Columns.Contains("身份证号码") ? dt_Local.Rows[i]["身份证号码"].ToString().Trim() : "";
                        string strBiyexuexiao = dt_Local.Columns.Contains("毕业院校") ? dt_Local.Rows[i]["毕业院校"].ToString().Trim() : "";
                        string strZhuanye = dt_Local.Columns.Contains("专业") ? dt_Local.Rows[i]["专业"].ToString().Trim() : "";
                        string strBiyeRiqi = dt_Local.Columns.Contains("毕业时间") ? dt_Local.Rows[i]["毕业时间"].ToString().Trim() : "";
                        string strHetongKaishi = dt_Local.Columns.Contains("合同开始日期") ? dt_Local.Rows[i]["合同开始日期"].ToString().Trim() : "";
                        string strHetongZhongzhi = dt_Local.Columns.Contains("合同结束日期") ? dt_Local.Rows[i]["合同结束日期"].ToString().Trim() : "";
                        string strLizhiRiqi = dt_Local.Columns.Contains("离职日期") ? dt_Local.Rows[i]["离职日期"].ToString().Trim() : "";
                        string strZidingyi1 = dt_Local.Columns.Contains("自定义字段1") ? dt_Local.Rows[i]["自定义字段1"].ToString().Trim() : "";
                        string strZidingyi2 = dt_Local.Columns.Contains("自定义字段2") ? dt_Local.Rows[i]["自定义字段2"].ToString().Trim() : "";
                        string strZidingyi3 = dt_Local.Columns.Contains("自定义字段3") ? dt_Local.Rows[i]["自定义字段3"].ToString().Trim() : "";
                        string strZidingyi4 = dt_Local.Columns.Contains("自定义字段4") ? dt_Local.Rows[i]["自定义字段4"].ToString().Trim() : "";
                        string strZidingyi5 = dt_Local.Columns.Contains("自定义字段5") ? dt_Local.Rows[i]["自定义字段5"].ToString().Trim() : "";
                        string strKaoqinZH = dt_Local.Columns.Contains("考勤账号") ? dt_Local.Rows[i]["考勤账号"].ToString().Trim() : "";
                        string strKaoqinMM = dt_Local.Columns.Contains("考勤密码") ? dt_Local.Rows[i]["考勤密码"].ToString().Trim() : "";

                        bool bAdded = false;
                        // An existing employee matches only when number, name and department name
                        // all equal the row's values; otherwise a new one is created and bAdded
                        // marks it for the success count. A row that updates a match is counted
                        // neither as a success nor as a failure.
                        Yuangong yuangong = objectSpace.FindObject<Yuangong>(CriteriaOperator.Parse("NO = ? AND Name = ? AND Bumen.Name = ?", strYuangongbianhao,
                                                                                               strXingming, strBumen));
                        if (yuangong == null)
                        {
                            yuangong = objectSpace.CreateObject<Yuangong>();
                            bAdded = true;
                        }

                        // The same pattern repeats for the other lookup columns below: find by
                        // Name, create and commit when missing, then link. Committing at once lets
                        // a later row with the same text find this record through FindObject
                        // instead of creating a second one.
                        if (!string.IsNullOrEmpty(strBumen))
                        {
                            Bumen bumen = objectSpace.FindObject<Bumen>(CriteriaOperator.Parse("Name = ?", strBumen));
                            if (bumen == null)
                            {
                                bumen = objectSpace.CreateObject<Bumen>();
                                bumen.Name = strBumen;
                                bumen.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Bumen = bumen;
                        }

                        // Number and name are always assigned, even when empty.
                        yuangong.NO = strYuangongbianhao;
                        yuangong.Name = strXingming;

                        if (!string.IsNullOrEmpty(strZaizhizhuangtai))
                        {
                            ZaizhiZhuangtai zaizhizhuangtai = objectSpace.FindObject<ZaizhiZhuangtai>(CriteriaOperator.Parse("Name = ?", strZaizhizhuangtai));
                            if (zaizhizhuangtai == null)
                            {
                                zaizhizhuangtai = objectSpace.CreateObject<ZaizhiZhuangtai>();
                                zaizhizhuangtai.Name = strZaizhizhuangtai;
                                zaizhizhuangtai.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Zhuangtai = zaizhizhuangtai;
                        }

                        // Only the exact text 男 gives Male. Any other non-empty value gives
                        // Female, and an empty cell leaves Gender unchanged.
                        if (!string.IsNullOrEmpty(strXingbie))
                            if (strXingbie.Trim() == "男")
                                yuangong.Gender = Gender.Male;
                            else
                                yuangong.Gender = Gender.Female;

                        // Dates are parsed with the current culture. An empty or unparsable cell,
                        // or a result equal to DateTime.MinValue, leaves the stored date as it
                        // was. Text fields, by contrast, are always assigned, so a blank cell
                        // clears them on a matched employee.
                        dt = DateTime.MinValue;
                        if (DateTime.TryParse(strChushengRiqi, out dt))
                            if (dt > DateTime.MinValue)
                                yuangong.ChushengNianyue = dt;
                        yuangong.Dianhua = strDianhua;
                        yuangong.Shouji = strShouji;
                        yuangong.Email = strEmail;

                        if (!string.IsNullOrEmpty(strZhiwei))
                        {
                            // A position found by name keeps its own department; only a newly
                            // created position is given one here.
                            Zhiwei zhiwei = objectSpace.FindObject<Zhiwei>(CriteriaOperator.Parse("Name = ?", strZhiwei));
                            if (zhiwei == null)
                            {
                                zhiwei = objectSpace.CreateObject<Zhiwei>();
                                zhiwei.Name = strZhiwei;
                                // A new position takes the employee's department. When the row set
                                // no department, it takes a department named 未定义 instead, which is
                                // created on first need and reused by later rows.
                                if (yuangong.Bumen == null)
                                {
                                    Bumen bumen = objectSpace.FindObject<Bumen>(CriteriaOperator.Parse("Name = ?", "未定义"));
                                    if (bumen == null)
                                    {
                                        bumen = objectSpace.CreateObject<Bumen>();
                                        bumen.Name = "未定义";
                                        bumen.Y = 1000;
                                        bumen.Save();
                                        objectSpace.CommitChanges();
                                    }
                                    zhiwei.Bumen = bumen;
                                }
                                else
                                {
                                    zhiwei.Bumen = yuangong.Bumen;
                                }
                                // The new position is committed at once, for the same reason as
                                // the other lookups, so later rows reuse it.
                                zhiwei.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Zhiwei = zhiwei;
                        }

                        dt = DateTime.MinValue;
                        if (DateTime.TryParse(strRuzhiRiqi, out dt))
                            if (dt > DateTime.MinValue)
                                yuangong.RuzhiRiqi = dt;
                        yuangong.QQ = strQQ;
                        yuangong.MSN = strMSN;

                        if (!string.IsNullOrEmpty(strMinzu))
                        {
                            Minzu minzu = objectSpace.FindObject<Minzu>(CriteriaOperator.Parse("Name = ?", strMinzu));
                            if (minzu == null)
                            {
                                minzu = objectSpace.CreateObject<Minzu>();
                                minzu.Name = strMinzu;
                                minzu.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Minzu = minzu;
                        }

                        yuangong.Jiguan = strHukou;
                        yuangong.JiatingDizhi = strJiatingzhuzhi;

                        if (!string.IsNullOrEmpty(strZhengzhimianmao))
                        {
                            Mianmao mianmao = objectSpace.FindObject<Mianmao>(CriteriaOperator.Parse("Name = ?", strZhengzhimianmao));
                            if (mianmao == null)
                            {
                                mianmao = objectSpace.CreateObject<Mianmao>();
                                mianmao.Name = strZhengzhimianmao;
                                mianmao.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Mianmao = mianmao;
                        }

                        if (!string.IsNullOrEmpty(strHunyin))
                        {
                            Hunyin hunyin = objectSpace.FindObject<Hunyin>(CriteriaOperator.Parse("Name = ?", strHunyin));
                            if (hunyin == null)
                            {
                                hunyin = objectSpace.CreateObject<Hunyin>();
                                hunyin.Name = strHunyin;
                                hunyin.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Hunyin = hunyin;
                        }

                        if (!string.IsNullOrEmpty(strZuigaoxueli))
                        {
                            Xueli xueli = objectSpace.FindObject<Xueli>(CriteriaOperator.Parse("Name = ?", strZuigaoxueli));
                            if (xueli == null)
                            {
                                xueli = objectSpace.CreateObject<Xueli>();
                                xueli.Name = strZuigaoxueli;
                                xueli.Save();
                                objectSpace.CommitChanges();
                            }
                            yuangong.Xueli = xueli;
                        }

                        yuangong.Shenfenzheng = strShenfenzheng;
                        yuangong.Xuexiao = strBiyexuexiao;
                        yuangong.Zhuanye = strZhuanye;

                        dt = DateTime.MinValue;
                        if (DateTime.TryParse(strBiyeRiqi, out dt))
                            if (dt > DateTime.MinValue)
                                yuangong.BiyeRiqi = dt;

                        dt = DateTime.MinValue;
                        if (DateTime.TryParse(strHetongKaishi, out dt))
                            if (dt > DateTime.MinValue)
                                yuangong.HetongKaishi = dt;

                        dt = DateTime.MinValue;
                        if (DateTime.TryParse(strHetongZhongzhi, out dt))
                            if (dt > DateTime.MinValue)
                                yuangong.HetongZhongzhi = dt;

                        dt = DateTime.MinValue;
                        if (DateTime.TryParse(strLizhiRiqi, out dt))
                            if (dt > DateTime.MinValue)
                                yuangong.LizhiRiqi = dt;

                        yuangong.Zidingyi_1 = strZidingyi1;
                        yuangong.Zidingyi_2 = strZidingyi2;
                        yuangong.Zidingyi_3 = strZidingyi3;
                        yuangong.Zidingyi_4 = strZidingyi4;
                        yuangong.Zidingyi_5 = strZidingyi5;

                        yuangong.KaoqinZhanghao = strKaoqinZH;
                        yuangong.KaoqinMima = strKaoqinMM;

                        // Each employee is committed on its own, so a bad row does not undo the
                        // rows before it.
                        yuangong.Save();
                        objectSpace.CommitChanges();

                        if (bAdded)
                        {
                            this.frm_Progress.successCount++;
                        }
                    }
                    catch
                    {
                        // Any exception raised while handling the row lands here, and the row's
                        // first column is logged whatever its header. Lookups committed earlier in
                        // the same row are not rolled back; its uncommitted changes are, so later
                        // commits do not retry them.
                        objectSpace.Rollback();
                        this.frm_Progress.failCount++;
                        this.frm_Progress.sbMessage.Append(pds.Tables[0].Rows[i][0] + "\r\n");
                    }


                    // Runs for both successful and failed rows, so the bar always advances one
                    // step per row. DoEvents keeps the progress form responsive during the loop.
                    if (this.frm_Progress != null)
                        this.frm_Progress.progressBar.EditValue = i + 1;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                throw (new Exception("导入数据为空！"));
            }

            objectSpace.Dispose();
            // This is the only value returned; per-row failures are reported through frm_Progress,
            // not through the result.
            return true;

        }

        //由人才储备导入员工
        private void DaoruYuangongZiliaoFromJianli_popupWindowShowAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup shows the Jianli_ListView_ForSelection view over every Jianli, loaded in
            // its own object space. Passing true makes this list the root view of that space.
            DevExpress.ExpressApp.ObjectSpace objectSpace = Application.CreateObjectSpace();

            DevExpress.ExpressApp.ListView listView = Application.CreateListView("Jianli_ListView_ForSelection",
                    new DevExpress.ExpressApp.CollectionSource(objectSpace, typeof(Jianli)), true);

            e.View = listView;
        }
        private void DaoruYuangongZiliaoFromJianli_popupWindowShowAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // The rows the user selected in the popup list before accepting.
            IList selectedObjects = e.PopupWindow.View.SelectedObjects;
            int countSuccess = 0;
            int countFail = 0;

            DevExpress.ExpressApp.ObjectSpace objectSpace = Application.CreateObjectSpace();

            //试用版员工数量限制
            if (!JiamiLock.Valid)
            {
                //获取已有员工记录数
                int yuangongCountExists = Yuangong.GetExistsYuangongCount(this.ObjectSpace);
                // The same trial check as the Excel path, measured against the number of selected
                // candidates before anything is created. Going over 50 returns without changes.
                int yuangongCountToAdd = selectedObjects.Count;
                if (yuangongCountExists + yuangongCountToAdd > 50)
                {
                    XtraMessageBox.Show(string.Format("试用版本下只能添加{0}条员工记录，您本次操作无效！\r\n\r\n本次相关信息：系统已有员工记录{1}条，本次计划导入员工记录{2}条，已超出限定。",
                                            50, yuangongCountExists, yuangongCountToAdd), "温馨提示");
                    return;
                }
            }


            // Each selected candidate is passed to Jianli.ImportToYuangong together with its own
            // JianliKu and the fresh object space. Selected items that are not Jianli are skipped.
            if (selectedObjects != null && selectedObjects.Count > 0)
            {
                foreach (object obj in selectedObjects)
                {
                    Jianli jianli = obj as Jianli;
                    if (jianli != null)
                    {
                        string strErr = Jianli.ImportToYuangong(jianli, objectSpace, jianli.JianliKu);
                        if (!string.IsNullOrEmpty(strErr))
                        {
                            countFail++;
                        }
                        else
                        {
                            countSuccess++;
                        }
                    }
                }
            }

            // Everything created in the loop is committed here in one step. The view's ObjectSpace
            // is then refreshed so the list shows the new employees.
            objectSpace.CommitChanges();
            this.ObjectSpace.Refresh();

            XtraMessageBox.Show(string.Format("本次成功加入到员工资料{0}份，失败{1}份。", countSuccess, countFail));
        }

        //员工生日过滤显示操作
        private void FilterYuangongShengri_singleChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // Today's date without a time part; every birthday filter compares against the month
            // and day of this value.
            DateTime dt = DateTime.Now.Date;

            // The Data strings come from the choice items set in InitializeComponent. Each case
            // replaces only the Filter1 entry of the list's criteria, so choices never stack and
            // other criteria stay as they are.
            switch ((string)e.SelectedChoiceActionItem.Data)
            {
                // Setting the entry to null drops the birthday condition.
                case "All":
                    ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria["Filter1"] = null;
                    break;
                // Compares ChushengYueRi with today's month and day as a four-digit MMdd string,
                // so the birth year plays no part.
                case "Today":
                    {
                        ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("ChushengYueRi = ?", dt.ToString("MMdd"));
                        break;
                    }
                case "Week":
                    {
                        // DayOfWeek gives 0 for Sunday through 6 for Saturday.
                        int iWeek = (int)dt.DayOfWeek;
                        // Steps back to Monday, treating Sunday as day 7. Example: on a Wednesday
                        // iWeek is 3, so 1 - 3 moves back two days; on a Sunday 1 - 7 moves back
                        // six. dt_Last is then the Sunday six days after that Monday.
                        DateTime dt_First = dt.AddDays(1 - (iWeek == 0 ? 7 : iWeek));
                        DateTime dt_Last = dt_First.AddDays(6);

                        // MMdd strings sort in calendar order within one year, so a plain range
                        // works for most weeks. When the week crosses into a new year, the
                        // December start is larger than the January end and no value lies between
                        // them. The OR form instead matches days from the start through year end
                        // and from year start through the end.
                        string strWeekCriteria = dt_First.Year == dt_Last.Year
                            ? "ChushengYueRi >= ? AND ChushengYueRi <= ?"
                            : "ChushengYueRi >= ? OR ChushengYueRi <= ?";
                        ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse(strWeekCriteria, dt_First.ToString("MMdd"), dt_Last.ToString("MMdd"));
                        break;
                    }
                // Compares ChushengYue with the current month number, 1 to 12.
                case "Month":
                    {
                        ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse("ChushengYue = ?", dt.Month.ToString());
                        break;
                    }


            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the three actions, so disposing it releases them as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three actions inside the container, all targeting Yuangong. Only the birthday
        /// filter is limited to list views, and the ListView cast in its handler depends on that
        /// limit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItemAll = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItemToday = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItemWeek = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItemMonth = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.DaoruYuangongZiliaosimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.FilterYuangongShengri_singleChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // DaoruYuangongZiliaosimpleAction
            // 
            this.DaoruYuangongZiliaosimpleAction.Caption = "由Excel导入";
            this.DaoruYuangongZiliaosimpleAction.Category = "RecordEdit";
            this.DaoruYuangongZiliaosimpleAction.Id = "DaoruYuangongZiliaosimpleAction";
            this.DaoruYuangongZiliaosimpleAction.Tag = null;
            this.DaoruYuangongZiliaosimpleAction.TargetObjectType = typeof(HR.Module.Renshi.Yuangong);
            this.DaoruYuangongZiliaosimpleAction.TypeOfView = null;
            this.DaoruYuangongZiliaosimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DaoruYuangongZiliaosimpleAction_Execute);
            // 
            // DaoruYuangongZiliaoFromJianli_popupWindowShowAction
            // 
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.AcceptButtonCaption = null;
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.CancelButtonCaption = null;
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.Caption = "由人才储备导入";
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.Category = "RecordEdit";
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.Id = "DaoruYuangongZiliaoFromJianli_popupWindowShowAction";
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.Tag = null;
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.TargetObjectType = typeof(HR.Module.Renshi.Yuangong);
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.TypeOfView = null;
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction_Execute);
            this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.DaoruYuangongZiliaoFromJianli_popupWindowShowAction_CustomizePopupWindowParams);
            // 
            // FilterYuangongShengri_singleChoiceAction
            // 
            this.FilterYuangongShengri_singleChoiceAction.Caption = "生日提醒";
            this.FilterYuangongShengri_singleChoiceAction.Category = "RecordEdit";
            this.FilterYuangongShengri_singleChoiceAction.Id = "FilterYuangongShengri_singleChoiceAction";
            choiceActionItemAll.Caption = "不限";
            choiceActionItemAll.Data = "All";
            choiceActionItemToday.Caption = "当天生日";
            choiceActionItemToday.Data = "Today";
            choiceActionItemWeek.Caption = "本周生日";
            choiceActionItemWeek.Data = "Week";
            choiceActionItemMonth.Caption = "本月生日";
            choiceActionItemMonth.Data = "Month";
            this.FilterYuangongShengri_singleChoiceAction.Items.Add(choiceActionItemAll);
            this.FilterYuangongShengri_singleChoiceAction.Items.Add(choiceActionItemToday);
            this.FilterYuangongShengri_singleChoiceAction.Items.Add(choiceActionItemWeek);
            this.FilterYuangongShengri_singleChoiceAction.Items.Add(choiceActionItemMonth);
            this.FilterYuangongShengri_singleChoiceAction.Tag = null;
            this.FilterYuangongShengri_singleChoiceAction.TargetObjectType = typeof(HR.Module.Renshi.Yuangong);
            this.FilterYuangongShengri_singleChoiceAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.FilterYuangongShengri_singleChoiceAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.FilterYuangongShengri_singleChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.FilterYuangongShengri_singleChoiceAction_Execute);
        }
    }
}
