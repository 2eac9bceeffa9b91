/*
 * Persistent overtime-type lookup with a name, a decimal hour ratio and a note. Mingcheng is the
 * text shown when another object references it.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [DefaultProperty("Mingcheng")]
    [CustomAttribute("Caption", "加班类型")]
    public class JiabanLeixing : BaseObject
    {
        public JiabanLeixing(Session session)
            : base(session)
        {
        }


        [CustomAttribute("Caption", "名称")]
        public string Mingcheng
        {
            get { return GetPropertyValue<string>("Mingcheng"); }
            set { SetPropertyValue<string>("Mingcheng", value); }
        }

        /// <summary>
        /// Editing uses a two-decimal mask (f2) while display uses the general g0 format, so the
        /// editor and the read-only text can look different.
        /// </summary>
        [CustomAttribute("Caption", "工时比")]
        [CustomAttribute("EditMask", "f2")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        public decimal Gongshibi
        {
            // Nothing here initializes the ratio, so new objects start at the decimal default 0.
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
