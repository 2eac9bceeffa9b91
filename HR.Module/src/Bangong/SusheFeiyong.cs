/*
 * A dormitory expense record stored through XPO, holding the dormitory, the employee, the document
 * fields and the date, plus the meter readings and the price that set the charge. Setting
 * KaishiDushu, JieshuDushu or Danjia runs Calc, which writes Shuliang and then Amount. Setting
 * Shuliang or Amount directly calls nothing else. Such a value stays until one of those three
 * inputs changes again, and then Calc overwrites it.
 */
namespace HR.Module.Bangong
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using HR.Module.Info;
    using HR.Module.Kaoqin;
    using HR.Module.Renshi;

    [DefaultClassOptions]
    [Caption("宿舍费用"), NavigationItem("办公管理")]
    public class SusheFeiyong : BaseObject
    {
        public SusheFeiyong(Session session) : base(session)
        {
        }
        [Caption("宿舍")]
        public Sushe Sushe
        {
            get { return GetPropertyValue<Sushe>("Sushe"); }
            set { SetPropertyValue<Sushe>("Sushe", value); }
        }
        /// <summary>
        /// NoForeignKey keeps XPO from creating a database foreign key constraint for this
        /// reference, so the database does not check that the employee row exists.
        /// </summary>
        [Caption("相关员工"), NoForeignKey]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }
        [Caption("费用摘要")]
        public string Zhaiyao
        {
            get { return GetPropertyValue<string>("Zhaiyao"); }
            set { SetPropertyValue<string>("Zhaiyao", value); }
        }
        [Caption("单据号")]
        public string DanjuBianhao
        {
            get { return GetPropertyValue<string>("DanjuBianhao"); }
            set { SetPropertyValue<string>("DanjuBianhao", value); }
        }
        [Caption("费用类型")]
        public FeiyongLeixing FeiyongLeixing
        {
            get { return GetPropertyValue<FeiyongLeixing>("FeiyongLeixing"); }
            set { SetPropertyValue<FeiyongLeixing>("FeiyongLeixing", value); }
        }
        [Caption("发生日期")]
        public DateTime FashengRiqi
        {
            get { return GetPropertyValue<DateTime>("FashengRiqi"); }
            set { SetPropertyValue<DateTime>("FashengRiqi", value); }
        }
        /// <summary>
        /// The f4 mask lets the editor show and take up to four decimal places, which suits
        /// fractional meter readings.
        /// </summary>
        [Caption("开始读数"), EditMask("f4")]
        public decimal KaishiDushu
        {
            get { return GetPropertyValue<decimal>("KaishiDushu"); }
            set
            {
                SetPropertyValue<decimal>("KaishiDushu", value);
                // Calc runs after the store, so it reads the new start reading through the getter.
                Calc();
            }
        }
        [Caption("结束读数"), EditMask("f4")]
        public decimal JieshuDushu
        {
            get { return GetPropertyValue<decimal>("JieshuDushu"); }
            set
            {
                SetPropertyValue<decimal>("JieshuDushu", value);
                Calc();
            }
        }

        /// <summary>
        /// Shuliang is stored first because the next line reads it back for Amount. For example, a
        /// start reading of 120.5, an end reading of 135.5 and Danjia 2 give Shuliang 15 and Amount
        /// 30. An end reading below the start reading gives a negative quantity and amount, and
        /// nothing here rejects it.
        /// </summary>
        private void Calc()
        {
            SetPropertyValue<decimal>("Shuliang", JieshuDushu - KaishiDushu);
            SetPropertyValue<decimal>("Amount", Shuliang * Danjia);
        }

        [Caption("使用数量"), EditMask("f4")]
        public decimal Shuliang
        {
            get { return GetPropertyValue<decimal>("Shuliang"); }
            set { SetPropertyValue<decimal>("Shuliang", value); }
        }
        [Caption("单价")]
        public decimal Danjia
        {
            get { return GetPropertyValue<decimal>("Danjia"); }
            // A price change reprices the existing quantity at once, because Calc rebuilds Amount
            // from the stored readings.
            set { SetPropertyValue<decimal>("Danjia", value); Calc(); }
        }
        [Caption("发生费用")]
        public decimal Amount
        {
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }
        [Caption("备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
