/*
 * Stores one employee's stay in a dormitory as a persistent record, listed under the
 * office-management navigation group. It links a dormitory and an employee, and holds a bed
 * number, check-in date, headcount, a moved-out flag with its date, and remarks. Each property
 * reads and writes its value through GetPropertyValue/SetPropertyValue under a string key equal to
 * its own name, so renaming a property means renaming that key too. Nothing here ties Banchu to
 * BanchuRiqi, so the flag and the date are set independently.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;

namespace HR.Module.Bangong
{
    [DefaultClassOptions]
    [NavigationItem("办公管理")]
    [Custom("Caption", "入住员工")]
    public class SusheRuzhu:BaseObject
    {
        /// <summary>
        /// Session constructor that XPO uses both to create new records and to load stored ones.
        /// </summary>
        public SusheRuzhu(Session session) : base(session) { }

        [Custom("Caption", "宿舍")]
        public Sushe Sushe
        {
            get { return GetPropertyValue<Sushe>("Sushe"); }
            set { SetPropertyValue<Sushe>("Sushe", value); }
        }

        [Custom("Caption", "入住员工")]
        [NoForeignKey]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }
        [Custom("Caption", "床号")]
        public string Chuanghao
        {
            get { return GetPropertyValue<string>("Chuanghao"); }
            set { SetPropertyValue<string>("Chuanghao", value); }
        }
        [Custom("Caption", "入住日期")]
        public DateTime CheckInDate
        {
            get { return GetPropertyValue<DateTime>("CheckInDate"); }
            set { SetPropertyValue<DateTime>("CheckInDate", value); }
        }
        [Custom("Caption", "人数")]
        public int Renshu
        {
            get { return GetPropertyValue<int>("Renshu"); }
            set { SetPropertyValue<int>("Renshu", value); }
        }

        [Custom("Caption", "是否搬出")]
        public bool Banchu
        {
            get { return GetPropertyValue<bool>("Banchu"); }
            set { SetPropertyValue<bool>("Banchu", value); }
        }
        /// <summary>
        /// A non-nullable DateTime, so a move-out date that was never entered cannot be null and
        /// holds the type's default value instead.
        /// </summary>
        [Custom("Caption", "搬出日期")]
        public DateTime BanchuRiqi
        {
            get { return GetPropertyValue<DateTime>("BanchuRiqi"); }
            set { SetPropertyValue<DateTime>("BanchuRiqi", value); }
        }

        [Custom("Caption", "备注信息")]
        public string Remarks
        {
            get { return GetPropertyValue<string>("Remarks"); }
            set { SetPropertyValue<string>("Remarks", value); }
        }
    }
}
