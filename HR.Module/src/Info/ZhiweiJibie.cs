/*
 * Persistent lookup of position levels, listed under the organization navigation group, storing
 * only a level name and a remark with no behavior beyond XPO property tracking.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Info
{
	[DefaultClassOptions]
	[CustomAttribute("Caption", "职位级别")]
	[NavigationItem("组织架构")]
	public class ZhiweiJibie : BaseObject
	{
		public ZhiweiJibie(Session session) : base(session) { }
		
		#region 持久属性
		// 职位级别名称
		[CustomAttribute("Caption", "名称")]
		public string Name
		{
			get { return GetPropertyValue<string>("Name"); }
			set { SetPropertyValue("Name", value); }
		}

		// 备注
		[CustomAttribute("Caption", "备注")]
		public string Beizhu
		{
			get { return GetPropertyValue<string>("Beizhu"); }
			set { SetPropertyValue("Beizhu", value); }
		}
		#endregion
	}
}
