/*
 * Exercises the personnel objects for organisation, employees, transfers, contracts and insurance
 * against the test store. Each test builds objects in the shared object space Os and commits them.
 * It then reads them back through Other or Reloaded, so the assertions check what was saved. A
 * refusal shows up in one of two ways: a setter throws a UserFriendlyException, or the message of
 * a failed save is found in what Refused returns.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using HR.Module;
using HR.Module.Info;
using HR.Module.Renshi;
using HR.Module.Xinchou;
using Xunit;

namespace HR.Tests
{
    public class RenshiTests : StoreTest
    {
        // Job 24: departments and positions form trees; a department's staff includes its sub-departments' staff.
        [Fact]
        public void Organisation_SavesTrees_AndDepartmentStaffIncludesSubDepartments()
        {
            // Only the root department is given the company; the sub-department is expected
            // further down to report it through its parent.
            var company = New<QiyeXinxi>(q => q.Name = "总公司");
            var root = New<Bumen>(b => { b.Name = "总部"; b.QiyeXinxi = company; });
            var sub = New<Bumen>(b => { b.Name = "研发部"; b.Parent = root; });
            var level = New<ZhiweiJibie>();
            var head = New<Zhiwei>(z => { z.Name = "经理"; z.Bumen = root; z.ZhiweiJibie = level; });
            var dev = New<Zhiwei>(z => { z.Name = "工程师"; z.Bumen = sub; z.Parent = head; });
            // 张三 sits in the sub-department and 李四 in the root, so the root's Yuangongs must hold
            // both.
            Employee("张三", y => y.Bumen = sub);
            Employee("李四", y => y.Bumen = root);
            Os.CommitChanges();

            var r = Reloaded(root);
            Assert.Equal("研发部", r.Children.Single().Name);
            Assert.Equal("总公司", r.Children.Single().QiyeXinxi.Name);
            // Ordinal order compares code points, and 张 (U+5F20) comes before 李 (U+674E), which
            // fixes the expected order whatever order the store returns.
            Assert.Equal(new[] { "张三", "李四" }, r.Yuangongs.Cast<Yuangong>().Select(y => y.Name).OrderBy(n => n, StringComparer.Ordinal));
            // dev belongs to the sub-department while its parent position belongs to the root, so
            // a position tree may span departments.
            Assert.Equal("经理", Reloaded(dev).Parent.Name);
        }

        [Fact]
        public void Organisation_RefusesCircularParents_AndAPositionWithoutDepartment()
        {
            var root = Dept("总部");
            var sub = New<Bumen>(b => { b.Name = "研发部"; b.Parent = root; });
            var head = Post("经理", root);
            var dev = New<Zhiwei>(z => { z.Name = "工程师"; z.Bumen = root; z.Parent = head; });
            // sub already has root as parent, so making sub the root's parent would close a loop
            // and the setter itself must throw; the same holds for positions.
            Assert.Throws<UserFriendlyException>(() => root.Parent = sub);
            Assert.Throws<UserFriendlyException>(() => head.Parent = dev);
            // This is refused by the save's validation rather than by a setter, and the message is
            // found among the refusals.
            Post("无部门", null);
            Assert.Contains("请选择部门", Refused());
        }

        // Job 27: the attendance password is stored encrypted (also when saved again), the birthday key is stored, and the aliases answer queries.
        [Fact]
        public void Employee_Save_EncryptsPassword_StoresBirthday_AndAliasesFilter()
        {
            // The birthday 1990-03-07 is expected to give the keys '0307' (month and day) and '3'
            // (month without a leading zero) that are queried below.
            var y = Employee("王五", e => { e.KaoqinMima = "1234"; e.KaoqinZhanghao = "001"; e.ChushengNianyue = new DateTime(1990, 3, 7); });
            // 赵六 has a leaving date and a contract end date, the two facts that the IsLizhi and
            // IsWeiQianHetong aliases answer.
            var gone = Employee("赵六", e => { e.LizhiRiqi = DateTime.Today; e.HetongZhongzhi = DateTime.Today.AddYears(1); });
            Os.CommitChanges();
            // After the commit, the in-memory property holds the 3DES ciphertext of 1234.
            Assert.Equal(SecurityHelper.Encrypt3DES("1234"), y.KaoqinMima);
            // This unrelated change forces a second save of the already encrypted value; reading
            // 1234 in a fresh object space proves it was not encrypted twice.
            y.Dianhua = "123";
            Os.CommitChanges();

            var os = Other();
            Assert.Equal("1234", os.GetObject(y).KaoqinMima);
            Assert.Equal("王五", os.FindObject<Yuangong>(CriteriaOperator.Parse("ChushengYueRi = '0307' AND ChushengYue = '3'")).Name);
            // 王五 has no leaving date and no contract dates, so he counts as still employed and
            // without a signed contract.
            Assert.Equal("王五", os.FindObject<Yuangong>(CriteriaOperator.Parse("IsLizhi = false AND IsWeiQianHetong = true")).Name);
            Assert.Equal("赵六", os.FindObject<Yuangong>(CriteriaOperator.Parse("IsLizhi = true AND IsWeiQianHetong = false")).Name);
        }

        // Unique rules of jobs 27, 38 and 42 refuse a second record with the same key; empty keys are not compared.
        [Theory]
        [InlineData("KaoqinZhanghao", "已存在相同考勤账号，请修改")]
        [InlineData("CanbaoYuangong", "一位员工只能设定一份参保记录。该员工已经设定过了，不能重复设定！")]
        [InlineData("GongziZhangtao", "一个员工仅可以创建一个工资账套")]
        public void UniqueRules_RefuseADuplicate(string rule, string message)
        {
            // 甲 and 乙 are committed with no attendance account, so two empty keys must pass the
            // uniqueness rule.
            var a = Employee("甲");
            Employee("乙");
            Os.CommitChanges();
            Action add = () => Employee("丙", y => y.KaoqinZhanghao = "007");
            // For the insurance and payroll rules, the key is the employee, so each call binds the
            // new record to the same employee 甲.
            if (rule == "CanbaoYuangong") add = () => New<CanbaoYuangong>(c => c.Yuangong = a);
            if (rule == "GongziZhangtao") add = () => New<GongziZhangtao>(g => g.Yuangong = a);
            // The first record commits; the identical second one must then be refused with the
            // rule's message.
            add();
            Os.CommitChanges();
            add();
            Assert.Contains(message, Refused());
        }

        // Job 33: a transfer keeps the old department, position and level; with GengxinYuangong it moves the employee.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Transfer_UpdatesEmployeeOnlyWhenAsked(bool gengxin)
        {
            Bumen a = Dept("甲部"), b = Dept("乙部");
            Zhiwei za = Post("甲岗", a), zb = Post("乙岗", b);
            // The levels hang on the positions rather than on the employee, so the original level
            // recorded must come from za.
            za.ZhiweiJibie = New<ZhiweiJibie>(j => j.Name = "初级");
            zb.ZhiweiJibie = New<ZhiweiJibie>(j => j.Name = "高级");
            var y = Employee("王五", e => { e.Bumen = a; e.Zhiwei = za; });
            Os.CommitChanges();
            var move = New<DiaogangDiaozhi>(d =>
            {
                d.Yuangong = y; d.YidongLeixing = New<YidongLeixing>(l => l.Name = "调岗");
                d.XinBumen = b; d.XinZhiwei = zb; d.GengxinYuangong = gengxin;
            });
            Os.CommitChanges();

            var moved = Reloaded(move);
            // The original department, position and level are taken from the employee as he stood
            // before the move, whether or not he is moved.
            Assert.Equal("甲部", moved.YuanBumen.Name);
            Assert.Equal("甲岗", moved.YuanZhiwei.Name);
            Assert.Equal("初级", moved.YuanZhiweiJibie.Name);
            // Only when GengxinYuangong is set does the saved transfer move the employee to 乙部 and
            // 乙岗.
            Assert.Equal(gengxin ? "乙部" : "甲部", moved.Yuangong.Bumen.Name);
            Assert.Equal(gengxin ? "乙岗" : "甲岗", moved.Yuangong.Zhiwei.Name);
        }

        // Job 35: a new contract is numbered HTyyyyMMdd####, dated today, and with GengxinYuangong sets the employee's contract dates.
        [Fact]
        public void Contract_IsNumbered_AndUpdatesEmployee()
        {
            var y = Employee("王五");
            var end = DateTime.Today.AddYears(3);
            var first = New<Hetong>(h => { h.Yuangong = y; h.KaishiRiqi = DateTime.Today; h.JieshuRiqi = end; h.GengxinYuangong = true; });
            // No contract has been saved yet today, so the sequence after the date starts at 0001.
            string today = DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal("HT" + today + "0001", first.NO);
            Assert.Equal(DateTime.Today, first.QiandingRiqi.Date);
            // ZhongzhiRiqi is expected to take the value of JieshuRiqi.
            Assert.Equal(end, first.ZhongzhiRiqi);
            Os.CommitChanges();

            var os = Other();
            // The second object space sees the committed 0001 and continues with 0002.
            Assert.Equal("HT" + today + "0002", os.CreateObject<Hetong>().NO);
            var e = os.GetObject(y);
            Assert.Equal(DateTime.Today, e.HetongKaishi);
            Assert.Equal(end, e.HetongZhongzhi);
            // Once contract dates are set on the employee, he no longer counts as having no signed
            // contract.
            Assert.False(e.IsWeiQianHetong);
        }

        // Issue 14: a renewal's "-2" suffix does not break the numbering of the next new contract.
        [Fact]
        public void Contract_NumberAfterARenewal()
        {
            string today = DateTime.Now.ToString("yyyyMMdd");
            // The only stored number ends in 0001-2; the next new number must still be 0002, so
            // the counter has to read the number without the suffix.
            New<Hetong>(h => { h.Yuangong = Employee("王五"); h.NO = "HT" + today + "0001-2"; });
            Os.CommitChanges();
            Assert.Equal("HT" + today + "0002", Other().CreateObject<Hetong>().NO);
        }

        // Job 38: an insurance plan sums its items' personal share; an enrolled employee counts as insured.
        [Fact]
        public void Insurance_PlanSumsItems_AndEnrolmentMarksEmployee()
        {
            var plan = New<BaoxianZhangtao>(p => p.Name = "标准");
            // The two items give the plan a personal total of 100.5 + 200 = 300.5.
            plan.ZhangtaoXiangmuMX.Add(New<BaoxianZhangtaoXiangmu>(x => x.GerenZhifu = 100.5m));
            plan.ZhangtaoXiangmuMX.Add(New<BaoxianZhangtaoXiangmu>(x => x.GerenZhifu = 200m));
            var y = Employee("王五");
            Employee("赵六");
            New<CanbaoYuangong>(c => { c.Yuangong = y; c.BaoxianZhangtao = plan; });
            Os.CommitChanges();

            var os = Other();
            Assert.Equal(300.5m, os.GetObject(plan).GerenZhifu_SUM);
            var e = os.GetObject(y);
            Assert.True(e.IsCanbao);
            // The enrolment's personal contribution is expected to take the plan's total of 300.5.
            Assert.Equal(300.5m, e.CanbaoYuangongMX.Single().GeRenJiaofei);
            // Only 王五 is enrolled, so 赵六 is the single employee that the IsCanbao = false filter
            // returns.
            Assert.Equal("赵六", os.GetObjects<Yuangong>(CriteriaOperator.Parse("IsCanbao = false")).Single().Name);
        }
    }
}
