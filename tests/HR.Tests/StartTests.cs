/*
 * Drives the started application through the AppTest base: tests read seeded records, log on, open
 * views by shortcut or navigation, or save objects in detail views and read them back in fresh
 * object spaces to prove they reached the store. Two static helpers reach into Windows Forms by
 * reflection. One raises a control's protected click handler. The other counts enabled one-hour
 * timers across the X11 driver's per-thread message queues and its unattached list. The home-page
 * test compares that count before and after the home view is shown again, so it only means
 * something against a baseline taken in the same test.
 */
using System;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Info;
using HR.Module.Melviria;
using HR.Module.Misc;
using HR.Module.Renshi;
using HR.Module.Win.UserControls;
using Xunit;

namespace HR.Tests
{
    // Jobs 1, 2, 15, 16, 20, 22, 24, 26 and the model's custom views (73, 74): the program started headless.
    public class StartTests : AppTest
    {
        /// <summary>
        /// Invokes the non-public Control.OnClick with empty event args, so the button's Click
        /// handlers run with no mouse event or visible form.
        /// </summary>
        static void Click(System.Windows.Forms.Control c) { typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }
        // The running hourly Windows Forms timers (Mono keeps running timers in each thread's X event queue, or unattached).
        static int HourlyTimers()
        {
            // The X11 driver type is looked up by name in the Windows Forms assembly; if the
            // assembly has no such type, x11 is null and the next line throws.
            Type x11 = typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            // MessageQueues is a static Hashtable keyed by thread; only its values, the queues,
            // are used.
            var queues = ((System.Collections.Hashtable)x11.GetField("MessageQueues", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Values.Cast<object>();
            // Each queue's timer_list is read whether public or not, and the static unattached
            // list is appended, so a timer counts whether or not it is tied to a thread.
            var lists = queues.Select(q => q.GetType().GetField("timer_list", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(q))
                .Concat(new[] { x11.GetField("unattached_timer_list", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) });
            // 3600000 ms is one hour; only enabled timers with exactly that interval count, so
            // stopped timers and timers with other intervals are ignored.
            return lists.Cast<System.Collections.IList>().SelectMany(l => l.Cast<System.Windows.Forms.Timer>()).Count(t => t.Enabled && t.Interval == 3600000);
        }

        /// <summary>
        /// The test creates no data itself: the admin user, its role and both singletons must
        /// already be in the store when App is handed out.
        /// </summary>
        [Fact]
        public void UpdaterSeedsAdminWithAdministratorsAndTheSingletons()
        {
            ObjectSpace os = App.CreateObjectSpace();
            User admin = os.FindObject<User>(new BinaryOperator("UserName", "admin"));
            // Assert.Single fails unless admin has exactly one role, and returns that role for the
            // name check.
            Assert.Equal("Administrators", Assert.Single(admin.Roles).Name);
            // A null criteria applies no filter, so this only checks that at least one such object
            // exists.
            Assert.NotNull(os.FindObject<Placeholder_Home>(null));
            Assert.NotNull(os.FindObject<QiyeXinxi>(null));
        }

        [Fact]
        public void LogonRefusesAWrongPasswordAndAcceptsAdminWithEmptyPassword()
        {
            // The refused logon must leave no current user, which the next line checks.
            Assert.Throws<AuthenticationException>(() => App.LogonAs("admin", "wrong"));
            Assert.Null(SecuritySystem.CurrentUser);
            Start();
            // The user name after Start is the only proof here that admin was accepted.
            Assert.Equal("admin", SecuritySystem.CurrentUserName);
        }

        [Fact]
        public void HomePageHostsXucHomeAndItsButtonsOpenTheirLists()
        {
            // Right after start, before any navigation, the main window must already show the home
            // detail view.
            var home = Assert.IsType<DetailView>(Main.View);
            Assert.IsType<Placeholder_Home>(home.CurrentObject);
            // The predicate form of Assert.Single fails if no item, or more than one, has this id.
            var item = Assert.Single(home.GetItems<ControlDetailItem>(), i => i.Id == "DetailViewItem_Home");
            var xuc = Assert.IsType<xuc_Home>(item.Control);
            // The baseline is taken while the home view is first shown, before any button is
            // clicked.
            int hourly = HourlyTimers();
            // Each click must replace CurrentView; the casts to ListView throw if a button opened
            // something other than a list.
            Click(xuc.btn_YuangongZiliao);
            Assert.Equal(typeof(Yuangong), ((ListView)CurrentView).ObjectType);
            Click(xuc.btn_MelviriaZhaopin);
            // This button is checked by view id rather than object type, because several list
            // views show MelviriaJianli (see ResumeViewsEachShowTheirOwnKind).
            Assert.Equal("MelviriaJianli_ListView", CurrentView.Id);
            Click(xuc.btn_Baobiao);
            Assert.Equal(typeof(ReportData), ((ListView)CurrentView).ObjectType);
            ShowNavigationItem("Home");
            Assert.Equal(hourly, HourlyTimers()); // the home view shown again runs one résumé timer, not one more
            // No error may have been recorded by the application during any of the clicks or
            // navigation above.
            Assert.Empty(App.Errors);
        }

        [Fact]
        public void NavigationShowsTheYuangongList()
        {
            var lv = Assert.IsType<ListView>(ShowNavigationItem("Yuangong_ListView"));
            Assert.Equal(typeof(Yuangong), lv.ObjectType);
            // Assert.Same proves the list became the main window's view rather than a separate
            // one.
            Assert.Same(lv, Main.View);
        }

        [Fact]
        public void DepartmentAndEmployeeSavedInDetailViewsAreInANewObjectSpace()
        {
            // Run executes the Save action on the frame of a detail view built for a new Bumen.
            DetailView dept = NewDetailView<Bumen>(b => b.Name = "研发部");
            Run(dept.Frame, "Save");
            // A separate object space makes the Bumen lookup below go to the store, so it only
            // succeeds if the first save was committed.
            ObjectSpace os = App.CreateObjectSpace();
            DetailView emp = DetailViewOf(os.CreateObject<Yuangong>(), os);
            ((Yuangong)emp.CurrentObject).Name = "张三";
            ((Yuangong)emp.CurrentObject).Bumen = os.FindObject<Bumen>(new BinaryOperator("Name", "研发部"));
            Run(emp.Frame, "Save");
            // A third object space reads the employee from the store, so the check cannot pass on
            // objects cached in os.
            Yuangong saved = App.CreateObjectSpace().FindObject<Yuangong>(new BinaryOperator("Name", "张三"));
            Assert.Equal("研发部", saved.Bumen.Name);
            // Oids are compared because the list view's objects come from another object space and
            // are different instances.
            Assert.Contains(saved.Oid, ListViewOf<Yuangong>().CollectionSource.List.Cast<Yuangong>().Select(y => y.Oid));
        }

        [Fact]
        public void HomeReminderViewsListOnlyTheirEmployees()
        {
            ObjectSpace os = App.CreateObjectSpace();
            Yuangong soon = os.CreateObject<Yuangong>(), late = os.CreateObject<Yuangong>();
            // One contract ends 10 days ahead and one 40 days ahead; the view named for 30 days
            // must keep only the first.
            soon.Name = "合同快到期"; soon.HetongZhongzhi = DateTime.Today.AddDays(10);
            late.Name = "合同未到期"; late.HetongZhongzhi = DateTime.Today.AddDays(40);
            YuangongGuanzhu today = os.CreateObject<YuangongGuanzhu>(), before = os.CreateObject<YuangongGuanzhu>();
            // today keeps its default FashengRiqi, while before is moved to yesterday; the Today
            // view must list only the record pointing to soon.
            today.Yuangong = soon; before.Yuangong = late; before.FashengRiqi = DateTime.Today.AddDays(-1);
            // The rows are committed before Start, so the views opened after logon load them from
            // the store.
            os.CommitChanges();
            Start();
            var hetong = (ListView)App.ProcessShortcut(new ViewShortcut("Yuangong_ListView_Filter_Hetong_30Days", ""));
            InWindow(hetong);
            Assert.Equal("合同快到期", Assert.Single(hetong.CollectionSource.List.Cast<Yuangong>()).Name);
            var guanzhu = (ListView)App.ProcessShortcut(new ViewShortcut("YuangongGuanzhu_ListView_Filter_Today", ""));
            // This view lists YuangongGuanzhu, so the employee's name is reached through its
            // Yuangong reference.
            Assert.Equal("合同快到期", Assert.Single(guanzhu.CollectionSource.List.Cast<YuangongGuanzhu>()).Yuangong.Name);
        }

        [Fact]
        public void ResumeViewsEachShowTheirOwnKind()
        {
            ObjectSpace os = App.CreateObjectSpace();
            // One MelviriaJianli per enum value, so every view that filters on a single Leixing
            // finds exactly one row.
            foreach (MelviriaJianliLeixing k in Enum.GetValues(typeof(MelviriaJianliLeixing))) os.CreateObject<MelviriaJianli>().Leixing = k;
            os.CommitChanges();
            // kind opens the named list view and returns the Leixing of its only row;
            // Assert.Single fails if the view's filter lets in none or several.
            Func<string, MelviriaJianliLeixing> kind = id => Assert.Single(ListViewOf<MelviriaJianli>(id).CollectionSource.List.Cast<MelviriaJianli>()).Leixing;
            Assert.Equal(MelviriaJianliLeixing.YingpinJianli, kind("MelviriaJianli_ListView"));
            Assert.Equal(MelviriaJianliLeixing.XiazaiJianli, kind("MelviriaJianli_ListView_Xiazai"));
            Assert.Equal(MelviriaJianliLeixing.TuijianJianli, kind("MelviriaJianli_ListView_Tuijian"));
        }
    }
}
