/*
 * Holds one piecework record as an XPO business object: an employee, a product text, a unit price,
 * a piecework unit, a quantity, a date and an optional note. Each stored value goes through
 * GetPropertyValue/SetPropertyValue, so the session tracks every change. Rules in the Save context
 * require an employee and a date. Two read-only properties turn the date into a month key, one for
 * display and one stored so records can be grouped or filtered by month.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using HR.Module.Info;
using DevExpress.Persistent.Validation;

namespace HR.Module.Xinchou
{
    [DefaultClassOptions]
    [NavigationItem("工资管理")]
    [CustomAttribute("Caption", "计件数据")]
    public class JijianShuju : BaseObject
    {
        public JijianShuju(Session session): base(session){}
        #region
        /// <summary>
        /// [NoForeignKey] stops XPO from creating a database foreign-key constraint for this
        /// reference. The required rule is checked only on save, so an unsaved object can exist
        /// without an employee.
        /// </summary>
        [RuleRequiredField("Required_JijianShuju_Yuangong", DefaultContexts.Save, "请选择员工")]
        [NoForeignKey]
        [CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue("Yuangong", value); }
        }
        [CustomAttribute("Caption", "合格品")]
        public string Chanpin
        {
            get { return GetPropertyValue<string>("Chanpin"); }
            set { SetPropertyValue("Chanpin", value); }
        }
        [CustomAttribute("Caption", "计件单价")]
        public decimal Danjia
        {
            get { return GetPropertyValue<decimal>("Danjia"); }
            set { SetPropertyValue("Danjia", value); }
        }
        [CustomAttribute("Caption", "计件单位")]
        public JijianDanwei JijianDanwei
        {
            get { return GetPropertyValue<JijianDanwei>("JijianDanwei"); }
            set { SetPropertyValue("JijianDanwei", value); }
        }
        [CustomAttribute("Caption", "数量")]
        public decimal Shuliang
        {
            get { return GetPropertyValue<decimal>("Shuliang"); }
            set { SetPropertyValue("Shuliang", value); }
        }
        [RuleRequiredField("Required_JijianShuju_JijianRiqi", DefaultContexts.Save, "请输入计件日期")]
        [CustomAttribute("Caption", "计件日期")]
        public DateTime JijianRiqi
        {
            get { return GetPropertyValue<DateTime>("JijianRiqi"); }
            set { SetPropertyValue("JijianRiqi", value); }
        }
        [CustomAttribute("Caption", "备注")]
        [Size(200)]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue("Beizhu", value); }
        }
        #endregion
        /// <summary>
        /// Read-only and not marked persistent, so XPO works it out on each read and cannot query
        /// it. For a date in month 5 it gives the four-digit year, 年, 05 and 月.
        /// </summary>
        [CustomAttribute("Caption", "按月查看")]
        public string Display_NianYue
        {
            get { return JijianRiqi.ToString("yyyy年MM月"); }
        }
        /// <summary>
        /// [Persistent] makes XPO store this getter's value as a column when the object is saved,
        /// so the yyyyMM key (month 5 gives year followed by 05) can be used in database filters
        /// and sorting. It matches JijianRiqi only as of the last save.
        /// </summary>
        [Persistent]
        [Browsable(false)]
        public string NianYue
        {
            get { return JijianRiqi.ToString("yyyyMM"); }
        }
    }
}
