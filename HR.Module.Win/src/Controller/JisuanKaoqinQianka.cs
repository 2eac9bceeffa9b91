/*
 * Records one clock-in, an employee and the moment of the punch, as an in-memory [NonPersistent]
 * XPO object with plain field-backed properties, so no value is checked and an unset time stays
 * DateTime.MinValue.
 */
using System;
using DevExpress.Xpo;
using HR.Module.Renshi;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// 进行考勤时记录签卡信息
    /// </summary>
    [NonPersistent]
    public class JisuanKaoqinQianka : DevExpress.Persistent.BaseImpl.BaseObject{
        public JisuanKaoqinQianka(Session session) : base(session) { }
        Yuangong fyuangong;

        public Yuangong Yuangong {
            get { return fyuangong; }
            set { fyuangong = value; }
        }
        DateTime fqiankashijian;

        public DateTime QiankaShijian {
            get { return fqiankashijian; }
            set { fqiankashijian = value; }
        }
    }
}
