/*
 * Records one item movement or holding as a persistent object under the office-management
 * navigation group. It stores a number, name, related employee, item type, operation type,
 * supplier, in/out flag, item nature, quantity, unit price, total amount and remarks. All values
 * go through GetPropertyValue/SetPropertyValue keyed by the property's own name. The class has no
 * setter logic, so each field is set independently and nothing links the quantity, price and
 * total.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

using HR.Module.Renshi;
using HR.Module.Info;

namespace HR.Module.Bangong
{
    [Custom("Caption", "物品管理")]
    [DefaultClassOptions]
    [NavigationItem("办公管理")]
    public class Wupin:BaseObject
    {
        public Wupin(Session session) : base(session) { }

        [Custom("Caption", "编号")]
        public string Number
        {
            get { return GetPropertyValue<string>("Number"); }
            set { SetPropertyValue<string>("Number", value); }
        }
        [Custom("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }

        [Custom("Caption", "相关员工")]
        [NoForeignKey]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }

        [Custom("Caption", "物品类型")]
        public WupinLeixing WupinLeixing
        {
            get { return GetPropertyValue<WupinLeixing>("WupinLeixing"); }
            set { SetPropertyValue<WupinLeixing>("WupinLeixing", value); }
        }



        [Custom("Caption", "操作类型")]
        public WupinCaozuoLeixing WupinCaozuoLeixing
        {
            get { return GetPropertyValue<WupinCaozuoLeixing>("WupinCaozuoLeixing"); }
            set { SetPropertyValue<WupinCaozuoLeixing>("WupinCaozuoLeixing", value); }
        }
        [Custom("Caption", "供应商")]
        public Gongyingshang Gongyingshang 
        {
            get { return GetPropertyValue<Gongyingshang>("Gongyingshang"); }
            set { SetPropertyValue<Gongyingshang>("Gongyingshang", value); }
        }

        /// <summary>
        /// Stored as its own field, so the in/out direction is not inferred from the operation type
        /// or anything else set here.
        /// </summary>
        [Custom("Caption", "出入标志")]
        public ChuruBiaozhi ChuruBiaozhi
        {
            get { return GetPropertyValue<ChuruBiaozhi>("ChuruBiaozhi"); }
            set { SetPropertyValue<ChuruBiaozhi>("ChuruBiaozhi", value); }
        }

        [Custom("Caption", "物品性质")]
        public WupinXingzhi WupinXingzhi
        {
            get { return GetPropertyValue<WupinXingzhi>("WupinXingzhi"); }
            set { SetPropertyValue<WupinXingzhi>("WupinXingzhi", value); }
        }

        [Custom("Caption", "物品数量")]
        [Custom("EditMask", "f2")]
        public decimal Shuliang
        {
            get { return GetPropertyValue<decimal>("Shuliang"); }
            set { SetPropertyValue<decimal>("Shuliang", value); }
        }
        [Custom("Caption", "单价")]
        public decimal Danjia
        {
            get { return GetPropertyValue<decimal>("Danjia"); }
            set { SetPropertyValue<decimal>("Danjia", value); }
        }
        /// <summary>
        /// Stored as entered rather than computed: setting Shuliang to 3 and Danjia to 2.50 leaves
        /// Amount at whatever it held before, not 7.50, until someone sets it.
        /// </summary>
        [Custom("Caption", "总金额")]
        public decimal Amount
        {
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }

        [Custom("Caption", "备注说明")]
        public string Remarks
        {
            get { return GetPropertyValue<string>("Remarks"); }
            set { SetPropertyValue<string>("Remarks", value); }
        }
    }
}
