/*
 * Converts selected PDF pages to bitonal images as a workflow action. The Apply that takes a
 * progress callback writes a job file into the action's temp directory, starts an external
 * executable and polls a progress file. The static Apply reads a job of that layout after its tag
 * and calls the three-argument Apply. That Apply walks every page, hands listed pages to
 * ConvertPage and rebuilds the PDF from original and converted pages. ConvertPage renders a page,
 * thresholds and thickens it, then either replaces the page's image or wraps a TIFF into a
 * one-page PDF.
 */
using DevExpress.Pdf;
using RaltaVik;
using static RaltaVik.BitmapExt;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EvlaNia.Actions.ConvertToBw
{
    public class ConvertToBwSettings : IDescActionSettings
    {
        #region IDescActionSettings Members

        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }

        public Guid TypeId { get { return new Guid("{032949B3-C802-481F-A650-2855EEEB039B}"); } }

        public string Label { get { return "Convert to Black and White"; } }

        public string Category { get { return "Action"; } }

        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Index 0 is labelled Error and index 1 is unlabelled; DefaultNextActionIndex makes index
        /// 1 the normal successor.
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }

        public int DefaultNextActionIndex { get { return 1; } }

        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// The fields are ignored: a non-blank Description is returned as is, and a null, empty or
        /// whitespace-only one yields an empty string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            if (!string.IsNullOrWhiteSpace(Description)) return Description;

            return "";
        }
        #endregion IDescActionSettings Members

        #region Local Members

        public Extract.Extract.ApplyConditionSettings ApplyCondition = new Extract.Extract.ApplyConditionSettings();
        public string PageList = string.Empty;
        public int Brightness = 105;        // 0..255.  0= dark + noise; 255 = white
        public ColorDropOut DropOut;
        public int ThickeningHorizontal;    // pixels to the right and left
        public int ThickeningVertical;      // pixels above and below
        /// <summary>
        /// ConvertPage checks this only when ImageCoverOnTop reports no covering image and sets its
        /// batch flag; the page is then rendered at 300 dpi.
        /// </summary>
        public bool ConvertText;
        /// <summary>
        /// When set, ConvertPage leaves pages whose image dpi is below NotBelowDpi unconverted.
        /// </summary>
        public bool NotBelow;
        public int NotBelowDpi = 100;

        public ConvertToBwSettings()
        {
            Description = string.Empty;
            // A new instance gets an empty description and an empty offsets array instead of null
            // values.
            NextActionOffsets = new int[0][];
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 has no HighlightColorIndex, so that stays 0; the other fields follow
                // the same order as version 1.
                case 0:
                    return new ConvertToBwSettings
                    {
                        Description = reader.ReadString(),
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ConvertText = reader.ReadBoolean(),
                        NotBelow = reader.ReadBoolean(),
                        NotBelowDpi = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                // Version 1 is the one Serialize writes; values are read positionally, so this
                // order must match the writes exactly.
                case 1:
                    return new ConvertToBwSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ConvertText = reader.ReadBoolean(),
                        NotBelow = reader.ReadBoolean(),
                        NotBelowDpi = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Adding or reordering a field needs a new version number and a matching Deserialize
            // case, because reading is strictly positional.
            writer.Write((int)1); // version
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(ApplyCondition);
            writer.Write(PageList);
            writer.Write(Brightness);
            writer.Write((int)DropOut);
            writer.Write(ThickeningHorizontal);
            writer.Write(ThickeningVertical);
            writer.Write(ConvertText);
            writer.Write(NotBelow);
            writer.Write(NotBelowDpi);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(
            RaltaVik.AppSettings appSettings,
            Control parent,
            string actionNumber,
            EvlaNia.MetaServer.ServerInfo serverInfo,
            string[] groupNames,
            Guid workflowId,
            string workflowName,
            string[] passwords,
            int fitTypes,
            string pageSize,
            int jpegQuality,
            Fields fields,
            bool trace)
        {
            // Returns true only when the dialog closes with OK; the dialog receives this settings
            // instance together with the field list.
            using (ConvertToBwSetupDialog dlg = new ConvertToBwSetupDialog(appSettings, this, actionNumber, serverInfo, workflowId, passwords, fitTypes, pageSize, jpegQuality, fields.AllFields))
                return DialogResult.OK == dlg.ShowDialog(parent);
        }
        #endregion Local Members

        public void Apply(
            string documentActionTempDirectory,
            string documentStringId,
            string pdfFileName,
            bool saveInformation,
            ReportProgress reportProgress = null)
        {
            // Job layout: tag, job version 4, the serialized settings, the PDF path and the save
            // flag; the static Apply expects exactly this after the tag.
            using (TextSerializer info = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                info.Write("ConvertToBw");
                info.Write((int)4);  // version
                Serialize(info);
                info.Write(pdfFileName);
                info.Write(saveInformation);
            }

            string resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Stale results and progress files are deleted first so that nothing left over from an
            // earlier run is read for this one.
            Utilities.DeleteFile(resultsPath);

            string progressPath = Path.Combine(documentActionTempDirectory, "ConvertToBW.CBMSProgress");
            Utilities.DeleteFile(progressPath);

            // The argument is a root selector followed by the directory path below that root: 1
            // for the system temp path with its backslashes trimmed, otherwise 0 for the data
            // directory. For example, temp path C:\Temp\ and directory C:\Temp\job7 give 1\job7.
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

                // Sleeps before each check and tests HasExited only afterwards, so the loop runs
                // at least once even if the process exits at once.
                do
                {
                    Thread.Sleep(1000);
                    if (reportProgress != null)
                    {
                        try
                        {
                            // retrieve progress file and report it
                            string[] lines = File.ReadAllLines(progressPath);
                            // The progress file holds a zero-based page index and a page count, so
                            // a file holding 3 and 10 reports Page 4 of 10. A missing or
                            // half-written file only skips that report.
                            reportProgress("Page " + (1 + Convert.ToInt32(lines[0])).ToString() + " of " + lines[1]);
                        }
                        catch { }       // for convenience;  if it throws an exception, it will still work
                    }

                } while (!exe.HasExited);
                // The exit code is read before the progress file is removed; any nonzero code
                // becomes an exception built from the results file.
                int exitCode = exe.ExitCode;
                Utilities.DeleteFile(progressPath);
                if (exitCode != 0)
                    throw RaltaVik.Exceptions.ExternalExeException.Deserialize("ConvertToBw", exe.StartInfo.FileName, documentStringId, exitCode, resultsPath);
            }
        }

        public static void Apply(
            string documentActionTempDirectory,
            string label,
            TextDeserializer reader)
        {
            // Only job version 4 is accepted. Arguments are evaluated left to right, so the PDF
            // path and flag are read in the order they were written.
            int version = reader.ReadInt32();
            if (4 == version)
            {
                ConvertToBwSettings settings = reader.Read<ConvertToBwSettings>();
                settings.Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadBoolean());
            }
            else
                throw new RaltaVik.Exceptions.DeserializeException("ConvertToBw", label, version);

        }

        public void Apply(
            string documentActionTempDirectory,
            string pdfFileName,
            bool saveInformation)
        {
            // Every page is collected into BW.pdf, which is copied over the original only if at
            // least one page was converted; otherwise the input file is left as it was.
            string newPdfPath = Path.Combine(documentActionTempDirectory, "BW.pdf");
            Utilities.DeleteFile(newPdfPath);
            using (PdfDocumentProcessor pdfOut = new PdfDocumentProcessor())
            {
                pdfOut.CreateEmptyDocument(newPdfPath);
                bool modified = false;
                using (PdfDocumentProcessor pdf = new PdfDocumentProcessor())
                {
                    pdf.LoadDocument(pdfFileName);
                    int pageCount = pdf.Document.Pages.Count;
                    // Pages missing from the evaluated PageList are copied unchanged. Membership
                    // is checked with Array.IndexOf for each page, so a duplicate entry has no
                    // extra effect.
                    int[] pageIndices = NumberList.Evaluate(PageList, pageCount);
                    for (int pageIndex = 0; pageIndex < pageCount; ++pageIndex)
                    {
                        try
                        {
                            // Writes the zero-based index of the page about to be processed and
                            // the total, the format the polling loop reads; write failures are
                            // ignored.
                            File.WriteAllLines(Path.Combine(documentActionTempDirectory, "ConvertToBW.CBMSProgress"), new string[] { pageIndex.ToString(), pageCount.ToString() });
                        }
                        catch { }   // so that if this throws an error, it won't affect anything

                        // ConvertPage sets this to pageIndex after ReplaceBitmap writes bwPdfPath
                        // and leaves it 0 when bwPdfPath is built from the TIFF; the page at this
                        // index is the one taken.
                        int oneBasedPageIndexInPdfOut = 0;
                        string bwPdfPath = Array.IndexOf(pageIndices, pageIndex) < 0
                            ? string.Empty
                            : ConvertPage(documentActionTempDirectory, pdfFileName, pageIndex, out oneBasedPageIndexInPdfOut, saveInformation, this);
                        // An empty path means the page was not listed or ConvertPage rendered
                        // nothing, so the original page is copied instead.
                        if (string.IsNullOrEmpty(bwPdfPath))
                            pdfOut.Document.Pages.Add(pdf.Document.Pages[pageIndex]);
                        else
                        {
                            modified = true;
                            using (PdfDocumentProcessor pdfBw = new PdfDocumentProcessor())
                            {
                                pdfBw.LoadDocument(bwPdfPath);
                                pdfOut.Document.Pages.Add(pdfBw.Document.Pages[oneBasedPageIndexInPdfOut]);
                            }
                        }
                    }
                }
                if (modified)
                {
                    pdfOut.SaveDocument(newPdfPath);

                    Utilities.CopyFile(newPdfPath, pdfFileName, true);
                }
            }
        }

        /// <summary>
        /// Returns the path of a PDF holding the converted page, or an empty string when the page
        /// is skipped. Temporary files are named BW_ followed by the page index.
        /// </summary>
        static string ConvertPage(
            string documentActionTempDirectory,
            string pdfFileName,
            int pageIndex,
            out int modifiedPageIndex,
            bool saveInformation,
            ConvertToBwSettings settings)
        {
            const string suffix = "BW_";
            string tempFileBase = suffix + pageIndex.ToString();

            modifiedPageIndex = 0;

            EvlaNia.PdfLib.SdkBitmap source = null;
            bool imageCoversPage;
            bool batchCoverOnTop;
            bool IsBw = false;
            using (EvlaNia.PdfLib.Pdf pdf = new EvlaNia.PdfLib.Pdf(pdfFileName))
            {
                // Rendering at the image's own dpi happens when an image covers the page or the
                // batch flag is false; otherwise only ConvertText forces a 300 dpi render.
                imageCoversPage = pdf.ImageCoverOnTop(pageIndex, out batchCoverOnTop);
                if (imageCoversPage || !batchCoverOnTop)
                {
                    int dpi = pdf.ImageDpi(pageIndex, out System.Drawing.Size size, out IsBw);
                    // A non-positive dpi from ImageDpi falls back to 300.
                    if (0 >= dpi)
                        dpi = 300;
                    // Pages that are already black and white, or below NotBelowDpi while NotBelow
                    // is set, leave source null and are not converted.
                    if (IsBw || settings.NotBelow && dpi < settings.NotBelowDpi)
                    {
                    }
                    else
                    {
                        source = pdf.Image(pageIndex, dpi, false, 0, false);
                    }
                }
                else if (settings.ConvertText)
                    source = pdf.Image(pageIndex, 300, false, 0, false);
            }

            if (saveInformation)
            {
                string pathName = Path.Combine(documentActionTempDirectory, string.Format(suffix + "{0}.CBMSBwInfo", pageIndex));
                // IsConverted records whether a bitmap was rendered; the info file is written for
                // skipped pages too.
                TextSerializer.ToFile(new ConvertToBwInfo { ImageCoversPage = imageCoversPage, IsBw = IsBw, IsConverted = null != source }, pathName);
            }

            string bwPdfPath = string.Empty;
            if (null != source)
            {
                // In-place replacement is tried only when an image covers the page and the batch
                // flag is set. Other rendered pages get a new PDF built from the TIFF.
                bool replaceBitmap = imageCoversPage && batchCoverOnTop;

                string tifPath = Path.Combine(documentActionTempDirectory, tempFileBase) + ".tif";
                bwPdfPath = Path.ChangeExtension(tifPath, ".pdf");

                Utilities.DeleteFile(tifPath);
                Utilities.DeleteFile(bwPdfPath);
                TifLib.Tiff tiff = TifLib.Tiff.FromImage(source.Bitmap);
                // The threshold passed is 255 - Brightness, so the default 105 becomes 150; the
                // bitonal result is then widened by the thickening amounts.
                tiff.Bitmap = RaltaVik.BitmapExt.ToBitonal(tiff.Bitmap, 255 - settings.Brightness, settings.DropOut);
                tiff.Bitmap = tiff.Bitmap.Thicken(settings.ThickeningHorizontal, settings.ThickeningVertical);
                if (replaceBitmap)
                {
                    try
                    {
                        // On failure, modifiedPageIndex stays 0 because it is set only after
                        // ReplaceBitmap returns, and the TIFF path below takes over.
                        using (EvlaNia.PdfLib.Pdf pdf = new EvlaNia.PdfLib.Pdf(pdfFileName))
                            pdf.ReplaceBitmap(pageIndex, tiff.Bitmap, bwPdfPath);
                        modifiedPageIndex = pageIndex;
                    }
                    catch
                    {
                        replaceBitmap = false;      // will not copy PDF
                    }
                }
                // The TIFF is saved in both cases, and it has to exist before PdfWriter reads it
                // back from tifPath.
                tiff.Save(tifPath, 70);
                tiff.DisposeBitmap();

                if (!replaceBitmap)
                    using (EvlaNia.PdfLib.PdfWriter pdfBw = new EvlaNia.PdfLib.PdfWriter(bwPdfPath))
                        pdfBw.WriteTiff(tifPath);

                // The rendered source is disposed and a full collection is forced after each
                // converted page.
                source.Dispose();
                System.GC.Collect();
            }
            return bwPdfPath;
        }
    }
}
