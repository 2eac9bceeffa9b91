/*
 * A payroll deduction line: which deduction item applies, its amount and the pay record it belongs
 * to. DefaultProperty shows the item's Mingcheng as the line's display text.
 */
namespace HR.Module.Xinchou
{
    using System.ComponentModel;
    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using HR.Module.Info;

    [DefaultClassOptions]
    [Caption("工资扣除")]
    [DefaultProperty("Kouchu.Mingcheng")]
    public class GongziKouchu : BaseObject
    {
        public GongziKouchu(Session session) : base(session)
        {
        }
        [Caption("扣除项目")]
        public Kouchu Kouchu
        {
            get { return GetPropertyValue<Kouchu>("Kouchu"); }
            set { SetPropertyValue<Kouchu>("Kouchu", value); }
        }
        /// <summary>
        /// The amount is stored as entered. Nothing here takes it from the Kouchu item or checks
        /// its sign.
        /// </summary>
        [Caption("金额")]
        public decimal Amount
        {
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }
        /// <summary>
        /// This reference is one end of the association FK_Gongzi_GongziKouchuMX. XPO keeps it in
        /// step with the collection end of the same name.
        /// </summary>
        [Association("FK_Gongzi_GongziKouchuMX")]
        [Caption("工资支付")]
        public Gongzi Gongzi
        {
            get { return GetPropertyValue<Gongzi>("Gongzi"); }
            set { SetPropertyValue<Gongzi>("Gongzi", value); }
        }
    }
}
