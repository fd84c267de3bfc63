/*
 * Builds the user-permission request: GetData puts op and clear bytes before CardBytes, and
 * ToBytes frames the result under FpUserAdd.
 */
namespace Symerix.Net.Engine
{
    // 用户权限操作：添加、删除
    public enum UAFunc { Add, Sub }

    /// <summary>
    /// 用户权限数据包：op (0 添加, 1 删除), clear (1 清空), n, cards
    /// </summary>
    public class UserAddPacket : MiPacket
    {
        public UAFunc Func { get; set; }
        // 清空设备的权限列表
        public bool IsClear { get; set; }

        internal override MiFunc Function
        {
            get { return MiFunc.FpUserAdd; }
        }

        internal override byte[] GetData()
        {
            byte[] cards = CardBytes();
            byte[] data = new byte[cards.Length + 2];
            data[0] = (byte)(Func == UAFunc.Add ? 0 : 1);
            data[1] = (byte)(IsClear ? 1 : 0);
            // Example: Add, no clear, one card 00000001 gives the bytes 00 00 01 00 00 00 01.
            cards.CopyTo(data, 2);
            return data;
        }
    }
}
