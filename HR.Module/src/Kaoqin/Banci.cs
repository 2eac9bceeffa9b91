/*
 * Persistent shift definition with a name and a note that owns a collection of Banduan segments
 * through the FK_Banci_BanduanMX association. Mingcheng is the display property used when a shift
 * is shown as a reference.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "班次管理")]
    [DefaultProperty("Mingcheng")]
    public class Banci : BaseObject
    {
        public Banci(Session session)
            : base(session)
        { }

        [CustomAttribute("Caption", "班次名称")]
        public string Mingcheng
        {
            get { return GetPropertyValue<string>("Mingcheng"); }
            set { SetPropertyValue<string>("Mingcheng", value); }
        }

        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }

        /// <summary>
        /// Aggregated makes the segments part of the shift: they are edited within it and deleted
        /// along with it.
        /// </summary>
        [Aggregated]
        [CustomAttribute("Caption", "班段")]
        [Association("FK_Banci_BanduanMX")]
        public XPCollection<Banduan> BanduanMX
        {
            get { return GetCollection<Banduan>("BanduanMX"); }
        }
    }
}
