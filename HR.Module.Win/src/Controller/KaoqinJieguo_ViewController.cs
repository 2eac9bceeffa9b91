/*
 * Computes daily attendance results, offering three list-view entry points: a date range for
 * selected employees or a department, a single day for every employee whose IsLizhi is false, and
 * a recompute of one existing KaoqinJieguo. Each entry point first deletes the old results in
 * range and then calls JisuanYuangongKaoqinJieguo once per employee. That method merges schedule
 * segments and swap segments into one in-memory list sorted by workday and start time. It then
 * writes one KaoqinJieguo per workday and one KaoqinJieguoItem per segment through a separate
 * object space. For each segment it matches the day's clock-ins and make-up punches to clock-in
 * and clock-out windows, clips approved leave to the segment, and derives lateness, early leave,
 * overtime and absence with the break excluded. ZidongQianka resets the doNotDeleteZidongQiankas
 * field and IsExistsSameZidongQianka fills it, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using HR.Module.Renshi;
using HR.Module.Kaoqin;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Win;
using HR.Module.Win.Forms;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Bluegrid.Locker;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// The constructor builds the three actions through InitializeComponent and registers them, so
    /// XAF shows them on KaoqinJieguo views.
    /// </summary>
    public class KaoqinJieguo_ViewController : ViewController
    {
        private SimpleAction JisuanKaoqinJieguo_SimpleAction;
        private SimpleAction ChongxinJisuanKaoqinJieguo_SimpleAction;
        private SimpleAction JisuanTian_SimpleAction;
        private IContainer components = null;

        public KaoqinJieguo_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        /// <summary>
        /// Each action handler replaces this with a fresh object space before it deletes and
        /// computes, and the calculation receives it as a parameter.
        /// </summary>
        ObjectSpace os = null;
        /// <summary>
        /// Holds the absence thresholds used in the absence check. The range handler reloads it on
        /// every run, and the calculation loads it only when it is still null.
        /// </summary>
        private KaoqinShezhi kaoqinShezhi = null;
        //不需要删除的自动签卡记录ObjectKey集合
        private List<Guid> doNotDeleteZidongQiankas = null;

        private void JisuanKaoqinJieguo_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            xfrm_JisuanKaoqinJieguo frm = new xfrm_JisuanKaoqinJieguo();
            frm.xafApplication = Application;
            DialogResult dr = frm.ShowDialog();
            os = Application.CreateObjectSpace();
            if (dr == DialogResult.OK)
            {
                // DoEvents lets the tips form paint before the long synchronous loop blocks the UI
                // thread.
                Cursor.Current = Cursors.WaitCursor;
                frm_Tips tips = new frm_Tips("正在处理中...请稍等");
                tips.IsComplete = false;
                tips.Show();
                System.Windows.Forms.Application.DoEvents();

                // Both ends are cut to whole days, and the end date is made inclusive later by
                // querying up to endDate plus one day.
                DateTime beginDate = frm.date_BeginDate.DateTime.Date;
                DateTime endDate = frm.date_EndDate.DateTime.Date;

                //考勤设置
                kaoqinShezhi = os.FindObject<KaoqinShezhi>(null);

                // If neither branch below fills this list, nothing is deleted or computed, but the
                // purge, refresh and success message still run.
                IList<Yuangong> yuangongs = null;
                //更新部门员工
                if (frm.chk_JisuanBumen.Checked && frm.treeList1.Selection != null && frm.treeList1.Selection.Count > 0)
                {
                    // In department mode only the first selected tree node is used, and its Oid
                    // picks the employees through DataHelper.
                    Guid bumenId = (Guid)frm.treeList1.Selection[0].GetValue("Oid");
                    DataHelper dh = new DataHelper(os);
                    yuangongs = dh.GetYuangongByBumen(bumenId);
                }

                //更新选择的员工
                if (!frm.chk_JisuanBumen.Checked)
                {
                    // In employee mode each selected row's Oid is resolved in os, and a row
                    // without a key or without a matching object is skipped.
                    GridView view = frm.grid.Views[0] as GridView;
                    if (view.SelectedRowsCount > 0)
                    {
                        yuangongs = new List<Yuangong>();
                        for (int i = 0; i < view.SelectedRowsCount; i++)
                        {
                            int handle = view.GetSelectedRows()[i];
                            object yuangongOid = view.GetRowCellValue(handle, "Oid");
                            if (yuangongOid != null)
                            {
                                Yuangong yg = os.GetObjectByKey<Yuangong>(yuangongOid);
                                if (yg != null)
                                {
                                    yuangongs.Add(yg);
                                }
                            }
                        }
                    }
                }

                if (yuangongs != null && yuangongs.Count > 0)
                {
                    foreach (Yuangong yuangong in yuangongs)
                    {
                        //先删除员工在这段时间的考勤结果记录
                        XPCollection<KaoqinJieguo> cltDelJieguo = new XPCollection<KaoqinJieguo>(os.Session, CriteriaOperator.Parse("Yuangong = ? AND GongzuoRi >= ? AND GongzuoRi < ?", yuangong, beginDate, endDate.AddDays(1)));
                        // The half-open range covers the end date completely. For example, begin
                        // 1st and end 3rd deletes results from the 1st up to the 4th at 00:00. The
                        // deletion is committed before the calculation, because the calculation
                        // writes through its own object space.
                        os.Delete(cltDelJieguo);
                        os.CommitChanges();
                        //开始计算
                        JisuanYuangongKaoqinJieguo(os, yuangong, beginDate, endDate, null);
                    }
                }

                //彻底删除已删除记录
                KaoqinJieguo.PurgeDeletedObjects(os);

                // Results were committed through other object spaces, so the view's object space
                // is refreshed to show them.
                View.ObjectSpace.Refresh();
                View.Refresh();

                XtraMessageBox.Show("已成功计算考勤结果！", "温馨提示");

                tips.IsComplete = true;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// 计算员工考勤结果
        /// </summary>
        private void JisuanYuangongKaoqinJieguo(ObjectSpace os, Yuangong yg, DateTime beginDate, DateTime endDate, KaoqinJieguo kqJieguo)
        {
            // The recompute action never loads the settings itself, so they are loaded here when
            // the field is still empty.
            if (kaoqinShezhi == null)
            {
                kaoqinShezhi = os.FindObject<KaoqinShezhi>(null);
            }

            //员工排班班段
            IList<PaibanBanduan> banduans = os.GetObjects<PaibanBanduan>(
                    CriteriaOperator.Parse("Paiban.Yuangong = ? AND Paiban.Gongzuori >= ? AND Paiban.Gongzuori < ?",
                      yg, beginDate.Date, endDate.Date.AddDays(1))
                );
            //员工调班调休班段
            IList<DiaobanTiaoxiuBanduan> diaobanBanduans = os.GetObjects<DiaobanTiaoxiuBanduan>(
                    CriteriaOperator.Parse(@"
DiaobanTiaoxiuItem.DiaobanTiaoxiu.Yuangong = ? 
AND ((DiaobanTiaoxiuItem.YuanRiqi >= ? AND DiaobanTiaoxiuItem.YuanRiqi < ?) OR (DiaobanTiaoxiuItem.XinRiqi >= ? AND DiaobanTiaoxiuItem.XinRiqi < ?))",
                      yg, beginDate, endDate.AddDays(1), beginDate, endDate.AddDays(1))
                );

            // yuanRiqi collects dates whose schedule is replaced by a swap, and schedule segments
            // on those dates are skipped. xinRiqi collects swap target dates inside the range.
            List<DateTime> yuanRiqiDiaobanTiaoxius = new List<DateTime>();
            List<DateTime> xinRiqiDiaobanTiaoxius = new List<DateTime>();
            foreach (DiaobanTiaoxiuBanduan banduan in diaobanBanduans)
            {
                // An unset original date equal to DateTime.MinValue is ignored, and the Contains
                // check keeps each date once.
                if (banduan.DiaobanTiaoxiuItem != null && banduan.DiaobanTiaoxiuItem.YuanRiqi > DateTime.MinValue && !yuanRiqiDiaobanTiaoxius.Contains(banduan.DiaobanTiaoxiuItem.YuanRiqi.Date))
                {
                    yuanRiqiDiaobanTiaoxius.Add(banduan.DiaobanTiaoxiuItem.YuanRiqi.Date);
                }
                // Swap segments are selected by their original or their new date, but they are
                // grouped under their new date in the loop further down.
                if (banduan.DiaobanTiaoxiuItem != null && banduan.DiaobanTiaoxiuItem.XinRiqi > DateTime.MinValue &&
                    !xinRiqiDiaobanTiaoxius.Contains(banduan.DiaobanTiaoxiuItem.XinRiqi.Date) &&
                    banduan.DiaobanTiaoxiuItem.XinRiqi.Date <= endDate.Date && banduan.DiaobanTiaoxiuItem.XinRiqi.Date >= beginDate.Date)
                {
                    xinRiqiDiaobanTiaoxius.Add(banduan.DiaobanTiaoxiuItem.XinRiqi.Date);

                    //新日期调班调休的原日期也需要参与计算
                    if (!yuanRiqiDiaobanTiaoxius.Contains(banduan.DiaobanTiaoxiuItem.XinRiqi.Date))
                    {
                        // The target date is also treated as replaced, so that day is computed
                        // from swap segments only. For example, a swap from the 5th to the 7th
                        // drops the schedule segments of both the 5th and the 7th, and the swap
                        // segments are then counted on the 7th.
                        yuanRiqiDiaobanTiaoxius.Add(banduan.DiaobanTiaoxiuItem.XinRiqi.Date);
                    }
                }
            }

            //使用静态类来存储计算考勤结果时需要的数据
            XPCollection<JisuanKaoqinBanduan> cltKaoqinJieguoBanduan = new XPCollection<JisuanKaoqinBanduan>(os.Session);
            // With loading disabled the collection holds only the objects added below and never
            // queries the database, while its Sorting still orders them.
            cltKaoqinJieguoBanduan.LoadingEnabled = false;

            //使用排班计算考勤结果时需要的数据
            foreach (PaibanBanduan pb in banduans)
            {
                // A schedule segment counts only if it has a Paiban and its workday is not
                // replaced by a swap.
                if (pb.Paiban != null && !yuanRiqiDiaobanTiaoxius.Contains(pb.Paiban.Gongzuori.Date)) //排班原日期
                {
                    cltKaoqinJieguoBanduan.Add(new JisuanKaoqinBanduan(os.Session)
                    {
                        Yuangong = yg,
                        BanduanKey = pb.Oid,
                        IsJiaban = pb.IsJiaban,
                        JiabanGongshibi = pb.JiabanGongshibi,
                        JiabanLeixing = pb.JiabanLeixing,
                        JieshuQiandaoShijian = pb.JieshuQiandaoShijian,
                        JieshuQiantuiShijian = pb.JieshuQiantuiShijian,
                        KaishiQiandaoShijian = pb.KaishiQiandaoShijian,
                        KaishiQiantuiShijian = pb.KaishiQiantuiShijian,
                        QijianXiuxiKaishi = pb.QijianXiuxiKaishi,
                        QijianXiuxiJieshu = pb.QijianXiuxiJieshu,
                        ShangbanShijian = pb.ShangbanShijian,
                        XiabanShijian = pb.XiabanShijian,
                        IsKuatian = pb.IsKuatian,
                        GongzuoRi = pb.Paiban.Gongzuori.Date,
                        ZidongQiandao = pb.ZidongQiandao,
                        ZidongQiantui = pb.ZidongQiantui
                    });
                }
            }

            //使用调班调休计算考勤结果时需要的数据
            foreach (DiaobanTiaoxiuBanduan dtxBanduan in diaobanBanduans)
            {
                // A swap whose new date lies outside the range is not computed here, since that
                // day's old results were not deleted.
                if (!xinRiqiDiaobanTiaoxius.Contains(dtxBanduan.DiaobanTiaoxiuItem.XinRiqi.Date))
                {
                    continue;
                }
                cltKaoqinJieguoBanduan.Add(new JisuanKaoqinBanduan(os.Session)
                {
                    Yuangong = yg,
                    BanduanKey = dtxBanduan.Oid,
                    IsJiaban = dtxBanduan.IsJiaban,
                    JiabanGongshibi = dtxBanduan.JiabanGongshibi,
                    JiabanLeixing = dtxBanduan.JiabanLeixing,
                    JieshuQiandaoShijian = dtxBanduan.JieshuQiandaoShijian,
                    JieshuQiantuiShijian = dtxBanduan.JieshuQiantuiShijian,
                    KaishiQiandaoShijian = dtxBanduan.KaishiQiandaoShijian,
                    KaishiQiantuiShijian = dtxBanduan.KaishiQiantuiShijian,
                    QijianXiuxiKaishi = dtxBanduan.QijianXiuxiKaishi,
                    QijianXiuxiJieshu = dtxBanduan.QijianXiuxiJieshu,
                    ShangbanShijian = dtxBanduan.ShangbanShijian,
                    XiabanShijian = dtxBanduan.XiabanShijian,
                    IsKuatian = dtxBanduan.IsKuatian,
                    GongzuoRi = dtxBanduan.DiaobanTiaoxiuItem.XinRiqi.Date,
                    ZidongQiandao = dtxBanduan.ZidongQiandao,
                    ZidongQiantui = dtxBanduan.ZidongQiantui
                });
            }

            // This returns before the recompute branch below, so a record passed in for recompute
            // keeps its old items when no segment is found.
            if (cltKaoqinJieguoBanduan == null || cltKaoqinJieguoBanduan.Count <= 0)
            {
                return;
            }

            //员工请假单
            XPCollection<Qingjia> cltQingjias = new XPCollection<Qingjia>(os.Session, CriteriaOperator.Parse(@"Yuangong = ? AND Shenheren IS NOT NULL AND
            (
             (GetDate(KaishiShijian) <= ? AND GetDate(JieshuShijian) >= ?)
            )
            ", yg, endDate.Date, beginDate.Date), new SortProperty("KaishiShijian", DevExpress.Xpo.DB.SortingDirection.Ascending));
            //班段使用如下排序方式：先按工作日进行排序，得到以天为单位，内部按班段顺序的结构
            cltKaoqinJieguoBanduan.Sorting = new SortingCollection { new SortingCollection() { new SortProperty("GongzuoRi", DevExpress.Xpo.DB.SortingDirection.Ascending), new SortProperty("ShangbanShijian", DevExpress.Xpo.DB.SortingDirection.Ascending) } };

            // Results are written through cos, while the source data is read from os. That is why
            // every referenced object is first brought into cos with GetObject before it is
            // assigned.
            ObjectSpace cos = Application.CreateObjectSpace();
            KaoqinJieguoItem kqMx = null;
            List<JisuanKaoqinQianka> qiankaJilus = null;
            List<Qingjia> qingjias = null;
            // Starting at MinValue guarantees that the first segment opens a new workday.
            DateTime dtGongzuori = DateTime.MinValue;
            KaoqinJieguo kaoqinJieguo = null;
            //如果重新计算一天
            if (kqJieguo != null)
            {
                // In recompute mode the existing master record is reused, and only its items are
                // deleted and committed before the new items are built.
                kaoqinJieguo = cos.GetObject<KaoqinJieguo>(kqJieguo);
                cos.Delete(kaoqinJieguo.KaoqinJieguoItemMx);
                cos.CommitChanges();
            }

            // Counts the segments already processed. It decides whether a new master record is
            // needed and when the last segment has been reached.
            int n = 0;

            //循环班段
            foreach (JisuanKaoqinBanduan banduan in cltKaoqinJieguoBanduan)
            {
                //主考勤记录第一次循环时生成同时赋值
                if (dtGongzuori != banduan.GongzuoRi)
                {
                    // On a workday change the previous master record is saved and committed. A new
                    // one is created only when n is greater than zero, so a record passed in for
                    // recompute is kept for the first day. Example: for segments on days 1, 1 and
                    // 2, a record is created at n=0, reused at n=1, and a new record is created at
                    // n=2.
                    if (kaoqinJieguo != null)
                    {
                        kaoqinJieguo.Save();
                        cos.CommitChanges();

                        if (n > 0)
                        {
                            //创建新的主记录
                            kaoqinJieguo = cos.CreateObject<KaoqinJieguo>();
                        }
                    }
                    else
                    {
                        //创建新的主记录
                        kaoqinJieguo = cos.CreateObject<KaoqinJieguo>();
                    }

                    // The day's punches and leaves are loaded once per workday here, and the
                    // following segments of that day reuse them.
                    dtGongzuori = banduan.GongzuoRi;
                    kaoqinJieguo.GongzuoRi = dtGongzuori;
                    kaoqinJieguo.Yuangong = cos.GetObject<Yuangong>(yg);
                    //使用员工班段第一个班段的工作日来查找当天的签卡记录
                    qiankaJilus = GetQiankaJiluByDay(os, yg, cltKaoqinJieguoBanduan, kaoqinJieguo.GongzuoRi.Date);
                    //查找当天的请假记录(可能对应多个请假)
                    qingjias = GetQingjiaByDay(cltQingjias, dtGongzuori);
                }

                //查找对应的节假日与额外工时比
                Jiejiari jiejiari =
                    os.FindObject<Jiejiari>(
                        CriteriaOperator.Parse("GetDate(KaishiShijian) = ? || GetDate(JieshuShijian) = ?", dtGongzuori.Date, dtGongzuori.Date));
                // -1 marks that no holiday was found. A holiday whose start or end date equals the
                // workday overrides the segment's overtime ratio and makes the segment count as
                // overtime.
                decimal jiejiariJiabi = -1;
                bool isJieJiaribanduan = false;
                if (jiejiari != null)
                {
                    jiejiariJiabi = jiejiari.Gongshibi;
                    kaoqinJieguo.Jiejiari = cos.GetObject(jiejiari);
                    isJieJiaribanduan = true;
                }
                else
                {
                    kaoqinJieguo.Jiejiari = null;
                }

                //创建出勤记录的员工班段记录，并赋值
                kqMx = cos.CreateObject<KaoqinJieguoItem>();
                kqMx.KaoqinJieguo = kaoqinJieguo;
                kqMx.ShangbanShijian = banduan.ShangbanShijian;
                kqMx.XiabanShijian = banduan.XiabanShijian;
                // Example: a holiday with Gongshibi 3 gives every segment that day overtime at
                // ratio 3, whatever the segment's own IsJiaban says.
                kqMx.IsJiaban = isJieJiaribanduan || banduan.IsJiaban;
                kqMx.JiabanLeixing = cos.GetObject<JiabanLeixing>(banduan.JiabanLeixing);
                kqMx.JiabanGongshibi = jiejiariJiabi < 0 ? banduan.JiabanGongshibi : jiejiariJiabi;
                kqMx.IsKuatian = banduan.IsKuatian;
                kqMx.QijianXiuxiKaishi = banduan.QijianXiuxiKaishi;
                kqMx.QijianXiuxiJieshu = banduan.QijianXiuxiJieshu;

                //签到时间可能存在多个(从时间最小的开始循环第一个有效的时间)
                kqMx.QiandaoShijian = GetQiandaoShijian(qiankaJilus, kaoqinJieguo.GongzuoRi.Date, banduan);

                //关于夸天班段签退时间的获取
                if (kqMx.IsKuatian)
                {
                    //for example:Datetime(yyyy.mm.dd) 00:00:00 ->(yyyy.mm.dd+1) 21:00:00
                    List<JisuanKaoqinQianka> qiankas = GetQiankaJiluByDay(os, yg, cltKaoqinJieguoBanduan,
                                                              kaoqinJieguo.GongzuoRi.Date.AddDays(1));
                    // For a cross-day segment the clock-out is searched among the next day's
                    // punches, with offsets measured from the next midnight. This also runs
                    // ZidongQianka for the next day, which makes the segment's auto clock-out.
                    kqMx.QiantuiShijian = GetQiantuiShijian(qiankas,
                                                            kaoqinJieguo.GongzuoRi.Date.AddDays(1),
                                                            banduan);
                }
                else
                {
                    kqMx.QiantuiShijian = GetQiantuiShijian(qiankaJilus, kaoqinJieguo.GongzuoRi.Date, banduan);
                }

                //处理时间差
                DateTime shangbanDateTime = new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day,
                                         banduan.ShangbanShijian.Hours, banduan.ShangbanShijian.Minutes, 0);
                // Times are anchored on the workday, seconds are dropped, and an end earlier than
                // the start moves to the next day. Example: 22:00-06:00 on the 5th becomes the 5th
                // 22:00 to the 6th 06:00.
                DateTime xiabanDateTime = new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day,
                                         banduan.XiabanShijian.Hours, banduan.XiabanShijian.Minutes, 0);
                xiabanDateTime = xiabanDateTime < shangbanDateTime ? xiabanDateTime.AddDays(1) : xiabanDateTime;
                // A break that ends earlier than it starts, such as 23:30-00:30, gets its end
                // moved to the next day, while the break start stays on the workday.
                DateTime xiuxiJieshu = banduan.QijianXiuxiJieshu < banduan.QijianXiuxiKaishi ? new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day, banduan.QijianXiuxiJieshu.Hours, banduan.QijianXiuxiJieshu.Minutes, 0).AddDays(1) : new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day, banduan.QijianXiuxiJieshu.Hours, banduan.QijianXiuxiJieshu.Minutes, 0);
                // When both break times are zero, the break collapses to the workday's midnight,
                // and GetPaichuXiuxiShijian then subtracts nothing for intervals later that day.
                DateTime xiuxiKaishi = new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day, banduan.QijianXiuxiKaishi.Hours, banduan.QijianXiuxiKaishi.Minutes, 0);
                // A missing clock-in, a zero TimeSpan, becomes the workday's midnight, and the
                // absence check further down tests for exactly that value.
                DateTime qiandaoDateTime = new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day,
                                         kqMx.QiandaoShijian.Hours, kqMx.QiandaoShijian.Minutes, 0);
                DateTime qiantuiDateTime = new DateTime(dtGongzuori.Year, dtGongzuori.Month, dtGongzuori.Day,
                                          kqMx.QiantuiShijian.Hours, kqMx.QiantuiShijian.Minutes, 0);
                // A clock-out earlier than the shift start moves to the next day, unless it is
                // missing. Example: a shift starting at 22:00 with clock-out offset 06:05 gives
                // the next day at 06:05.
                qiantuiDateTime = (qiantuiDateTime < shangbanDateTime && kqMx.QiantuiShijian != TimeSpan.Zero)
                                      ? qiantuiDateTime.AddDays(1)
                                      : qiantuiDateTime;

                DateTime qingjiaJieshuTime = DateTime.MinValue;

                // This is reset for every segment and copied onto the master record after the
                // leave loop. The master record therefore ends up with the leave names of the
                // day's last segment.
                string qingjaiLeixingName = "";
                //循环请假
                if (qingjias != null && qingjias.Count > 0)
                {
                    // These accumulators are per segment, because a segment can overlap several
                    // leaves.
                    decimal qingjiaFenzhong = 0;
                    decimal qingjiaXiaoshi = 0;
                    foreach (Qingjia qingjia in qingjias)
                    {
                        //如果请假不在班段范围内
                        if (!HasQingjia(qingjia, shangbanDateTime, xiabanDateTime))
                        {
                            // Leaves come sorted by start time. A leave that does not overlap the
                            // segment is skipped, and the leaves after it are still examined, so
                            // a morning leave does not hide an afternoon leave.
                            continue;
                        }

                        // The overlap starts at the later of shift start and leave start, cut to
                        // the minute. Example: shift 09:00-18:00 and leave 14:00-20:00 overlap
                        // from 14:00 to 18:00.
                        DateTime qingjiaKaishiTime = shangbanDateTime <= qingjia.KaishiShijian
                                                         ? qingjia.KaishiShijian
                                                         : shangbanDateTime;
                        qingjiaKaishiTime = new DateTime(qingjiaKaishiTime.Year, qingjiaKaishiTime.Month,
                                                         qingjiaKaishiTime.Day, qingjiaKaishiTime.Hour,
                                                         qingjiaKaishiTime.Minute, 0);

                        //如果签到为空则近似班段范围签到与请假的开始时间
                        if (kqMx.QiandaoShijian == TimeSpan.Zero)
                        {
                            // A missing clock-in is replaced by the leave start. Example: leave
                            // 09:00-12:00 with no clock-in makes the clock-in 09:00, so no
                            // lateness is counted.
                            qiandaoDateTime = qingjiaKaishiTime;
                        }

                        // The overlap ends at the earlier of shift end and leave end.
                        qingjiaJieshuTime = xiabanDateTime <= qingjia.JieshuShijian
                                                ? xiabanDateTime
                                                : qingjia.JieshuShijian;
                        qingjiaJieshuTime = new DateTime(qingjiaJieshuTime.Year, qingjiaJieshuTime.Month,
                                                         qingjiaJieshuTime.Day, qingjiaJieshuTime.Hour,
                                                         qingjiaJieshuTime.Minute, 0);

                        //如果签退为空则近似班段范围签退与请假的结束时间
                        if (kqMx.QiantuiShijian == TimeSpan.Zero)
                        {
                            qiantuiDateTime = qingjiaJieshuTime;
                        }

                        // Leave that covers the shift start suppresses lateness, leave that covers
                        // the end suppresses early leave, and both together mark the segment as
                        // full leave.
                        if (qingjiaKaishiTime == shangbanDateTime)
                        {
                            kqMx.IsShangbanQingjia = true;
                        }

                        if (qingjiaJieshuTime == xiabanDateTime)
                        {
                            kqMx.IsXiabanQingjia = true;
                        }
                        if (kqMx.IsShangbanQingjia && kqMx.IsXiabanQingjia)
                        {
                            kqMx.IsQuanQingjia = true;
                        }

                        //再循环到班段内
                        TimeSpan qingjiaTime = GetPaichuXiuxiShijian(xiuxiKaishi, xiuxiJieshu, qingjiaKaishiTime,
                                                                     qingjiaJieshuTime);
                        // Minutes are summed as they are. Each leave's hours are passed through
                        // Utils.SubDecimal with 1 before they are added.
                        qingjiaFenzhong += (decimal)qingjiaTime.TotalMinutes;
                        qingjiaXiaoshi += Utils.SubDecimal((decimal)qingjiaTime.TotalHours, 1);
                        // The ratio keeps the value of the last overlapping leave. Leave type
                        // names are comma-joined in start order, for example "A,B".
                        kqMx.QingjiaGongshibi = qingjia.Gongshibi;
                        kqMx.QingjiaLeixingName = string.IsNullOrEmpty(kqMx.QingjiaLeixingName) ? qingjia.Leixing.Mingcheng : kqMx.QingjiaLeixingName + "," + qingjia.Leixing.Mingcheng;
                    }

                    // These are set whenever the day has any leave, even if none of it overlapped
                    // this segment, in which case both stay zero.
                    kqMx.QingjiaFenzhong = qingjiaFenzhong;
                    kqMx.QingjiaXiaoshi = qingjiaXiaoshi;

                    qingjaiLeixingName = string.IsNullOrEmpty(qingjaiLeixingName) ? kqMx.QingjiaLeixingName : qingjaiLeixingName + "," + kqMx.QingjiaLeixingName;
                }

                //请假类型名称
                kaoqinJieguo.QingjiaLeixingName = qingjaiLeixingName;

                //计算迟到与早退
                if (qiandaoDateTime > shangbanDateTime && !kqMx.IsShangbanQingjia)
                {
                    // Lateness runs from the shift start to the clock-in, minus any break overlap.
                    // Example: shift 09:00 with clock-in 09:12 gives 12 minutes. A missing
                    // clock-in sits at midnight, before the start, so it adds no lateness.
                    TimeSpan chidaoTime = GetPaichuXiuxiShijian(xiuxiKaishi, xiuxiJieshu, shangbanDateTime,
                                                                qiandaoDateTime);
                    kqMx.ChidaoFenzhong = chidaoTime.TotalMinutes > 0 ? (decimal)chidaoTime.TotalMinutes : 0;
                }
                if (qiantuiDateTime < xiabanDateTime && !kqMx.IsXiabanQingjia)
                {
                    // Early leave runs from the clock-out to the shift end, minus the break. A
                    // missing clock-out stays at the workday's midnight. For 09:00-18:00 with a
                    // 12:00-13:00 break, that gives 17 hours minus 1 hour, which is 1020 minutes.
                    TimeSpan zaotuiTime = GetPaichuXiuxiShijian(xiuxiKaishi, xiuxiJieshu, qiantuiDateTime, xiabanDateTime);
                    kqMx.ZaotuiFenzhong = zaotuiTime.TotalMinutes > 0 ? (decimal)zaotuiTime.TotalMinutes : 0;
                }

                // Overtime needs both punches. It is the span worked, minus the break, minus
                // leave, and the hours are capped at the item's ShangbanXiaoshi. Example: in at
                // 09:00 and out at 18:30 with a one-hour break gives 510 minutes.
                if (kqMx.IsJiaban && kqMx.QiantuiShijian > TimeSpan.Zero && kqMx.QiandaoShijian > TimeSpan.Zero)
                {
                    TimeSpan jiabanTime = GetPaichuXiuxiShijian(xiuxiKaishi, xiuxiJieshu, qiandaoDateTime, qiantuiDateTime);
                    kqMx.JiabanFenzhong = (decimal)jiabanTime.TotalMinutes - kqMx.QingjiaFenzhong;
                    kqMx.JiabanXiaoshi = (decimal)jiabanTime.TotalHours - kqMx.QingjiaXiaoshi;
                    kqMx.JiabanXiaoshi = Utils.SubDecimal(kqMx.JiabanXiaoshi, 1);
                    kqMx.JiabanXiaoshi = kqMx.ShangbanXiaoshi < kqMx.JiabanXiaoshi ? kqMx.ShangbanXiaoshi : kqMx.JiabanXiaoshi;
                }

                // A missing punch first marks the segment as abnormal. The mark is cleared for
                // full leave, for a holiday with no punches at all, or when there is no lateness
                // and no early leave, such as a missing clock-in with an on-time clock-out.
                if (kqMx.QiandaoShijian == TimeSpan.Zero || kqMx.QiantuiShijian == TimeSpan.Zero)
                {
                    kqMx.ShifouYichang = true;

                    if (kqMx.IsQuanQingjia || (kaoqinJieguo.Jiejiari != null && kqMx.QiandaoShijian == TimeSpan.Zero && kqMx.QiantuiShijian == TimeSpan.Zero) || (kqMx.ChidaoFenzhong <= 0 && kqMx.ZaotuiFenzhong <= 0))
                    {//如果全天请假、节假日没有打卡记录或没有迟到早退则按正常出勤计算
                        kqMx.ShifouYichang = false;
                        kqMx.ChidaoFenzhong = 0;
                        kqMx.ZaotuiFenzhong = 0;
                    }
                }
                // An abnormal segment becomes absence when lateness or early leave reaches its
                // threshold in the settings, or when the clock-in is still the workday's midnight.
                // Example: with a threshold of 30, lateness of 45 minutes means absence. Without
                // settings, nothing is marked as absence.
                if (kqMx.ShifouYichang && kaoqinShezhi != null && ((kqMx.ChidaoFenzhong > 0 && kqMx.ChidaoFenzhong >= kaoqinShezhi.ChidaoKuanggongFenzhong) || (kqMx.ZaotuiFenzhong > 0 && kqMx.ZaotuiFenzhong >= kaoqinShezhi.ZaotuiKuanggongFenzhong) || (qiandaoDateTime - dtGongzuori == TimeSpan.Zero)))
                {//如果属于异常且迟到或早退超出旷工时间范围，或签到为空，则设置为旷工
                    kqMx.ShifouYichang = true;
                    kqMx.IsKuanggong = true;
                }

                if (kqMx.IsKuanggong)//如果旷工，则旷工小时取迟到分钟数加早退分钟数
                {
                    // Absence hours come from the lateness and early-leave minutes. Example: 45 +
                    // 0 minutes gives 0.75 before Utils.SubDecimal, and the result is capped at
                    // ShangbanXiaoshi. Both minute counts are then zeroed so they are not counted
                    // again.
                    kqMx.KuanggongXiaoshi = (kqMx.ChidaoFenzhong + kqMx.ZaotuiFenzhong) / 60;
                    kqMx.KuanggongXiaoshi = Utils.SubDecimal(kqMx.KuanggongXiaoshi, 1);
                    kqMx.KuanggongXiaoshi = kqMx.ShangbanXiaoshi < kqMx.KuanggongXiaoshi ? kqMx.ShangbanXiaoshi : kqMx.KuanggongXiaoshi;
                    //解决已设置旷工且迟到或早退仍被统计问题
                    kqMx.ZaotuiFenzhong = 0;
                    kqMx.ChidaoFenzhong = 0;
                }

                // The item is committed together with its master record, either at the next
                // workday change or after the last segment.
                kqMx.Save();

                //读取循环到最后一个时要保存主记录
                if (n == cltKaoqinJieguoBanduan.Count - 1)
                {
                    kaoqinJieguo.Save();
                    cos.CommitChanges();
                }

                n++;
            }
        }
        /// <summary>
        /// 查询员工班段与请假取交集后中排除的时间
        /// </summary>
        /// <param name="xiuxiKaishi">休息开始</param>
        /// <param name="xiuxiJieshu">休息结束</param>
        /// <param name="dateTimeBegin">班段与请假交集的开始时间</param>
        /// <param name="dateTimeEnd">班段与请假交集的结束时间</param>
        /// <returns>班段与请假交集排除的休息时间(分钟)</returns>
        private TimeSpan GetPaichuXiuxiShijian(DateTime xiuxiKaishi, DateTime xiuxiJieshu, DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            TimeSpan minute = TimeSpan.Zero;

            // The four tests below can overwrite each other, and the last one that matches wins.
            // Examples with a 12:00-13:00 break: 09:00-18:00 gives 8 hours, 09:00-12:30 gives 3
            // hours, and 12:30-18:00 gives 5 hours. An interval lying entirely inside the break,
            // such as 12:15-12:45, matches none of them and gives zero.
            if (xiuxiJieshu > DateTime.MinValue && xiuxiKaishi > DateTime.MinValue)
            {
                if (dateTimeEnd <= xiuxiKaishi || dateTimeBegin >= xiuxiJieshu)
                {
                    minute = dateTimeEnd - dateTimeBegin;
                }
                if (dateTimeEnd > xiuxiJieshu && dateTimeBegin < xiuxiKaishi)
                {
                    minute = dateTimeEnd - dateTimeBegin - (xiuxiJieshu - xiuxiKaishi);
                }
                if (dateTimeBegin < xiuxiKaishi && dateTimeEnd <= xiuxiJieshu && dateTimeEnd >= xiuxiKaishi)
                {
                    minute = xiuxiKaishi - dateTimeBegin;
                }
                if (dateTimeBegin >= xiuxiKaishi && dateTimeBegin <= xiuxiJieshu && dateTimeEnd > xiuxiJieshu)
                {
                    minute = dateTimeEnd - xiuxiJieshu;
                }
            }
            else
            {
                // Without break times the plain length is returned. It is negative when the end
                // comes before the begin, and callers treat that case as zero.
                minute = dateTimeEnd - dateTimeBegin;
            }

            return minute;
        }
        /// <summary>
        /// 查找员工签到记录
        /// </summary>
        private TimeSpan GetQiandaoShijian(List<JisuanKaoqinQianka> qiankas, DateTime gongzuori, JisuanKaoqinBanduan banduan)
        {
            // Returns the offset from the workday's midnight of the first punch in list order that
            // falls inside the clock-in window. Punches are ordered with clock records first and
            // make-up punches after them, so a clock record wins over an earlier make-up punch.
            // Example: with window 07:00-10:00 and punches 08:55 and 18:05, the result is 08:55.
            // Zero means that no punch was found.
            TimeSpan qiandaoJilu = TimeSpan.Zero;

            foreach (JisuanKaoqinQianka qianka in qiankas)
            {
                TimeSpan ts = qianka.QiankaShijian - gongzuori;
                if (ts >= banduan.KaishiQiandaoShijian && ts <= banduan.JieshuQiandaoShijian && qiandaoJilu == TimeSpan.Zero)
                {
                    qiandaoJilu = ts;
                    break;
                }
            }

            return qiandaoJilu;
        }
        /// <summary>
        /// 查找员工签退记录
        /// </summary>
        private TimeSpan GetQiantuiShijian(List<JisuanKaoqinQianka> qiankas, DateTime gongzuori, JisuanKaoqinBanduan banduan)
        {
            // Like the clock-in search, this takes the first match in list order, not the latest.
            // Example: with window 17:00-23:00 and punches 18:05 and 20:00, the result is 18:05.
            TimeSpan qiantuiJilu = TimeSpan.Zero;
            foreach (JisuanKaoqinQianka qianka in qiankas)
            {
                TimeSpan ts = qianka.QiankaShijian - gongzuori;
                if (ts >= banduan.KaishiQiantuiShijian && ts <= banduan.JieshuQiantuiShijian)
                {
                    qiantuiJilu = ts;
                    break;
                }
            }

            return qiantuiJilu;
        }
        /// <summary>
        /// 获取当天员工签卡记录(同时获取补签记录)
        /// </summary>
        private List<JisuanKaoqinQianka> GetQiankaJiluByDay(ObjectSpace os, Yuangong yg, XPCollection<JisuanKaoqinBanduan> banduans, DateTime date)
        {
            List<JisuanKaoqinQianka> qiankas = new List<JisuanKaoqinQianka>();
            // Auto punches for the day are created and committed first, so the query below reads
            // them along with the other records.
            ZidongQianka(date, banduans, yg);

            // Clock records from [date, date+1) are copied in ascending time, and make-up punches
            // are appended after them, also sorted, without merging the two sorts.
            XPCollection<QiankaJilu> qiankaJilus = new XPCollection<QiankaJilu>(os.Session, CriteriaOperator.Parse("Yuangong = ? AND QiankaShijian >= ? AND QiankaShijian < ?", yg, date.Date, date.Date.AddDays(1)), new SortProperty("QiankaShijian", DevExpress.Xpo.DB.SortingDirection.Ascending));
            foreach (QiankaJilu qianka in qiankaJilus)
            {
                qiankas.Add(new JisuanKaoqinQianka(os.Session) { Yuangong = qianka.Yuangong, QiankaShijian = qianka.QiankaShijian });
            }
            //补签
            XPCollection<Buqian> buqians = new XPCollection<Buqian>(os.Session, CriteriaOperator.Parse("Yuangong = ? AND BuqianShijian >= ? AND BuqianShijian < ?", yg, date.Date, date.Date.AddDays(1)), new SortProperty("BuqianShijian", DevExpress.Xpo.DB.SortingDirection.Ascending));
            foreach (Buqian buqian in buqians)
            {
                qiankas.Add(new JisuanKaoqinQianka(os.Session) { Yuangong = buqian.Yuangong, QiankaShijian = buqian.BuqianShijian });
            }
            return qiankas;
        }
        /// <summary>
        /// 当出勤方式为自动签卡时生成考勤记录
        /// </summary>
        private void ZidongQianka(DateTime date, XPCollection<JisuanKaoqinBanduan> banduans, Yuangong yg)
        {
            // Uses its own object space, so every created or deleted auto punch is committed on
            // its own, independently of the calculation's spaces.
            ObjectSpace os = Application.CreateObjectSpace();
            IList<QiankaJilu> zidongQiankaJilus = os.GetObjects<QiankaJilu>(CriteriaOperator.Parse("Yuangong = ? AND QiankaShijian >= ? AND QiankaShijian < ? AND IsZidongQianka = true", os.GetObject(yg), date.Date, date.Date.AddDays(1)));
            //不需要删除的自动签卡记录ObjectKey集合
            doNotDeleteZidongQiankas = new List<Guid>();

            // All segments passed in belong to yg. isEnd stops the loop once a matched segment has
            // been seen and a segment of another employee follows.
            banduans.Sorting.Add(new SortingCollection { new SortProperty("Yuangong", DevExpress.Xpo.DB.SortingDirection.Ascending) });

            bool isEnd = false;
            // Set when the calculation has segments on this date, so the date's wanted auto
            // punches are known.
            bool isGongzuori = false;
            foreach (JisuanKaoqinBanduan banduan in banduans)
            {
                if (isEnd && banduan.Yuangong != yg)
                {
                    break;
                }
                if (banduan.Yuangong == yg && banduan.GongzuoRi == date)
                {
                    isGongzuori = true;
                }
                // Only this employee's segments on this date, or a cross-day segment of the day
                // before, with auto clock-in or auto clock-out produce punches.
                if (banduan.Yuangong == yg && (banduan.GongzuoRi == date || (banduan.IsKuatian && banduan.GongzuoRi == date.AddDays(-1))) && (banduan.ZidongQiandao || banduan.ZidongQiantui))
                {
                    // The auto clock-in is placed at the shift start. An existing auto punch at
                    // the same offset is kept and marked, so no duplicate is created.
                    if (banduan.ZidongQiandao && banduan.GongzuoRi == date && !IsExistsSameZidongQianka(zidongQiankaJilus, date, banduan.ShangbanShijian))
                    {
                        QiankaJilu qianka = os.CreateObject<QiankaJilu>();
                        qianka.Yuangong = os.GetObject<Yuangong>(yg);
                        qianka.IsZidongQianka = true;
                        qianka.QiankaShijian = date.Date + banduan.ShangbanShijian;
                        qianka.Save();
                        os.CommitChanges();
                    }

                    // The auto clock-out belongs to the date it falls on, so a cross-day segment's
                    // clock-out is matched and made in the call for the next day.
                    if (banduan.ZidongQiantui && banduan.GongzuoRi == (banduan.IsKuatian ? date.AddDays(-1) : date) && !IsExistsSameZidongQianka(zidongQiankaJilus, date, banduan.XiabanShijian))
                    {
                        QiankaJilu qianka = os.CreateObject<QiankaJilu>();
                        qianka.Yuangong = os.GetObject<Yuangong>(yg);
                        qianka.IsZidongQianka = true;
                        // A cross-day segment puts its auto clock-out on the next day at the shift
                        // end.
                        if (banduan.IsKuatian)
                        {
                            qianka.QiankaShijian = banduan.GongzuoRi.AddDays(1) + banduan.XiabanShijian;
                        }
                        else
                        {
                            qianka.QiankaShijian = date.Date + banduan.XiabanShijian;
                        }
                        qianka.Save();
                        os.CommitChanges();
                    }

                    isEnd = true;
                }
            }

            // Deletion runs only when the calculation has segments on this date; the call for the
            // day after a cross-day segment may not know that day's segments. Every auto punch
            // loaded earlier that no segment matched is then deleted, also when none matched,
            // while punches created in this call were never loaded and stay. Example: the shift
            // moves from 09:00-18:00 to 08:30-18:00. The 18:00 punch is kept, an 08:30 punch is
            // created, and the old 09:00 punch is deleted.
            if (isGongzuori)
            {
                for (int i = zidongQiankaJilus.Count - 1; i >= 0; i--)
                {
                    bool isDelete = true;
                    foreach (Guid key in doNotDeleteZidongQiankas)
                    {
                        if (key == zidongQiankaJilus[i].Oid)
                        {
                            isDelete = false;
                            break;
                        }
                    }
                    if (isDelete)
                    {
                        os.Delete(zidongQiankaJilus[i]);
                        os.CommitChanges();
                    }
                }
            }
        }
        private bool IsExistsSameZidongQianka(IList<QiankaJilu> zidongQiankaJilus, DateTime date, TimeSpan time)
        {
            // Besides answering, this records the matching punch's Oid in
            // doNotDeleteZidongQiankas. It relies on ZidongQianka having reset that list first.
            bool isExistsSameZidongQianka = false;
            for (int i = zidongQiankaJilus.Count - 1; i >= 0; i--)
            {
                if (zidongQiankaJilus[i].QiankaShijian - date.Date == time)
                {
                    doNotDeleteZidongQiankas.Add(zidongQiankaJilus[i].Oid);
                    isExistsSameZidongQianka = true;
                    break;
                }
            }

            return isExistsSameZidongQianka;
        }
        /// <summary>
        /// 获取员工在指定日期内请假的记录
        /// </summary>
        private List<Qingjia> GetQingjiaByDay(XPCollection<Qingjia> qingjias, DateTime date)
        {
            // Keeps the leaves whose date span covers the day, in the start-time order of the
            // source collection, with the Contains check preventing duplicates.
            List<Qingjia> qingjiaJilus = new List<Qingjia>();
            foreach (Qingjia qingjia in qingjias)
            {
                if (!qingjiaJilus.Contains(qingjia) && qingjia.KaishiShijian.Date <= date && qingjia.JieshuShijian.Date >= date)
                {
                    qingjiaJilus.Add(qingjia);
                }
            }

            return qingjiaJilus;
        }
        /// <summary>
        /// 判断请假单是否在工作班段时间范围内
        /// </summary>
        private bool HasQingjia(Qingjia qingjia, DateTime shangbanDateTime, DateTime xiabanDateTime)
        {
            // The test is inclusive at the boundaries. Example: leave 08:00-09:00 against shift
            // 09:00-18:00 counts as overlapping, clips to zero minutes, and still marks leave at
            // the shift start.
            if (qingjia.KaishiShijian > xiabanDateTime || qingjia.JieshuShijian < shangbanDateTime)
            {
                return false;
            }
            return true;
        }
        private void ChongxinJisuanKaoqinJieguo_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Recomputes a single record over its one workday. The record is passed in so the
            // calculation reuses it and deletes only its items.
            KaoqinJieguo obj = e.CurrentObject as KaoqinJieguo;
            if (obj != null)
            {
                os = Application.CreateObjectSpace();
                KaoqinJieguo kqJieguo = os.GetObject<KaoqinJieguo>(obj);
                JisuanYuangongKaoqinJieguo(os, kqJieguo.Yuangong, kqJieguo.GongzuoRi.Date, kqJieguo.GongzuoRi.Date, kqJieguo);   
                View.ObjectSpace.Refresh();
                View.Refresh();

                XtraMessageBox.Show("已重新计算考勤结果！", "温馨提示");
            }
        }

        private void JisuanTian_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            //选择考勤日期代码
            xfrm_JisuanKaoqinJieguoByDay frm = new xfrm_JisuanKaoqinJieguoByDay();
            DialogResult dr = frm.ShowDialog();
            os = Application.CreateObjectSpace();
            if(dr==DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                frm_Tips tips = new frm_Tips("正在处理中...请稍等");
                tips.IsComplete = false;
                tips.Show();
                System.Windows.Forms.Application.DoEvents();
                
                //选择的日期
                DateTime dt = frm.Date;

                DateTime beginDate = dt;
                DateTime endDate = beginDate;

                // The per-day action computes every employee whose IsLizhi is false, regardless of
                // selection, using the same delete-then-compute sequence as the range action.
                IList<Yuangong> yuangongs = os.GetObjects<Yuangong>(CriteriaOperator.Parse("IsLizhi = false"));

                if (yuangongs != null && yuangongs.Count > 0)
                {
                    foreach (Yuangong yg in yuangongs)
                    {
                        //先删除员工在这段时间的考勤结果记录
                        XPCollection<KaoqinJieguo> cltDelJieguo = new XPCollection<KaoqinJieguo>(os.Session, CriteriaOperator.Parse("Yuangong = ? AND GongzuoRi >= ? AND GongzuoRi < ?", yg, beginDate, endDate.AddDays(1)));
                        os.Delete(cltDelJieguo);
                        os.CommitChanges();
                        //开始计算
                        JisuanYuangongKaoqinJieguo(os, yg, beginDate, endDate, null);
                    }
                }

                //彻底删除已删除记录
                KaoqinJieguo.PurgeDeletedObjects(os);                

                //自动过滤选定日期的数据
                FilterController f = Frame.GetController<FilterController>();
                if (f != null)
                {
                    DateTime dtTod;
                    dtTod = DateTime.Now.Date;
                    
                    // determine which Action item corresponds to the current section
                    ChoiceActionItem selectedItem = f.SetFilterAction.SelectedItem;

                    // Year-month strings are compared against today. Example: if today is in June,
                    // a chosen date in June selects ThisMonth, one in May selects LastMonth, and
                    // any other month selects All.
                    if (dt.ToString("yyyyMM") == dtTod.ToString("yyyyMM"))
                    {//选择的为当前月份的数据
                        selectedItem = f.SetFilterAction.Items.Find("ListFilter_KaoqinJieguo_ThisMonth", ChoiceActionItemFindType.NonRecursive, ChoiceActionItemFindTarget.Any);
                    }
                    else if (dt.ToString("yyyyMM") == dtTod.AddMonths(-1).ToString("yyyyMM"))
                    {//选择的上月份的数据
                        selectedItem = f.SetFilterAction.Items.Find("ListFilter_KaoqinJieguo_LastMonth", ChoiceActionItemFindType.NonRecursive, ChoiceActionItemFindTarget.Any);
                    }
                    else
                    { 
                        //查看全部
                        selectedItem = f.SetFilterAction.Items.Find("ListFilter_KaoqinJieguo_All", ChoiceActionItemFindType.NonRecursive, ChoiceActionItemFindTarget.Any);
                    }

                    //change current section if needed
                    if (selectedItem != f.SetFilterAction.SelectedItem)
                    {
                        f.SetFilterAction.SelectedItem = selectedItem;
                    }

                }

                //自动过滤选定日期的数据
                GridListEditor glv = (GridListEditor)((DevExpress.ExpressApp.ListView)View).Editor;
                // The cast requires a list view backed by a GridListEditor, which is the view type
                // this action targets.
                GridControl gc = (GridControl)glv.Control;

                DevExpress.XtraGrid.Columns.GridColumn gcri = ((DevExpress.XtraGrid.Views.Base.ColumnView)gc.FocusedView).Columns.ColumnByFieldName("GongzuoRi");
                if (gcri != null)
                { 
                    // Narrows the grid to the chosen workday, so only the day just computed is
                    // shown.
                    gcri.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[GongzuoRi] = #?#", dt); 
                }

                View.ObjectSpace.Refresh();
                View.Refresh();

                XtraMessageBox.Show("已成功计算考勤结果！", "温馨提示");

                tips.IsComplete = true;
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three actions are created inside components, so Dispose releases them. The range and
        /// per-day actions appear only in KaoqinJieguo list views, while recompute has no view type
        /// restriction and works on the current object.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            JisuanKaoqinJieguo_SimpleAction = new SimpleAction(components);
            ChongxinJisuanKaoqinJieguo_SimpleAction = new SimpleAction(components);
            JisuanTian_SimpleAction = new SimpleAction(components);
            // 
            // JisuanKaoqinJieguo_SimpleAction
            // 
            JisuanKaoqinJieguo_SimpleAction.Caption = "计算考勤结果";
            JisuanKaoqinJieguo_SimpleAction.Category = "RecordEdit";
            JisuanKaoqinJieguo_SimpleAction.Id = "JisuanKaoqinJieguo_SimpleAction";
            JisuanKaoqinJieguo_SimpleAction.Tag = null;
            JisuanKaoqinJieguo_SimpleAction.TargetObjectType = typeof(KaoqinJieguo);
            JisuanKaoqinJieguo_SimpleAction.TargetViewType = ViewType.ListView;
            JisuanKaoqinJieguo_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            JisuanKaoqinJieguo_SimpleAction.Execute += new SimpleActionExecuteEventHandler(JisuanKaoqinJieguo_SimpleAction_Execute);
            // 
            // ChongxinJisuanKaoqinJieguo_SimpleAction
            // 
            ChongxinJisuanKaoqinJieguo_SimpleAction.Caption = "重新计算";
            ChongxinJisuanKaoqinJieguo_SimpleAction.Category = "RecordEdit";
            ChongxinJisuanKaoqinJieguo_SimpleAction.Id = "ChongxinJisuanKaoqinJieguo_SimpleAction";
            ChongxinJisuanKaoqinJieguo_SimpleAction.Tag = null;
            ChongxinJisuanKaoqinJieguo_SimpleAction.TargetObjectType = typeof(KaoqinJieguo);
            ChongxinJisuanKaoqinJieguo_SimpleAction.ToolTip = "重新计算当前选中记录的考勤结果";
            ChongxinJisuanKaoqinJieguo_SimpleAction.TypeOfView = null;
            ChongxinJisuanKaoqinJieguo_SimpleAction.Execute += new SimpleActionExecuteEventHandler(ChongxinJisuanKaoqinJieguo_SimpleAction_Execute);
            // 
            // JisuanTian_SimpleAction
            // 
            JisuanTian_SimpleAction.Caption = "按天计算考勤";
            JisuanTian_SimpleAction.Category = "RecordEdit";
            JisuanTian_SimpleAction.Id = "JisuanTian_SimpleAction";
            JisuanTian_SimpleAction.Tag = null;
            JisuanTian_SimpleAction.TargetObjectType = typeof(KaoqinJieguo);
            JisuanTian_SimpleAction.TargetViewType = ViewType.ListView;
            JisuanTian_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            JisuanTian_SimpleAction.Execute += new SimpleActionExecuteEventHandler(JisuanTian_SimpleAction_Execute);
            // 
            // KaoqinJieguo_ViewController
            // 
            TargetObjectType = typeof(KaoqinJieguo);
        }
    }
}
