/*
 * Persistent XPO record of one benefit granted to an employee: the employee, the benefit type, the
 * actual cost, start and end dates, a terminated flag and a note. Picking a benefit type copies
 * that type's Amount in as a default cost that can then be edited. Saving requires both the
 * employee and the type.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Bangong
{
	[DefaultClassOptions]
	[CustomAttribute("Caption", "员工福利")]
	public class Fuli : BaseObject
	{
		public Fuli(Session session) : base(session) { }
		
		// 员工
		[RuleRequiredField("Required_Fuli_Yuangong", DefaultContexts.Save, "请选择员工")]
		[Association("FK_Yuangong_FuliMX")]
		[CustomAttribute("Caption", "员工")]
		public Renshi.Yuangong Yuangong
		{
			get { return GetPropertyValue<Renshi.Yuangong>("Yuangong"); }
			set { SetPropertyValue("Yuangong", value); }
		}

		// 福利已终止
		[CustomAttribute("Caption", "福利已终止")]
		public bool FuliZhongzhi
		{
			get { return GetPropertyValue<bool>("FuliZhongzhi"); }
			set { SetPropertyValue("FuliZhongzhi", value); }
		}

		// 福利类型
		[RuleRequiredField("Required_Fuli_FuliLeixing", DefaultContexts.Save, "请选择福利类型")]
		[CustomAttribute("Caption", "福利类型")]
		public Info.FuliLeixing FuliLeixing
		{
			get { return GetPropertyValue<Info.FuliLeixing>("FuliLeixing"); }
			set {
				// Skipped while loading so a stored Amount is not replaced by the type's current
				// default. Otherwise, on a real change Amount becomes the new type's Amount, or 0
				// when the type is cleared, while re-selecting the same type keeps a hand-edited
				// Amount.
				if ((!IsLoading)) //加载时不引发此事件
					if (value != FuliLeixing)
						if ((value != null)) SetPropertyValue("Amount", value.Amount);
						else SetPropertyValue("Amount", 0m);

				// Stored after the Amount step because the comparison above must read the previous
				// type.
				SetPropertyValue("FuliLeixing", value);
			}
		}

		// 实际费用
		[CustomAttribute("Caption", "实际费用")]
		public decimal Amount
		{
			get { return GetPropertyValue<decimal>("Amount"); }
			set { SetPropertyValue("Amount", value); }
		}

		// 开始日期
		[CustomAttribute("Caption", "开始日期")]
		public DateTime KaishiRiqi
		{
			get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
			set { SetPropertyValue("KaishiRiqi", value); }
		}

		// 结束日期
		[CustomAttribute("Caption", "结束日期")]
		public DateTime JieshuRiqi
		{
			get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
			set { SetPropertyValue("JieshuRiqi", value); }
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
