/*
 * Drives the main window directly through reflection: its title and starting language, the
 * relabelling done by the three language menu items, port listing, and how DecodeTelemetry routes
 * each packet kind to its text box, grid and report. A packet's kind is its first byte: 0 is the
 * text beacon, 1 a second packet with a 70-byte payload, and 2 a third packet with a 16-byte
 * payload. A packet of any other header or length is dropped. Repeated second and third packets
 * are refused, while repeated beacons are kept.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelemetryDecoder.Core.Domain;
using TelemetryDecoder.Core.Domain.Dto;
using TelemetryDecoder.Views;
using Xunit;
using static TelemetryDecoder.Tests.TestSupport;

namespace TelemetryDecoder.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Header byte 0 followed by 30 ASCII characters, making 31 bytes in all.
        /// </summary>
        private static readonly byte[] Beacon = new byte[] { 0 }.Concat(Encoding.ASCII.GetBytes("CQ de XX0AAA QSL via XX9ZZZ k ")).ToArray();

        [Fact]
        public void Window_OpensWithVersionTitleAndEnglishLabels()
        {
            using (var window = new MainWindow())
            {
                // Showing the window and running the message loop creates the grids' handles,
                // which the header assertion below depends on.
                window.Show();
                Application.DoEvents();

                Assert.StartsWith("BraleRia-1 Telemetry Decoder (ver:", window.Text);
                // English is the checked language when the window opens.
                Assert.True(Get<ToolStripMenuItem>(window, "engMenuItem").Checked);
                Assert.Equal("Start", Get<Button>(window, "mStartStopBtn").Text);
                // The headers must outlive the grids' handles being made when the window shows.
                Assert.Equal("ERRORS", window.mSecondFrameGrid.Columns["DEVICE_ERRORS"].HeaderText);
                // mThirdFrameGrid is read by reflection, while mSecondFrameGrid is reachable
                // directly from the test.
                Assert.Equal("Device status", Get<DataGridView>(window, "mThirdFrameGrid").Columns["DeviceStatus"].HeaderText);
                // The columns, in display order, must follow SecondPacket's property declaration
                // order.
                Assert.Equal(typeof(SecondPacket).GetProperties().Select(p => p.Name),
                    window.mSecondFrameGrid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name));
            }
        }

        [Fact]
        public void LanguageItems_RelabelMenusButtonsAndHeaders()
        {
            using (var window = new MainWindow())
            {
                window.Show();
                var third = Get<DataGridView>(window, "mThirdFrameGrid");

                // Each language item unchecks the other items and relabels the button, menu items,
                // column headers and tooltips.
                Get<ToolStripMenuItem>(window, "rusMenuItem").PerformClick();
                Assert.False(Get<ToolStripMenuItem>(window, "engMenuItem").Checked);
                Assert.Equal("Старт", Get<Button>(window, "mStartStopBtn").Text);
                Assert.Equal("Сохранить", Get<ToolStripMenuItem>(window, "saveTelemetryMenuItem").Text);
                Assert.Equal("Ошибки", window.mSecondFrameGrid.Columns["DEVICE_ERRORS"].HeaderText);
                Assert.Equal("Часы БВК", window.mSecondFrameGrid.Columns["RTC_s"].ToolTipText);

                Get<ToolStripMenuItem>(window, "ukrMenuItem").PerformClick();
                Assert.False(Get<ToolStripMenuItem>(window, "rusMenuItem").Checked);
                Assert.Equal("Зберегти", Get<ToolStripMenuItem>(window, "saveTelemetryMenuItem").Text);
                Assert.Equal("Поточний стан пристрою", third.Columns["DeviceStatus"].HeaderText);

                // Returning to English must restore the English labels on a window that has
                // already been relabelled twice.
                Get<ToolStripMenuItem>(window, "engMenuItem").PerformClick();
                Assert.False(Get<ToolStripMenuItem>(window, "ukrMenuItem").Checked);
                Assert.Equal("Save", Get<ToolStripMenuItem>(window, "saveTelemetryMenuItem").Text);
                Assert.Equal("Device status", third.Columns["DeviceStatus"].HeaderText);
            }
        }

        [Fact]
        public void PortBox_ListsSerialPortsOnEnter()
        {
            using (var window = new MainWindow())
            {
                // The Enter handler is called directly, with the window as sender.
                Call(window, "OnPortsCmbxEnter", window, EventArgs.Empty);

                // The combo's DataSource is compared with GetPortNames as a sequence.
                Assert.Equal(SerialPort.GetPortNames(), Get<ComboBox>(window, "mSerialPortsCmb").DataSource);
            }
        }

        [Fact]
        public void DecodeTelemetry_SendsEachPacketKindToItsPlace()
        {
            using (var window = new MainWindow())
            {
                Call(window, "DecodeTelemetry", Beacon);
                Call(window, "DecodeTelemetry", Packet(1, 70));
                Call(window, "DecodeTelemetry", Packet(2, 16));

                // The text box shows the beacon without its header byte.
                Assert.Equal("CQ de XX0AAA QSL via XX9ZZZ k ", Get<TextBox>(window, "mFirstPackageTextBox").Text);
                // The payload counts up from 1, so bytes 1, 2, 3 give 0x030201.
                Assert.Equal(0x030201, window.mSecondFrameGrid.Rows[0].Cells["DEVICE_ERRORS"].Value);
                // Value is a boxed object, so the expected value has to be a ushort as well: a
                // boxed int 0x0201 would not compare equal.
                Assert.Equal((ushort)0x0201, Get<DataGridView>(window, "mThirdFrameGrid").Rows[0].Cells["DeviceStatus"].Value);
            }
        }

        [Fact]
        public void DecodeTelemetry_RefusesRepeatsAndDropsWrongHeadersOrLengths()
        {
            using (var window = new MainWindow())
            {
                // After the accepted packets and their repeats come four that are dropped: header
                // 0 with 29 bytes instead of the beacon's 30, header 1 with 69 instead of 70,
                // header 2 with 17 instead of 16, and the unknown header 3.
                foreach (var bytes in new[] { Beacon, Beacon, Packet(1, 70), Packet(1, 70), Packet(1, 70, 2), Packet(2, 16), Packet(2, 16),
                    Packet(0, 29), Packet(1, 69), Packet(2, 17), Packet(3, 16) })
                {
                    Call(window, "DecodeTelemetry", bytes);
                }

                // mReport is the ReportDto that is later serialized into the mail.
                var report = Get<ReportDto>(window, "mReport");
                // The beacon is kept with its header byte; the others without it.
                Assert.Equal(new[] { Beacon, Beacon }, report.FirstPackets.Select(p => p.Data));
                // The repeated Packet(1, 70) is refused, while the copy counting from 2 has
                // different bytes and is kept.
                Assert.Equal(new[] { Packet(1, 70).Skip(1), Packet(1, 70, 2).Skip(1) }, report.SecondPackets.Select(p => p.Data));
                Assert.Equal(new[] { Packet(2, 16).Skip(1) }, report.ThirdPackets.Select(p => p.Data));
                // The grids hold the same packets as the report.
                Assert.Equal(new[] { 0x030201, 0x040302 }, Get<BindingList<SecondPacket>>(window, "mSecondPackets").Select(p => p.DEVICE_ERRORS));
                // The repeated third packet is refused, leaving one row.
                Assert.Single(Get<BindingList<ThirdPacket>>(window, "mThirdPackets"));
            }
        }
    }
}
