using System;
using HR.Module.Bangong;
using HR.Module.Peixun;
using Xunit;

namespace HR.Tests
{
    public class OfficeTests : StoreTest
    {
        // Job 81: a training record counts its days from start to end.
        [Fact]
        public void Training_CountsDays()
        {
            var t = New<PeixunJilu>(p => { p.Yuangong = Employee("王五"); p.KaishiRiqi = new DateTime(2024, 3, 1); p.JieshuRiqi = new DateTime(2024, 3, 5); });
            Os.CommitChanges();
            var saved = Reloaded(t);
            Assert.Equal(4m, saved.Tianshu);
            Assert.Equal("王五", saved.Yuangong.Name);
        }

        // Job 82: a dormitory charge is (end reading - start reading) x unit price, whichever field is typed last.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DormitoryCharge_IsReadingsTimesPrice(bool priceFirst)
        {
            var fee = New<SusheFeiyong>(f => f.Sushe = New<Sushe>());
            if (priceFirst) fee.Danjia = 0.5m;
            fee.KaishiDushu = 100m;
            fee.JieshuDushu = 160m;
            if (!priceFirst) fee.Danjia = 0.5m;
            Os.CommitChanges();
            var saved = Reloaded(fee);
            Assert.Equal(60m, saved.Shuliang);
            Assert.Equal(30m, saved.Amount);
        }
    }
}
