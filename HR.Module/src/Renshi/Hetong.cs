/*
 * Holds a labour contract for one employee. A new contract gets a generated number, and its
 * signing and start dates default to the current moment. Setting the end date outside loading
 * copies it into the termination date. On each save, if GengxinYuangong is on, the employee's
 * contract start and termination fields are overwritten from this contract. In detail views, the
 * end-date editor is disabled when QixianLeixing equals 2, and the employee picker lists only
 * employees whose IsWeiQianHetong is true.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;
using HR.Module.Info;
using DevExpress.Xpo.Metadata;

namespace HR.Module.Renshi
{
    [DefaultClassOptions]
    [EditorStateRule("Disabled_JieshuRiqi", "JieshuRiqi", DevExpress.ExpressApp.ConditionalEditorState.EditorState.Disabled, "QixianLeixing = 2", DevExpress.ExpressApp.ViewType.DetailView)]
    [Custom("Caption", "劳动合同")]
    public class Hetong: BaseObject
    {
        public Hetong(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The number is assigned at creation, not at save, so it is visible and editable
            // before the contract is stored.
            NO = GetNextNumber();
            // The chained assignment gives both dates the same instant.
            QiandingRiqi = KaishiRiqi = DateTime.Now;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // When the flag is off or no employee is chosen, the employee record is left
            // untouched. Otherwise its fields change in the same session as the contract.
            if (GengxinYuangong && this.Yuangong != null)
            {
                this.Yuangong.HetongKaishi = KaishiRiqi;
                this.Yuangong.HetongZhongzhi = ZhongzhiRiqi;
            }
        }

        /// <summary>
        /// Builds "HT" + yyyyMMdd + a sequence number. It searches for the highest existing number
        /// that starts with today's prefix, both in stored contracts and in unsaved ones in this
        /// session, and adds one to it.
        /// </summary>
        public string GetNextNumber()
        {
            string prefix = "HT";
            string number = "";
            string todayValue = DateTime.Now.ToString("yyyyMMdd");
            string numberLike = prefix + todayValue + "%";

            // Evaluate returns null when no stored contract matches, and Convert.ToString turns
            // that into "", which selects the first-of-day branch below.
            string maxNO = Convert.ToString(Session.Evaluate<Hetong>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Max([NO])"),
                CriteriaOperator.Parse("[NO] LIKE ?", numberLike)));
            // Evaluate reads the stored contracts; contracts of this session not yet saved take numbers too.
            foreach (object o in Session.GetObjectsToSave())
            {
                Hetong h = o as Hetong;
                // A contract being built in AfterConstruction has no NO yet, so the null check
                // keeps it from matching itself. For numbers of equal length, ordinal comparison
                // gives the same order as numeric comparison.
                if (h != null && h.NO != null && h.NO.StartsWith(prefix + todayValue) && string.CompareOrdinal(h.NO, maxNO) > 0) maxNO = h.NO;
            }
            if (maxNO == "")
            {
                // First contract of the day: the date digits followed by 0001.
                number = todayValue + "0001";
            }
            else
            {
                // Strips "HT", drops anything from the first hyphen onward, and adds 1 to the
                // remaining digits. For example, "HT" + date + "0007-2" gives date + "0008". The
                // date digits stay in front because they are part of the parsed number.
                number = (Convert.ToInt64(maxNO.Replace(prefix, "").Split('-')[0]) + 1).ToString();
            }

            return prefix + number;
        }
 

        [Custom("Caption", "合同编号")]
        public string NO
        {
            get { return GetPropertyValue<string>("NO"); }
            set { SetPropertyValue<string>("NO", value); }
        }

        [Custom("Caption", "员工姓名")]
        [RuleRequiredField("Required_Hetong_Yuangong", DefaultContexts.Save, "请选择员工")]
        [DataSourceCriteria("IsWeiQianHetong = true")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }


        /// <summary>
        /// 合同期限类型
        /// </summary>
        [Custom("Caption", "期限类型")]
        public QixianLeixing QixianLeixing
        {
            get { return GetPropertyValue<QixianLeixing>("QixianLeixing"); }
            set { SetPropertyValue<QixianLeixing>("QixianLeixing", value); }
        }

        /// <summary>
        /// 合同签订日期，默认为合同开始日期
        /// </summary>
        [Custom("Caption", "签订日期")]
        public DateTime QiandingRiqi
        {
            get { return GetPropertyValue<DateTime>("QiandingRiqi"); }
            set { SetPropertyValue<DateTime>("QiandingRiqi", value); }
        }

        /// <summary>
        /// 合同开始日期，默认为当前日期
        /// </summary>
        [Custom("Caption", "合同开始")]
        [RuleRequiredField("Required_Hetong_KaishiRiqi", DefaultContexts.Save, "请输入合同开始日期")]
        public DateTime KaishiRiqi
        {
            get { return GetPropertyValue<DateTime>("KaishiRiqi"); }
            set { SetPropertyValue<DateTime>("KaishiRiqi", value); }
        }

        /// <summary>
        /// 合同结束日期
        /// </summary>
        [Custom("Caption", "合同结束")]
        public DateTime JieshuRiqi
        {
            get { return GetPropertyValue<DateTime>("JieshuRiqi"); }
            set
            {
                // Outside loading, each new end date also overwrites the termination date. The
                // guard keeps a stored termination date that differs from the end date from being
                // replaced when the row is loaded.
                if (!IsLoading)
                {
                    SetPropertyValue<DateTime>("ZhongzhiRiqi", value);
                }
                SetPropertyValue<DateTime>("JieshuRiqi", value);
            }
        }

 
        /// <summary>
        /// 合同状态
        /// </summary>
        [Custom("Caption", "合同状态")]
        public XieYiZhuangtai XieYiZhuangtai
        {
            get { return GetPropertyValue<XieYiZhuangtai>("XieYiZhuangtai"); }
            set { SetPropertyValue<XieYiZhuangtai>("XieYiZhuangtai", value); }
        }


        /// <summary>
        /// 合同年限
        /// </summary>
        [Custom("Caption", "合同年限")]
        public int HetongNianxian
        {
            get { return GetPropertyValue<int>("HetongNianxian"); }
            set { SetPropertyValue<int>("HetongNianxian", value); }
        }

        /// <summary>
        /// 合同终止日期
        /// </summary>
        [Custom("Caption", "终止日期")]
        public DateTime ZhongzhiRiqi
        {
            get { return GetPropertyValue<DateTime>("ZhongzhiRiqi"); }
            set { SetPropertyValue<DateTime>("ZhongzhiRiqi", value); }
        }

        /// <summary>
        /// 是否更新员工的合同期限
        /// </summary>
        [Custom("Caption", "自动更新员工资料")]
        public bool GengxinYuangong
        {
            get { return GetPropertyValue<bool>("GengxinYuangong"); }
            set { SetPropertyValue<bool>("GengxinYuangong", value); }
        }


        /// <summary>
        /// 终止合同的原因
        /// </summary>
        [Custom("Caption", "终止原因")]
        public string ZhongzhiYuanyin
        {
            get { return GetPropertyValue<string>("ZhongzhiYuanyin"); }
            set { SetPropertyValue<string>("ZhongzhiYuanyin", value); }
        }

        /// <summary>
        /// 备注信息
        /// </summary>
        [Custom("Caption", "备注信息")]
        public string Remarks
        {
            get { return GetPropertyValue<string>("Remarks"); }
            set { SetPropertyValue<string>("Remarks", value); }
        }


        /// <summary>
        /// Unlike the other properties, this one uses an explicit backing field, passed by
        /// reference to the SetPropertyValue overload, to store the attached file.
        /// </summary>
        DevExpress.Persistent.BaseImpl.FileData _DocData;
        [Custom("Caption", "附件")]
        public FileData DocData
        {
            get { return _DocData; }
            set { SetPropertyValue("DocData", ref _DocData, value); }
        }
    }
}
