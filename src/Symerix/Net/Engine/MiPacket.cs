using System;
using System.Collections.Generic;
using System.Linq;

namespace Symerix.Net.Engine
{
    /// <summary>
    /// Base of the packets sent to a reader, and the one place of the wire format, the same for a
    /// request and its reply:
    /// 0x7E | target (4 bytes, the reader's series, big-endian) | function (1 byte, a MiFunc) |
    /// length n (1 byte) | n data bytes | check (XOR of the bytes from target to the end of the data).
    /// </summary>
    public abstract class MiPacket
    {
        public const byte Head = 0x7E;

        // 目标设备序列号
        public int Target { get; set; }
        // 卡号：至多8位十六进制，按4字节高位在前发送
        public List<string> CardNos { get; } = new List<string>();

        internal abstract MiFunc Function { get; }
        internal abstract byte[] GetData();

        internal byte[] ToBytes()
        {
            return Frame(Target, Function, GetData());
        }

        /// <summary>
        /// The count of card numbers, then each as 4 bytes big-endian.
        /// </summary>
        protected byte[] CardBytes()
        {
            List<byte> data = new List<byte> { (byte)CardNos.Count };
            foreach (string cardNo in CardNos)
            {
                data.AddRange(BigEndian(Convert.ToUInt32(cardNo, 16)));
            }
            return data.ToArray();
        }

        /// <summary>
        /// Card numbers from "n, cards" as read back from a reader, in upper-case hex (BytesToHexString).
        /// </summary>
        protected static List<string> ReadCardNos(byte[] data)
        {
            List<string> cardNos = new List<string>();
            for (int i = 0; i < data[0]; i++)
            {
                cardNos.Add(data.Skip(1 + i * 4).Take(4).ToArray().BytesToHexString());
            }
            return cardNos;
        }

        public static byte[] Frame(int target, MiFunc func, byte[] data)
        {
            List<byte> frame = new List<byte> { Head };
            frame.AddRange(BigEndian((uint)target));
            frame.Add((byte)func);
            frame.Add((byte)data.Length);
            frame.AddRange(data);
            frame.Add(Check(frame, 1, frame.Count - 1));
            return frame.ToArray();
        }

        /// <summary>
        /// Reads one frame byte by byte, skipping whatever comes before its head; returns null when
        /// its check does not match.
        /// </summary>
        public static MiEventArgs ReadFrame(Func<int> readByte, out int target)
        {
            while (readByte() != Head) { }
            List<byte> frame = new List<byte>();
            for (int i = 0; i < 6; i++) frame.Add((byte)readByte());
            for (int i = 0; i < frame[5]; i++) frame.Add((byte)readByte());
            target = (frame[0] << 24) | (frame[1] << 16) | (frame[2] << 8) | frame[3];
            if (Check(frame, 0, frame.Count) != (byte)readByte()) return null;
            return new MiEventArgs { Func = (MiFunc)frame[4], Buffer = frame.Skip(6).ToArray() };
        }

        private static byte Check(List<byte> bytes, int start, int count)
        {
            byte check = 0;
            for (int i = start; i < start + count; i++) check ^= bytes[i];
            return check;
        }

        private static byte[] BigEndian(uint value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
