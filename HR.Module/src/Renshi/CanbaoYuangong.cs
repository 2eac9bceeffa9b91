/*
 * Enrolment record that links one employee to a social-insurance account set, with a start date,
 * status and notes. The personal contribution is not stored here; it is read from the chosen
 * account set each time it is shown.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Info;
using DevExpress.Persistent.Validation;

namespace HR.Module.Renshi
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "参保员工")]
    [RuleCombinationOfPropertiesIsUnique("Unique_CanbaoYuangong_Yuangong", DefaultContexts.Save, "Yuangong", "一位员工只能设定一份参保记录。该员工已经设定过了，不能重复设定！")]
    public class CanbaoYuangong : BaseObject
    {
        public CanbaoYuangong(Session session) : base(session) { }


        /// <summary>
        /// The lookup lists only employees whose IsCanbao is false. The class-level uniqueness rule
        /// refuses to save a second record for the same employee. NoForeignKey stops XPO from
        /// creating a database constraint for this link.
        /// </summary>
        [CustomAttribute("Caption", "员工名称")]
        [Association("FK_Yuangong_CanbaoYuangongMX"), NoForeignKey]
        [DataSourceCriteria("IsCanbao = false")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }

        [CustomAttribute("Caption", "社保账套")]
        public BaoxianZhangtao BaoxianZhangtao
        {
            get { return GetPropertyValue<BaoxianZhangtao>("BaoxianZhangtao"); }
            set { SetPropertyValue<BaoxianZhangtao>("BaoxianZhangtao", value); }
        }

        [CustomAttribute("Caption", "参保日期")]
        public DateTime CanbaoRiqi
        {
            get { return GetPropertyValue<DateTime>("CanbaoRiqi"); }
            set { SetPropertyValue<DateTime>("CanbaoRiqi", value); }
        }

        [CustomAttribute("Caption", "个人缴费")]
        public decimal GeRenJiaofei
        {
            // Read-only and computed: it returns the account set's GerenZhifu_SUM, or 0 when no
            // account set is chosen, so switching the set changes the figure shown.
            get 
            {
                decimal ZhifuGongji = 0m;
                if (this.BaoxianZhangtao != null)
                    ZhifuGongji = this.BaoxianZhangtao.GerenZhifu_SUM;
                return ZhifuGongji; 

            }
        }

        [CustomAttribute("Caption", "参保状态")]
        public CanbaoZhuangtai CanbaoZhuangtai
        {
            get { return GetPropertyValue<CanbaoZhuangtai>("CanbaoZhuangtai"); }
            set { SetPropertyValue<CanbaoZhuangtai>("CanbaoZhuangtai", value); }
        }


        [CustomAttribute("Caption", "备注说明")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
