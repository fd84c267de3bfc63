/*
 * Checks that ReadFrame finds a frame built by Frame after leading junk, and returns null for it
 * once the check is corrupted.
 */
using System.Linq;
using Symerix.Net.Engine;
using Xunit;

namespace Symerix.Net.Tests
{
    public class EngineTests
    {
        [Fact]
        public void ReadFrameSkipsWhatPrecedesTheHeadAndRefusesABadCheck()
        {
            byte[] data = { 1, 0x00, 0x00, 0xAB, 0x12 };
            // Two junk bytes come first, neither of them 0x7E, so ReadFrame must skip both.
            byte[] frame = new byte[] { 0x00, 0x55 }.Concat(MiPacket.Frame(1001, MiFunc.FrSecProgram, data)).ToArray();
            int at = 0, series;

            MiEventArgs reply = MiPacket.ReadFrame(() => frame[at++], out series);
            Assert.Equal(1001, series);
            Assert.Equal(MiFunc.FrSecProgram, reply.Func);
            Assert.Equal(data, reply.Buffer);

            // Flipping the check byte breaks the XOR match, so null is expected.
            frame[frame.Length - 1] ^= 0xFF;
            at = 0;
            Assert.Null(MiPacket.ReadFrame(() => frame[at++], out series));
        }
    }
}
