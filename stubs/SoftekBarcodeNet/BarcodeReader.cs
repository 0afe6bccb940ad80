// Stand-in for the Softek barcode reader SoftekBarcodeNet.BarcodeReader: the reader's settings,
// its XML settings file and its 1-based result accessors, with the reading handed on to ZXing.Net.
// The reader needs no licence key; settings ZXing has no counterpart for are kept but not used.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using ZXing;

namespace SoftekBarcodeNet
{
    public class BarcodeReader : IDisposable
    {
        private readonly List<Result> m_Results = new List<Result>();
        private readonly List<Rectangle> m_Rectangles = new List<Rectangle>();
        private int m_LastError;

        /// <summary>The folder of the native reader libraries: none are needed here.</summary>
        public BarcodeReader(string path)
        {
        }

        public string LicenseKey { get; set; }

        public bool ReadCode128 { get; set; } = true;
        public bool ReadCode39 { get; set; } = true;
        public bool ReadCode25 { get; set; }
        public bool ReadCode25ni { get; set; }
        public bool ReadCode93 { get; set; }
        public bool ReadEAN13 { get; set; }
        public bool ReadEAN8 { get; set; }
        public bool ReadUPCA { get; set; }
        public bool ReadUPCE { get; set; }
        public bool ReadPDF417 { get; set; }
        public bool ReadMicroPDF417 { get; set; }
        public bool ReadCodabar { get; set; }
        public bool ReadDataMatrix { get; set; }
        public bool ReadDatabar { get; set; }
        public bool ReadQRCode { get; set; }
        public bool ReadPatchCodes { get; set; }
        public bool ReadShortCode128 { get; set; }
        public bool ReadNumeric { get; set; }
        public int DatabarOptions { get; set; }
        public bool MultipleRead { get; set; } = true;
        public int NoiseReduction { get; set; }
        public int QuietZoneSize { get; set; }
        public int LineJump { get; set; } = 1;
        public int ScanDirection { get; set; } = 15;
        public int DeskewMode { get; set; }
        public int ColorProcessingLevel { get; set; }
        public int ColorThreshold { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; } = 999;
        public int MinOccurrence { get; set; }
        public int PrefOccurrence { get; set; }
        public int PdfImageExtractOptions { get; set; }
        public int PdfImageRasterOptions { get; set; }
        public bool ExtendedCode39 { get; set; }
        public int ShowCodabarStartStop { get; set; }
        public bool Code25Checksum { get; set; }
        public bool Code39Checksum { get; set; }
        public bool Code39NeedStartStop { get; set; } = true;
        public int ShortCode128MinLength { get; set; }
        public bool ConvertUPCEToEAN13 { get; set; }
        public bool Despeckle { get; set; }
        public int MinSpaceBarWidth { get; set; }
        public bool MedianFilter { get; set; }
        public bool UseOverSampling { get; set; }
        public int GammaCorrection { get; set; }
        public int TimeOut { get; set; }
        public int MaxBarcodesPerPage { get; set; }
        public bool UseFastScan { get; set; }
        public bool BarcodesAtTopOfPage { get; set; }
        public bool SkewedLinear { get; set; }
        public bool SkewedDatamatrix { get; set; }
        public int SkewTolerance { get; set; }
        public int SkewLineJump { get; set; }
        public string Pattern { get; set; } = string.Empty;
        public int Encoding { get; set; }
        public bool ShowCheckDigit { get; set; }
        public bool AllowDuplicateValues { get; set; } = true;
        public int ReportUnreadBarcodes { get; set; }
        public bool ErrorCorrection { get; set; }
        public int FastScanLineJump { get; set; }
        public int MinSeparation { get; set; }
        public int PageNo { get; set; }
        public bool Photometric { get; set; }

        private List<BarcodeFormat> Formats()
        {
            var formats = new List<BarcodeFormat>();
            if (ReadCode128 || ReadShortCode128) formats.Add(BarcodeFormat.CODE_128);
            if (ReadCode39) formats.Add(BarcodeFormat.CODE_39);
            if (ReadCode25) formats.Add(BarcodeFormat.ITF);
            if (ReadCode93) formats.Add(BarcodeFormat.CODE_93);
            if (ReadEAN13) formats.Add(BarcodeFormat.EAN_13);
            if (ReadEAN8) formats.Add(BarcodeFormat.EAN_8);
            if (ReadUPCA) formats.Add(BarcodeFormat.UPC_A);
            if (ReadUPCE) formats.Add(BarcodeFormat.UPC_E);
            if (ReadPDF417) formats.Add(BarcodeFormat.PDF_417);
            if (ReadCodabar) formats.Add(BarcodeFormat.CODABAR);
            if (ReadDataMatrix) formats.Add(BarcodeFormat.DATA_MATRIX);
            if (ReadDatabar) { formats.Add(BarcodeFormat.RSS_14); formats.Add(BarcodeFormat.RSS_EXPANDED); }
            if (ReadQRCode) formats.Add(BarcodeFormat.QR_CODE);
            return formats;
        }

        /// <summary>Reads the codes of one image; returns their count (negative on an error).</summary>
        public int ScanBarCodeFromBitmap(Bitmap bitmap)
        {
            m_Results.Clear();
            m_Rectangles.Clear();
            m_LastError = 0;
            var formats = Formats();
            if (formats.Count == 0)
                return 0;

            // Each look takes a new reader: ZXing's reader, asked again with TryHarder set, found fewer codes on the page than a new one.
            ZXing.BarcodeReader Reader(bool tryHarder) => new ZXing.BarcodeReader
            {
                AutoRotate = (ScanDirection & ~1) != 0 || SkewedLinear || SkewedDatamatrix,
                TryInverted = Photometric,
                Options =
                {
                    PossibleFormats = formats,
                    TryHarder = tryHarder,
                    AssumeCode39CheckDigit = Code39Checksum,
                    UseCode39ExtendedMode = ExtendedCode39,
                    ReturnCodabarStartEnd = ShowCodabarStartStop != 0,
                },
            };

            Result[] results;
            try
            {
                results = Decode(Reader(!UseFastScan), bitmap);
                // A fast scan looks only near the middle of the page: when it finds fewer codes than asked for, look over the whole page.
                if (UseFastScan && (MaxBarcodesPerPage <= 0 || results.Length < MaxBarcodesPerPage))
                    results = Decode(Reader(true), bitmap);
            }
            catch (Exception)
            {
                m_LastError = -1;
                return -1;
            }

            Regex pattern = string.IsNullOrEmpty(Pattern) ? null : new Regex(Pattern);
            foreach (var result in results)
            {
                var text = result.Text ?? string.Empty;
                if (text.Length < MinLength || (MaxLength > 0 && text.Length > MaxLength))
                    continue;
                if (result.BarcodeFormat == BarcodeFormat.CODE_128 && ReadShortCode128 && !ReadCode128 && text.Length > 6)
                    continue;
                if (pattern != null && !pattern.IsMatch(text))
                    continue;
                if (!AllowDuplicateValues && m_Results.Any(r => r.Text == text))
                    continue;
                if (BarcodesAtTopOfPage && Bounds(result).Top > bitmap.Height / 2)
                    continue;
                m_Results.Add(result);
                m_Rectangles.Add(BarsHeight(bitmap, Bounds(result)));
                if (MaxBarcodesPerPage > 0 && m_Results.Count >= MaxBarcodesPerPage)
                    break;
            }
            return m_Results.Count;
        }

        private Result[] Decode(ZXing.BarcodeReader reader, Bitmap bitmap) => MultipleRead || MaxBarcodesPerPage != 1
            ? reader.DecodeMultiple(bitmap) ?? new Result[0]
            : new[] { reader.Decode(bitmap) }.Where(r => r != null).ToArray();

        private Result Get(int index) => index >= 1 && index <= m_Results.Count ? m_Results[index - 1] : throw new ArgumentOutOfRangeException(nameof(index));

        public string GetBarString(int index) => Get(index).Text;

        public string GetBarStringType(int index)
        {
            switch (Get(index).BarcodeFormat)
            {
                case BarcodeFormat.CODE_128: return "CODE128";
                case BarcodeFormat.CODE_39: return "CODE39";
                case BarcodeFormat.CODE_93: return "CODE93";
                case BarcodeFormat.ITF: return "CODE25";
                case BarcodeFormat.EAN_13: return "EAN13";
                case BarcodeFormat.EAN_8: return "EAN8";
                case BarcodeFormat.UPC_A: return "UPCA";
                case BarcodeFormat.UPC_E: return "UPCE";
                case BarcodeFormat.PDF_417: return "PDF417";
                case BarcodeFormat.CODABAR: return "CODABAR";
                case BarcodeFormat.DATA_MATRIX: return "DATAMATRIX";
                case BarcodeFormat.QR_CODE: return "QRCODE";
                case BarcodeFormat.RSS_14:
                case BarcodeFormat.RSS_EXPANDED: return "DATABAR";
                default: return Get(index).BarcodeFormat.ToString();
            }
        }

        private static Rectangle Bounds(Result result)
        {
            var points = result.ResultPoints?.Where(p => p != null).ToArray() ?? new ResultPoint[0];
            if (points.Length == 0)
                return Rectangle.Empty;
            int left = (int)points.Min(p => p.X), top = (int)points.Min(p => p.Y);
            int right = (int)Math.Ceiling(points.Max(p => p.X)), bottom = (int)Math.Ceiling(points.Max(p => p.Y));
            return Rectangle.FromLTRB(left, top, Math.Max(right, left + 1), Math.Max(bottom, top + 1));
        }

        public Rectangle GetBarStringRect(int index)
        {
            Get(index);
            return m_Rectangles[index - 1];
        }

        /// <summary>
        /// A linear code is found on one scan line: its rectangle is grown up and down over the
        /// rows whose dark and light pixels still match that line (at least 90 percent of them).
        /// </summary>
        private static Rectangle BarsHeight(Bitmap bitmap, Rectangle bounds)
        {
            if (bounds.Height > 2 || bounds.Width < 2)
                return bounds;
            bool Dark(int x, int y) => bitmap.GetPixel(x, y).GetBrightness() < 0.5f;
            int left = Math.Max(0, bounds.Left), right = Math.Min(bitmap.Width, bounds.Right);
            int row = Math.Min(bitmap.Height - 1, Math.Max(0, bounds.Top));
            var line = new bool[right - left];
            for (int x = left; x < right; x++)
                line[x - left] = Dark(x, row);
            bool Matches(int y)
            {
                int same = 0;
                for (int x = left; x < right; x++)
                    if (Dark(x, y) == line[x - left]) same++;
                return same * 10 >= line.Length * 9;
            }
            int top = row, bottom = row;
            while (top > 0 && Matches(top - 1)) top--;
            while (bottom < bitmap.Height - 1 && Matches(bottom + 1)) bottom++;
            return Rectangle.FromLTRB(left, top, right, bottom + 1);
        }

        /// <summary>Reading direction: 1 left to right, 2 top to bottom, 4 right to left, 8 bottom to top.</summary>
        public int GetBarStringDirection(int index)
        {
            var points = Get(index).ResultPoints?.Where(p => p != null).ToArray() ?? new ResultPoint[0];
            if (points.Length < 2)
                return 1;
            // Linear codes give their start and end; QR codes give bottom-left, top-left, top-right.
            var from = points.Length >= 3 ? points[1] : points[0];
            var to = points.Length >= 3 ? points[2] : points[points.Length - 1];
            float dx = to.X - from.X, dy = to.Y - from.Y;
            if (Math.Abs(dx) >= Math.Abs(dy))
                return dx >= 0 ? 1 : 4;
            return dy >= 0 ? 2 : 8;
        }

        /// <summary>0 to 5: ZXing reports no quality, and a decoded code passed its checks.</summary>
        public int GetBarStringQualityScore(int index) => Get(index) == null ? 0 : 5;

        public int GetLastError() => m_LastError;

        public int GetLastWinError() => 0;

        private IEnumerable<PropertyInfo> Settings() =>
            GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                     .Where(p => p.CanRead && p.CanWrite && (p.PropertyType == typeof(int) || p.PropertyType == typeof(bool) || p.PropertyType == typeof(string)) && p.Name != nameof(LicenseKey));

        /// <summary>Writes the settings as &lt;xml&gt;&lt;SoftekBarcode&gt;&lt;Properties&gt;&lt;Name&gt;value...</summary>
        public void ExportXMLSettings(string fileName)
        {
            var document = new XmlDocument();
            var properties = document.AppendChild(document.CreateElement("xml"))
                                     .AppendChild(document.CreateElement("SoftekBarcode"))
                                     .AppendChild(document.CreateElement("Properties"));
            foreach (var property in Settings())
            {
                var value = property.GetValue(this);
                properties.AppendChild(document.CreateElement(property.Name)).InnerText =
                    value is bool b ? (b ? "1" : "0") : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            document.Save(fileName);
        }

        /// <summary>Reads back a settings file; unknown names are left alone.</summary>
        public void LoadXMLSettings(string fileName)
        {
            var document = new XmlDocument();
            document.Load(fileName);
            var properties = document.SelectSingleNode("/xml/SoftekBarcode/Properties");
            if (properties == null)
                return;
            var settings = Settings().ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            foreach (XmlNode node in properties.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || !settings.TryGetValue(node.Name, out var property))
                    continue;
                var text = node.InnerText.Trim();
                if (property.PropertyType == typeof(bool))
                    property.SetValue(this, text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase));
                else if (property.PropertyType == typeof(int))
                    property.SetValue(this, int.Parse(text, CultureInfo.InvariantCulture));
                else
                    property.SetValue(this, node.InnerText);
            }
        }

        public void Dispose()
        {
            m_Results.Clear();
        }
    }
}
