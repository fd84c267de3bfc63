namespace Symerix.Net.Engine
{
    /// <summary>
    /// 设备用户记录：卡号
    /// </summary>
    public struct UserQueryStruct
    {
        public byte[] CardNo;
    }
}
