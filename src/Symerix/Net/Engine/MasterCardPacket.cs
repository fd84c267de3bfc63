namespace Symerix.Net.Engine
{
    // 母卡操作：设置、读取、删除
    public enum MCFunc { Config, Read, Erase }

    /// <summary>
    /// 母卡数据包：设置、删除时带卡号 (n, cards)；读取不带数据，应答为 n, cards
    /// </summary>
    public class MasterCardPacket : MiPacket
    {
        public MCFunc Func { get; set; }

        internal override MiFunc Function
        {
            get
            {
                switch (Func)
                {
                    case MCFunc.Config: return MiFunc.FcSecProgram;
                    case MCFunc.Read: return MiFunc.FrSecProgram;
                    default: return MiFunc.FdSecProgram;
                }
            }
        }

        internal override byte[] GetData()
        {
            return Func == MCFunc.Read ? new byte[0] : CardBytes();
        }

        /// <summary>
        /// Takes the card numbers of a read reply (n, cards).
        /// </summary>
        public void FromBytes(byte[] buffer)
        {
            CardNos.Clear();
            CardNos.AddRange(ReadCardNos(buffer));
        }
    }
}
