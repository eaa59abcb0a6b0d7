/*
 * Checks the decoding of both packet kinds with payloads built byte by byte: every field at its
 * own offset with a distinct value, signed and unsigned extremes, and the high-byte-first
 * ChargeCaluculated. Expected values are boxed with their exact types, because Assert.Equal on
 * object arrays compares boxed values and a boxed int never equals a boxed short.
 */
using System;
using TelemetryDecoder.Core;
using TelemetryDecoder.Core.Domain.Dto;
using Xunit;

namespace TelemetryDecoder.Tests
{
    public class MapperTests
    {
        /// <summary>
        /// Takes pairs of offset and value and writes each value into a zeroed payload of the given
        /// length. Any byte not named stays 0.
        /// </summary>
        private static RawPacketDto Payload(int length, params object[] offsetsAndValues)
        {
            var bytes = new byte[length];
            for (int i = 0; i < offsetsAndValues.Length; i += 2)
            {
                var value = offsetsAndValues[i + 1];
                // A byte[] is copied as it stands, a short or ushort becomes two bytes, and any
                // other value must be a boxed int, which becomes four bytes. BitConverter writes
                // in the host's byte order, the same order the Mapper reads.
                var field = value as byte[] ?? (value is short s ? BitConverter.GetBytes(s) : value is ushort u ? BitConverter.GetBytes(u) : BitConverter.GetBytes((int)value));
                field.CopyTo(bytes, (int)offsetsAndValues[i]);
            }
            return new RawPacketDto(DateTime.UtcNow, bytes);
        }

        [Fact]
        public void SecondPacket_ReadsEachFieldAtItsOffset()
        {
            // Scaled fields are given ten times their expected value, for example 150 at offset 30
            // for an expected 15.0. Each 24-bit field gets a small value in its low byte only.
            var p = Mapper.MapSecondPacket(Payload(70,
                0, new byte[] { 1, 2, 3 }, 3, new byte[] { 4 }, 4, 5, 8, new byte[] { 6, 7 },
                10, new byte[] { 8, 0, 0 }, 13, new byte[] { 9, 0, 0 }, 16, new byte[] { 10, 0, 0 },
                19, new byte[] { 11, 0, 0 }, 22, new byte[] { 12, 0, 0 }, 25, new byte[] { 13, 0, 0 },
                28, (ushort)14, 30, (ushort)150, 32, (short)160, 34, (ushort)17, 36, (ushort)18, 38, (ushort)190,
                40, (ushort)20, 42, (ushort)21, 44, (ushort)22, 46, (short)23, 48, (short)24, 50, (short)25, 52, (short)26,
                54, (short)27, 56, (ushort)28, 58, (short)290, 60, (short)300, 62, (short)310, 64, (short)32, 66, (short)33, 68, (short)34));

            // The doubles are rounded to 6 places so that floating error from the 0.1 scaling
            // cannot break the exact comparison.
            Assert.Equal(new object[] { 0x030201, (byte)4, 5, (byte)6, (byte)7, 8, 9, 10, 11, 12, 13, (ushort)14, 15.0, 16.0, (ushort)17, (ushort)18, 19.0,
                    (ushort)20, (ushort)21, (ushort)22, (short)23, (short)24, (short)25, (short)26, (short)27, (ushort)28, 29.0, 30.0, 31.0, (short)32, (short)33, (short)34 },
                new object[] { p.DEVICE_ERRORS, p.SS256, p.RTC_s, p.SAT_MODE, p.SUBMODE, p.MagTl_X, p.MagTl_Y, p.MagTl_Z, p.GYRO_X_mdps, p.GYRO_Y_mdps, p.GYRO_Z_mdps,
                    p.MUX_I3_3, Math.Round(p.MUX_I5_0, 6), Math.Round(p.ADS1248_Tmp_C, 6), p.AregE, p.AntennasStatus, Math.Round(p.Charge, 6),
                    p.EAB1, p.EAB2, p.EAB3, p.V_ACB, p.CAB1, p.CAB2, p.CAB3, p.C_from_SB_all, p.C_Load_all,
                    Math.Round(p.T_AB1, 6), Math.Round(p.T_AB2, 6), Math.Round(p.T_AB3, 6), p.P_SBX, p.P_SBY, p.P_SBZ });
        }

        [Fact]
        public void SecondPacket_SignedFieldsKeepTheirSignAndUnsignedOnesDoNot()
        {
            var p = Mapper.MapSecondPacket(Payload(70,
                0, new byte[] { 0xFF, 0xFF, 0xFF }, 4, -5, 10, new byte[] { 0xFF, 0xFF, 0xFF }, 13, new byte[] { 0, 0, 0x80 },
                16, new byte[] { 0xFF, 0xFF, 0x7F }, 19, new byte[] { 0xFE, 0xFF, 0xFF },
                30, (ushort)0xFFFF, 32, (short)-15, 46, (short)-1, 56, (ushort)0xFFFF, 58, (short)-205));

            // Three 0xFF bytes give 0xFFFFFF, which stays positive because DEVICE_ERRORS is not
            // sign extended.
            Assert.Equal(0xFFFFFF, p.DEVICE_ERRORS);
            Assert.Equal(-5, p.RTC_s);
            // FF FF FF gives -1, 00 00 80 gives the smallest 24-bit value, FF FF 7F gives the
            // largest, and FE FF FF gives -2.
            Assert.Equal(new[] { -1, -0x800000, 0x7FFFFF, -2 }, new[] { p.MagTl_X, p.MagTl_Y, p.MagTl_Z, p.GYRO_X_mdps });
            // 0xFFFF is read as unsigned, so 65535 * 0.1 = 6553.5.
            Assert.Equal(6553.5, p.MUX_I5_0, 6);
            Assert.Equal(-1.5, p.ADS1248_Tmp_C, 6);
            Assert.Equal(-1, p.V_ACB);
            Assert.Equal(0xFFFF, p.C_Load_all);
            // -205 * 0.1 = -20.5.
            Assert.Equal(-20.5, p.T_AB1, 6);
        }

        [Fact]
        public void SecondPacket_ChargeCalculatedReadsTheSameBytesHighByteFirst()
        {
            // Only bytes 38 and 39 are set, so both charge fields come from the same pair of
            // bytes.
            var p = Mapper.MapSecondPacket(Payload(70, 38, new byte[] { 0x01, 0x02 }));

            Assert.Equal(0x0201 * 0.1, p.Charge, 6);
            Assert.Equal(0x0102 * 0.1, p.ChargeCaluculated, 6);
        }

        [Fact]
        public void ThirdPacket_ReadsEachFieldAtItsOffsetWithItsSign()
        {
            // 16 bytes is exactly the length MapThirdPacket reads.
            var p = Mapper.MapThirdPacket(Payload(16, 0, (ushort)0xFFFF, 2, -7, 6, (short)-123, 8, (short)456, 10, (short)-3300, 12, (short)3310, 14, (short)3320));

            Assert.Equal(0xFFFF, p.DeviceStatus);
            Assert.Equal(-7, p.RTC_s);
            Assert.Equal(-12.3, p.Tamp2, 6);
            Assert.Equal(45.6, p.Tamp1, 6);
            Assert.Equal(new short[] { -3300, 3310, 3320 }, new[] { p.U_3_3V, p.U_3_3V_RF, p.U_3_3V_RF_Amp });
        }
    }
}
