using System;
using System.Windows.Forms;
using log4net.Config;
using TelemetryDecoder.Views;

namespace TelemetryDecoder
{
    internal static class Program
    {
        /// <summary>
        /// The loggers of TNCMonitor, AX25Imp and KISSImp write to the console.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            BasicConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
