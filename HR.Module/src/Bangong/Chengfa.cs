/*
 * Defines an XPO persistent class that records one Yuangong's penalty: date, type, approver,
 * amount, document number, method and reason. Each property reads and writes through the Session's
 * property storage, so changes are tracked and saved with that Session. New instances start dated
 * today, while objects loaded from the database keep their stored date.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using HR.Module.Info;

namespace HR.Module.Bangong {
    /// <summary>
    /// DefaultClassOptions makes the framework build list and detail views for this class, and
    /// NavigationItem places it under the named navigation group.
    /// </summary>
    [DefaultClassOptions, CustomAttribute("Caption", "惩罚记录"), NavigationItem("办公管理")]
    public class Chengfa : BaseObject {
        public Chengfa(Session session) : base(session) { }
        /// <summary>
        /// 所属员工
        /// </summary>
        [Association("FK_Yuangong_ChengfaMX"), CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }
        [CustomAttribute("Caption", "惩罚日期")]
        public DateTime ChengfaRiqi {
            get { return GetPropertyValue<DateTime>("ChengfaRiqi"); }
            set { SetPropertyValue<DateTime>("ChengfaRiqi", value); }
        }
        [CustomAttribute("Caption", "惩罚类型")]
        public ChengfaLeixing ChengfaLeixing {
            get { return GetPropertyValue<ChengfaLeixing>("ChengfaLeixing"); }
            set { SetPropertyValue<ChengfaLeixing>("ChengfaLeixing", value); }
        }
        /// <summary>
        /// There is no Association attribute here, so this is a one-way reference and the approver
        /// gets no collection of records.
        /// </summary>
        [CustomAttribute("Caption", "惩罚批准人")]
        public Yuangong Pizhunren {
            get { return GetPropertyValue<Yuangong>("Pizhunren"); }
            set { SetPropertyValue<Yuangong>("Pizhunren", value); }
        }
        [CustomAttribute("Caption", "惩罚金额")]
        public decimal Amount {
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }
        [CustomAttribute("Caption", "单据号")]
        public string DanjuHao {
            get { return GetPropertyValue<string>("DanjuHao"); }
            set { SetPropertyValue<string>("DanjuHao", value); }
        }
        [CustomAttribute("Caption", "惩罚方式")]
        public ChengfaFangshi ChengfaFangshi {
            get { return GetPropertyValue<ChengfaFangshi>("ChengfaFangshi"); }
            set { SetPropertyValue<ChengfaFangshi>("ChengfaFangshi", value); }
        }
        [CustomAttribute("Caption", "惩罚原因")]
        public string Yuanyin {
            get { return GetPropertyValue<string>("Yuanyin"); }
            set { SetPropertyValue<string>("Yuanyin", value); }
        }
        /// <summary>
        /// XPO calls this only for newly created objects, not loaded ones, so a saved date is never
        /// overwritten; .Date drops the time part.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            this.ChengfaRiqi = DateTime.Now.Date;
        }
    }

}
