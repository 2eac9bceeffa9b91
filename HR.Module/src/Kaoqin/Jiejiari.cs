/*
 * Persistent holiday record: a named period with start and end dates, a JiejiariLeixing category,
 * a paid flag and an hour ratio. AfterConstruction seeds each new record as a one-day paid period
 * at ratio 1, and the date editors show and accept only yyyy-MM-dd.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "节假日管理")]
    public class Jiejiari : BaseObject
    {
        public Jiejiari(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not for ones loaded from the database, so
        /// existing holidays keep their stored values.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Today's date with the time cut off; a record created on day D at 14:30 gets start D
            // 00:00 and end D+1 00:00.
            DateTime day = DateTime.Now.Date;
            this.KaishiShijian = day;
            this.JieshuShijian = day.AddDays(1);
            this.IsYouxinJiaqi = true;
            // The ratio starts at 1 rather than the decimal default 0.
            this.Gongshibi = 1;
        }

        [CustomAttribute("Caption", "节假日名称")]
        public string Mingcheng
        {
            get { return GetPropertyValue<string>("Mingcheng"); }
            set { SetPropertyValue<string>("Mingcheng", value); }
        }

        /// <summary>
        /// Only the date part is shown and edited, but a DateTime assigned from code can still
        /// carry a time.
        /// </summary>
        [CustomAttribute("Caption", "开始日期")]
        [CustomAttribute("EditMask", "yyyy-MM-dd")]
        [CustomAttribute("DisplayFormat", "{0:yyyy-MM-dd}")]
        public DateTime KaishiShijian
        {
            get { return GetPropertyValue<DateTime>("KaishiShijian"); }
            set { SetPropertyValue<DateTime>("KaishiShijian", value); }
        }

        [CustomAttribute("Caption", "结束日期")]
        [CustomAttribute("EditMask", "yyyy-MM-dd")]
        [CustomAttribute("DisplayFormat", "{0:yyyy-MM-dd}")]
        public DateTime JieshuShijian
        {
            get { return GetPropertyValue<DateTime>("JieshuShijian"); }
            set { SetPropertyValue<DateTime>("JieshuShijian", value); }
        }

        [CustomAttribute("Caption", "假期类型")]
        public JiejiariLeixing Leixing
        {
            get { return GetPropertyValue<JiejiariLeixing>("Leixing"); }
            set { SetPropertyValue<JiejiariLeixing>("Leixing", value); }
        }

        [CustomAttribute("Caption", "有薪假期")]
        public bool IsYouxinJiaqi
        {
            get { return GetPropertyValue<bool>("IsYouxinJiaqi"); }
            set { SetPropertyValue<bool>("IsYouxinJiaqi", value); }
        }

        [CustomAttribute("Caption", "工时比")]
        [CustomAttribute("EditMask", "f2")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        public decimal Gongshibi
        {
            get { return GetPropertyValue<decimal>("Gongshibi"); }
            set { SetPropertyValue<decimal>("Gongshibi", value); }
        }

        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
