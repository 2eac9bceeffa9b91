/*
 * Wraps remote account, resume and software service proxies for the rest of the module. Four
 * static instances are shared by every caller. The user and resume proxies get a fresh
 * authenticated header each time CreateUserServiceDal or CreateResumeServiceDal runs; the header
 * is built from Header's AccountID and Pin plus the stored MelviriaZhanghao's EncryptedKey. Those
 * factories throw when no account with both a login and a password is stored, so most account and
 * resume methods need that account set first. Web pages are opened by building a URL through
 * Header and passing it to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using HR.Module.Melviria;
using Draleren.Software.ServiceLayer.ResumeService;
using HR.Module.Info;
using Draleren.Software.ServiceLayer.SoftService;
using Draleren.Software.ServiceLayer.UserService;
using Draleren.Software.ServiceLayer;
using DevExpress.Data.Filtering;

namespace HR.Module
{
    public class MelviriaHelper
    {
        /// <summary>
        /// This instance is shared by all callers, and each CreateUserServiceDal call overwrites
        /// its AuthenticatedHeaderValue.
        /// </summary>
        private static UserService UserServiceDal = new UserService();

        /// <summary>
        /// Supplies the AccountID and Pin copied into both headers, and builds the URLs opened by
        /// FabuZhaopin and OpenMelviriaJianliDetailWebLink.
        /// </summary>
        private static Header HeaderBLL = new Header();

        private static ResumeService ResumeServiceDal = new ResumeService();

        /// <summary>
        /// Called without any header, so software-service calls do not depend on a stored account.
        /// </summary>
        private static SoftService SoftServiceDal = new SoftService();

        /// <summary>
        /// Passes empty strings in place of null credentials. The header still comes from
        /// CreateUserServiceDal, so even with explicit credentials a stored account is required or
        /// the call throws.
        /// </summary>
        public static int Login(string username, string password, ObjectSpace os)
        {
            return MelviriaHelper.CreateUserServiceDal(os).UserLogin(username == null ? "" : username, password == null ? "" : password);
        }
        /// <summary>
        /// Returns 3 without calling the service when no account, login or password is stored.
        /// Otherwise it returns the service's status for the stored credentials, and IsLoggedIn
        /// treats only 1 as success.
        /// </summary>
        public static int Login(ObjectSpace os)
        {
            MelviriaZhanghao zh = GetMelviriaZhanghao(os);
            int status = 3;
            if (zh != null && !string.IsNullOrEmpty(zh.Login) && !string.IsNullOrEmpty(zh.Password))
            {
                status = MelviriaHelper.CreateUserServiceDal(os).UserLogin(zh.Login, zh.Password);
            }
            return status;
        }

        /// <summary>
        /// Only the stored account's EncryptedKey goes into the header; its login and password
        /// merely have to be non-empty.
        /// </summary>
        public static UserService CreateUserServiceDal(ObjectSpace os)
        {
            string encryptdKey = "";
            MelviriaZhanghao zh = MelviriaZhanghao.GetMelviriaZhanghao(os);
            if (zh != null && !string.IsNullOrEmpty(zh.Login) && !string.IsNullOrEmpty(zh.Password))
            {
                encryptdKey = zh.EncryptedKey;

                Draleren.Software.ServiceLayer.UserService.AuthenticatedHeader header = new Draleren.Software.ServiceLayer.UserService.AuthenticatedHeader();
                header.AccountID = HeaderBLL.AccountID;
                header.Pin = HeaderBLL.Pin;
                header.EncryptedMacAddress = encryptdKey;
                // Because the header is set on the shared instance, it stays in effect for every
                // later call made through UserServiceDal, including UpdateSoftLogin's direct
                // GetMemID call.
                UserServiceDal.AuthenticatedHeaderValue = header;
                return UserServiceDal;
            }
            throw new Exception("尚未正确设置俊才账号！");
        }

        /// <summary>
        /// Follows the same pattern as CreateUserServiceDal, but for the resume proxy and that
        /// proxy's own header type.
        /// </summary>
        public static ResumeService CreateResumeServiceDal(ObjectSpace os)
        {
            string encryptdKey = "";
            MelviriaZhanghao zh = GetMelviriaZhanghao(os);
            if (zh != null && !string.IsNullOrEmpty(zh.Login) && !string.IsNullOrEmpty(zh.Password))
            {
                encryptdKey = zh.EncryptedKey;

                Draleren.Software.ServiceLayer.ResumeService.AuthenticatedHeader header = new Draleren.Software.ServiceLayer.ResumeService.AuthenticatedHeader();
                header.AccountID = HeaderBLL.AccountID;
                header.Pin = HeaderBLL.Pin;
                header.EncryptedMacAddress = encryptdKey;
                ResumeServiceDal.AuthenticatedHeaderValue = header;
                return ResumeServiceDal;
            }
            throw new Exception("尚未正确设置俊才账号！");
        }

        /// <summary>
        /// Reduces every outcome to a bool: status 1 gives true, and any other status or any
        /// exception, including the missing-account exception, gives false.
        /// </summary>
        public static bool IsLoggedIn(ObjectSpace os)
        {
            try
            {
                int status = Login(os);
                if (status == 1)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads the stored login and password, asks the user service for the member id, then opens
        /// the page with jianliKu 1 and myUserId -1.
        /// </summary>
        public static void FabuZhaopin(ObjectSpace os)
        {
            MelviriaZhanghao zh = MelviriaHelper.GetMelviriaZhanghao(os);
            string UserName = zh.Login;
            string Pwd = zh.Password;
            int MemID = CreateUserServiceDal(os).GetMemID();
            FabuZhaopin(UserName, Pwd, MemID, 1,-1);
        }

        /// <summary>
        /// Builds the URL through Header.Url using this overload's fixed arguments 0, 1, -1 and an
        /// empty string, then Process.Start opens it with the system's default handler.
        /// </summary>
        public static void FabuZhaopin(string username, string password, int memId, int jianliKu, int myUserId)
        {
            string url = HeaderBLL.Url(username, password, 0, 1, memId, -1, "", jianliKu, myUserId);
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Follows the same flow as FabuZhaopin(os), but takes jl's JianliID, its Leixing cast to
        /// int, its Zhiwei and its JianliKu.
        /// </summary>
        public static void OpenMelviriaJianliDetailWebLink(ObjectSpace os,MelviriaJianli jl)
        {
            MelviriaZhanghao zh = MelviriaHelper.GetMelviriaZhanghao(os);
            string UserName = zh.Login;
            string Pwd = zh.Password;
            int MemID = CreateUserServiceDal(os).GetMemID();

            OpenMelviriaJianliDetailWebLink(UserName, Pwd, MemID, jl.JianliID, (int)jl.Leixing, jl.Zhiwei, jl.JianliKu);
        }

        public static void OpenMelviriaJianliDetailWebLink(string username, string password, int memId,int jlID,int leixing,string zhiwei, int jianliKu)
        {
            // jlID goes into both the third and the last argument of Url, and the fixed 2 sits
            // where FabuZhaopin passes 1.
            string url = HeaderBLL.Url(username, password, jlID, 2, memId, leixing, zhiwei, jianliKu, jlID);
            System.Diagnostics.Process.Start(url);
        }

        public static MelviriaZhanghao GetMelviriaZhanghao(ObjectSpace os)
        {
            return MelviriaZhanghao.GetMelviriaZhanghao(os);
        }

        /// <summary>
        /// Returns the role's MaxResumeNumber, or 0 when the service returns no role info.
        /// </summary>
        public static int GetTotalResumeCount(ObjectSpace os)
        {
            int totalResumeCount = 0;
            RoleInfo roleInfo = MelviriaHelper.CreateUserServiceDal(os).roleInfo();
            if (roleInfo != null)
            {
                totalResumeCount = roleInfo.MaxResumeNumber;
            }
            return totalResumeCount;
        }

        /// <summary>
        /// Returns the account info's ThisDownCount, or 0 when no account info comes back.
        /// </summary>
        public static int GetDownloadedResumeCount(ObjectSpace os)
        {
            int downloadedCount = 0;
            AccountServiceInfo ai = MelviriaHelper.CreateUserServiceDal(os).GetMemAccountInfo();
            if (ai != null)
            {
                downloadedCount = ai.ThisDownCount;
            }
            return downloadedCount;
        }

        /// <summary>
        /// This getter and the ones after it each rebuild the resume proxy header through
        /// CreateResumeServiceDal and pass their arguments through unchanged, so each throws when
        /// no account is stored.
        /// </summary>
        public static HrResumeInfo GetResume(int myUserID, ObjectSpace os,int jianliKu)
        {
            return CreateResumeServiceDal(os).GetHrResumeInfo(myUserID,jianliKu);
        }

        /// <summary>
        /// The MelviriaJianliLeixing value is sent as its underlying int.
        /// </summary>
        public static HrResumeInfo GetResumeStatus(int jianlID, MelviriaJianliLeixing leixin, ObjectSpace os)
        {
            return CreateResumeServiceDal(os).GetMemFlag(jianlID, (int)leixin);
        }

        public static BaseInfo GetBaseInfo(int myUserID, ObjectSpace os,int jianliKu)
        {
            return CreateResumeServiceDal(os).GetBaseInfoList(myUserID, jianliKu);
        }

        public static ContactInfo GetContactInfo(int myUserID, ObjectSpace os, int jianliKu)
        {
            return CreateResumeServiceDal(os).GetContactInfoList(myUserID,jianliKu);
        }

        public static System.Collections.Generic.IList<EducationInfo> GetEducationInfoList(int myUserID, ObjectSpace os, int jianliKu)
        {
            return CreateResumeServiceDal(os).GetEducationInfoList(myUserID,jianliKu);
        }

        public static System.Collections.Generic.IList<FulfilInfo> GetFulfilInfoList(int myUserID, ObjectSpace os, int jianliKu)
        {
            return CreateResumeServiceDal(os).GetFulfilInfoList(myUserID,jianliKu);
        }

        public static SkillInfo GetSkillInfo(int myUserID, ObjectSpace os, int jianliKu)
        {
            return CreateResumeServiceDal(os).GetSkillInfoList(myUserID,jianliKu);
        }

        public static System.Collections.Generic.IList<TrainingInfo> GetTrainingInfoList(int myUserID, ObjectSpace os, int jianliKu)
        {
            return CreateResumeServiceDal(os).GetTrainingInfoList(myUserID,jianliKu);
        }

        public static System.Collections.Generic.IList<WorkExpInfo> GetWorkExpInfoList(int myUserID, ObjectSpace os, int jianliKu)
        {
            return CreateResumeServiceDal(os).GetWorkExpInfoList(myUserID,jianliKu);
        }

        public static int GetDownloadResumeStatus(int myUserID, ObjectSpace os)
        {
            return CreateResumeServiceDal(os).GetDownloadResume(myUserID);
        }

        public static HrResumeInfo GetOneDownloadResumeInfo(int myUserID, ObjectSpace os)
        {
            return CreateResumeServiceDal(os).GetOneDowResumeInfo(myUserID);
        }

        /// <summary>
        /// This getter and GetArticleInfoList call the shared software proxy directly, with no
        /// header and no stored account.
        /// </summary>
        public static System.Collections.Generic.IList<Draleren.Software.ServiceLayer.SoftService.DocsInfo> GetDocsInfoList()
        {
            return SoftServiceDal.GetDocsInfoList();
        }

        public static System.Collections.Generic.IList<Draleren.Software.ServiceLayer.SoftService.ArticleInfo> GetArticleInfoList()
        {
            return SoftServiceDal.GetArticleInfoList();
        }

        /// <summary>
        /// Copies each article's Title and UrlPath into a MelviriaNews. It returns null, not an
        /// empty list, when the service returns null or no articles. It also returns null when the
        /// call fails with a message naming the service host, and in that case it sets
        /// ConnectedHelper.CanConnectToMelviriaService to false; any other exception is rethrown.
        /// </summary>
        public static System.Collections.Generic.IList<MelviriaNews> GetMelviriaNews()
        {
            System.Collections.Generic.IList<MelviriaNews> result = null;
            try
            {
                System.Collections.Generic.IList<Draleren.Software.ServiceLayer.SoftService.ArticleInfo> list = GetArticleInfoList();
                if (list != null && list.Count > 0)
                {
                    result = new System.Collections.Generic.List<MelviriaNews>();
                    foreach (Draleren.Software.ServiceLayer.SoftService.ArticleInfo article in list)
                    {
                        result.Add(new MelviriaNews() { Title = article.Title, UrlPath = article.UrlPath });
                    }
                }
            }
            catch(Exception ex)
            {
                if(ex.Message.ToLower().Contains("software.draleren.cn"))
                {
                    ConnectedHelper.CanConnectToMelviriaService = false;
                }
                else
                {
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// Starts from the first QiyeXinxi's Name and GongsiDianhua. If an account exists and
        /// IsLoggedIn succeeds, it replaces them with the account's Login and EncryptedKey and
        /// fills accountId from GetMemID; otherwise accountId stays 0. Every exception is
        /// swallowed, so callers never see a failure.
        /// </summary>
        public static void UpdateSoftLogin(ObjectSpace os)
        {
            try
            {
                string comName = "";
                int accountId = 0;
                string encryptdKey = "";

                QiyeXinxi qx = os.FindObject<QiyeXinxi>(null);
                if (qx != null)
                {
                    comName = qx.Name;
                    encryptdKey = qx.GongsiDianhua;
                }

                MelviriaZhanghao zh = os.FindObject<MelviriaZhanghao>(null);
                // IsLoggedIn runs Login, which sets UserServiceDal's header through
                // CreateUserServiceDal. The GetMemID call below relies on that header, so this
                // order must be kept.
                if (zh != null && MelviriaHelper.IsLoggedIn(os))
                {
                    accountId = UserServiceDal.GetMemID();
                    comName = zh.Login;
                    encryptdKey = zh.EncryptedKey;
                }
                // Example: with no company record and no logged-in account, both strings stay
                // empty and nothing is sent.
                if (!string.IsNullOrEmpty(comName) || !string.IsNullOrEmpty(encryptdKey))
                {
                    SoftServiceDal.UpdateSoftLogin(comName, accountId, encryptdKey);
                }
            }
            catch
            { }
        }
    }

    /// <summary>
    /// Holds one article's Title and UrlPath, as filled in by GetMelviriaNews.
    /// </summary>
    public class MelviriaNews
    {
        public string Title
        {
            get;
            set;
        }

        public string UrlPath
        {
            get;
            set;
        }
    }
}
