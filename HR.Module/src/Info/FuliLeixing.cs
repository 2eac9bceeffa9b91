/*
 * Defines a benefit type record with a code, a name, a standard amount and a remark. Each value is
 * read and written through XPO's GetPropertyValue and SetPropertyValue, so the session tracks
 * changes by the property name passed in. That name must match the property name exactly.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption","福利类型")]
    public class FuliLeixing : BaseObject
    {
        public FuliLeixing(Session session) 
			: base(session) 
		{
		}

        [CustomAttribute("Caption", "编号")]
        public string NO
        {
            get
            {
                return GetPropertyValue<string>("NO");
            }
            set
            {
                SetPropertyValue<string>("NO", value);
            }
        }
        [CustomAttribute("Caption", "名称")]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>("Name");
            }
            set
            {
                SetPropertyValue<string>("Name", value);
            }
        }
        /// <summary>
        /// Stored as a decimal, so a new record starts at 0 until a standard amount is entered. The
        /// class puts no lower or upper bound on it.
        /// </summary>
        [CustomAttribute("Caption", "标准费用")]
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
        [CustomAttribute("Caption", "备注")]
        public string Beizhu
        {
            get
            {
                return GetPropertyValue<string>("Beizhu");
            }
            set
            {
                SetPropertyValue<string>("Beizhu", value);
            }
        }
    }
}
