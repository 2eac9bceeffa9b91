using System.Collections.Generic;

namespace HR.Module.Device
{
    /// <summary>
    /// 考勤机
    /// </summary>
    public interface IKaoqinzhong
    {
        /// <summary>
        /// 连接设备
        /// </summary>
        void Connect();

        /// <summary>
        /// 是否已连接
        /// </summary>
        bool bIsConnected { get; }

        /// <summary>
        /// 读取设备中的全部考勤记录
        /// </summary>
        List<KaoqinzhongShuju> GetAllKaoqinJilu();

        /// <summary>
        /// 断开连接
        /// </summary>
        void Disconnect();

        /// <summary>
        /// 清空设备中的考勤记录
        /// </summary>
        void Clear();
    }
}
