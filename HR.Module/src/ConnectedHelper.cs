/*
 * Exposes the Windows wininet call that reports internet connection state, the message shown when
 * the service can't be resolved, and a process-wide static flag that starts as false.
 */
using System.Runtime.InteropServices; 


namespace HR.Module
{
    public class ConnectedHelper
    {
        [DllImport("wininet.dll", CharSet = CharSet.Ansi)]
        public static extern bool InternetGetConnectedState(out int conState, int reserved);

        public const string MessageForUnConnectedToMelviriaService = "无法解析云帆网服务，请确保能够登录互联网。如有疑问，请联系客服人员。";

        public static bool CanConnectToMelviriaService = false;
     
    }
}
