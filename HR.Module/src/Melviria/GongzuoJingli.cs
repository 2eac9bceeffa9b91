/*
 * Persistent work-history entry linked to a Yuangong through FK_Yuangong_GongzuoJingliMX and
 * listed under the 招聘管理 navigation group. Two static imports fill it: one builds a single entry
 * from explicit values and commits it, the other fetches WorkExpInfo records through
 * MelviriaHelper.GetWorkExpInfoList and passes each to the first. Every entry is committed on its
 * own, so an exception partway through leaves the earlier entries saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using Draleren.Software.ServiceLayer.ResumeService;
using HR.Module;
using HR.Module.Renshi;


namespace HR.Module.Melviria
{
    [CustomAttribute("Caption", "工作经历")]
    [DefaultClassOptions]
    [NavigationItem("招聘管理")]
    public class GongzuoJingli : BaseObject
    {
        public GongzuoJingli(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// This end pairs with the Yuangong-side property that declares the same association name,
        /// which XPO keeps in step when it is set.
        /// </summary>
        [CustomAttribute("Caption", "员工姓名")]
        [Association("FK_Yuangong_GongzuoJingliMX")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }

        [CustomAttribute("Caption", "开始日期")]
        public DateTime KaishiRiqi
        {
            get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
            set { SetPropertyValue<DateTime>("KaishiRiqi", value); }
        }

        [CustomAttribute("Caption", "结束日期")]
        public DateTime JieshuRiqi
        {
            get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
            set { SetPropertyValue<DateTime>("JieshuRiqi", value); }
        }

        [CustomAttribute("Caption", "工作单位")]
        public string GongzuoDanwei
        {
            get { return GetPropertyValue<string>("GongzuoDanwei"); }
            set { SetPropertyValue<string>("GongzuoDanwei", value); }
        }

        [CustomAttribute("Caption", "部门")]
        public string Bumen
        {
            get { return GetPropertyValue<string>("Bumen"); }
            set { SetPropertyValue<string>("Bumen", value); }
        }

        [CustomAttribute("Caption", "职务")]
        public string Zhiwu
        {
            get { return GetPropertyValue<string>("Zhiwu"); }
            set { SetPropertyValue<string>("Zhiwu", value); }
        }

        /// <summary>
        /// Stored with a length of 500; the import below trims descriptions and cuts them to this
        /// length before saving.
        /// </summary>
        [Size(500)]
        [CustomAttribute("Caption", "描述")]
        public string Miaoshu
        {
            get { return GetPropertyValue<string>("Miaoshu"); }
            set { SetPropertyValue<string>("Miaoshu", value); }
        }

        [Size(200)]
        [CustomAttribute("Caption", "备注")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }

        /// <summary>
        /// Creates the entry in the given ObjectSpace, copies each argument onto it and commits the
        /// whole ObjectSpace, so any other pending changes in os are committed with it. Beizhu is
        /// left unset.
        /// </summary>
        public static void ImportGongzuoJingli(ObjectSpace os, Yuangong yg, DateTime kaishiRiqi, 
            DateTime jieshuRiqi, string gongzuoDanwei, string bumen, string zhiwu, string miaoshu)
        {
            GongzuoJingli gzjl = os.CreateObject<GongzuoJingli>();
            gzjl.Yuangong = yg;
            gzjl.KaishiRiqi = kaishiRiqi;
            gzjl.JieshuRiqi = jieshuRiqi;
            gzjl.GongzuoDanwei = gongzuoDanwei;
            gzjl.Bumen = bumen;
            gzjl.Zhiwu = zhiwu;
            gzjl.Miaoshu = miaoshu;
            gzjl.Save();
            os.CommitChanges();
        }

        /// <summary>
        /// Imports every work-experience record returned for myUserID and jianliKu; a null or empty
        /// list imports nothing.
        /// </summary>
        public static void ImportGongzuoJingli(ObjectSpace os, Yuangong yg, int myUserID, int jianliKu)
        {
            IList<Draleren.Software.ServiceLayer.ResumeService.WorkExpInfo> list 
                = MelviriaHelper.GetWorkExpInfoList(myUserID, os, jianliKu);
            if (list != null && list.Count > 0)
            {
                foreach (WorkExpInfo wei in list)
                {
                    try
                    {
                        DateTime kaishiRiqi = DateTime.MinValue;
                        // A missing or unparsable date leaves DateTime.MinValue, because TryParse
                        // writes that value on failure, and the entry is still imported.
                        DateTime.TryParse(wei.BeginDate, out kaishiRiqi);
                        DateTime jieshuRiqi = DateTime.MinValue;
                        DateTime.TryParse(wei.EndDate, out jieshuRiqi);
                        // A null description becomes empty and outer whitespace is removed before
                        // the length check; 520 characters after trimming keeps the first 500.
                        string miaoshu = (wei.Description ?? "").Trim();
                        if (miaoshu.Length > 500)
                        {
                            miaoshu = miaoshu.Substring(0, 500);
                        }
                        // When EndDateName equals 至今 the end becomes the current date and time
                        // instead of the parsed EndDate; the department is always passed as an
                        // empty string.
                        ImportGongzuoJingli(os, yg, kaishiRiqi, wei.EndDateName == "至今" ? DateTime.Now : jieshuRiqi, wei.ComName, "", wei.PosName, miaoshu);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }
    }
}
