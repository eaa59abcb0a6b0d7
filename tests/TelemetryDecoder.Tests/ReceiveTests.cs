/*
 * Runs TNCMonitor and the window's Start/Stop button against real pseudo-terminals. PtyPair links
 * two ptys through socat: a SerialPort opens one end, and the test writes KISS frames into the
 * other, in pieces with pauses between them. The monitor must rebuild frames that arrive split
 * across reads or share a read, raise each good frame's information field, raise nothing for a bad
 * escape, and start receiving again after the port is closed and reopened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TelemetryDecoder.Views;
using Xunit;
using static TelemetryDecoder.Tests.TestSupport;

namespace TelemetryDecoder.Tests
{
    /// <summary>
    /// A pair of linked pseudo-terminals made by socat: the program opens one end as its serial
    /// port, and the test writes what a TNC would send into the other.
    /// </summary>
    internal sealed class PtyPair : IDisposable
    {
        /// <summary>
        /// socat process, the TNC side opened for writing, and a second handle on the program side.
        /// </summary>
        private readonly Process mSocat;
        private readonly FileStream mTnc;
        private readonly FileStream mKeepOpen;

        /// <summary>
        /// Each pair gets its own temporary folder, holding symlinks to the two ptys.
        /// </summary>
        public PtyPair()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            this.ProgramEnd = Path.Combine(dir, "program");
            var tncEnd = Path.Combine(dir, "tnc");
            // raw,echo=0 passes bytes through unchanged and without echo on both ends.
            this.mSocat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={this.ProgramEnd} pty,raw,echo=0,link={tncEnd}") { UseShellExecute = false });
            // socat makes the links asynchronously, so this waits for both to appear before they
            // are opened.
            Assert.True(Pump(() => File.Exists(this.ProgramEnd) && File.Exists(tncEnd)), "socat made no ptys");
            this.mTnc = new FileStream(tncEnd, FileMode.Open, FileAccess.Write);
            // Held open so that socat stays up while the program closes and reopens its end.
            this.mKeepOpen = new FileStream(this.ProgramEnd, FileMode.Open, FileAccess.Write);
        }

        public string ProgramEnd { get; }

        /// <summary>
        /// Each piece is flushed and followed by a 300 ms pause, so it arrives as a separate read
        /// on the program's end.
        /// </summary>
        public void Write(params byte[][] pieces)
        {
            foreach (var piece in pieces)
            {
                this.mTnc.Write(piece, 0, piece.Length);
                this.mTnc.Flush();
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// The file handles are closed before socat is killed.
        /// </summary>
        public void Dispose()
        {
            this.mTnc.Dispose();
            this.mKeepOpen.Dispose();
            this.mSocat.Kill();
        }
    }

    /// <summary>
    /// Mono opens a pty as a serial port only with stubs/modemlines.so preloaded, as the README's
    /// test command does.
    /// </summary>
    public class ReceiveTests
    {
        /// <summary>
        /// Opens the program end at 115200 8N1, collects every TelemetryReceived payload, and stops
        /// the monitor before the port is disposed.
        /// </summary>
        private static List<byte[]> Receive(Action<PtyPair> send)
        {
            var received = new List<byte[]>();
            using (var pty = new PtyPair())
            using (var port = new SerialPort(pty.ProgramEnd, 115200, Parity.None, 8, StopBits.One))
            {
                port.Open();
                var monitor = new TNCMonitor(port);
                // The handler locks the list, so adding to it cannot overlap the test's read of
                // it.
                monitor.TelemetryReceived += data => { lock (received) received.Add(data); };
                monitor.Start();
                send(pty);
                // Gives the monitor time to handle the last piece before Stop.
                Thread.Sleep(300);
                monitor.Stop();
            }
            return received;
        }

        [Fact]
        public void Monitor_RaisesTheInformationFieldOfAFrameWrittenInTwoPieces_AndNothingForABadEscape()
        {
            // The payload runs from B5 to C4, so it includes C0, which must be escaped on the
            // wire.
            var info = Packet(2, 16, 0xB5);
            var frame = KissFrame(info);
            // The first 20 bytes of a valid frame, then FESC followed by 00, which is an invalid
            // escape, then a closing FEND.
            var badEscape = KissFrame(Packet(2, 16)).Take(20).Concat(new byte[] { 0xDB, 0x00, 0xC0 }).ToArray();

            // The good frame is split after 10 bytes, so it arrives in two reads.
            var received = Receive(pty => pty.Write(frame.Take(10).ToArray(), frame.Skip(10).ToArray(), badEscape));

            // Without its opening FEND, the command byte and the closing FEND, the frame still
            // contains a FESC, which shows that escaping took place.
            Assert.Contains(frame.Skip(2).Take(frame.Length - 3), b => b == 0xDB);
            // Only the good frame's information field, header byte included, is raised; the bad
            // frame raises nothing.
            Assert.Equal(new[] { info }, received);
        }

        [Fact]
        public void Monitor_RaisesBothFramesWhenTheSecondStartsInTheFirstOnesChunk()
        {
            var first = KissFrame(Packet(2, 16));
            var second = KissFrame(Packet(1, 70));

            // The first write holds all of the first frame and 30 bytes of the second.
            var received = Receive(pty => pty.Write(first.Concat(second.Take(30)).ToArray(), second.Skip(30).ToArray()));

            Assert.Equal(new[] { Packet(2, 16), Packet(1, 70) }, received);
        }

        [Fact]
        public void OpenPort_GivesNullForAPortThatCannotOpen()
        {
            using (var window = new MainWindow())
            {
                // OpenPort returns null instead of throwing when the port cannot be opened.
                Assert.Null(Call(window, "OpenPort", "/dev/no-such-tty"));
            }
        }

        [Fact]
        public void StartAndStopButton_FollowsTheStateAndReceivesAgainAfterARestart()
        {
            using (var pty = new PtyPair())
            using (var window = new MainWindow())
            {
                window.Show();
                var button = Get<Button>(window, "mStartStopBtn");
                var ports = Get<ComboBox>(window, "mSerialPortsCmb");
                var thirdGrid = Get<DataGridView>(window, "mThirdFrameGrid");
                // Opening and immediately closing the pty checks that it can be opened as a serial
                // port here, and fails with a hint if not.
                using ((IDisposable)Call(window, "OpenPort", pty.ProgramEnd) ?? throw new Exception("the pty can't open: preload stubs/modemlines.so"))
                {
                }
                // The combo is pointed at the pty in place of the system's port list.
                ports.DataSource = new[] { pty.ProgramEnd };
                ports.SelectedIndex = 0;

                button.PerformClick();
                Assert.Equal("Stop", button.Text);
                // The port cannot be changed while receiving.
                Assert.False(ports.Enabled);
                // Switching language while running relabels the button with the Russian word for
                // Stop.
                Get<ToolStripMenuItem>(window, "rusMenuItem").PerformClick();
                Assert.Equal("Стоп", button.Text);
                pty.Write(KissFrame(Packet(2, 16)));
                // Pump keeps the message loop running until the decoded packet reaches the grid.
                Assert.True(Pump(() => thirdGrid.Rows.Count == 1));

                button.PerformClick();
                Assert.Equal("Старт", button.Text);
                Assert.True(ports.Enabled);
                // Stopping clears ComPort.
                Assert.Null(window.ComPort);

                button.PerformClick();
                // This payload counts from 7, so its bytes differ from the first packet's and it
                // is not refused as a repeat.
                pty.Write(KissFrame(Packet(2, 16, 7)));
                Assert.True(Pump(() => thirdGrid.Rows.Count == 2));
                // Stopping again closes the port before the window and the pty are disposed.
                button.PerformClick();
            }
        }
    }
}
