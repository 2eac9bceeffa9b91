/*
 * Keeps one record of the service provider's contact details (staff contact, direct line, fax,
 * hotline, switchboard) together with the time it was last updated. UpdateLianxiMelviria(os) pulls
 * these values from the user web service through MelviriaHelper and hands them to the string
 * overload, which writes them onto the stored record and commits. Nothing here creates the record,
 * and CreatableItem(false) keeps it off the list of types users can create, so it must already
 * exist for any update to take effect.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

using DevExpress.Data.Filtering;
using Draleren.Software.ServiceLayer.UserService;
using DevExpress.ExpressApp;
using System.ComponentModel;

namespace HR.Module.Melviria
{
    /// <summary>
    /// ReadOnly on every field means the details change only through the update methods below.
    /// </summary>
    [CreatableItem(false)]
    [CustomAttribute("Caption", "联系俊才")]
    [NavigationItem("俊才招聘")]
    [DefaultClassOptions]
    public class LianxiMelviria : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public LianxiMelviria(Session session) : base(session) { }
        /// <summary>
        /// 贵公司客户代表
        /// </summary>
        [CustomAttribute("Caption", "贵公司客户专员")]
        [ReadOnly(true)]
        public string KehuZhuanyuan { get { return GetPropertyValue<string>("KehuZhuanyuan"); } set { SetPropertyValue<string>("KehuZhuanyuan", value); } }

        /// <summary>
        /// 直线电话
        /// </summary>
        [CustomAttribute("Caption", "直线电话")]
        [ReadOnly(true)]
        public string ZhixianDianhua { get { return GetPropertyValue<string>("ZhixianDianhua"); } set { SetPropertyValue<string>("ZhixianDianhua", value); } }

        /// <summary>
        /// 传真号码
        /// </summary>
        [CustomAttribute("Caption", "传真号码")]
        [ReadOnly(true)]
        public string Chuanzhen { get { return GetPropertyValue<string>("Chuanzhen"); } set { SetPropertyValue<string>("Chuanzhen", value); } }

        /// <summary>
        /// 统一客服投诉热线
        /// </summary>
        [CustomAttribute("Caption", "统一客服投诉热线")]
        [ReadOnly(true)]
        public string TongyiTouSuRexian { get { return GetPropertyValue<string>("TongyiTouSuRexian"); } set { SetPropertyValue<string>("TongyiTouSuRexian", value); } }

        /// <summary>
        /// 公司总机
        /// </summary>
        [CustomAttribute("Caption", "公司总机")]
        [ReadOnly(true)]
        public string ZongjiHaoma { get { return GetPropertyValue<string>("ZongjiHaoma"); } set { SetPropertyValue<string>("ZongjiHaoma", value); } }

        /// <summary>
        /// 更新时间
        /// </summary>
        [CustomAttribute("Caption", "更新时间")]
        [ReadOnly(true)]
        public DateTime GengxinShijian { get { return GetPropertyValue<DateTime>("GengxinShijian"); } set { SetPropertyValue<DateTime>("GengxinShijian", value); } }

        public static LianxiMelviria GetLianxiMelviria(ObjectSpace os)
        {
            // A null criteria matches any record, so this returns the first one found, or null if
            // none exists; callers treat the table as holding a single row.
            return os.FindObject<LianxiMelviria>(null);
        }

        public static string UpdateLianxiMelviria(ObjectSpace os, string kehuZhuanyuan, string zhixianDianhua, string chuanzhen, string tongyiTouSuRexian,string zongjiHaoma)
        {
            // Always returned empty, whether or not a record was updated.
            string ret = "";
            LianxiMelviria lian = GetLianxiMelviria(os);
            // When no record exists the values are discarded and nothing is written.
            if (lian!=null)
            {
                lian.KehuZhuanyuan = kehuZhuanyuan;
                lian.ZhixianDianhua = zhixianDianhua;
                lian.Chuanzhen = chuanzhen;
                lian.TongyiTouSuRexian = tongyiTouSuRexian;
                lian.ZongjiHaoma = zongjiHaoma;
                // Stamps local time at the moment the values are written.
                lian.GengxinShijian = DateTime.Now;
                lian.Save();
                // Commits the entire object space, including any unrelated changes pending in os.
                os.CommitChanges();
            }
            return ret;
        }

        /// <summary>
        /// 从webservice拉取联系俊才客户
        /// </summary>
        public static string UpdateLianxiMelviria(ObjectSpace os)
        {
            string ret = "";
            // MelviriaHelper builds the service client from os; a null UserInfo leaves the stored
            // record untouched and the method returns empty.
            UserInfo myUserInfo = MelviriaHelper.CreateUserServiceDal(os).GetUserList();
            if (myUserInfo != null)
            {
                // Maps ServiceSalerName to the staff contact, ServiceSalerPhone to the direct
                // line, Fax to fax, HotPhone to the hotline and HomePhone to the switchboard.
                string kehuZhuanyuan = myUserInfo.ServiceSalerName;
                string zhixianDianhua = myUserInfo.ServiceSalerPhone;
                string chuanzhen = myUserInfo.Fax;
                string tongyiTouSuRexian = myUserInfo.HotPhone;
                string zongjiHaoma = myUserInfo.HomePhone;

                ret = UpdateLianxiMelviria(os, kehuZhuanyuan, zhixianDianhua, chuanzhen, tongyiTouSuRexian,zongjiHaoma);
            }
            return ret;
        }
    }
}
