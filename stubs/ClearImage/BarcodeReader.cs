// Stand-in for Inlite ClearImage .NET (namespace Inlite.ClearImageNet): BarcodeReader, Barcode and
// BarcodeType. Reading hands on to ZXing.Net; a PDF page is first rendered with pdftoppm
// (poppler-utils), other files are read as images (a page of a multi-page TIFF is its frame).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ZXing;

namespace Inlite.ClearImageNet
{
    public enum BarcodeType
    {
        Unknown, Code39, Code128, Interleaved2of5, Codabar, Code93, Ean13, Ean8, UpcA, UpcE
    }

    public class Barcode
    {
        public BarcodeType Type { get; set; }
        public string Text { get; set; }
        public Rectangle Rectangle { get; set; }
    }

    public class BarcodeReader : IDisposable
    {
        static readonly Dictionary<BarcodeFormat, BarcodeType> Types = new Dictionary<BarcodeFormat, BarcodeType>
        {
            [BarcodeFormat.CODE_39] = BarcodeType.Code39, [BarcodeFormat.CODE_128] = BarcodeType.Code128,
            [BarcodeFormat.ITF] = BarcodeType.Interleaved2of5, [BarcodeFormat.CODABAR] = BarcodeType.Codabar,
            [BarcodeFormat.CODE_93] = BarcodeType.Code93, [BarcodeFormat.EAN_13] = BarcodeType.Ean13,
            [BarcodeFormat.EAN_8] = BarcodeType.Ean8, [BarcodeFormat.UPC_A] = BarcodeType.UpcA, [BarcodeFormat.UPC_E] = BarcodeType.UpcE,
        };

        /// <summary>Looks for every 1D symbology.</summary>
        public bool Auto1D { get; set; }

        /// <summary>Reads the barcodes on one page (1-based) of a PDF or image file.</summary>
        public Barcode[] Read(string file, int page)
        {
            if (!File.Exists(file)) throw new FileNotFoundException("file not found", file);
            if (!Auto1D) return new Barcode[0];
            using (Bitmap image = LoadPage(file, page))
            {
                var reader = new ZXing.BarcodeReader { AutoRotate = true };
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = Types.Keys.ToList();
                Result[] results = reader.DecodeMultiple(image) ?? new Result[0];
                return results.Select(r => new Barcode
                {
                    Type = Types[r.BarcodeFormat],
                    Text = r.Text,
                    Rectangle = Bounds(r.ResultPoints),
                }).ToArray();
            }
        }

        static Rectangle Bounds(ResultPoint[] points)
        {
            if (points == null || points.Length == 0) return Rectangle.Empty;
            int left = (int)points.Min(p => p.X), top = (int)points.Min(p => p.Y);
            return new Rectangle(left, top, (int)points.Max(p => p.X) - left, (int)points.Max(p => p.Y) - top);
        }

        static Bitmap LoadPage(string file, int page)
        {
            if (!".pdf".Equals(Path.GetExtension(file), StringComparison.OrdinalIgnoreCase))
            {
                using (var image = Image.FromFile(file))
                {
                    if (page > 1) image.SelectActiveFrame(FrameDimension.Page, page - 1);
                    return new Bitmap(image);
                }
            }
            string prefix = Path.Combine(Path.GetTempPath(), "ci" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("pdftoppm", string.Format("-f {0} -l {0} -r 200 -gray -png -singlefile \"{1}\" \"{2}\"", page, file, prefix))
            {
                UseShellExecute = false, RedirectStandardError = true, CreateNoWindow = true,
            };
            using (Process p = Process.Start(start))
            {
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("page " + page + " of " + file + " cannot be rendered: " + error);
            }
            try
            {
                using (var image = Image.FromFile(prefix + ".png")) return new Bitmap(image);
            }
            finally { File.Delete(prefix + ".png"); }
        }

        public void Dispose() { }
    }
}
