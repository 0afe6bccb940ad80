// Documents the Extract rules read: a scanned page (an image-only PDF) and a document as the Extract queue holds it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;

namespace Tests.Extract
{
    internal static class ExtractDocuments
    {
        /// <summary>The data drive (DORRENIA_DRIVE) of the tests that start the server's parts: the server's settings are read once per process from it, so it stays.</summary>
        public static readonly string Drive = Path.Combine(Path.GetTempPath(), "extract-drive-" + Guid.NewGuid().ToString("N"));

        /// <summary>A 200 dpi scan of a 6 x 3 in page with the lines printed on it and, when asked, a ticked box at 1 in, 2 in and a Code 128 below the lines.</summary>
        public static Bitmap Scan(string[] lines, bool tickedBox, string barcode = null)
        {
            var bitmap = new Bitmap(1200, 600);
            bitmap.SetResolution(200, 200);
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font("Liberation Sans", 20, GraphicsUnit.Point))
            {
                g.Clear(Color.White);
                for (int i = 0; i < lines.Length; i++)
                    g.DrawString(lines[i], font, Brushes.Black, 60, 60 + i * 80);
                if (barcode != null)
                {
                    var bars = new ZXing.OneD.Code128Writer().encode(barcode, ZXing.BarcodeFormat.CODE_128, 600, 120);
                    for (int x = 0; x < 600; x++)
                        if (bars[x, 0]) g.FillRectangle(Brushes.Black, 500 + x, 420, 1, 120);
                }
                if (tickedBox)
                {
                    g.DrawRectangle(new Pen(Color.Black, 4), 200, 400, 60, 60);
                    g.FillRectangle(Brushes.Black, 212, 412, 36, 36);
                }
            }
            return bitmap;
        }

        /// <summary>A one-page PDF (432 x 216 pt) holding only the JPEG of the scan.</summary>
        public static void ScannedPdf(string path, string[] lines, bool tickedBox = false, string barcode = null)
        {
            using (var bitmap = Scan(lines, tickedBox, barcode))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                WritePdf(path, "q 432 0 0 216 0 0 cm /Im1 Do Q", "/XObject << /Im1 5 0 R >>",
                    "<< /Type /XObject /Subtype /Image /Width 1200 /Height 600 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + stream.Length + " >>", stream.ToArray());
            }
        }

        /// <summary>A one-page PDF (432 x 216 pt) with the lines as its text (Helvetica 12 pt, 20 pt apart from the top).</summary>
        public static void TextPdf(string path, string[] lines)
        {
            var content = new StringBuilder("BT /F1 12 Tf 14 TL 72 180 Td");
            foreach (string line in lines) content.Append(" (" + line + ") Tj T*");
            WritePdf(path, content.Append(" ET").ToString(), "/Font << /F1 5 0 R >>", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", null);
        }

        /// <summary>The page drawing the content with the resources, object 5 the last (with its stream when given).</summary>
        private static void WritePdf(string path, string content, string resources, string object5, byte[] stream5)
        {
            var pdf = new MemoryStream();
            var offsets = new long[5];
            void Write(string text) { var bytes = Encoding.ASCII.GetBytes(text); pdf.Write(bytes, 0, bytes.Length); }
            Write("%PDF-1.4\n");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 432 216] /Resources << " + resources + " >> /Contents 4 0 R >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                object5
            };
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Position;
                Write(i + 1 + " 0 obj\n" + objects[i]);
                if (i == 4 && stream5 != null)
                {
                    Write("\nstream\n");
                    pdf.Write(stream5, 0, stream5.Length);
                    Write("\nendstream");
                }
                Write("\nendobj\n");
            }
            long xref = pdf.Position;
            Write("xref\n0 6\n0000000000 65535 f \n");
            foreach (long offset in offsets) Write(offset.ToString("D10") + " 00000 n \n");
            Write("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(path, pdf.ToArray());
        }

        /// <summary>A document whose processed file is in.pdf of the folder, with the given fields.</summary>
        public static WfDocument Document(params Guid[] fields)
        {
            var document = new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition("Extract") { Fields = Array.ConvertAll(fields, id => new Field { Id = id, FieldLabel = "F" + id.ToString("N").Substring(0, 6) }) }
            };
            document.DiskDocument.DiskFiles = new[] { new DiskFile("in.pdf", "in.pdf", "in.pdf", 1, 1, 1) };
            return document;
        }

        /// <summary>A rule run as the rule's setup dialog tests it on the browsed document (setup: no licence is checked there), or as the Extract queue runs it.</summary>
        public static void Apply(IExtractRule rule, WfDocument document, string directory, bool setup)
        {
            string temp = Directory.CreateDirectory(Path.Combine(directory, "temp")).FullName;
            rule.Apply(null, new global::RaltaVik.Database.DbManager("Tests"), new ServerInfo { Info = { ["SI.IsMetric"] = "True" } }, null, setup, true,
                new SeparatePageInfo { PageIndex = -1, PdfFileName = Path.Combine(directory, "in.pdf") }, new DocumentDirectories(directory, temp, ""), document);
        }
    }
}
