/*
 * Persistent social-insurance payment: an employee, the Gongzi payment it belongs to through
 * FK_Gongzi_BaoxianZhifuMX, the personal amount, the month paid, and a read-only BaoxianZhangtao
 * copied from the employee when one is picked.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using HR.Module.Xinchou;

namespace HR.Module.Renshi
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "社保支付")]
    public class BaoxianZhifu : BaseObject
    {
        public BaoxianZhifu(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// ImmediatePostData posts the choice at once so the view shows the derived
        /// BaoxianZhangtao; NoForeignKey tells XPO not to create a database foreign key for this
        /// reference.
        /// </summary>
        [ImmediatePostData]
        [CustomAttribute("Caption", "员工姓名")]
        [NoForeignKey()]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set 
            {
                // Skipped while XPO loads the object, so stored values are not overwritten on
                // load. On assignment, an employee with IsCanbao set copies the BaoxianZhangtao of
                // its first CanbaoYuangongMX entry; null or any other employee leaves the previous
                // value unchanged.
                if (!IsLoading)
                {
                    if (value != null && value.IsCanbao)
                    {
                        this.BaoxianZhangtao = value.CanbaoYuangongMX[0].BaoxianZhangtao;
                    }
                }
                SetPropertyValue<Yuangong>("Yuangong", value); 
            }
        }

        [CustomAttribute("Caption", "工资支付")]
        [Association("FK_Gongzi_BaoxianZhifuMX")]
        public Gongzi Gongzi
        {
            get { return GetPropertyValue<Gongzi>("Gongzi"); }
            set { SetPropertyValue<Gongzi>("Gongzi", value); }
        }

        [CustomAttribute("Caption", "个人缴费")]
        public decimal GerenJine
        {
            get { return GetPropertyValue<decimal>("GerenJine"); }
            set { SetPropertyValue<decimal>("GerenJine", value); }
        }

        [CustomAttribute("Caption", "支付月份")]
        [CustomAttribute("EditMask", "yyyy-MM")]
        public DateTime ZhifuYuefen
        {
            get { return GetPropertyValue<DateTime>("ZhifuYuefen"); }
            set { SetPropertyValue<DateTime>("ZhifuYuefen", value); }
        }

        [CustomAttribute("Caption", "社保账套")]
        [CustomAttribute("AllowEdit", "false")]
        public BaoxianZhangtao BaoxianZhangtao
        {
            get { return GetPropertyValue<BaoxianZhangtao>("BaoxianZhangtao"); }
            set { SetPropertyValue<BaoxianZhangtao>("BaoxianZhangtao", value); }
        }
    }
}
