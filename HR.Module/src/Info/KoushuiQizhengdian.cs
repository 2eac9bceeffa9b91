/*
 * Stores a tax threshold as a single amount. It has generated screens of its own, and any number
 * of records can be created because nothing here limits them to one.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
namespace HR.Module.Info
{
    [CustomAttribute("Caption", "扣税起征点")]
    [DefaultClassOptions()]
    public class KoushuiQizhengdian : BaseObject
    {
        public KoushuiQizhengdian(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// A plain decimal with no sign or range check.
        /// </summary>
        [CustomAttribute("Caption", "扣除金额")]
        public decimal Amount
        {
            get
            {
                return GetPropertyValue<decimal>("Amount");
            }
            set
            {
                SetPropertyValue<decimal>("Amount", value);
            }
        }

    }
}
