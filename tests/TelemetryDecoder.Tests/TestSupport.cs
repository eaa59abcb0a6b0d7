using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TelemetryDecoder.Protocols;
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
        /// information field, built by the program's own AX25Imp and KISSImp.
        /// </summary>
        public static byte[] KissFrame(byte[] info)
        {
            var address = AX25Imp.CreateAddressV2(new AX25Imp.subaddr("CQ", 0), new AX25Imp.subaddr("XX0AAA", 0), 1);
            var frame = AX25Imp.CreateFrame(address, (byte)address.Length, info, (ushort)info.Length, AX25Imp.UI_CONTROL, AX25Imp.PID_NO_L3);
            return KISSImp.WrapFrameIntoKiss(ref frame, KISSImp.DEFAULT_COMMAND);
        }
    }
}
