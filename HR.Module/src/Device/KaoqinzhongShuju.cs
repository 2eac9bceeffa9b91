using System;

namespace HR.Module.Device {
    /// <summary>
    /// 设备数据
    /// </summary>
    public class KaoqinzhongShuju {

        /// <summary>
        /// 考勤账号
        /// </summary>
        public string KaoqinZhanghao { get; set; }

        /// <summary>
        /// 签卡时间
        /// </summary>
        public DateTime QiankaShijian { get; set; }
    }
}
