/*
 * Decodes one second and one third packet, starts a Python SMTP server script that saves each
 * received message as an .eml file in a fresh folder, and sends the window's report to it. The
 * saved message's base64 attachment is then decoded and deserialized as a ReportDto and compared
 * with the packets sent. A last send, made after the server has been killed, must return false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Serialization;
using TelemetryDecoder.Core.Domain.Dto;
using TelemetryDecoder.Views;
using Xunit;
using static TelemetryDecoder.Tests.TestSupport;

namespace TelemetryDecoder.Tests
{
    /// <summary>
    /// The test's config (App.config) points the mail settings at localhost, where stubs/smtp.py
    /// listens.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// The report stream is built first and handed to SendMail; Result blocks until the
        /// returned task finishes.
        /// </summary>
        private static bool Send(MainWindow window)
        {
            var report = (Stream)Call(window, "WriteRecordsToMemoryStream");
            return ((Task<bool>)Call(window, "SendMail", report, "report_test.xml")).Result;
        }

        [Fact]
        public void SendMail_DeliversTheReportAsXml_AndFailsWithNoServer()
        {
            // A new folder name on each run, so Single() later sees only this run's mail.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (var window = new MainWindow())
            {
                Call(window, "DecodeTelemetry", Packet(1, 70));
                Call(window, "DecodeTelemetry", Packet(2, 16));
                // Standard output is redirected so that the test can read the server's status
                // lines in order.
                var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"{RepoRoot}/stubs/smtp.py {folder}") { UseShellExecute = false, RedirectStandardOutput = true });
                try
                {
                    // Reading this first line waits until the server is ready, so the send cannot
                    // reach a port with no listener yet.
                    Assert.StartsWith("mail stand-in", server.StandardOutput.ReadLine());
                    Assert.True(Send(window));
                    // The server's next line reports the login it received.
                    Assert.Equal("login test.sender", server.StandardOutput.ReadLine());
                }
                finally
                {
                    // In finally, so the server process does not outlive a failed assertion.
                    server.Kill();
                    server.WaitForExit();
                }

                var mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
                // Captures the base64 body that follows the attachment's filename header and a
                // blank line, up to the first character that is not base64 or a line break.
                var attachment = Regex.Match(mail, @"filename=report_test\.xml\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)").Groups[1].Value;
                var report = (ReportDto)new XmlSerializer(typeof(ReportDto)).Deserialize(new MemoryStream(Convert.FromBase64String(attachment)));
                // The report holds payloads without their header byte, hence Skip(1).
                Assert.Equal(new[] { Packet(1, 70).Skip(1) }, report.SecondPackets.Select(p => p.Data));
                Assert.Equal(new[] { Packet(2, 16).Skip(1) }, report.ThirdPackets.Select(p => p.Data));
                // With no server listening, SendMail's task still completes, but with false.
                Assert.False(Send(window));
            }
        }
    }
}
