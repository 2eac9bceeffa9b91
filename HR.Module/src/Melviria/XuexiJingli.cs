/*
 * Stores one schooling entry for an employee, with dates, school, major, degree, certificate
 * number, language results and notes. Two static import methods create these records: one builds a
 * single entry and commits it, reusing or creating the matching degree lookup by name, and the
 * other pulls a list of education entries from MelviriaHelper, imports each through the first, and
 * copies the school, major and end date of the latest entry onto the employee. Each imported entry
 * commits on its own, so a failure partway through leaves the entries already imported in the
 * database.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using HR.Module.Info;
using DevExpress.ExpressApp;
using Draleren.Software.ServiceLayer.ResumeService;

namespace HR.Module.Melviria {
    /// <summary>
    /// 学习经历类
    /// </summary>
    /// 
    [DefaultClassOptions, CustomAttribute("Caption", "学习经历")]
    [NavigationItem("招聘管理")]
    public class XuexiJingli : BaseObject {
        public XuexiJingli(Session session) : base(session) { }
        /// <summary>
        /// 所属员工
        /// </summary>
        [Association("FK_Yuangong_XuexiJingliMX"), CustomAttribute("Caption", "员工姓名")]
        public Yuangong Yuangong {
            // The association name ties this end to a collection on the employee, so setting it
            // lists the entry there.
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }

        /// <summary>
        /// 培养方式
        /// </summary>
        [CustomAttribute("Caption", "培养方式")]
        public PeiyangFangshi PeiyangFangshi {
            get { return GetPropertyValue<PeiyangFangshi>("PeiyangFangshi"); }
            set { SetPropertyValue<PeiyangFangshi>("PeiyangFangshi", value); }
        }


        /// <summary>
        /// 开始日期
        /// </summary>
        [CustomAttribute("Caption", "开始日期")]
        public DateTime KaishiRiqi {
            get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
            set { SetPropertyValue<DateTime>("KaishiRiqi", value); }
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        [CustomAttribute("Caption", "结束日期")]
        public DateTime JieshuRiqi {
            get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
            set { SetPropertyValue<DateTime>("JieshuRiqi", value); }
        }
        /// <summary>
        /// 学校
        /// </summary>
        [CustomAttribute("Caption", "学校")]
        public string Xuexiao {
            get { return GetPropertyValue<string>("Xuexiao"); }
            set { SetPropertyValue<string>("Xuexiao", value); }
        }
        /// <summary>
        /// 专业课程
        /// </summary>
        [CustomAttribute("Caption", "专业课程")]
        public string ZhuanyeKecheng {
            get { return GetPropertyValue<string>("ZhuanyeKecheng"); }
            set { SetPropertyValue<string>("ZhuanyeKecheng", value); }
        }
        /// <summary>
        /// 学制
        /// </summary>
        [CustomAttribute("Caption", "学制")]
        public string Xuezhi {
            get { return GetPropertyValue<string>("Xuezhi"); }
            set { SetPropertyValue<string>("Xuezhi", value); }
        }
        /// <summary>
        /// 学历
        /// </summary>
        [CustomAttribute("Caption", "学历")]
        public Xueli Xueli {
            get { return GetPropertyValue<Xueli>("Xueli"); }
            set { SetPropertyValue<Xueli>("Xueli", value); }
        }
        /// <summary>
        /// 学历证号
        /// </summary>
        [CustomAttribute("Caption", "学历证号")]
        public string XueliZhenghao {
            get { return GetPropertyValue<string>("XueliZhenghao"); }
            set { SetPropertyValue<string>("XueliZhenghao", value); }
        }
        /// <summary>
        /// 外语
        /// </summary>
        [CustomAttribute("Caption", "外语")]
        public WaiyuYuzhong Waiyu {
            get { return GetPropertyValue<WaiyuYuzhong>("Waiyu"); }
            set { SetPropertyValue<WaiyuYuzhong>("Waiyu", value); }
        }
        /// <summary>
        /// 外语等级成绩
        /// </summary>
        [CustomAttribute("Caption", "外语成绩")]
        public WaiyuChengji WaiyuChengji {
            get { return GetPropertyValue<WaiyuChengji>("WaiyuChengji"); }
            set { SetPropertyValue<WaiyuChengji>("WaiyuChengji", value); }
        }
        /// <summary>
        /// 第二外语
        /// </summary>
        [CustomAttribute("Caption", "第二外语")]
        public WaiyuYuzhong DierWaiyu {
            get { return GetPropertyValue<WaiyuYuzhong>("DierWaiyu"); }
            set { SetPropertyValue<WaiyuYuzhong>("DierWaiyu", value); }
        }
        /// <summary>
        /// 二外等级成绩
        /// </summary>
        [CustomAttribute("Caption", "二外成绩")]
        public WaiyuChengji ErwaiChengji {
            get { return GetPropertyValue<WaiyuChengji>("ErwaiChengji"); }
            set { SetPropertyValue<WaiyuChengji>("ErwaiChengji", value); }
        }
        /// <summary>
        /// 是否最高学历
        /// </summary>
        [CustomAttribute("Caption", "是否最高学历")]
        public bool ZuigaoXueli {
            get { return GetPropertyValue<bool>("ZuigaoXueli"); }
            set { SetPropertyValue<bool>("ZuigaoXueli", value); }
        }

        /// <summary>
        /// 描述
        /// </summary>
        [CustomAttribute("Caption", "描述"), Size(500)]
        public string Miaoshu {
            // Size(500) widens the stored column to 500 characters; the same holds for Beizhu.
            get { return GetPropertyValue<string>("Miaoshu"); }
            set { SetPropertyValue<string>("Miaoshu", value); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [CustomAttribute("Caption", "备注"), Size(500)]
        public string Beizhu {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
        /// <summary>
        /// Creates one entry in the given object space and commits it at once; the degree is passed
        /// as a name and resolved to a Xueli record, while PeiyangFangshi, language fields and
        /// ZuigaoXueli stay at their defaults.
        /// </summary>
        public static void ImportXuexiJingli (ObjectSpace os, Yuangong yg, DateTime kaishiRiqi, DateTime jieshuRiqi, String xuexiao, String zhuanye, 
                                              String xueliZhenghao, String xueli, String miaoshu) {
            XuexiJingli jl = os.CreateObject<XuexiJingli>();
            jl.Yuangong = yg;
            jl.KaishiRiqi = kaishiRiqi;
            jl.JieshuRiqi = jieshuRiqi;     
            jl.Xuexiao = xuexiao;
            jl.ZhuanyeKecheng = zhuanye;
            jl.XueliZhenghao = xueliZhenghao;
            // The search is an exact match on Name, so "本科" and "本科 " with a trailing space count
            // as different degrees and the second would create a new record.
            Xueli xueliInfo = os.FindObject<Xueli>(CriteriaOperator.Parse("Name = ?", xueli));
            if (xueliInfo == null) {
                xueliInfo = os.CreateObject<Xueli>();
                xueliInfo.Name = xueli;
                // The new degree is saved here and committed together with the entry below, so
                // later calls in the same import find it instead of creating a duplicate.
                xueliInfo.Save();
            }

            jl.Xueli = xueliInfo;
            jl.Miaoshu = miaoshu;
            jl.Save();
            // This commit also writes any other pending changes in the same object space,
            // including edits the caller made before calling.
            os.CommitChanges();
        }
        
        /// <summary>
        /// Imports all education entries found for the given user id and source, then updates the
        /// employee's school, graduation date and major from the entry that ends last; a null or
        /// empty list changes nothing.
        /// </summary>
        public static void ImportXuexiJingli(ObjectSpace os, Yuangong yg, int myUserID, int jianliKu)
        {
		IList<EducationInfo> educationInfoList = MelviriaHelper.GetEducationInfoList(myUserID, os, jianliKu);
            if (educationInfoList != null && educationInfoList.Count > 0) {
                // MinValue makes the first dated entry always win the first comparison.
                DateTime jieshuRiqi = DateTime.MinValue;
                String xuexiao = "";
                String zhuanye = "";

                foreach (EducationInfo xueli in educationInfoList)
                {
                // An entry marked "至今" counts as ending today and replaces the current choice
                // wherever it appears in the list, though a later entry dated after today can
                // still replace it.
                if (xueli.EndDateName == "至今")
                {
                    zhuanye = xueli.Speciality;
                    xuexiao = xueli.SchoolName;
                    jieshuRiqi = DateTime.Now.Date;
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(xueli.EndDate);
                    // The comparison is strict, so on equal end dates the first entry in the list
                    // is kept; e.g. two entries ending on the same day leave the earlier one's
                    // school and major.
                    if (dt > jieshuRiqi)
                    {
                        zhuanye = xueli.Speciality;
                        xuexiao = xueli.SchoolName;
                        jieshuRiqi = dt;
                    }
                }

                    try
                    {
                        // The open-ended case stores DateTime.Now with its time, while the summary
                        // above uses today's date at midnight.
                        ImportXuexiJingli(os, yg, Convert.ToDateTime(xueli.BeginDate),
                                          xueli.EndDateName == "至今" ? DateTime.Now : Convert.ToDateTime(xueli.EndDate),
                                          xueli.SchoolName, xueli.Speciality, xueli.Certificate, xueli.DegreeName,
                                          xueli.SpecialityMemo);
                    }
                    catch
                    {
                        throw;
                    }
                }
                // These employee changes are saved after the last per-entry commit and are not
                // committed here, so they go to the database with the object space's next commit.
                yg.Xuexiao = xuexiao;
                yg.BiyeRiqi = jieshuRiqi;
                yg.Zhuanye = zhuanye;
                yg.Save();
            }
        }
    }

}
