using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace OnlineScan.DI.EntryPoints {
    /// <summary>
    /// Opens the main window with every page of the scan, one picture a page.
    /// </summary>
    static class WinFormsEntryPoint {
        public static void Run(string[] args) {
            var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (var page in ScanPages.Read(args[0])) {
                pages.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize });
            }
            var form = new Form { Text = Path.GetFileName(args[0]) };
            form.Controls.Add(pages);
            Application.Run(form);
        }
    }

    /// <summary>
    /// Stand-in: no 32-bit host can run here, so the window opens in this process.
    /// </summary>
    static class X86HostEntryPoint {
        public static void Run(string[] args) => WinFormsEntryPoint.Run(args);
    }

    /// <summary>
    /// Prints the size of every page of each scan.
    /// </summary>
    public static class ConsoleEntryPoint {
        public static void Run(string[] args) {
            foreach (var file in args) {
                var pages = ScanPages.Read(file);
                for (int i = 0; i < pages.Length; i++) {
                    Console.WriteLine("{0} {1}/{2}: {3} x {4}", Path.GetFileName(file), i + 1, pages.Length, pages[i].Width, pages[i].Height);
                }
            }
        }
    }

    static class ScanPages {
        /// <summary>
        /// Each page of the TIFF file, in order.
        /// </summary>
        public static Bitmap[] Read(string path) {
            using (var image = Image.FromFile(path)) {
                var pages = new Bitmap[image.GetFrameCount(FrameDimension.Page)];
                for (int i = 0; i < pages.Length; i++) {
                    image.SelectActiveFrame(FrameDimension.Page, i);
                    pages[i] = new Bitmap(image);
                }
                return pages;
            }
        }
    }
}
