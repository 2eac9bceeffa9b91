// Stands in for the online recruitment service "Melviria": the operations, answered from the data file and the request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using U = Draleren.Software.ServiceLayer.UserService;
using R = Draleren.Software.ServiceLayer.ResumeService;
using S = Draleren.Software.ServiceLayer.SoftService;

namespace MelviriaService
{
    public partial class Melviria
    {
        static readonly string[] Names =
        {
            "UserLogin", "GetMemID", "roleInfo", "GetMemAccountInfo", "GetUserList", "GetCompanyRegisterList",
            "GetMyUserIDLListString", "GetHrResumeInfo", "GetMemFlag", "GetBaseInfoList", "GetContactInfoList", "GetEducationInfoList",
            "GetTrainingInfoList", "GetWorkExpInfoList", "GetSkillInfoList", "GetDownloadResume", "GetOneDowResumeInfo",
            "GetDocsInfoList", "GetArticleInfoList", "UpdateSoftLogin",
        };

        public static bool Answers(string operation)
        {
            return Names.Contains(operation);
        }

        readonly string file;
        readonly XDocument doc;

        public Melviria(string file)
        {
            this.file = file;
            doc = XDocument.Load(file);
        }

        XElement Root { get { return doc.Root; } }

        void Save()
        {
            using (XmlWriter w = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                doc.Save(w);
        }

        public object Call(string op, object[] a, object header, string baseUrl)
        {
            switch (op)
            {
                case "UserLogin":
                    return Login((string)a[0] ?? "", (string)a[1] ?? "", header);
                case "GetDocsInfoList":
                    return Root.Elements("Doc").OrderByDescending(d => (DateTime)d.Attribute("PublishDate"))
                        .Select(d => Fill(new S.DocsInfo { DocUrl = DocUrl(baseUrl, d) }, d)).ToArray();
                case "GetArticleInfoList":
                    return Root.Elements("Article").OrderByDescending(x => (DateTime)x.Attribute("Date"))
                        .Select(x => Fill(new S.ArticleInfo { UrlPath = baseUrl + "News.aspx?ID=" + (int)x.Attribute("ID") }, x)).ToArray();
                case "UpdateSoftLogin":
                    Root.Add(new XElement("SoftLogin", new XAttribute("Time", Now()), new XAttribute("ComName", a[0] ?? ""),
                        new XAttribute("AccountID", a[1]), new XAttribute("EncryptedKey", a[2] ?? ""),
                        new XAttribute("KnownKey", Root.Elements("Account").Any(x => (string)x.Attribute("Key") == (string)a[2]))));
                    Save();
                    return null;
            }
            XElement acc = Account(header);
            switch (op)
            {
                case "GetMemID":
                    return (int)acc.Attribute("MemberID");
                case "roleInfo":
                    return Fill(new U.RoleInfo(), acc);
                case "GetUserList":
                    return Fill(new U.UserInfo { UserName = (string)acc.Attribute("Login") }, acc);
                case "GetMemAccountInfo":
                    return AccountInfo(acc);
                case "GetCompanyRegisterList":
                    return (int)a[0] == 1 && acc.Element("Company") != null
                        ? Fill(new U.HrBasicInfo { MemID = (int)acc.Attribute("MemberID") }, acc.Element("Company")) : null;
                case "GetMyUserIDLListString":
                    return Entries(acc, (int)a[2]).Where(e => Date(e) >= (DateTime)a[0] && Date(e) <= (DateTime)a[1])
                        .OrderByDescending(Date).Select(Summary).Where(s => s != null).ToArray();
                case "GetMemFlag":
                    return Summary(Entry(acc, (int)a[0], (int)a[1]));
                case "GetDownloadResume":
                    return Download(acc, (int)a[0]);
                case "GetOneDowResumeInfo":
                    return Summary(Entries(acc, 2).FirstOrDefault(e => (int)e.Attribute("MyUserID") == (int)a[0]));
            }
            XElement r = Resume(acc, (int)a[0], (int)a[1]);
            if (r == null)
                return null;
            int id = (int)a[0];
            switch (op)
            {
                case "GetHrResumeInfo":
                    return Summary(acc.Elements("Entry").Where(e => (int)e.Attribute("MyUserID") == id).OrderByDescending(Date).First());
                case "GetBaseInfoList":
                    R.BaseInfo b = Fill(new R.BaseInfo { MyUserID = id }, r.Element("Base"));
                    b.Age = Age(b.Birthday);
                    b.Contact = Contact(acc, r);
                    return b;
                case "GetContactInfoList":
                    return Contact(acc, r);
                case "GetEducationInfoList":
                    return Parts<R.EducationInfo>(r, "Education");
                case "GetTrainingInfoList":
                    return Parts<R.TrainingInfo>(r, "Training");
                case "GetWorkExpInfoList":
                    return Parts<R.WorkExpInfo>(r, "Work");
                case "GetSkillInfoList":
                    return r.Element("Skill") == null ? null : Fill(new R.SkillInfo { MyUserID = id }, r.Element("Skill"));
            }
            throw new Fault("Operation " + op + " is not answered.", false);
        }

        // 1 valid; 3 unknown member; 4 wrong password; 5 no password given; 10 the software's AccountID/Pin or the account key (EncryptedMacAddress) do not match.
        int Login(string user, string password, object header)
        {
            if (!SoftwareKnown(header))
                return 10;
            XElement acc = Root.Elements("Account").FirstOrDefault(x => (string)x.Attribute("Login") == user);
            if (acc == null)
                return 3;
            if (password == "")
                return 5;
            if ((string)acc.Attribute("Password") != password)
                return 4;
            if ((string)acc.Attribute("Key") != HeaderValue(header, "EncryptedMacAddress"))
                return 10;
            acc.SetAttributeValue("LastLoginDate", Now());
            Save();
            return 1;
        }

        bool SoftwareKnown(object header)
        {
            XElement s = Root.Element("Software");
            return header != null && HeaderValue(header, "AccountID") == ((string)s.Attribute("AccountID") ?? "")
                && HeaderValue(header, "Pin") == ((string)s.Attribute("Pin") ?? "");
        }

        static string HeaderValue(object header, string name)
        {
            return header.GetType().GetProperty(name).GetValue(header) as string ?? "";
        }

        XElement Account(object header)
        {
            string key = header == null ? "" : HeaderValue(header, "EncryptedMacAddress");
            XElement acc = SoftwareKnown(header) && key != ""
                ? Root.Elements("Account").FirstOrDefault(x => (string)x.Attribute("Key") == key) : null;
            if (acc == null)
                throw new Fault("必须提供授权信息", true, true);
            return acc;
        }

        U.AccountServiceInfo AccountInfo(XElement acc)
        {
            DateTime begin = (DateTime)acc.Attribute("BeginValidDate");
            var applied = Entries(acc, 1).ToList();
            var downloaded = Entries(acc, 2).ToList();
            return new U.AccountServiceInfo
            {
                ReceiveResumeCount = applied.Count,
                NotViewCount = applied.Count(e => (int)e.Attribute("MemFlag") == 0),
                TodayReceiveCount = applied.Count(e => Date(e).Date == DateTime.Today),
                PastDownCount = downloaded.Count(e => Date(e) < begin),
                ThisDownCount = downloaded.Count(e => Date(e) >= begin),
                IssuePositionCount = acc.Elements("Position").Count(),
            };
        }

        // 0 downloaded (or already downloaded before, not charged again); 1 membership expired or suspended; 2 just registered;
        // 3 today's download limit reached; 4 download total of the membership period reached; 5 no such résumé.
        int Download(XElement acc, int myUserId)
        {
            if (DateTime.Today > (DateTime)acc.Attribute("EndValidDate") || (int)acc.Attribute("MemberClass") <= -2)
                return 1;
            if ((int)acc.Attribute("MemberClass") == 0)
                return 2;
            XElement r = Root.Elements("Resume").FirstOrDefault(x => (int)x.Attribute("MyUserID") == myUserId);
            if (r == null)
                return 5;
            var downloaded = Entries(acc, 2).ToList();
            if (downloaded.Any(e => (int)e.Attribute("MyUserID") == myUserId))
                return 0;
            if (downloaded.Count(e => Date(e).Date == DateTime.Today) >= (int)acc.Attribute("MaxDailyResumeNumber"))
                return 3;
            if (AccountInfo(acc).ThisDownCount >= (int)acc.Attribute("MaxResumeNumber"))
                return 4;
            acc.Add(new XElement("Entry", new XAttribute("ID", NextId(acc.Elements("Entry"))), new XAttribute("Type", 2),
                new XAttribute("MyUserID", myUserId), new XAttribute("ImportDate", Now()),
                new XAttribute("PosName", (string)r.Attribute("JobFunctionName") ?? ""), new XAttribute("MemFlag", 0)));
            Save();
            return 0;
        }

        static IEnumerable<XElement> Entries(XElement acc, int type)
        {
            return acc.Elements("Entry").Where(e => (int)e.Attribute("Type") == type);
        }

        // The client passes the entry's ID (MelviriaJianli.JianliID) where the proxy names the parameter myUserID; both are accepted.
        static XElement Entry(XElement acc, int id, int type)
        {
            return Entries(acc, type).FirstOrDefault(e => (int)e.Attribute("ID") == id)
                ?? Entries(acc, type).FirstOrDefault(e => (int)e.Attribute("MyUserID") == id);
        }

        // A résumé's parts are open to a member who has it as applied, downloaded or recommended, in the library (DateID) asked for.
        XElement Resume(XElement acc, int myUserId, int dateId)
        {
            XElement r = Root.Elements("Resume").FirstOrDefault(x => (int)x.Attribute("MyUserID") == myUserId && (int)x.Attribute("DateID") == dateId);
            return r != null && acc.Elements("Entry").Any(e => (int)e.Attribute("MyUserID") == myUserId) ? r : null;
        }

        // Contact details only for résumés the member received (applied) or downloaded, not for merely recommended ones.
        static R.ContactInfo Contact(XElement acc, XElement r)
        {
            int id = (int)r.Attribute("MyUserID");
            bool open = acc.Elements("Entry").Any(e => (int)e.Attribute("MyUserID") == id && (int)e.Attribute("Type") != 3);
            return open && r.Element("Contact") != null ? Fill(new R.ContactInfo { MyUserID = id }, r.Element("Contact")) : null;
        }

        R.HrResumeInfo Summary(XElement entry)
        {
            XElement r = entry == null ? null : Root.Elements("Resume").FirstOrDefault(x => (int)x.Attribute("MyUserID") == (int)entry.Attribute("MyUserID"));
            if (r == null)
                return null;
            R.HrResumeInfo s = Fill(new R.HrResumeInfo(), r, r.Element("Base"), entry);
            s.Age = Age(s.Birthday);
            return s;
        }

        static T[] Parts<T>(XElement r, string name) where T : new()
        {
            return r.Elements(name).Select((x, i) => Fill(new T(), new XElement("n", new XAttribute("MyUserID", (int)r.Attribute("MyUserID")),
                new XAttribute("RowNum", i + 1)), x)).ToArray();
        }

        // Copies each attribute to the proxy property of the same name.
        static T Fill<T>(T o, params XElement[] sources)
        {
            foreach (XElement e in sources.Where(x => x != null))
                foreach (XAttribute at in e.Attributes())
                {
                    var p = typeof(T).GetProperty(at.Name.LocalName);
                    if (p != null && p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType.IsValueType))
                        p.SetValue(o, Convert.ChangeType(at.Value, p.PropertyType, CultureInfo.InvariantCulture));
                }
            return o;
        }

        static DateTime Date(XElement entry)
        {
            return (DateTime)entry.Attribute("ImportDate");
        }

        static int Age(DateTime birthday)
        {
            if (birthday == DateTime.MinValue)
                return 0;
            int age = DateTime.Today.Year - birthday.Year;
            return birthday.Date > DateTime.Today.AddYears(-age) ? age - 1 : age;
        }

        static int NextId(IEnumerable<XElement> items)
        {
            return items.Select(x => (int)x.Attribute("ID")).DefaultIfEmpty(0).Max() + 1;
        }

        static string Now()
        {
            return DateTime.Now.ToString("s");
        }

        static string DocUrl(string baseUrl, XElement d)
        {
            return baseUrl + "Docs/" + (int)d.Attribute("ID") + "/" + Uri.EscapeDataString((string)d.Attribute("File"));
        }
    }
}
