// Stand-in for EvoPdf's PdfConverter and ImgConverter (HTML page to PDF or picture): the page is
// rendered by the programs wkhtmltopdf and wkhtmltoimage (Debian package wkhtmltopdf), started with
// the converter's page size, margins, JavaScript, link and JPEG settings. No licence key is needed.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace EvoPdf
{
    public enum PdfCompressionLevel
    {
        NoCompression = 0,
        Normal = 1,
        Better = 2,
        Best = 3
    }

    /// <summary>A page size in points (1/72 inch).</summary>
    public class PdfPageSize
    {
        public float Width { get; }
        public float Height { get; }

        public PdfPageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public static PdfPageSize A4 => new PdfPageSize(595f, 842f);
    }

    public class PdfDocumentOptions
    {
        public PdfPageSize PdfPageSize { get; set; } = PdfPageSize.A4;
        public PdfCompressionLevel PdfCompressionLevel { get; set; } = PdfCompressionLevel.Normal;
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public bool EmbedFonts { get; set; }
        public bool JpegCompressionEnabled { get; set; } = true;
        /// <summary>0 (best quality) to 100 (smallest).</summary>
        public int JpegCompressionLevel { get; set; } = 10;
        public bool AutoSizePdfPage { get; set; } = true;
        public bool LiveUrlsEnabled { get; set; } = true;
        public bool AvoidImageBreak { get; set; }
    }

    public abstract class HtmlConverter
    {
        /// <summary>Seconds a page may take to render.</summary>
        private const int NavigationTimeout = 120;
        protected readonly int HtmlViewerWidth;
        protected readonly int HtmlViewerHeight;
        public string LicenseKey { get; set; }
        public bool JavaScriptEnabled { get; set; } = true;

        protected HtmlConverter(int htmlViewerWidth, int htmlViewerHeight)
        {
            HtmlViewerWidth = htmlViewerWidth;
            HtmlViewerHeight = htmlViewerHeight;
        }

        protected static string Number(double value) => value.ToString("0.###", CultureInfo.InvariantCulture);

        protected void Run(string program, StringBuilder arguments, string url, string outputFile)
        {
            if (!JavaScriptEnabled)
                arguments.Append(" --disable-javascript");
            arguments.Append(" \"").Append(url.Replace("\"", "%22")).Append("\" \"").Append(outputFile).Append('"');

            var start = new ProcessStartInfo(program, arguments.ToString())
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            // Qt renders without a display.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                start.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";

            if (File.Exists(outputFile))
                File.Delete(outputFile);
            Process process;
            try
            {
                process = Process.Start(start);
            }
            catch (Win32Exception e)
            {
                throw new Exception($"Could not start {program} (Debian package wkhtmltopdf): {e.Message}", e);
            }
            using (process)
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(NavigationTimeout * 1000))
                {
                    try { process.Kill(); } catch (InvalidOperationException) { }
                    throw new Exception($"Conversion of {url} timed out after {NavigationTimeout} s.");
                }
                process.WaitForExit();
                // wkhtmltopdf ends with 1 when only some page resources failed; the file is then still written.
                if (!File.Exists(outputFile) || new FileInfo(outputFile).Length == 0)
                    throw new Exception($"Conversion of {url} failed ({process.ExitCode}): {error.Result.Trim()}");
            }
        }
    }

    public class PdfConverter : HtmlConverter
    {
        private const double MillimetresPerPoint = 25.4 / 72;

        public PdfDocumentOptions PdfDocumentOptions { get; } = new PdfDocumentOptions();

        public PdfConverter(int htmlViewerWidth, int htmlViewerHeight) : base(htmlViewerWidth, htmlViewerHeight)
        {
        }

        public void SavePdfFromUrlToFile(string url, string outputFile)
        {
            var options = PdfDocumentOptions;
            var arguments = new StringBuilder("--quiet");
            arguments.Append(" --page-width ").Append(Number(options.PdfPageSize.Width * MillimetresPerPoint)).Append("mm");
            arguments.Append(" --page-height ").Append(Number(options.PdfPageSize.Height * MillimetresPerPoint)).Append("mm");
            arguments.Append(" -T ").Append(Number(options.TopMargin * MillimetresPerPoint)).Append("mm");
            arguments.Append(" -B ").Append(Number(options.BottomMargin * MillimetresPerPoint)).Append("mm");
            arguments.Append(" -L ").Append(Number(options.LeftMargin * MillimetresPerPoint)).Append("mm");
            arguments.Append(" -R ").Append(Number(options.RightMargin * MillimetresPerPoint)).Append("mm");
            if (HtmlViewerWidth > 0)
                arguments.Append(" --viewport-size ").Append(HtmlViewerWidth).Append('x').Append(HtmlViewerHeight > 0 ? HtmlViewerHeight : 768);
            if (options.PdfCompressionLevel == PdfCompressionLevel.NoCompression)
                arguments.Append(" --no-pdf-compression");
            arguments.Append(" --image-quality ").Append(options.JpegCompressionEnabled ? Math.Max(1, 100 - options.JpegCompressionLevel) : 100);
            if (!options.LiveUrlsEnabled)
                arguments.Append(" --disable-external-links --disable-internal-links");
            Run("wkhtmltopdf", arguments, url, outputFile);
        }
    }

    public class ImgConverter : HtmlConverter
    {
        public ImgConverter(int htmlViewerWidth, int htmlViewerHeight) : base(htmlViewerWidth, htmlViewerHeight)
        {
        }

        public void SaveImageFromUrlToFile(string url, ImageFormat imageFormat, string outputFile)
        {
            var format = imageFormat.Equals(ImageFormat.Jpeg) ? "jpg" : imageFormat.Equals(ImageFormat.Bmp) ? "bmp" : "png";
            var arguments = new StringBuilder("--quiet --format ").Append(format);
            if (HtmlViewerWidth > 0)
                arguments.Append(" --width ").Append(HtmlViewerWidth);
            if (HtmlViewerHeight > 0)
                arguments.Append(" --height ").Append(HtmlViewerHeight);
            Run("wkhtmltoimage", arguments, url, outputFile);
        }
    }
}
