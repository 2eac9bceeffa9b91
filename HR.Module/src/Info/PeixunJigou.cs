/*
 * Persistent catalog entry for a training institution, holding its name, contact person, phone,
 * email, website, profile, flagship courses and remarks, all plain strings with no logic of their
 * own. Training records point to it through their Jigou property. The PeixunJilu import looks an
 * institution up by Name and creates one holding only that name when none matches.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Info
{
	[DefaultClassOptionsAttribute]
	[CustomAttribute("Caption", "培训机构")]
	public class PeixunJigou : BaseObject
	{
		public PeixunJigou(Session session) : base(session) { }
		
		#region ---- 持久化属性 ----
		// 名称
		[CustomAttribute("Caption", "名称")]
		public string Name {
			// Name is the value the import matches exactly; nothing here keeps it unique, so with
			// duplicates the lookup gets one of them.
			get { return GetPropertyValue<string>("Name"); }
			set { SetPropertyValue<string>("Name", value); }
		}

		// 联系人
		[CustomAttribute("Caption", "联系人")]
		public string Lianxiren {
			get { return GetPropertyValue<string>("Lianxiren"); }
			set { SetPropertyValue<string>("Lianxiren", value); }
		}

		// 联系电话
		[CustomAttribute("Caption", "联系电话")]
		public string LianxiDianhua {
			get { return GetPropertyValue<string>("LianxiDianhua"); }
			set { SetPropertyValue<string>("LianxiDianhua", value); }
		}

		// 电子邮件
		[CustomAttribute("Caption", "电子邮件")]
		public string DianziYoujian {
			get { return GetPropertyValue<string>("DianziYoujian"); }
			set { SetPropertyValue<string>("DianziYoujian", value); }
		}

		// 网站
		[CustomAttribute("Caption", "网站")]
		public string Wangzhan {
			get { return GetPropertyValue<string>("Wangzhan"); }
			set { SetPropertyValue<string>("Wangzhan", value); }
		}

		// 机构简介
		[Size(200)]
		[CustomAttribute("Caption", "机构简介")]
		public string Jianjie {
			// Size(200) sets the stored length of the profile column; the other strings keep XPO's
			// default size.
			get { return GetPropertyValue<string>("Jianjie"); }
			set { SetPropertyValue<string>("Jianjie", value); }
		}

		// 品牌课程
		[CustomAttribute("Caption", "品牌课程")]
		public string PinpaiKecheng {
			get { return GetPropertyValue<string>("PinpaiKecheng"); }
			set { SetPropertyValue<string>("PinpaiKecheng", value); }
		}

		// 备注说明
		[CustomAttribute("Caption", "备注说明")]
		public string Beizhu {
			get { return GetPropertyValue<string>("Beizhu"); }
			set { SetPropertyValue<string>("Beizhu", value); }
		}
		#endregion
	}

}
