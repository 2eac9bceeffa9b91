/*
 * Defines a persistent reward record for one employee: who received it, when, of what kind and by
 * what method, who approved it, the amount, the reason and a document number. Each property reads
 * and writes through XPO's GetPropertyValue and SetPropertyValue, so the session tracks every
 * change for saving. A newly created record starts with its reward date set to the current day.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using HR.Module.Info;

namespace HR.Module.Bangong {
    [DefaultClassOptions, CustomAttribute("Caption", "奖励记录"), NavigationItem("办公管理")]
    public class Jiangli : BaseObject {
        public Jiangli(Session session) : base(session) { }
        /// <summary>
        /// 所属员工
        /// </summary>
        [Association("FK_Yuangong_JiangliMX"), CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong {
            // XPO keeps this reference in step with the collection end of the
            // FK_Yuangong_JiangliMX association, so assigning an employee also lists this record
            // under that employee.
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }
        [CustomAttribute("Caption", "奖励日期")]
        public DateTime JiangliRiqi {
            get { return GetPropertyValue<DateTime>("JiangliRiqi"); }
            set { SetPropertyValue<DateTime>("JiangliRiqi", value); }
        }
        [CustomAttribute("Caption", "奖励种类")]
        public JiangliLeixing JiangliLeixing {
            get { return GetPropertyValue<JiangliLeixing>("JiangliLeixing"); }
            set { SetPropertyValue<JiangliLeixing>("JiangliLeixing", value); }
        }
        [CustomAttribute("Caption", "奖励批准人")]
        public Yuangong Pizhunren {
            // Unlike Yuangong, the approver carries no association attribute, so it is a plain
            // one-way link to an employee.
            get { return GetPropertyValue<Yuangong>("Pizhunren"); }
            set { SetPropertyValue<Yuangong>("Pizhunren", value); }
        }
        [CustomAttribute("Caption", "奖励金额")]
        public decimal Amount {
            // Stored as decimal, so amounts such as 0.10 keep their exact base-10 value.
            get { return GetPropertyValue<decimal>("Amount"); }
            set { SetPropertyValue<decimal>("Amount", value); }
        }
        /// <summary>
        /// 启动流程后持有审批号
        /// 流程通过，获得单据号
        /// </summary>
        [CustomAttribute("Caption", "单据号")]
        public string DanjuHao {
            get { return GetPropertyValue<string>("DanjuHao"); }
            set { SetPropertyValue<string>("DanjuHao", value); }
        }
        [CustomAttribute("Caption", "奖励方式")]
        public JiangliFangshi JiangliFangshi {
            get { return GetPropertyValue<JiangliFangshi>("JiangliFangshi"); }
            set { SetPropertyValue<JiangliFangshi>("JiangliFangshi", value); }
        }
        [CustomAttribute("Caption", "奖励原因")]
        public string Yuanyin {
            get { return GetPropertyValue<string>("Yuanyin"); }
            set { SetPropertyValue<string>("Yuanyin", value); }
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // XPO calls AfterConstruction only for new objects, not for ones loaded from the
            // database, so stored dates are never overwritten; .Date drops the time, e.g. 14:30
            // becomes 00:00.
            this.JiangliRiqi = DateTime.Now.Date;
        }
    }

}
