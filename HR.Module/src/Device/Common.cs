/*
 * Holds device setup choices as constants and static arrays: one supported device, two
 * communication modes, and semicolon-separated lists of baud rates, serial ports and port numbers.
 */
namespace HR.Module.Device
{
    public class Common
    {
        public const string Kaoqinzhong_ZKU100 = "中控U100";
        public static string[] Kaoqinzhong_SupportDevices = { Common.Kaoqinzhong_ZKU100 };
        public static string[] CommunicationModes = { "TCP/IP", "USB" };
        public const string BaudRates = "9600;19200;38400;57600;115200;";
        public const string SerialPorts = "COM1;COM2;COM3;COM4;COM5";
        public const string PortNumbers = "4370";
    }
}
