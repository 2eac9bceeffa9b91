/*
 * Persistent training-requirement record, shown under the 人力资源 navigation group and identified in
 * lookups by its Number. It references a department (Bumen) and a status lookup (XuqiuZhuangtai),
 * and keeps start and end dates, a free-text planned duration, audience, purpose, headcount, cost,
 * place, status date, content and remarks. Every value goes through XPO's property store. The
 * class declares no validation rules, so dates, headcount and cost accept whatever is entered.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Info;

namespace HR.Module.Peixun
{
    [DefaultClassOptions]
    [NavigationItem("人力资源")]
    [Custom("Caption", "培训需求")]
    [System.ComponentModel.DefaultProperty("Number")]
    public class Xuqiu: BaseObject
    {
        public Xuqiu(Session session) : base(session) { }


        /// <summary>
        /// As the DefaultProperty, Number is the text shown when a Xuqiu appears in a lookup or in
        /// a reference from another object.
        /// </summary>
        [Custom("Caption", "编号")]
        public string Number
        {
            get { return GetPropertyValue<string>("Number"); }
            set { SetPropertyValue<string>("Number", value); }
        }

        /// <summary>
        /// 需求标题
        /// </summary>
        [Custom("Caption", "标题")]
        public string Title
        {
            get { return GetPropertyValue<string>("Title"); }
            set { SetPropertyValue<string>("Title", value); }
        }
        /// <summary>
        /// 相关部门
        /// </summary>
        [Custom("Caption", "需求部门")]
        public Bumen Bumen
        {
            // Reference to a department object; XPO persists the key of the referenced Bumen in
            // this record's row.
            get { return GetPropertyValue<Bumen>("Bumen"); }
            set { SetPropertyValue<Bumen>("Bumen", value); }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [Custom("Caption", "开始日期")]

        public DateTime KaishiRiqi
        {
            get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
            set { SetPropertyValue<DateTime>("KaishiRiqi", value); }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        [Custom("Caption", "结束日期")]

        public DateTime JieshuRiqi
        {
            get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
            set { SetPropertyValue<DateTime>("JieshuRiqi", value); }
        }


        /// <summary>
        /// 计划时长
        /// </summary>
        [Custom("Caption", "计划时长")]
        public string JihuaShichang
        {
            get { return GetPropertyValue<string>("JihuaShichang"); }
            set { SetPropertyValue<string>("JihuaShichang", value); }
        }

        /// <summary>
        /// 参加人员
        /// </summary>
        [Custom("Caption", "培训对象")]
        public string Duixiang
        {
            get { return GetPropertyValue<string>("Duixiang"); }
            set { SetPropertyValue<string>("Duixiang", value); }
        }

        /// <summary>
        /// 培训要求
        /// </summary>
        [Custom("Caption", "培训目的")]
        public string Mudi
        {
            get { return GetPropertyValue<string>("Mudi"); }
            set { SetPropertyValue<string>("Mudi", value); }
        }


        /// <summary>
        /// 培训人次
        /// </summary>
        [Custom("Caption", "计划人数")]
        [Custom("EditMask", "d")]
        public decimal Renshu
        {
            get { return GetPropertyValue<decimal>("Renshu"); }
            set { SetPropertyValue<decimal>("Renshu", value); }
        }

        /// <summary>
        /// Planned cost with no edit mask or range rule, so zero and negative values are accepted.
        /// </summary>
        [Custom("Caption", "计划费用")]
        public decimal Amount
        {
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }


        /// <summary>
        /// 培训地点
        /// </summary>
        [Custom("Caption", "培训地点")]
        public string Didian
        {
            get { return GetPropertyValue<string>("Didian"); }
            set { SetPropertyValue<string>("Didian", value); }
        }

        /// <summary>
        /// 需求状态
        /// </summary>
        [Custom("Caption", "需求状态")]
        public XuqiuZhuangtai Status
        {
            get { return GetPropertyValue<XuqiuZhuangtai>("Status"); }
            set { SetPropertyValue<XuqiuZhuangtai>("Status", value); }
        }

        /// <summary>
        /// 状态日期
        /// </summary>
        [Custom("Caption", "状态日期")]
        public DateTime StatusDate
        {
            get { return GetPropertyValue<DateTime>("StatusDate"); }
            set { SetPropertyValue<DateTime>("StatusDate", value); }
        }

        [Custom("Caption", "培训内容")]
        public string Neirong
        {
            get { return GetPropertyValue<string>("Neirong"); }
            set { SetPropertyValue<string>("Neirong", value); }
        }

        [Custom("Caption", "备注信息")]
        public string Remarks
        {
            get { return GetPropertyValue<string>("Remarks"); }
            set { SetPropertyValue<string>("Remarks", value); }
        }
    }
}
