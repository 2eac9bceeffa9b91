/*
 * Stores a document template as an XPO persistent object: a title, an attached FileData file, a
 * DocCategory, a creation date and three fields describing a document taken from the Melviria
 * source. The category and the file are references to other persistent objects, while the other
 * values sit in private backing fields. The flag, URL and ID are hidden from the list and detail
 * views. The list view shows the flag only through the derived yes/no text property.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "文档模板")]
    public class Doc : BaseObject
    {
        public Doc(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only when a new object is created, not when an existing one is
        /// loaded. CreatedDate is therefore stamped once with the local clock, and later loads keep
        /// the stored value.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            CreatedDate = DateTime.Now;
        }
        private string _DocTitle;
        [CustomAttribute("Caption", "文档名称")]
        public string DocTitle
        {
            get
            {
                return _DocTitle;
            }
            set
            {
                _DocTitle = value;
            }
        }

        private DevExpress.Persistent.BaseImpl.FileData _DocData;
        [CustomAttribute("Caption", "文档资料")]
        public FileData DocData
        {
            get
            {
                return _DocData;
            }
            set
            {
                _DocData = value;
            }
        }

        private DocCategory _DocCategory;
        [CustomAttribute("Caption", "文档类型")]
        public DocCategory DocCategory
        {
            get
            {
                return _DocCategory;
            }
            set
            {
                _DocCategory = value;
            }
        }

        private DateTime _CreatedDate;
        [CustomAttribute("Caption", "创建日期")]
        public DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                _CreatedDate = value;
            }
        }

        /// <summary>
        /// Defaults to false and is hidden in every view, so users see it only through
        /// FromMelviriaTxt.
        /// </summary>
        private bool _IsFromMelviria = false;
        [CustomAttribute("Caption", "来自俊才网")]
        [DefaultValue(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public bool IsFromMelviria
        {
            get
            {
                return _IsFromMelviria;
            }
            set
            {
                _IsFromMelviria = value;
            }
        }

        /// <summary>
        /// Has no setter, so it is recomputed from IsFromMelviria on every read: false returns "否"
        /// and true returns "是". It appears only in the list view.
        /// </summary>
        [CustomAttribute("Caption", "来自俊才网")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public string FromMelviriaTxt
        {
            get
            {
                if (!IsFromMelviria)
                {
                    return "否";
                }
                return "是";
            }
        }

        /// <summary>
        /// Size(100) limits the stored string to 100 characters.
        /// </summary>
        private string _MelviriaDocUrl;
        [CustomAttribute("Caption", "文档网址")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Size(100)]
        public string MelviriaDocUrl
        {
            get
            {
                return _MelviriaDocUrl;
            }
            set
            {
                _MelviriaDocUrl = value;
            }
        }

        /// <summary>
        /// Stays 0 until a value is assigned.
        /// </summary>
        private int _MelviriaDocId;
        [CustomAttribute("Caption", "文档ID")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public int MelviriaDocId
        {
            get
            {
                return _MelviriaDocId;
            }
            set
            {
                _MelviriaDocId = value;
            }
        }
    }
}
