/*
 * Builds AX.25 address fields and frames, wraps them in KISS and unwraps them again, and checks
 * the exact octets against the AX.25 and KISS encodings. Callsign characters are shifted left by
 * one bit and padded with spaces to six. The command/response bit sits in the top bit of each SSID
 * octet, and the last address octet carries the extension bit. In KISS, FEND (C0) inside a frame
 * becomes DB DC and FESC (DB) becomes DB DD.
 */
using System.Linq;
using TelemetryDecoder.Protocols;
using Xunit;

namespace TelemetryDecoder.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void Frame_BuiltWrappedAndUnwrapped_ComesBackWhole()
        {
            // The third argument chooses command (1) or response (0); the expected octets near the
            // end of this file show the bit each choice sets.
            var address = AX25Imp.CreateAddressV2(new AX25Imp.subaddr("CQ", 0), new AX25Imp.subaddr("XX0AAA", 2), 1);
            // The data holds a FEND and a FESC, so wrapping has to escape both.
            var data = new byte[] { 0x41, KISSImp.FEND, KISSImp.FESC, 0x42 };
            var frame = AX25Imp.CreateFrame(address, (byte)address.Length, data, (ushort)data.Length, AX25Imp.UI_CONTROL, AX25Imp.PID_NO_L3);

            var wire = KISSImp.WrapFrameIntoKiss(ref frame, KISSImp.DEFAULT_COMMAND);
            byte errors = 0;
            // The leading and trailing FEND are stripped before unwrapping.
            var back = KISSImp.UnwrapKiss(wire.Skip(1).Take(wire.Length - 2).ToArray(), ref errors);

            // Only the two framing FENDs may remain, which shows that the FEND in the data was
            // escaped.
            Assert.Equal(new[] { 0, wire.Length - 1 }, Enumerable.Range(0, wire.Length).Where(i => wire[i] == KISSImp.FEND));
            Assert.Equal(KISSImp.NO_ERRORS, errors);
            Assert.Equal(address, back.address);
            Assert.Equal(data, back.data);
            // \r is removed so that the comparison holds whatever line ending ToString uses. The
            // destination callsign is padded to six characters.
            Assert.StartsWith("Destination: CQ    -0\nSource: XX0AAA-2\nControl: UI_CONTROL\nPID: PID_NO_L3\n", back.ToString().Replace("\r", ""));
            // The "X" format prints the data octets as upper-case hex.
            Assert.EndsWith("Data: 41C0DB42\n", back.ToString("X"));
        }

        [Fact]
        public void Frame_WithUnlistedControlOrNoData_PrintsThoseOctetsAsHex()
        {
            var address = AX25Imp.CreateAddressV2(new AX25Imp.subaddr("CQ", 0), new AX25Imp.subaddr("XX0AAA", 2), 1);
            var frame = AX25Imp.CreateFrame(address, (byte)address.Length, new byte[0], 0, AX25Imp.MakeIFrameControl(1, 0, 3), AX25Imp.PID_NO_L3);

            // The I-frame control octet prints as hex 26, the same value checked near the end of
            // this file.
            Assert.EndsWith("Control: 26\nPID: 0\nData: \n", frame.ToString().Replace("\r", ""));
        }

        [Fact]
        public void Kiss_EscapesFendAndFescAndRefusesBadOrShortFrames()
        {
            // C0 becomes DB DC and DB becomes DB DD, between a leading FEND with command byte 00
            // and a trailing FEND.
            Assert.Equal(new byte[] { 0xC0, 0x00, 0xDB, 0xDC, 0xDB, 0xDD, 0x01, 0xC0 }, KISSImp.WrapDataIntoKiss(new byte[] { 0xC0, 0xDB, 0x01 }, 0x00));
            byte clearErrors = 0;
            // Only the first three bytes of the unwrapped result are compared.
            Assert.Equal(new byte[] { 0xC0, 0xDB, 0x01 }, KISSImp.UnwrapKissClear(new byte[] { 0xDB, 0xDC, 0xDB, 0xDD, 0x01 }, ref clearErrors).Take(3));

            var frame = Enumerable.Repeat((byte)0x40, 20).ToArray();
            // A lone FESC at the end, and a FESC followed by 00, which is neither DC nor DD, must
            // both be flagged as invalid sequences.
            foreach (var bad in new[] { frame.Concat(new byte[] { 0xDB }), frame.Concat(new byte[] { 0xDB, 0x00 }) })
            {
                byte errors = 0;
                KISSImp.UnwrapKiss(bad.ToArray(), ref errors);
                Assert.Equal(KISSImp.INVALID_SEQUNCE, errors);
                // The Clear variant signals the same failure by returning null.
                Assert.Null(KISSImp.UnwrapKissClear(bad.ToArray(), ref errors));
            }

            byte shortErrors = 0;
            // One byte below the minimum AX.25 frame length gives FRAME_LESS_MIN.
            KISSImp.UnwrapKiss(frame.Take(AX25Imp.MIN_FRAME_BYTES - 1).ToArray(), ref shortErrors);
            Assert.Equal(KISSImp.FRAME_LESS_MIN, shortErrors);
        }

        [Fact]
        public void Ax25_AddressAndControlOctets()
        {
            // C becomes 0x86 and Q 0xA2, spaces pad to 0x40, and with command set the destination
            // SSID octet is 0x80 | 0x60 | 2 << 1 = 0xE4. The source SSID octet is 0x60 | 1 << 1 |
            // 1 for the extension bit = 0x63.
            Assert.Equal(new byte[] { 0x86, 0xA2, 0x40, 0x40, 0x40, 0x40, 0xE4, 0xB0, 0xB0, 0x60, 0x82, 0x82, 0x82, 0x63 },
                AX25Imp.CreateAddressV2(new AX25Imp.subaddr("CQ", 2), new AX25Imp.subaddr("XX0AAA", 1), 1));
            var response = AX25Imp.CreateAddressV2(new AX25Imp.subaddr("CQ", 0), new AX25Imp.subaddr("XX0AAA", 0), 0);
            // As a response, the command bit moves from the destination's SSID octet to the
            // source's.
            Assert.Equal(new byte[] { 0x60, 0xE1 }, new[] { response[6], response[13] });

            // N(R) = 2 gives 0x40, P/F = 1 gives 0x10, and RR with the S-frame marker gives 0x01,
            // making 0x51.
            Assert.Equal(0x51, AX25Imp.MakeSFrameControl(2, 1, AX25Imp.RR_SS));
            // N(R) = 1 gives 0x20, P/F = 0, and N(S) = 3 gives 3 << 1 = 0x06, with bit 0 clear for
            // an I-frame: 0x26.
            Assert.Equal(0x26, AX25Imp.MakeIFrameControl(1, 0, 3));
        }
    }
}
