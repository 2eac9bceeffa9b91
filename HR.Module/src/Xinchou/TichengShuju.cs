/*
 * Stores one commission entry: the person, the item, the sales amount, the commission points and
 * the date. Two month strings are derived from the date each time they are read. Save validation
 * requires the person and the date, and no commission amount is computed here.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using DevExpress.Persistent.Validation;

namespace HR.Module.Xinchou
{
    [DefaultClassOptions]
    [NavigationItem("工资管理")]
    [CustomAttribute("Caption", "提成数据")]
    public class TichengShuju : BaseObject
    {
        public TichengShuju(Session session): base(session){}
        #region
        /// <summary>
        /// Saving fails with the given message while this is null. NoForeignKey leaves the database
        /// without a foreign-key constraint for the column.
        /// </summary>
        [RuleRequiredField("Required_TichengShuju_Yuangong", DefaultContexts.Save, "请选择员工")]
        [NoForeignKey]
        [CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue("Yuangong", value); }
        }
        [CustomAttribute("Caption", "项目")]
        public string Xiangmu
        {
            get { return GetPropertyValue<string>("Xiangmu"); }
            set { SetPropertyValue("Xiangmu", value); }
        }
        [CustomAttribute("Caption", "业绩")]
        public decimal Yeji
        {
            get { return GetPropertyValue<decimal>("Yeji"); }
            set { SetPropertyValue("Yeji", value); }
        }
        /// <summary>
        /// The percent sign sits outside the format placeholder, so it is literal text and the
        /// value is not multiplied by 100. A stored 5 displays as "5.00 %".
        /// </summary>
        [CustomAttribute("Caption", "提成点数")]
        [CustomAttribute("EditMask", "f2")]
        [CustomAttribute("DisplayFormat", "{0:#0.00;} %")]
        public decimal TichengDian
        {
            get { return GetPropertyValue<decimal>("TichengDian"); }
            set { SetPropertyValue("TichengDian", value); }
        }
        /// <summary>
        /// Both month properties below derive their text from this date.
        /// </summary>
        [RuleRequiredField("Required_TichengShuju_TichengRiqi", DefaultContexts.Save,"请输入提成日期")]
        [CustomAttribute("Caption", "提成日期")]
        public DateTime TichengRiqi
        {
            get { return GetPropertyValue<DateTime>("TichengRiqi"); }
            set { SetPropertyValue("TichengRiqi", value); }
        }
        [CustomAttribute("Caption", "备注")]
        [Size(200)]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue("Beizhu", value); }
        }
	
	#endregion
        [CustomAttribute("Caption", "按月查看")]
        public string Display_NianYue
        {
           // This is recomputed from the date on each read and is not stored. It shows the
           // four-digit year, 年, the two-digit month and 月.
           get { return TichengRiqi.ToString("yyyy年MM月"); }
        }
        /// <summary>
        /// Persistent on a getter-only property makes XPO write the computed value into a column on
        /// save, so queries can filter by month. A date in the third month gives the four-digit
        /// year followed by "03".
        /// </summary>
        [Persistent]
        [Browsable(false)]
        public string NianYue
        {
            get { return TichengRiqi.ToString("yyyyMM"); }
        }
    }
}
