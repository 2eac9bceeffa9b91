/*
 * Builds one month's pay record for every employee not marked as having left, from their salary
 * template (GongziZhangtao), and shows a notice when done. The Execute handler asks for a pay
 * date, then for each employee adds insurance, sales commission, piece-work pay, income tax and
 * attendance-based amounts, saving after each employee. A second handler hooks the view's commit
 * so that saving an open pay record recomputes its tax through Gongzi.JisuanGerenSuodeshui. The
 * batch work runs in its own object space, so the view's object space is refreshed at the end to
 * show the new records. An employee who already has a pay record in that month is skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using HR.Module.Xinchou;
using DevExpress.Data.Filtering;
using HR.Module.Kaoqin;
using System.ComponentModel;
using HR.Module.Renshi;
using HR.Module.Win.Forms;
using HR.Module.Info;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// List-view controller for Gongzi that supplies the pay-calculation action and, in detail
    /// views, recomputes tax on save.
    /// </summary>
    public class Gongzi_ViewController : ViewController
    {
        private SimpleAction JisuanGongzi_SimpleAction;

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
            this.JisuanGongzi_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // JisuanGongzi_SimpleAction
            // 
            this.JisuanGongzi_SimpleAction.Caption = "计算工资";
            this.JisuanGongzi_SimpleAction.Category = "RecordEdit";
            this.JisuanGongzi_SimpleAction.Id = "JisuanGongzi_SimpleAction";
            this.JisuanGongzi_SimpleAction.Tag = null;
            this.JisuanGongzi_SimpleAction.TargetObjectType = typeof(HR.Module.Xinchou.Gongzi);
            this.JisuanGongzi_SimpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.JisuanGongzi_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.JisuanGongzi_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.JisuanGongzi_SimpleAction_Execute);
            // 
            // Gongzi_ViewController
            // 
            this.ViewControlsCreated += new EventHandler(Gongzi_ViewController_ViewControlsCreated);
        }


        /// <summary>
        /// Owns the action created in InitializeComponent, so Dispose releases both together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before RegisterActions, because it creates the action
        /// inside components.
        /// </summary>
        public Gongzi_ViewController()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            RegisterActions(components);
        }

        private void JisuanGongzi_SimpleAction_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            xfrm_JisuanGongziXuanxiang xuanxiangForm = new xfrm_JisuanGongziXuanxiang();
            if (xuanxiangForm.ShowDialog() == DialogResult.OK)
            {
                // Also sets the monthly window used for attendance and the year-month key used for
                // commission and piece-work data.
                DateTime fafangRiqi = xuanxiangForm.CalcDate;
                ObjectSpace os = Application.CreateObjectSpace();
                // Employees with no GongziZhangtao, or with a pay record in that month already, are
                // skipped below and get no new pay record.
                IList<Yuangong> listYuangong = os.GetObjects<Yuangong>(CriteriaOperator.Parse("IsLizhi = false"));
                // The single attendance settings object; may be null, in which case no lateness
                // fine and no absence deduction is applied.
                KaoqinShezhi para = os.FindObject<KaoqinShezhi>(null);
                if (listYuangong != null && listYuangong.Count > 0)
                {
                    foreach (Yuangong itemYuangong in listYuangong)
                    {
                        GongziZhangtao jisuanGongzi = os.FindObject<GongziZhangtao>(CriteriaOperator.Parse("Yuangong = ?", itemYuangong));
                        if (jisuanGongzi != null && os.FindObject<Gongzi>(CriteriaOperator.Parse("Yuangong = ? AND FafangRiqi >= ? AND FafangRiqi < ?", itemYuangong, fafangRiqi, fafangRiqi.AddMonths(1))) == null)
                        {
                            Gongzi newGongzi = os.CreateObject<Gongzi>();
                            newGongzi.Yuangong = itemYuangong;
                            newGongzi.GangweiGongzi = jisuanGongzi.GangweiGongzi;
                            newGongzi.GangweiJintie = jisuanGongzi.GangweiJintie;
                            newGongzi.GonglingGongzi = jisuanGongzi.GonglingGongzi;
                            newGongzi.JibieGongzi = jisuanGongzi.JibieGongzi;
                            newGongzi.XueliJintie = jisuanGongzi.XueliJintie;
                            newGongzi.FafangRiqi = fafangRiqi;
                            // Stays 0 when tax is not computed below or no tax bracket matches.
                            newGongzi.Suodeshui = 0;
                            //计算保险
                            CanbaoYuangong baoxian = os.FindObject<CanbaoYuangong>(CriteriaOperator.Parse("Yuangong = ?", itemYuangong));
                            decimal baoxianAll = 0;
                            // Insurance is linked to the record only when the employee has an
                            // insurance plan and their enrolment state is flagged for payroll.
                            if (baoxian != null && baoxian.BaoxianZhangtao != null && baoxian.CanbaoZhuangtai.JisuanGongzi)
                            {
                                baoxianAll = baoxian.BaoxianZhangtao.GerenZhifu_SUM;
                                BaoxianZhifu newBaoxianZhifu = os.CreateObject<BaoxianZhifu>();
                                newBaoxianZhifu.GerenJine = baoxianAll;
                                newBaoxianZhifu.Gongzi = newGongzi;
                                newBaoxianZhifu.Yuangong = itemYuangong;
                                // Formats and parses back to get the first day of the pay month as
                                // the payment month.
                                newBaoxianZhifu.ZhifuYuefen = Convert.ToDateTime(fafangRiqi.ToString("yyyy-MM-01"));
                            }

                            //计提
                            //TichengShuju
                            string nianyue = fafangRiqi.ToString("yyyyMM");
                            // A Sum over no rows gives null, which Convert.ToDecimal turns into 0,
                            // so a missing month of data yields zero rather than an error; the
                            // same holds for every Evaluate call below.
                            decimal yejiTicheng = Convert.ToDecimal(os.Session.Evaluate<TichengShuju>(CriteriaOperator.Parse("Sum(Yeji * TichengDian * 0.01)"), CriteriaOperator.Parse("Yuangong = ? AND NianYue = ?", itemYuangong, nianyue)));
                            newGongzi.YejiTicheng = yejiTicheng;
                            //计件
                            if (jisuanGongzi.JijianBiaozhi)
                            {
                                decimal jijianJiangjin = Convert.ToDecimal(os.Session.Evaluate<JijianShuju>(CriteriaOperator.Parse("Sum(Danjia * Shuliang)"), CriteriaOperator.Parse("Yuangong = ? AND NianYue = ?", itemYuangong, nianyue)));
                                newGongzi.JijianGongzi = jijianJiangjin;
                            }
                            //计算个人所得税
                            if (!jisuanGongzi.ShijiJishui)
                            {
                                if (jisuanGongzi.JishuiGongzi > 0)
                                {
                                    decimal suodeshui = 0;
                                    // Picks the bracket with Qishi <= base < Jiezhi and applies
                                    // rate minus Amount; for example base 5000, Baifenbi 20,
                                    // Amount 375 gives 5000 × 0.20 − 375 = 625.
                                    ShuiLv jisuanSuodeshui = os.FindObject<ShuiLv>(CriteriaOperator.Parse("Qishi <= ? AND Jiezhi > ?", jisuanGongzi.JishuiGongzi, jisuanGongzi.JishuiGongzi));
                                    if (jisuanSuodeshui != null)
                                    {
                                        newGongzi.Suodeshui = jisuanGongzi.JishuiGongzi * jisuanSuodeshui.Baifenbi * 0.01M - jisuanSuodeshui.Amount;
                                    }
                                }
                            }
                            else
                            {
                                KoushuiQizhengdian info = os.FindObject<KoushuiQizhengdian>(null);
                                if (info != null)
                                {
                                    // GerenSuode is read at this point, after the template and
                                    // commission fields are set but before the attendance amounts
                                    // below are filled in.
                                    if (newGongzi.GerenSuode - info.Amount > 0)
                                    {
                                        ShuiLv jisuanSuodeshui = os.FindObject<ShuiLv>(CriteriaOperator.Parse("Qishi <= ? AND Jiezhi > ?", (newGongzi.GerenSuode - info.Amount), (newGongzi.GerenSuode - info.Amount)));

                                        if (jisuanSuodeshui != null)
                                        {
                                            newGongzi.Suodeshui = (newGongzi.GerenSuode - info.Amount) * jisuanSuodeshui.Baifenbi * 0.01M - jisuanSuodeshui.Amount;
                                        }
                                    }
                                }
                            }
                            //岗位工资
                            DateTime startTime = fafangRiqi;
                            // The window runs from the chosen pay date up to the day before the
                            // same day next month, inclusive.
                            DateTime endTime = fafangRiqi.AddMonths(1).AddDays(-1);
                            decimal shift = Convert.ToDecimal(os.Session.Evaluate<KaoqinJieguoItem>(CriteriaOperator.Parse("Sum(ShangbanXiaoshi)"),
                                CriteriaOperator.Parse(@"
KaoqinJieguo.Yuangong = ? AND KaoqinJieguo.GongzuoRi >= ? AND KaoqinJieguo.GongzuoRi <= ? AND IsJiaban = False", itemYuangong, startTime, endTime)));
                            // Requiring both to be positive avoids dividing by zero hours; if
                            // either is zero, no attendance amounts are set on the record.
                            if (jisuanGongzi.GangweiGongzi > 0 && shift > 0)
                            {
                                // Hourly rate from base post pay and regular hours; for example
                                // 4000 / 160 hours = 25 per hour, used for overtime, leave and
                                // absence.
                                decimal shiftPre = jisuanGongzi.GangweiGongzi / shift;
                                decimal chidaoMinute = Convert.ToDecimal(os.Session.Evaluate<KaoqinJieguoItem>(CriteriaOperator.Parse("Sum(ChidaoFenzhong)"),
                                    CriteriaOperator.Parse(@"
KaoqinJieguo.Yuangong = ? AND KaoqinJieguo.GongzuoRi >= ? AND KaoqinJieguo.GongzuoRi <= ?", itemYuangong, startTime, endTime)));
                                decimal chidaoKoukuan = 0;
                                //根据免除迟到分钟计算扣款
                                if (chidaoMinute > 0 && para != null && para.MianChuChidaoFenzhong > 0)
                                {
                                    chidaoMinute = chidaoMinute - para.MianChuChidaoFenzhong > 0 ? chidaoMinute - para.MianChuChidaoFenzhong : 0;
                                    if (para.KaoqinChidaoChufaMX != null && para.KaoqinChidaoChufaMX.Count > 0)
                                    {
                                        foreach (KaoqinChidaoChufa itemiter in para.KaoqinChidaoChufaMX)
                                        {
                                            // The first band whose inclusive range holds the
                                            // minutes sets a fixed fine; if no band matches, the
                                            // fine stays 0.
                                            if (chidaoMinute >= itemiter.QujianKaishi && chidaoMinute <= itemiter.QujianJieshu)
                                            {
                                                chidaoKoukuan = itemiter.FakuanJine;
                                                break;
                                            }
                                        }
                                    }
                                }
                                newGongzi.ChidaoKoukuan = chidaoKoukuan;
                                decimal jiaban = Convert.ToDecimal(os.Session.Evaluate<KaoqinJieguoItem>(CriteriaOperator.Parse("Sum(JiabanXiaoshi * JiabanGongshibi)"),
                                    CriteriaOperator.Parse(@"IsJiaban = true AND KaoqinJieguo.Yuangong = ? AND
KaoqinJieguo.GongzuoRi >= ? AND KaoqinJieguo.GongzuoRi <= ?", itemYuangong, startTime, endTime)));
                                // Overtime hours are weighted by their rate factor, e.g. 10 hours
                                // × 1.5 = 15 weighted hours at 25 gives 375.
                                newGongzi.JiabanJiangjin = shiftPre * jiaban;
                                //计算请假、旷工扣款
                                decimal qingjia = Convert.ToDecimal(os.Session.Evaluate<KaoqinJieguoItem>(CriteriaOperator.Parse("Sum(QingjiaXiaoshi * QingjiaGongshibi)"),
                                    CriteriaOperator.Parse("KaoqinJieguo.Yuangong = ? AND KaoqinJieguo.GongzuoRi >= ? AND KaoqinJieguo.GongzuoRi <= ?", itemYuangong, startTime, endTime)));
                                newGongzi.QingjiaKoukuan = shiftPre * qingjia;
                                decimal kuanggong = Convert.ToDecimal(os.Session.Evaluate<KaoqinJieguoItem>(CriteriaOperator.Parse("Sum(KuanggongXiaoshi)"),
                                    CriteriaOperator.Parse("KaoqinJieguo.Yuangong = ? AND KaoqinJieguo.GongzuoRi >= ? AND KaoqinJieguo.GongzuoRi <= ?", itemYuangong, startTime, endTime)));
                                // Absence hours are charged at the hourly rate times the penalty
                                // factor from the attendance settings; without settings, nothing.
                                newGongzi.KuangongKoukuan = para != null ? shiftPre * kuanggong * para.KuanggongChufaXishu : 0;
                            }
                            // Each employee's record is committed on its own, so records saved
                            // earlier in the loop stay saved if a later employee fails.
                            os.CommitChanges();
                        }
                    }
                }
                // New records were saved in a separate object space, so the list view reloads to
                // show them.
                this.ObjectSpace.Refresh();
                XtraMessageBox.Show("本次工资计算完毕", "温馨提示");
            }
        }

        private void Gongzi_ViewController_ViewControlsCreated(object sender, EventArgs e)
        {
            // Subscribes only when the view has a current Gongzi, so list views without one get no
            // hook.
            if (View.CurrentObject is Gongzi)
            {
                ObjectSpace.Committing += new EventHandler<CancelEventArgs>(ObjectSpace_Committing);
            }
        }

        /// <summary>
        /// Before each save, recomputes personal income tax on the open pay record so edited
        /// amounts are reflected.
        /// </summary>
        void ObjectSpace_Committing(object sender, CancelEventArgs e)
        {
            if (null == ObjectSpace) return;
            object obj = View.CurrentObject;
            if (obj is Gongzi ) 
            {
                Gongzi gz = obj as Gongzi;
                gz.JisuanGerenSuodeshui();
            }
        }

    }




}
