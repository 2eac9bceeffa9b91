/*
 * Defines a persistent skill record with a code, a name, a description, an integer Y and an
 * optional Parent that points to another skill. Because Parent refers to the same class, records
 * can be linked into a tree of groups and subgroups, walked upward through Parent. All values go
 * through XPO's tracked property store.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Info;
using HR.Module.Renshi;
using DevExpress.ExpressApp;

namespace HR.Module.Melviria
{
	/// <summary>
	/// 技能类
	/// </summary>
	[DefaultClassOptions, CustomAttribute("Caption", "技能"), NavigationItem("招聘管理")]
	public class Jineng : BaseObject
	{
		public Jineng(Session session)
			: base(session)
		{
		}

		/// <summary>
		/// 编号
		/// </summary>
		[CustomAttribute("Caption", "编号")]
		public string NO
		{
			get { return GetPropertyValue<string>("NO"); }
			set { SetPropertyValue<string>("NO", value); }
		}

		/// <summary>
		/// 名称
		/// </summary>
		[CustomAttribute("Caption", "名称")]
		public string Name
		{
			get { return GetPropertyValue<string>("Name"); }
			set { SetPropertyValue<string>("Name", value); }
		}
		/// <summary>
		/// 父级小类
		/// </summary>
		[CustomAttribute("Caption", "上级分组")]
		public Jineng Parent
		{
			// Parent has no association attribute, so there is no child collection; finding the
			// children of a group means querying for records whose Parent equals it.
			get { return GetPropertyValue<Jineng>("Parent"); }
			set { SetPropertyValue<Jineng>("Parent", value); }
		}
		/// <summary>
		/// 小类编号
		/// </summary>
		[CustomAttribute("Caption", "顺序编号")]
		public int Y
		{
			// Y is a persisted integer that the caption labels as a sequence number; it defaults
			// to 0 when never set.
			get { return GetPropertyValue<int>("Y"); }
			set { SetPropertyValue<int>("Y", value); }
		}

		/// <summary>
		/// 技能描述
		/// </summary>
		[CustomAttribute("Caption", "技能描述")]
		public string JinengMiaoshu
		{
			get { return GetPropertyValue<string>("JinengMiaoshu"); }
			set { SetPropertyValue<string>("JinengMiaoshu", value); }
		}
	}
}
