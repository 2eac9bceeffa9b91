/*
 * Stores one DiaobanTiaoxiu record in XPO: a generated number, an operation date, an employee, a
 * reason, two hidden reviewer fields and an owned collection of DiaobanTiaoxiuItem rows.
 * AfterConstruction fills the number and the date. The number comes from GetNextNumber, which
 * reads the largest number already stored with today's prefix and adds one. Because the number is
 * taken when the object is built, OnSaving checks it again before a new record is written and
 * draws a fresh one if a stored record already holds it.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using HR.Module.Renshi;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "调班调休")]
    public class DiaobanTiaoxiu : BaseObject
    {
        public DiaobanTiaoxiu(Session session) : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The number is worked out when the object is created, not when it is stored, so
            // OnSaving checks it again.
            NO = GetNextNumber();
            // The operation date defaults to the moment of creation.
            Riqi = DateTime.Now;

        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // The number was taken when the swap was made; another one saved meanwhile may hold it.
            if (Session.IsNewObject(this) && Session.FindObject<DiaobanTiaoxiu>(CriteriaOperator.Parse("[NO] = ? AND [Oid] <> ?", NO, Oid)) != null)
                NO = GetNextNumber();
        }

        /// <summary>
        /// 生成下一个单号
        /// </summary>
        public string GetNextNumber()
        {
            // Numbers take the form "DT" + today's date as yyyyMMdd + a four-digit daily sequence.
            string prefix = "DT";
            string result = "";
            string today = DateTime.Now.ToString("yyyyMMdd");
            string numberLike = prefix + today + "%";
            // The LIKE filter keeps the maximum to numbers with today's prefix, so the sequence
            // starts over each day.
            object maxNumber = Session.Evaluate<DiaobanTiaoxiu>(CriteriaOperator.Parse("Max([NO])"), CriteriaOperator.Parse("[NO] LIKE ?", numberLike));
            // When no number exists yet for today, the sequence begins at 0001.
            if (maxNumber == null || maxNumber.ToString() == "")
                result = today + "0001";
            else
                result = (Convert.ToInt64(maxNumber.ToString().Replace(prefix, "")) + 1).ToString();
            return prefix + result;
        }

        private string nO;
        [CustomAttribute("Caption", "调班调休单号")]
        public string NO
        {
            get
            {
                return nO;
            }
            set
            {
                SetPropertyValue("NO", ref nO, value);
            }
        }
        private DateTime riqi;
        [CustomAttribute("Caption", "操作日期")]
        public DateTime Riqi
        {
            get
            {
                return riqi;
            }
            set
            {
                SetPropertyValue("Riqi", ref riqi, value);
            }
        }
        private Yuangong yuangong;
        /// <summary>
        /// NoForeignKey tells XPO not to create a database foreign-key constraint for this
        /// reference.
        /// </summary>
        [CustomAttribute("Caption", "员工"), NoForeignKey]
        public Yuangong Yuangong
        {
            get
            {
                return yuangong;
            }
            set
            {
                SetPropertyValue("Yuangong", ref yuangong, value);
            }
        }

        /// <summary>
        /// Aggregated makes the items part of this record, so XPO deletes them along with it. The
        /// association name pairs this collection with the item-side reference that carries the
        /// same name.
        /// </summary>
        [CustomAttribute("Caption", "调整项目"), AggregatedAttribute, Association("FK_DiaobanTiaoxiu_ItemMX")]
        public XPCollection<DiaobanTiaoxiuItem> DiaobanTiaoxiuItems
        {
            get
            {
                return GetCollection<DiaobanTiaoxiuItem>("DiaobanTiaoxiuItems");
            }
        }

        private string yuanyin;
        [CustomAttribute("Caption", "调班原因")]
        public string Yuanyin
        {
            get
            {
                return yuanyin;
            }
            set
            {
                SetPropertyValue("Yuanyin", ref yuanyin, value);
            }
        }
        private Yuangong shenheren;
        /// <summary>
        /// Users cannot edit this field and it is hidden from views, so only code assigns it.
        /// </summary>
        [CustomAttribute("Caption", "审核人"), CustomAttribute("AllowEdit", "false"), NoForeignKey]
        [Browsable(false)]
        public Yuangong Shenheren
        {
            get
            {
                return shenheren;
            }
            set
            {
                SetPropertyValue("Shenheren", ref shenheren, value);
            }
        }
        private DateTime shenheRiqi;
        [CustomAttribute("Caption", "审核日期"), CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        public DateTime ShenheRiqi
        {
            get
            {
                return shenheRiqi;
            }
            set
            {
                SetPropertyValue("ShenheRiqi", ref shenheRiqi, value);
            }
        }
    }
}
