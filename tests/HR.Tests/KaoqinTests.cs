using System;
using System.Linq;
using HR.Module.Kaoqin;
using HR.Module.Renshi;
using Xunit;

namespace HR.Tests
{
    public class KaoqinTests : StoreTest
    {
        static TimeSpan T(string hhmm) { return TimeSpan.Parse(hhmm); }

        Banci Shift(string name, params string[] segments)
        {
            var shift = New<Banci>(b => b.Mingcheng = name);
            foreach (var s in segments)
            {
                var p = s.Split('-');
                shift.BanduanMX.Add(New<Banduan>(d => { d.ShangbanShijian = T(p[0]); d.XiabanShijian = T(p[1]); }));
            }
            return shift;
        }

        // Job 48: a segment's times must be in order (end after start, break inside the segment) unless it crosses midnight.
        [Theory]
        [InlineData("09:00", "18:00", "12:00", "13:00", false, null)]
        [InlineData("22:00", "06:00", "00:00", "00:00", true, null)]
        [InlineData("09:00", "08:00", "00:00", "00:00", false, "下班时间应大于上班时间")]
        [InlineData("09:00", "18:00", "08:00", "13:00", false, "中间休息开始时间应大于上班时间")]
        [InlineData("09:00", "18:00", "12:00", "19:00", false, "中间休息结束时间应小于下班时间")]
        [InlineData("09:00", "18:00", "13:00", "12:00", false, "中间休息结束时间应大于中间休息开始时间")]
        public void Segment_TimeOrderRules(string start, string end, string breakStart, string breakEnd, bool crossesMidnight, string refusal)
        {
            var shift = Shift("班");
            shift.BanduanMX.Add(New<Banduan>(d =>
            {
                d.ShangbanShijian = T(start); d.XiabanShijian = T(end); d.IsKuatian = crossesMidnight;
                d.QijianXiuxiKaishi = T(breakStart); d.QijianXiuxiJieshu = T(breakEnd);
            }));
            if (refusal == null) Os.CommitChanges();
            else Assert.Contains(refusal, Refused());
        }

        // Job 48: choosing an overtime type copies its ratio; clearing the overtime flag clears type and ratio.
        [Fact]
        public void Segment_OvertimeTypeCopiesRatio_AndClearingTheFlagResetsIt()
        {
            var weekend = New<JiabanLeixing>(j => { j.Mingcheng = "周末"; j.Gongshibi = 2m; });
            var seg = New<Banduan>(d => { d.IsJiabanBanduan = true; d.JiabanLeixing = weekend; });
            Assert.Equal(2m, seg.JiabanGongshibi);
            seg.IsJiabanBanduan = false;
            Assert.Null(seg.JiabanLeixing);
            Assert.Equal(0m, seg.JiabanGongshibi);
        }

        // Job 49: a schedule copies its shift's segments (auto clock-in/out forced for ZidongQianka staff); the same shift again
        // keeps them, a new shift replaces them.
        [Fact]
        public void Schedule_CopiesShiftSegments_AndReplacesThemOnShiftChange()
        {
            var day = Shift("白班", "09:00-12:00", "13:00-18:00");
            var night = Shift("夜班", "20:00-23:00");
            var y = Employee("王五", e => e.ZidongQianka = true);
            var plan = New<Paiban>(p => { p.Yuangong = y; p.Gongzuori = DateTime.Today; p.Banci = day; });
            Assert.Equal(2, plan.PaibanBanduanMX.Count);
            plan.Banci = day;
            Assert.Equal(2, plan.PaibanBanduanMX.Count);
            plan.Banci = night;
            Os.CommitChanges();

            var saved = Reloaded(plan);
            var seg = saved.PaibanBanduanMX.Single();
            Assert.Equal(T("20:00"), seg.ShangbanShijian);
            Assert.Equal(T("23:00"), seg.XiabanShijian);
            Assert.True(seg.ZidongQiandao && seg.ZidongQiantui);
            Assert.Equal("夜班", seg.Banduan.Banci.Mingcheng);
            Assert.Single(Other().GetObjects<PaibanBanduan>());
        }

        // Job 52: a new holiday runs today to tomorrow, paid, ratio 1; a leave record takes its type's ratio.
        [Fact]
        public void Holiday_Defaults_AndLeaveTypeRatioIsCopied()
        {
            var h = New<Jiejiari>(j => j.Mingcheng = "元旦");
            var sick = New<QingjiaLeixing>(l => { l.Mingcheng = "病假"; l.Gongshibi = 0.5m; });
            var leave = New<Qingjia>(q => q.Leixing = sick);
            Assert.Equal(0.5m, leave.Gongshibi);
            Os.CommitChanges();

            var saved = Reloaded(h);
            Assert.Equal(DateTime.Today, saved.KaishiShijian);
            Assert.Equal(DateTime.Today.AddDays(1), saved.JieshuShijian);
            Assert.True(saved.IsYouxinJiaqi);
            Assert.Equal(1m, saved.Gongshibi);
            Assert.Equal(0.5m, Reloaded(leave).Gongshibi);
            leave.Leixing = null;
            Assert.Equal(0m, leave.Gongshibi);
        }

        // Job 53: leave is numbered QJyyyyMMdd#### per day and defaults to four hours from now; one made meanwhile elsewhere takes the next number on save.
        [Fact]
        public void Leave_IsNumbered_AndLastsFourHoursByDefault()
        {
            var first = New<Qingjia>(q => q.Yuangong = Employee("王五"));
            string today = DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal("QJ" + today + "0001", first.NO);
            Assert.Equal("0天4时0分", first.Shichang);
            Assert.InRange(first.KaishiShijian, DateTime.Now.AddMinutes(-1), DateTime.Now);
            var os = Other();
            var meanwhile = os.CreateObject<Qingjia>();
            Os.CommitChanges();
            Assert.Equal("QJ" + today + "0002", Other().CreateObject<Qingjia>().NO);
            os.CommitChanges();
            Assert.Equal("QJ" + today + "0002", Reloaded(meanwhile).NO);
        }

        // Job 56: a make-up punch is stamped now and saved with its employee.
        [Fact]
        public void MakeUpPunch_IsStampedNow_AndSaved()
        {
            var punch = New<Buqian>(b => b.Yuangong = Employee("王五"));
            Assert.InRange(punch.BuqianShijian, DateTime.Now.AddMinutes(-1), DateTime.Now);
            Os.CommitChanges();
            var saved = Reloaded(punch);
            Assert.Equal("王五", saved.Yuangong.Name);
            Assert.Equal(punch.BuqianShijian, saved.BuqianShijian);
        }

        // Job 57: a shift swap (DT number) keeps its items and their new segments (auto clock-in/out for ZidongQianka staff),
        // and deleting it deletes them.
        [Fact]
        public void ShiftSwap_SavesItemsAndSegments_AndDeletesThemWithIt()
        {
            var swap = New<DiaobanTiaoxiu>(d => { d.Yuangong = Employee("王五", e => e.ZidongQianka = true); d.Yuanyin = "调休"; });
            Assert.Equal("DT" + DateTime.Now.ToString("yyyyMMdd") + "0001", swap.NO);
            var item = New<DiaobanTiaoxiuItem>(i => i.XinRiqi = DateTime.Today.AddDays(2));
            swap.DiaobanTiaoxiuItems.Add(item);
            item.DiaobanTiaoxiuBanduans.Add(New<DiaobanTiaoxiuBanduan>(b => { b.ShangbanShijian = T("09:00"); b.XiabanShijian = T("17:00"); }));
            var elsewhere = Other();
            var meanwhile = elsewhere.CreateObject<DiaobanTiaoxiu>();
            Os.CommitChanges();
            meanwhile.Yuangong = elsewhere.GetObject(swap.Yuangong);
            elsewhere.CommitChanges();
            Assert.Equal("DT" + DateTime.Now.ToString("yyyyMMdd") + "0002", meanwhile.NO); // one made meanwhile takes the next number on save

            var os = Other();
            var saved = os.GetObject(swap);
            Assert.Equal("王五", saved.Yuangong.Name);
            var savedItem = saved.DiaobanTiaoxiuItems.Single();
            Assert.Equal(DateTime.Today, savedItem.YuanRiqi);
            Assert.Equal(DateTime.Today.AddDays(2), savedItem.XinRiqi);
            Assert.Equal(T("17:00"), savedItem.DiaobanTiaoxiuBanduans.Single().XiabanShijian);
            Assert.True(savedItem.DiaobanTiaoxiuBanduans.Single().ZidongQiandao && savedItem.DiaobanTiaoxiuBanduans.Single().ZidongQiantui);
            os.Delete(saved);
            os.CommitChanges();
            Assert.Empty(Other().GetObjects<DiaobanTiaoxiuBanduan>());
            Assert.Empty(Other().GetObjects<DiaobanTiaoxiuItem>());
        }
    }
}
