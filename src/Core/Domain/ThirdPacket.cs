namespace TelemetryDecoder.Core.Domain
{
    /// <summary>
    /// Radio link telemetry (header 2). The properties are declared in packet order, and the grid
    /// makes its columns from them in that order.
    /// </summary>
    public class ThirdPacket
    {
        public ushort DeviceStatus { get; set; }
        public int RTC_s { get; set; }
        public double Tamp2 { get; set; }
        public double Tamp1 { get; set; }
        public short U_3_3V { get; set; }
        public short U_3_3V_RF { get; set; }
        public short U_3_3V_RF_Amp { get; set; }
    }
}
