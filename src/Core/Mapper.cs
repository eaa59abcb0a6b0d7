/*
 * Turns a packet payload, with its header byte already removed, into a SecondPacket or a
 * ThirdPacket by reading each field at a fixed byte offset. Neither method checks the array's
 * length, so the caller must pass one that is long enough. Fields scaled by 0.1 come out in
 * tenths. Signed 24-bit fields go through ToInt24; DEVICE_ERRORS is also three bytes but is
 * assembled without sign extension, so it is never negative.
 */
using System;
using TelemetryDecoder.Core.Domain;
using TelemetryDecoder.Core.Domain.Dto;

namespace TelemetryDecoder.Core
{
    /// <summary>
    /// Decodes packet payloads, without their header byte, into packet objects. Fields are
    /// little-endian unless said otherwise.
    /// </summary>
    public static class Mapper
    {
        /// <summary>
        /// The furthest field read is the two-byte value at offset 68, so the payload must hold at
        /// least 70 bytes; a shorter array throws from the indexer or BitConverter.
        /// </summary>
        public static SecondPacket MapSecondPacket(RawPacketDto rawPacket)
        {
            // b refers to the DTO's own array, and nothing here writes to it.
            var b = rawPacket.Data;
            // DEVICE_ERRORS from bytes 01 02 03 is 0x030201 = 197121. Charge and ChargeCaluculated
            // read the same two bytes 38 and 39: for 01 02, Charge is 0x0201 * 0.1 = 51.3 and
            // ChargeCaluculated is 0x0102 * 0.1 = 25.8.
            return new SecondPacket
            {
                DEVICE_ERRORS = b[0] | b[1] << 8 | b[2] << 16,
                SS256 = b[3],
                RTC_s = BitConverter.ToInt32(b, 4),
                SAT_MODE = b[8],
                SUBMODE = b[9],
                MagTl_X = ToInt24(b, 10),
                MagTl_Y = ToInt24(b, 13),
                MagTl_Z = ToInt24(b, 16),
                GYRO_X_mdps = ToInt24(b, 19),
                GYRO_Y_mdps = ToInt24(b, 22),
                GYRO_Z_mdps = ToInt24(b, 25),
                MUX_I3_3 = BitConverter.ToUInt16(b, 28),
                MUX_I5_0 = BitConverter.ToUInt16(b, 30) * 0.1,
                ADS1248_Tmp_C = BitConverter.ToInt16(b, 32) * 0.1,
                AregE = BitConverter.ToUInt16(b, 34),
                AntennasStatus = BitConverter.ToUInt16(b, 36),
                Charge = BitConverter.ToUInt16(b, 38) * 0.1,
                // The board sends this one field high byte first.
                ChargeCaluculated = (b[38] << 8 | b[39]) * 0.1,
                EAB1 = BitConverter.ToUInt16(b, 40),
                EAB2 = BitConverter.ToUInt16(b, 42),
                EAB3 = BitConverter.ToUInt16(b, 44),
                V_ACB = BitConverter.ToInt16(b, 46),
                CAB1 = BitConverter.ToInt16(b, 48),
                CAB2 = BitConverter.ToInt16(b, 50),
                CAB3 = BitConverter.ToInt16(b, 52),
                C_from_SB_all = BitConverter.ToInt16(b, 54),
                C_Load_all = BitConverter.ToUInt16(b, 56),
                T_AB1 = BitConverter.ToInt16(b, 58) * 0.1,
                T_AB2 = BitConverter.ToInt16(b, 60) * 0.1,
                T_AB3 = BitConverter.ToInt16(b, 62) * 0.1,
                P_SBX = BitConverter.ToInt16(b, 64),
                P_SBY = BitConverter.ToInt16(b, 66),
                P_SBZ = BitConverter.ToInt16(b, 68)
            };
        }

        /// <summary>
        /// The last field is at offset 14, so the payload needs at least 16 bytes.
        /// </summary>
        public static ThirdPacket MapThirdPacket(RawPacketDto rawPacket)
        {
            var b = rawPacket.Data;
            return new ThirdPacket
            {
                DeviceStatus = BitConverter.ToUInt16(b, 0),
                RTC_s = BitConverter.ToInt32(b, 2),
                Tamp2 = BitConverter.ToInt16(b, 6) * 0.1,
                Tamp1 = BitConverter.ToInt16(b, 8) * 0.1,
                U_3_3V = BitConverter.ToInt16(b, 10),
                U_3_3V_RF = BitConverter.ToInt16(b, 12),
                U_3_3V_RF_Amp = BitConverter.ToInt16(b, 14)
            };
        }

        /// <summary>
        /// Reads a signed 24-bit value. Shifting it to the top of an int and back copies bit 23
        /// into the sign.
        /// </summary>
        private static int ToInt24(byte[] b, int offset)
        {
            // For bytes FE FF FF the int is 0xFFFFFE00, and the arithmetic shift gives 0xFFFFFFFE
            // = -2. For bytes 00 00 80 it gives 0xFF800000 = -0x800000.
            return (b[offset] << 8 | b[offset + 1] << 16 | b[offset + 2] << 24) >> 8;
        }
    }
}
