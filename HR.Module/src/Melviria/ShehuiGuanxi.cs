/*
 * Persistent record of one family member or other social relation of an employee, listed under the
 * recruitment navigation group. It stores the relation kind, the member's name, birth date,
 * political status, gender, status, phone, postal code, department, position, employer, ID number
 * and a remark. Its employee link is one side of the FK_Yuangong_ShehuiGuanxiMX association.
 * Saving requires only the relation kind and the member's name.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Melviria
{
	[DefaultClassOptions]
	[NavigationItem("招聘管理")]
	[CustomAttribute("Caption", "社会关系")]
	public class ShehuiGuanxi : BaseObject
	{
		public ShehuiGuanxi(Session session) : base(session) { }

		// 员工姓名
		[Association("FK_Yuangong_ShehuiGuanxiMX")]
		[CustomAttribute("Caption", "员工姓名")]
		public HR.Module.Renshi.Yuangong Yuangong
		{
			// This reference has no required rule, so a relation can be saved without an employee;
			// the association name must match the collection declared on the employee side.
			get { return GetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong"); }
			set { SetPropertyValue("Yuangong", value); }
		}

		// 成员关系
		[RuleRequiredField("Required_ShehuiGuanxi_Guanxi", DefaultContexts.Save, "请选择成员关系")]
		[CustomAttribute("Caption", "成员关系")]
		public ChengyuanGuanxi Guanxi
		{
			// Guanxi and XingMing carry the only RuleRequiredField checks here, both run in the
			// Save context.
			get { return GetPropertyValue<ChengyuanGuanxi>("Guanxi"); }
			set { SetPropertyValue("Guanxi", value); }
		}

		// 成员姓名
		[RuleRequiredField("Required_ShehuiGuanxi_XingMing", DefaultContexts.Save, "请选择成员姓名")]
		[CustomAttribute("Caption", "成员姓名")]
		public string XingMing
		{
			get { return GetPropertyValue<string>("XingMing"); }
			set { SetPropertyValue("XingMing", value); }
		}

		// 出生日期
		[CustomAttribute("Caption", "出生日期")]
		public DateTime ChushengRiqi
		{
			// Left unset, this non-nullable DateTime holds DateTime.MinValue.
			get { return GetPropertyValue<DateTime>("ChushengRiqi"); }
			set { SetPropertyValue("ChushengRiqi", value); }
		}

		// 政治面貌
		[CustomAttribute("Caption", "政治面貌")]
		public HR.Module.Info.Mianmao Mianmao
		{
			get { return GetPropertyValue<HR.Module.Info.Mianmao>("Mianmao"); }
			set { SetPropertyValue("Mianmao", value); }
		}

		// 成员性别
		[CustomAttribute("Caption", "成员性别")]
		public HR.Module.Renshi.Gender Gender
		{
			get { return GetPropertyValue<HR.Module.Renshi.Gender>("Gender"); }
			set { SetPropertyValue("Gender", value); }
		}

		// 状态
		[CustomAttribute("Caption", "状态")]
		public HR.Module.Info.GongzuoZhuangtai Zhuangtai
		{
			get { return GetPropertyValue<HR.Module.Info.GongzuoZhuangtai>("Zhuangtai"); }
			set { SetPropertyValue("Zhuangtai", value); }
		}

		// 联系电话
		[CustomAttribute("Caption", "联系电话")]
		public string LianxiDianhua
		{
			get { return GetPropertyValue<string>("LianxiDianhua"); }
			set { SetPropertyValue("LianxiDianhua", value); }
		}

		// 邮政编码
		[CustomAttribute("Caption", "邮政编码")]
		public string YouzhengBianma
		{
			get { return GetPropertyValue<string>("YouzhengBianma"); }
			set { SetPropertyValue("YouzhengBianma", value); }
		}

		// 成员部门
		[CustomAttribute("Caption", "成员部门")]
		public HR.Module.Info.Bumen Bumen
		{
			// Bumen and Zhiwei hold the member's own department and position and are not derived
			// from the employee's.
			get { return GetPropertyValue<HR.Module.Info.Bumen>("Bumen"); }
			set { SetPropertyValue("Bumen", value); }
		}

		// 成员职位
		[CustomAttribute("Caption", "成员职位")]
		public HR.Module.Info.Zhiwei Zhiwei
		{
			get { return GetPropertyValue<HR.Module.Info.Zhiwei>("Zhiwei"); }
			set { SetPropertyValue("Zhiwei", value); }
		}

		// 备注
		[CustomAttribute("Caption", "备注")]
		public string Beizhu
		{
			get { return GetPropertyValue<string>("Beizhu"); }
			set { SetPropertyValue("Beizhu", value); }
		}

		// 工作单位
		[CustomAttribute("Caption", "工作单位")]
		public string Danwei
		{
			get { return GetPropertyValue<string>("Danwei"); }
			set { SetPropertyValue("Danwei", value); }
		}

		// 身份证号
		[CustomAttribute("Caption", "身份证号")]
		public string Shenfenzheng
		{
			// Kept as free text; no format check is applied here beyond the default string size.
			get { return GetPropertyValue<string>("Shenfenzheng"); }
			set { SetPropertyValue("Shenfenzheng", value); }
		}
	}
}
