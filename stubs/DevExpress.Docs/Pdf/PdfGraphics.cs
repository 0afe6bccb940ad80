// Stands in for DevExpress.Pdf.PdfGraphics and PdfStringFormat (DevExpress Office File API): drawing is recorded in world
// units and written onto a page by PDFsharp's XGraphics, scaled by 72 / dpi, with the origin at the page's top left.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace DevExpress.Pdf
{
    public class PdfStringFormat
    {
        public static PdfStringFormat GenericDefault => new PdfStringFormat();
    }

    public class PdfGraphics : IDisposable
    {
        private readonly List<Action<XGraphics, Stack<XGraphicsState>>> m_Operations = new List<Action<XGraphics, Stack<XGraphicsState>>>();

        static PdfGraphics()
        {
            FontFiles.Install();
        }

        internal PdfGraphics() { }

        /// <summary>Kept for callers; PDFsharp writes text without kerning.</summary>
        public bool UseKerning { get; set; }

        public void DrawImage(Bitmap bitmap, Rectangle bounds)
        {
            XImage image;
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                image = XImage.FromStream(new MemoryStream(stream.ToArray()));
            }
            m_Operations.Add((g, s) => g.DrawImage(image, bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

        public void DrawPolygon(Pen pen, PointF[] points)
        {
            var xpen = new XPen(XColor.FromArgb(pen.Color.ToArgb()), pen.Width);
            XPoint[] xpoints = points.Select(p => new XPoint(p.X, p.Y)).ToArray();
            m_Operations.Add((g, s) => g.DrawPolygon(xpen, xpoints));
        }

        public void DrawString(string text, Font font, SolidBrush brush, PointF location)
        {
            XFont xfont = ToXFont(font);
            var xbrush = new XSolidBrush(XColor.FromArgb(brush.Color.ToArgb()));
            m_Operations.Add((g, s) => g.DrawString(text, xfont, xbrush, location.X, location.Y, XStringFormats.TopLeft));
        }

        /// <summary>The size of the text in world units; font sizes count in world units too.</summary>
        public SizeF MeasureString(string text, Font font, PdfStringFormat format, double dpiX, double dpiY)
        {
            XGraphics measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
            XSize size = measure.MeasureString(text, ToXFont(font), XStringFormats.TopLeft);
            return new SizeF((float)size.Width, (float)size.Height);
        }

        public void SaveGraphicsState()
        {
            m_Operations.Add((g, s) => s.Push(g.Save()));
        }

        public void RestoreGraphicsState()
        {
            m_Operations.Add((g, s) => g.Restore(s.Pop()));
        }

        public void TranslateTransform(float dx, float dy)
        {
            m_Operations.Add((g, s) => g.TranslateTransform(dx, dy));
        }

        public void RotateTransform(float degrees)
        {
            m_Operations.Add((g, s) => g.RotateTransform(degrees));
        }

        public void AddToPageForeground(PdfPage page, float dpiX, float dpiY)
        {
            AddToPage(page, dpiX, dpiY, XGraphicsPdfPageOptions.Append);
        }

        public void AddToPageBackground(PdfPage page, float dpiX, float dpiY)
        {
            AddToPage(page, dpiX, dpiY, XGraphicsPdfPageOptions.Prepend);
        }

        private void AddToPage(PdfPage page, float dpiX, float dpiY, XGraphicsPdfPageOptions options)
        {
            var media = page.Inner.Elements.GetRectangle("/MediaBox");
            PdfRectangle crop = page.CropBox;
            using (XGraphics graphics = XGraphics.FromPdfPage(page.Inner, options))
            {
                // XGraphics starts at the media box's top left; the drawing starts at the visible area's.
                graphics.TranslateTransform(crop.Left - media.X1, media.Y2 - crop.Top);
                graphics.ScaleTransform(72.0 / dpiX, 72.0 / dpiY);
                var states = new Stack<XGraphicsState>();
                foreach (var operation in m_Operations)
                    operation(graphics, states);
            }
            page.OnChanged();
        }

        private static XFont ToXFont(Font font)
        {
            var style = (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            return new XFont(font.Name, font.SizeInPoints, style);
        }

        public void Dispose()
        {
            m_Operations.Clear();
        }

        /// <summary>Finds font files through fontconfig where PDFsharp has no access to Windows fonts.</summary>
        private sealed class FontFiles : IFontResolver
        {
            private static readonly object Lock = new object();

            public static void Install()
            {
                lock (Lock)
                {
                    if (Environment.OSVersion.Platform == PlatformID.Unix && null == GlobalFontSettings.FontResolver)
                        GlobalFontSettings.FontResolver = new FontFiles();
                }
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string pattern = familyName + ":style=" + (bold && italic ? "Bold Italic" : bold ? "Bold" : italic ? "Italic" : "Regular");
                var start = new ProcessStartInfo("fc-match", "-f %{file} \"" + pattern.Replace("\"", "") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                using (Process process = Process.Start(start))
                {
                    string file = process.StandardOutput.ReadToEnd().Trim();
                    process.WaitForExit();
                    return File.Exists(file) ? new FontResolverInfo(file) : null;
                }
            }

            public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
        }
    }
}
