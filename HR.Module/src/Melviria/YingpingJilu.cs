/*
 * Records one follow-up contact on a résumé: how, when, by which employee and with what note. Its
 * Jianli property is the many side of FK_Jianli_YingpingJiluMX, and Jianli.ZuixinLianxiJilu picks
 * the record with the newest GenzongRiqi from that list.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

using System.Drawing;
using HR.Module.Info;
using HR.Module.Renshi;

namespace HR.Module.Melviria
{
    /// <summary>
    /// NavigationItem(false) keeps these records out of the navigation bar, so they are reached
    /// through their résumé.
    /// </summary>
    [CustomAttribute("Caption", "应聘记录")]
    [DefaultClassOptions, NavigationItem(false)]
    public class YingpingJilu : BaseObject
    {
        public YingpingJilu(Session session) : base(session) { }

        /// <summary>
        /// 所属简历
        /// </summary>
        [CustomAttribute("Caption", "简历")]
        [Association("FK_Jianli_YingpingJiluMX")]
        public Jianli Jianli
        {
            // Setting Jianli through the association also updates the owning résumé's
            // YingpingJiluliMX collection.
            get { return GetPropertyValue<Jianli>("Jianli"); }
            set { SetPropertyValue<Jianli>("Jianli", value); }
        }
        /// <summary>
        /// 跟踪方式
        /// </summary>
        [CustomAttribute("Caption", "跟踪方式")]
        public GenzongFangshi GenzongFangshi { get { return GetPropertyValue<GenzongFangshi>("GenzongFangshi"); } set { SetPropertyValue<GenzongFangshi>("GenzongFangshi", value); } }
        /// <summary>
        /// 跟踪日期
        /// </summary>
        [CustomAttribute("Caption", "跟踪日期")]
        public DateTime GenzongRiqi { get { return GetPropertyValue<DateTime>("GenzongRiqi"); } set { SetPropertyValue<DateTime>("GenzongRiqi", value); } }
        /// <summary>
        /// 跟踪员工
        /// </summary>
        [NoForeignKey]
        [CustomAttribute("Caption", "跟踪员工")]
        public Yuangong GenzongYuangong { get { return GetPropertyValue<Yuangong>("GenzongYuangong"); } set { SetPropertyValue<Yuangong>("GenzongYuangong", value); } }
        /// <summary>
        /// 备注
        /// </summary>
        [CustomAttribute("Caption", "备注")]
        [Size(500)]
        public string Beizhu { get { return GetPropertyValue<string>("Beizhu"); } set { SetPropertyValue<string>("Beizhu", value); } }
    }
}
