/*
 * Function byte of each frame; SendPacket rejects a reply whose function differs from the
 * request's.
 */
namespace Symerix.Net.Engine
{
    /// <summary>
    /// 功能码：数据包的功能字节
    /// </summary>
    public enum MiFunc : byte
    {
        FdSecProgram = 0x01,    // 删除母卡
        FuSecProgram = 0x02,
        FrSecProgram = 0x03,    // 读取母卡
        FcSecProgram = 0x04,    // 设置母卡
        FpSecProgram = 0x05,
        /// <summary>
        /// Sent for add, delete and clear alike; the op and clear data bytes tell them apart.
        /// </summary>
        FpUserAdd = 0x06,       // 用户权限：添加、删除、清空
        FsUserAdd = 0x07,
        FqUserAdd = 0x08,
        FuUserAdd = 0x09
    }
}
