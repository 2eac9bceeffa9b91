/*
 * Schedules one person on one workday with a shift. Assigning a shift copies each of its time
 * segments into new child rows owned by this entry, and the old rows are removed when the shift
 * changes. The copies are snapshots, so later edits to the shift or the person do not reach them.
 * Set the person before the shift, because the person's auto clock flag is read only at the moment
 * of assignment.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using DevExpress.ExpressApp.SystemModule;


namespace HR.Module.Kaoqin
{
    /// <summary>
    /// Index orders the filters, and the true flag makes this week the default. The week filters
    /// take dates after the period start, up to and including the next period start. The month
    /// filters include the month start and exclude the next month's start.
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "排班管理")]
    [ListViewFilter("ListFilter_Paiban_All", "", "全部", false, Index = 100)]
    
    [ListViewFilter("ListFilter_Paiban_ThisWeek", "[Gongzuori] > LocalDateTimeThisWeek() AND [Gongzuori] <= LocalDateTimeNextWeek()", "本周(默认)", true, Index = 0)]
    [ListViewFilter("ListFilter_Paiban_NextWeek", "[Gongzuori] > LocalDateTimeNextWeek() AND [Gongzuori] <= ADDDAYS(LocalDateTimeNextWeek(), 7)", "下周", false, Index = 10)]
    [ListViewFilter("ListFilter_Paiban_ThisMonth", "[Gongzuori] >= LocalDateTimeThisMonth() AND [Gongzuori] < LocalDateTimeNextMonth()", "本月", false, Index = 20)]
    [ListViewFilter("ListFilter_Paiban_NextMonth", "[Gongzuori] >= LocalDateTimeNextMonth() AND [Gongzuori] < AddMonths(LocalDateTimeNextMonth(), 1)", "下月", false, Index = 30)]
    public class Paiban : BaseObject
    {
        public Paiban(Session session)
            : base(session)
        {
        }
        
        [NoForeignKey]
        [CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue("Yuangong", value); }
        }
        /// <summary>
        /// ImmediatePostData sends each edit to the object at once, so the weekday text refreshes
        /// as the date changes.
        /// </summary>
        [CustomAttribute("Caption", "工作日")]
        [ImmediatePostData]
        public DateTime Gongzuori
        {
            get { return GetPropertyValue<DateTime>("Gongzuori"); }
            set { SetPropertyValue("Gongzuori", value); }
        }
        [CustomAttribute("Caption", "星期")]
        public string Xingqi
        {
           // This is not stored, since it has no setter and no Persistent attribute. XPO
           // recomputes it from Gongzuori on every read.
           get { return Utils.GetChineseDayOfWeek(Gongzuori); }
        }
        [ImmediatePostData]
        [CustomAttribute("Caption", "班次")]
        public Banci Banci
        {
            get { return GetPropertyValue<Banci>("Banci"); }
            set
            {
                // XPO calls setters while loading stored objects. Without this guard, every load
                // would delete and recreate the segment rows.
                if (!IsLoading)
                {
                    // Banci still returns the old shift here, because SetPropertyValue runs last,
                    // so this line compares the old shift with the new one.
                    if (value != Banci)
                    {
                        // Walking from the end keeps the remaining indices valid if deletion
                        // removes items from the collection.
                        for (int i = PaibanBanduanMX.Count - 1; i >= 0; i--)
                            PaibanBanduanMX[i].Delete();
                    }
                    // The same shift again copies only when its rows are gone (the batch form deletes
                    // them first), so the segments are not doubled.
                    if (value != null && (value != Banci || PaibanBanduanMX.Count == 0))
                    {
                        foreach (Banduan b in value.BanduanMX)
                        {
                            // If the person has ZidongQianka set, both auto flags on every copied
                            // segment become true. Otherwise each flag takes the segment's own
                            // value. If no person is set yet, this is false.
                            bool zidongQianka = Yuangong != null && Yuangong.ZidongQianka;
                            PaibanBanduanMX.Add(new PaibanBanduan(base.Session) { Paiban = this, 
                                ShangbanShijian = b.ShangbanShijian, 
                                XiabanShijian = b.XiabanShijian, 
                                ZidongQiandao = zidongQianka || b.ZidongQiandao, 
                                ZidongQiantui = zidongQianka || b.ZidongQiantui, 
                                KaishiQiandaoShijian = b.KaishiQiandaoShijian, 
                                JieshuQiandaoShijian = b.JieshuQiandaoShijian, 
                                KaishiQiantuiShijian = b.KaishiQiantuiShijian, 
                                JieshuQiantuiShijian = b.JieshuQiantuiShijian,
                                QijianXiuxiKaishi = b.QijianXiuxiKaishi,
                                QijianXiuxiJieshu = b.QijianXiuxiJieshu,
                                IsJiaban = b.IsJiabanBanduan,
                                JiabanGongshibi = b.JiabanGongshibi,
                                JiabanLeixing = b.JiabanLeixing,
                                IsKuatian = b.IsKuatian,
                                Banduan = b});
                        }
                    }
                }

                // The value is stored only after the copying, so the comparison above saw the
                // previous shift.
                SetPropertyValue("Banci", value);
            }
        }
        /// <summary>
        /// Aggregated makes the segment rows parts of this entry, so they are saved and deleted
        /// with it.
        /// </summary>
        [CustomAttribute("Caption", "排班班段")]
        [Association("FK_Paiban_BanduanMX"), Aggregated]
        public XPCollection<PaibanBanduan> PaibanBanduanMX
        {
            get { return GetCollection<PaibanBanduan>("PaibanBanduanMX"); }
        }
      
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue("Beizhu", value); }
        }


       
    }
}
