/*
 * Personnel UI tests, plus Ui, which plays the user at the modal forms a job opens. Ui.Answering
 * runs an action while a timer picks up each new modal form and records its text. It then either
 * accepts a message box or hands the form to the next scripted answer. Pick, Select and Names
 * drive and read list views by the names of their rows, and Shows captures the view an action
 * hands on. PersonnelTests seeds data through Data, opens lists by navigation id on Main, runs the
 * job, and checks the collected texts and what fresh object spaces read from the store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;
using HR.Module.Info;
using HR.Module.Melviria;
using HR.Module.Renshi;
using HR.Module.Win.UserControls;
using HR.Module.Xinchou;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;

namespace HR.Tests
{
    // The user at the modal forms a job opens (popup windows, dialogs, message boxes), driven through the forms' own controls.
    static class Ui
    {
        // Runs act and answers the modal forms it opens, in order; returns their texts (a message box's message, else the title).
        public static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            // A WinForms Timer ticks on the UI thread, so it keeps firing while act is blocked
            // inside a modal form's message loop; each tick handles at most one new form.
            var texts = new List<string>();
            // A form stays open across ticks; seen keeps it from being recorded or answered twice.
            var seen = new HashSet<Form>();
            int answered = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The last open form that is modal, visible and not yet seen, which is the newest
                // dialog.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                // Forms with a private msgbox_text field count as message boxes and report that
                // text; any other form reports its title.
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(message != null ? (string)message.GetValue(f) : f.Text);
                // Message boxes are always accepted with OK. Other forms go to the answers in
                // turn. Once the answers run out, the form is cancelled and its entry becomes
                // "unexpected: " plus its title, so the comparison of texts shows which form was
                // not foreseen.
                if (message != null) f.DialogResult = DialogResult.OK;
                else if (answered < answers.Length) answers[answered++](f);
                else { texts[texts.Count - 1] = "unexpected: " + f.Text; f.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            // Disposing in finally stops the ticks once act returns, even when it throws, so no
            // later job is answered by this call.
            try { act(); } finally { timer.Dispose(); }
            return texts;
        }
        /// <summary>
        /// Searches all nested controls; Single throws when the name matches no control or several.
        /// </summary>
        public static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true).Single(); }
        public static void Choose(ComboBox box, string text) { box.SelectedIndex = box.FindStringExact(text); }
        // A click on any control (link labels have no PerformClick).
        public static void Click(Control c)
        {
            var b = c as Button;
            if (b != null) b.PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The form must be an XtraFormTemplateBase whose window shows a list view; either cast
        /// throws otherwise.
        /// </summary>
        public static ListView ViewOf(Form f) { return (ListView)((XtraFormTemplateBase)f).Window.View; }
        /// <summary>
        /// Sorted by code point, so 丙 (U+4E19), 乙 (U+4E59) and 甲 (U+7532) come out in that order,
        /// as the assertions expect.
        /// </summary>
        public static List<string> Names(ListView lv) { return lv.CollectionSource.List.Cast<object>().Select(NameOf).OrderBy(n => n, StringComparer.Ordinal).ToList(); }
        /// <summary>
        /// Any object that is neither Yuangong nor Jianli is taken as YuangongGuanzhu; another type
        /// makes the last cast throw.
        /// </summary>
        static string NameOf(object o) { return o is Yuangong ? ((Yuangong)o).Name : o is Jianli ? ((Jianli)o).Xingming : ((YuangongGuanzhu)o).Yuangong.Name; }
        // Selects the rows of a list view whose names are given (as with Ctrl+click).
        public static void Select(ListView lv, params string[] names)
        {
            // Selection is cleared first, so only the named rows end up selected; rows are matched
            // by name, not by position.
            var grid = ((GridListEditor)lv.Editor).GridView;
            grid.ClearSelection();
            for (int i = 0; i < grid.RowCount; i++) if (names.Contains(NameOf(grid.GetRow(i)))) grid.SelectRow(i);
        }
        // Answers a popup list: notes what it lists, selects the named rows and accepts.
        public static Action<Form> Pick(List<string> listed, params string[] names)
        {
            // With listed null the list is not recorded. The first WinForms Button captioned 确定
            // anywhere in the form accepts the choice.
            return f =>
            {
                ListView lv = ViewOf(f);
                if (listed != null) listed.AddRange(Names(lv));
                Select(lv, names);
                AllControls(f).OfType<Button>().First(b => b.Text == "确定").PerformClick();
            };
        }
        /// <summary>
        /// Depth first: each control comes before its own children.
        /// </summary>
        static IEnumerable<Control> AllControls(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x))); }
        // The view a handler hands to ShowViewParameters when the action runs.
        public static View Shows(ActionBase action, Action run)
        {
            View shown = null;
            EventHandler<ActionBaseEventArgs> h = (s, e) => shown = e.ShowViewParameters.CreatedView;
            action.Executed += h;
            try { run(); } finally { action.Executed -= h; }
            return shown;
        }
    }

    public class PersonnelTests : AppTest
    {
        /// <summary>
        /// Read once, so every test of the class compares against the same date.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;
        /// <summary>
        /// Sunday's 0 is taken as 7, so weeks run Monday to Sunday: on a Sunday Monday is Today -
        /// 6, on a Wednesday (3) Today - 2.
        /// </summary>
        static DateTime Monday { get { int d = (int)Today.DayOfWeek; return Today.AddDays(1 - (d == 0 ? 7 : d)); } }

        ObjectSpace Data(Action<ObjectSpace> fill) { ObjectSpace os = App.CreateObjectSpace(); fill(os); os.CommitChanges(); return os; }
        static Yuangong Employee(ObjectSpace os, string name, Action<Yuangong> init = null)
        {
            var y = os.CreateObject<Yuangong>(); y.Name = name; if (init != null) init(y); return y;
        }
        /// <summary>
        /// Each call uses a fresh object space, so only committed data is found.
        /// </summary>
        T Stored<T>(string criteria, params object[] p) { return App.CreateObjectSpace().FindObject<T>(CriteriaOperator.Parse(criteria, p)); }
        IList<T> AllStored<T>() { return App.CreateObjectSpace().GetObjects<T>(); }
        ListView List(string navId) { return (ListView)ShowNavigationItem(navId); }

        /// <summary>
        /// The home control, found in Main's detail view by the item id DetailViewItem_Home; Main
        /// must be showing that detail view.
        /// </summary>
        xuc_Home Home
        {
            get { return (xuc_Home)((DetailView)Main.View).GetItems<ControlDetailItem>().Single(i => i.Id == "DetailViewItem_Home").Control; }
        }

        // Job 18: 绩效 only tells that the trial edition lacks the function (no dongle).
        [Fact]
        public void Home_PerformanceButton_SaysTheProfessionalEditionIsNeeded()
        {
            ((Form)Main.Template).Show();
            // Exactly one modal must appear: a message box with this text.
            Assert.Equal(new[] { "该功能需要专业版本才提供。" }, Ui.Answering(() => Ui.Click(Home.btn_Jixiao)));
        }

        // Jobs 20-22: the reminder links open their filtered lists in modal windows.
        [Fact]
        public void Home_ReminderLinks_OpenTheFilteredLists()
        {
            Data(os =>
            {
                // 本周 has its birthday on this week's Monday and a contract ending in 29 days. 下周
                // is a week later with 30 days, and 已到期 ended yesterday. Only 本周 is expected in
                // both lists, so 30 days out is already outside the window.
                Employee(os, "本周", y => { y.ChushengNianyue = Monday.AddYears(-30); y.HetongZhongzhi = Today.AddDays(29); });
                Employee(os, "下周", y => { y.ChushengNianyue = Monday.AddDays(7).AddYears(-30); y.HetongZhongzhi = Today.AddDays(30); });
                Employee(os, "已到期", y => y.HetongZhongzhi = Today.AddDays(-1));
                var g = os.CreateObject<YuangongGuanzhu>(); g.Yuangong = os.FindObject<Yuangong>(CriteriaOperator.Parse("Name = '下周'")); g.FashengRiqi = DateTime.Now;
                // One second before today's midnight is yesterday, so only the entry dated now
                // should show in today's list.
                var old = os.CreateObject<YuangongGuanzhu>(); old.Yuangong = g.Yuangong; old.FashengRiqi = Today.AddSeconds(-1);
            });
            var lists = new List<string>();
            // Records the view id and the listed names, then closes the window so Answering's act
            // can return.
            Action<Form> note = f => { lists.Add(ViewId(f) + ":" + string.Join(",", Ui.Names(Ui.ViewOf(f)))); f.Close(); };
            Ui.Answering(() => Ui.Click(Home.link_Shengri_Week), note);
            Ui.Answering(() => Ui.Click(Home.link_HetongTixing_30Days), note);
            Ui.Answering(() => Ui.Click(Home.link_YuangongGuanzhu_Today), note);
            Assert.Equal(new[] { "Yuangong_ListView_Filter_Shengri_Week:本周", "Yuangong_ListView_Filter_Hetong_30Days:本周", "YuangongGuanzhu_ListView_Filter_Today:下周" }, lists);
        }
        static string ViewId(Form f) { return Ui.ViewOf(f).Id; }

        // Job 24: a display order typed into a department's detail view is saved with 保存 (without leaving the field).
        [Fact]
        public void Department_TypedDisplayOrder_IsSaved()
        {
            Start();
            DetailView dv = NewDetailView<Bumen>(b => b.Name = "财务部");
            ((SpinEdit)((PropertyEditor)dv.FindItem("Y")).Control).Text = "5";
            // The spin editor's Text was set without leaving the field; the stored 5 shows that
            // Save takes the editor's value into Y.
            Run(dv.Frame, "Save");
            Assert.Equal(5, Stored<Bumen>("Name = '财务部'").Y);
        }

        // Job 29: 由人才储备导入 (popup on the employee list) and 加入员工资料 (on the talent pool list) make employees of local résumés.
        [Fact]
        public void TalentPool_ResumesBecomeEmployees_FromBothActions()
        {
            // Three résumés, each with a phone of 139 followed by the name, which the imported
            // employee must carry.
            Data(os => { foreach (string n in new[] { "甲", "乙", "丙" }) { var j = os.CreateObject<Jianli>(); j.Xingming = n; j.Shouji = "139" + n; } });
            ListView employees = List("Yuangong_ListView");
            var listed = new List<string>();
            // The popup title comes first, then the summary message box; Pick selects 甲 and 乙 and
            // notes what the popup lists.
            Assert.Equal(new[] { "选择简历", "本次成功加入到员工资料2份，失败0份。" }, Ui.Answering(
                () => ((PopupWindowShowAction)Action(Main, "DaoruYuangongZiliaoFromJianli_popupWindowShowAction")).DoExecute(), Ui.Pick(listed, "甲", "乙")));
            Assert.Equal(new[] { "丙", "乙", "甲" }, listed);
            Assert.Equal(new[] { "乙", "甲" }, Ui.Names(employees));
            // An imported employee gets today as RuzhiRiqi and the résumé's phone.
            Assert.Equal(Today, Stored<Yuangong>("Name = '甲'").RuzhiRiqi);
            Assert.Equal("139甲", Stored<Yuangong>("Name = '甲'").Shouji);

            ListView pool = List("Jianli_ListView");
            // The second route: rows are selected in the résumé list and the simple action is run
            // on Main.
            Ui.Select(pool, "丙");
            Assert.Equal(new[] { "本次成功加入到员工资料1份，失败0份。" }, Ui.Answering(() => Run(Main, "JiaruYuangongFromJianli_simpleAction")));
            Assert.NotNull(Stored<Yuangong>("Name = '丙'"));
        }

        // Job 29, trial edition: no import may take the employees past 50; the refused run adds nobody.
        [Fact]
        public void TalentPool_Import_StopsAtTheTrialCapOf50()
        {
            // 49 employees plus two résumés: importing both would make 51, above the cap of 50.
            Data(os =>
            {
                for (int i = 0; i < 49; i++) Employee(os, "员工" + i);
                foreach (string n in new[] { "甲", "乙" }) os.CreateObject<Jianli>().Xingming = n;
            });
            const string refused = "试用版本下只能添加50条员工记录，您本次操作无效！\r\n\r\n本次相关信息：系统已有员工记录49条，本次计划导入员工记录2条，已超出限定。";
            List("Yuangong_ListView");
            // The popup route is refused after the list is answered; the message box text carries
            // both counts.
            Assert.Equal(new[] { "选择简历", refused }, Ui.Answering(
                () => ((PopupWindowShowAction)Action(Main, "DaoruYuangongZiliaoFromJianli_popupWindowShowAction")).DoExecute(), Ui.Pick(null, "甲", "乙")));
            Ui.Select(List("Jianli_ListView"), "甲", "乙");
            Assert.Equal(new[] { refused }, Ui.Answering(() => Run(Main, "JiaruYuangongFromJianli_simpleAction")));
            // Neither refused run added anybody.
            Assert.Equal(49, AllStored<Yuangong>().Count);

            // Main still shows the résumé list opened above; one import makes exactly 50, which is
            // allowed.
            Ui.Select((ListView)Main.View, "甲");
            Assert.Equal(new[] { "本次成功加入到员工资料1份，失败0份。" }, Ui.Answering(() => Run(Main, "JiaruYuangongFromJianli_simpleAction")));
            Assert.Equal(50, AllStored<Yuangong>().Count);
        }

        // Job 30: 生日提醒 narrows the employee list to today's, this week's (Monday to Sunday) or this month's birthdays.
        [Fact]
        public void EmployeeList_BirthdayFilter()
        {
            // 本周 is Monday unless today is Monday, then Tuesday, so it never equals today. 别月 is
            // six months away. 本月 is the first day of this month outside this week, for example
            // the 8th when the week covers the 1st to the 7th.
            var birthdays = new Dictionary<string, DateTime>
            {
                { "今天", Today }, { "本周", Today == Monday ? Monday.AddDays(1) : Monday }, { "别月", Today.AddMonths(6) },
                { "本月", Enumerable.Range(0, 31).Select(d => Today.AddDays(1 - Today.Day + d)).First(d => d < Monday || d > Monday.AddDays(6)) },
            };
            // Birth years are 30 years back, so the filters must match on month and day.
            Data(os => { foreach (var b in birthdays) Employee(os, b.Key, y => y.ChushengNianyue = b.Value.AddYears(-30)); });
            ListView lv = List("Yuangong_ListView");
            // Expected names come from the same condition applied to the seeded dates, so the
            // expectation follows today's place in the week and month.
            Func<Func<DateTime, bool>, List<string>> having = p => birthdays.Where(b => p(b.Value)).Select(b => b.Key).OrderBy(n => n, StringComparer.Ordinal).ToList();
            Func<string, List<string>> filtered = choice => { Run(Main, "FilterYuangongShengri_singleChoiceAction", choice); return Ui.Names(lv); };
            Assert.Equal(having(d => d == Today), filtered("当天生日"));
            Assert.Equal(having(d => d >= Monday && d <= Monday.AddDays(6)), filtered("本周生日"));
            Assert.Equal(having(d => d.Month == Today.Month), filtered("本月生日"));
            // 不限 lifts the filter, showing all four.
            Assert.Equal(4, filtered("不限").Count);
        }

        // Jobs 31-32: 合同到期提醒 filters on the contract end and on the end of probation (today, this month, the next 30 days).
        [Fact]
        public void EmployeeList_ContractAndProbationExpiryFilters()
        {
            Data(os =>
            {
                // A's contract and B's probation end today; C's both end in 29 days, D's in 30.
                // The 30-day choices expect C but not D, so day 30 is outside the window.
                Employee(os, "A", y => { y.HetongZhongzhi = Today; y.ShiyongJieshuRiqi = Today.AddMonths(2); });
                Employee(os, "B", y => { y.HetongZhongzhi = Today.AddMonths(2); y.ShiyongJieshuRiqi = Today; });
                Employee(os, "C", y => { y.HetongZhongzhi = Today.AddDays(29); y.ShiyongJieshuRiqi = Today.AddDays(29); });
                Employee(os, "D", y => { y.HetongZhongzhi = Today.AddDays(30); y.ShiyongJieshuRiqi = Today.AddDays(30); });
            });
            ListView lv = List("Yuangong_ListView");
            Func<string, string> filtered = choice => { Run(Main, "FilterHetongDaoqi_singleChoiceAction", choice); return string.Join(",", Ui.Names(lv)); };
            // C and D count for the month only when their dates fall in it. For example, on the
            // 1st of a 31-day month day +29 is the 30th and +30 the 31st, so both count.
            Func<string, string> laterThisMonth = first => first + (Today.AddDays(29).Month == Today.Month ? ",C" : "") + (Today.AddDays(30).Month == Today.Month ? ",D" : "");
            Assert.Equal("A", filtered("该日合同到期的员工"));
            Assert.Equal(laterThisMonth("A"), filtered("该月合同到期的员工"));
            Assert.Equal("A,C", filtered("30天内合同到期的员工"));
            Assert.Equal("B", filtered("该日试用期到期的员工"));
            Assert.Equal(laterThisMonth("B"), filtered("该月试用期到期的员工"));
            Assert.Equal("B,C", filtered("30天试用期到期的员工"));
            Assert.Equal("A,B,C,D", filtered("全部员工"));
        }

        // Job 33: a transfer keeps the employee's old department and post; saved with 是否更新员工资料 it moves the employee.
        [Fact]
        public void Transfer_IsValidatedOnSave_AndMovesTheEmployee()
        {
            // 王五 starts in 总部 as 经理; the post 工程师 belongs to 研发部.
            ObjectSpace os = App.CreateObjectSpace();
            var hq = os.CreateObject<Bumen>(); hq.Name = "总部";
            var rd = os.CreateObject<Bumen>(); rd.Name = "研发部";
            var boss = os.CreateObject<Zhiwei>(); boss.Name = "经理"; boss.Bumen = hq;
            var eng = os.CreateObject<Zhiwei>(); eng.Name = "工程师"; eng.Bumen = rd;
            Employee(os, "王五", y => { y.Bumen = hq; y.Zhiwei = boss; });
            os.CreateObject<YidongLeixing>().Name = "调岗";
            os.CommitChanges();

            DetailView dv = NewDetailView<DiaogangDiaozhi>();
            var t = (DiaogangDiaozhi)dv.CurrentObject;
            t.Yuangong = dv.ObjectSpace.FindObject<Yuangong>(null);
            t.YidongLeixing = dv.ObjectSpace.FindObject<YidongLeixing>(null);
            t.XinZhiwei = dv.ObjectSpace.GetObject(eng);
            t.GengxinYuangong = true;
            // The first save lacks XinBumen and must fail validation; the error is read from
            // App.Errors.
            App.Execute(() => Run(dv.Frame, "Save"));
            Assert.Contains("请选择新部门", Assert.IsType<ValidationException>(App.Errors.Single()).Message);

            // With the department set the save goes through, moves 王五, and keeps 总部 and 经理 as
            // YuanBumen and YuanZhiwei.
            t.XinBumen = dv.ObjectSpace.GetObject(rd);
            Run(dv.Frame, "Save");
            var moved = Stored<Yuangong>("Name = '王五'");
            Assert.Equal(new[] { "研发部", "工程师" }, new[] { moved.Bumen.Name, moved.Zhiwei.Name });
            var saved = Stored<DiaogangDiaozhi>("Yuangong.Name = '王五'");
            Assert.Equal(new[] { "总部", "经理" }, new[] { saved.YuanBumen.Name, saved.YuanZhiwei.Name });
        }

        // Job 34: 修改工资账套 on a transfer opens the employee's salary template, a new one when there is none, showing the employee.
        [Fact]
        public void Transfer_OpensTheEmployeesSalaryTemplate()
        {
            DetailView blank = NewDetailView<DiaogangDiaozhi>();
            // Without an employee the action only shows a message box.
            Assert.Equal(new[] { "请先选择员工！" }, Ui.Answering(() => Run(blank.Frame, "XiugaiGongziZhangtao_simpleAction")));

            // Data returns the committed object space, which the detail view then works in.
            ObjectSpace os = Data(o =>
            {
                var t = o.CreateObject<DiaogangDiaozhi>();
                t.Yuangong = Employee(o, "赵六");
                t.YidongLeixing = o.CreateObject<YidongLeixing>();
                t.XinBumen = o.CreateObject<Bumen>();
                t.XinZhiwei = o.CreateObject<Zhiwei>(); t.XinZhiwei.Bumen = t.XinBumen;
            });
            DetailView dv = DetailViewOf(os.FindObject<DiaogangDiaozhi>(null), os);
            ((DiaogangDiaozhi)dv.CurrentObject).Beizhu = "未保存的备注";
            ActionBase action = Action(dv.Frame, "XiugaiGongziZhangtao_simpleAction");
            var shown = (DetailView)Ui.Shows(action, () => Run(dv.Frame, action.Id));
            // The unsaved note survives, so running the action does not reload or roll back the
            // transfer's object space.
            Assert.Equal("未保存的备注", ((DiaogangDiaozhi)dv.CurrentObject).Beizhu);
            var template = (GongziZhangtao)shown.CurrentObject;
            // 赵六 has no template yet, so a new one is shown, already bound to him and displaying
            // his name in its editor.
            Assert.True(shown.ObjectSpace.IsNewObject(template));
            Assert.Equal("赵六", template.Yuangong.Name);
            var editor = shown.GetItems<PropertyEditor>().Single(p => p.PropertyName == "Yuangong");
            Assert.Equal("赵六", ((Control)editor.Control).Text);
            template.GangweiGongzi = 5000;
            Run(shown.Frame, "Save");
            ((Window)shown.Frame).Close();

            // The second run finds the template saved above: 5000, and no longer new.
            var again = (DetailView)Ui.Shows(action, () => Run(dv.Frame, action.Id));
            Assert.Equal(5000m, ((GongziZhangtao)again.CurrentObject).GangweiGongzi);
            Assert.False(again.ObjectSpace.IsNewObject(again.CurrentObject));
            ((Window)again.Frame).Close();
        }

        PopupWindowShowAction Popup(string id) { return (PopupWindowShowAction)Action(Main, id); }

        // Job 36: 批量签订合同 lists the employees without a running contract, asks the terms (a term type must be chosen) and
        // signs one contract per selected employee, carrying its dates to the employee.
        [Fact]
        public void Contracts_AreSignedInBatch()
        {
            Data(os =>
            {
                Employee(os, "无合同");
                Employee(os, "已到期", y => y.HetongZhongzhi = Today.AddDays(-1));
                Employee(os, "在约", y => y.HetongZhongzhi = Today.AddDays(100));
                os.CreateObject<XieYiZhuangtai>().Name = "正常";
            });
            List("Hetong_ListView");
            var listed = new List<string>();
            DateTime start = Today.AddDays(1), end = Today.AddYears(3);
            bool stayedWithoutTermType = false;
            // OK is first pressed with no term type chosen, and the form must stay open. The terms
            // are then filled in and accepted; a form still open at the end is closed so Answering
            // can return.
            Action<Form> terms = f =>
            {
                Ui.Ctl<SimpleButton>(f, "simpleButton_OK").PerformClick();
                stayedWithoutTermType = f.DialogResult != DialogResult.OK;
                Ui.Choose(Ui.Ctl<ComboBoxEdit>(f, "cmb_QixianLeixing"), "有固定期限");
                Ui.Ctl<ComboBoxEdit>(f, "cmb_QixianLeixing").SelectionLength = 0; // a click in the box ends the highlight
                Ui.Ctl<DateEdit>(f, "dateEdit_Begin").DateTime = start;
                Ui.Ctl<DateEdit>(f, "dateEdit_End").DateTime = end;
                Ui.Choose(Ui.Ctl<LookUpEdit>(f, "lookUp_Zhuangtai"), "正常");
                Ui.Ctl<SpinEdit>(f, "spin_NianXian").Value = 3;
                Ui.Ctl<SimpleButton>(f, "simpleButton_OK").PerformClick();
                if (f.DialogResult != DialogResult.OK) f.Close();
            };
            Assert.Equal(new[] { "第一步，请选择员工", "第二步，设定合同信息", "批量签订合同成功！" },
                Ui.Answering(() => Popup("PiliangQiandingHetong_popupWindowShowAction").DoExecute(), Ui.Pick(listed, "无合同", "已到期"), terms));
            // Ordinal order puts 已 (U+5DF2) before 无 (U+65E0); the employee whose contract runs
            // 100 more days is not listed.
            Assert.Equal(new[] { "已到期", "无合同" }, listed);
            Assert.True(stayedWithoutTermType);
            var signed = AllStored<Hetong>().OrderBy(h => h.NO).ToList();
            // Both sides use the same default ordering, so only the set of names counts.
            Assert.Equal(new[] { "无合同", "已到期" }.OrderBy(n => n), signed.Select(h => h.Yuangong.Name).OrderBy(n => n));
            Assert.All(signed, h =>
            {
                // The start date serves as both start and signing date, and the end date as both
                // end and termination date.
                Assert.Equal(new object[] { start, start, end, end, QixianLeixing.固定期限, "正常", 3 },
                    new object[] { h.KaishiRiqi, h.QiandingRiqi, h.JieshuRiqi, h.ZhongzhiRiqi, h.QixianLeixing, h.XieYiZhuangtai.Name, h.HetongNianxian });
                // The contract's dates are copied to the employee.
                Assert.Equal(new[] { start, end }, new[] { h.Yuangong.HetongKaishi, h.Yuangong.HetongZhongzhi });
            });
            // Each signed contract gets its own number.
            Assert.Equal(2, signed.Select(h => h.NO).Distinct().Count());
        }

        // Job 37: 合同续签 opens an unsaved contract for the same employee (shown although the lookup lists only employees
        // without a running contract), numbered after the old one (-2, then -3, ...); it is not offered on a still new contract.
        [Fact]
        public void Contract_IsRenewed()
        {
            // 孙七's contract runs for another year, so the renewal lookup would not list him; the
            // renewal must still show him.
            Data(os => { var h = os.CreateObject<Hetong>(); h.Yuangong = Employee(os, "孙七", y => y.HetongZhongzhi = Today.AddYears(1)); h.NO = "HT201001010001"; });
            ListView lv = List("Hetong_ListView");
            ActionBase renew = Action(Main, "XuqianHetong_simpleAction");
            // Makes h the list's current object, then returns the view the renew action shows.
            Func<Hetong, DetailView> renewing = h => { lv.CurrentObject = h; return (DetailView)Ui.Shows(renew, () => Run(Main, renew.Id)); };

            DetailView dv = renewing((Hetong)lv.CollectionSource.List[0]);
            var renewal = (Hetong)dv.CurrentObject;
            // The renewal is new, captioned 劳动合同续签, numbered as the old contract with -2 appended,
            // and starts and is signed today.
            Assert.Equal(new object[] { "劳动合同续签", "HT201001010001-2", "孙七", Today, Today, true },
                new object[] { dv.Caption, renewal.NO, renewal.Yuangong.Name, renewal.KaishiRiqi, renewal.QiandingRiqi, dv.ObjectSpace.IsNewObject(renewal) });
            Assert.Equal("孙七", ((Control)dv.GetItems<PropertyEditor>().Single(p => p.PropertyName == "Yuangong").Control).Text);
            // Renewing is disabled on the still new renewal.
            Assert.False(Action(dv.Frame, renew.Id).Enabled.ResultValue);
            Run(dv.Frame, "Save");
            ((Window)dv.Frame).Close();

            // Renewing the -2 contract gives -3, so the suffix counts on from the renewed
            // contract's number.
            DetailView next = renewing(((IEnumerable)lv.CollectionSource.List).Cast<Hetong>().Single(h => h.NO.EndsWith("-2")));
            Assert.Equal("HT201001010001-3", ((Hetong)next.CurrentObject).NO);
            // Rolled back before closing, so the -3 renewal is not stored.
            next.ObjectSpace.Rollback();
            ((Window)next.Frame).Close();
        }

        // Job 39: 批量参保 lists the employees not yet insured and enrols the selected ones in the chosen plan and status.
        [Fact]
        public void Insurance_EnrolsEmployeesInBatch()
        {
            Data(os =>
            {
                Employee(os, "甲"); Employee(os, "乙");
                // Already enrolled, so the popup must not list 已参保.
                var insured = Employee(os, "已参保");
                var plan = os.CreateObject<BaoxianZhangtao>(); plan.Name = "标准社保";
                var item = os.CreateObject<BaoxianZhangtaoXiangmu>(); item.GerenZhifu = 250; plan.ZhangtaoXiangmuMX.Add(item);
                os.CreateObject<CanbaoZhuangtai>().Name = "参保";
                var c = os.CreateObject<CanbaoYuangong>(); c.Yuangong = insured; c.BaoxianZhangtao = plan;
            });
            List("CanbaoYuangong_ListView");
            var listed = new List<string>();
            Action<Form> plan = f =>
            {
                Ui.Choose(Ui.Ctl<LookUpEdit>(f, "lookup_Zhangtao"), "标准社保");
                Ui.Choose(Ui.Ctl<LookUpEdit>(f, "lookup_Zhuangtai"), "参保");
                Ui.Ctl<SimpleButton>(f, "btn_OK").PerformClick();
            };
            // The popup title, then the plan form title, then the success message box.
            Assert.Equal(new[] { "第一步，请选择员工", "第二步，请选择社保账套", "批量设置员工参保成功！" },
                Ui.Answering(() => Popup("PiliangCanbao_popupWindowShowAction").DoExecute(), Ui.Pick(listed, "甲", "乙"), plan));
            Assert.Equal(new[] { "乙", "甲" }, listed);
            var enrolled = AllStored<CanbaoYuangong>().Where(c => c.Yuangong.Name != "已参保").ToList();
            Assert.Equal(2, enrolled.Count);
            // Each new enrolment has the chosen plan and status, today as CanbaoRiqi, and the plan
            // item's personal payment of 250 as GeRenJiaofei.
            Assert.All(enrolled, c => Assert.Equal(new object[] { "标准社保", "参保", Today, 250m },
                new object[] { c.BaoxianZhangtao.Name, c.CanbaoZhuangtai.Name, c.CanbaoRiqi, c.GeRenJiaofei }));
        }
    }
}
