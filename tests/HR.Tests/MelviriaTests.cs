using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DevExpress.ExpressApp;
using HR.Module;
using HR.Module.Info;
using HR.Module.Melviria;
using HR.Module.Peixun;
using HR.Module.Renshi;
using Xunit;

namespace HR.Tests
{
    // Starts the Melviria stand-in server on the port the proxies' URLs name (App.config), with a temp copy of its data file.
    public sealed class MelviriaServer : IDisposable
    {
        public readonly string DataFile = Path.Combine(Path.GetTempPath(), "melviria-" + Guid.NewGuid().ToString("N") + ".xml");
        public readonly string BaseUrl;
        readonly Process process;

        public MelviriaServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(dir, "MelviriaService.xml"), DataFile);
            var url = new Uri(new Draleren.Software.ServiceLayer.UserService.UserService().Url);
            BaseUrl = url.GetLeftPart(UriPartial.Authority) + "/";
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(dir, "MelviriaService.exe"), url.Port, DataFile))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            var ready = new ManualResetEventSlim();
            var errors = new System.Text.StringBuilder();
            process = new Process { StartInfo = info };
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) ready.Set(); };
            process.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(60)) || process.HasExited)
            {
                Dispose();
                throw new InvalidOperationException("The Melviria stand-in did not start on " + BaseUrl + ": " + errors);
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit(10000);
            File.Delete(DataFile);
        }
    }

    // The online recruitment jobs through MelviriaHelper and the business classes, against the stand-in server.
    public class MelviriaTests : StoreTest, IClassFixture<MelviriaServer>
    {
        readonly MelviriaServer server;

        public MelviriaTests(MelviriaServer server) { this.server = server; }

        // The member account of the server's data file, saved as job 66 saves it.
        MelviriaZhanghao Account(string password = "xh2026")
        {
            var zh = New<MelviriaZhanghao>(z => { z.Login = "xinghe"; z.Password = password; z.EncryptedKey = "XH-7F3A-91C2"; });
            Os.CommitChanges();
            return zh;
        }

        // Jobs 66/67: the account is stored with its password encrypted; verifying logs in (1), a wrong password gets 4 (登录密码错误),
        // an unknown member 3, and GetUserList gives the member class shown as the account's state.
        // Saving the same object again (another field edited) keeps the stored password.
        [Fact]
        public void Account_IsStoredEncrypted_AndVerifiedByTheService()
        {
            var zh = Account();
            Assert.Equal(SecurityHelper.Encrypt3DES("xh2026"), zh.Password);
            zh.Zhuangtai = "未验证";
            Os.CommitChanges();
            var os = Other();
            Assert.Equal("xh2026", MelviriaHelper.GetMelviriaZhanghao(os).Password);
            Assert.Equal(1, MelviriaHelper.Login(os));
            Assert.Equal(4, MelviriaHelper.Login("xinghe", "xh2025", os));
            Assert.Equal(3, MelviriaHelper.Login("xingyue", "xh2026", os));
            var info = MelviriaHelper.CreateUserServiceDal(os).GetUserList();
            Assert.Equal("云会员", info.MemberClassName);
            Assert.Equal((int)MelviriaZhanghaoStatus.yunMember, info.MemberClass);
        }

        // Job 69: 更新联系信息 copies the customer service contacts from GetUserList.
        [Fact]
        public void ContactInfo_IsRefreshedFromTheService()
        {
            New<LianxiMelviria>(l => l.KehuZhuanyuan = "示例客服");
            Account();
            DateTime before = DateTime.Now;
            Assert.Equal("", LianxiMelviria.UpdateLianxiMelviria(Other()));

            var l = Other().FindObject<LianxiMelviria>(null);
            Assert.Equal(new[] { "王丽", "010-55501234", "010-55501235", "400-555-0100", "010-55500000" },
                new[] { l.KehuZhuanyuan, l.ZhixianDianhua, l.Chuanzhen, l.TongyiTouSuRexian, l.ZongjiHaoma });
            Assert.InRange(l.GengxinShijian, before, DateTime.Now);
        }

        // Job 25: 从俊才网下载企业信息 overwrites the company record with the registration info.
        [Fact]
        public void CompanyInfo_IsDownloaded()
        {
            New<QiyeXinxi>(q => q.Name = "未命名");
            Account();
            Assert.Equal("", QiyeXinxi.UpdateQiyeXinxi(Other()));

            var q = Other().GetObjects<QiyeXinxi>().Single();
            Assert.Equal(new[] { "星河商贸有限公司", "110105000123456", "北京市朝阳区建国路88号", "有限责任公司", "100-500万元", "批发和零售业" },
                new[] { q.Name, q.ZhuceHao, q.QiyeZhusuo, q.GongsiLeixing, q.ZucheZibenFanwei, q.JingyinFawei });
            Assert.Equal(new DateTime(2012, 4, 18), q.ChengliRiqi);
            Assert.True(string.IsNullOrEmpty(q.DengjiJiguan));
            Assert.Equal("http://www.xinghe.example.com", q.GongsiWangzhan);
            Assert.Equal("010-55507788", q.GongsiDianhua);
        }

        // Jobs 72-74: the date-range imports fetch the member's résumés of one kind dated within the range (the dialog's
        // FromDate..ToDate, whole days) and store each through MelviriaJianli.ImportMelviriaJianli, as 003's ImportJuncaijianli does.
        [Theory]
        [InlineData(MelviriaJianliLeixing.YingpinJianli, "2026-11-01", "2026-12-15", "张伟,李娜")]
        [InlineData(MelviriaJianliLeixing.TuijianJianli, "2026-12-01", "2026-12-09", "孙悦")]
        [InlineData(MelviriaJianliLeixing.XiazaiJianli, "2025-01-01", "2026-09-11", "陈静")]
        public void DateRangeImport_StoresTheResumesOfThoseDates(MelviriaJianliLeixing leixing, string from, string to, string names)
        {
            Account();
            var os = Other();
            var list = MelviriaHelper.CreateResumeServiceDal(os)
                .GetMyUserIDLListString(DateTime.Parse(from), DateTime.Parse(to).AddDays(1).AddSeconds(-1), (int)leixing);
            foreach (var r in list)
                MelviriaJianli.ImportMelviriaJianli(os, r.MyUserID, r.ID, leixing, r.ImportDate, (int)r.MemFlag, r.PosName, r.DateID);

            var stored = Other().GetObjects<MelviriaJianli>().OrderByDescending(j => j.JianliRiqi).ToList();
            Assert.Equal(names.Split(','), stored.Select(j => j.Xingming));
            Assert.All(stored, j => Assert.Equal(leixing, j.Leixing));
            Assert.All(stored, j => Assert.InRange(j.JianliRiqi, DateTime.Parse(from), DateTime.Parse(to).AddDays(1)));
            Assert.Equal(list.Select(r => r.MyUserID + "/" + r.ID), stored.Select(j => j.NO + "/" + j.JianliID));
        }

        // Job 75: 下载单份简历 asks GetDownloadResume first: 0 downloads (a résumé downloaded before is not charged again),
        // 3 once today's quota of 3 is used, 5 for no such résumé; on 0 the résumé is stored as a downloaded one.
        [Fact]
        public void SingleDownload_IsLimitedByTheQuota()
        {
            Account();
            var os = Other();
            var codes = new[] { 100322, 100270, 100330, 100231, 100245, 999999 }.Select(no =>
            {
                int code = MelviriaHelper.GetDownloadResumeStatus(no, os);
                if (code == 0)
                {
                    var r = MelviriaHelper.GetOneDownloadResumeInfo(no, os);
                    MelviriaJianli.ImportMelviriaJianli(os, no, r.ID, MelviriaJianliLeixing.XiazaiJianli, DateTime.Now, r.MemFlag, r.PosName, r.DateID);
                }
                return code;
            }).ToList();

            Assert.Equal(new[] { 0, 0, 0, 0, 3, 5 }, codes);
            var stored = Other().GetObjects<MelviriaJianli>();
            Assert.Equal(new[] { "100231", "100270", "100322", "100330" }, stored.Select(j => j.NO).OrderBy(n => n));
            Assert.All(stored, j => Assert.Equal(MelviriaJianliLeixing.XiazaiJianli, j.Leixing));
            Assert.Equal(2, stored.Single(j => j.NO == "100330").JianliKu);
        }

        // Job 77: 加入员工资料 turns a received résumé into an employee with its training, work, education and skill records;
        // a recommended résumé has no contact details open, so it is refused. (The trial cap of 50 is checked by the 003 caller.)
        [Fact]
        public void OnlineResume_BecomesAnEmployee_WithItsHistory()
        {
            Account();
            var os = Other();
            Assert.Equal(MelviriaJianliChuliJiegou.JiaruYuangong, Yuangong.ImportYuangong(os, 100231, 1));
            Assert.Equal(MelviriaJianliChuliJiegou.WufaHuoquLianxiXinxi, Yuangong.ImportYuangong(os, 100301, 1));

            var check = Other();
            var y = check.GetObjects<Yuangong>().Single();
            Assert.Equal(new[] { "张伟", "汉族", "已婚", "本科", "13800000231", "zhangwei@mail.example.com", "100231", "俊才网" },
                new[] { y.Name, y.Minzu.Name, y.Hunyin.Name, y.Xueli.Name, y.Shouji, y.Email, y.MelviriaJianliNO, y.ZhaopinLaiyuan.Name });
            Assert.Equal(new DateTime(1990, 5, 12), y.ChushengNianyue);
            Assert.Equal("财经培训中心", check.GetObjects<PeixunJilu>().Single().Jigou.Name);
            Assert.Equal(new[] { "华北食品有限公司", "远方物流有限公司" }, check.GetObjects<GongzuoJingli>().Select(g => g.GongzuoDanwei).OrderBy(n => n));
            Assert.Equal(337, check.GetObjects<GongzuoJingli>().Single(g => g.GongzuoDanwei == "远方物流有限公司").Miaoshu.Length);
            Assert.Equal("首都经济学院", check.GetObjects<XuexiJingli>().Single().Xuexiao);
            Assert.Equal("计算机二级", check.GetObjects<YuangongJineng>().Single().Jineng.Name);
        }

        // Job 78: 加入人才储备 stores a received résumé in the talent pool; job 29 then adds it to the employees, and its
        // callers read an empty answer as success.
        [Fact]
        public void OnlineResume_JoinsTheTalentPool_ThenTheEmployees()
        {
            Account();
            Assert.Equal(MelviriaJianliChuliJiegou.JiaruRencaiChubei, Jianli.ImportJianli(Other(), 100245, 1));

            var os = Other();
            var jl = os.GetObjects<Jianli>().Single();
            Assert.Equal(new[] { "李娜", "汉族", "未婚", "大专", "13900000245", "100245", "俊才网" },
                new[] { jl.Xingming, jl.Minzu.Name, jl.Hunyin.Name, jl.Xueli.Name, jl.Shouji, jl.MelviriaJianliNO, jl.ZhaopinLaiyuan.Name });
            Assert.Equal(Gender.Female, jl.Gender);

            Assert.Equal("", Jianli.ImportToYuangong(jl, os, jl.JianliKu));
            Assert.Equal("李娜", Other().GetObjects<Yuangong>().Single().Name);
        }

        // Job 79: the status bar's news are the service's articles, newest first, each with its page's address.
        [Fact]
        public void News_ListsTheArticlesNewestFirst()
        {
            var news = MelviriaHelper.GetMelviriaNews();
            Assert.Equal(new[] { "俊才网年末招聘会12月26日举行", "2027年社保缴费基数调整提示", "云会员简历下载点数说明" }, news.Select(n => n.Title));
            Assert.Equal(server.BaseUrl + "News.aspx?ID=1", news[0].UrlPath);
        }

        // Job 80: the usage report names the logged-in member, its member id and key, and the server records it.
        [Fact]
        public void UsageReport_IsRecordedByTheServer()
        {
            New<QiyeXinxi>(q => { q.Name = "星河商贸有限公司"; q.GongsiDianhua = "010-55507788"; });
            Account();
            MelviriaHelper.UpdateSoftLogin(Other());

            var report = XDocument.Load(server.DataFile).Root.Elements("SoftLogin").Single();
            Assert.Equal(new[] { "xinghe", "20481", "XH-7F3A-91C2", "true" },
                new[] { "ComName", "AccountID", "EncryptedKey", "KnownKey" }.Select(a => (string)report.Attribute(a)));
        }
    }
}
