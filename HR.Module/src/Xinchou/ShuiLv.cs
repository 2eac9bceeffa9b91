/*
 * Stores one row of a bracketed rate table in XPO: a level number, start and end amounts, a
 * percentage and a fixed deduction amount. The class only holds these values. It does not check
 * that Qishi is below Jiezhi, that levels are unique, or that rows avoid overlapping.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Xinchou
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "税率")]
    public class ShuiLv : BaseObject
    {
        public ShuiLv(Session session) : base(session)
        { }

        private int jishu;
        [CustomAttribute("Caption", "级数")]
        public int Jishu
        {
            get
            {
                return jishu;
            }
            set
            {
                SetPropertyValue("Jishu", ref jishu, value);
            }
        }
        /// <summary>
        /// Qishi and Jiezhi are plain decimals with no checks here, so a row may have Jiezhi below
        /// Qishi.
        /// </summary>
        private decimal qishi;
        [CustomAttribute("Caption", "起始金额")]
        public decimal Qishi
        {
            get
            {
                return qishi;
            }
            set
            {
                SetPropertyValue("Qishi", ref qishi, value);
            }
        }
        private decimal jiezhi;
        [CustomAttribute("Caption", "截止金额")]
        public decimal Jiezhi
        {
            get
            {
                return jiezhi;
            }
            set
            {
                SetPropertyValue("Jiezhi", ref jiezhi, value);
            }
        }
        private decimal baifenbi;
        /// <summary>
        /// The rate is stored as a percentage number, not a fraction: 20 is shown as 20%. The g0
        /// mask edits it without fixed decimal places.
        /// </summary>
        [CustomAttribute("Caption", "税率百分比"), CustomAttribute("DisplayFormat", "{0}%")]
        [CustomAttribute("EditMask", "g0")]
        public decimal Baifenbi
        {
            get
            {
                return baifenbi;
            }
            set
            {
                SetPropertyValue("Baifenbi", ref baifenbi, value);
            }
        }
        private decimal amount;
        /// <summary>
        /// This is a fixed amount kept per row beside the percentage. Nothing in this class
        /// combines the two.
        /// </summary>
        [CustomAttribute("Caption", "速算扣除数")]
        public decimal Amount
        {
            get
            {
                return amount;
            }
            set
            {
                SetPropertyValue("Amount", ref amount, value);
            }
        }
    }
}
