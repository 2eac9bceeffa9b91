/*
 * Persistent training record for an employee together with two static import routines. Setting
 * either date outside loading recomputes the read-only Tianshu day count from the two dates. The
 * detailed ImportPeixunJilu builds one record in an ObjectSpace, resolves the training institution
 * by name (creating it when missing) and commits. The other overload fetches a training list
 * through MelviriaHelper.GetTrainingInfoList and feeds each entry to the first, so every entry is
 * committed on its own.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using System.Collections.Generic;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Peixun
{
	[DefaultClassOptions]
	[NavigationItem("人力资源")]
	[CustomAttribute("Caption", "培训记录")]
	public class PeixunJilu : BaseObject
	{
		public PeixunJilu(Session session) : base(session) { }
		
		#region ---- 持久化属性 ----
		// 员工姓名
		[Association("FK_Yuangong_PeixunJiluMX")]
		[CustomAttribute("Caption", "员工姓名")]
		public Renshi.Yuangong Yuangong
		{
			get { return GetPropertyValue<Renshi.Yuangong>("Yuangong"); }
			set { SetPropertyValue("Yuangong", value); }
		}

		// 开始日期
		[CustomAttribute("Caption", "开始日期")]
		public DateTime KaishiRiqi
		{
			get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
			set { SetPropertyValue("KaishiRiqi", value);
				// Recalculation is skipped while XPO loads the object, so the stored Tianshu is
				// kept and a half-loaded other date is never used.
				if ((!IsLoading))
					CalcDays();
			}
		}

		// 结束日期
		[CustomAttribute("Caption", "结束日期")]
		public DateTime JieshuRiqi
		{
			get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
			set { SetPropertyValue("JieshuRiqi", value);
			if ((!IsLoading))
				CalcDays();
			}
		}

		/// <summary>
		/// Tianshu is the whole-day part of JieshuRiqi minus KaishiRiqi. A span of 2 days 23 hours
		/// gives 2, equal dates give 0, and an end before the start gives a negative count. A date
		/// still at DateTime.MinValue takes part in the subtraction as is.
		/// </summary>
		private void CalcDays()
		{
			DateTime kaishi = KaishiRiqi;
			DateTime jieshu = JieshuRiqi;
			TimeSpan ts = jieshu - kaishi;
			// The int Days value is cast to decimal to match the Tianshu property type.
			this.SetPropertyValue("Tianshu", (decimal)ts.Days);
		}

		// 培训分类
		[CustomAttribute("Caption", "培训分类")]
		public Info.PeixunLeixin Leixin
		{
			get { return GetPropertyValue<Info.PeixunLeixin>("Leixin"); }
			set { SetPropertyValue("Leixin", value); }
		}

		// 培训方式
		[CustomAttribute("Caption", "培训方式")]
		public Info.PeixunFangshi Fangshi
		{
			get { return GetPropertyValue<Info.PeixunFangshi>("Fangshi"); }
			set { SetPropertyValue("Fangshi", value); }
		}

		// 培训费用
		[CustomAttribute("Caption", "培训费用")]
		public decimal Amount
		{
			get { return GetPropertyValue<decimal>("Amount"); }
			set { SetPropertyValue("Amount", value); }
		}

		// 培训内容
		[CustomAttribute("Caption", "培训内容")]
		public string Neirong
		{
			get { return GetPropertyValue<string>("Neirong"); }
			set { SetPropertyValue("Neirong", value); }
		}

		// 培训成绩
		[CustomAttribute("Caption", "培训成绩")]
		public string Chengji
		{
			get { return GetPropertyValue<string>("Chengji"); }
			set { SetPropertyValue("Chengji", value); }
		}

		// 证书号
		[CustomAttribute("Caption", "证书号")]
		public string Zhengshuhao
		{
			get { return GetPropertyValue<string>("Zhengshuhao"); }
			set { SetPropertyValue("Zhengshuhao", value); }
		}

		// 培训效果
		[CustomAttribute("Caption", "培训效果")]
		public Info.PeixunXiaoguo Xiaoguo
		{
			get { return GetPropertyValue<Info.PeixunXiaoguo>("Xiaoguo"); }
			set { SetPropertyValue("Xiaoguo", value); }
		}

		// 约定期限
		[CustomAttribute("Caption", "约定期限")]
		public DateTime YuedingQixian
		{
			get { return GetPropertyValue<DateTime>("YuedingQixian"); }
			set { SetPropertyValue("YuedingQixian", value); }
		}

		// 培训天数
		[CustomAttribute("AllowEdit", "false")]
		[CustomAttribute("EditMask", "d")]
		[CustomAttribute("Caption", "培训天数")]
		public decimal Tianshu
		{
			// Only CalcDays fills this; AllowEdit false keeps it read-only in the UI.
			get { return GetPropertyValue<decimal>("Tianshu"); }
			set { SetPropertyValue("Tianshu", value); }
		}

		// 小时数
		[CustomAttribute("Caption", "培训时长")]
		[CustomAttribute("EditMask", "f2")]
		public decimal Xiaoshishu
		{
			// Hours are entered by hand and are not derived from the dates.
			get { return GetPropertyValue<decimal>("Xiaoshishu"); }
			set { SetPropertyValue("Xiaoshishu", value); }
		}

		// 教师
		[CustomAttribute("Caption", "培训教师")]
		public Info.PeixunJiaoshi Jiaoshi
		{
			get { return GetPropertyValue<Info.PeixunJiaoshi>("Jiaoshi"); }
			set { SetPropertyValue("Jiaoshi", value); }
		}

		// 组织单位
		[CustomAttribute("Caption", "组织单位")]
		public Info.PeixunZuzhi Zuzhi
		{
			get { return GetPropertyValue<Info.PeixunZuzhi>("Zuzhi"); }
			set { SetPropertyValue("Zuzhi", value); }
		}

		// 培训机构
		[CustomAttribute("Caption", "培训机构")]
		public Info.PeixunJigou Jigou
		{
			get { return GetPropertyValue<Info.PeixunJigou>("Jigou"); }
			set { SetPropertyValue("Jigou", value); }
		}

		// 备注信息
		[CustomAttribute("Caption", "备注信息")]
		public string Beizhu
		{
			get { return GetPropertyValue<string>("Beizhu"); }
			set { SetPropertyValue("Beizhu", value); }
		}

		// 培训需求
		[CustomAttribute("Caption", "关联培训需求")]
		public Peixun.Xuqiu Xuqiu
		{
			get { return GetPropertyValue<Peixun.Xuqiu>("Xuqiu"); }
			set { SetPropertyValue("Xuqiu", value); }
		}
		#endregion

		#region 自定义功能
		public static void ImportPeixunJilu(DevExpress.ExpressApp.ObjectSpace os, Renshi.Yuangong yg,
            DateTime kaishiRiqi, DateTime jieshuRiqi, string jigou, string zhengshuhao, string beizhu)
        {
            // The record lives in the given ObjectSpace and reaches the database only at the
            // commit below.
            PeixunJilu pxjl = os.CreateObject<PeixunJilu>();
            pxjl.Yuangong = yg;
			// Setting the start runs CalcDays against the still-unset end date; the count becomes
			// right once the next line sets JieshuRiqi.
			pxjl.KaishiRiqi = kaishiRiqi;
			pxjl.JieshuRiqi = jieshuRiqi;
			// Exact, parameterized name match against existing institutions.
			Info.PeixunJigou pj = os.FindObject<Info.PeixunJigou>(CriteriaOperator.Parse("Name = ?", jigou));
			if (pj == null)
			{
				// A missing institution is created on the spot with only its name filled in.
				pj = os.CreateObject<Info.PeixunJigou>();
				pj.Name = jigou;
				pj.Save();
			}
			pxjl.Jigou = pj;
			pxjl.Zhengshuhao = zhengshuhao;
            pxjl.Beizhu = beizhu;

            pxjl.Save();
            // Commits everything pending in the ObjectSpace, not just this record, once per call.
            os.CommitChanges();
        }

        public static void ImportPeixunJilu(DevExpress.ExpressApp.ObjectSpace os, Renshi.Yuangong yg, int myUserID, int jianliKu)
        {
            IList<Draleren.Software.ServiceLayer.ResumeService.TrainingInfo> trainings = MelviriaHelper.GetTrainingInfoList(myUserID, os, jianliKu);
            // A null or empty list imports nothing.
            if (trainings != null && trainings.Count > 0)
            {
                foreach (Draleren.Software.ServiceLayer.ResumeService.TrainingInfo training in trainings)
                {
                    string ksRQ = training.BeginDate;
                    string jsRQ = training.EndDate;
                    string jg = training.Organization;
                    string zhengshu = training.Certificate;
                    string beizhu = training.EduMemo;
                    try
                    {
                        // Start and end strings go through Convert.ToDateTime, except that an
                        // EndDateName of 至今 makes the end DateTime.Now. An unparseable date
                        // throws; entries before it were already committed and stay saved, while
                        // the rest are not imported.
                        ImportPeixunJilu(os, yg, Convert.ToDateTime(ksRQ), training.EndDateName == "至今" ? DateTime.Now : Convert.ToDateTime(jsRQ), jg, zhengshu, beizhu);
                    }
                    catch
                    {
                        // The exception propagates unchanged, keeping its original stack trace.
                        throw;
                    }
                }
            }
        }
        #endregion
    }
}
