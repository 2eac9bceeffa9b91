/*
 * Implements IKaoqinzhong on top of the zkemkeeper SDK object. Connect records whether the device
 * answered, and GetAllKaoqinJilu and Clear act only while that flag is set. Otherwise the read
 * returns null and the clear does nothing. Both of them disable the device before they touch its
 * log and enable it again afterwards. Disconnect always clears the flag.
 */
using System;
using System.Collections.Generic;

namespace HR.Module.Device
{
    /// <summary>
    /// 中控U100考勤机，通过中控SDK（zkemkeeper）访问设备
    /// </summary>
    public class ZK_U100 : IKaoqinzhong
    {
        private zkemkeeper.CZKEM axCZKEM1 = new zkemkeeper.CZKEM();
        private int jiqihao;
        private int tongxunMima;
        private string tongxunFangshi;
        private string ip;
        private int duankouhao;
        private bool isConnected = false;

        public ZK_U100(int jiqihao, int tongxunMima, string tongxunFangshi, string ip, int duankouhao, int botelv)
        {
            // 机器号、端口号未设定时用设备的缺省值（机器号1，端口4370）；波特率只用于串口方式，这里不用
            this.jiqihao = jiqihao > 0 ? jiqihao : 1;
            this.tongxunMima = tongxunMima;
            this.tongxunFangshi = tongxunFangshi;
            this.ip = ip;
            // Any value of 0 or less falls back to Common.PortNumbers, parsed here, and int.Parse
            // throws FormatException if that string is not numeric.
            this.duankouhao = duankouhao > 0 ? duankouhao : int.Parse(Common.PortNumbers);
        }

        public bool bIsConnected
        {
            get { return isConnected; }
        }

        /// <summary>
        /// 先设置通讯密码，USB方式按机器号连接，其余按TCP/IP的IP地址和端口连接
        /// </summary>
        public void Connect()
        {
            axCZKEM1.SetCommPassword(tongxunMima);
            // Any other value, including null or a different letter case, takes the network path.
            if (tongxunFangshi == "USB")
                isConnected = axCZKEM1.Connect_USB(jiqihao);
            else
                isConnected = axCZKEM1.Connect_Net(ip ?? "", duankouhao);
        }

        /// <summary>
        /// 读取全部考勤记录（考勤号+签卡时间），读取期间禁用设备；未连接时返回null
        /// </summary>
        public List<KaoqinzhongShuju> GetAllKaoqinJilu()
        {
            if (!isConnected) return null;
            List<KaoqinzhongShuju> list = new List<KaoqinzhongShuju>();
            string sdwEnrollNumber;
            int idwVerifyMode, idwInOutMode, idwYear, idwMonth, idwDay, idwHour, idwMinute, idwSecond;
            int idwWorkcode = 0;
            // If ReadGeneralLogData returns false, the loop is skipped and an empty list is
            // returned, unlike the null returned for an unconnected device.
            axCZKEM1.EnableDevice(jiqihao, false);
            if (axCZKEM1.ReadGeneralLogData(jiqihao))
            {
                // Each call yields the next log entry until it returns false; only the enroll
                // number and the time are kept, and the verify, in/out and workcode values are
                // dropped.
                while (axCZKEM1.SSR_GetGeneralLogData(jiqihao, out sdwEnrollNumber, out idwVerifyMode, out idwInOutMode,
                    out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, ref idwWorkcode))
                {
                    KaoqinzhongShuju shuju = new KaoqinzhongShuju();
                    shuju.KaoqinZhanghao = sdwEnrollNumber;
                    shuju.QiankaShijian = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, idwSecond);
                    list.Add(shuju);
                }
            }
            axCZKEM1.EnableDevice(jiqihao, true);
            return list;
        }

        public void Disconnect()
        {
            axCZKEM1.Disconnect();
            // The flag is reset whatever the SDK does, so later reads return null until Connect
            // succeeds again.
            isConnected = false;
        }

        /// <summary>
        /// 清空设备中的全部考勤记录
        /// </summary>
        public void Clear()
        {
            if (!isConnected) return;
            axCZKEM1.EnableDevice(jiqihao, false);
            axCZKEM1.ClearGLog(jiqihao);
            axCZKEM1.EnableDevice(jiqihao, true);
        }
    }
}
