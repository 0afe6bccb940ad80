/*
 * Stores the settings of a redact action, round-trips them through the plug-in text serializer,
 * and redacts a PDF in a separate process. The public instance Apply writes a job file into the
 * document's temp directory. It then starts MS_Organize.exe and polls a progress file once a
 * second until the process exits. The static Apply reads a version followed by that job's data and
 * hands it to the private Apply. That method retries Redact, which rebuilds the PDF page by page,
 * substituting a rasterized, redacted image for each page that has rectangles.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;
using DevExpress.Pdf;
using EvlaNia.PdfLib;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Environment;
using PlugIn = MiroNor;
using Controls = EvlaNia.Controls;
using MetaServer = EvlaNia.MetaServer;

namespace EvlaNia.Actions.EditRedact
{
    public class EditRedactSettings : IDescActionSettings
    {
        #region Properties

        /// <summary>
        /// Round-tripped by Serialize and Deserialize; the redaction code below does not read it.
        /// </summary>
        public int HighlightColorIndex { get; set; } = 0;

        /// <summary>
        /// Margins in centimetres, converted to pixels at the page's dpi and added around every
        /// redaction rectangle; negative values shrink a rectangle.
        /// </summary>
        public float TopMarginCm, LeftMarginCm, BottomMarginCm, RightMarginCm;

        #endregion



        #region ISerializable Members

        /// <summary>
        /// Built from fixed constants, so every call returns the same value.
        /// </summary>
        public Guid TypeId => new Guid(0xB084B0AF, 0x854E, 0x4F88, 0xB7, 0x1D, 0xB3, 0xFF, 0x00, 0x1B, 0x9E, 0x1D);

        public Guid FieldId = Guid.Empty;







        /// <summary>
        /// Fields are read in exactly the order Serialize writes them; version 0 stored the margins
        /// as Int32, which are widened to float here, and any other unknown version throws
        /// DeserializeException.
        /// </summary>
        public PlugIn.ISerializable Deserialize(PlugIn.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {   // this enables us to deserialize even if the version has changed
                case 0:
                    return new EditRedactSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),

                        FieldId = reader.ReadGuid(),
                        TopMarginCm = reader.ReadInt32(),
                        LeftMarginCm = reader.ReadInt32(),
                        BottomMarginCm = reader.ReadInt32(),
                        RightMarginCm = reader.ReadInt32(),

                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 1:
                    return new EditRedactSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),

                        FieldId = reader.ReadGuid(),
                        TopMarginCm = reader.ReadSingle(),
                        LeftMarginCm = reader.ReadSingle(),
                        BottomMarginCm = reader.ReadSingle(),
                        RightMarginCm = reader.ReadSingle(),

                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes version 1, so the field order here must stay in step with case 1 of
        /// Deserialize.
        /// </summary>
        public void Serialize(PlugIn.TextSerializer writer)
        {
            writer.Write(1);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);

            writer.Write(FieldId);
            writer.Write(TopMarginCm);
            writer.Write(LeftMarginCm);
            writer.Write(BottomMarginCm);
            writer.Write(RightMarginCm);

            writer.Write(NextActionOffsets);
        }
        #endregion



        #region IActionSettings Members

        public string Label => "Redact";
        public string Category => "Action";



        public int EditingActionIndex { get; set; }



        #region NextActions

        /// <summary>
        /// Two outcomes: index 0 is labelled "Error", and index 1, with an empty label, is the
        /// default.
        /// </summary>
        public string[] NextActionLabels => new string[] { "Error", "" };

        public int DefaultNextActionIndex => 1;

        public int[][] NextActionOffsets { get; set; }

        #endregion



        #region Overrides

        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Ignores the fields and returns only the description.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Description;
        }

        /// <summary>
        /// Returns true only when the dialog, which gets this instance and the full field list,
        /// closes with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (EditRedactSetupDialog dlg = new EditRedactSetupDialog(appSettings, this, actionNumber, fields.AllFields))
            {
                return DialogResult.OK == dlg.ShowDialog(parent);
            }
        }

        public void Apply(string documentActionTempDirectory, string documentStringId, int jpegQuality, RectangleF[] rectanglesPt, int[] pageIndexes, string pdfFileName, ReportProgress reportProgress)
        {
            // Layout is tag, job version, the settings with their own version, PDF path, JPEG
            // quality, rectangles, then page indexes; the static Apply reads the part after the
            // tag in this order.
            using (var writer = new PlugIn.TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("EditRedact");
                writer.Write(1); // Version
                Serialize(writer);

                writer.Write(pdfFileName);
                writer.Write(jpegQuality);
                writer.Write(rectanglesPt);
                writer.Write(pageIndexes);
            }

            // Old results and progress files are deleted first, so the error handling and the poll
            // loop see only output from this run.
            string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            Utilities.DeleteFile(resultsFileName);

            string progressFileName = Path.Combine(documentActionTempDirectory, "Redact.CBMSProgress");
            Utilities.DeleteFile(progressFileName);

            // The argument is "1" plus the path after the trimmed temp directory, or "0" plus the
            // path after the module data directory; with temp "C:\Temp\" trimmed to "C:\Temp",
            // directory "C:\Temp\job7" yields "1\job7".
            string tempDir = Path.GetTempPath().Trim('\\');
            string dir = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string arg = documentActionTempDirectory.StartsWith(tempDir) ? "1" + documentActionTempDirectory.Substring(tempDir.Length) : "0" + documentActionTempDirectory.Substring(dir.Length);

            using (Process ps = new Process())
            {
                ps.StartInfo.FileName = "MS_Organize.exe";
                ps.StartInfo.Arguments = arg;
                ps.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                ps.StartInfo.UseShellExecute = false;
                ps.Start();
                // Polls once a second; any failure to read or parse the progress file is swallowed
                // and simply skips that report.
                do
                {
                    Thread.Sleep(1000);
                    try
                    {
                        var strings = File.ReadAllLines(progressFileName);
                        // Expects a zero-based page index on the first line and a page total on
                        // the second, so "4" and "10" report "Page 5 of 10".
                        reportProgress("Page " + (1 + Convert.ToInt32(strings[0])).ToString() + " of " + strings[1]);
                    }
                    catch
                    {
                    }
                } while (!ps.HasExited);

                // A nonzero exit code is turned into an exception built from the results file the
                // process left behind.
                int exitCode = ps.ExitCode;
                Utilities.DeleteFile(progressFileName);
                if (0 != exitCode)
                {
                    throw ExternalExeException.Deserialize(Label, ps.StartInfo.FileName, documentStringId, exitCode, resultsFileName);
                }
            }
        }

        /// <summary>
        /// Only job version 1 is accepted. C# evaluates arguments left to right, so the settings
        /// and the four values are read in stream order.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, PlugIn.TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {   // this enables us to deserialize even if the version has changed
                case 1:
                    reader.Read<EditRedactSettings>().Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadInt32(), reader.ReadArrayRectangleFs(), reader.ReadArrayInt32s());
                    break;
                default:
                    throw new DeserializeException("EditRedact", label, version);
            }
        }

        /// <summary>
        /// The retried Redact writes Redacted.pdf, which replaces the source PDF only when Redact
        /// reports that at least one page was redacted.
        /// </summary>
        private void Apply(string documentActionTempDirectory, string pdfFileName, int jpegQuality, RectangleF[] rectanglesPt, int[] pageIndexes)
        {
            string newPdfFileName = Path.Combine(documentActionTempDirectory, "Redacted.pdf");
            Utilities.DeleteFile(newPdfFileName);

            if (Utilities.DoRetry<bool>(500, 2, 4, Redact, this, documentActionTempDirectory, pdfFileName, newPdfFileName, jpegQuality, rectanglesPt, pageIndexes))
            {
                Utilities.CopyFile(newPdfFileName, pdfFileName, true);
            }
        }

        /// <summary>
        /// Loads the source PDF and starts an empty output document, then processes every page. A
        /// page with usable rectangles is rendered, redacted and appended from a one-page PDF; any
        /// other page is copied unchanged from the source. Returns true if any page was replaced.
        /// </summary>
        private static readonly Func<EditRedactSettings, string, string, string, int, RectangleF[], int[], bool> Redact = new Func<EditRedactSettings, string, string, string, int, RectangleF[], int[], bool>((settings, documentActionTempDirectory, pdfFileName, newPdfFileName, jpegQuality, rectanglesPt, pageIndexes) =>
        {
            string progressFileName = Path.Combine(documentActionTempDirectory, "Redact.CBMSProgress");
            bool redacted = false;
            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(pdfFileName);
                using (PdfDocumentProcessor newProcessor = new PdfDocumentProcessor())
                {
                    newProcessor.CreateEmptyDocument(newPdfFileName);
                    using (Pdf pdf = new Pdf(pdfFileName))
                    {
                        int n = processor.Document.Pages.Count;
                        for (int pageIndex = 0; pageIndex < n; ++pageIndex)
                        {
                            if (!string.IsNullOrEmpty(progressFileName))
                            {
                                try
                                {
                                    // Writes only the zero-based index of the page being
                                    // processed.
                                    File.WriteAllLines(progressFileName, new string[] { pageIndex.ToString() });
                                }
                                catch
                                {
                                }
                            }
                            // The same one-page file is reused for every page; each page is
                            // appended before the next iteration overwrites it.
                            string pagePdfFileName = Path.Combine(documentActionTempDirectory, "RedactedPage.pdf");
                            if (RedactPage(pdf, pagePdfFileName, jpegQuality, pageIndex, rectanglesPt, pageIndexes, settings.TopMarginCm, settings.LeftMarginCm, settings.BottomMarginCm, settings.RightMarginCm))
                            {
                                using (PdfDocumentProcessor pageProcessor = new PdfDocumentProcessor())
                                {
                                    pageProcessor.LoadDocument(pagePdfFileName);
                                    // The single page of the freshly written page file is appended
                                    // in place of the original page.
                                    newProcessor.Document.Pages.Add(pageProcessor.Document.Pages[0]);
                                    redacted = true;
                                }
                            }
                            else
                            {
                                newProcessor.Document.Pages.Add(processor.Document.Pages[pageIndex]);
                            }
                        }
                        newProcessor.SaveDocument(newPdfFileName);
                    }
                }
            }
            return redacted;
        });

        /// <summary>
        /// Selects the rectangles whose entry in the parallel pageIndexes array equals this page,
        /// so pageIndexes must be at least as long as rectanglesPt. It renders the page, redacts
        /// the margin-expanded pixel rectangles, and writes the bitmap as a one-page PDF. Returns
        /// false when nothing is redacted.
        /// </summary>
        private static bool RedactPage(Pdf pdf, string pagePdfFileName, int jpegQuality, int pageIndex, RectangleF[] rectanglesPt, int[] pageIndexes, float topMarginCm, float leftMarginCm, float bottomMarginCm, float rightMarginCm)
        {
            List<RectangleF> pageRectanglesPt = rectanglesPt.Where((t, wordGroupIndex) => pageIndex == pageIndexes[wordGroupIndex]).ToList();
            // This tests the whole array, so a page with no matching rectangles falls through to
            // the empty pixel-list check below.
            if (rectanglesPt.Length == 0)
            {
                return false;
            }
            // Uses the dpi reported for the page image, falling back to 300 when that value is
            // zero or negative.
            int dpi = pdf.ImageDpi(pageIndex, out _, out _);
            if (0 >= dpi)
            {
                dpi = 300;
            }

            // Centimetres go to inches, then to pixels, and are truncated; 0.5 cm at 300 dpi gives
            // 0.5 / 2.54 × 300 = 59.05, so 59 px.
            int topMarginPx = (int)(topMarginCm / 2.54f * dpi);
            int leftMarginPx = (int)(leftMarginCm / 2.54f * dpi);
            int bottomMarginPx = (int)(bottomMarginCm / 2.54f * dpi);
            int rightMarginPx = (int)(rightMarginCm / 2.54f * dpi);

            using (SdkBitmap image = pdf.Image(pageIndex, dpi, true, 0, false))
            {
                List<Rectangle> rectanglesPx = new List<Rectangle>();
                foreach (RectangleF r in pageRectanglesPt)
                {
                    // The point rectangle is converted to pixels and grown on each side; with a
                    // width of 100 px and left and right margins of 59 px, the new width is 218
                    // and the left edge moves 59 px left.
                    Rectangle R = r.PtToPx(dpi);
                    int width = R.Width + leftMarginPx + rightMarginPx;
                    int height = R.Height + topMarginPx + bottomMarginPx;
                    // Rectangles that negative margins shrink to zero or less are dropped.
                    if (0 < width && 0 < height)
                    {
                        rectanglesPx.Add(new Rectangle(R.Left - leftMarginPx, R.Top - topMarginPx, width, height));
                    }
                }
                if (0 == rectanglesPx.Count)
                {
                    return false;
                }
                // A page that is black and white in content but not stored as 1 bpp is thresholded
                // at 128 to bitonal after redaction.
                bool forceBw = (image.IsBw && !(PixelFormat.Format1bppIndexed == image.Bitmap.PixelFormat));
                using (Bitmap bitmap = image.Bitmap.Redact(rectanglesPx.ToArray()))
                {
                    using (PdfWriter writer = new PdfWriter(pagePdfFileName, null, null, null))
                    {
                        if (forceBw)
                        {
                            using (Bitmap bw = bitmap.ToBitonal(128, BitmapExt.ColorDropOut.None))
                            {
                                writer.WriteImage(bw, jpegQuality, "");
                            }
                        }
                        else
                        {
                            writer.WriteImage(bitmap, jpegQuality, "");
                        }
                    }
                }
            }
            // Forces a collection after each rasterized page has been written and its bitmaps
            // disposed.
            GC.Collect();
            return true;
        }

        #endregion

        #endregion
    }
}
