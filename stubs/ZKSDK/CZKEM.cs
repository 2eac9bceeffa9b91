// Stand-in for the ZK attendance device SDK (COM "zkemkeeper", class CZKEM): plain .NET, the device's punch records live in a data file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace zkemkeeper
{
    public class CZKEM
    {
        // 设备自身的设置（运行程序的 appSettings），缺省为 127.0.0.1:4370、机器号 1、通讯密码 0
        static string Shezhi(string key, string moren)
        {
            return ConfigurationManager.AppSettings["ZKSDK." + key] ?? moren;
        }

        static string ShujuWenjian
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(CZKEM).Assembly.Location), Shezhi("DataFile", "zk_u100.txt")); }
        }

        int tongxunMima;
        bool yiLianjie;
        readonly List<KeyValuePair<string, DateTime>> jilu = new List<KeyValuePair<string, DateTime>>();
        int weizhi;

        public bool SetCommPassword(int CommKey)
        {
            tongxunMima = CommKey;
            return true;
        }

        public bool Connect_Net(string IPAdd, int Portl)
        {
            // Opens nothing: this succeeds only when address, port and password match the
            // settings, while the SDK connects to the device.
            yiLianjie = IPAdd == Shezhi("IP", "127.0.0.1") && Portl == int.Parse(Shezhi("Port", "4370")) && MimaZhengque();
            return yiLianjie;
        }

        public bool Connect_USB(int MachineNumber)
        {
            yiLianjie = MachineNumber == int.Parse(Shezhi("MachineNumber", "1")) && MimaZhengque();
            return yiLianjie;
        }

        bool MimaZhengque()
        {
            return tongxunMima == int.Parse(Shezhi("CommPassword", "0"));
        }

        public void Disconnect()
        {
            yiLianjie = false;
            jilu.Clear();
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            // Ignores bFlag and only reports the connection, while the SDK turns the device's own
            // input off or on.
            return yiLianjie;
        }

        // 把设备中的全部考勤记录读入缓冲区，之后用 SSR_GetGeneralLogData 逐条取出
        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            if (!yiLianjie) return false;
            jilu.Clear();
            weizhi = 0;
            string wenjian = ShujuWenjian;
            if (!File.Exists(wenjian)) return true;
            string[] hang = File.ReadAllLines(wenjian);
            for (int i = 0; i < hang.Length; i++)
            {
                if (hang[i].Trim().Length == 0) continue;
                string[] ziduan = hang[i].Split(',');
                DateTime shijian;
                if (ziduan.Length != 2 || !DateTime.TryParseExact(ziduan[1].Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out shijian))
                    throw new FormatException(wenjian + " 第 " + (i + 1) + " 行格式应为 考勤号,yyyy-MM-dd HH:mm:ss");
                jilu.Add(new KeyValuePair<string, DateTime>(ziduan[0].Trim(), shijian));
            }
            return true;
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = "";
            // Verify and in/out mode stay 0 and the work code is left unchanged, while the SDK
            // reports them for each record.
            dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            if (!yiLianjie || weizhi >= jilu.Count) return false;
            KeyValuePair<string, DateTime> yitiao = jilu[weizhi++];
            dwEnrollNumber = yitiao.Key;
            dwYear = yitiao.Value.Year;
            dwMonth = yitiao.Value.Month;
            dwDay = yitiao.Value.Day;
            dwHour = yitiao.Value.Hour;
            dwMinute = yitiao.Value.Minute;
            dwSecond = yitiao.Value.Second;
            return true;
        }

        // 清空设备中的全部考勤记录
        public bool ClearGLog(int dwMachineNumber)
        {
            if (!yiLianjie) return false;
            File.WriteAllText(ShujuWenjian, "");
            jilu.Clear();
            weizhi = 0;
            return true;
        }
    }
}
