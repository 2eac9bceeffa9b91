/*
 * Drives the attendance features end to end in the headless application: each test builds
 * employees, shifts, schedules, punches and leave through one lazily created object space, commits
 * them, then runs the real view actions and reads the outcome back through fresh object spaces
 * that see only committed data. Dialogs and message boxes are answered by Answering, whose timer
 * picks up each newly shown modal form and applies the next scripted answer, so one action can
 * walk a dialog and the confirmation it opens. Device tests stage lines in a text file beside the
 * device library's assembly and delete it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using HR.Module.Info;
using HR.Module.Kaoqin;
using HR.Module.Renshi;
using HR.Module.Win.EditorEx;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace HR.Tests
{
    // The attendance jobs (47, 50/51, 54/55, 58, 60-64) run in the headless program through their views, actions and dialogs.
    public class AttendanceTests : AppTest
    {
        /// <summary>
        /// A fixed Monday that every week test counts from, so Mon.AddDays(5) is the Saturday and
        /// Mon.AddDays(6) the Sunday.
        /// </summary>
        static readonly DateTime Mon = new DateTime(2026, 12, 14);
        /// <summary>
        /// TimeSpan.Parse takes "09:00" as well as "08:57:43" with seconds; text it cannot read
        /// throws FormatException.
        /// </summary>
        static TimeSpan T(string hhmm) { return TimeSpan.Parse(hhmm); }

        // Runs act and answers the modal forms it opens, in order; returns their texts (a message box's message, else the title).
        static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            // One entry per modal form, in the order the forms appear; an entry's index is also
            // the index of the answer that form gets.
            var texts = new List<string>();
            // Keeps a form that stays open over several ticks from being counted or answered
            // twice.
            var seen = new HashSet<Form>();
            // This Windows Forms timer ticks on the UI thread, and only while a message loop runs,
            // which the modal loop of each shown dialog provides; 50 ms is the polling interval.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The last matching form in OpenForms is taken, so a box opened on top of a dialog
                // is found after the dialog itself.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                // Only a form type with a private msgbox_text instance field reports that field's
                // value; any other form reports its title.
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(message != null ? (string)message.GetValue(f) : f.Text);
                // i is fixed now because texts grows as later forms appear, and the queued answer
                // must write to this form's own slot.
                int i = texts.Count - 1;
                // Answered from the form's own loop, so that a box the answer opens is answered too; a failing answer cancels.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    // Answers pair with forms by position; with answers (pick, Ok), a third form
                    // gets " | unexpected" appended to its text and is cancelled.
                    try { if (i < answers.Length) answers[i](f); else throw new InvalidOperationException("unexpected"); }
                    catch (Exception e) { texts[i] += " | " + e.Message; f.DialogResult = DialogResult.Cancel; }
                });
            };
            // Started before act runs, so the first dialog that act shows is already watched.
            timer.Start();
            // Dispose stops the timer even when act throws, so no later test is answered by a
            // stale timer.
            try { act(); } finally { timer.Dispose(); }
            return texts;
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes its ShowDialog call return that
        /// value.
        /// </summary>
        static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK, Yes = f => f.DialogResult = DialogResult.Yes, No = f => f.DialogResult = DialogResult.No;
        /// <summary>
        /// Controls.Find also searches nested containers; Single throws when no control or more
        /// than one carries the name, and the cast throws on a control of another type.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true).Single(); }
        static void Press(Form f, string button) { Ctl<Button>(f, button).PerformClick(); }

        /// <summary>
        /// Created on first use and then reused, so everything a test builds sits in one unit of
        /// work until CommitChanges; xUnit makes a new class instance for each test, so each test
        /// starts a fresh one.
        /// </summary>
        ObjectSpace Os { get { return os ?? (os = App.CreateObjectSpace()); } }
        ObjectSpace os;
        /// <summary>
        /// init runs at once on the new object, which stays uncommitted until Os.CommitChanges.
        /// </summary>
        T New<T>(Action<T> init) { T o = Os.CreateObject<T>(); init(o); return o; }
        Yuangong Employee(string name, string card, Bumen dept = null)
        {
            // A null dept leaves the employee without a department.
            return New<Yuangong>(y => { y.Name = name; y.KaoqinZhanghao = card; y.Bumen = dept; });
        }
        /// <summary>
        /// Null criteria returns the first settings object Os finds; edits to it reach the store
        /// only when Os commits.
        /// </summary>
        KaoqinShezhi Settings { get { return Os.FindObject<KaoqinShezhi>(null); } }
        List<T> Stored<T>(string criteria = null, params object[] values)
        {
            // A new object space on each call reads the committed state, not Os's pending edits;
            // values fill the ? placeholders in order.
            return App.CreateObjectSpace().GetObjects<T>(criteria == null ? null : CriteriaOperator.Parse(criteria, values)).Cast<T>().ToList();
        }

        // 09:00-18:00 with a 12:00-13:00 break; clock in 07:00-10:00, clock out 17:00-23:00.
        Banci DayShift()
        {
            var shift = New<Banci>(b => b.Mingcheng = "白班");
            shift.BanduanMX.Add(New<Banduan>(d =>
            {
                // 09:00-18:00 less the 12:00-13:00 break is eight hours, the 480 minutes the
                // calculation tests expect for a full day of leave or absence.
                d.ShangbanShijian = T("09:00"); d.XiabanShijian = T("18:00"); d.QijianXiuxiKaishi = T("12:00"); d.QijianXiuxiJieshu = T("13:00");
                d.KaishiQiandaoShijian = T("07:00"); d.JieshuQiandaoShijian = T("10:00"); d.KaishiQiantuiShijian = T("17:00"); d.JieshuQiantuiShijian = T("23:00");
            }));
            return shift;
        }
        // A shift of the given segments (start, end, ...) without breaks; clock in from 2h before to 1h after the start, out from 1h
        // before to 2h after the end; a segment ending before it starts runs into the next day.
        Banci Shift(string name, params string[] times)
        {
            var shift = New<Banci>(b => b.Mingcheng = name);
            // times pair up as start and end; an odd count makes times[i + 1] throw.
            for (int i = 0; i < times.Length; i += 2)
            {
                TimeSpan from = T(times[i]), to = T(times[i + 1]), hour = TimeSpan.FromHours(1);
                shift.BanduanMX.Add(New<Banduan>(d =>
                {
                    // IsKuatian is set when the end comes before the start; for ("22:00", "06:00")
                    // it is true.
                    d.ShangbanShijian = from; d.XiabanShijian = to; d.IsKuatian = to < from;
                    // For 22:00-06:00 the clock-in window is 20:00-23:00 and the clock-out window
                    // is 05:00-08:00.
                    d.KaishiQiandaoShijian = from - hour - hour; d.JieshuQiandaoShijian = from + hour; d.KaishiQiantuiShijian = to - hour; d.JieshuQiantuiShijian = to + hour + hour;
                }));
            }
            return shift;
        }
        void Punch(Yuangong y, DateTime day, params string[] times)
        {
            // Each time is added to the day's midnight; the punches stay pending in Os until it
            // commits.
            foreach (string t in times) New<QiankaJilu>(q => { q.Yuangong = y; q.QiankaShijian = day + T(t); });
        }

        // ---- Job 60 / issue 10: punches from the time clock ----

        static string DeviceFile { get { return Path.Combine(Path.GetDirectoryName(typeof(zkemkeeper.CZKEM).Assembly.Location), "zk_u100_tests.txt"); } }
        /// <summary>
        /// WriteAllLines replaces any earlier content; each line is a card number, a comma and a
        /// timestamp.
        /// </summary>
        static void Device(params string[] lines) { File.WriteAllLines(DeviceFile, lines); }

        // Imports a punch whose card number belongs to an employee and is not stored yet; a second import adds nothing;
        // answering Yes to the clear question empties the device, No keeps it.
        [Fact]
        public void DeviceImport_AddsNewPunchesOfKnownCards_AndClearsTheDeviceOnYes()
        {
            // Set on the pending settings object and committed with the employees a few lines
            // below.
            Settings.ShebeiXignhao = "中控U100";
            Employee("张三", "1001");
            Yuangong li = Employee("李四", "1002");
            // The second employee already has this punch stored, and it repeats a device line, so
            // the import must not store it twice.
            Punch(li, Mon, "08:57:43");
            Os.CommitChanges();
            // Five lines: two for each known card and one for card 9999, which no employee has.
            Device("1001,2026-12-14 08:52:10", "1002,2026-12-14 08:57:43", "1001,2026-12-14 18:03:25", "1002,2026-12-14 18:10:02", "9999,2026-12-14 20:31:44");
            try
            {
                ListView lv = ListViewOf<QiankaJilu>();
                // Ok answers the success message and No answers the clear question, so the device
                // file is kept.
                Assert.Equal(new[] { "从设备导入考勤数据成功!", "是否要删除设备中的考勤数据？" }, Answering(() => Run(lv.Frame, "ImportFromDevice_SimpleAction"), Ok, No));
                // Card number plus time, sorted, so the order of the import does not matter.
                var stored = Stored<QiankaJilu>().Select(q => q.Yuangong.KaoqinZhanghao + " " + q.QiankaShijian.ToString("HH:mm:ss")).OrderBy(s => s);
                // Card 9999 is dropped and the stored 08:57:43 punch is not repeated: one existing
                // punch plus three new ones makes four.
                Assert.Equal(new[] { "1001 08:52:10", "1001 18:03:25", "1002 08:57:43", "1002 18:10:02" }, stored);
                // The open list already shows the imported punches without being reopened.
                Assert.Equal(4, lv.CollectionSource.List.Count);
                // After No the file still holds all five lines.
                Assert.Equal(5, File.ReadAllLines(DeviceFile).Length);

                // The same lines are imported again, this time answering Yes.
                Answering(() => Run(lv.Frame, "ImportFromDevice_SimpleAction"), Ok, Yes);
                // Nothing new is added, because every line with a known card is already stored.
                Assert.Equal(4, Stored<QiankaJilu>().Count);
                Assert.Equal("", File.ReadAllText(DeviceFile));
                Assert.Empty(App.Errors);
            }
            finally { File.Delete(DeviceFile); }
        }

        // A device model other than 中控U100 only gets a message; a device that refuses the connection (wrong password) imports nothing.
        [Fact]
        public void DeviceImport_WithoutTheModelOrConnection_ImportsNothing()
        {
            Employee("张三", "1001");
            Os.CommitChanges();
            Device("1001,2026-12-14 08:52:10");
            try
            {
                ListView lv = ListViewOf<QiankaJilu>();
                // With no device model set, the action only shows this message.
                Assert.Equal(new[] { "请确定考勤设置的设备型号已正确设定" }, Answering(() => Run(lv.Frame, "ImportFromDevice_SimpleAction"), Ok));
                Settings.ShebeiXignhao = "中控U100";
                Settings.TongxunMima = "123";
                Os.CommitChanges();
                // An empty list means no form at all was shown, not even an error box.
                Assert.Empty(Answering(() => Run(lv.Frame, "ImportFromDevice_SimpleAction")));
                Assert.Empty(Stored<QiankaJilu>());
                // The refused connection leaves the file's single line in place.
                Assert.Single(File.ReadAllLines(DeviceFile));
            }
            finally { File.Delete(DeviceFile); }
        }

        // ---- Job 47: the settings' own editors ----

        // The device model and communication mode are picked from the device lists, the IP editor takes only IPv4 addresses, and
        // what is picked is saved.
        [Fact]
        public void Settings_DetailView_UsesTheDeviceEditors()
        {
            Start();
            ObjectSpace vos = App.CreateObjectSpace();
            DetailView dv = DetailViewOf(vos.FindObject<KaoqinShezhi>(null), vos);
            // Looks up a property editor by its property name; Single throws if it is missing or
            // repeated.
            Func<string, PropertyEditor> editor = name => dv.GetItems<PropertyEditor>().Single(e => e.PropertyName == name);
            var model = (ComboBoxEdit)editor("ShebeiXignhao").Control;
            var mode = (ComboBoxEdit)editor("TongxunFangshi").Control;
            Assert.IsType<Kaoqinzhong_ShebeiXignhaoComboBoxPropertyEditor>(editor("ShebeiXignhao"));
            // In both lists the empty entry comes first.
            Assert.Equal(new[] { "", "中控U100" }, model.Properties.Items.Cast<string>());
            Assert.Equal(new[] { "", "TCP/IP", "USB" }, mode.Properties.Items.Cast<string>());
            var ip = (TextEdit)editor("IP").Control;
            Assert.IsType<IPPropertyEditor>(editor("IP"));
            // The mask's EditMask is used as a .NET regular expression, wrapped in a group and
            // anchored so that the whole text must match, not just part of it.
            Func<string, bool> accepts = text => System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + ip.Properties.Mask.EditMask + ")$");
            Assert.True(accepts("192.168.1.201") && accepts("127.0.0.1"));
            // 300 is out of range for one part of the address, and "192.168.1" has only three
            // parts.
            Assert.False(accepts("300.1.2.3") || accepts("192.168.1"));
            model.EditValue = "中控U100";
            mode.EditValue = "USB";
            ip.EditValue = "192.168.1.201";
            Run(dv.Frame, "Save");
            // A new object space reads what Save committed, not the view's own copy.
            KaoqinShezhi saved = App.CreateObjectSpace().FindObject<KaoqinShezhi>(null);
            Assert.Equal("中控U100|USB|192.168.1.201", saved.ShebeiXignhao + "|" + saved.TongxunFangshi + "|" + saved.IP);
        }

        // ---- Job 58: a punch entered by hand ----

        [Fact]
        public void Punch_EnteredByHand_IsSavedWithItsMorningOrAfternoonTime()
        {
            Start();
            Employee("张三", "1001");
            Os.CommitChanges();
            ListView lv = ListViewOf<QiankaJilu>();
            // The full type name picks the New action's entry for this type.
            Run(lv.Frame, "New", typeof(QiankaJilu).FullName);
            // The new object opens in a non-modal window, taken here as the last template form
            // that is open.
            var dv = (DetailView)Application.OpenForms.OfType<DevExpress.ExpressApp.Win.Templates.XtraFormTemplateBase>().Last().Window.View;
            Func<string, PropertyEditor> editor = name => dv.GetItems<PropertyEditor>().Single(e => e.PropertyName == name);
            var who = (LookUpEdit)editor("Yuangong").Control;
            // The employee object itself is picked from the lookup's data source, not typed in by
            // name.
            who.EditValue = ((System.Collections.IList)who.Properties.DataSource).Cast<Yuangong>().Single(y => y.Name == "张三");
            ((DateEdit)editor("QiankaShijian").Control).DateTime = Mon + T("13:35");
            Run(dv.Frame, "SaveAndClose");
            QiankaJilu saved = Stored<QiankaJilu>().Single();
            Assert.Equal("张三", saved.Yuangong.Name);
            // 13:35 lies after noon, so it fills XiawuQiankaShijian and ShangwuQiankaShijian stays
            // MinValue.
            Assert.Equal(Mon + T("13:35"), saved.XiawuQiankaShijian);
            Assert.Equal(DateTime.MinValue, saved.ShangwuQiankaShijian);
            // The open punch list shows the new record.
            Assert.Single(lv.CollectionSource.List);
        }

        // ---- Jobs 54/55: approving leave ----

        // Only a logged-on user linked to an employee with the approval right approves; approved leave is read-only until the
        // approval is withdrawn.
        [Fact]
        public void Leave_IsApprovedOnlyWithTheRight_AndIsReadOnlyWhileApproved()
        {
            Start();
            var leave = New<Qingjia>(q => { q.Yuangong = Employee("张三", "1001"); q.Leixing = New<QingjiaLeixing>(l => l.Mingcheng = "事假"); });
            Os.CommitChanges();
            ListView lv = ListViewOf<Qingjia>();
            // CurrentObject must come from the list's own object space, so the committed leave is
            // fetched into it.
            lv.CurrentObject = lv.ObjectSpace.GetObject(leave);
            // Each approval attempt runs the action, answers its single box with Ok and returns
            // the box's text.
            Func<string> approve = () => Answering(() => Run(lv.Frame, "QingjiaShenhe_SimpleAction"), Ok).Single();
            Assert.StartsWith("当前登录用户尚未关联到员工", approve());
            var manager = Employee("经理", "2001");
            // Links the employee to the stored user named admin; the messages that follow change
            // only if that is the logged-on user.
            manager.User = Os.FindObject<User>(CriteriaOperator.Parse("UserName = 'admin'"));
            Os.CommitChanges();
            Assert.Equal("当前登录用户没有请假审核权，无法审核请假记录。", approve());
            // The refusal records no approver.
            Assert.Null(Stored<Qingjia>().Single().Shenheren);
            manager.QingjiaShenheQuan = true;
            Os.CommitChanges();
            Assert.Equal("该请假申请已经审核通过了。", approve());
            Qingjia approved = Stored<Qingjia>().Single();
            Assert.Equal("经理", approved.Shenheren.Name);
            // The approval date is stamped with the current time, within the last minute.
            Assert.InRange(approved.ShenheRiqi, DateTime.Now.AddMinutes(-1), DateTime.Now);
            // A second approval of the same leave is refused.
            Assert.Equal("该请假申请已经审核过了，无需再次审核。", approve());

            ObjectSpace vos = App.CreateObjectSpace();
            DetailView dv = DetailViewOf(vos.GetObject(leave), vos);
            // Every editor must be read-only; the property name is the failure message.
            Assert.All(dv.GetItems<PropertyEditor>(), e => Assert.False(e.AllowEdit.ResultValue, e.PropertyName));
            Assert.Equal(new[] { "该请假申请已经取消审核了。" }, Answering(() => Run(lv.Frame, "QingjiaQuxiaoShenhe_SimpleAction"), Ok));
            Qingjia withdrawn = Stored<Qingjia>().Single();
            Assert.Null(withdrawn.Shenheren);
            // Withdrawing clears both the approver and the date.
            Assert.Equal(DateTime.MinValue, withdrawn.ShenheRiqi);
            // Refresh reloads the withdrawn leave into vos so the open detail view can edit again.
            vos.Refresh();
            Assert.True(dv.GetItems<PropertyEditor>().Single(e => e.PropertyName == "KaishiShijian").AllowEdit.ResultValue);
        }

        // ---- Jobs 50/51: batch scheduling ----

        // Picks employees, days and the shift in the batch form the way its controls take them, then presses 立即排班 and ends the batch.
        static Action<Form> Schedule(string employee, Banci shift, bool cancel, params DateTime[] days)
        {
            return f =>
            {
                // The form's grid lists the employees, one per row.
                var grid = (GridView)Ctl<DevExpress.XtraGrid.GridControl>(f, "grid").Views[0];
                grid.ClearSelection();
                // Only rows whose Name cell equals the given name end up selected, after the
                // earlier selection is cleared.
                for (int h = 0; h < grid.RowCount; h++) if ((string)grid.GetRowCellValue(h, "Name") == employee) grid.SelectRow(h);
                // In the batch form this check box is what switches from assigning the shift to
                // cancelling the picked days.
                Ctl<CheckEdit>(f, "chk_IgnoreHoliday").Checked = cancel;
                // The lookup's value is the shift's Oid; a null shift leaves the lookup as it is.
                if (shift != null) Ctl<LookUpEdit>(f, "lookUp_Banci").EditValue = shift.Oid;
                var selection = new DayIntervalCollection();
                // Each picked day becomes the one-day interval from its midnight to the next.
                foreach (DateTime d in days) selection.Add(new TimeInterval(d, d.AddDays(1)));
                ((IDateNavigatorControllerOwner)Ctl<DateNavigator>(f, "dateNav")).SetSelection(selection);
                Press(f, "btn_DoPaiban");
            };
        }

        // 批量排班 gives each picked day of the employee the shift and its segments (an existing day's schedule is reused);
        // 取消排班 deletes the picked days.
        [Fact]
        public void BatchSchedule_AssignsTheShiftToThePickedDays_AndCancelDeletesThem()
        {
            var dept = New<Bumen>(b => b.Name = "研发部");
            Yuangong zhang = Employee("张三", "1001", dept);
            Employee("李四", "1002", dept);
            Banci day = DayShift(), night = New<Banci>(b => b.Mingcheng = "夜班");
            // Tuesday already has a night-shift schedule, so the batch must reuse that record.
            New<Paiban>(p => { p.Yuangong = zhang; p.Gongzuori = Mon.AddDays(1); p.Banci = night; });
            Os.CommitChanges();
            ListView lv = ListViewOf<Paiban>();
            Assert.Equal(new[] { "批量排班", "已经排班完成，是否继续排班？" },
                Answering(() => Run(lv.Frame, "PiliangPaiban_SimpleAction"), Schedule("张三", day, false, Mon, Mon.AddDays(1), Mon.AddDays(2)), No));
            List<Paiban> plans = Stored<Paiban>().OrderBy(p => p.Gongzuori).ToList();
            // Three days, with one record for Tuesday.
            Assert.Equal(new[] { Mon, Mon.AddDays(1), Mon.AddDays(2) }, plans.Select(p => p.Gongzuori));
            // Tuesday now carries the day shift with its single 09:00 segment, like the new days.
            Assert.All(plans, p => Assert.Equal("张三|白班|09:00:00", p.Yuangong.Name + "|" + p.Banci.Mingcheng + "|" + p.PaibanBanduanMX.Single().ShangbanShijian));
            // Three segment records in the store in all, so no segments from the earlier night
            // shift remain.
            Assert.Equal(3, Stored<PaibanBanduan>().Count);

            // Cancels Tuesday and Saturday; Saturday has no schedule, so it only removes Tuesday.
            Answering(() => Run(lv.Frame, "PiliangPaiban_SimpleAction"), Schedule("张三", null, true, Mon.AddDays(1), Mon.AddDays(5)), No);
            Assert.Equal(new[] { Mon, Mon.AddDays(2) }, Stored<Paiban>().Select(p => p.Gongzuori).OrderBy(d => d));
            Assert.Empty(App.Errors);
        }

        // ---- Jobs 61-64: attendance results ----

        // Schedules 张三 on the day shift Monday to Friday with the week's punches, leave and a holiday.
        Yuangong ScheduledWeek()
        {
            // Lateness or early leave of more than these 30 minutes is meant to count as absence.
            Settings.ChidaoKuanggongFenzhong = 30;
            Settings.ZaotuiKuanggongFenzhong = 30;
            Yuangong zhang = Employee("张三", "1001", New<Bumen>(b => b.Name = "研发部"));
            Banci shift = DayShift();
            // New runs the lambda at once, so each schedule takes that iteration's day, Monday to
            // Friday.
            for (int i = 0; i < 5; i++) New<Paiban>(p => { p.Yuangong = zhang; p.Gongzuori = Mon.AddDays(i); p.Banci = shift; });
            Punch(zhang, Mon, "08:52", "18:03");
            // Tuesday: 12 minutes late and 18 minutes early, both within the thresholds.
            Punch(zhang, Mon.AddDays(1), "09:12", "17:42");
            // Wednesday has a clock-in and no clock-out.
            Punch(zhang, Mon.AddDays(2), "08:55");
            Punch(zhang, Mon.AddDays(4), "08:30", "17:30");
            var kind = New<QingjiaLeixing>(l => l.Mingcheng = "事假");
            // Wednesday's leave has no approver, so it stays unapproved.
            New<Qingjia>(q => { q.Yuangong = zhang; q.Leixing = kind; q.KaishiShijian = Mon.AddDays(2) + T("09:00"); q.JieshuShijian = Mon.AddDays(2) + T("18:00"); });
            New<Qingjia>(q =>
            {
                q.Yuangong = zhang; q.Leixing = kind; q.KaishiShijian = Mon.AddDays(3) + T("09:00"); q.JieshuShijian = Mon.AddDays(3) + T("18:00");
                // An approver and a date make Thursday's leave approved.
                q.Shenheren = zhang; q.ShenheRiqi = Mon;
            });
            // A holiday on Friday alone, starting and ending on the same day; Gongshibi 3 appears
            // as "x3" in the result.
            New<Jiejiari>(j => { j.Mingcheng = "公司庆典"; j.KaishiShijian = Mon.AddDays(4); j.JieshuShijian = Mon.AddDays(4); j.Gongshibi = 3; });
            Os.CommitChanges();
            return zhang;
        }
        KaoqinJieguoItem Result(DateTime day)
        {
            // Single throws unless the day has exactly one result with exactly one item, so a
            // recalculation that duplicated either would fail here.
            return Stored<KaoqinJieguo>("GongzuoRi = ?", day).Single().KaoqinJieguoItemMx.Single();
        }
        static string Summary(KaoqinJieguoItem i)
        {
            // hh\:mm is the TimeSpan custom format with an escaped colon, and a zero time prints
            // 00:00; an empty leave type name leaves two spaces before "ot".
            return string.Format("in {0:hh\\:mm} out {1:hh\\:mm} late {2:0} early {3:0} odd {4} absent {5} {6:0.#}h leave {7:0} {8} ot {9:0}x{10:0}",
                i.QiandaoShijian, i.QiantuiShijian, i.ChidaoFenzhong, i.ZaotuiFenzhong, i.ShifouYichang, i.IsKuanggong, i.KuanggongXiaoshi,
                i.QingjiaFenzhong, i.QingjiaLeixingName, i.JiabanFenzhong, i.JiabanGongshibi);
        }

        // 计算考勤结果 for the employee picked in the dialog: on time; late and early within the thresholds; a missing clock-out
        // (unapproved leave does not count) is absence capped at the shift's hours; approved full-day leave; a holiday is overtime;
        // each segment of a split shift takes the leave that overlaps it.
        [Fact]
        public void RangeCalculation_ComputesEachScheduledDay()
        {
            Yuangong zhang = ScheduledWeek();
            // Saturday gets a split shift, 08:00-11:00 and 14:00-18:00.
            New<Paiban>(p => { p.Yuangong = zhang; p.Gongzuori = Mon.AddDays(5); p.Banci = Shift("两头班", "08:00", "11:00", "14:00", "18:00"); });
            var kind = New<QingjiaLeixing>(l => l.Mingcheng = "事假");
            // Approved leave covers the whole first segment and the last hour of the second.
            foreach (string[] span in new[] { new[] { "08:00", "11:00" }, new[] { "17:00", "18:00" } })
                New<Qingjia>(q =>
                {
                    q.Yuangong = zhang; q.Leixing = kind; q.KaishiShijian = Mon.AddDays(5) + T(span[0]); q.JieshuShijian = Mon.AddDays(5) + T(span[1]);
                    q.Shenheren = zhang; q.ShenheRiqi = Mon;
                });
            Punch(zhang, Mon.AddDays(5), "14:00", "17:00");
            Os.CommitChanges();
            ListView lv = ListViewOf<KaoqinJieguo>();
            Action<Form> pick = f =>
            {
                // The cast throws if the first form shown is not the calculation dialog.
                var dlg = (HR.Module.Win.Forms.xfrm_JisuanKaoqinJieguo)f;
                dlg.date_BeginDate.DateTime = Mon;
                dlg.date_EndDate.DateTime = Mon.AddDays(6);
                var grid = (GridView)dlg.grid.Views[0];
                for (int h = 0; h < grid.RowCount; h++) if ((string)grid.GetRowCellValue(h, "Name") == "张三") grid.SelectRow(h);
                Press(f, "btn_OK");
            };
            Assert.Equal(new[] { "计算考勤结果", "已成功计算考勤结果！" }, Answering(() => Run(lv.Frame, "JisuanKaoqinJieguo_SimpleAction"), pick, Ok));
            // Monday to Saturday each have a schedule; Sunday has none, so six results.
            Assert.Equal(6, Stored<KaoqinJieguo>().Count);
            Assert.Equal("in 08:52 out 18:03 late 0 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(Result(Mon)));
            // Late 12 is 09:12 less 09:00 and early 18 is 18:00 less 17:42; both are within the
            // 30-minute thresholds, so there is no absence.
            Assert.Equal("in 09:12 out 17:42 late 12 early 18 odd False absent False 0h leave 0  ot 0x0", Summary(Result(Mon.AddDays(1))));
            // No clock-out and only unapproved leave make the day absent; 8h is the shift's nine
            // hours less the break.
            Assert.Equal("in 08:55 out 00:00 late 0 early 0 odd True absent True 8h leave 0  ot 0x0", Summary(Result(Mon.AddDays(2))));
            // Approved full-day leave gives 480 minutes, the shift's eight working hours.
            Assert.Equal("in 00:00 out 00:00 late 0 early 0 odd False absent False 0h leave 480 事假 ot 0x0", Summary(Result(Mon.AddDays(3))));
            // Early 30 is 18:00 less 17:30; at exactly the threshold it is expected not to count
            // as absence, and the holiday turns 480 minutes into overtime at 3.
            Assert.Equal("in 08:30 out 17:30 late 0 early 30 odd False absent False 0h leave 0  ot 480x3", Summary(Result(Mon.AddDays(4))));
            // Sorted by segment start: the first segment has 180 minutes of leave (08:00-11:00)
            // and no punches; the second has 60 minutes (17:00-18:00), so leaving at 17:00 is not
            // early.
            Assert.Equal(new[] { "in 00:00 out 00:00 late 0 early 0 odd False absent False 0h leave 180 事假 ot 0x0", "in 14:00 out 17:00 late 0 early 0 odd False absent False 0h leave 60 事假 ot 0x0" },
                Stored<KaoqinJieguo>("GongzuoRi = ?", Mon.AddDays(5)).Single().KaoqinJieguoItemMx.OrderBy(i => i.ShangbanShijian).Select(Summary));
            // The day-level absence flag follows Wednesday's absent item.
            Assert.True(Stored<KaoqinJieguo>("GongzuoRi = ?", Mon.AddDays(2)).Single().IsKuanggong);
            Assert.Empty(App.Errors);
        }

        // 计算考勤结果 for every employee of 研发部 (the dialog's department mode) over the given days.
        void CalculateDepartment(ListView lv, DateTime from, DateTime to)
        {
            Answering(() => Run(lv.Frame, "JisuanKaoqinJieguo_SimpleAction"), f =>
            {
                var dlg = (HR.Module.Win.Forms.xfrm_JisuanKaoqinJieguo)f;
                dlg.date_BeginDate.DateTime = from;
                dlg.date_EndDate.DateTime = to;
                // Switches the dialog from picked employees to a whole department.
                dlg.chk_JisuanBumen.Checked = true;
                // Requires the first root node to have exactly one child whose Name is the
                // department the tests create.
                dlg.treeList1.FocusedNode = dlg.treeList1.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => (string)n.GetValue("Name") == "研发部");
                Press(f, "btn_OK");
            }, Ok);
        }

        // A shift swap replaces the schedule of its original day and is computed on its new day with its own segment, also when
        // only one of the two days is in the range; a new day outside the range is not computed.
        [Fact]
        public void RangeCalculation_TakesAShiftSwapToItsNewDay()
        {
            Yuangong zhang = ScheduledWeek();
            var swap = New<DiaobanTiaoxiu>(d => d.Yuangong = zhang);
            // Moves Tuesday's work to Saturday.
            var item = New<DiaobanTiaoxiuItem>(i => { i.YuanRiqi = Mon.AddDays(1); i.XinRiqi = Mon.AddDays(5); });
            swap.DiaobanTiaoxiuItems.Add(item);
            item.DiaobanTiaoxiuBanduans.Add(New<DiaobanTiaoxiuBanduan>(b =>
            {
                b.ShangbanShijian = T("10:00"); b.XiabanShijian = T("16:00");
                // The 10:20 punch falls in the 08:00-11:00 clock-in window and 16:05 in the
                // 15:00-20:00 clock-out window.
                b.KaishiQiandaoShijian = T("08:00"); b.JieshuQiandaoShijian = T("11:00"); b.KaishiQiantuiShijian = T("15:00"); b.JieshuQiantuiShijian = T("20:00");
            }));
            Punch(zhang, Mon.AddDays(5), "10:20", "16:05");
            // The second item moves Sunday to the following Monday, which lies outside every range
            // computed here.
            var later = New<DiaobanTiaoxiuItem>(i => { i.YuanRiqi = Mon.AddDays(6); i.XinRiqi = Mon.AddDays(7); });
            swap.DiaobanTiaoxiuItems.Add(later);
            later.DiaobanTiaoxiuBanduans.Add(New<DiaobanTiaoxiuBanduan>(b => { b.ShangbanShijian = T("09:00"); b.XiabanShijian = T("18:00"); }));
            Os.CommitChanges();
            ListView lv = ListViewOf<KaoqinJieguo>();
            // Tuesday is missing because its work was swapped away, Saturday is present, and
            // Sunday and the following Monday are not computed.
            var days = new[] { Mon, Mon.AddDays(2), Mon.AddDays(3), Mon.AddDays(4), Mon.AddDays(5) };
            CalculateDepartment(lv, Mon, Mon.AddDays(6));
            Assert.Equal(days, Stored<KaoqinJieguo>().Select(k => k.GongzuoRi).OrderBy(d => d));
            // Late 20 is 10:20 against the swap segment's 10:00, not the day shift's 09:00; 16:05
            // is after 16:00, so there is no early leave.
            Assert.Equal("in 10:20 out 16:05 late 20 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(Result(Mon.AddDays(5))));
            // Only Saturday and Sunday this time: the swap's new day is in range but its original
            // Tuesday is not.
            CalculateDepartment(lv, Mon.AddDays(5), Mon.AddDays(6));
            // The same five days: Saturday's result is replaced, not doubled, and Tuesday still
            // gets none.
            Assert.Equal(days, Stored<KaoqinJieguo>().Select(k => k.GongzuoRi).OrderBy(d => d));
            Assert.Equal("in 10:20 out 16:05 late 20 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(Result(Mon.AddDays(5))));
        }

        // An employee on automatic clock-in/out gets each auto punch once however often a day is computed, the clock-out of a
        // shift running into the next day on that day; a day whose shift changed keeps only the new shift's auto punches.
        [Fact]
        public void RangeCalculation_MakesEachAutoPunchOnce_AndDropsThoseOfAChangedShift()
        {
            Yuangong wang = Employee("王五", "3001", New<Bumen>(b => b.Name = "研发部"));
            wang.ZidongQianka = true;
            Paiban monday = New<Paiban>(p => { p.Yuangong = wang; p.Gongzuori = Mon; p.Banci = Shift("白班", "09:00", "18:00"); });
            New<Paiban>(p => { p.Yuangong = wang; p.Gongzuori = Mon.AddDays(1); p.Banci = Shift("夜班", "22:00", "06:00"); });
            Os.CommitChanges();
            ListView lv = ListViewOf<KaoqinJieguo>();
            // Auto punches as day of month plus time, sorted.
            Func<IEnumerable<string>> autoPunches = () => Stored<QiankaJilu>("IsZidongQianka = true").Select(q => q.QiankaShijian.ToString("dd HH:mm")).OrderBy(s => s);
            CalculateDepartment(lv, Mon, Mon.AddDays(1));
            // Computing the same days a second time must not add punches.
            CalculateDepartment(lv, Mon, Mon.AddDays(1));
            // Four punches, not eight; the night shift's 06:00 clock-out carries the following
            // day's number.
            Assert.Equal(new[] { "14 09:00", "14 18:00", "15 22:00", "16 06:00" }, autoPunches());
            Assert.Equal("in 22:00 out 06:00 late 0 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(Result(Mon.AddDays(1))));
            // Monday's shift changes, and only Monday is recomputed.
            monday.Banci = Shift("早班", "08:00", "17:00");
            Os.CommitChanges();
            CalculateDepartment(lv, Mon, Mon);
            // Monday's 09:00/18:00 auto punches give way to 08:00/17:00, while Tuesday's stay.
            Assert.Equal(new[] { "14 08:00", "14 17:00", "15 22:00", "16 06:00" }, autoPunches());
            Assert.Equal("in 08:00 out 17:00 late 0 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(Result(Mon)));
        }

        // 重新计算 recomputes one result from the current punches (a make-up punch added since), keeping the result record.
        [Fact]
        public void Recalculation_UpdatesTheResultFromLaterPunches()
        {
            Yuangong zhang = ScheduledWeek();
            ListView lv = ListViewOf<KaoqinJieguo>();
            // With the All filter the test week's result is listed whatever month today is.
            Run(lv.Frame, "SetFilter", "ListFilter_KaoqinJieguo_All");
            // Wednesday alone, which has no clock-out.
            CalculateDepartment(lv, Mon.AddDays(2), Mon.AddDays(2));
            KaoqinJieguo before = Stored<KaoqinJieguo>().Single();
            Assert.True(before.IsKuanggong);
            // A make-up punch supplies the missing 18:05 clock-out.
            New<Buqian>(b => { b.Yuangong = zhang; b.BuqianShijian = Mon.AddDays(2) + T("18:05"); });
            Os.CommitChanges();
            // The list reads the result again before it is made current for the action.
            lv.CollectionSource.Reload();
            lv.CurrentObject = lv.CollectionSource.List.Cast<KaoqinJieguo>().Single();
            Assert.Equal(new[] { "已重新计算考勤结果！" }, Answering(() => Run(lv.Frame, "ChongxinJisuanKaoqinJieguo_SimpleAction"), Ok));
            KaoqinJieguo after = Stored<KaoqinJieguo>().Single();
            // Same Oid: the result is updated in place, not recreated.
            Assert.Equal(before.Oid, after.Oid);
            Assert.Equal("in 08:55 out 18:05 late 0 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(after.KaoqinJieguoItemMx.Single()));
            // The old item is replaced, so the store holds only one.
            Assert.Single(Stored<KaoqinJieguoItem>());
        }

        // 按天计算考勤 computes the chosen day for every employee still employed (auto clock-in/out staff get their punches made),
        // then shows that day: the list filter of its month and a grid filter on the day.
        [Fact]
        public void DayCalculation_ComputesEveryActiveEmployee_AndShowsTheDay()
        {
            // AddMonths(-1) always lands in the previous calendar month, which is why the
            // last-month filter is expected below.
            DateTime day = DateTime.Today.AddMonths(-1);
            Banci shift = DayShift();
            Yuangong wang = Employee("王五", "3001"), zhao = Employee("赵六", "3002");
            wang.ZidongQianka = true;
            // The second employee left ten days before the day and has no auto clock-in/out.
            zhao.LizhiRiqi = day.AddDays(-10);
            foreach (Yuangong y in new[] { wang, zhao }) New<Paiban>(p => { p.Yuangong = y; p.Gongzuori = day; p.Banci = shift; });
            Os.CommitChanges();
            ListView lv = ListViewOf<KaoqinJieguo>();
            Action<Form> pick = f => { Ctl<DateEdit>(f, "date_KaoqinRiqi").DateTime = day; Press(f, "btn_OK"); };
            Answering(() => Run(lv.Frame, "JisuanTian_SimpleAction"), pick, Ok);
            // Single: the employee who had already left gets no result.
            KaoqinJieguo result = Stored<KaoqinJieguo>().Single();
            Assert.Equal("王五", result.Yuangong.Name);
            // The auto punches fall exactly on the shift's start and end, so there is nothing late
            // or early.
            Assert.Equal("in 09:00 out 18:00 late 0 early 0 odd False absent False 0h leave 0  ot 0x0", Summary(result.KaoqinJieguoItemMx.Single()));
            Assert.Equal(2, Stored<QiankaJilu>("IsZidongQianka = true").Count);
            // The list moved to last month's filter because the computed day lies in last month.
            Assert.Equal("ListFilter_KaoqinJieguo_LastMonth", Controller<FilterController>(lv.Frame).SetFilterAction.SelectedItem.Id);
            Assert.Equal(new object[] { result.Oid }, lv.CollectionSource.List.Cast<KaoqinJieguo>().Select(k => (object)k.Oid));
            var column = ((GridListEditor)lv.Editor).GridView.Columns.ColumnByFieldName("GongzuoRi");
            // A grid filter on the work-day column narrows the month to the day.
            Assert.NotNull(column.FilterInfo);
        }

        // The results list starts on this month and its filters switch months; a result's detail view is read-only.
        [Fact]
        public void Results_AreListedByMonth_AndShownReadOnly()
        {
            Yuangong zhang = Employee("张三", "1001");
            // The first day of the current month.
            DateTime thisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Results for this month, the previous month and three months back.
            foreach (DateTime d in new[] { thisMonth, thisMonth.AddMonths(-1), thisMonth.AddMonths(-3) })
                New<KaoqinJieguo>(k => { k.Yuangong = zhang; k.GongzuoRi = d; });
            Os.CommitChanges();
            ListView lv = ListViewOf<KaoqinJieguo>();
            Func<IEnumerable<DateTime>> shown = () => lv.CollectionSource.List.Cast<KaoqinJieguo>().Select(k => k.GongzuoRi).OrderBy(d => d);
            // By default only this month's result is listed.
            Assert.Equal(new[] { thisMonth }, shown());
            Run(lv.Frame, "SetFilter", "ListFilter_KaoqinJieguo_LastMonth");
            Assert.Equal(new[] { thisMonth.AddMonths(-1) }, shown());
            Run(lv.Frame, "SetFilter", "ListFilter_KaoqinJieguo_All");
            Assert.Equal(3, shown().Count());
            ObjectSpace vos = App.CreateObjectSpace();
            DetailView dv = DetailViewOf(vos.GetObjects<KaoqinJieguo>().Cast<KaoqinJieguo>().First(), vos);
            // List property editors are left out; every other editor must be read-only.
            Assert.All(dv.GetItems<PropertyEditor>().Where(e => !(e is ListPropertyEditor)), e => Assert.False(e.AllowEdit.ResultValue, e.PropertyName));
        }
    }
}
