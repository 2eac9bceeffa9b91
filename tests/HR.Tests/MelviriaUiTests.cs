using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using HR.Module;
using HR.Module.Info;
using HR.Module.Melviria;
using HR.Module.Misc;
using HR.Module.Renshi;
using HR.Module.Win.Controller;
using HR.Module.Win.UserControls;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;

namespace HR.Tests
{
    // Stands in for the user's browser. Mono's Process.Start(url) looks the URL up as a program path relative to the current
    // directory and on PATH (it opens nothing else here), so a script placed at <dir>/<url> records that exactly that URL was handed over.
    sealed class BrowserRecorder : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
        readonly string oldPath = Environment.GetEnvironmentVariable("PATH");
        string Log { get { return Path.Combine(dir, "opened.txt"); } }

        public BrowserRecorder()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("PATH", dir + ":" + oldPath);
        }
        public void Expect(string url)
        {
            string file = dir + "/" + url;
            Directory.CreateDirectory(file.Substring(0, file.LastIndexOf('/')));
            File.WriteAllText(file, "#!/bin/sh\necho \"$0\" >> '" + Log + "'\n");
            Process.Start(new ProcessStartInfo("chmod", "+x '" + file + "'") { UseShellExecute = false }).WaitForExit();
        }
        public string[] Opened
        {
            get
            {
                for (int i = 0; i < 100 && !File.Exists(Log); i++) Thread.Sleep(50);
                return File.Exists(Log) ? File.ReadAllLines(Log).Select(l => l.Substring(dir.Length + 1)).ToArray() : new string[0];
            }
        }
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", oldPath);
            Directory.Delete(dir, true);
        }
    }


    // The online recruitment jobs run from the program's UI: the controllers' actions, buttons, navigation redirects and timers,
    // against the stand-in server; message boxes and dialogs are answered as the user would answer them.
    public class MelviriaUiTests : AppTest, IClassFixture<MelviriaServer>
    {
        readonly MelviriaServer server;
        readonly BrowserRecorder browser;

        public MelviriaUiTests(MelviriaServer server) { this.server = server; browser = new BrowserRecorder(); }

        public override void Dispose()
        {
            ConnectedHelper.CanConnectToMelviriaService = false;
            browser.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is HR.Module.Win.frm_Tips || f is XtraFormTemplateBase && ((XtraFormTemplateBase)f).Window != App.MainWindow).ToList())
            {
                var t = f as XtraFormTemplateBase;
                if (t != null) t.Window.Dispose();
                f.Dispose();
            }
            base.Dispose();
        }

        // The program's start sets this from the machine's connection state (wininet stand-in); set here only when a job runs,
        // so that the process-wide news timers start in the test of job 79 alone.
        static void Online() { int state; ConnectedHelper.CanConnectToMelviriaService = ConnectedHelper.InternetGetConnectedState(out state, 0); }

        string PostingUrl { get { return server.BaseUrl + "Login.aspx?UserName=xinghe&Password=xh2026&ID=0&Type=1&MemID=20481&Leixing=-1&Zhiwei=&JianliKu=1&MyUserID=-1"; } }
        static string Page(string url) { using (var wc = new WebClient { Encoding = Encoding.UTF8 }) return wc.DownloadString(url); }

        // The member account as jobs 66/67 leave it: credentials stored, verified as a cloud member.
        void VerifiedAccount(string password = "xh2026")
        {
            ObjectSpace os = App.CreateObjectSpace();
            var zh = os.FindObject<MelviriaZhanghao>(null);
            zh.Login = "xinghe"; zh.Password = password; zh.EncryptedKey = "XH-7F3A-91C2"; zh.Status = 3; zh.Zhuangtai = "云会员";
            os.CommitChanges();
        }
        void ImportedFromService(MelviriaJianliLeixing leixing, string from, string to)
        {
            ObjectSpace os = App.CreateObjectSpace();
            MelviriaJianli_ViewController.ImportJuncaijianli(leixing, os,
                MelviriaHelper.CreateResumeServiceDal(os).GetMyUserIDLListString(DateTime.Parse(from), DateTime.Parse(to), (int)leixing));
        }
        T Stored<T>() { return App.CreateObjectSpace().FindObject<T>(null); }

        static Window NewestWindow() { return Application.OpenForms.OfType<XtraFormTemplateBase>().Last().Window; }
        static void Shown(Window w) { ((Form)w.Template).Show(); Application.DoEvents(); }
        static T Item<T>(View view, string id) { return (T)((ControlDetailItem)((CompositeView)view).FindItem(id)).Control; }
        static ListView Select(View view, params string[] names)
        {
            var lv = (ListView)view;
            var grid = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)lv.Editor).GridView;
            grid.ClearSelection();
            for (int i = 0; i < grid.RowCount; i++)
                if (names.Contains(((MelviriaJianli)grid.GetRow(i)).Xingming)) grid.SelectRow(i);
            return lv;
        }
        static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        // Runs act and answers the modal forms it opens, in order; returns their texts (a message box's message, a dialog's title).
        static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(message != null ? (string)message.GetValue(f) : f.Text);
                if (texts.Count <= answers.Length) answers[texts.Count - 1](f);
                else { texts[texts.Count - 1] = "unexpected: " + texts[texts.Count - 1]; f.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            try { act(); } finally { timer.Dispose(); }
            return texts;
        }
        static Action<Form> Press(string text) { return f => f.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick(); }
        static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true).Single(); }
        static Action<Form> Dates(string from, string to)
        {
            return f => { Ctl<DateEdit>(f, "date_FromDate").DateTime = DateTime.Parse(from); Ctl<DateEdit>(f, "date_ToDate").DateTime = DateTime.Parse(to); Ctl<Button>(f, "btn_OK").PerformClick(); };
        }
        static Action<Form> Number(int no) { return f => { Ctl<Control>(f, "txt_NO").Text = no.ToString(); Ctl<Button>(f, "btn_Download").PerformClick(); }; }

        // Jobs 66/67: the account page opens from the menu on the stored record; 验证账号 saves the entries, logs in and shows the
        // result; the account's state becomes the member class (云会员, 3), or the error text for a wrong password.
        [Fact]
        public void Account_IsSetUpAndVerified()
        {
            ShowNavigationItem("MelviriaZhanghao_ListView");
            var dv = (DetailView)NewestWindow().View;
            var zh = (MelviriaZhanghao)dv.CurrentObject;
            zh.Login = "xinghe"; zh.Password = "xh2025"; zh.EncryptedKey = "XH-7F3A-91C2";
            Online();
            var verify = Item<xuc_MelviriaZhanghao>(dv, "DetailViewItem_MelviriaZhanghao").btn_YanzhengMelviriaZhanghao;

            Assert.Equal(new[] { "登录密码错误" }, Answering(verify.PerformClick, Press("OK")));
            Assert.Equal("登录密码错误", Stored<MelviriaZhanghao>().Zhuangtai);

            ((MelviriaZhanghao)dv.CurrentObject).Password = "xh2026";
            Assert.Equal(new[] { "账号有效，可以正常登录" }, Answering(verify.PerformClick, Press("OK")));
            var saved = Stored<MelviriaZhanghao>();
            Assert.Equal(new object[] { "xinghe", "xh2026", "XH-7F3A-91C2", "云会员", 3 }, new object[] { saved.Login, saved.Password, saved.EncryptedKey, saved.Zhuangtai, saved.Status });
            Assert.Equal("云会员", ((MelviriaZhanghao)dv.CurrentObject).Zhuangtai);
            // A list view of the account type (no verify button there) opens too.
            Assert.Equal("xinghe", ListViewOf<MelviriaZhanghao>().CollectionSource.List.Cast<MelviriaZhanghao>().Single().Login);
        }

        // Job 69: 更新联系信息 on the contact page copies the customer service contacts from the service.
        [Fact]
        public void ContactInfo_IsRefreshed()
        {
            VerifiedAccount();
            ShowNavigationItem("LianxiMelviria_ListView");
            Window w = NewestWindow();
            Online();

            Assert.Equal(new[] { "联系俊才信息已更新！" }, Answering(() => Run(w, "ShoudongGengxin_SimpleAction"), Press("OK")));
            var l = (LianxiMelviria)w.View.CurrentObject;
            Assert.Equal(new[] { "王丽", "010-55501234", "010-55501235", "400-555-0100", "010-55500000" },
                new[] { l.KehuZhuanyuan, l.ZhixianDianhua, l.Chuanzhen, l.TongyiTouSuRexian, l.ZongjiHaoma });
        }

        // Job 25: 从俊才网下载企业信息 asks first; Cancel keeps the local record, OK overwrites it with the registration info.
        [Fact]
        public void CompanyInfo_IsDownloadedAfterConfirmation()
        {
            VerifiedAccount();
            ShowNavigationItem("QiyeXinxi_ListView");
            Window w = NewestWindow();
            Online();

            Assert.Equal(new[] { "将会覆盖本地数据，确定要下载吗？" }, Answering(() => Run(w, "XiazaiJCWQYXX_SimpleAction"), Press("Cancel")));
            Assert.NotEqual("星河商贸有限公司", Stored<QiyeXinxi>().Name);
            Assert.Equal(new[] { "将会覆盖本地数据，确定要下载吗？", "企业信息已下载！" },
                Answering(() => Run(w, "XiazaiJCWQYXX_SimpleAction"), Press("OK"), Press("OK")));
            var q = (QiyeXinxi)w.View.CurrentObject;
            Assert.Equal(new[] { "星河商贸有限公司", "110105000123456", "北京市朝阳区建国路88号", "有限责任公司", "批发和零售业", "010-55507788" },
                new[] { q.Name, q.ZhuceHao, q.QiyeZhusuo, q.GongsiLeixing, q.JingyinFawei, q.GongsiDianhua });
        }

        // Job 70: with 下次直接打开 set, the 发布招聘 menu item hands the posting page's URL (Header.Url with the member id from the
        // service) to the browser; with a password the service refuses, it shows the account prompt instead.
        [Fact]
        public void PostingFromTheMenu_OpensThePostingPage()
        {
            VerifiedAccount("xh2025");
            ObjectSpace os = App.CreateObjectSpace();
            os.FindObject<Config>(null).IsZhijieDakaiMelviriaZhaopin = true;
            os.CommitChanges();
            Assert.Equal(new[] { "请检查俊才企业账号是否已正确设置！" }, Answering(() => ShowNavigationItem("Melviria_FabuZhaopin"), Press("OK")));

            VerifiedAccount();
            browser.Expect(PostingUrl);
            ShowNavigationItem("Melviria_FabuZhaopin");
            Assert.Equal(new[] { PostingUrl }, browser.Opened);
            Assert.Contains("星河商贸有限公司（云会员）", Page(PostingUrl));
            Assert.Equal("Placeholder_FabuZhaopin_DetailView", NewestWindow().View.Id);
        }

        // Job 71: the posting page shows the account's state; 发布招聘 opens the posting page; the check box saves 下次直接打开.
        [Fact]
        public void PostingPage_PostsAndSavesTheOpenDirectlyOption()
        {
            VerifiedAccount();
            View view = ShowNavigationItem("Melviria_FabuZhaopin");
            Shown(Main);
            var page = Item<xuc_FabuZhaopin>(view, "DetailViewItem_FabuZhaopin");
            Assert.Equal("贵公司俊才企业账号状态：云会员", page.lbl_tips.Text);
            Assert.True(page.btn_FabuZhaopin.Enabled);
            Online();
            browser.Expect(PostingUrl);

            page.btn_FabuZhaopin.PerformClick();
            Assert.Equal(new[] { PostingUrl }, browser.Opened);
            page.chk_Zhijiedakai.Checked = true;
            Assert.True(Stored<Config>().IsZhijieDakaiMelviriaZhaopin);
        }

        // Jobs 72-74: each import asks for the dates in its dialog and stores the service's résumés of that kind and range in
        // its list; the applied import also moves Config.LatestYingpinJianliTime past the newest one (the hourly alert's start).
        [Theory]
        [InlineData("MelviriaJianli_ListView", "DaoruYingpin_simpleAction", "导入应聘简历", "2026-11-01", "2026-12-15", "张伟,李娜", "2026-12-16")]
        [InlineData("MelviriaJianli_ListView_Tuijian", "DaoruTuijian_simpleAction", "导入推荐简历", "2026-12-01", "2026-12-09", "孙悦", null)]
        [InlineData("MelviriaJianli_ListView_Xiazai", "DaoruXiazai_simpleAction", "导入下载简历", "2026-09-01", "2026-09-30", "刘洋", null)]
        public void DateRangeImport_FillsTheList(string viewId, string action, string title, string from, string to, string names, string latest)
        {
            VerifiedAccount();
            var lv = (ListView)ShowNavigationItem(viewId);
            Online();

            Assert.Equal(new[] { title }, Answering(() => Run(Main, action), Dates(from, to)));
            Assert.Equal(names.Split(','), lv.CollectionSource.List.Cast<MelviriaJianli>().OrderByDescending(j => j.JianliRiqi).Select(j => j.Xingming));
            Assert.Equal(latest == null ? DateTime.MinValue : DateTime.Parse(latest), Stored<Config>().LatestYingpinJianliTime);
        }

        // Job 75: 下载单份简历 asks for the number; the service downloads it (it joins the downloaded list) or says why not.
        [Fact]
        public void SingleDownload_StoresTheResumeOrTellsWhyNot()
        {
            VerifiedAccount();
            var lv = (ListView)ShowNavigationItem("MelviriaJianli_ListView_Xiazai");
            Online();

            Assert.Equal(new[] { "导入单个简历", "已经成功下载", "导入单个简历", "简历不存在" }, Answering(() =>
            {
                Run(Main, "XiazaiDanfenJianli_simpleAction");
                Run(Main, "XiazaiDanfenJianli_simpleAction");
            }, Number(100322), Press("OK"), Number(999999), Press("OK")));
            var j = lv.CollectionSource.List.Cast<MelviriaJianli>().Single();
            Assert.Equal(new[] { "100322", "周杰", "采购" }, new[] { j.NO, j.Xingming, j.Zhiwei });
        }

        // Job 76: 查看简历详情 hands the résumé's detail page (Header.Url) to the browser; 5 s later the status the member set on
        // that page (here 通过筛选) is written back to the résumé.
        [Fact]
        public void ResumeDetail_OpensOnline_AndItsStatusComesBack()
        {
            VerifiedAccount();
            ImportedFromService(MelviriaJianliLeixing.YingpinJianli, "2026-12-01", "2026-12-31");
            ListView lv = Select(ShowNavigationItem("MelviriaJianli_ListView"), "张伟");
            string url = server.BaseUrl + "Login.aspx?UserName=xinghe&Password=xh2026&ID=5001&Type=2&MemID=20481&Leixing=1&Zhiwei=%E4%BC%9A%E8%AE%A1&JianliKu=1&MyUserID=5001";
            browser.Expect(url);
            Online();

            Run(Main, "OpenWebLink_MelviriaJianliDetail_simpleAction");
            Assert.Equal(new[] { url }, browser.Opened);
            Assert.Contains("状态：<b>已看未筛选</b>", Page(url));
            Assert.Contains("状态：<b>通过筛选</b>", Page(url + "&SetFlag=2"));
            Assert.True(Pump(() => ((MelviriaJianli)lv.CollectionSource.List[0]).Zhuangtai == 2, 15));
            Assert.Equal("通过筛选", Stored<MelviriaJianli>().ZhuangtaiMingcheng);
        }

        // Job 77: 加入员工资料 (cloud member: confirm the points left, = the period's quota less its downloads) makes employees.
        [Fact]
        public void SelectedResumes_BecomeEmployees()
        {
            VerifiedAccount();
            ImportedFromService(MelviriaJianliLeixing.YingpinJianli, "2026-11-01", "2026-12-31");
            ListView lv = Select(ShowNavigationItem("MelviriaJianli_ListView"), "张伟", "李娜");
            Online();
            var acc = XDocument.Load(server.DataFile).Root.Element("Account");
            int left = 20 - acc.Elements("Entry").Count(e => (int)e.Attribute("Type") == 2 && (DateTime)e.Attribute("ImportDate") >= new DateTime(2026, 1, 1));

            var texts = Answering(() => Run(Main, "DaoruYuangongFromMelviriaJianli_simpleAction"), Press("OK"), Press("OK"));
            Assert.Contains("当前可下载点数是：" + left + "。", texts[0]);
            Assert.Equal("本次成功加入员工资料2份，失败0份。", texts[1]);
            Assert.Equal(new[] { "张伟", "李娜" }.OrderBy(n => n), App.CreateObjectSpace().GetObjects<Yuangong>().Select(y => y.Name).OrderBy(n => n));
            Assert.All(lv.CollectionSource.List.Cast<MelviriaJianli>(), j => Assert.Equal(MelviriaJianliChuliJiegou.JiaruYuangong, j.ChuliJiegou));
        }

        // The trial edition (no dongle) refuses an import that would pass 50 employees; Cancel at the points prompt imports nothing.
        [Fact]
        public void AddingEmployees_StopsAtTheTrialCap_OrOnCancel()
        {
            VerifiedAccount();
            ImportedFromService(MelviriaJianliLeixing.YingpinJianli, "2026-11-01", "2026-12-31");
            ObjectSpace os = App.CreateObjectSpace();
            for (int i = 0; i < 49; i++) os.CreateObject<Yuangong>().Name = "员工" + i;
            os.CommitChanges();
            Select(ShowNavigationItem("MelviriaJianli_ListView"), "张伟", "李娜");
            Online();

            var texts = Answering(() => Run(Main, "DaoruYuangongFromMelviriaJianli_simpleAction"), Press("OK"));
            Assert.StartsWith("试用版本下只能添加50条员工记录，您本次操作无效！", texts.Single());
            Assert.Contains("系统已有员工记录49条，本次计划导入员工记录2条", texts[0]);
            Assert.Equal(1, Answering(() => Run(Main, "DaoruJianliFromMelviriaJianli_simpleAction"), Press("Cancel")).Count);
            Assert.Equal(49, App.CreateObjectSpace().GetObjects<Yuangong>().Count);
            Assert.Empty(App.CreateObjectSpace().GetObjects<Jianli>());
        }

        // Job 78: 加入人才储备 stores the selected résumé in the talent pool.
        [Fact]
        public void SelectedResume_JoinsTheTalentPool()
        {
            VerifiedAccount();
            ImportedFromService(MelviriaJianliLeixing.YingpinJianli, "2026-11-01", "2026-12-31");
            Select(ShowNavigationItem("MelviriaJianli_ListView"), "李娜");
            Online();

            var texts = Answering(() => Run(Main, "DaoruJianliFromMelviriaJianli_simpleAction"), Press("OK"), Press("OK"));
            Assert.Equal("本次成功加入人才储备1份，失败0份。", texts[1]);
            var jl = App.CreateObjectSpace().GetObjects<Jianli>().Single();
            Assert.Equal(new[] { "李娜", "13900000245", "俊才网" }, new[] { jl.Xingming, jl.Shouji, jl.ZhaopinLaiyuan.Name });
            Assert.Equal(new[] { MelviriaJianliChuliJiegou.JiaruRencaiChubei, MelviriaJianliChuliJiegou.Weichuli },
                App.CreateObjectSpace().GetObjects<MelviriaJianli>().OrderByDescending(j => j.Xingming == "李娜").Select(j => j.ChuliJiegou).ToArray());
        }

        // Jobs 79/80: once the main window shows a view, the status bar rotates the service's news every 10 s (a click opens the
        // article), and after 20 s the usage report (member, member id, key) reaches the service.
        [Fact]
        public void News_RotateInTheStatusBar_AndUsageIsReported()
        {
            VerifiedAccount();
            Online();
            Bar status = ((XtraFormTemplateBase)Main.Template).BarManager.StatusBar;
            Func<BarItem> news = () => status.ItemLinks.Cast<BarItemLink>().Select(l => l.Item).FirstOrDefault(i => i.Name == "News");
            Func<XElement> report = () => XDocument.Load(server.DataFile).Root.Element("SoftLogin");

            Assert.True(Pump(() => news() != null, 15));
            Assert.Equal("俊才网年末招聘会12月26日举行", news().Caption);
            string url = server.BaseUrl + "News.aspx?ID=1";
            browser.Expect(url);
            news().PerformClick();
            Assert.Equal(new[] { url }, browser.Opened);
            Assert.Contains("会员企业可免费预订展位", Page(url));

            Assert.True(Pump(() => news().Caption == "2027年社保缴费基数调整提示" && report() != null, 20));
            Assert.Equal(new[] { "xinghe", "20481", "XH-7F3A-91C2", "true" },
                new[] { "ComName", "AccountID", "EncryptedKey", "KnownKey" }.Select(a => (string)report().Attribute(a)));
        }

        // Job 23: the hourly check (its timer's tick) alerts while applied résumés newer than the last applied import wait on the
        // service; after importing them (job 72) the next check stays quiet.
        [Fact]
        public void NewResumeAlert_ShowsUntilTheResumesAreImported()
        {
            VerifiedAccount();
            var home = Main.GetController<Home_ViewController>();
            var homeForm = Item<xuc_Home>(Main.View, "DetailViewItem_Home");
            MethodInfo tick = typeof(Home_ViewController).GetMethod("AlertYingpinJianli", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<Form> alert = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "新消息提醒");

            tick.Invoke(home, new object[] { new System.Windows.Forms.Timer(), homeForm });
            Assert.True(Pump(() => alert() != null, 15));
            Assert.Equal("您有新的简历请及时下载。", alert().Controls.OfType<Label>().Single().Text);
            alert().Close();

            ImportedFromService(MelviriaJianliLeixing.YingpinJianli, "2025-12-18", DateTime.Now.ToString("s"));
            tick.Invoke(home, new object[] { new System.Windows.Forms.Timer(), homeForm });
            Assert.False(Pump(() => alert() != null, 3));
        }

        // Job 84: 下载最新文档模板 adds the service's templates with their categories, and a second download updates them in place.
        [Fact]
        public void DocumentTemplates_AreDownloaded()
        {
            var lv = (ListView)ShowNavigationItem("Doc_ListView");
            Run(Main, "DownloadDoc_SimpleAction");
            Run(Main, "DownloadDoc_SimpleAction");

            var docs = lv.CollectionSource.List.Cast<Doc>().Where(d => d.IsFromMelviria).OrderBy(d => d.MelviriaDocId).ToList();
            Assert.Equal(new[] { "劳动合同范本", "员工入职登记表", "考勤管理制度" }, docs.Select(d => d.DocTitle));
            Assert.Equal(new[] { "合同", "人事表格", "规章制度" }, docs.Select(d => d.DocCategory.Name));
            Assert.Equal(server.BaseUrl + "Docs/2/ruzhi-dengji.htm", docs[1].MelviriaDocUrl);
            Assert.Equal(new DateTime(2026, 5, 10), docs[1].CreatedDate);
        }

        // Job 85: an online template's detail button (and the 打开网上文档模板 action) hand its URL to the browser; a local
        // document's button is disabled and the action says it cannot be opened.
        [Fact]
        public void OnlineTemplate_OpensInTheBrowser()
        {
            ShowNavigationItem("Doc_ListView");
            Run(Main, "DownloadDoc_SimpleAction");
            ObjectSpace os = App.CreateObjectSpace();
            Doc online = os.FindObject<Doc>(new DevExpress.Data.Filtering.BinaryOperator("DocTitle", "员工入职登记表"));
            Doc local = os.CreateObject<Doc>();
            local.DocTitle = "本地制度";
            os.CommitChanges();
            string url = server.BaseUrl + "Docs/2/ruzhi-dengji.htm";
            browser.Expect(url);

            DetailView dv = DetailViewOf(online, os);
            Shown(dv.Frame as Window);
            var button = Item<Button>(dv, "btn_OpenWebLink");
            Assert.Equal("打开网上文档模板", button.Text);
            button.PerformClick();
            Assert.Equal(new[] { url }, browser.Opened);
            Assert.Contains("<h1>员工入职登记表</h1>", Page(url));

            dv.CurrentObject = local;
            Assert.False(button.Enabled);
            Assert.Equal(new[] { "非网上文档模板，无法打开" }, Answering(() => Run(dv.Frame, "OpenMelviriaDocLink_SimpleAction"), Press("OK")));
        }
    }
}
