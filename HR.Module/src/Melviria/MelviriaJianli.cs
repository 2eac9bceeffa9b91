/*
 * Stores imported resume records in XPO: a number, an external ID, personal details, a source,
 * dates, a type, a raw status code and a processing result. Users cannot create these records from
 * the UI; they arrive through the two static ImportMelviriaJianli overloads. The short overload
 * fetches a ResumeService.HrResumeInfo through MelviriaHelper.GetResume and passes its fields to
 * the long overload. The long overload updates the record that matches JianliID and Leixing, or
 * creates one, copies every value in, and commits the ObjectSpace. AfterConstruction stamps new
 * records, and ZhuangtaiMingcheng turns the raw status code into a label.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using HR.Module.Renshi;
using Draleren.Software.ServiceLayer;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Melviria
{
    /// <summary>
    /// CreatableItem(false) keeps this type out of the New action, and NavigationItem places it in
    /// its own navigation group.
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "俊才简历")]
    [NavigationItem("俊才招聘")]
    [CreatableItem(false)]
    public class MelviriaJianli : BaseObject
    {
        public MelviriaJianli(Session session) : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // These defaults apply only to newly created objects. A re-import that finds an
            // existing record does not touch DaoruRiqi or ChuliJiegou, so both keep their earlier
            // values.
            DaoruRiqi = DateTime.Now;
            ChuliJiegou = MelviriaJianliChuliJiegou.Weichuli;
        }


        private string no;
        [CustomAttribute("Caption", "编号")]
        public string NO
        {
            get
            {
                return no;
            }
            set
            {
                SetPropertyValue("NO", ref no, value);
            }
        }

        /// <summary>
        /// JianliID is hidden from views. Together with Leixing, it is the key the import uses to
        /// find an existing record. Nothing in this class enforces uniqueness of that pair.
        /// </summary>
        private int jianliID;
        [Browsable(false), CustomAttribute("Caption", "简历ID")]
        public int JianliID
        {
            get
            {
                return jianliID;
            }
            set
            {
                SetPropertyValue("JianliID", ref jianliID, value);
            }
        }
        private string xingming;
        [CustomAttribute("Caption", "姓名")]
        public string Xingming
        {
            get
            {
                return xingming;
            }
            set
            {
                SetPropertyValue("Xingming", ref xingming, value);
            }
        }
        private Gender gender;
        [CustomAttribute("Caption", "性别")]
        public Gender Gender
        {
            get
            {
                return gender;
            }
            set
            {
                SetPropertyValue("Gender", ref gender, value);
            }
        }
        private int nianling;
        [CustomAttribute("Caption", "年龄")]
        public int Nianling
        {
            get
            {
                return nianling;
            }
            set
            {
                SetPropertyValue("Nianling", ref nianling, value);
            }
        }
        private string xueli;
        [CustomAttribute("Caption", "学历")]
        public string Xueli
        {
            get
            {
                return xueli;
            }
            set
            {
                SetPropertyValue("Xueli", ref xueli, value);
            }
        }
        private string gongzuoNian;
        [CustomAttribute("Caption", "工作年限")]
        public string GongzuoNianxian
        {
            get
            {
                return gongzuoNian;
            }
            set
            {
                SetPropertyValue("GongzuoNianxian", ref gongzuoNian, value);
            }
        }
        private string xianSuozaidi;
        [CustomAttribute("Caption", "现所在地")]
        public string XianSuozaidi
        {
            get
            {
                return xianSuozaidi;
            }
            set
            {
                SetPropertyValue("XianSuozaidi", ref xianSuozaidi, value);
            }
        }
        private string zhiwei;
        [CustomAttribute("Caption", "应聘职位")]
        public string Zhiwei
        {
            get
            {
                return zhiwei;
            }
            set
            {
                SetPropertyValue("Zhiwei", ref zhiwei, value);
            }
        }
        private string shiheGangwei;
        [CustomAttribute("Caption", "适合职位")]
        public string ShiheGangwei
        {
            get
            {
                return shiheGangwei;
            }
            set
            {
                SetPropertyValue("ShiheGangwei", ref shiheGangwei, value);
            }
        }
        /// <summary>
        /// This field is hidden from views. The short import overload always fills it with the same
        /// fixed text.
        /// </summary>
        private string laiyuan;
        [Browsable(false), CustomAttribute("Caption", "来源库")]
        public string Laiyuan
        {
            get
            {
                return laiyuan;
            }
            set
            {
                SetPropertyValue("Laiyuan", ref laiyuan, value);
            }
        }
        /// <summary>
        /// This is hidden from views. The short import overload also passes it to GetResume to
        /// choose where the resume is fetched from.
        /// </summary>
        private int jianliKu;
        [Browsable(false), CustomAttribute("Caption", "简历库")]
        public int JianliKu
        {
            get
            {
                return jianliKu;
            }
            set
            {
                SetPropertyValue("JianliKu", ref jianliKu, value);
            }
        }
        private DateTime jianliRiqi;
        [CustomAttribute("Caption", "简历日期")]
        public DateTime JianliRiqi
        {
            get
            {
                return jianliRiqi;
            }
            set
            {
                SetPropertyValue("JianliRiqi", ref jianliRiqi, value);
            }
        }
        private DateTime daoruRiqi;
        [CustomAttribute("Caption", "导入日期")]
        public DateTime DaoruRiqi
        {
            get
            {
                return daoruRiqi;
            }
            set
            {
                SetPropertyValue("DaoruRiqi", ref daoruRiqi, value);
            }
        }
        private MelviriaJianliLeixing leixing;
        [CustomAttribute("Caption", "俊才简历类型")]
        public MelviriaJianliLeixing Leixing
        {
            get
            {
                return leixing;
            }
            set
            {
                SetPropertyValue("Leixing", ref leixing, value);
            }
        }
        /// <summary>
        /// This raw code is hidden and is shown to users only through ZhuangtaiMingcheng.
        /// </summary>
        private int zhuangtai;
        [Browsable(false), CustomAttribute("Caption", "查看状态标识")]
        public int Zhuangtai
        {
            get
            {
                return zhuangtai;
            }
            set
            {
                SetPropertyValue("Zhuangtai", ref zhuangtai, value);
            }
        }
        /// <summary>
        /// This property has no setter and no [Persistent] attribute, so XPO stores nothing for it
        /// and the label is built on every read.
        /// </summary>
        [CustomAttribute("Caption", "阅读状态")]
        public string ZhuangtaiMingcheng
        {
            get
            {
                string result = "";
                // Codes 0 to 6 each map to a fixed label. Any other value, including negative
                // numbers, gets the default label.
                switch (Zhuangtai)
                {
                    case 0:
                        result = "未查看";
                        break;
                    case 1:
                        result = "已看未筛选";
                        break;
                    case 2:
                        result = "通过筛选";
                        break;
                    case 3:
                        result = "未通过";
                        break;
                    case 4:
                        result = "待定";
                        break;
                    case 5:
                        result = "转入人才库";
                        break;
                    case 6:
                        result = "放入回收站";
                        break;
                    default:
                        result = "未设置";
                        break;
                }
                return result;
            }
        }
        private MelviriaJianliChuliJiegou chuliJiegou;
        [CustomAttribute("Caption", "处理结果")]
        public MelviriaJianliChuliJiegou ChuliJiegou
        {
            get
            {
                return chuliJiegou;
            }
            set
            {
                SetPropertyValue("ChuliJiegou", ref chuliJiegou, value);
            }
        }

        #region 工具函数

        public static void ImportMelviriaJianli(ObjectSpace os, string no, int id, string xingming, string xingbie, int nianling, string xueli, string xianSuozaidi, string shiheGangwei, string laiyuan, DateTime jianliRiqi, MelviriaJianliLeixing leixing, int zhuangtai, string zhiwei, string gongzuoNianxian, int jianliKu)
        {
            // The existing record is found by the pair JianliID and Leixing, so the same id under
            // a different Leixing becomes a separate record.
            MelviriaJianli j = os.FindObject<MelviriaJianli>(CriteriaOperator.Parse("JianliID = ? AND Leixing = ?", id, leixing));
            if (j == null)
                j = os.CreateObject<MelviriaJianli>();
            j.NO = no;
            j.JianliID = id;
            j.Xingming = xingming;
            // Only a string exactly equal to the literal maps to Gender.Male. Every other value,
            // including null or empty, becomes Gender.Female.
            j.Gender = xingbie == "男" ? Gender.Male : Gender.Female;
            j.Nianling = nianling;
            j.Xueli = xueli;
            j.XianSuozaidi = xianSuozaidi;
            j.ShiheGangwei = shiheGangwei;
            j.Laiyuan = laiyuan;
            j.JianliRiqi = jianliRiqi;
            j.Leixing = leixing;
            j.Zhuangtai = zhuangtai;
            j.Zhiwei = zhiwei;
            j.GongzuoNianxian = gongzuoNianxian;
            j.JianliKu = jianliKu;
            // Save followed by CommitChanges writes each record right away. A batch of imports
            // therefore commits once per resume, and a failure partway through leaves the earlier
            // ones stored.
            j.Save();
            os.CommitChanges();
        }

        /// <summary>
        /// The resume is fetched by myUserID and jianliKu only. The id is not sent to the service
        /// and serves only as the key of the stored record.
        /// </summary>
        public static void ImportMelviriaJianli(ObjectSpace os, int myUserID, int id, MelviriaJianliLeixing leixing, DateTime jianliRiqi, int zhuangtai, string zhiwei, int jianliKu)
        {
            Draleren.Software.ServiceLayer.ResumeService.HrResumeInfo r = MelviriaHelper.GetResume(myUserID, os, jianliKu);
            // When GetResume returns null, the method returns without writing anything.
            if (r != null)
            {
                // myUserID's text becomes NO and Laiyuan is fixed text. Location goes to
                // XianSuozaidi, JobFunctionName to ShiheGangwei, DegreeName to Xueli, and
                // WorkExperience to GongzuoNianxian.
                ImportMelviriaJianli(os, myUserID.ToString(), id, r.PerName, r.SexCN, r.Age, r.DegreeName, r.Location, r.JobFunctionName, "俊才网", jianliRiqi, leixing, zhuangtai, zhiwei, r.WorkExperience, jianliKu);
            }
        }

        #endregion

    }
}
