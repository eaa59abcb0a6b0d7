using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The window tests share one display and Mono's one WinForms message queue.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelemetryDecoder.Tests
{
    /// <summary>
    /// Reaches the window's private members, as its own events do, and builds test frames.
    /// </summary>
    internal static class TestSupport
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            return type.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        /// <summary>
        /// Runs the window's message loop until the condition holds or five seconds pass.
        /// </summary>
        public static bool Pump(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// A packet of the given header whose payload is count bytes counting up from first.
        /// </summary>
        public static byte[] Packet(byte header, int count, byte first = 1)
        {
            return new[] { header }.Concat(Enumerable.Range(first, count).Select(i => (byte)i)).ToArray();
        }

        /// <summary>
        /// A KISS data frame holding an AX.25 UI frame from XX0AAA to CQ with the given
        /// information field, FEND and FESC escaped.
        /// </summary>
        public static byte[] KissFrame(byte[] info)
        {
            var ax25 = new byte[] { 0x86, 0xA2, 0x40, 0x40, 0x40, 0x40, 0xE0, 0xB0, 0xB0, 0x60, 0x82, 0x82, 0x82, 0x61, 0x03, 0xF0 }
                .Concat(info);
            var escaped = ax25.SelectMany(b => b == 0xC0 ? new byte[] { 0xDB, 0xDC } : b == 0xDB ? new byte[] { 0xDB, 0xDD } : new[] { b });
            return new byte[] { 0xC0, 0x00 }.Concat(escaped).Concat(new byte[] { 0xC0 }).ToArray();
        }
    }
}
