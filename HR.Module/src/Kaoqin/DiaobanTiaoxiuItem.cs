/*
 * Holds one line of a shift-swap or time-off change: the original date, the new date, a note and
 * the new shift segments for that day. Each item belongs to one DiaobanTiaoxiu through an
 * association and owns its segment records as an aggregated collection. Both dates default to the
 * current day when the item is created.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions, CustomAttribute("Caption", "调班调休项目")]
    public class DiaobanTiaoxiuItem : BaseObject
    {
        public DiaobanTiaoxiuItem(Session session) : base(session) { }
        #region One-To-Many
        [Association("FK_DiaobanTiaoxiu_ItemMX"), CustomAttribute("Caption", "调班调休")]
        public DiaobanTiaoxiu DiaobanTiaoxiu
        {
            // Both ends of FK_DiaobanTiaoxiu_ItemMX are kept in step by XPO, so setting this
            // parent adds the item to that parent's item collection.
            get { return GetPropertyValue<DiaobanTiaoxiu>("DiaobanTiaoxiu"); }
            set { SetPropertyValue<DiaobanTiaoxiu>("DiaobanTiaoxiu", value); }

        }
        #endregion
        [CustomAttribute("Caption", "原日期")]
        public DateTime YuanRiqi
        {
            get { return GetPropertyValue<DateTime>("YuanRiqi"); }
            set { SetPropertyValue<DateTime>("YuanRiqi", value); }
        }
        [CustomAttribute("Caption", "新日期")]
        public DateTime XinRiqi
        {
            get { return GetPropertyValue<DateTime>("XinRiqi"); }
            set { SetPropertyValue<DateTime>("XinRiqi", value); }
        }
        [CustomAttribute("Caption", "备注")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
        [CustomAttribute("Caption", "新班段"), Association("FK_DiaobanTiaoxiuItem_BanduanMX"), DevExpress.Xpo.Aggregated]
        public XPCollection<DiaobanTiaoxiuBanduan> DiaobanTiaoxiuBanduans
        {
            // Aggregated marks the segments as owned by this item, so XPO deletes them with it;
            // the collection has no setter because XPO builds and fills it.
            get { return GetCollection<DiaobanTiaoxiuBanduan>("DiaobanTiaoxiuBanduans"); }
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // Both dates start at midnight of today; a caller must change at least one of them for
            // the item to describe a real move.
            this.YuanRiqi = DateTime.Now.Date;
            this.XinRiqi = DateTime.Now.Date;
        }
    }

}
