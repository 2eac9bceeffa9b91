/*
 * A leave-request record. When created, it starts now and ends four hours later and gets a daily
 * running number. Choosing a leave type copies that type's work-hour ratio into Gongshibi. While a
 * new record is being saved, the number is taken again if a saved record already holds it. The
 * EditorStateRule disables every member ("*") in any view once Shenheren is set.
 */
namespace HR.Module.Kaoqin
{
    using System;
    using System.ComponentModel;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using HR.Module.Renshi;
    using DevExpress.ExpressApp.ConditionalEditorState;

    [DefaultClassOptions]
    [Caption("请假登记")]
    [EditorStateRule("EditorStateRule_Qingjia_Shenhe", "*", DevExpress.ExpressApp.ConditionalEditorState.EditorState.Disabled, "Shenheren IS NOT null", DevExpress.ExpressApp.ViewType.Any)]
    public class Qingjia : BaseObject
    {
        public Qingjia(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Runs only when a new object is made, not when one is loaded. So these defaults never
        /// overwrite stored times or numbers.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            KaishiShijian = DateTime.Now;
            JieshuShijian = DateTime.Now.AddHours(4.0);
            NO = GetNextNumber();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // The number was taken when the leave was made; another one saved meanwhile may hold it.
            if (Session.IsNewObject(this) && Session.FindObject<Qingjia>(CriteriaOperator.Parse("[NO] = ? AND [Oid] <> ?", NO, Oid)) != null)
                NO = GetNextNumber();
        }
        /// <summary>
        /// Builds the number as QJ + today's yyyyMMdd + a four-digit sequence. It takes the highest
        /// NO that already starts with today's prefix, strips QJ and adds 1 to the whole digit
        /// string as an Int64. For example, if today's top number ends in 0007, the result ends in
        /// 0008. When no such number exists, Max returns null, Convert.ToString gives an empty
        /// string, and the sequence starts at 0001.
        /// </summary>
        public string GetNextNumber()
        {
            string prefix = "QJ";
            string number = "";
            string today = DateTime.Now.ToString("yyyyMMdd");
            string numberLike = prefix + today + "%";
            // The LIKE pattern limits Max to today's numbers, so each new day starts over at 0001.
            object maxNumber = base.Session.Evaluate<Qingjia>(CriteriaOperator.Parse("Max([NO])"), CriteriaOperator.Parse("[NO] LIKE ?", numberLike));
            if (Convert.ToString(maxNumber) == "")
            {
                number = today + "0001";
            }
            else
            {
                number = (Convert.ToInt64(Convert.ToString(maxNumber).Replace(prefix, "")) + 1L).ToString();
            }
            return prefix + number;
        }

        [Caption("请假单号")]
        public string NO { get { return GetPropertyValue<string>("NO"); } set { SetPropertyValue<string>("NO", value); } }
        [Caption("员工"), NoForeignKey]
        public Yuangong Yuangong { get { return GetPropertyValue<Yuangong>("Yuangong"); } set { SetPropertyValue<Yuangong>("Yuangong", value); } }
        /// <summary>
        /// ImmediatePostData makes the editor post the chosen type at once, so the copied ratio
        /// shows before the record is saved.
        /// </summary>
        [Caption("请假类型"), ImmediatePostData]
        public QingjiaLeixing Leixing
        {
            get { return GetPropertyValue<QingjiaLeixing>("Leixing"); }
            set
            {
                // While XPO loads the object, the stored Gongshibi is kept as it is and only the
                // reference is set.
                if (!IsLoading)
                {
                    // Comparing with the current type means setting the same type again keeps a
                    // ratio the user has edited by hand. Clearing the type resets the ratio to 0.
                    if (value != Leixing && value != null)
                        SetPropertyValue<decimal>("Gongshibi", value.Gongshibi);
                    else if (value == null)
                        SetPropertyValue<decimal>("Gongshibi", 0);
                }
                SetPropertyValue<QingjiaLeixing>("Leixing", value);
            }
        }
        [Caption("开始时间"), DisplayFormat("{0:yyyy-MM-dd HH:mm}"), EditMask("yyyy-MM-dd HH:mm")]
        public DateTime KaishiShijian { get { return GetPropertyValue<DateTime>("KaishiShijian"); } set { SetPropertyValue<DateTime>("KaishiShijian", value); } }
        [Caption("结束时间"), DisplayFormat("{0:yyyy-MM-dd HH:mm}"), EditMask("yyyy-MM-dd HH:mm")]
        public DateTime JieshuShijian { get { return GetPropertyValue<DateTime>("JieshuShijian"); } set { SetPropertyValue<DateTime>("JieshuShijian", value); } }
        /// <summary>
        /// A computed text that is not shown and is not stored; it is rebuilt from the two times on
        /// each read.
        /// </summary>
        [Caption("请假时长"), Browsable(false)]
        public string Shichang
        {
            get
            {
                string shichang = "0天0时0分";
                // An end at or before the start keeps the zero text. For example, a start of 09:00
                // and an end at 13:30 on the next day give a span of 1 day, 4 hours and 30
                // minutes. Seconds are dropped.
                if (JieshuShijian > KaishiShijian)
                {
                    TimeSpan span = JieshuShijian - KaishiShijian;
                    shichang = span.Days + "天" + span.Hours + "时" + span.Minutes + "分";
                }
                return shichang;
            }
        }
        [Caption("工时比"), DisplayFormat("{0:g0}"), EditMask("f2")]
        public decimal Gongshibi { get { return GetPropertyValue<decimal>("Gongshibi"); } set { SetPropertyValue<decimal>("Gongshibi", value); } }
        [Caption("请假原因")]
        public string Yuanyin { get { return GetPropertyValue<string>("Yuanyin"); } set { SetPropertyValue<string>("Yuanyin", value); } }
        [Caption("备注信息")]
        public string Beizhu { get { return GetPropertyValue<string>("Beizhu"); } set { SetPropertyValue<string>("Beizhu", value); } }
        /// <summary>
        /// AllowEdit(false) stops users from changing the approver in the UI. When it is set, the
        /// rule on the class locks the whole record.
        /// </summary>
        [Caption("审核人"), NoForeignKey]
        [AllowEdit(false)]
        public Yuangong Shenheren { get { return GetPropertyValue<Yuangong>("Shenheren"); } set { SetPropertyValue<Yuangong>("Shenheren", value); } }
        [Caption("审核日期")]
        [AllowEdit(false)]
        public DateTime ShenheRiqi { get { return GetPropertyValue<DateTime>("ShenheRiqi"); } set { SetPropertyValue<DateTime>("ShenheRiqi", value); } }
    }
}
