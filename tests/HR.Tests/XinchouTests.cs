using System;
using System.Linq;
using HR.Module.Info;
using HR.Module.Renshi;
using HR.Module.Xinchou;
using Xunit;

namespace HR.Tests
{
    public class XinchouTests : StoreTest
    {
        void Brackets()
        {
            New<ShuiLv>(s => { s.Jishu = 1; s.Qishi = 0; s.Jiezhi = 1500; s.Baifenbi = 3; s.Amount = 0; });
            New<ShuiLv>(s => { s.Jishu = 2; s.Qishi = 1500; s.Jiezhi = 4500; s.Baifenbi = 10; s.Amount = 105; });
            New<ShuiLv>(s => { s.Jishu = 3; s.Qishi = 4500; s.Jiezhi = 9000; s.Baifenbi = 20; s.Amount = 555; });
        }

        // Job 41: saving a salary record computes the income tax from the brackets (Qishi <= x < Jiezhi): from the template's
        // taxable pay, or with ShijiJishui from the actual income above the threshold (none when below it, also on a later save).
        [Theory]
        [InlineData(false, 3000, 0, 195)]
        [InlineData(false, 1500, 0, 45)]
        [InlineData(true, 0, 8000, 345)]
        [InlineData(true, 0, 3000, 0)]
        public void Salary_Save_ComputesIncomeTax(bool shiji, int jishuiGongzi, int gangweiGongzi, int tax)
        {
            Brackets();
            New<KoushuiQizhengdian>(k => k.Amount = 3500);
            var y = New<Yuangong>(e => e.Name = "王五");
            New<GongziZhangtao>(g => { g.Yuangong = y; g.ShijiJishui = shiji; g.JishuiGongzi = jishuiGongzi; });
            Os.CommitChanges();
            var pay = New<Gongzi>(g => { g.Yuangong = y; g.GangweiGongzi = gangweiGongzi; g.FafangRiqi = DateTime.Today; });
            Assert.Equal("GZ" + DateTime.Now.ToString("yyyyMMdd") + "0001", pay.NO);
            Os.CommitChanges();

            var saved = Reloaded(pay);
            Assert.Equal((decimal)tax, saved.Suodeshui);
            Assert.Equal(gangweiGongzi - tax, saved.ShijiYingfa);

            pay.GangweiGongzi = 0;
            Os.CommitChanges();
            Assert.Equal(shiji ? 0m : tax, Reloaded(pay).Suodeshui);
        }

        // Job 42: the employee lookup of a new salary template offers only employees without one (also when none exists yet, or
        // when the only template's employee was deleted).
        [Fact]
        public void SalaryTemplate_OffersOnlyEmployeesWithoutOne()
        {
            var a = New<Yuangong>(e => e.Name = "甲");
            New<Yuangong>(e => e.Name = "乙");
            Os.CommitChanges();
            Assert.Equal(2, New<GongziZhangtao>().DataSourceForYuangong.Count);
            Os.Rollback();

            New<GongziZhangtao>(g => g.Yuangong = a);
            Os.CommitChanges();
            var offered = Other().CreateObject<GongziZhangtao>().DataSourceForYuangong.Cast<Yuangong>();
            Assert.Equal(new[] { "乙" }, offered.Select(e => e.Name));

            Os.Delete(a);
            Os.CommitChanges();
            Assert.Equal(new[] { "乙" }, Other().CreateObject<GongziZhangtao>().DataSourceForYuangong.Cast<Yuangong>().Select(e => e.Name));
        }
    }
}
