/*
 * Models a stored candidate résumé with contact, education and salary fields, a photo, an
 * attachment and an owned list of follow-up records. The read-only Zuixin properties find the
 * latest follow-up by sorting that list on GenzongRiqi, newest first, and expose its employee name
 * and date. The int overload of ImportJianli fetches base and contact info through MelviriaHelper
 * and passes them to the string overload, which creates the Jianli, finds or creates its lookup
 * objects and commits. ImportToYuangong turns a Jianli into a Yuangong, either through
 * Yuangong.ImportYuangong when MelviriaJianliNO is set or by copying fields.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

using System.Drawing;
using HR.Module.Renshi;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using HR.Module.Info;

namespace HR.Module.Melviria
{
    /// <summary>
    /// Every property reads and writes through the XPO property store, so each set marks the object
    /// changed; properties typed Xueli, Hunyin, Minzu and similar point at separate persistent
    /// lookup objects.
    /// </summary>
    [NavigationItem("招聘管理")]
    [CustomAttribute("Caption", "人才储备")]
    [DefaultClassOptions]
    public class Jianli : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public Jianli(Session session) : base(session) { }
        /// <summary>
        /// NO
        /// </summary>
        [CustomAttribute("Caption", "编号")]
        public string NO { get { return GetPropertyValue<string>("NO"); } set { SetPropertyValue<string>("NO", value); } }

        /// <summary>
        /// 姓名
        /// </summary>
        [CustomAttribute("Caption", "姓名")]
        public string Xingming { get { return GetPropertyValue<string>("Xingming"); } set { SetPropertyValue<string>("Xingming", value); } }

        /// <summary>
        /// 身份证号码
        /// </summary>
        [CustomAttribute("Caption", "身份证号码")]
        public string Shenfenzheng { get { return GetPropertyValue<string>("Shenfenzheng"); } set { SetPropertyValue<string>("Shenfenzheng", value); } }

        /// <summary>
        /// 性别
        /// </summary>
        [CustomAttribute("Caption", "性别")]
        public Gender Gender { get { return GetPropertyValue<Gender>("Gender"); } set { SetPropertyValue<Gender>("Gender", value); } }

        /// <summary>
        /// 职称
        /// </summary>
        [CustomAttribute("Caption", "职称")]
        public JishuZhicheng JishuZhicheng { get { return GetPropertyValue<JishuZhicheng>("JishuZhicheng"); } set { SetPropertyValue<JishuZhicheng>("JishuZhicheng", value); } }

        /// <summary>
        /// 电话号码
        /// </summary>
        [CustomAttribute("Caption", "电话")]
        public string Dianhua { get { return GetPropertyValue<string>("Dianhua"); } set { SetPropertyValue<string>("Dianhua", value); } }

        /// <summary>
        /// 手机号码
        /// </summary>
        [CustomAttribute("Caption", "手机")]
        public string Shouji { get { return GetPropertyValue<string>("Shouji"); } set { SetPropertyValue<string>("Shouji", value); } }

        /// <summary>
        /// 邮箱账号
        /// </summary>
        [CustomAttribute("Caption", "邮箱账号")]
        public string Youxiang { get { return GetPropertyValue<string>("Youxiang"); } set { SetPropertyValue<string>("Youxiang", value); } }

        /// <summary>
        /// QQ
        /// </summary>
        [CustomAttribute("Caption", "ＱＱ号码")]
        public string QQ { get { return GetPropertyValue<string>("QQ"); } set { SetPropertyValue<string>("QQ", value); } }

        /// <summary>
        /// 应聘岗位
        /// </summary>
        [CustomAttribute("Caption", "应聘岗位")]
        public string YingpinGangwei { get { return GetPropertyValue<string>("YingpinGangwei"); } set { SetPropertyValue<string>("YingpinGangwei", value); } }

        [CustomAttribute("Caption", "学历")]
        public Xueli Xueli { get { return GetPropertyValue<Xueli>("Xueli"); } set { SetPropertyValue<Xueli>("Xueli", value); } }

        /// <summary>
        /// 所选专业
        /// </summary>
        [CustomAttribute("Caption", "所选专业")]
        public string SuoxuanZhuanye { get { return GetPropertyValue<string>("SuoxuanZhuanye"); } set { SetPropertyValue<string>("SuoxuanZhuanye", value); } }

        /// <summary>
        /// 毕业院校
        /// </summary>
        [CustomAttribute("Caption", "毕业院校")]
        public string BiyeYuanxiao { get { return GetPropertyValue<string>("BiyeYuanxiao"); } set { SetPropertyValue<string>("BiyeYuanxiao", value); } }

        /// <summary>
        /// 最低薪水要求
        /// </summary>
        [CustomAttribute("Caption", "最低薪水")]
        public decimal ZuidiXinshui { get { return GetPropertyValue<decimal>("ZuidiXinshui"); } set { SetPropertyValue<decimal>("ZuidiXinshui", value); } }

        /// <summary>
        /// 最高薪水要求
        /// </summary>
        [CustomAttribute("Caption", "最高薪水")]
        public decimal ZuigaoXinshui { get { return GetPropertyValue<decimal>("ZuigaoXinshui"); } set { SetPropertyValue<decimal>("ZuigaoXinshui", value); } }

        [CustomAttribute("Caption", "婚姻状况")]
        public Hunyin Hunyin { get { return GetPropertyValue<Hunyin>("Hunyin"); } set { SetPropertyValue<Hunyin>("Hunyin", value); } }

        [CustomAttribute("Caption", "政治面貌")]
        public Mianmao Mianmao { get { return GetPropertyValue<Mianmao>("Mianmao"); } set { SetPropertyValue<Mianmao>("Mianmao", value); } }

        /// <summary>
        /// 籍贯
        /// </summary>
        [CustomAttribute("Caption", "籍贯")]
        public string Jiguan { get { return GetPropertyValue<string>("Jiguan"); } set { SetPropertyValue<string>("Jiguan", value); } }

        /// <summary>
        /// 民族
        /// </summary>
        [CustomAttribute("Caption", "民族")]
        public Minzu Minzu { get { return GetPropertyValue<Minzu>("Minzu"); } set { SetPropertyValue<Minzu>("Minzu", value); } }

        /// <summary>
        /// 招聘渠道
        /// </summary>
        [CustomAttribute("Caption", "招聘渠道")]
        public ZhaopinLaiyuan ZhaopinLaiyuan { get { return GetPropertyValue<ZhaopinLaiyuan>("ZhaopinLaiyuan"); } set { SetPropertyValue<ZhaopinLaiyuan>("ZhaopinLaiyuan", value); } }

        /// <summary>
        /// 照片
        /// </summary>
        [CustomAttribute("Caption", "照片")]
        [ValueConverter(typeof(ImageValueConverter))]
        [Delayed]
        [Size(-1)]
        public Image Zhaopian { get { return GetPropertyValue<Image>("Zhaopian"); } set { SetPropertyValue<Image>("Zhaopian", value); } }

        /// <summary>
        /// 备注
        /// </summary>
        [CustomAttribute("Caption", "备注")]
        public string Beizhu { get { return GetPropertyValue<string>("Beizhu"); } set { SetPropertyValue<string>("Beizhu", value); } }


        /// <summary>
        /// 应聘状态
        /// </summary>
        [CustomAttribute("Caption", "应聘状态")]
        public HR.Module.Info.YingpinZhuangtai YingpinZhuangtai { get { return GetPropertyValue<HR.Module.Info.YingpinZhuangtai>("YingpinZhuangtai"); } set { SetPropertyValue<HR.Module.Info.YingpinZhuangtai>("YingpinZhuangtai", value); } }

        /// <summary>
        /// 招聘计划
        /// </summary>
        [CustomAttribute("Caption", "招聘计划")]
        public ZhaopinJihua ZhaopinJihua { get { return GetPropertyValue<ZhaopinJihua>("ZhaopinJihua"); } set { SetPropertyValue<ZhaopinJihua>("ZhaopinJihua", value); } }


        /// <summary>
        /// One end of the FK_Jianli_YingpingJiluMX association, paired with YingpingJilu.Jianli;
        /// Aggregated makes the follow-up records part of this résumé, so deleting the résumé
        /// deletes them too.
        /// </summary>
        [Association("FK_Jianli_YingpingJiluMX", typeof(YingpingJilu))]
        [CustomAttribute("Caption", "应聘记录")]
        [Aggregated]
        public XPCollection<YingpingJilu> YingpingJiluliMX
        {
            get { return GetCollection<YingpingJilu>("YingpingJiluliMX"); }
        }

        /// <summary>
        /// 简历附件
        /// </summary>
        [CustomAttribute("Caption", "简历附件")]
        public FileData FileData { get { return GetPropertyValue<FileData>("FileData"); } set { SetPropertyValue<FileData>("FileData", value); } }

        /// <summary>
        /// 是否录用
        /// </summary>
        [CustomAttribute("Caption", "是否录用")]
        public bool ShifouLuyong { get { return GetPropertyValue<bool>("ShifouLuyong"); } set { SetPropertyValue<bool>("ShifouLuyong", value); } }

        [CustomAttribute("Caption", "俊才简历编号")]
        [Browsable(false)]
        public string MelviriaJianliNO { get { return GetPropertyValue<string>("MelviriaJianliNO"); } set { SetPropertyValue<string>("MelviriaJianliNO", value); } }

        [Browsable(false)]
        [CustomAttribute("Caption", "最新应聘记录")]
        public YingpingJilu ZuixinLianxiJilu
        {
            get
            {
                // An empty list yields null, which the two properties below test for.
                if (YingpingJiluliMX != null && YingpingJiluliMX.Count > 0)
                {
                    // Sorting is reassigned on every read and reorders the collection itself, so
                    // other code enumerating YingpingJiluliMX sees it newest first as well; index
                    // 0 is then the record with the latest GenzongRiqi.
                    YingpingJiluliMX.Sorting = new SortingCollection(new SortProperty("GenzongRiqi", DevExpress.Xpo.DB.SortingDirection.Descending));
                    return YingpingJiluliMX[0];
                }
                else
                {
                    return null;
                }
            }
        }
        [Browsable(false)]
        [CustomAttribute("Caption", "最后联系人")]
        public string ZuixinLianxiRen
        {
            get
            {
                // Yields an empty string, not null, when there is no latest record or it names no
                // employee.
                string ret = "";
                // Each mention of ZuixinLianxiJilu runs its getter again, re-sorting the list each
                // time.
                if (ZuixinLianxiJilu != null && ZuixinLianxiJilu.GenzongYuangong != null)
                {
                    ret = ZuixinLianxiJilu.GenzongYuangong.Name;
                }
                return ret;
            }
        }
        [Browsable(false)]
        [CustomAttribute("Caption", "最后联系日期")]
        public DateTime ZuixinLianxiRiqi
        {
            get
            {
                // DateTime.MinValue stands for no follow-up yet; since DateTime is a value type,
                // callers must test for this value rather than for null.
                DateTime ret = DateTime.MinValue;
                if (ZuixinLianxiJilu != null)
                {
                    ret = ZuixinLianxiJilu.GenzongRiqi;
                }
                return ret;
            }
        }

        /// <summary>
        /// 简历库
        /// </summary>
        [Browsable(false)]
        [CustomAttribute("Caption", "简历库")]
        public int JianliKu { get { return GetPropertyValue<int>("JianliKu"); } set { SetPropertyValue<int>("JianliKu", value); } }

        /// <summary>
        /// 导入「俊才人才储备」到「员工」
        /// </summary>
        public static string ImportToYuangong(Jianli jl, ObjectSpace objectSpace,int jianliKu)
        {
            // An empty string means success; any other text is an error message for the caller to
            // show.
            string ret = "";
            // Overwritten by TryParse; only a parsed value above zero leads to the import by
            // number.
            int jcJianliNO=-1;
            // A résumé carrying MelviriaJianliNO is imported by that number through
            // Yuangong.ImportYuangong instead of by copying the fields below.
            if (!string.IsNullOrEmpty(jl.MelviriaJianliNO))
            {
                // Only a positive integer such as "1024" reaches the import; any other text leaves
                // ret as it is.
                if (int.TryParse(jl.MelviriaJianliNO??"",out jcJianliNO)&&jcJianliNO>0)
                {
                    // The caller's jianliKu is passed through unchanged, and the outcome comes
                    // back as a MelviriaJianliChuliJiegou value.
                    MelviriaJianliChuliJiegou chuliJiegou = HR.Module.Renshi.Yuangong.ImportYuangong(objectSpace, Convert.ToInt32(jl.MelviriaJianliNO), jianliKu);
                    // Only JiaruYuangong counts as success; every other outcome returns the same
                    // general error text.
                    if (chuliJiegou == MelviriaJianliChuliJiegou.JiaruYuangong)
                    {
                        ret = "";
                    }
                    else
                    {
                        ret = "发生错误了";
                    }
                }
            }
            else
            {
                // 导入员工
                Yuangong rc = objectSpace.CreateObject<Yuangong>();
                // Fields are copied one at a time and the names differ between the two types, for
                // example BiyeYuanxiao becomes Xuexiao and Youxiang becomes Email.
                rc.Xuexiao = jl.BiyeYuanxiao;
                rc.Dianhua = jl.Dianhua;
                rc.Gender = jl.Gender;
                // Lookup references are fetched again with GetObject so the employee points at
                // instances belonging to objectSpace, not to the session the résumé was loaded in.
                rc.Hunyin = objectSpace.GetObject<Hunyin>(jl.Hunyin);
                rc.Jiguan = jl.Jiguan;
                rc.JishuZhicheng= objectSpace.GetObject<JishuZhicheng>(jl.JishuZhicheng);
                rc.ZhaopinLaiyuan = objectSpace.GetObject<ZhaopinLaiyuan>(jl.ZhaopinLaiyuan);
                rc.Mianmao = objectSpace.GetObject<Mianmao>(jl.Mianmao);
                rc.Minzu = objectSpace.GetObject<Minzu>(jl.Minzu);
                rc.QQ = jl.QQ;
                rc.Shenfenzheng = jl.Shenfenzheng;
                rc.Shouji = jl.Shouji;
                rc.Zhuanye = jl.SuoxuanZhuanye;
                rc.Name = jl.Xingming;
                rc.Xueli = objectSpace.GetObject<Xueli>(jl.Xueli);
                rc.Email = jl.Youxiang;
                rc.Zhaopian = jl.Zhaopian;
                // Hire date and probation end date both start as today's date with no time part.
                rc.RuzhiRiqi = DateTime.Now.Date;
                rc.ShiyongJieshuRiqi = DateTime.Now.Date;
                // No CommitChanges follows, unlike ImportJianli, so writing the new employee to
                // the database is left to whoever commits objectSpace.
                rc.Save();
            }
            return ret;
        }
        /// <summary>
        /// 接口导入
        /// </summary>
        public static Jianli ImportJianli(ObjectSpace os, string name, string xingbie, string minzu, DateTime shengri, int nianling, string shenfenzheng, string hunyinZhuangtai, string jiguan, string jiatingDizhi, string xueli, string lianxiDianhua, string shouji, string youxiang, string youbian, string qq,int melviriaJianliNO,int jianliKu)
        {
            // Creates the résumé in os and fills it from the flat values the service delivered,
            // then commits before returning it.
            Jianli jl = os.CreateObject<Jianli>();
            jl.Xingming = name;
            // Any value other than exactly "男", including null or an empty string, becomes Female.
            jl.Gender = xingbie == "男" ? Gender.Male : Gender.Female;
            // Lookups are matched on exact Name; a missing one is created and saved, so later
            // imports with the same text reuse it instead of adding another.
            Minzu minzuTmp = os.FindObject<Minzu>(CriteriaOperator.Parse("Name = ?", minzu));
            if (minzuTmp == null)
            {
                minzuTmp = os.CreateObject<Minzu>();
                minzuTmp.Name = minzu;
                minzuTmp.Save();
            }
            jl.Minzu = minzuTmp;
            jl.Shenfenzheng = shenfenzheng;
            Hunyin hunyinTmp = os.FindObject<Hunyin>(CriteriaOperator.Parse("Name = ?", hunyinZhuangtai));
            if (hunyinTmp == null)
            {
                hunyinTmp = os.CreateObject<Hunyin>();
                hunyinTmp.Name = hunyinZhuangtai;
                hunyinTmp.Save();
            }
            jl.Hunyin = hunyinTmp;
            jl.Jiguan = jiguan;
            Xueli xueliTmp = os.FindObject<Xueli>(CriteriaOperator.Parse("Name = ?", xueli));
            if (xueliTmp == null)
            {
                xueliTmp = os.CreateObject<Xueli>();
                xueliTmp.Name = xueli;
                xueliTmp.Save();
            }
            jl.Xueli = xueliTmp;
            jl.Dianhua = lianxiDianhua;
            jl.Shouji = shouji;
            jl.Youxiang = youxiang;
            jl.QQ = qq;
            // The number is stored as text, so 1024 becomes "1024", which ImportToYuangong later
            // parses back into an int.
            jl.MelviriaJianliNO = melviriaJianliNO+"";
            // 默认简历来源
            ZhaopinLaiyuan ly = os.FindObject<ZhaopinLaiyuan>(CriteriaOperator.Parse("Name = ?", "俊才网"));
            // Every résumé imported here gets the source named 俊才网, which is created on first use.
            if (ly == null)
            {
                ly = os.CreateObject<ZhaopinLaiyuan>();
                ly.Name = "俊才网";
                ly.Save();
            }
            jl.ZhaopinLaiyuan = ly;
            // Stores the caller's jianliKu as given; ImportToYuangong takes its own jianliKu
            // argument rather than reading this property.
            jl.JianliKu =jianliKu;
            jl.Save();
            // Commits the whole object space, so any other pending changes in os are written at
            // the same time.
            os.CommitChanges();
            return jl;
        }

        /// <summary>
        /// 接口获取简历并且加入到简历表
        /// </summary>
        public static MelviriaJianliChuliJiegou ImportJianli(ObjectSpace os, int myUserID,int jianliKu)
        {
            // Weichuli is only a starting value; every branch below replaces it.
            MelviriaJianliChuliJiegou ret = MelviriaJianliChuliJiegou.Weichuli;
            // Base info is requested first, and contact info only after it succeeds, so a failed
            // first call skips the second request.
            Draleren.Software.ServiceLayer.ResumeService.BaseInfo bInfo = MelviriaHelper.GetBaseInfo(myUserID, os, jianliKu);
            if (bInfo != null)
            {
                Draleren.Software.ServiceLayer.ResumeService.ContactInfo cInfo = MelviriaHelper.GetContactInfo(myUserID, os,jianliKu);
                if (cInfo!=null)
                {
                    // myUserID goes in as melviriaJianliNO, so it becomes the résumé's stored
                    // number; Location fills jiatingDizhi and IMNum fills qq.
                    HR.Module.Melviria.Jianli.ImportJianli(os, bInfo.PerName, bInfo.SexCN, bInfo.NationalityName, bInfo.Birthday, bInfo.Age, bInfo.CardNum, bInfo.MaritalName, bInfo.Hometown, bInfo.Location, bInfo.DegreeName, cInfo.ContactPhone, cInfo.MobileNum, cInfo.Email, cInfo.ZipCode, cInfo.IMNum, myUserID,jianliKu);
                    ret = MelviriaJianliChuliJiegou.JiaruRencaiChubei;
                }
                else 
                {
                    // Base info arrived but contact info did not, so no Jianli is created.
                    ret = MelviriaJianliChuliJiegou.WufaHuoquLianxiXinxi;
                }
            }
            else 
            {
                // Without base info nothing is requested or created.
                ret = MelviriaJianliChuliJiegou.WufaHuoquJibenZiliao;
            }
            return ret;
        }
    }
}
