/*
 * ReadFrame's parsed reply: function byte and data, without head, target, length or check.
 */
using System;

namespace Symerix.Net.Engine
{
    /// <summary>
    /// 设备应答：功能码及数据
    /// </summary>
    public class MiEventArgs : EventArgs
    {
        public MiFunc Func { get; set; }
        public byte[] Buffer { get; set; }
    }
}
