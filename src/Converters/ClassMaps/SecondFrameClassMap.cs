/*
 * Tells CsvHelper how SecondPacket records map to CSV columns. Each Map call binds one property to
 * the exact header text given in Name, and CsvHelper numbers the columns in the order the calls
 * are made, so moving a line also moves its column.
 */
using System.Linq;
using CsvHelper.Configuration;
using TelemetryDecoder.Core.Domain;

namespace TelemetryDecoder.Converters.ClassMaps
{
    internal sealed class SecondFrameClassMap : ClassMap<SecondPacket>
    {
        public SecondFrameClassMap()
        {
            Map(x => x.DEVICE_ERRORS).Name("ERRORS");
            Map(x => x.SS256).Name("Time (SS256)");
            Map(x => x.RTC_s).Name("Time (UTC) [s]");
            Map(x => x.SAT_MODE).Name("Sat mode");
            Map(x => x.SUBMODE).Name("Sat sub mode");
            Map(x => x.MagTl_X).Name("analog magnetometer, x-axis [nTl]");
            Map(x => x.MagTl_Y).Name("analog magnetometer, y-axis [nTl]");
            Map(x => x.MagTl_Z).Name("analog magnetometer, z-axis [nTl]");
            Map(x => x.GYRO_X_mdps).Name("analog gyroscope, x-axis [mdps]");
            Map(x => x.GYRO_Y_mdps).Name("analog gyroscope, y-axis [mdps]");
            Map(x => x.GYRO_Z_mdps).Name("analog gyroscope, z-axis [mdps]");
            // This header contains a comma, so with a comma delimiter CsvHelper writes it quoted;
            // a reader that matches columns by name must use the text without the quotes.
            Map(x => x.MUX_I3_3).Name("amperage consumption of 3,3 V chain [mA]");
            Map(x => x.MUX_I5_0).Name("amperage consumption of 5,0 V chain [mA]");
            Map(x => x.ADS1248_Tmp_C).Name("temperature ADC ADS1248 (Board) [C]");
            Map(x => x.Charge).Name("total charge [%]");
            Map(x => x.ChargeCaluculated).Name("total charge (calculated) [%]");
            // Suffix words such as not working, not set or inadequate are part of the header text,
            // so changing them changes the column name that readers of existing files look up.
            Map(x => x.EAB1).Name("energy of battery #1 [J] not working");
            Map(x => x.EAB2).Name("energy of battery #2 [J] not working");
            Map(x => x.EAB3).Name("energy of battery #3 [J] not working");
            Map(x => x.V_ACB).Name("main bus voltage [mV]");
            Map(x => x.CAB1).Name("current of battery #1 [mA]");
            Map(x => x.CAB2).Name("current of battery #2 [mA]");
            Map(x => x.CAB3).Name("current of battery #3 [mA]");
            Map(x => x.C_from_SB_all).Name("current from solar battery coverter [mA]");
            Map(x => x.C_Load_all).Name("total current [mA]");
            // The degree sign is outside ASCII, so the writer's encoding must be able to hold it
            // for this header to come out as written.
            Map(x => x.T_AB1).Name("temperature of battery #1 [°C] not working");
            Map(x => x.T_AB2).Name("temperature of battery #2 [°C] not set");
            Map(x => x.T_AB3).Name("temperature of battery #3 [°C] not set");
            Map(x => x.P_SBX).Name("capasity of solar panel #1 [mW] inadequate");
            Map(x => x.P_SBY).Name("capasity of solar panel #2 [mW] inadequate");
            Map(x => x.P_SBZ).Name("capasity of solar panel #3 [mW] inadequate");
        }
    }
}
