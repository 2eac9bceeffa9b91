/*
 * Persistent lookup of recruitment-channel statuses (招聘渠道状态), each record only a Name stored
 * through XPO; DefaultClassOptions exposes the list in navigation for users to maintain.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "招聘渠道状态")]
    public class ZhaopinLaiyuanZhuangtai : BaseObject
    {
        public ZhaopinLaiyuanZhuangtai(Session session) : base(session) { }

        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
