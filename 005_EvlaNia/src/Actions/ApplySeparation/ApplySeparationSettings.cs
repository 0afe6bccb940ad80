/*
 * Holds the settings of a workflow action that splits a PDF into separate documents, and also
 * carries out the split. Serialize writes version 1 with Description, HighlightColorIndex and
 * NextActionOffsets, and Deserialize also accepts version 0, which is stored in the Validate
 * settings layout. The instance Apply writes a request file to the action's temp directory and
 * starts MS_Organize.exe on that directory. It reports progress from a progress file until the
 * process exits. The static overload taking a TextDeserializer reads a request in the same field
 * order. The last overload writes one PDF per separate document, copying pages or drawing clipped
 * page images, and updates the progress file that the instance Apply polls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using static RaltaVik.Utilities;
using MiroNor;
using EvlaNia.Controls.Organizer;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Actions.Validate.Fields;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;

namespace EvlaNia.Actions.ApplySeparation
{
    public class ApplySeparationSettings : IDescActionSettings
    {
        //--- The following are required to satisfy IDescActionSettings
        public string Description
        {
            get; set;
        }
        public int HighlightColorIndex
        {
            get; set;
        } 
        //--- end IDescActionSettings section 

        public Guid TypeId
        {
            // A new Guid is built on each read, but it always has the same value, and that value
            // identifies this action type.
            get { return new Guid("{11677CBB-B435-42E7-B975-348291FB5CFC}"); }
        }

        public string Label
        {
            get { return "Apply Separation & Page Processing"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        public int EditingActionIndex
        {
            get; set;
        }

        public string[] NextActionLabels
        {
            // There are three branches: 0 is Error, 1 is Processed Set, and 2 is Separated
            // Document(s), which is the default.
            get { return new string[] { "Error", "*Processed Set", "Separated Document(s)" }; }
        }

        public int DefaultNextActionIndex
        {
            get { return 2; }
        }

        public int[][] NextActionOffsets
        {
            get; set;
        }

        public string Settings(Field[] fields)
        {
            // Always returns an empty string. Description is not used here.
            return string.Empty;
        }

        public ApplySeparationSettings()
        {
            Description = string.Empty;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int serializationVersionNumber = reader.ReadInt32();

            switch (serializationVersionNumber)
            {
                // Version 0 was stored as Validate action settings
                case 0:
                    // Version 0 data starts with a full ValidationSettings record, which is read
                    // only to move past it and is then discarded. As a result Description stays
                    // empty and HighlightColorIndex stays 0.
                    reader.Read<ValidationSettings>();

                    return new ApplySeparationSettings
                    {
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                
                case 1:
                    return new ApplySeparationSettings
                    {
                        Description = reader.ReadString(),

                        HighlightColorIndex = reader.ReadInt32(),

                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                default:
                    throw new DeserializeException(GetType(), serializationVersionNumber);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes version 1, so version 0 data takes the version 1 layout the next time
            // it is saved.
            writer.Write(1);

            writer.Write(Description);

            writer.Write(HighlightColorIndex);

            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (var dialog = new ApplySeparationSetupDialog(appSettings, this, actionNumber))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        public void Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, string fileNameMask, SeparateDocuments separateDocuments, ReportProgress reportProgress)
        {
            // The request file holds the command name, version 1, the PDF path, the file name mask
            // and then the document list. After the version, this is the same order the static
            // TextDeserializer overload reads.
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ApplySeparation");

                writer.Write(1);

                writer.Write(pdfFileName);

                writer.Write(fileNameMask);

                writer.Write(separateDocuments);
            }

            string resultFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Stale result and progress files are removed, so any result or progress read later
            // comes from this run.
            Utilities.DeleteFile(resultFileName);

            string progressFilename = Path.Combine(documentActionTempDirectory, "Separation.CBMSProgress");
            Utilities.DeleteFile(progressFilename);

            // Reformulate paths, so as to relate to 32- or 64-bit operating system path formats, if necessary...
            string newTempPath = Path.GetTempPath().Trim('\\');
            string newModulePath = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The process is given the directory relative to a known root, with a one-character
            // prefix. The prefix is 1 when the directory lies under the system temp path, followed
            // by the part after that path. Otherwise it is 0, followed by the part after the
            // MetaServer module data directory. For example, with a temp path of C:\Temp\ trimmed
            // to C:\Temp, the directory C:\Temp\Job7 is passed as 1\Job7.
            string newDocumentActionTempDirName = documentActionTempDirectory.StartsWith(newTempPath)
                ? "1" + documentActionTempDirectory.Substring(newTempPath.Length)
                : "0" + documentActionTempDirectory.Substring(newModulePath.Length);

            // Run external application...
            using (Process process = new Process())
            {
                process.StartInfo.FileName = "MS_Organize.exe";
                process.StartInfo.Arguments = newDocumentActionTempDirName;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                process.StartInfo.UseShellExecute = false;
                process.Start();

                // Report progress...
                do
                {
                    // Polls once a second, and always at least once, even when the process ends
                    // quickly.
                    System.Threading.Thread.Sleep(1000);
                    try
                    {
                        // The progress file holds a zero-based index and a total on two lines. A
                        // missing file, a short file or a value that is not a number throws here.
                        // Those errors are swallowed, so polling goes on.
                        string[] separateProgress = File.ReadAllLines(progressFilename);
                        reportProgress("Page " + (1 + Convert.ToInt32(separateProgress[0])) + " of " + separateProgress[1]);
                    }
                    catch 
                    {
                    }
                }
                while (!process.HasExited);

                int exitCode = process.ExitCode;  // Get ExitCode immediately after application exits

                Utilities.DeleteFile(progressFilename);

                if (exitCode != 0)
                {
                    // A nonzero exit code becomes an exception built from the result file left by
                    // the process. On exit code 0 the result file is not read here.
                    throw ExternalExeException.Deserialize(Label, process.StartInfo.FileName, documentStringId, exitCode, resultFileName);
                }                
            }
        }

        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            // Only version 1 requests are accepted. Because the version is read first, the caller
            // must already have consumed the command name.
            if (version == 1)
            {
                Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadString(), reader.Read<SeparateDocuments>());
            }
            else
            {
                throw new DeserializeException("ApplySeparation", label, version);
            }
        }

        /// <summary>
        /// Every page index must exist in the source PDF. ClipsCm needs an entry for each page
        /// index, because it is read without a length check, while Rotations may be shorter.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string pdfFileName, string fileNameMask, SeparateDocuments separateDocuments)
        {
            using (PdfDocumentProcessor sourcePdf = new PdfDocumentProcessor())
            {
                sourcePdf.LoadDocument(pdfFileName);

                for (int i = 0; i < separateDocuments.Documents.Length; ++i)
                {
                    // Write current progress to file, which MS_Organizer can read and report...
                    try
                    {
                        // Writes the zero-based document index and the document count. A failed
                        // write is ignored, so a progress error never stops the split.
                        File.WriteAllLines(Path.Combine(documentActionTempDirectory, "Separation.CBMSProgress"),
                            new string[] { i.ToString(), separateDocuments.Documents.Length.ToString() });
                    }
                    catch
                    { }

                    SeparateDocument separateDocument = separateDocuments.Documents[i];

                    using (PdfDocumentProcessor destinationPdf = new PdfDocumentProcessor())
                    {
                        // The mask is formatted with the document index, so a mask of Part{0}.pdf
                        // gives Part0.pdf, Part1.pdf and so on in the temp directory. Any existing
                        // file with that name is deleted first.
                        string destinationPdfFileName = Path.Combine(documentActionTempDirectory, string.Format(fileNameMask, i));
                        Utilities.DeleteFile(destinationPdfFileName);
                        destinationPdf.CreateEmptyDocument(destinationPdfFileName);
                        destinationPdf.Document.Producer = sourcePdf.Document.Producer;

                        for (int j = 0; j < separateDocument.PageIndexes.Length; j++)  // add pdf pages
                        {
                            int sourcePdfPageIndex = separateDocument.PageIndexes[j];
                            // A positive clip width draws a cropped image of the page instead of
                            // copying the page itself.
                            if (0 < separateDocument.ClipsCm[j].Width)
                            {
                                // add separation-defined clip
                                using (SdkBitmap clipBitmap = new SdkBitmap((System.Drawing.Bitmap)OrganizeControl.Clip(documentActionTempDirectory, pdfFileName, sourcePdfPageIndex, separateDocument.ClipRotations[j], separateDocument.ClipsCm[j], false), false))
                                {
                                    using (PdfGraphics graphic = destinationPdf.CreateGraphics())
                                    {
                                        // The new page is sized from the bitmap's WidthCm and
                                        // HeightCm passed through CmToPt. The image is drawn at
                                        // its full pixel size and placed using the bitmap's own
                                        // horizontal and vertical resolutions.
                                        PdfRectangle rectangle = new PdfRectangle(0, 0, clipBitmap.WidthCm.CmToPt(), clipBitmap.HeightCm.CmToPt());
                                        PdfPage pdfPage = destinationPdf.AddNewPage(rectangle);
                                        graphic.DrawImage(clipBitmap.Bitmap, new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(clipBitmap.Bitmap.Size.Width, clipBitmap.Bitmap.Size.Height)));
                                        graphic.AddToPageForeground(pdfPage, clipBitmap.Bitmap.HorizontalResolution, clipBitmap.Bitmap.VerticalResolution);
                                    }
                                }
                            }
                            else
                            {
                                PdfPage sourcePdfPage = sourcePdf.Document.Pages[sourcePdfPageIndex];
                                destinationPdf.Document.Pages.Add(sourcePdfPage);
                                // Follows the same rule as page processing: only a positive
                                // rotation with a matching entry is added to the page's own
                                // Rotate, modulo 360.
                                if (j < separateDocument.Rotations.Length && 0 < separateDocument.Rotations[j])
                                {
                                    int count = destinationPdf.Document.Pages.Count;
                                    ((PdfPageTreeObject)destinationPdf.Document.Pages[count - 1]).Rotate = (((PdfPageTreeObject)sourcePdfPage).Rotate + separateDocument.Rotations[j]) % 360;
                                }
                            }
                        }
                        destinationPdf.SaveDocument(destinationPdfFileName);
                    }
                }
            }
        }
    }
}
