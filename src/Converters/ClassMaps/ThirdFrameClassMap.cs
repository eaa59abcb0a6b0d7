/*
 * Tells CsvHelper how ThirdPacket records map to CSV columns, one property per Map call in call
 * order, with each Name string, suffix words included, used verbatim as the header.
 */
using CsvHelper.Configuration;
using TelemetryDecoder.Core.Domain;

namespace TelemetryDecoder.Converters.ClassMaps
{
    internal sealed class ThirdFrameClassMap : ClassMap<ThirdPacket>
    {
        public ThirdFrameClassMap()
        {
            Map(x => x.DeviceStatus).Name("Device status");
            Map(x => x.RTC_s).Name("radio link UTC time [s] inadequate");
            Map(x => x.Tamp2).Name("temperature of power amplifier #2 [C]");
            Map(x => x.Tamp1).Name("temperature of power amplifier #1 [C] not working");
            Map(x => x.U_3_3V).Name("digital section supply voltage [mV]");
            Map(x => x.U_3_3V_RF).Name("RF section supply voltage [mV]");
            Map(x => x.U_3_3V_RF_Amp).Name("power amplifier supply voltage [mV]");
        }
    }
}
