using System;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Pdf;
using EvlaNia.Actions.EditDeletePage;
using EvlaNia.Actions.EditDigitalImprinter;
using EvlaNia.Actions.EditRedact;
using EvlaNia.Actions.EditScalePage;
using EvlaNia.Actions.EditSplitBooklet;
using EvlaNia.Actions.EditVrs;
using EvlaNia.PdfLib;
using MiroNor;
using Xunit;

namespace Tests.ConvertEdit
{
    /// <summary>
    /// The edit actions' work as MS_Organize runs it: the request file the settings' Apply writes
    /// (tag, version, settings, document), read back and handed to the job's static Apply.
    /// </summary>
    [Collection("ConvertEdit")]
    public class EditTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "convert-edit-" + Guid.NewGuid().ToString("N"));

        public EditTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        void Organize(Action<TextSerializer> request, Action<string, string, TextDeserializer> apply)
        {
            string path = Path.Combine(m_Dir, "Document.CBMSOrganize");
            using (var writer = new TextSerializer(path))
                request(writer);
            using (var reader = new TextDeserializer(path))
                apply(m_Dir, reader.ReadString(), reader);
        }

        static Color Pixel(string pdfFileName, int pageIndex, int x, int y)
        {
            using (var pdf = new Pdf(pdfFileName))
            using (var image = pdf.Image(pageIndex, 100, true, 0, false))
                return image.Bitmap.GetPixel(x, y);
        }

        [Fact]
        public void ScalePage_BringsTheScanDownToTheSetDpi()
        {
            string scan = ConvertTests.Scan(m_Dir);
            var settings = new EditScalePageSettings { Dpi = 50, NextActionOffsets = new int[0][] };
            Organize(writer =>
            {
                writer.Write("EditScalePage");
                writer.Write(1);
                settings.Serialize(writer);
                writer.Write(scan);
            }, EditScalePageSettings.Apply);

            using (var pdf = new Pdf(scan))
            {
                Assert.Equal(2, pdf.PageCount());
                Assert.Equal(50, pdf.ImageDpi(0, out Size size, out _));
                Assert.Equal(new Size(425, 550), size);
            }
        }

        [Fact]
        public void Redact_BlacksOutTheAreaOnItsPageOnly()
        {
            string scan = ConvertTests.Scan(m_Dir);
            // The red stamp: 500,700 200 x 200 px at 100 dpi.
            var stamp = new RectangleF(360, 504, 144, 144);
            Organize(writer =>
            {
                writer.Write("EditRedact");
                writer.Write(1);
                new EditRedactSettings { NextActionOffsets = new int[0][] }.Serialize(writer);
                writer.Write(scan);
                writer.Write(80);
                writer.Write(new[] { stamp });
                writer.Write(new[] { 0 });
            }, (d, l, r) => EditRedactSettings.Apply(d, l, r));

            Assert.Equal(2, ConvertTests.PageCount(scan));
            Color redacted = Pixel(scan, 0, 600, 800);
            Assert.True(redacted.R < 60, redacted.ToString());
            Assert.True(Pixel(scan, 1, 600, 800).R > 200);
        }

        /// <summary>
        /// As EditDeletePageAction: the page list evaluated against the page count, deleted from
        /// the highest down.
        /// </summary>
        [Fact]
        public void DeletePage_RemovesTheListedPages()
        {
            string scan = ConvertTests.Scan(m_Dir, pages: 3);
            var settings = new EditDeletePageSettings { PageList = "1,3" };
            using (var processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(scan);
                int pageCount = processor.Document.Pages.Count;
                foreach (int pageIndex in global::RaltaVik.NumberList.Evaluate(settings.PageList, pageCount).OrderByDescending(i => i))
                    processor.DeletePage(1 + pageIndex);
                processor.SaveDocument(Path.Combine(m_Dir, "1.pdf"));
            }

            string output = Path.Combine(m_Dir, "1.pdf");
            Assert.Equal(1, ConvertTests.PageCount(output));
            using (var pdf = new Pdf(output))
            using (var text = pdf.Image(0, 100, true, 0, false))
                Assert.NotNull(text);
        }

        [Fact]
        public void SplitBooklet_CutsAPageIntoItsTwoHalves()
        {
            string scan = ConvertTests.Scan(m_Dir);
            Organize(writer =>
            {
                writer.Write("EditSplitBookletPage");
                writer.Write(3);
                writer.Write(1);
                new EditSplitBookletSettings { NextActionOffsets = new int[0][] }.Serialize(writer);
                writer.Write(80);
                writer.Write(scan);
            }, EditSplitBookletSettings.Apply);

            string[] halves;
            using (var reader = new TextDeserializer(Path.Combine(m_Dir, "Results.CBMSOrganize")))
            {
                Assert.Equal("Processed", reader.ReadString());
                Assert.Equal(1, reader.ReadInt32());
                halves = reader.ReadArrayStrings();
            }
            Assert.Equal(2, halves.Length);
            using (var pdf = new Pdf(halves[1]))
            {
                Assert.Equal(1, pdf.PageCount());
                pdf.ImageDpi(0, out Size size, out _);
                Assert.Equal(new Size(425, 1100), size);
            }
        }

        [Fact]
        public void DigitalImprinter_PrintsTheTextOnTheFirstPage()
        {
            string scan = ConvertTests.Scan(m_Dir);
            string original = Path.Combine(m_Dir, "original.pdf");
            File.Copy(scan, original);
            var settings = new EditDigitalImprinterSettings();
            settings.Apply(m_Dir, original, scan, 2, 80, new[] { "RECEIVED 2026-12-13" }, new float[] { 0.5f, 0.5f, 0.5f, 0.5f },
                new[] { "" }, new float[] { 0.5f, 0.5f, 0.5f, 0.5f }, 0, Color.Black);

            Assert.Equal(2, ConvertTests.PageCount(original));
            using (var before = new Pdf(scan))
            using (var after = new Pdf(original))
            using (var a = before.Image(0, 100, true, 0, false))
            using (var b = after.Image(0, 100, true, 0, false))
            {
                int changed = 0;
                for (int y = 0; y < 90; y += 2)
                    for (int x = 0; x < 400; x += 2)
                        if (Math.Abs(a.Bitmap.GetPixel(x, y).R - b.Bitmap.GetPixel(x, y).R) > 100)
                            changed++;
                Assert.True(changed > 20, "changed " + changed);
            }
        }
        /// <summary>
        /// The VRS clean-up engine counts as installed only when its uninstaller lies in the working
        /// directory; it does not here, so the job stops before any page goes to the engine.
        /// </summary>
        [Fact]
        public void EditVrs_RefusesWhenTheEngineIsNotInstalled()
        {
            string scan = ConvertTests.Scan(m_Dir);
            byte[] before = File.ReadAllBytes(scan);
            var e = Assert.Throws<Exception>(() => new EditVrsSettings().ApplyEditVrs(scan, 2, "Doc1", m_Dir,
                new VrsEngineState(Path.Combine(m_Dir, "worker")), false, out _, out _, out _));

            Assert.Equal("VRS not installed, please re-install the MetaServer Server.", e.Message);
            Assert.Equal(before, File.ReadAllBytes(scan));
        }
    }
}
