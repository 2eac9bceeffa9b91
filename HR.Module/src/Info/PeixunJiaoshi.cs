/*
 * A training-teacher record stored through XPO, with contact details, a reference to a training
 * institution and a flag for internal lecturers. Every property reads and writes XPO's own storage
 * and holds no other logic.
 */
namespace HR.Module.Info
{
    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using HR.Module.Renshi;

    [DefaultClassOptions]
    [Caption("培训教师")]
    public class PeixunJiaoshi : BaseObject
    {
        public PeixunJiaoshi(Session session) : base(session)
        {
        }
        [Caption("名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
        [Caption("性别")]
        public Gender Gender
        {
            get { return GetPropertyValue<Gender>("Gender"); }
            set { SetPropertyValue<Gender>("Gender", value); }
        }
        /// <summary>
        /// The institution is a plain reference without NoForeignKey, so XPO can back it with a
        /// database foreign key to the PeixunJigou table.
        /// </summary>
        [Caption("培训机构")]
        public PeixunJigou PeixunJigou
        {
            get { return GetPropertyValue<PeixunJigou>("PeixunJigou"); }
            set { SetPropertyValue<PeixunJigou>("PeixunJigou", value); }
        }
        [Caption("社会头衔")]
        public string ShehuiTouxian
        {
            get { return GetPropertyValue<string>("ShehuiTouxian"); }
            set { SetPropertyValue<string>("ShehuiTouxian", value); }
        }
        /// <summary>
        /// These contact strings carry no Size attribute, so they use XPO's default string length.
        /// </summary>
        [Caption("工作单位")]
        public string GongzuoDanwei
        {
            get { return GetPropertyValue<string>("GongzuoDanwei"); }
            set { SetPropertyValue<string>("GongzuoDanwei", value); }
        }
        [Caption("联系电话")]
        public string LianxiDianhua
        {
            get { return GetPropertyValue<string>("LianxiDianhua"); }
            set { SetPropertyValue<string>("LianxiDianhua", value); }
        }
        [Caption("电子邮件")]
        public string DianziYoujian
        {
            get { return GetPropertyValue<string>("DianziYoujian"); }
            set { SetPropertyValue<string>("DianziYoujian", value); }
        }
        /// <summary>
        /// The flag stands on its own. Nothing in this class ties it to PeixunJigou or
        /// GongzuoDanwei, so an internal lecturer may still name an outside institution.
        /// </summary>
        [Caption("内部讲师")]
        public bool NeibuJiangshi
        {
            get { return GetPropertyValue<bool>("NeibuJiangshi"); }
            set { SetPropertyValue<bool>("NeibuJiangshi", value); }
        }
        [Caption("备注说明")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
