// Stands in for the online recruitment service "Melviria": its plain web pages (Login.aspx job posting and résumé detail, news) and document files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace MelviriaService
{
    public partial class Melviria
    {
        static readonly string[] FlagNames = { "未查看", "已看未筛选", "通过筛选", "未通过", "待定", "转入人才库", "放入回收站" };
        static readonly string[] TypeNames = { "", "应聘简历", "下载简历", "推荐简历" };

        public void Page(HttpListenerContext c, string baseUrl)
        {
            string path = c.Request.Url.AbsolutePath;
            Dictionary<string, string> q = Query(c.Request.Url.Query.TrimStart('?'));
            string[] parts = path.Split('/');
            if (parts.Length == 4 && parts[1] == "Docs")
            {
                XElement d = Root.Elements("Doc").FirstOrDefault(x => (string)x.Attribute("ID") == parts[2]);
                if (d != null)
                {
                    string ext = Path.GetExtension((string)d.Attribute("File")).ToLowerInvariant();
                    Program.Send(c.Response, 200, (ext == ".htm" || ext == ".html" ? "text/html" : "text/plain") + "; charset=utf-8",
                        Encoding.UTF8.GetBytes(d.Value.Trim() + "\n"));
                    return;
                }
            }
            string html = null;
            if (path.Equals("/Login.aspx", StringComparison.OrdinalIgnoreCase))
            {
                Dictionary<string, string> form = c.Request.HttpMethod == "POST"
                    ? Query(new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd()) : null;
                html = LoginPage(q, form);
            }
            else if (path.Equals("/News.aspx", StringComparison.OrdinalIgnoreCase))
            {
                XElement n = Root.Elements("Article").FirstOrDefault(x => (string)x.Attribute("ID") == Q(q, "ID"));
                if (n != null)
                    html = Html((string)n.Attribute("Title"), "<p>" + Enc(((DateTime)n.Attribute("Date")).ToString("yyyy-MM-dd")) + "</p>"
                        + string.Concat(n.Value.Trim().Split('\n').Select(l => "<p>" + Enc(l.Trim()) + "</p>")));
            }
            if (html == null)
                Program.Send(c.Response, 404, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(Html("404", "<p>页面不存在：" + Enc(path) + "</p>")));
            else
                Program.Send(c.Response, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html));
        }

        // Login.aspx?UserName=..&Password=..&ID=..&Type=1|2&MemID=..&Leixing=..&Zhiwei=..&JianliKu=..&MyUserID=.. (built by Header.Url).
        string LoginPage(Dictionary<string, string> q, Dictionary<string, string> form)
        {
            XElement acc = Root.Elements("Account").FirstOrDefault(x => (string)x.Attribute("Login") == Q(q, "UserName")
                && (string)x.Attribute("Password") == Q(q, "Password"));
            if (acc == null || (Q(q, "MemID") != "" && Q(q, "MemID") != (string)acc.Attribute("MemberID")))
                return Html("登录失败", "<p>会员账号或密码错误。</p>");
            string self = "Login.aspx?" + string.Join("&", q.Where(p => p.Key != "SetFlag")
                .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            if (Q(q, "Type") == "1")
                return PostingPage(acc, form, self);
            if (Q(q, "Type") == "2")
                return ResumePage(acc, q, self);
            return Html("俊才网", "<p>未知的页面类型。</p>");
        }

        string PostingPage(XElement acc, Dictionary<string, string> form, string self)
        {
            string message = "";
            if (form != null)
            {
                int number;
                if (DateTime.Today > (DateTime)acc.Attribute("EndValidDate") || (int)acc.Attribute("MemberClass") <= -2)
                    message = "会员已过期或已停用，不能发布职位。";
                else if (acc.Elements("Position").Count() >= (int)acc.Attribute("MaxPositionNumber"))
                    message = "已发布职位数已达上限。";
                else if (Q(form, "PosName").Trim() == "" || !int.TryParse(Q(form, "Number"), out number) || number <= 0)
                    message = "请填写职位名称和招聘人数。";
                else
                {
                    acc.Add(new XElement("Position", new XAttribute("ID", NextId(acc.Elements("Position"))), new XAttribute("PosName", Q(form, "PosName").Trim()),
                        new XAttribute("Number", number), new XAttribute("PublishDate", Now()), new XAttribute("Description", Q(form, "Description"))));
                    Save();
                    message = "职位已发布。";
                }
            }
            var sb = new StringBuilder();
            sb.AppendFormat("<p>{0}（{1}），会员有效期 {2:yyyy-MM-dd} 至 {3:yyyy-MM-dd}，已发布职位 {4} / {5}</p>",
                Enc((string)acc.Element("Company")?.Attribute("MemName") ?? (string)acc.Attribute("Login")), Enc((string)acc.Attribute("MemberClassName")),
                (DateTime)acc.Attribute("BeginValidDate"), (DateTime)acc.Attribute("EndValidDate"),
                acc.Elements("Position").Count(), (int)acc.Attribute("MaxPositionNumber"));
            if (message != "")
                sb.Append("<p><b>" + Enc(message) + "</b></p>");
            sb.Append(Table("已发布职位", acc.Elements("Position"), "PosName:职位", "Number:人数", "PublishDate:发布时间", "Description:职位描述"));
            sb.Append("<h2>发布新职位</h2><form method=\"post\" action=\"" + Enc(self) + "\">"
                + "<p>职位名称 <input name=\"PosName\"></p><p>招聘人数 <input name=\"Number\" value=\"1\"></p>"
                + "<p>职位描述<br><textarea name=\"Description\" rows=\"5\" cols=\"60\"></textarea></p><p><input type=\"submit\" value=\"发布\"></p></form>");
            return Html("发布招聘", sb.ToString());
        }

        // Opening the page marks an unseen résumé as seen (flag 1); the links set the screening flags 2-6, which GetMemFlag then reports.
        string ResumePage(XElement acc, Dictionary<string, string> q, string self)
        {
            int id, type, flag;
            int.TryParse(Q(q, "ID"), out id);
            int.TryParse(Q(q, "Leixing"), out type);
            XElement e = Entry(acc, id, type);
            XElement r = e == null ? null : Root.Elements("Resume").FirstOrDefault(x => (int)x.Attribute("MyUserID") == (int)e.Attribute("MyUserID"));
            if (r == null)
                return Html("简历不存在", "<p>没有找到这份简历。</p>");
            if (int.TryParse(Q(q, "SetFlag"), out flag) && flag >= 2 && flag < FlagNames.Length)
                e.SetAttributeValue("MemFlag", flag);
            else if ((int)e.Attribute("MemFlag") == 0)
                e.SetAttributeValue("MemFlag", 1);
            Save();
            var s = Summary(e);
            var sb = new StringBuilder();
            sb.AppendFormat("<p>编号 {0}，{1}，职位：{2}，日期 {3:yyyy-MM-dd}，状态：<b>{4}</b></p>", s.MyUserID, TypeNames[type], Enc(s.PosName),
                s.ImportDate, FlagNames[Math.Min(s.MemFlag, (byte)(FlagNames.Length - 1))]);
            sb.Append("<p>" + string.Join(" | ", Enumerable.Range(2, FlagNames.Length - 2)
                .Select(i => "<a href=\"" + Enc(self + "&SetFlag=" + i) + "\">" + FlagNames[i] + "</a>")) + "</p>");
            sb.Append(Table("基本资料", new[] { r.Element("Base") }, "SexCN:性别", "Birthday:出生日期", "NationalityName:民族", "MaritalName:婚姻",
                "DegreeName:学历", "Location:现所在地", "WorkExperience:工作年限"));
            sb.Append("<p>年龄：" + s.Age + "　求职意向：" + Enc((string)r.Attribute("JobFunctionName")) + "</p>");
            sb.Append("<p>" + Enc((string)r.Element("Base")?.Attribute("SelfDescription")) + "</p>");
            sb.Append(Contact(acc, r) != null
                ? Table("联系方式", r.Elements("Contact"), "MobileNum:手机", "ContactPhone:电话", "Email:邮箱", "IMNum:QQ", "Address:地址")
                : "<h2>联系方式</h2><p>下载简历后可查看联系方式。</p>");
            sb.Append(Table("教育经历", r.Elements("Education"), "BeginDate:开始", "EndDate:结束", "SchoolName:学校", "Speciality:专业", "DegreeName:学历"));
            sb.Append(Table("工作经历", r.Elements("Work"), "BeginDate:开始", "EndDate:结束", "ComName:单位", "PosName:职位", "Description:工作描述"));
            sb.Append(Table("培训经历", r.Elements("Training"), "BeginDate:开始", "EndDate:结束", "Organization:机构", "Course:课程", "Certificate:证书"));
            sb.Append(Table("技能", r.Elements("Skill"), "ComputerLevelName:计算机水平", "ComputerSkills:计算机技能", "OtherSkills:其他技能"));
            return Html((string)r.Element("Base")?.Attribute("PerName") ?? "简历", sb.ToString());
        }

        static string Table(string caption, IEnumerable<XElement> rows, params string[] columns)
        {
            var cols = columns.Select(c => c.Split(':')).ToArray();
            return "<h2>" + Enc(caption) + "</h2><table border=\"1\" cellpadding=\"4\"><tr>" + string.Concat(cols.Select(c => "<th>" + Enc(c[1]) + "</th>")) + "</tr>"
                + string.Concat(rows.Where(x => x != null).Select(x => "<tr>" + string.Concat(cols.Select(c => "<td>" + Enc((string)x.Attribute(c[0])) + "</td>")) + "</tr>"))
                + "</table>";
        }

        static string Html(string title, string body)
        {
            return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Enc(title) + " - 俊才网</title></head><body><h1>"
                + Enc(title) + "</h1>" + body + "</body></html>";
        }

        static string Enc(string s)
        {
            return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        static Dictionary<string, string> Query(string s)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] p in s.Split('&').Where(x => x != "").Select(x => x.Split(new[] { '=' }, 2)))
                d[Dec(p[0])] = p.Length > 1 ? Dec(p[1]) : "";
            return d;
        }

        static string Dec(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        static string Q(Dictionary<string, string> d, string key)
        {
            string v;
            return d.TryGetValue(key, out v) ? v : "";
        }
    }
}
