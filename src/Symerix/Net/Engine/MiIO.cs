using System;
using System.IO;
using System.IO.Ports;
using BRAVONIA.Shell;

namespace Symerix.Net.Engine
{
    /// <summary>
    /// 串口通讯：向读卡器发送数据包并等待应答
    /// </summary>
    public class MiIO
    {
        public static readonly MiIO Instance = new MiIO();

        // 默认应答超时（毫秒）
        public const int ReplyTimeout = 1000;

        private MiIO()
        {
        }

        /// <summary>
        /// The last reply of a successful SendPacket.
        /// </summary>
        public MiEventArgs MiArgs { get; private set; }

        /// <summary>
        /// Writes the packet to the port of the COM setting and waits for the reader's reply, kept in
        /// MiArgs. False when the port does not open or no fitting reply comes in time.
        /// </summary>
        public bool SendPacket(MiPacket packet, int? timeout = null)
        {
            byte[] frame = packet.ToBytes();
            string com = new AppConfig().GetCom();
            try
            {
                using (SerialPort port = new SerialPort(com))
                {
                    port.ReadTimeout = port.WriteTimeout = timeout ?? ReplyTimeout;
                    port.Open();
                    port.Write(frame, 0, frame.Length);
                    int series;
                    MiEventArgs reply = MiPacket.ReadFrame(port.ReadByte, out series);
                    if (reply == null || series != packet.Target || reply.Func != packet.Function)
                    {
                        LogHelper.Warn(string.Format("设备无响应：{0} 上设备 {1} 的应答无效。", com, packet.Target));
                        return false;
                    }
                    MiArgs = reply;
                    return true;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is TimeoutException || ex is UnauthorizedAccessException)
            {
                LogHelper.Warn(string.Format("设备无响应：{0} 上设备 {1}。", com, packet.Target), ex);
                return false;
            }
        }
    }
}
