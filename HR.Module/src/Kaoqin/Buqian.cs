/*
 * Records one manual check-in correction as a persistent XPO object. A new record is stamped with
 * the current time, and the user then fills in the person, the operator and a note. The review
 * fields stay hidden and read-only in the generated UI, and nothing in this class assigns them.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.SystemModule;
using HR.Module.Renshi;
using System.ComponentModel;


namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "补签管理")]
    public class Buqian : BaseObject
    {
        public Buqian(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs only when a new object is created, not when a stored one is loaded, so saved
        /// correction times are not overwritten here.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            BuqianShijian = DateTime.Now;
        }
        /// <summary>
        /// NoForeignKey stops XPO from creating a database foreign-key constraint, so the column
        /// holds the key without the database enforcing it.
        /// </summary>
        [NoForeignKey]
        [CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue("Yuangong", value); }
        }
        /// <summary>
        /// The stamp from DateTime.Now keeps its seconds. The display format and edit mask show
        /// only hours and minutes, so the seconds stay stored but are not shown.
        /// </summary>
        [CustomAttribute("DisplayFormat", "{0:yyyy-MM-dd HH:mm}"), CustomAttribute("EditMask", "yyyy-MM-dd HH:mm")]
        [CustomAttribute("Caption", "补签时间")]
        public DateTime BuqianShijian
        {
            get { return GetPropertyValue<DateTime>("BuqianShijian"); }
            set { SetPropertyValue("BuqianShijian", value); }
        }
        [NoForeignKey]
        [CustomAttribute("Caption", "操作人")]
        public Yuangong CaozuoRen
        {
            get { return GetPropertyValue<Yuangong>("CaozuoRen"); }
            set { SetPropertyValue("CaozuoRen", value); }
        }
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue("Beizhu", value); }
        }
        [CustomAttribute("Caption", "审核人")]
        [NoForeignKey]
        [CustomAttribute("AllowEdit","false")]
        [Browsable(false)]
        public Yuangong Shenheren
        {
            get { return GetPropertyValue<Yuangong>("Shenheren"); }
            set { SetPropertyValue("Shenheren", value); }
        }
        /// <summary>
        /// Until something assigns it, this holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        [CustomAttribute("Caption", "审核日期")]
        [CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        public DateTime ShenheRiqi
        {
            get { return GetPropertyValue<DateTime>("ShenheRiqi"); }
            set { SetPropertyValue("ShenheRiqi", value); }
        }

    }
}
