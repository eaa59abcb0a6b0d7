/*
 * Holds one decoded header-1 packet as settable properties with no checks or logic, so each value
 * is kept as given, and any field left unset stays at its type's default of zero.
 */
namespace TelemetryDecoder.Core.Domain
{
    /// <summary>
    /// Telemetry of the onboard computer and the power supply board (header 1). The properties are
    /// declared in packet order, and the grid makes its columns from them in that order.
    /// </summary>
    public class SecondPacket
    {
        public int DEVICE_ERRORS { get; set; }
        public byte SS256 { get; set; }
        public int RTC_s { get; set; }
        public byte SAT_MODE { get; set; }
        public byte SUBMODE { get; set; }
        public int MagTl_X { get; set; }
        public int MagTl_Y { get; set; }
        public int MagTl_Z { get; set; }
        public int GYRO_X_mdps { get; set; }
        public int GYRO_Y_mdps { get; set; }
        public int GYRO_Z_mdps { get; set; }
        public ushort MUX_I3_3 { get; set; }
        /// <summary>
        /// A double, unlike the ushort MUX_I3_3 above, so it can hold a fractional value.
        /// </summary>
        public double MUX_I5_0 { get; set; }
        public double ADS1248_Tmp_C { get; set; }
        public ushort AregE { get; set; }
        public ushort AntennasStatus { get; set; }
        public double Charge { get; set; }
        public double ChargeCaluculated { get; set; }
        public ushort EAB1 { get; set; }
        public ushort EAB2 { get; set; }
        public ushort EAB3 { get; set; }
        /// <summary>
        /// These short fields are signed, so unlike the ushort fields they can hold negative
        /// values.
        /// </summary>
        public short V_ACB { get; set; }
        public short CAB1 { get; set; }
        public short CAB2 { get; set; }
        public short CAB3 { get; set; }
        public short C_from_SB_all { get; set; }
        public ushort C_Load_all { get; set; }
        /// <summary>
        /// The three T_AB values are doubles and can hold fractions, unlike the integer fields
        /// around them.
        /// </summary>
        public double T_AB1 { get; set; }
        public double T_AB2 { get; set; }
        public double T_AB3 { get; set; }
        public short P_SBX { get; set; }
        public short P_SBY { get; set; }
        public short P_SBZ { get; set; }
    }
}
