/*
 * Keeps one titled file per attachment record, linked to a person through a named association.
 * Creation and update times are stamped automatically. Save validation requires both the title and
 * the uploaded file.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using HR.Module.Renshi;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [DefaultProperty("Title")]
    [CustomAttribute("Caption", "员工附件")]
    public class Attachment : BaseObject
    {
        public Attachment(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs only for new objects, so loaded records keep their stored creation time.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            CreatedDate = DateTime.Now;
        }
        /// <summary>
        /// Runs on every save, the first one included, so after the first save the update time is
        /// at or after the creation time.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            UpdatedDate = DateTime.Now;
        }
        /// <summary>
        /// XPO pairs this end with the collection that carries the same association name, so both
        /// strings must match exactly.
        /// </summary>
        [Association("FK_Yuangong_YuangongAttachmentMX")]
        [CustomAttribute("Caption", "员工姓名")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue("Yuangong", value); }
        }
        [CustomAttribute("Caption", "标题")]
        [RuleRequiredField("Required_Attachment_Title", DefaultContexts.Save, "请填写标题")]
        public string Title
        {
            get { return GetPropertyValue<string>("Title"); }
            set { SetPropertyValue("Title", value); }
        }
        [CustomAttribute("Caption", "附件")]
        [RuleRequiredField("Required_Attachment_FileData", DefaultContexts.Save, "请上传附件")]
        public FileData FileData
        {
            get { return GetPropertyValue<FileData>("FileData"); }
            set { SetPropertyValue("FileData", value); }
        }
        /// <summary>
        /// Both dates have public setters and remain editable. A user's change to CreatedDate is
        /// kept, while UpdatedDate is overwritten on the next save.
        /// </summary>
        [CustomAttribute("Caption", "创建日期")]
        public DateTime CreatedDate
        {
            get { return GetPropertyValue<DateTime>("CreatedDate"); }
            set { SetPropertyValue("CreatedDate", value); }
        }
        [CustomAttribute("Caption", "更新日期")]
        public DateTime UpdatedDate
        {
            get { return GetPropertyValue<DateTime>("UpdatedDate"); }
            set { SetPropertyValue("UpdatedDate", value); }
        }



    }
}
