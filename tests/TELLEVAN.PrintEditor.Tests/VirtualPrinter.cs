using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZXing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELLEVAN.PrintEditor.Tests
{
    /// <summary>
    /// Reads back the pages that cups-pdf, the default printer, writes as job_N-title.pdf into ~/PDF.
    /// </summary>
    static class VirtualPrinter
    {
        static readonly string Folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        static int JobNumber(string file)
        {
            string name = Path.GetFileName(file);
            return int.Parse(name.Substring(4, name.IndexOf('-') - 4));
        }

        static List<string> Jobs()
        {
            return Directory.Exists(Folder) ? Directory.GetFiles(Folder, "job_*.pdf").OrderBy(JobNumber).ToList() : new List<string>();
        }

        /// <summary>Runs print and returns the PDFs of the jobs it sent, oldest first, once cups-pdf has written them all.</summary>
        public static List<string> Print(Action print, int jobs = 1)
        {
            int last = Jobs().Select(JobNumber).DefaultIfEmpty(0).Max();
            print();
            for (int i = 0; i < 300; i++)
            {
                var files = Jobs().Where(f => JobNumber(f) > last).ToList();
                if (files.Count >= jobs && files.All(f => File.ReadAllText(f).TrimEnd().EndsWith("%%EOF")))
                {
                    Assert.Equal(jobs, files.Count);
                    return files;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no PDF from the virtual printer");
        }

        public static string Text(string pdf)
        {
            return Run("pdftotext", "-layout " + pdf + " -");
        }

        /// <summary>The barcodes or QR codes that ZXing finds on the page rendered at 300 dpi, top to bottom.</summary>
        public static List<string> Codes(string pdf, BarcodeFormat format)
        {
            using (var bmp = Render(pdf, 300))
            {
                var reader = new BarcodeReader { AutoRotate = false };
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = new List<BarcodeFormat> { format };
                var results = reader.DecodeMultiple(bmp) ?? new Result[0];
                return results.OrderBy(r => r.ResultPoints.Min(p => p.Y)).Select(r => r.Text).ToList();
            }
        }

        static Bitmap Render(string pdf, int dpi)
        {
            string png = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(pdf));
            Run("pdftoppm", "-r " + dpi + " -png -singlefile " + pdf + " " + png);
            return new Bitmap(png + ".png");
        }

        /// <summary>The longest unbroken dark vertical run on the page, in page units (1/100 inch): a barcode's bar height.</summary>
        public static int TallestBar(string pdf)
        {
            using (var bmp = Render(pdf, 100))
            {
                int tallest = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0, run = 0; y < bmp.Height; y++)
                    {
                        run = bmp.GetPixel(x, y).GetBrightness() < 0.5f ? run + 1 : 0;
                        tallest = Math.Max(tallest, run);
                    }
                return tallest;
            }
        }

        static string Run(string tool, string args)
        {
            var psi = new ProcessStartInfo(tool, args) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
