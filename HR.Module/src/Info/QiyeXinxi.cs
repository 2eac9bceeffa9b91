/*
 * Holds company data as a persistent XPO object and offers static helpers to read and write a
 * single record. GetQiyeXinxi fetches the stored record. The long UpdateQiyeXinxi overload finds
 * or creates that record, copies the arguments onto it and commits the object space. The short
 * overload pulls data from an external user service and passes it to the long overload, so both
 * paths end in the same find-or-create-then-commit sequence.
 */
using System;
using System.ComponentModel;
using Draleren.Software.ServiceLayer.UserService;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;

namespace HR.Module.Info
{
    /// <summary>
    /// 企业信息，只有一条记录 设置ID为1
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("Name")]
    [CustomAttribute("Caption", "企业信息")]
    [NavigationItem("组织架构")]
    public class QiyeXinxi : BaseObject
    {
        public QiyeXinxi(Session session) : base(session) { }

        [CustomAttribute("Caption", "企业名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }


        [CustomAttribute("Caption", "注册号")]
        public string ZhuceHao
        {
            get { return GetPropertyValue<string>("ZhuceHao"); }
            set { SetPropertyValue<string>("ZhuceHao", value); }
        }

        /// <summary>
        /// 企业住所
        /// </summary>
        [CustomAttribute("Caption", "企业住所")]
        public string QiyeZhusuo
        {
            get { return GetPropertyValue<string>("QiyeZhusuo"); }
            set { SetPropertyValue<string>("QiyeZhusuo", value); }
        }


        [CustomAttribute("Caption", "法人")]
        public string Faren
        {
            get { return GetPropertyValue<string>("Faren"); }
            set { SetPropertyValue<string>("Faren", value); }
        }

        [CustomAttribute("Caption", "公司类型")]
        public string GongsiLeixing
        {
            get { return GetPropertyValue<string>("GongsiLeixing"); }
            set { SetPropertyValue<string>("GongsiLeixing", value); }
        }

        /// <summary>
        /// 注册资本
        /// </summary>
        [CustomAttribute("Caption", "注册资本")]
        [Browsable(false)]
        public decimal ZucheZiben
        {
            // Hidden from views by Browsable(false). Neither UpdateQiyeXinxi overload assigns it,
            // so it stays zero on a record they create.
            get { return GetPropertyValue<decimal>("ZucheZiben"); }
            set { SetPropertyValue<decimal>("ZucheZiben", value); }
        }

        /// <summary>
        /// 注册资本范围
        /// </summary>
        [CustomAttribute("Caption", "注册资本")]
        public string ZucheZibenFanwei
        {
            // Written only when the update argument is non-empty, so an empty or null range keeps
            // the value already stored.
            get { return GetPropertyValue<string>("ZucheZibenFanwei"); }
            set { SetPropertyValue<string>("ZucheZibenFanwei", value); }
        }


        /// <summary>
        /// 实收资本
        /// </summary>
        [Browsable(false)]
        [CustomAttribute("Caption", "实收资本")]
        public decimal ShishouZiben
        {
            get { return GetPropertyValue<decimal>("ShishouZiben"); }
            set { SetPropertyValue<decimal>("ShishouZiben", value); }
        }

        /// <summary>
        /// 实收资本范围
        /// </summary>
        [CustomAttribute("Caption", "实收资本")]
        public string ShishouZibenFanwei
        {
            // The external-service overload passes an empty string here, so that path never
            // changes this value.
            get { return GetPropertyValue<string>("ShishouZibenFanwei"); }
            set { SetPropertyValue<string>("ShishouZibenFanwei", value); }
        }



        /// <summary>
        /// 经营范围
        /// </summary>
        [CustomAttribute("Caption", "经营范围")]
        [Size(500)]
        public string JingyinFawei
        {
            // Size(500) widens the column to 500 characters, and UpdateQiyeXinxi truncates longer
            // input to fit.
            get { return GetPropertyValue<string>("JingyinFawei"); }
            set { SetPropertyValue<string>("JingyinFawei", value); }
        }


        /// <summary>
        /// 成立日期
        /// </summary>
        [CustomAttribute("Caption", "成立日期")]
        public DateTime ChengliRiqi
        {
            // Non-nullable, so a value that was never set reads as DateTime.MinValue.
            get { return GetPropertyValue<DateTime>("ChengliRiqi"); }
            set { SetPropertyValue<DateTime>("ChengliRiqi", value); }
        }

        /// <summary>
        /// 核准日期
        /// </summary>
        [CustomAttribute("Caption", "核准日期")]
        public DateTime HezhunRiqi
        {
            get { return GetPropertyValue<DateTime>("HezhunRiqi"); }
            set { SetPropertyValue<DateTime>("HezhunRiqi", value); }
        }


        [CustomAttribute("Caption", "登记机关")]
        public string DengjiJiguan
        {
            get { return GetPropertyValue<string>("DengjiJiguan"); }
            set { SetPropertyValue<string>("DengjiJiguan", value); }
        }

        [CustomAttribute("Caption", "公司电话")]
        public string GongsiDianhua
        {
            get { return GetPropertyValue<string>("GongsiDianhua"); }
            set { SetPropertyValue<string>("GongsiDianhua", value); }
        }

        [CustomAttribute("Caption", "公司网站")]
        public string GongsiWangzhan
        {
            get { return GetPropertyValue<string>("GongsiWangzhan"); }
            set { SetPropertyValue<string>("GongsiWangzhan", value); }
        }

        [CustomAttribute("Caption", "公司简介")]
        [Size(500)]
        public string GongsiJianjie
        {
            get { return GetPropertyValue<string>("GongsiJianjie"); }
            set { SetPropertyValue<string>("GongsiJianjie", value); }
        }


        public static QiyeXinxi GetQiyeXinxi(ObjectSpace os)
        {
            // Null criteria matches every QiyeXinxi, so this returns the first one the object
            // space finds, or null when none exists. The find-or-create in UpdateQiyeXinxi uses
            // this to reuse an existing record instead of adding another.
            return os.FindObject<QiyeXinxi>(null);
        }

        public static string UpdateQiyeXinxi(ObjectSpace os, string name, string zhuceHao,
        string qiyeZhusuo, string faren, string gongsiLeixing,
        string zucheZibenFW, string shishouZibenFW,
        string jingyinFawei, DateTime chengliRiqi, DateTime hezhunRiqi, string dengjiJiguan,
         string gongsiWangzhan, string gongsiJianjie, string gongsiDianhua)
        {
            string result = "";
            QiyeXinxi qiye = GetQiyeXinxi(os);
            // A new record is created only when none exists, so repeated calls keep updating the
            // same object.
            if (qiye == null)
            {
                qiye = os.CreateObject<QiyeXinxi>();
            }
            qiye.Name = name;
            qiye.ZhuceHao = zhuceHao;
            qiye.QiyeZhusuo = qiyeZhusuo;
            qiye.Faren = faren;
            qiye.GongsiLeixing = gongsiLeixing;
            // Empty or null range arguments are skipped rather than written. All the other fields,
            // the dates included, are overwritten unconditionally, even with null.
            if (!string.IsNullOrEmpty(zucheZibenFW))
            {
                qiye.ZucheZibenFanwei = zucheZibenFW;
            }
            if (!string.IsNullOrEmpty(shishouZibenFW))
            {
                qiye.ShishouZibenFanwei = shishouZibenFW;
            }
            // Cuts text to the 500-character column size: a 620-character string is stored as its
            // first 500 characters. Null passes through unchanged because the Length check is
            // short-circuited.
            qiye.JingyinFawei = jingyinFawei != null && jingyinFawei.Length > 500 ? jingyinFawei.Substring(0, 500) : jingyinFawei;
            qiye.ChengliRiqi = chengliRiqi;
            qiye.HezhunRiqi = hezhunRiqi;
            qiye.DengjiJiguan = dengjiJiguan;
            qiye.GongsiWangzhan = gongsiWangzhan;
            qiye.GongsiJianjie = gongsiJianjie != null && gongsiJianjie.Length > 500 ? gongsiJianjie.Substring(0, 500) : gongsiJianjie;
            qiye.GongsiDianhua = gongsiDianhua;
            // Save registers the change with the session. CommitChanges then writes every pending
            // change in os, including changes this method did not make.
            qiye.Save();
            os.CommitChanges();
            return result;
        }

        /// <summary>
        /// 从外部服务更新公司数据
        /// </summary>
        public static string UpdateQiyeXinxi(ObjectSpace os)
        {
            string result = "";
            // The service is created from this object space and queried once. A null result skips
            // the update, so nothing is written or committed.
            HrBasicInfo info = MelviriaHelper.CreateUserServiceDal(os).GetCompanyRegisterList(1);
            if (info != null)
            {
                // Arguments map by position. Two of them are empty strings: ShishouZibenFanwei
                // keeps its stored value because of the IsNullOrEmpty check, while DengjiJiguan is
                // overwritten with an empty string.
                UpdateQiyeXinxi(os, info.MemName, info.LicenceNumber,
                    info.Address, info.ContactPerson, info.ProperityName, info.RegisterFundName,
                    "",
                    info.CallingName,
                    info.FoundDate, info.RegisterDate, "", info.HomePage, info.CompanyIntroduction,
                    info.ContactTel);
            }
            return result;
        }


    }
}
