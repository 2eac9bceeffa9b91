/*
 * Defines the persisted employee record: plain scalar and reference fields, aggregated child
 * collections, flags computed from criteria aliases, and a service-length string derived from
 * RuzhiRiqi. The attendance password is decrypted into memory when the object is loaded and
 * encrypted again in OnSaving. The kaoqinMimaJiami field remembers the last ciphertext, so
 * repeated saves do not encrypt it twice. Two static ImportYuangong overloads build an employee
 * from resume data. The overload taking a user ID fetches base and contact info through
 * MelviriaHelper and then calls the field-level overload, which reuses or creates lookup rows and
 * commits. It then hands the saved employee to the importers of four child types.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using System.Windows.Forms;
using HR.Module.Melviria;
using HR.Module.Info;
using HR.Module.Bangong;
using HR.Module.Peixun;
using DevExpress.Persistent.Validation;
using System.Drawing;
using HR.Module.Xinchou;
using HR.Module.Kaoqin;
using Draleren.Software;

namespace HR.Module.Renshi
{
    /// <summary>
    /// Registers the class for navigation and default views. The two rules reject a save, in the
    /// Save validation context, when another employee already has the same User or the same
    /// KaoqinZhanghao.
    /// </summary>
    [NavigationItem("人事资料")]
    [DefaultClassOptions, CustomAttribute("Caption", "员工资料")]
    [RuleCombinationOfPropertiesIsUnique("Unique_Yuangong_User", DefaultContexts.Save, "User", "已存在相同关联账号，仅允许一个员工关联一个登录账号")]
    [RuleCombinationOfPropertiesIsUnique("Unique_Yuangong_KaoqinZhanghao", DefaultContexts.Save, "KaoqinZhanghao", "已存在相同考勤账号，请修改")]
    public class Yuangong : BaseObject
    {
        /// <summary>
        /// XPO constructor: each instance is bound to the session it is created or loaded in, and
        /// GongziZhangtao later queries through that session.
        /// </summary>
        public Yuangong(Session session) : base(session) { }

        // The encrypted password last written; after a save KaoqinMima holds it, so a second save must not encrypt it again.
        string kaoqinMimaJiami;
        /// <summary>
        /// Trace of the password cycle. After loading, the setter has decrypted the stored value
        /// and kaoqinMimaJiami is null, so the first save encrypts. The ciphertext becomes both the
        /// property value and the field, so a second save finds them equal and skips encryption.
        /// Assigning a new plain password makes them differ again, and the next save encrypts it.
        /// </summary>
        protected override void OnSaving()
        {
            if (kaoqinMimaJiami == null || KaoqinMima != kaoqinMimaJiami)
                SetPropertyValue("KaoqinMima", kaoqinMimaJiami = SecurityHelper.Encrypt3DES(KaoqinMima));
            base.OnSaving();
        }

        [CustomAttribute("Caption", "姓名")]
        public string Name
        {
            get { return GetPropertyValue<String>("Name"); }
            set { SetPropertyValue("Name", value); }
        }

        [CustomAttribute("Caption", "工号")]
        public string NO
        {
            get { return GetPropertyValue<String>("NO"); }
            set { SetPropertyValue("NO", value); }
        }

        [CustomAttribute("Caption", "部门")]
        public HR.Module.Info.Bumen Bumen
        {
            get { return GetPropertyValue<HR.Module.Info.Bumen>("Bumen"); }
            set { SetPropertyValue("Bumen", value); }
        }

        [CustomAttribute("Caption", "性别")]
        public Gender Gender
        {
            get { return GetPropertyValue<Gender>("Gender"); }
            set { SetPropertyValue("Gender", value); }
        }

        [CustomAttribute("Caption", "职称")]
        public HR.Module.Info.JishuZhicheng JishuZhicheng
        {
            get { return GetPropertyValue<HR.Module.Info.JishuZhicheng>("JishuZhicheng"); }
            set { SetPropertyValue("JishuZhicheng", value); }
        }

        [CustomAttribute("Caption", "电话")]
        public string Dianhua
        {
            get { return GetPropertyValue<string>("Dianhua"); }
            set { SetPropertyValue("Dianhua", value); }
        }

        [CustomAttribute("Caption", "手机")]
        public string Shouji
        {
            get { return GetPropertyValue<string>("Shouji"); }
            set { SetPropertyValue("Shouji", value); }
        }

        [CustomAttribute("Caption", "职位")]
        public HR.Module.Info.Zhiwei Zhiwei
        {
            get { return GetPropertyValue<HR.Module.Info.Zhiwei>("Zhiwei"); }
            set { SetPropertyValue("Zhiwei", value); }
        }

        [CustomAttribute("Caption", "状态")]
        public HR.Module.Info.ZaizhiZhuangtai Zhuangtai
        {
            get { return GetPropertyValue<HR.Module.Info.ZaizhiZhuangtai>("Zhuangtai"); }
            set { SetPropertyValue("Zhuangtai", value); }
        }

        [CustomAttribute("Caption", "身份证号码")]
        public string Shenfenzheng
        {
            get { return GetPropertyValue<string>("Shenfenzheng"); }
            set { SetPropertyValue("Shenfenzheng", value); }
        }

        [CustomAttribute("Caption", "学历")]
        public HR.Module.Info.Xueli Xueli
        {
            get { return GetPropertyValue<HR.Module.Info.Xueli>("Xueli"); }
            set { SetPropertyValue("Xueli", value); }
        }

        /// <summary>
        /// ChushengYueRi and ChushengYue below are derived from this value.
        /// </summary>
        [CustomAttribute("Caption", "出生年月")]
        public DateTime ChushengNianyue
        {
            get { return GetPropertyValue<DateTime>("ChushengNianyue"); }
            set { SetPropertyValue("ChushengNianyue", value); }
        }

        [Browsable(false)]
        [Persistent]
        public string ChushengYueRi
        {
            // Persistent makes this read-only value a stored column, taken from ChushengNianyue
            // each time the object is saved, so month and day can be matched in criteria as text.
            // The 5th of March gives "0305"; an unset date, DateTime.MinValue, gives "0101".
            get { return ChushengNianyue.ToString("MMdd"); }
        }

        [Persistent, Browsable(false)]
        public string ChushengYue
        {
            // Unlike ChushengYueRi, this is not zero-padded: March gives "3" and November "11". A
            // text comparison therefore orders "11" before "3".
            get { return ChushengNianyue.Month.ToString(); }
        }

        [CustomAttribute("Caption", "毕业学校")]
        public string Xuexiao
        {
            get { return GetPropertyValue<string>("Xuexiao"); }
            set { SetPropertyValue("Xuexiao", value); }
        }

        [CustomAttribute("Caption", "民族")]
        public HR.Module.Info.Minzu Minzu
        {
            get { return GetPropertyValue<HR.Module.Info.Minzu>("Minzu"); }
            set { SetPropertyValue("Minzu", value); }
        }

        [CustomAttribute("Caption", "政治面貌")]
        public HR.Module.Info.Mianmao Mianmao
        {
            get { return GetPropertyValue<HR.Module.Info.Mianmao>("Mianmao"); }
            set { SetPropertyValue("Mianmao", value); }
        }

        [CustomAttribute("Caption", "专业")]
        public string Zhuanye
        {
            get { return GetPropertyValue<string>("Zhuanye"); }
            set { SetPropertyValue("Zhuanye", value); }
        }

        [CustomAttribute("Caption", "婚姻状况")]
        public HR.Module.Info.Hunyin Hunyin
        {
            get { return GetPropertyValue<HR.Module.Info.Hunyin>("Hunyin"); }
            set { SetPropertyValue("Hunyin", value); }
        }

        [CustomAttribute("Caption", "籍贯")]
        public string Jiguan
        {
            get { return GetPropertyValue<string>("Jiguan"); }
            set { SetPropertyValue("Jiguan", value); }
        }

        [CustomAttribute("Caption", "毕业日期")]
        public DateTime BiyeRiqi
        {
            get { return GetPropertyValue<DateTime>("BiyeRiqi"); }
            set { SetPropertyValue("BiyeRiqi", value); }
        }

        [CustomAttribute("Caption", "家庭地址")]
        public string JiatingDizhi
        {
            get { return GetPropertyValue<string>("JiatingDizhi"); }
            set { SetPropertyValue("JiatingDizhi", value); }
        }

        [CustomAttribute("Caption", "户口地址")]
        public string HukouDizhi
        {
            get { return GetPropertyValue<string>("HukouDizhi"); }
            set { SetPropertyValue("HukouDizhi", value); }
        }

        [CustomAttribute("Caption", "职工类别")]
        public HR.Module.Info.ZhigongLeibie ZhigongLeibie
        {
            get { return GetPropertyValue<HR.Module.Info.ZhigongLeibie>("ZhigongLeibie"); }
            set { SetPropertyValue("ZhigongLeibie", value); }
        }

        /// <summary>
        /// Start point for Gognling; ImportYuangong sets it to the import day.
        /// </summary>
        [CustomAttribute("Caption", "入职日期")]
        public DateTime RuzhiRiqi
        {
            get { return GetPropertyValue<DateTime>("RuzhiRiqi"); }
            set { SetPropertyValue("RuzhiRiqi", value); }
        }

        [CustomAttribute("Caption", "特长")]
        public string Techang
        {
            get { return GetPropertyValue<string>("Techang"); }
            set { SetPropertyValue("Techang", value); }
        }

        [CustomAttribute("Caption", "电子邮件")]
        public string Email
        {
            get { return GetPropertyValue<string>("Email"); }
            set { SetPropertyValue("Email", value); }
        }

        [CustomAttribute("Caption", "QQ")]
        public string QQ
        {
            get { return GetPropertyValue<string>("QQ"); }
            set { SetPropertyValue("QQ", value); }
        }

        [CustomAttribute("Caption", "MSN")]
        public string MSN
        {
            get { return GetPropertyValue<string>("MSN"); }
            set { SetPropertyValue("MSN", value); }
        }

        /// <summary>
        /// 合同起始日期
        /// </summary>
        [CustomAttribute("Caption", "合同开始日期")]
        public DateTime HetongKaishi
        {
            get { return GetPropertyValue<DateTime>("HetongKaishi"); }
            set { SetPropertyValue("HetongKaishi", value); }
        }

        /// <summary>
        /// 合同停止日期
        /// </summary>
        [CustomAttribute("Caption", "合同终止日期")]
        public DateTime HetongZhongzhi
        {
            get { return GetPropertyValue<DateTime>("HetongZhongzhi"); }
            set { SetPropertyValue("HetongZhongzhi", value); }
        }

        /// <summary>
        /// Evaluated in memory through EvaluateAlias and usable inside query criteria.
        /// GetDate(Today()) is today at midnight, so an end date of today is not earlier than it
        /// and gives false. Only a date before today or a missing value gives true.
        /// </summary>
        [PersistentAlias("HetongZhongzhi < GetDate(Today()) || HetongZhongzhi IS NULL"), Browsable(false)]
        public bool IsWeiQianHetong
        {
            get { return Convert.ToBoolean(EvaluateAlias("IsWeiQianHetong")); }
        }

        [CustomAttribute("Caption", "试用结束日期")]
        public DateTime ShiyongJieshuRiqi
        {
            get { return GetPropertyValue<DateTime>("ShiyongJieshuRiqi"); }
            set { SetPropertyValue("ShiyongJieshuRiqi", value); }
        }

        [CustomAttribute("Caption", "招聘来源")]
        public HR.Module.Info.ZhaopinLaiyuan ZhaopinLaiyuan
        {
            get { return GetPropertyValue<HR.Module.Info.ZhaopinLaiyuan>("ZhaopinLaiyuan"); }
            set { SetPropertyValue("ZhaopinLaiyuan", value); }
        }

        [CustomAttribute("Caption", "家庭电话")]
        public string JiatingDianhua
        {
            get { return GetPropertyValue<string>("JiatingDianhua"); }
            set { SetPropertyValue("JiatingDianhua", value); }
        }

        [CustomAttribute("Caption", "紧急电话")]
        public string JinjiDianhua
        {
            get { return GetPropertyValue<string>("JinjiDianhua"); }
            set { SetPropertyValue("JinjiDianhua", value); }
        }

        [CustomAttribute("Caption", "离职日期")]
        public DateTime LizhiRiqi
        {
            get { return GetPropertyValue<DateTime>("LizhiRiqi"); }
            set { SetPropertyValue("LizhiRiqi", value); }
        }

        /// <summary>
        /// True whenever LizhiRiqi has a value, whatever LizhiYuanyin or LizhiFangshi hold.
        /// </summary>
        [CustomAttribute("Caption", "是否离职"), PersistentAlias("IsNull(LizhiRiqi)=False"), Browsable(true)]
        public bool IsLizhi
        {
            get { return Convert.ToBoolean(EvaluateAlias("IsLizhi")); }
        }

        [CustomAttribute("Caption", "离职原因")]
        public string LizhiYuanyin
        {
            get { return GetPropertyValue<string>("LizhiYuanyin"); }
            set { SetPropertyValue("LizhiYuanyin", value); }
        }

        [CustomAttribute("Caption", "备注")]
        [Size(1000)]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue("Beizhu", value); }
        }

        [CustomAttribute("Caption", "离职方式")]
        public LizhiFangshi LizhiFangshi
        {
            get { return GetPropertyValue<LizhiFangshi>("LizhiFangshi"); }
            set { SetPropertyValue("LizhiFangshi", value); }
        }

        [CustomAttribute("Caption", "工资账号")]
        public string GongziZhanghao
        {
            get { return GetPropertyValue<string>("GongziZhanghao"); }
            set { SetPropertyValue("GongziZhanghao", value); }
        }

        /// <summary>
        /// Aggregated: each child belongs to this employee, is deleted with it and is edited inside
        /// its detail view. The same holds for every collection below.
        /// </summary>
        [Association("FK_Yuangong_ShehuiGuanxiMX", typeof(ShehuiGuanxi)), Aggregated, CustomAttribute("Caption", "社会关系")]
        public XPCollection<ShehuiGuanxi> ShehuiGuanxiMX
        {
            get { return GetCollection<ShehuiGuanxi>("ShehuiGuanxiMX"); }
        }

        [Association("FK_Yuangong_GongzuoJingliMX", typeof(GongzuoJingli)), Aggregated, CustomAttribute("Caption", "工作经历")]
        public XPCollection<GongzuoJingli> GongzuoJingliMX
        {
            get { return GetCollection<GongzuoJingli>("GongzuoJingliMX"); }
        }

        [Association("FK_Yuangong_XuexiJingliMX", typeof(XuexiJingli)), Aggregated, CustomAttribute("Caption", "学习经历")]
        public XPCollection<XuexiJingli> XuexiJingliMX
        {
            get { return GetCollection<XuexiJingli>("XuexiJingliMX"); }
        }

        [Association("FK_Yuangong_YuangongJinengMX", typeof(YuangongJineng)), Aggregated, CustomAttribute("Caption", "员工技能")]
        public XPCollection<YuangongJineng> YuangongJinengMX
        {
            get { return GetCollection<YuangongJineng>("YuangongJinengMX"); }
        }

        [Association("FK_Yuangong_JiangliMX", typeof(Jiangli)), Aggregated, CustomAttribute("Caption", "奖励记录")]
        public XPCollection<Jiangli> JiangliMX
        {
            get { return GetCollection<Jiangli>("JiangliMX"); }
        }

        [Association("FK_Yuangong_ChengfaMX", typeof(Chengfa)), Aggregated, CustomAttribute("Caption", "惩罚记录")]
        public XPCollection<Chengfa> ChengfaMX
        {
            get { return GetCollection<Chengfa>("ChengfaMX"); }
        }

        [Association("FK_Yuangong_FuliMX", typeof(Fuli)), Aggregated, CustomAttribute("Caption", "员工福利")]
        public XPCollection<Fuli> FuliMX
        {
            get { return GetCollection<Fuli>("FuliMX"); }
        }

        [Association("FK_Yuangong_PeixunJiluMX", typeof(PeixunJilu)), Aggregated, CustomAttribute("Caption", "培训记录")]
        public XPCollection<PeixunJilu> PeixunJiluMX
        {
            get { return GetCollection<PeixunJilu>("PeixunJiluMX"); }
        }

        [Association("FK_Yuangong_ZhichengMX", typeof(Zhicheng)), Aggregated, CustomAttribute("Caption", "职称记录")]
        public XPCollection<Zhicheng> ZhichengMX
        {
            get { return GetCollection<Zhicheng>("ZhichengMX"); }
        }

        [Association("FK_Yuangong_ZhengjianMX", typeof(Zhengjian)), Aggregated, CustomAttribute("Caption", "员工证件")]
        public XPCollection<Zhengjian> ZhengjianMX
        {
            get { return GetCollection<Zhengjian>("ZhengjianMX"); }
        }

        /// <summary>
        /// Same aggregated pattern as the collections above; only the attribute order differs.
        /// </summary>
        [Association("FK_Yuangong_DiaogangDiaozhiMX", typeof(DiaogangDiaozhi)), CustomAttribute("Caption", "岗位异动"), Aggregated]
        public XPCollection<DiaogangDiaozhi> DiaogangDiaozhiMX
        {
            get { return GetCollection<DiaogangDiaozhi>("DiaogangDiaozhiMX"); }
        }

        [Association("FK_Yuangong_CanbaoYuangongMX", typeof(CanbaoYuangong)), Aggregated, CustomAttribute("Caption", "社保")]
        public XPCollection<CanbaoYuangong> CanbaoYuangongMX
        {
            get { return GetCollection<CanbaoYuangong>("CanbaoYuangongMX"); }
        }
        [Association("FK_Yuangong_YuangongGuanzhuMX", typeof(YuangongGuanzhu)), Aggregated, CustomAttribute("Caption", "员工关注")]
        public XPCollection<YuangongGuanzhu> YuangongGuanzhuMX
        {
            get { return GetCollection<YuangongGuanzhu>("YuangongGuanzhuMX"); }
        }

        [Association("FK_Yuangong_YuangongAttachmentMX", typeof(Attachment)), Aggregated, CustomAttribute("Caption", "员工附件")]
        public XPCollection<Attachment> YuangongAttachmentMX
        {
            get { return GetCollection<Attachment>("YuangongAttachmentMX"); }
        }

        /// <summary>
        /// True when at least one CanbaoYuangong row is linked to this employee. In a query the
        /// count runs in the criteria; through EvaluateAlias it runs over the collection.
        /// </summary>
        [PersistentAlias("CanbaoYuangongMX[].Count()>0"), Browsable(false)]
        public bool IsCanbao
        {
            get { return Convert.ToBoolean(EvaluateAlias("IsCanbao")); }
        }

        /// <summary>
        /// Filled by the import overloads with the myUserID they receive, turned into text. It is
        /// hidden from views.
        /// </summary>
        [CustomAttribute("Caption", "俊才简历编号"), Browsable(false)]
        public string MelviriaJianliNO
        {
            get { return GetPropertyValue<string>("MelviriaJianliNO"); }
            set { SetPropertyValue("MelviriaJianliNO", value); }
        }

        /// <summary>
        /// ImageValueConverter stores the image as bytes, Unlimited lifts the column size cap, and
        /// Delayed defers loading the image until the property is first read.
        /// </summary>
        [CustomAttribute("Caption", "照片"), ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter)), Size(SizeAttribute.Unlimited), Delayed]
        public Image Zhaopian
        {
            get { return GetPropertyValue<Image>("Zhaopian"); }
            set { SetPropertyValue("Zhaopian", value); }
        }

        [CustomAttribute("Caption", "工龄")]
        public string Gognling
        {
            get
            {
                // Stays empty when RuzhiRiqi was never set (DateTime.MinValue).
                string result = "";
                if (RuzhiRiqi > DateTime.MinValue)
                {
                    // Only calendar years and months count and days are ignored, so a start late
                    // in a month still counts that whole month.
                    int gongnian = DateTime.Now.Year - RuzhiRiqi.Year;
                    int yueshu = DateTime.Now.Month - RuzhiRiqi.Month;
                    // Example: a start in month 10, read in month 3 five calendar years later,
                    // gives gongnian 5 and yueshu -7. This branch turns that into 4 years and
                    // 12-10+3 = 5 months.
                    if (DateTime.Now.Month < this.RuzhiRiqi.Month)
                    {
                        // Clamps at zero so a start in the previous calendar year, with a later
                        // month, yields months only.
                        gongnian = gongnian - 1 < 0 ? 0 : gongnian - 1;
                        yueshu = 12 - RuzhiRiqi.Month + DateTime.Now.Month;
                    }
                    // Zero parts are dropped. The same month five years on gives only the year
                    // part, and both zero give an empty string, as happens on the import day
                    // itself.
                    result = (gongnian > 0 ? gongnian + "年" : "") + (yueshu > 0 ? yueshu + "月" : "");
                }
                return result;
            }
        }

        [CustomAttribute("Caption", "自定义字段1")]
        public string Zidingyi_1
        {
            get { return GetPropertyValue<String>("Zidingyi_1"); }
            set { SetPropertyValue("Zidingyi_1", value); }
        }

        [CustomAttribute("Caption", "自定义字段2")]
        public string Zidingyi_2
        {
            get { return GetPropertyValue<String>("Zidingyi_2"); }
            set { SetPropertyValue("Zidingyi_2", value); }
        }

        [CustomAttribute("Caption", "自定义字段3")]
        public string Zidingyi_3
        {
            get { return GetPropertyValue<String>("Zidingyi_3"); }
            set { SetPropertyValue("Zidingyi_3", value); }
        }

        [CustomAttribute("Caption", "自定义字段4")]
        public string Zidingyi_4
        {
            get { return GetPropertyValue<String>("Zidingyi_4"); }
            set { SetPropertyValue("Zidingyi_4", value); }
        }

        [CustomAttribute("Caption", "自定义字段5")]
        public string Zidingyi_5
        {
            get { return GetPropertyValue<String>("Zidingyi_5"); }
            set { SetPropertyValue("Zidingyi_5", value); }
        }

        [CustomAttribute("Caption", "请假审核权")]
        public bool QingjiaShenheQuan
        {
            get { return GetPropertyValue<bool>("QingjiaShenheQuan"); }
            set { SetPropertyValue("QingjiaShenheQuan", value); }
        }

        [CustomAttribute("Caption", "工资账套"), Delayed, Browsable(false)]
        public GongziZhangtao GongziZhangtao
        {
            // Not stored on the employee. Each read runs a session query for the GongziZhangtao
            // whose Yuangong is this object, returns null when none exists and the first match
            // when several do.
            get { return Session.FindObject<GongziZhangtao>(CriteriaOperator.Parse("Yuangong = ?", this)); }
        }

        /// <summary>
        /// Field-level import. It creates the employee, resolves lookups by name and commits the
        /// object space before returning.
        /// </summary>
        public static Yuangong ImportYuangong(ObjectSpace os, string name, string xingbie, string minzu, DateTime shengri, int nianling,
            string shenfenzheng, string hunyinZhuangtai, string jiguan, string jiatingDizhi,
            string xueli, string lianxiDianhua, string shouji, string youxiang, string youbian, string qq, int melviriaJianliNO)
        {
            Yuangong newObj = os.CreateObject<Yuangong>();
            // Both dates get today's date with the time stripped, so the trial period and service
            // length start from the import day.
            newObj.ShiyongJieshuRiqi = newObj.RuzhiRiqi = DateTime.Now.Date;
            newObj.Name = name;
            // Only the exact literal on this line maps to Male; any other value, including null,
            // becomes Female.
            newObj.Gender = xingbie == "男" ? Gender.Male : Gender.Female;
            // Lookup-or-create, repeated below for Hunyin, Xueli and ZhaopinLaiyuan: find a row by
            // exact Name, and when none matches, create one with that name and save it.
            Minzu mizu = os.FindObject<Minzu>(CriteriaOperator.Parse("Name = ?", minzu));
            if (mizu == null)
            {
                mizu = os.CreateObject<Minzu>();
                mizu.Name = minzu;
                mizu.Save();
            }
            newObj.Minzu = mizu;
            newObj.ChushengNianyue = shengri;
            newObj.Shenfenzheng = shenfenzheng;
            Hunyin hunyin = os.FindObject<Hunyin>(CriteriaOperator.Parse("Name = ?", hunyinZhuangtai));
            if (hunyin == null)
            {
                hunyin = os.CreateObject<Hunyin>();
                hunyin.Name = hunyinZhuangtai;
                hunyin.Save();
            }
            newObj.Hunyin = hunyin;
            newObj.Jiguan = jiguan;
            newObj.JiatingDizhi = jiatingDizhi;
            Xueli xl = os.FindObject<Xueli>(CriteriaOperator.Parse("Name = ?", xueli));
            if (xl == null)
            {
                xl = os.CreateObject<Xueli>();
                xl.Name = xueli;
                xl.Save();
            }
            newObj.Xueli = xl;
            newObj.Dianhua = lianxiDianhua;
            newObj.Shouji = shouji;
            newObj.Email = youxiang;
            newObj.QQ = qq;
            // The resume number arrives as an int and is stored as its decimal text.
            newObj.MelviriaJianliNO = melviriaJianliNO.ToString();
            // The source name is a fixed literal, so every imported employee shares one
            // ZhaopinLaiyuan row, created on the first import.
            ZhaopinLaiyuan laiyuan = os.FindObject<ZhaopinLaiyuan>(CriteriaOperator.Parse("Name = ?", "俊才网"));
            if (laiyuan == null)
            {
                laiyuan = os.CreateObject<ZhaopinLaiyuan>();
                laiyuan.Name = "俊才网";
                laiyuan.Save();
            }
            newObj.ZhaopinLaiyuan = laiyuan;
            newObj.Save();
            // Writes the employee and any lookup rows created above together. Because each call
            // commits, a lookup row created by one import is found by the next instead of being
            // created again.
            os.CommitChanges();
            return newObj;
        }

        /// <summary>
        /// Reports missing data through the returned status instead of throwing. The detail
        /// importers run only once an employee exists.
        /// </summary>
        public static MelviriaJianliChuliJiegou ImportYuangong(ObjectSpace os, int myUserID, int jianliKu)
        {
            // Every branch below overwrites this, so the shown code never returns Weichuli.
            MelviriaJianliChuliJiegou result = MelviriaJianliChuliJiegou.Weichuli;
            Draleren.Software.ServiceLayer.ResumeService.BaseInfo jibenZiliao = MelviriaHelper.GetBaseInfo(myUserID, os, jianliKu);
            if (jibenZiliao != null)
            {
                // Requested only after base info was found, so a failed base lookup causes no
                // second call.
                Draleren.Software.ServiceLayer.ResumeService.ContactInfo lianxiXinxi = MelviriaHelper.GetContactInfo(myUserID, os, jianliKu);
                if (lianxiXinxi != null)
                {
                    // myUserID doubles as the resume number. The employee is committed inside this
                    // call before the detail imports run, so if one of them fails, the employee
                    // stays saved without those details.
                    Yuangong dang = ImportYuangong(os, jibenZiliao.PerName, jibenZiliao.SexCN, jibenZiliao.NationalityName, jibenZiliao.Birthday, jibenZiliao.Age,
                        jibenZiliao.CardNum, jibenZiliao.MaritalName, jibenZiliao.Hometown, jibenZiliao.Location,
                        jibenZiliao.DegreeName, lianxiXinxi.ContactPhone, lianxiXinxi.MobileNum, lianxiXinxi.Email, lianxiXinxi.ZipCode, lianxiXinxi.IMNum, myUserID);
                    // Each importer receives the committed employee, so its rows can link to it
                    // through the aggregated associations.
                    PeixunJilu.ImportPeixunJilu(os, dang, myUserID, jianliKu);
                    GongzuoJingli.ImportGongzuoJingli(os, dang, myUserID, jianliKu);
                    XuexiJingli.ImportXuexiJingli(os, dang, myUserID, jianliKu);
                    YuangongJineng.ImportYuangongJineng(os, dang, myUserID, jianliKu);
                    // Reached only after all four importers return; their results are not checked
                    // here.
                    result = MelviriaJianliChuliJiegou.JiaruYuangong;
                }
                else
                {
                    result = MelviriaJianliChuliJiegou.WufaHuoquLianxiXinxi;
                }
            }
            else
            {
                result = MelviriaJianliChuliJiegou.WufaHuoquJibenZiliao;
            }
            return result;
        }

        /// <summary>
        /// Plain flag, not set by the import overloads.
        /// </summary>
        [CustomAttribute("Caption", "自动签卡")]
        public bool ZidongQianka
        {
            get { return GetPropertyValue<bool>("ZidongQianka"); }
            set { SetPropertyValue("ZidongQianka", value); }
        }

        /// <summary>
        /// Must be unique across employees under the class-level rule.
        /// </summary>
        [CustomAttribute("Caption", "考勤账(卡)号")]
        public string KaoqinZhanghao
        {
            get { return GetPropertyValue<string>("KaoqinZhanghao"); }
            set { SetPropertyValue("KaoqinZhanghao", value); }
        }

        /// <summary>
        /// Hidden from list views; detail views show the decrypted value after loading.
        /// </summary>
        [CustomAttribute("Caption", "考勤密码"), VisibleInListView(false)]
        public string KaoqinMima
        {
            get { return GetPropertyValue<string>("KaoqinMima"); }
            set
            {
                // IsLoading is true while XPO fills the object from storage, so the stored
                // ciphertext is decrypted into memory. Values assigned by code or the UI are kept
                // as plain text for OnSaving to encrypt.
                if (IsLoading)
                {
                    SetPropertyValue("KaoqinMima", SecurityHelper.Decrypt3DES(value));
                }
                else
                {
                    SetPropertyValue("KaoqinMima", value);
                }
            }
        }

        /// <summary>
        /// NoForeignKey creates no database constraint for this reference. The class-level rule
        /// still keeps one employee per User at save time.
        /// </summary>
        [CustomAttribute("Caption", "关联账号"), VisibleInListView(false), NoForeignKey]
        public User User
        {
            get { return GetPropertyValue<User>("User"); }
            set { SetPropertyValue("User", value); }
        }

        public static int GetExistsYuangongCount(ObjectSpace os)
        {
            // Null criteria count every Yuangong the object space can reach, whether or not
            // IsLizhi is set.
            return os.GetObjectsCount(typeof(Yuangong), null);
        }
    }
}
