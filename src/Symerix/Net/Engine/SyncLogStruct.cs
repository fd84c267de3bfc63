/*
 * Raw reader swipe record; ToMiLogs turns it into an MiLog row.
 */
namespace Symerix.Net.Engine
{
    /// <summary>
    /// 设备刷卡记录：卡号、触发时间（年月日时分秒各一字节）、状态
    /// </summary>
    public struct SyncLogStruct
    {
        public byte[] CardNo;
        public byte[] Trigger;
        public byte State;
    }
}
