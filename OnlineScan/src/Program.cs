using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using OnlineScan.DI.EntryPoints;
using System.Globalization;
using System.Threading;

namespace OnlineScan {
    static class Program {
        private const String TiffExtension = ".tiff";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // Unlike args, this array also holds the executable path as its first element.
            var arguments = Environment.GetCommandLineArgs();

            // Set before any form or message box is created, so later UI and formatting use
            // Slovak.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sk-SK");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("sk-SK");

            // Accept exactly one argument besides /32BitHost: an existing file whose extension is
            // .TIFF-SCAN in any letter case. The same name must also appear in the full command line.
            if (args == null || args.Count(m => m != "/32BitHost") != 1
                 || !File.Exists(args[0])
                 || !".TIFF-SCAN".ToUpper().Equals(Path.GetExtension(args[0]).ToUpper())
                 || String.IsNullOrEmpty(arguments.Where(m => m.ToUpper().EndsWith(".TIFF-SCAN")).FirstOrDefault())
                 || !File.Exists(arguments.Where(m => m.ToUpper().EndsWith(".TIFF-SCAN")).FirstOrDefault())) {
                MessageBox.Show("Aplikácia musí by\u0165 otvorená súborom TIFF-SCAN.", "Nepovolené použitie aplikácie.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (args.Contains("/32BitHost")) {
                // Run in 32-bit host
                X86HostEntryPoint.Run(args);
            } else {
                WinFormsEntryPoint.Run(args);
                return;
            }
        }
    }
}
