/*
 * A social-insurance account set: a name, remarks and a list of item rows that this record owns.
 * The total of the items' personal payments is not stored; it is worked out from the rows when
 * read.
 */
namespace HR.Module.Renshi
{
    using System;
    using DevExpress.Xpo;
    using HR.Module.Info;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;

    [DefaultClassOptions]
    [Caption("社保账套")]
    public class BaoxianZhangtao : BaseObject
    {
        public BaoxianZhangtao(Session session) : base(session)
        {
        }
        [Caption("账套名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
        /// <summary>
        /// Aggregated makes the item rows part of this record: they are edited inside its view and
        /// deleted together with it.
        /// </summary>
        [Aggregated]
        [Caption("账套项目")]
        [Association("FK_BaoxianZhangtao_XiangmuMX", typeof(BaoxianZhangtaoXiangmu))]
        public XPCollection<BaoxianZhangtaoXiangmu> ZhangtaoXiangmuMX
        {
            get { return GetCollection<BaoxianZhangtaoXiangmu>("ZhangtaoXiangmuMX"); }
        }
        /// <summary>
        /// The alias sums GerenZhifu over the item rows, and EvaluateAlias works out that
        /// expression for this object. If the evaluation yields null, Convert.ToDecimal returns 0.
        /// </summary>
        [Caption("应缴合计"), PersistentAlias("ZhangtaoXiangmuMX[].SUM(GerenZhifu)")]
        public decimal GerenZhifu_SUM
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("GerenZhifu_SUM"));
            }
        }
        [Caption("备注说明")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
