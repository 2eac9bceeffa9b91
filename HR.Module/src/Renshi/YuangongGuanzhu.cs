/*
 * Records an event to follow up for one employee: its status, a description, an attached document,
 * an amount, the date it happened and whether it led to a labour dispute. Each record belongs to
 * one Yuangong through a named association. The event date defaults to the moment the record is
 * created.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using HR.Module.Info;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Renshi
{
    [CustomAttribute("Caption", "员工关注")]
    [NavigationItem("人事资料")]
    [DefaultClassOptions()]
    public class YuangongGuanzhu : BaseObject
    {
        public YuangongGuanzhu(Session session) : base(session) { }
        /// <summary>
        /// Sets the event date to the current date and time when the record is created. The user
        /// can change it afterwards.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            FashengRiqi = DateTime.Now;
        }
        /// <summary>
        /// This side of the association is paired with a collection on Yuangong that uses the same
        /// association name, so setting it also places the record in that employee's list.
        /// </summary>
        [Association("FK_Yuangong_YuangongGuanzhuMX")]
        [CustomAttribute("Caption", "员工姓名")]
        public Yuangong Yuangong
        {
            get
            {
                return GetPropertyValue<Yuangong>("Yuangong");
            }
            set
            {
                SetPropertyValue<Yuangong>("Yuangong", value);
            }
        }
        [CustomAttribute("Caption", "状态")]
        public GuanzhuZhuangtai GuanzhuZhuangtai
        {
            get
            {
                return GetPropertyValue<GuanzhuZhuangtai>("GuanzhuZhuangtai");
            }
            set
            {
                SetPropertyValue<GuanzhuZhuangtai>("GuanzhuZhuangtai", value);
            }
        }
        [CustomAttribute("Caption", "关注事件")]
        public string Miaoshu
        {
            get
            {
                return GetPropertyValue<string>("Miaoshu");
            }
            set
            {
                SetPropertyValue<string>("Miaoshu", value);
            }
        }
        /// <summary>
        /// Holds a reference to a FileData object for the attached document, or null when there is
        /// none.
        /// </summary>
        [CustomAttribute("Caption", "相关文档")]
        public FileData FileData
        {
            get
            {
                return GetPropertyValue<FileData>("FileData");
            }
            set
            {
                SetPropertyValue<FileData>("FileData", value);
            }
        }
        [CustomAttribute("Caption", "金额")]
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
        [CustomAttribute("Caption", "发生日期")]
        public DateTime FashengRiqi
        {
            get
            {
                return GetPropertyValue<DateTime>("FashengRiqi");
            }
            set
            {
                SetPropertyValue<DateTime>("FashengRiqi", value);
            }
        }
        /// <summary>
        /// Nothing in this class links this flag to JiufenRiqi. The dispute date is kept as entered
        /// even when the flag is false.
        /// </summary>
        [CustomAttribute("Caption", "是否产生劳资纠纷")]
        public bool ShifouFashengJiufen
        {
            get
            {
                return GetPropertyValue<bool>("ShifouFashengJiufen");
            }
            set
            {
                SetPropertyValue<bool>("ShifouFashengJiufen", value);
            }
        }
        /// <summary>
        /// If this is never set, the value is DateTime.MinValue, because DateTime is a value type.
        /// </summary>
        [CustomAttribute("Caption", "产生纠纷日期")]
        public DateTime JiufenRiqi
        {
            get
            {
                return GetPropertyValue<DateTime>("JiufenRiqi");
            }
            set
            {
                SetPropertyValue<DateTime>("JiufenRiqi", value);
            }
        }
        [CustomAttribute("Caption", "备注信息")]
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
