/*
 * Drives the reports end to end in the Windows application and checks their output. Each test
 * seeds objects into its own object space and commits them. It then picks a report, either by name
 * in the Reports list or through a list's ShowInReport action. It answers the parameters popup by
 * setting its editors and pressing 预览, then reads the rows of the opened ReportPreviewForm's Table
 * by column caption. Records are dated just before, inside and just after March 2025 to prove each
 * filter's edges. Dispose closes the forms a test leaves open, so the next test finds only its own
 * previews.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Reports.Win;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using HR.Module.Bangong;
using HR.Module.Info;
using HR.Module.Kaoqin;
using HR.Module.Melviria;
using HR.Module.Renshi;
using HR.Module.Xinchou;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace HR.Tests
{
    // Jobs 4, 8 and 86-101: the reports run from the Reports item (or in place on a list) with their parameters popup, previewed as rows.
    public class ReportTests : AppTest
    {
        /// <summary>
        /// The seeding helpers create objects here; Preview commits it before each run so that the
        /// report sees the data.
        /// </summary>
        readonly ObjectSpace data;
        /// <summary>
        /// This is the fixed reference date; records placed a day before, inside and a month after
        /// it test where each filter starts and stops.
        /// </summary>
        static readonly DateTime March = new DateTime(2025, 3, 1);

        public ReportTests() { data = App.CreateObjectSpace(); }

        public override void Dispose()
        {
            // Closes every preview and every popup other than the main window; a popup's XAF
            // window is disposed before its form.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is ReportPreviewForm || f is XtraFormTemplateBase && ((XtraFormTemplateBase)f).Window != App.MainWindow).ToList())
            {
                var t = f as XtraFormTemplateBase;
                if (t != null) t.Window.Dispose();
                f.Dispose();
            }
            base.Dispose();
        }

        T New<T>(Action<T> init) { T o = data.CreateObject<T>(); init(o); return o; }
        Bumen Dept(string name) { return New<Bumen>(b => b.Name = name); }
        Yuangong Emp(string no, Bumen dept, Action<Yuangong> init = null) { return New<Yuangong>(y => { y.NO = no; y.Name = "员工" + no; y.Bumen = dept; if (init != null) init(y); }); }
        /// <summary>
        /// Fetches the same object into a fresh object space.
        /// </summary>
        T Get<T>(T o) { return App.CreateObjectSpace().GetObject(o); }

        // Fills the parameters popup through its editors, then presses 预览.
        static Action<Form> Parameters(params object[] propertyValues)
        {
            return f =>
            {
                var dv = (DetailView)((XtraFormTemplateBase)f).Window.View;
                // Arguments come as name and value pairs, so an odd count fails when the value is
                // read; with no arguments the popup is only confirmed.
                for (int i = 0; i < propertyValues.Length; i += 2)
                {
                    var editor = (PropertyEditor)dv.FindItem((string)propertyValues[i]);
                    // A persistent value belongs to the data object space, so it is fetched into
                    // the popup's own object space before the editor is given it.
                    object v = propertyValues[i + 1];
                    ((IBaseEdit)editor.Control).EditValue = v is PersistentBase ? dv.ObjectSpace.GetObject(v) : v;
                }
                Press("预览")(f);
            };
        }

        // Runs a report from the Reports item; returns the previewed rows (null when no preview opened).
        DataTable Preview(string report, params Action<Form>[] answers)
        {
            data.CommitChanges();
            var reports = (ListView)ShowNavigationItem("Reports");
            // Single throws unless exactly one report has the name, so report names must stay
            // unique.
            reports.CurrentObject = reports.CollectionSource.List.Cast<ReportData>().Single(r => r.Name == report);
            Answering(() => Run(Main, "ExecuteReport"), answers);
            Assert.Empty(App.Errors);
            // Earlier previews stay open until Dispose, so LastOrDefault takes the newest; null
            // means the run was refused or cancelled.
            ReportPreviewForm form = Application.OpenForms.OfType<ReportPreviewForm>().LastOrDefault();
            return form == null ? null : form.Table;
        }
        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, so a missing cell compares
        /// as "".
        /// </summary>
        static IEnumerable<string> Column(DataTable t, string caption) { return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[caption])); }

        // Job 4 and reports 87, 89-92, 94 (no parameters, no filter): the Reports item lists the 16 seeded reports, and each of
        // these shows every object of its data type, grouped where the layout groups.
        [Fact]
        public void ReportsWithoutParametersShowAllTheirObjects()
        {
            Bumen sales = Dept("销售部"), prod = Dept("生产部");
            // Only 001 is given a gender, so the second row in department order must show 男.
            Yuangong a = Emp("001", sales, y => y.Gender = Gender.Male), b = Emp("002", prod), c = Emp("003", sales);
            New<DiaogangDiaozhi>(d => { d.Yuangong = b; d.YidongRiqi = March; d.YidongLeixing = New<YidongLeixing>(l => l.Name = "调岗"); d.XinBumen = sales; d.XinZhiwei = New<Zhiwei>(z => { z.Name = "组长"; z.Bumen = sales; }); });
            New<GongzuoJingli>(g => { g.Yuangong = a; g.GongzuoDanwei = "某公司"; g.KaishiRiqi = new DateTime(2015, 7, 1); });
            New<ShehuiGuanxi>(s => { s.Yuangong = c; s.XingMing = "亲属"; s.Guanxi = New<ChengyuanGuanxi>(g => g.Name = "兄弟"); });
            New<Zhengjian>(z => { z.Yuangong = b; z.ZhengjianHao = "C123"; });
            New<Jianli>(j => { j.Xingming = "孙八"; j.ShifouLuyong = true; });

            // The Reports list holds 16 reports before any has been run.
            Assert.Equal(16, ((ListView)ShowNavigationItem("Reports")).CollectionSource.List.Count);
            Assert.Equal(new[] { "员工002" }, Column(Preview("岗位变动报表"), "员工姓名"));
            Assert.Equal(new[] { "某公司" }, Column(Preview("员工工作经历报表"), "工作单位"));
            DataTable basics = Preview("员工基础资料报表");
            // Rows are grouped by department with 生产部 first, so 002 comes before the two 销售部
            // employees, 001 and 003.
            Assert.Equal(new[] { "生产部", "销售部", "销售部" }, Column(basics, "部门"));
            Assert.Equal(new[] { "002", "001", "003" }, Column(basics, "工号"));
            Assert.Equal("男", Column(basics, "性别").ElementAt(1));
            Assert.Equal(new[] { "亲属" }, Column(Preview("员工社会关系报表"), "成员姓名"));
            Assert.Equal(new[] { "C123" }, Column(Preview("员工证件报表"), "证件号码"));
            DataTable pool = Preview("人才储备报表");
            Assert.Equal(new[] { "孙八" }, Column(pool, "姓名"));
            // The boolean ShifouLuyong is shown as 是.
            Assert.Equal(new[] { "是" }, Column(pool, "是否录用"));
        }

        // Report 86: the layout's filter keeps only employees who left.
        [Fact]
        public void LeaversListHoldsOnlyEmployeesWhoLeft()
        {
            Bumen d = Dept("生产部");
            Emp("001", d);
            // Only 002 has a leaving date; 001 must be filtered out by the layout.
            Emp("002", d, y => { y.LizhiRiqi = March; y.LizhiYuanyin = "个人原因"; });
            DataTable t = Preview("离职员工清单报表");
            Assert.Equal(new[] { "002" }, Column(t, "工号"));
            // Dates are shown in yyyy-MM-dd format.
            Assert.Equal(new[] { "2025-03-01" }, Column(t, "离职日期"));
        }

        // Report 93: the month's Gongzi only, grouped by department; an out-of-range year is refused and the popup asked again.
        [Fact]
        public void MonthlyPayrollHoldsThatMonthsGongziAndRefusesAnOutOfRangeYear()
        {
            Bumen d = Dept("生产部");
            // Salaries fall on 28 Feb, 1 Mar, 31 Mar and 1 Apr, each for its own employee numbered
            // by MMdd, so the work numbers show which days pass the month filter.
            foreach (DateTime day in new[] { March.AddDays(-1), March, March.AddDays(30), March.AddMonths(1) })
                New<Gongzi>(g => { g.Yuangong = Emp(day.ToString("MMdd"), d); g.FafangRiqi = day; g.GangweiGongzi = 3000; });
            DataTable t = Preview("月工资报表", Parameters("Year", 2025, "Month", 3));
            // Only the first and last days of March pass: 0301 and 0331.
            Assert.Equal(new[] { "0301", "0331" }, Column(t, "工号"));
            Assert.Equal(new[] { "生产部", "生产部" }, Column(t, "部门"));

            var reports = (ListView)ShowNavigationItem("Reports");
            reports.CurrentObject = reports.CollectionSource.List.Cast<ReportData>().Single(r => r.Name == "月工资报表");
            int previews = Application.OpenForms.OfType<ReportPreviewForm>().Count();
            // The year 1999 fails validation and the popup is shown again under the same caption;
            // the second answer then cancels it.
            List<string> texts = Answering(() => Run(Main, "ExecuteReport"), Parameters("Year", 1999), Press("取消"));
            Assert.Equal(new[] { "月工资报表", "月工资报表" }, texts);
            Assert.Contains("年份必须介于2000至2099之间", Assert.IsType<ValidationException>(Assert.Single(App.Errors)).Message);
            // The refused and then cancelled run adds no preview.
            Assert.Equal(previews, Application.OpenForms.OfType<ReportPreviewForm>().Count());
        }

        // Report 88: 工资单报表 is offered in place on the Gongzi list and shows the selected Gongzi of the chosen month.
        [Fact]
        public void PayslipsRunInPlaceForTheSelectedGongziOfTheMonth()
        {
            Bumen d = Dept("生产部");
            // Payslips fall on 1, 6 and 10 March and on 1 February, for employees 0301, 0306, 0310
            // and 0201.
            foreach (DateTime day in new[] { March, March.AddDays(5), March.AddDays(9), March.AddMonths(-1) })
                New<Gongzi>(g => { g.Yuangong = Emp(day.ToString("MMdd"), d); g.FafangRiqi = day; });
            data.CommitChanges();
            Start();
            ListView lv = ListViewOf<Gongzi>();
            // The in-place action offers only the reports bound to Gongzi, here just 工资单报表.
            var action = (SingleChoiceAction)Action(lv.Frame, "ShowInReport");
            Assert.Equal(new[] { "工资单报表" }, action.Items.Select(i => i.Caption));
            var grid = ((GridListEditor)lv.Editor).GridView;
            // A current row is set before the selection is cleared and rebuilt by hand.
            lv.CurrentObject = grid.GetRow(0);
            grid.ClearSelection();
            // Every row except 0306 is selected, so the February record 0201 is selected but lies
            // outside the month.
            for (int i = 0; i < grid.RowCount; i++) if (((Gongzi)grid.GetRow(i)).Yuangong.NO != "0306") grid.SelectRow(i);
            Assert.Equal(new[] { "工资单报表" }, Answering(() => action.DoExecute(action.Items[0]), Parameters("Year", 2025, "Month", 3)));
            Assert.Empty(App.Errors);
            DataTable t = Application.OpenForms.OfType<ReportPreviewForm>().Single().Table;
            // The selection leaves out 0306 and the month leaves out 0201, which leaves 0301 and
            // 0310.
            Assert.Equal(new[] { "0301", "0310" }, Column(t, "工号").OrderBy(s => s));
        }

        // Report 95: the month's piece-work records.
        [Fact]
        public void MonthlyPieceWorkHoldsThatMonthsRecords()
        {
            Yuangong y = Emp("001", Dept("生产部"));
            // Records fall on 28 Feb, 3 Mar and 1 Apr; only 3 March lies in the month.
            foreach (DateTime day in new[] { March.AddDays(-1), March.AddDays(2), March.AddMonths(1) })
                New<JijianShuju>(j => { j.Yuangong = y; j.JijianRiqi = day; j.Chanpin = "零件"; j.Shuliang = day.Day; });
            DataTable t = Preview("月计件工资报表", Parameters("Year", 2025, "Month", 3));
            Assert.Equal(new[] { "2025-03-03" }, Column(t, "计件日期"));
        }

        /// <summary>
        /// Creates one attendance result for an employee and a day, plus one item per initializer;
        /// each item starts with a 09:00–18:00 segment that the initializer may override.
        /// </summary>
        KaoqinJieguo Day(Yuangong y, DateTime day, params Action<KaoqinJieguoItem>[] items)
        {
            KaoqinJieguo k = New<KaoqinJieguo>(x => { x.Yuangong = y; x.GongzuoRi = day; });
            foreach (var init in items) New<KaoqinJieguoItem>(i => { i.KaoqinJieguo = k; i.ShangbanShijian = new TimeSpan(9, 0, 0); i.XiabanShijian = new TimeSpan(18, 0, 0); init(i); });
            return k;
        }

        // Report 97: overtime items of the chosen employee inside the date range.
        [Fact]
        public void OvertimeDetailHoldsTheEmployeesOvertimeItemsInTheRange()
        {
            Bumen d = Dept("生产部");
            Yuangong a = Emp("001", d), b = Emp("002", d);
            Action<KaoqinJieguoItem> overtime = i => { i.IsJiaban = true; i.JiabanXiaoshi = 2; };
            // On 2 March, 001 has one plain item and one overtime item; only the overtime item is
            // expected in the report.
            Day(a, March.AddDays(1), i => { }, overtime);
            // 21 March is after the 11 March end, and 002's day belongs to another employee, so
            // both drop out.
            Day(a, March.AddDays(20), overtime);
            Day(b, March.AddDays(1), overtime);
            DataTable t = Preview("加班明细报表", Parameters("BeginDate", March, "EndDate", March.AddDays(10), "Yuangong", a));
            Assert.Equal(new[] { "2025-03-02" }, Column(t, "工作日"));
            Assert.Equal(new[] { "001" }, Column(t, "工号"));
        }

        // Report 98: one row per employee and day in the range, with the day's segments and totals.
        [Fact]
        public void DailyAttendanceHasOneRowPerEmployeeAndDay()
        {
            Bumen d = Dept("生产部");
            Yuangong a = Emp("001", d), b = Emp("002", d);
            // 001's day has two segments, the second from 19:00 to 21:00; only the first is late,
            // by 5 minutes.
            Day(a, March, i => { i.QiandaoShijian = new TimeSpan(9, 5, 0); i.ChidaoFenzhong = 5; }, i => { i.ShangbanShijian = new TimeSpan(19, 0, 0); i.XiabanShijian = new TimeSpan(21, 0, 0); });
            Day(b, March.AddDays(1), i => i.ChidaoFenzhong = 10);
            // 1 April lies outside the range of 1 to 31 March.
            Day(a, March.AddMonths(1), i => { });
            DataTable t = Preview("考勤日报表", Parameters("BeginDate", March, "EndDate", March.AddDays(30)));
            Assert.Equal(new[] { "001", "002" }, Column(t, "工号"));
            // 002 never set a sign-in time, and it shows as 00:00.
            Assert.Equal(new[] { "09:05", "00:00" }, Column(t, "签到(1)"));
            // 002 has no second segment, so this cell is empty.
            Assert.Equal(new[] { "19:00", "" }, Column(t, "上班(2)"));
            Assert.Equal(new[] { "5", "10" }, Column(t, "迟到分钟"));
        }

        // Report 99: one employee's items of the month summed into one row.
        [Fact]
        public void MonthlyAttendanceSumsOneEmployeesItems()
        {
            Bumen d = Dept("生产部");
            Yuangong a = Emp("001", d), b = Emp("002", d);
            // In March, 001 is late 5 + 3 + 7 = 15 minutes and has 1 overtime hour; April's 100
            // minutes and 002's 50 fall outside the month and employee filters.
            Day(a, March.AddDays(1), i => { i.ChidaoFenzhong = 5; i.JiabanXiaoshi = 1; }, i => i.ChidaoFenzhong = 3);
            Day(a, March.AddDays(2), i => i.ChidaoFenzhong = 7);
            Day(a, March.AddMonths(1), i => i.ChidaoFenzhong = 100);
            Day(b, March.AddDays(1), i => i.ChidaoFenzhong = 50);
            DataTable t = Preview("考勤月报表", Parameters("Year", 2025, "Month", 3, "Bumen", d, "Yuangong", a));
            DataRow row = Assert.Single(t.Rows.Cast<DataRow>());
            Assert.Equal("员工001", row["姓名"]);
            Assert.Equal(15m, Convert.ToDecimal(row["迟到分钟"]));
            Assert.Equal(1m, Convert.ToDecimal(row["加班小时"]));
        }

        // Report 96: leavers counted per department and leaving type.
        [Fact]
        public void LeaverStatisticsCountPerDepartmentAndType()
        {
            Bumen sales = Dept("销售部"), prod = Dept("生产部");
            LizhiFangshi quit = New<LizhiFangshi>(l => l.Name = "辞职"), fired = New<LizhiFangshi>(l => l.Name = "辞退");
            // This gives four leavers: two 辞职 and one 辞退 in 销售部, and one 辞职 in 生产部.
            foreach (var p in new[] { Tuple.Create(sales, quit), Tuple.Create(sales, quit), Tuple.Create(sales, fired), Tuple.Create(prod, quit) })
                Emp("x", p.Item1, y => { y.LizhiRiqi = March; y.LizhiFangshi = p.Item2; });
            // This employee has no leaving date and must not be counted.
            Emp("y", prod);
            DataTable t = Preview("离职分类统计报表", Parameters());
            // Ordinal order puts 生 before 销 and 辞职 before 辞退, which fixes the expected sequence.
            Assert.Equal(new[] { "生产部/辞职/1", "销售部/辞职/2", "销售部/辞退/1" },
                t.Rows.Cast<DataRow>().Select(r => r["部门"] + "/" + r["离职方式"] + "/" + r["数量"]).OrderBy(s => s, StringComparer.Ordinal));
        }

        // Report 100: leave of the chosen type that starts, ends or lasts through the range.
        [Fact]
        public void LeaveDetailHoldsLeaveOfTheTypeOverlappingTheRange()
        {
            Yuangong y = Emp("001", Dept("生产部"));
            QingjiaLeixing personal = New<QingjiaLeixing>(l => l.Mingcheng = "事假"), sick = New<QingjiaLeixing>(l => l.Mingcheng = "病假");
            Func<string, QingjiaLeixing, DateTime, DateTime, Qingjia> leave = (no, type, from, to) => New<Qingjia>(q => { q.NO = no; q.Yuangong = y; q.Leixing = type; q.KaishiShijian = from; q.JieshuShijian = to; });
            leave("Q1", personal, March.AddDays(-2), March.AddDays(1));
            leave("Q2", personal, March.AddDays(5), March.AddDays(6));
            leave("Q3", sick, March.AddDays(5), March.AddDays(6));
            leave("Q4", personal, March.AddDays(20), March.AddDays(21));
            leave("Q5", personal, March.AddDays(-1), March.AddDays(20));
            // The range is 1 to 11 March: Q1 (27 Feb to 2 Mar) ends inside it, Q2 lies inside it
            // and Q5 (28 Feb to 21 Mar) spans it. Q3 is sick leave, and Q4 starts after the range
            // ends.
            DataTable t = Preview("请假明细报表", Parameters("BeginDate", March, "EndDate", March.AddDays(10), "QingjiaLeixing", personal));
            Assert.Equal(new[] { "Q1", "Q2", "Q5" }, Column(t, "请假单号").OrderBy(s => s));
        }

        // Report 101: swap items of the department's staff whose original or new date is inside the range.
        [Fact]
        public void ShiftSwapDetailHoldsTheDepartmentsItemsInTheRange()
        {
            Bumen sales = Dept("销售部"), prod = Dept("生产部");
            // Each swap item gets its own header, which carries the number and the employee.
            Func<string, Yuangong, DateTime, DateTime, DiaobanTiaoxiuItem> swap = (no, y, from, to) =>
                New<DiaobanTiaoxiuItem>(i => { i.DiaobanTiaoxiu = New<DiaobanTiaoxiu>(s => { s.NO = no; s.Yuangong = y; }); i.YuanRiqi = from; i.XinRiqi = to; });
            Yuangong a = Emp("001", prod), b = Emp("002", sales);
            // D1's new date, 3 March, is in range for a 生产部 employee; D2's dates both come before
            // the range, and D3 belongs to 销售部.
            swap("D1", a, March.AddDays(-5), March.AddDays(2));
            swap("D2", a, March.AddDays(-5), March.AddDays(-4));
            swap("D3", b, March.AddDays(2), March.AddDays(3));
            DataTable t = Preview("调班调休明细报表", Parameters("BeginDate", March, "EndDate", March.AddDays(10), "Bumen", prod));
            Assert.Equal(new[] { "D1" }, Column(t, "调班调休单号"));
        }

        // Job 8: the rights check runs before the preview on the layout's data type (for the DataTable reports the placeholder class):
        // a user with full rights on Yuangong previews 员工基础资料报表 but is refused 离职分类统计报表 with the message.
        [Fact]
        public void UserWithoutRightsOnTheReportDataTypeGetsTheMessageAndNoPreview()
        {
            var role = New<Role>(r => r.Name = "人事");
            // The role has full rights on Yuangong, but only read and navigate on ReportData, and
            // nothing on the class behind the DataTable reports.
            role.AddPermission(new ObjectAccessPermission(typeof(Yuangong), ObjectAccess.Read | ObjectAccess.Write | ObjectAccess.Create | ObjectAccess.Delete | ObjectAccess.Navigate));
            role.AddPermission(new ObjectAccessPermission(typeof(ReportData), ObjectAccess.Read | ObjectAccess.Navigate));
            New<User>(u => { u.UserName = "hr"; u.Roles.Add(role); });
            data.CommitChanges();
            // Logs in as hr with an empty password.
            Start("hr", "");
            var reports = (ListView)ShowNavigationItem("Reports");
            reports.CurrentObject = reports.CollectionSource.List.Cast<ReportData>().Single(r => r.Name == "离职分类统计报表");
            // The parameters popup is still shown first; the rights message follows and is
            // dismissed with OK.
            Assert.Equal(new[] { "离职分类统计报表", "您没有访问该报表的权限！请联系管理员" }, Answering(() => Run(Main, "ExecuteReport"), Parameters(), Press("OK")));
            Assert.Empty(Application.OpenForms.OfType<ReportPreviewForm>());
            // The same user can still preview a report whose data type is Yuangong.
            Assert.NotNull(Preview("员工基础资料报表"));
        }
    }
}
