/*
 * Produces a copy of a PDF in which page images with too many pixels are re-rendered at a lower
 * dpi. The five-argument Apply writes a job file, runs an external executable and waits for it to
 * exit; the static Apply reads such a job and calls the three-argument Apply. That method measures
 * each page's image, picks a reduced dpi through FastImageDpi where needed, re-renders only those
 * pages as JPEG images, and merges them with the untouched pages into fastPdfFileName.
 */
using DevExpress.Pdf;
using System;
using System.IO;
using System.Collections.Generic;
using EvlaNia.Environment;
using MiroNor;
using EvlaNia.PdfLib;
using System.Drawing;
using RaltaVik;
using System.Diagnostics;

namespace EvlaNia.Actions.ConvertToFastPdf
{
    public class ConvertToFastPdfSettings
    {
        #region Local Members

        #endregion Local Members

        /// <summary>
        /// Returns dpi unchanged up to the pixel limit; beyond it, dpi is divided by the square
        /// root of area over limit. Example: 7000 x 7000 px at 300 dpi has area 49,000,000, a
        /// multiplier of sqrt(1.4) ≈ 1.183 and a width of 1680 points, giving 7000 / 1.183 / 1680 *
        /// 72 ≈ 253 dpi.
        /// </summary>
        public static int FastImageDpi(Size pageSizePx, int dpi)
        {

            const long maxPixels = (long)3500 * 1000 * 1000 / 100;  // we consider at most 35,000,000 pixels

            // if the current image is predictably bigger than maxPixels, change the dpi of the pdf rendering to prevent a memory error
            // if it is not that big
            if (pageSizePx.Width * (long)pageSizePx.Height <= maxPixels)
                return dpi;

            // get width in points
            double widthInInches = pageSizePx.Width / (double)dpi * 72;

            // multiplier to equally shrink the width and height to get to to our target size (a ratio of actual area to desired area)
            double pageSizeMult = Math.Sqrt(pageSizePx.Width * (long)pageSizePx.Height / (double)maxPixels);

            // return target size in dots per inch
            return (int)(pageSizePx.Width / pageSizeMult / widthInInches * 72);
        }

        public static void Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, int jpegQuality, string fastPdfFileName)
        {
            // Job layout: tag, job version 1, source PDF, JPEG quality and output PDF.
            using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ConvertToFastPdf");
                writer.Write(1);        // version
                writer.Write(pdfFileName);
                writer.Write(jpegQuality);
                writer.Write(fastPdfFileName);
            }

            string resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            Utilities.DeleteFile(resultsPath);

            // Builds the same root-selector argument: 1 plus the path below the trimmed temp
            // directory, or 0 plus the path below the data directory.
            string tempDirectoryPrefix = Path.GetTempPath().Trim(new char[] { '\\' });
            string dataPrefix = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string args;
            if (documentActionTempDirectory.StartsWith(tempDirectoryPrefix))
                args = "1" + documentActionTempDirectory.Substring(tempDirectoryPrefix.Length);
            else
                args = "0" + documentActionTempDirectory.Substring(dataPrefix.Length);
            using (Process exe = new Process())
            {
                exe.StartInfo.FileName = "MS_Organize.exe";
                exe.StartInfo.Arguments = args;
                exe.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                exe.StartInfo.UseShellExecute = false;

                exe.Start();

                // Blocks without any progress reporting; a nonzero exit code becomes an exception
                // built from the results file.
                exe.WaitForExit();
                if (0 != exe.ExitCode)
                    throw RaltaVik.Exceptions.ExternalExeException.Deserialize("ConvertToFastPdf", exe.StartInfo.FileName, documentStringId, exe.ExitCode, resultsPath);
            }
        }

        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            // Only job version 1 is accepted. Arguments are evaluated left to right, so the three
            // values are read in the order they were written.
            if (1 == version)
            {
                Apply(reader.ReadString(), reader.ReadInt32(), reader.ReadString());
            }
            else
                throw new RaltaVik.Exceptions.DeserializeException("ConvertToFastPdf", label, version);
        }

        public static void Apply(string pdfFileName, int jpegQuality, string fastPdfFileName)
        {
            // First pass: dpis gets one entry per page, either the reduced dpi or -1 when ImageDpi
            // returns 0 or less or no change is needed. changeDpi records whether any page needs a
            // new dpi.
            bool changeDpi = false;
            List<int> dpis = new List<int>();
            using (EvlaNia.PdfLib.Pdf pdf = new EvlaNia.PdfLib.Pdf(pdfFileName))
            {
                for (int pageIndex = 0; pageIndex < pdf.PageCount(false); ++pageIndex)
                {
                    bool IsBw = false;
                    int dpi = pdf.ImageDpi(pageIndex, out Size size, out IsBw);

                    if (0 < dpi)
                    {
                        int fastDpi = FastImageDpi(size, dpi);

                        if (dpi != fastDpi)
                        {
                            dpis.Add(fastDpi);
                            changeDpi = true;
                            continue;
                        }
                    }

                    dpis.Add(-1);       // indicates that we don't change anything
                }
            }

            System.GC.Collect();

            // Any previous output is removed first; when no page needs a new dpi, no output is
            // written at all.
            Utilities.DeleteFile(fastPdfFileName);
            if (changeDpi)
            {
                string tmpPath = Path.ChangeExtension(fastPdfFileName, ".tmp.pdf");

                // lastPage stays true only when every page was re-rendered, in which case the
                // temporary PDF is already the whole result and is simply moved.
                bool lastPage = true;
                using (PdfWriter fastPdf = new PdfWriter(tmpPath))
                {
                    using (EvlaNia.PdfLib.Pdf pdf = new EvlaNia.PdfLib.Pdf(pdfFileName))
                    {
                        for (int pageIndex = 0; pageIndex < pdf.PageCount(false); ++pageIndex)
                        {
                            int fastDpi = dpis[pageIndex];
                            if (-1 == fastDpi)
                            {
                                lastPage = false;
                                continue;
                            }

                            // Re-renders the page at its reduced dpi and writes it with the given
                            // JPEG quality, so the temporary PDF holds only the changed pages, in
                            // page order.
                            using (SdkBitmap sdkBitmap = pdf.Image(pageIndex, fastDpi, false, 0, true))
                            {
                                fastPdf.WriteImage(sdkBitmap.Bitmap, jpegQuality);
                            }

                        }
                    }
                }

                GC.Collect();

                if (lastPage)
                    Utilities.MoveFile(tmpPath, fastPdfFileName, false);
                else
                {
                    using (PdfDocumentProcessor pdfOut = new PdfDocumentProcessor())
                    {
                        pdfOut.CreateEmptyDocument(fastPdfFileName);
                        using (PdfDocumentProcessor pdfIn = new PdfDocumentProcessor())
                        {
                            pdfIn.LoadDocument(pdfFileName);
                            using (PdfDocumentProcessor pdfFast = new PdfDocumentProcessor())
                            {
                                pdfFast.LoadDocument(tmpPath);

                                // dst advances only for changed pages, pairing the n-th changed
                                // source page with temporary page n. For example, dpis [-1, 200,
                                // -1, 150] take pages 0 and 2 from the original and pages 1 and 3
                                // from temporary pages 0 and 1.
                                for (int src = 0, dst = 0; src < pdfIn.Document.Pages.Count; ++src)
                                {
                                    PdfPage page = -1 == dpis[src]
                                        ? pdfIn.Document.Pages[src]
                                        : pdfFast.Document.Pages[dst++];
                                    pdfOut.Document.Pages.Add(page);
                                }
                            }
                        }
                        ServerActionInfo.SavePdfDocumentWithRetry(pdfOut, fastPdfFileName);
                    }
                }
            }
        }
    }
}
