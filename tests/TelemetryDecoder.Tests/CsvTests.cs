/*
 * Feeds the window two distinct second packets and one third packet, then writes each grid's list
 * through the static SaveCsv with that grid's class map. The files should hold a sep=, line, a
 * header line built from the map's names, and one row per packet.
 */
using System.Collections;
using System.IO;
using System.Linq;
using CsvHelper.Configuration;
using TelemetryDecoder.Views;
using Xunit;
using static TelemetryDecoder.Tests.TestSupport;

namespace TelemetryDecoder.Tests
{
    public class CsvTests
    {
        [Fact]
        public void SaveCsv_WritesSeparatorLineClassMapHeadersAndOneRowPerPacket()
        {
            using (var window = new MainWindow())
            {
                // These two payloads count up from 1 and from 9, so their bytes differ and the
                // report's duplicate check keeps both.
                Call(window, "DecodeTelemetry", Packet(1, 70));
                Call(window, "DecodeTelemetry", Packet(1, 70, 9));
                Call(window, "DecodeTelemetry", Packet(2, 16));
                var path = Path.GetTempFileName();

                // SaveCsv is static, so it is invoked on the type. The second call overwrites the
                // same temporary file, which is why each result is read right after its own call.
                Call(typeof(MainWindow), "SaveCsv", path, Get<IEnumerable>(window, "mSecondPackets"), Get<ClassMap>(window, "mSecondPacketClassMap"));
                var second = File.ReadAllLines(path);
                Call(typeof(MainWindow), "SaveCsv", path, Get<IEnumerable>(window, "mThirdPackets"), Get<ClassMap>(window, "mThirdPacketClassMap"));
                var third = File.ReadAllLines(path);
                File.Delete(path);

                // Four lines: the separator line, the header line and one row for each of the two
                // second packets.
                Assert.Equal(4, second.Length);
                Assert.Equal("sep=,", second[0]);
                Assert.StartsWith("ERRORS,Time (SS256),Time (UTC) [s],Sat mode,Sat sub mode,\"analog magnetometer, x-axis [nTl]\",", second[1]);
                // The first column is DEVICE_ERRORS: bytes 1, 2, 3 give 0x030201 = 197121, and
                // bytes 9, 10, 11 give 0x0B0A09 = 723465.
                Assert.Equal(new[] { "197121", "723465" }, second.Skip(2).Select(row => row.Split(',')[0]));
                Assert.Equal(new[] { "sep=,", "Device status,radio link UTC time [s] inadequate,temperature of power amplifier #2 [C],temperature of power amplifier #1 [C] not working,"
                    + "digital section supply voltage [mV],RF section supply voltage [mV],power amplifier supply voltage [mV]" }, third.Take(2));
                // Three lines: separator, header and the one third packet.
                Assert.Equal(3, third.Length);
            }
        }
    }
}
