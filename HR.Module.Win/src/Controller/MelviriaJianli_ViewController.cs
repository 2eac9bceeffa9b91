/*
 * Runs the toolbar actions for MelviriaJianli records: each one first checks that ConnectedHelper
 * can reach the service, then works through MelviriaHelper in a fresh ObjectSpace created from
 * Application. Selected records are turned into staff or talent-pool entries, with each result
 * stored in ChuliJiegou and a success/failure count shown. The date-range and single downloads
 * create new MelviriaJianli rows instead. Changes are committed in the new ObjectSpace, and then the
 * view's own ObjectSpace is refreshed so the list shows them. Opening a detail page also starts a
 * one-shot timer that later writes the résumé's status back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Melviria;
using Draleren.Software.ServiceLayer.ResumeService;
using DevExpress.XtraEditors;
using System.Collections;
using DevExpress.Xpo;
using HR.Module.Renshi;

namespace HR.Module.Win.Controller
{
    public partial class MelviriaJianli_ViewController : ViewController
    {
        public MelviriaJianli_ViewController()
        {
            // InitializeComponent creates the actions inside components, so it must run before
            // RegisterActions reads that container.
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            base.RegisterActions(components);
        }

        /// <summary>
        /// Opens the detail page of the first selected record, only when its NO is non-empty and
        /// IsLoggedIn returns true or a second Login succeeds. Five seconds later t_Tick pulls the résumé status back into the
        /// database.
        /// </summary>
        private void OpenWebLink_MelviriaJianliDetail_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (!ConnectedHelper.CanConnectToMelviriaService)
            {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (e.SelectedObjects != null && e.SelectedObjects.Count > 0)
            {
                HR.Module.Melviria.MelviriaJianli jl = e.SelectedObjects[0] as HR.Module.Melviria.MelviriaJianli;
                if (jl != null && !string.IsNullOrEmpty(jl.NO))
                {
                    //打开浏览器
                    ObjectSpace os = Application.CreateObjectSpace();
                    bool isLoggedIn = MelviriaHelper.IsLoggedIn(os);
                    if (!isLoggedIn)
                        isLoggedIn = MelviriaHelper.Login(os) == 1;
                    if (isLoggedIn)
                    {
                        MelviriaHelper.OpenMelviriaJianliDetailWebLink(os, jl);
                        // A Windows Forms timer ticks on the UI thread. The lambda captures t, jl
                        // and os, so t_Tick can stop this same timer and write through the same
                        // ObjectSpace. An Interval of 5000 ms is 5 s.
                        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                        t.Interval = 5000;
                        t.Tick += (a, b) =>
                        {
                            this.t_Tick(t, jl, os);
                        };
                        t.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per timer: t.Stop is reached whether or not GetResumeStatus returns info, so a
        /// null result just ends the wait without changing anything.
        /// </summary>
        private void t_Tick(System.Windows.Forms.Timer t, HR.Module.Melviria.MelviriaJianli jl, ObjectSpace os)
        {
            HrResumeInfo info = MelviriaHelper.GetResumeStatus(jl.JianliID, jl.Leixing, os);
            if (info != null)
            {
                // jl belongs to the view's ObjectSpace; GetObject fetches its copy in os so that
                // the edit and the commit go through os.
                HR.Module.Melviria.MelviriaJianli objJl = os.GetObject<HR.Module.Melviria.MelviriaJianli>(jl);
                objJl.Zhuangtai = info.MemFlag;
                objJl.Save();
                os.CommitChanges();
            }
            t.Stop();
            // Re-reads the list so the new Zhuangtai shows, and is skipped when ObjectSpace is
            // null by the time the tick fires.
            if (this.ObjectSpace != null)
                this.ObjectSpace.Refresh();
        }

        //将选择的简历导入到员工资料
        private void DaoruYuangongFromMelviriaJianli_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (!ConnectedHelper.CanConnectToMelviriaService)
            {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ObjectSpace os = this.Application.CreateObjectSpace();
            // SelectedObjects come from the view's ObjectSpace, and each one is mapped into os
            // with GetObject before its result is written.
            IList objs = this.View.SelectedObjects;

            #region 验证员工数量
            // When JiamiLock.Valid is false, existing staff plus every selected record may not
            // exceed 50: 48 existing + 3 selected = 51 aborts, while 47 + 3 = 50 passes. Selected
            // records with an empty NO are counted here even though the loop skips them.
            if (!Bluegrid.Locker.JiamiLock.Valid)
            {
                int yuangongCount = Renshi.Yuangong.GetExistsYuangongCount(this.ObjectSpace);
                int importCount = objs.Count;
                if (yuangongCount + importCount > 50)
                {
                    XtraMessageBox.Show(
                        string.Format("试用版本下只能添加{0}条员工记录，您本次操作无效！\r\n\r\n本次相关信息：系统已有员工记录{1}条，本次计划导入员工记录{2}条，已超出限定。",
                            50, yuangongCount, importCount), "温馨提示");
                    return;
                }
            }
            #endregion

            // Only Cancel stops here; OK, and the No returned for non-cloud accounts, both
            // continue.
            DialogResult result = ValidateYunMember(os);
            if (result == DialogResult.Cancel)
                return;

            int succeeds = 0, fails = 0;
            if (objs != null && objs.Count > 0)
            {
                foreach (object item in objs)
                {
                    HR.Module.Melviria.MelviriaJianli jl = item as HR.Module.Melviria.MelviriaJianli;
                    // Records with no NO are neither imported nor counted, so succeeds + fails can
                    // be less than the selection size.
                    if (jl != null && !string.IsNullOrEmpty(jl.NO))
                    {
                        // Convert.ToInt32 throws on a NO that is not an integer string, which ends
                        // the loop before CommitChanges is reached.
                        MelviriaJianliChuliJiegou jieguo = Renshi.Yuangong.ImportYuangong(
                            os, Convert.ToInt32(jl.NO),
                            jl.JianliKu);
                        HR.Module.Melviria.MelviriaJianli objJl = os.GetObject<HR.Module.Melviria.MelviriaJianli>(jl);
                        // Only JiaruYuangong counts as a success; every other result is
                        // tallied as a failure but is still stored in ChuliJiegou.
                        if (jieguo == MelviriaJianliChuliJiegou.JiaruYuangong)
                            succeeds++;
                        else
                            fails++;
                        objJl.ChuliJiegou = jieguo;
                        objJl.Save();
                    }
                }
            }
            // One commit covers the whole batch, and then the view's own ObjectSpace is refreshed
            // to show the new ChuliJiegou values.
            os.CommitChanges();
            ObjectSpace.Refresh();
            XtraMessageBox.Show(string.Format("本次成功加入员工资料{0}份，失败{1}份。", succeeds, fails), "温馨提示");
        }

        //将选择的简历导入到简历库
        private void DaoruJianliFromMelviriaJianli_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (!ConnectedHelper.CanConnectToMelviriaService)
            {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ObjectSpace os = this.Application.CreateObjectSpace();
            IList objs = this.View.SelectedObjects;
            // Same flow as the staff import but without the staff-count limit; here a success is
            // JiaruRencaiChubei returned by Jianli.ImportJianli.
            DialogResult result = ValidateYunMember(os);
            if (result == DialogResult.Cancel)
                return;

            int succeeds = 0, fails = 0;
            if (objs != null && objs.Count > 0)
            {
                foreach (object item in objs)
                {
                    HR.Module.Melviria.MelviriaJianli jl = item as HR.Module.Melviria.MelviriaJianli;
                    if (jl != null && !string.IsNullOrEmpty(jl.NO))
                    {
                        MelviriaJianliChuliJiegou jieguo = Jianli.ImportJianli(
                            os, Convert.ToInt32(jl.NO),
                            jl.JianliKu);
                        HR.Module.Melviria.MelviriaJianli objJl = os.GetObject<HR.Module.Melviria.MelviriaJianli>(jl);
                        if (jieguo == MelviriaJianliChuliJiegou.JiaruRencaiChubei)
                            succeeds++;
                        else
                            fails++;
                        objJl.ChuliJiegou = jieguo;
                        objJl.Save();
                    }
                }
            }
            os.CommitChanges();
            ObjectSpace.Refresh();
            XtraMessageBox.Show(string.Format("本次成功加入人才储备{0}份，失败{1}份。", succeeds, fails), "温馨提示");
        }



        /// <summary>
        /// Asks for confirmation only when the stored MelviriaZhanghao has Status yunMember, and
        /// shows total minus downloaded résumé counts as the points left: 100 total and 30
        /// downloaded shows 70. With no account, or another status, it returns DialogResult.No
        /// without showing anything.
        /// </summary>
        private DialogResult ValidateYunMember(ObjectSpace os)
        {
            MelviriaZhanghao jcZH = MelviriaHelper.GetMelviriaZhanghao(os);
            if (jcZH != null && jcZH.Status == (int)MelviriaZhanghaoStatus.yunMember)
            {
                int totalCount = MelviriaHelper.GetTotalResumeCount(os);
                int downloadedCount = MelviriaHelper.GetDownloadedResumeCount(os);
                int remainCount = totalCount - downloadedCount;
                string info = string.Format("您现在使用的账户为云账户，所有简历联系方式需下载方可浏览，请注意账户余额点数，以免造成下载简历失败。\r\n\r\n当前可下载点数是：{0}。\r\n\r\n点击“确定”扣除点数，点击“取消”不扣点数。",
                    remainCount);
                DialogResult result = XtraMessageBox.Show(info, "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return result;                
            }
            return DialogResult.No;
        }

        /// <summary>
        /// Downloads one résumé by the NO entered in xfrm_DaoruMelviriaJianli. The service first
        /// returns a status code, and only code 0 leads to fetching and storing the résumé.
        /// </summary>
        private void XiazaiDanfenJianli_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (!ConnectedHelper.CanConnectToMelviriaService)
            {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            HR.Module.Win.Forms.xfrm_DaoruMelviriaJianli frm = new Forms.xfrm_DaoruMelviriaJianli();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ObjectSpace os = this.Application.CreateObjectSpace();
                string status = "";
                try
                {
                    int getStatus = MelviriaHelper.GetDownloadResumeStatus(frm.MelviriaJianliNO, os);

                    // Codes 1 to 5 map to messages that block the download, and any other non-zero
                    // code gets the unknown-status text. Code 0 leaves status empty.
                    switch (getStatus)
                    {        
                        case 0:
                            status = "";
                            break;
                        case 1:
                            status = "过期会员";
                            break;
                        case 2:
                            status = "刚注册会员";
                            break;
                        case 3:
                            status = "今天下载数已超";
                            break;
                        case 4:
                            status = "下载总数已超";
                            break;
                        case 5:
                            status = "简历不存在";
                            break;
                        default:
                            status = "未知状态";
                            break;
                    }
      
                    //判断是否达到下载上限，如果判断是true则执行下载操作
                    if (string.IsNullOrEmpty(status))
                    {
                        HrResumeInfo entity = MelviriaHelper.GetOneDownloadResumeInfo(frm.MelviriaJianliNO, os);
                        if (entity != null)
                        {
                            // The new row is stored as XiazaiJianli with DateTime.Now as its
                            // import time; MemFlag, PosName and DateID come from the service
                            // entity.
                            MelviriaJianli.ImportMelviriaJianli(os, frm.MelviriaJianliNO, entity.ID,
                                MelviriaJianliLeixing.XiazaiJianli, DateTime.Now, entity.MemFlag, entity.PosName, entity.DateID);
                       
                            status = "已经成功下载";
                            os.CommitChanges();
                        }
                        else
                            status = "无法获取简历";
                    }
                }
                catch 
                {
                    throw;
                }

                this.ObjectSpace.Refresh();
                // status is never empty when this line runs: it holds the blocking reason, the
                // success text or the could-not-fetch text. An exception is rethrown above and
                // skips this line.
                XtraMessageBox.Show(status, "温馨提示");
            }
        }

        /// <summary>
        /// The three import actions differ only in the MelviriaJianliLeixing they pass on.
        /// </summary>
        private void DaoruYingpin_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            DaoruJuncaijianli(MelviriaJianliLeixing.YingpinJianli);
        }

        private void DaoruTuijian_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            DaoruJuncaijianli(MelviriaJianliLeixing.TuijianJianli);
        }

        private void DaoruXiazai_simpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            DaoruJuncaijianli(MelviriaJianliLeixing.XiazaiJianli);
        }

        /// <summary>
        /// Asks for a date range and makes sure of a login. It then fetches the matching list in
        /// one service call and imports every entry.
        /// </summary>
        private void DaoruJuncaijianli(MelviriaJianliLeixing leixing)
        {
            if (!ConnectedHelper.CanConnectToMelviriaService)
            {
                XtraMessageBox.Show("无法解析俊才网服务，请确保能够登录互联网。如有疑问，请联系客服人员。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            HR.Module.Win.Forms.xfrm_DaoruMelviriaJianliByTime frm = new HR.Module.Win.Forms.xfrm_DaoruMelviriaJianliByTime();
            frm.leixing = leixing;
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                ObjectSpace os = this.Application.CreateObjectSpace();
                // 验证登录
                bool isLoggedIn = MelviriaHelper.IsLoggedIn(os);
                if (!isLoggedIn)
                    MelviriaHelper.Login(os);

                DateTime beginTime = frm.FromDate;
                DateTime endTime = frm.ToDate;
                IList<HrResumeInfo> list = null;
                Cursor.Current = Cursors.WaitCursor;
                // The tip form is shown and DoEvents lets it paint before the blocking service
                // call. The finally block marks the form complete and restores the cursor even
                // when the fetch or the import throws.
                frm_Tips tipfrm = new frm_Tips("正在下载...请稍等");
                tipfrm.IsComplete = false;

                tipfrm.Show();
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    // leixing becomes the service's type code: YingpinJianli is 1, XiazaiJianli is
                    // 2 and TuijianJianli is 3. Any other value leaves list null, so nothing is
                    // imported.
                    switch (leixing)
                    {
                        case MelviriaJianliLeixing.YingpinJianli:
                            list = MelviriaHelper.CreateResumeServiceDal(os).GetMyUserIDLListString(beginTime, endTime, (int)MelviriaJianliLeixing.YingpinJianli);
                            break;
                        case MelviriaJianliLeixing.XiazaiJianli:
                            list = MelviriaHelper.CreateResumeServiceDal(os).GetMyUserIDLListString(beginTime, endTime, (int)MelviriaJianliLeixing.XiazaiJianli);
                            break;
                        case MelviriaJianliLeixing.TuijianJianli:
                            list = MelviriaHelper.CreateResumeServiceDal(os).GetMyUserIDLListString(beginTime, endTime, (int)MelviriaJianliLeixing.TuijianJianli);
                            break;
                    }
                    ImportJuncaijianli(leixing, os, list);
                }
                finally
                {
                    tipfrm.IsComplete = true;
                    Cursor.Current = Cursors.Default;
                }
                // Runs only when no exception escaped, and re-reads the list after the import.
                this.ObjectSpace.Refresh();
            }
        }

        /// <summary>
        /// Public and static, so it needs only an ObjectSpace and a list; it passes each
        /// HrResumeInfo to ImportMelviriaJianli keyed by MyUserID and ID. A null or empty list does
        /// nothing, which also leaves the config date unchanged.
        /// </summary>
        public static void ImportJuncaijianli(MelviriaJianliLeixing leixing, ObjectSpace os, IList<HrResumeInfo> list)
        {
            if (list != null && list.Count > 0)
            {
                foreach (HrResumeInfo hrri in list)
                {
                    HR.Module.Melviria.MelviriaJianli.ImportMelviriaJianli(os, hrri.MyUserID, hrri.ID, leixing, hrri.ImportDate, hrri.MemFlag, hrri.PosName, hrri.DateID);
                }
                // For applied résumés, Config keeps the day after list[0]'s import date, trimmed
                // to midnight: an ImportDate at 15:40 on day D becomes 00:00 on day D+1. Only
                // list[0] is read, so the value depends on which entry the service returns first.
                if (leixing == MelviriaJianliLeixing.YingpinJianli)//更新最近的应聘简历日期
                {
                    HR.Module.Misc.Config cfig = os.FindObject<HR.Module.Misc.Config>(null);
                    if (cfig != null)
                    {
                        cfig.LatestYingpinJianliTime = list[0].ImportDate.Date.AddDays(1);
                        cfig.Save();
                        // This commit covers every pending change in os, not just the config.
                        os.CommitChanges();
                    }
                }
            }
        }
    }
}
