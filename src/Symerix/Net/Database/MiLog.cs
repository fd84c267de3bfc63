/*
 * Swipe row of table MiLog: card number as hex text, reader series, trigger time text and state.
 */
namespace Symerix.Net.Database
{
    /// <summary>
    /// 刷卡记录
    /// </summary>
    public class MiLog
    {
        public string CardNo { get; set; }
        public int Series { get; set; }
        public string TriggerTime { get; set; }
        public byte State { get; set; }
    }
}
