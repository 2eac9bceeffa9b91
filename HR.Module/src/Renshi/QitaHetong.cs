/*
 * Persistent record of an employee's other contract: number, type, sign, start, end and
 * termination dates, termination reason, attachment, status, term in years and a note. A new
 * contract gets its number and a sign date of now in AfterConstruction. GetNextNumber forms QTHT
 * plus today's yyyyMMdd plus a four-digit sequence. It takes the highest matching number among
 * stored contracts and unsaved ones in the same session, then adds one. Saving requires the
 * employee and both start and end dates.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Renshi
{
	[DefaultClassOptions]
	[CustomAttribute("Caption", "其它合同")]
	public class QitaHetong : BaseObject
	{
		public QitaHetong(Session session) : base(session) { }

		public override void AfterConstruction()
		{
			base.AfterConstruction();
			// AfterConstruction runs for newly created objects, not loaded ones, so a stored
			// number is never regenerated.
			this.NO = this.GetNextNumber();
			this.QiandingRiqi = DateTime.Now;
		}

		public string GetNextNumber()
		{
			string prefix = "QTHT";
			string next = "";   
			string today = DateTime.Now.ToString("yyyyMMdd");
			string findString = prefix + today + "%";//SQL通配符
			
			object max = this.Session.Evaluate<QitaHetong>(CriteriaOperator.Parse("Max([NO])"), CriteriaOperator.Parse("[NO] LIKE ?", new object[] { findString }));
			// Concatenating with an empty string turns a null Max, meaning no stored contract
			// numbered today, into an empty string.
			string maxNO = max + "";
			// Evaluate reads the stored contracts; contracts of this session not yet saved take numbers too.
			foreach (object o in this.Session.GetObjectsToSave())
			{
				QitaHetong h = o as QitaHetong;
				// Today's numbers share one length, so ordinal comparison orders them numerically;
				// the contract being built still has a null NO here and is skipped.
				if (h != null && h.NO != null && h.NO.StartsWith(prefix + today) && string.CompareOrdinal(h.NO, maxNO) > 0) maxNO = h.NO;
			}

			// With today's digits D and highest number QTHTD0012, removing QTHT leaves D0012,
			// which parses as a long and becomes D0013; with no match the sequence starts at
			// D0001.
			if (maxNO == "")//第一次取号
				next = today + "0001";
			else
				next = (Convert.ToInt64(maxNO.Replace(prefix, "")) + 1).ToString();
			return prefix + next;
		} 

		[CustomAttribute("Caption", "编号")]
		public string NO
		{
			get { return GetPropertyValue<string>("NO"); }
			set { SetPropertyValue("NO", value); }
		}

		/// <summary>
		/// NoForeignKey leaves this reference without a database foreign key constraint, and with
		/// no Association there is no matching collection on the employee.
		/// </summary>
		[NoForeignKey]
		[CustomAttribute("Caption", "员工姓名")]
		[RuleRequiredField("Required_QitaHetong_Yuangong", DefaultContexts.Save, "请选择员工")]
		public Yuangong Yuangong
		{
			get { return GetPropertyValue<Yuangong>("Yuangong"); }
			set { SetPropertyValue("Yuangong", value); }
		}

		[CustomAttribute("Caption", "合同类型")]
		public Info.XieYiLeixin XieYiLeixin
		{
			get { return GetPropertyValue<Info.XieYiLeixin>("XieYiLeixin"); }
			set { SetPropertyValue("XieYiLeixin", value); }
		}

		[CustomAttribute("Caption", "签订日期")]
		public DateTime QiandingRiqi
		{
			get { return GetPropertyValue<DateTime>("QiandingRiqi"); }
			set { SetPropertyValue("QiandingRiqi", value); }
		}

		[CustomAttribute("Caption", "开始日期")]
		[RuleRequiredField("Required_QitaHetong_KaishiRiqi", DefaultContexts.Save, "请输入合同开始日期")]
		public DateTime KaishiRiqi
		{
			get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
			set { SetPropertyValue("KaishiRiqi", value); }
		}

		[CustomAttribute("Caption", "结束日期")]
		[RuleRequiredField("Required_QitaHetong_JieshuRiqi", DefaultContexts.Save, "请输入合同结束日期")]
		public DateTime JieshuRiqi
		{
			get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
			set { SetPropertyValue("JieshuRiqi", value); }
		}

		[CustomAttribute("Caption", "终止日期")]
		public DateTime ZhongzhiRiqi
		{
			get { return GetPropertyValue<DateTime>("ZhongzhiRiqi"); }
			set { SetPropertyValue("ZhongzhiRiqi", value); }
		}

		[CustomAttribute("Caption", "终止原因")]
		public string ZhongzhiYuanyin
		{
			get { return GetPropertyValue<string>("ZhongzhiYuanyin"); }
			set { SetPropertyValue("ZhongzhiYuanyin", value); }
		}

		private FileData _DocData;
		[CustomAttribute("Caption", "附件")]
		public FileData DocData
		{
			get { return _DocData; }
			// Unlike the other properties, this one is backed by a field and set through the ref
			// overload.
			set { SetPropertyValue("DocData", ref _DocData, value); }
		}

		// 合同状态
		[CustomAttribute("Caption", "合同状态")]
		public Info.XieYiZhuangtai XieYiZhuangtai
		{
			get { return GetPropertyValue<Info.XieYiZhuangtai>("XieYiZhuangtai"); }
			set { SetPropertyValue("XieYiZhuangtai", value); }
		}

		// 合同年限
		[CustomAttribute("Caption", "合同年限")]
		public int Nianxian
		{
			get { return GetPropertyValue<int>("Nianxian"); }
			set { SetPropertyValue("Nianxian", value); }
		}

		// 备注信息
		[CustomAttribute("Caption", "备注信息")]
		public string Beizhu
		{
			get { return GetPropertyValue<string>("Beizhu"); }
			set { SetPropertyValue("Beizhu", value); }
		}
	}
}
