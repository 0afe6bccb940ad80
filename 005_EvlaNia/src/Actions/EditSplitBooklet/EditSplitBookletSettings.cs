/*
 * Holds the options of the Split Booklets action, stores them through the text serializer, and
 * applies them to a PDF. The main Apply first checks that every page is an image with no text and
 * a usable resolution. It then writes the split result to Split.pdf in the action's temp folder
 * and copies that over the input only when the split routine reports success. Single pages are
 * split through MS_Organize.exe: one Apply writes a request file, launches the program and reads
 * back a results file. The static Apply reads a request of that same layout, calls the rendering
 * Apply, and writes the results file in the form the first one expects.
 */
using System;
using System.Collections.Generic;
using DevExpress.Pdf;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;

using Bitmap = System.Drawing.Bitmap;

// Separate PDF document into two.

namespace EvlaNia.Actions.EditSplitBooklet
{
    public partial class EditSplitBookletSettings : IDescActionSettings, IActionSettings, ISerializable
    {
        /// <summary>
        /// Only List makes Apply evaluate PageList; for All and FirstBooklet, Apply passes an empty
        /// page index array to the split routine.
        /// </summary>
        public enum SelectionType
        {
            All,
            List,
            FirstBooklet
        }

        public string Description { get; set; }

        public int HighlightColorIndex { get; set; }

        public SelectionType PageSelection;
        /// <summary>
        /// Page expression that NumberList.Evaluate checks against the input's page count; Apply
        /// reads it only when PageSelection is List.
        /// </summary>
        public string PageList = string.Empty;

        public bool Size = true;
        /// <summary>
        /// The default depends on the machine's region: metric regions get 40 x 28 cm, others get
        /// 16 x 10 inches converted to centimetres (40.64 x 25.4).
        /// </summary>
        public SizeF MinimumCm = RegionInfo.CurrentRegion.IsMetric ? new SizeF(40, 28) : new SizeF(16 * 2.54F, 10 * 2.54F);
        /// <summary>
        /// Likewise 45 x 32 cm for metric regions, otherwise 18 x 12 inches converted to
        /// centimetres (45.72 x 30.48).
        /// </summary>
        public SizeF MaximumCm = RegionInfo.CurrentRegion.IsMetric ? new SizeF(45, 32) : new SizeF(18 * 2.54F, 12 * 2.54F);

        public bool Resolution;
        public int Dpi = 200;

        /// <summary>
        /// Four flags, indexed as DeleteCoverPagesOfLastBook reads them: 0 front cover, 1
        /// next-to-front, 2 next-to-back, 3 back cover.
        /// </summary>
        public bool[] DeleteCover = new bool[4];

        public bool InsertNext;

        /// <summary>
        /// Takes effect only together with InsertNext: when both are set, Apply calls
        /// SplitInsertBeforeMiddle instead of Split.
        /// </summary>
        public bool InsertBeforeMiddle;

        public EditSplitBookletSettings()
        {
            Description = string.Empty;
        }

        public Guid TypeId => new Guid("{DDEF3152-F36D-4D7E-973C-43CD4AA415C2}");
        public string Label => "Split Booklets";
        public string Category => "Action";
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// Two outcomes: index 0 is labelled Error, and index 1 is unlabelled and is the default
        /// given by DefaultNextActionIndex.
        /// </summary>
        public string[] NextActionLabels => new string[] { "Error", "" };
        public int DefaultNextActionIndex => 1;
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Returns the description followed by a comma and a space, or an empty string when the
        /// description is blank or whitespace; the fields argument is not read.
        /// </summary>
        public string Settings(Field[] fields)
        {
            if (!string.IsNullOrWhiteSpace(Description))
            {
                return Description + ", ";
            }

            return "";
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only version 0 is understood, and the reads below must stay in exactly the order
            // Serialize writes, because the stream carries no field names. Any other version
            // throws DeserializeException.
            int objectVersion = reader.ReadInt32();

            if (objectVersion == 0)
            {
                return new EditSplitBookletSettings()
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    PageSelection = (SelectionType)reader.ReadInt32(),
                    PageList = reader.ReadString(),
                    Size = reader.ReadBoolean(),
                    MinimumCm = reader.ReadSizeF(),
                    MaximumCm = reader.ReadSizeF(),
                    Resolution = reader.ReadBoolean(),
                    Dpi = reader.ReadInt32(),
                    DeleteCover = reader.ReadArrayBooleans(),
                    InsertNext = reader.ReadBoolean(),
                    InsertBeforeMiddle = reader.ReadBoolean(),

                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            }
            else
            {
                throw new DeserializeException(GetType(), objectVersion);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Version 0 tags the layout below; Deserialize rejects any other number, so a layout
            // change needs a new number and a matching branch there.
            writer.Write(0);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write((int)PageSelection);
            writer.Write(PageList);
            writer.Write(Size);
            writer.Write(MinimumCm);
            writer.Write(MaximumCm);
            writer.Write(Resolution);
            writer.Write(Dpi);
            writer.Write(DeleteCover);
            writer.Write(InsertNext);
            writer.Write(InsertBeforeMiddle);

            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo,
                          string[] groupNames, Guid workflowId, string workflowName, string[] passwords,
                          int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // Passes this instance to the dialog and returns true only when the dialog closes with
            // OK.
            using (EditSplitBookletSetupDialog setup = new EditSplitBookletSetupDialog(appSettings, this, actionNumber))
            {
                return DialogResult.OK == setup.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Returns the page count of the split output, or -1 when the input is rejected or the
        /// split routine returns false; only in the success case is the original file replaced.
        /// </summary>
        public int Apply(string documentActionTempDirectory, string documentStringId, int jpegQuality, string pdfFileName, ReportProgress reportProgress)
        {
            string tempSplitter = Path.Combine(documentActionTempDirectory, "Split.pdf");

            int numberOfBooklets;
            using (Pdf pdf = new Pdf(pdfFileName))
            {
                for (int index = 0; index < pdf.PageCount(false); ++index)
                {
                    // Forces a collection at pages 49, 149, 249 and so on while scanning long
                    // documents.
                    if (49 == (index % 100))
                    {
                        GC.Collect();  // avoid memory leaks
                    }

                    // Rejects the whole document, leaving the file untouched, as soon as any page
                    // fails the image-on-top check, carries text, or reports a resolution of zero
                    // or less.
                    if (!pdf.ImageCoverOnTop(index, out bool hasText) || hasText || 0 >= pdf.ImageDpi(index, out Size dpi, out bool transparent))
                    {
                        return -1;
                    }
                }
            }

            // Stays -1 unless the split succeeds and the output is saved.
            numberOfBooklets = -1;
            // Removes any Split.pdf left over from an earlier run before the output is created.
            Utilities.DeleteFile(tempSplitter);
            using (PdfDocumentProcessor input = new PdfDocumentProcessor())
            {
                input.LoadDocument(pdfFileName);
                using (PdfDocumentProcessor output = new PdfDocumentProcessor())
                {
                    Utilities.DeleteFile(tempSplitter);
                    output.CreateEmptyDocument(tempSplitter);

                    // An empty array for All and FirstBooklet; for List, PageList is evaluated
                    // against the input's page count.
                    var pageIndexes = PageSelection != SelectionType.List ? new int[0] : NumberList.Evaluate(PageList, input.Document.Pages.Count);

                    // Both routines fill output from input. The result is saved only when the
                    // chosen routine returns true.
                    if(
                        InsertNext && InsertBeforeMiddle ?
                           SplitInsertBeforeMiddle(documentActionTempDirectory, documentStringId, pdfFileName, input, output, pageIndexes, jpegQuality, reportProgress) :
                           Split(documentActionTempDirectory, documentStringId, pdfFileName, input, output, pageIndexes, jpegQuality, reportProgress)
                      )
                    {
                        output.SaveDocument(tempSplitter);
                        // The booklet count reported to the caller is the page count of the saved
                        // output.
                        numberOfBooklets = output.Document.Pages.Count;
                    }
                }
            }

            if(-1 != numberOfBooklets)
            {
                // Overwrites the source PDF with the split result.
                Utilities.CopyFile(tempSplitter, pdfFileName, true);
            }

            return numberOfBooklets;
        }

        /// <summary>
        /// Removes the selected cover pages of a booklet that starts at firstOfBook and runs to the
        /// end of the document, and returns how many front pages (0 to 2) were removed; nothing
        /// happens when firstOfBook is -1. Pages go from the highest index down, so each earlier
        /// index still points at its original page: with 10 pages, firstOfBook 6 and all flags set,
        /// pages 9, 8, 7 and 6 are removed and the result is 2. deleteCover needs at least four
        /// entries.
        /// </summary>
        private int DeleteCoverPagesOfLastBook(PdfDocument document, int firstOfBook, bool[] deleteCover)
        {
            int numberOfCoverPagesDeleted = 0;
            if (-1 != firstOfBook)
            {
                // Captured once before any removal so that both back-side indexes refer to the
                // original last two pages.
                int lastPageInStream = document.Pages.Count;

                if(deleteCover[3])
                {
                    document.Pages.RemoveAt(lastPageInStream - 1);  // removing back-cover from booklet-list piece
                }
                if (deleteCover[2])
                {
                    document.Pages.RemoveAt(lastPageInStream - 2);  // removing next-to-back-cover from booklet-list piece
                }
                if (deleteCover[1])
                {
                    document.Pages.RemoveAt(firstOfBook + 1);       // removing next-to-front-cover from booklet piece
                    // Only front-side removals are counted; removing pages at the end shifts no
                    // earlier page.
                    numberOfCoverPagesDeleted++;
                }
                if (deleteCover[0])
                {
                    document.Pages.RemoveAt(firstOfBook);           // removing front cover from booklet piece
                    numberOfCoverPagesDeleted++;
                }
            }

            return numberOfCoverPagesDeleted;
        }

        // Split a single page by handing the job to the organize process and reading back the PDF files it wrote.

        public string[] Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, int pageIndex, int jpegQuality)
        {
            // Request layout: tag, version 3, page index, the settings, JPEG quality, PDF path.
            // The static Apply reads the same values from the version onward, in this order.
            using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("EditSplitBookletPage");
                writer.Write(3);
                writer.Write(pageIndex);
                Serialize(writer);
                writer.Write(jpegQuality);
                writer.Write(pdfFileName);
            }

            string resultsFile = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Removed first so that a results file from an earlier run cannot be read as this
            // run's output.
            Utilities.DeleteFile(resultsFile);

            string tempDirectory = Path.GetTempPath().Trim('\\');
            string ingestDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The program receives a path marked by a leading digit: 1 means the rest is relative
            // to the system temp folder, 0 means relative to the directory from
            // MsEnvironment.GetSpecialName. For example, temp path C:\Temp\ is trimmed to C:\Temp,
            // so folder C:\Temp\Doc1 becomes 1\Doc1.
            string encodedActionTempDirectory = documentActionTempDirectory.StartsWith(tempDirectory)
                ? $"1" + documentActionTempDirectory.Substring(tempDirectory.Length)
                : $"0" + documentActionTempDirectory.Substring(ingestDirectory.Length);

            Process organizer = new Process();
            organizer.StartInfo.FileName = "MS_Organize.exe";
            organizer.StartInfo.Arguments = encodedActionTempDirectory;
            organizer.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            organizer.StartInfo.UseShellExecute = false;

            using (Process process = organizer)
            {
                process.Start();
                process.WaitForExit();
                // A nonzero exit code is turned into an exception built from what the program left
                // in the results file.
                if (process.ExitCode != 0)
                {
                    throw ExternalExeException.Deserialize(Label, process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFile);
                }
            }

            string[] writtenPdfFiles;
            using (TextDeserializer reader = new TextDeserializer(resultsFile))
            {
                string resultsTag = reader.ReadString();
                int versionNumber = reader.ReadInt32();
                // Only a results file tagged Processed with version 1 is accepted; the static
                // Apply writes exactly this header.
                if ("Processed" != resultsTag || 1 != versionNumber)
                {
                    throw new DeserializeException(GetType(), resultsTag, versionNumber);
                }

                writtenPdfFiles = reader.ReadArrayStrings();
            }

            return writtenPdfFiles;
        }

        /// <summary>
        /// Reads one page-split request (version 3 only), renders the page into two PDFs, and
        /// writes the Processed results file that the request-writing Apply reads back.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int objectVersion = reader.ReadInt32();
            if (objectVersion == 3)
            {
                // Kept at -1 until it is read, so a failure before the page index is known is
                // reported as Page 0.
                int pageIndex = -1;

                try
                {
                    pageIndex = reader.ReadInt32();

                    var settings = reader.Read<EditSplitBookletSettings>();
                    int jpegQuality = reader.ReadInt32();
                    string pdfFileName = reader.ReadString();

                    // This is the four-argument renderer, whose order is quality, path, page
                    // index, unlike the request-writing overload.
                    string[] writtenPdfFiles = settings.Apply(documentActionTempDirectory, jpegQuality, pdfFileName, pageIndex);

                    using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
                    {
                        writer.Write("Processed");
                        writer.Write(1);
                        writer.Write(writtenPdfFiles);
                    }
                }
                catch (Exception exception)
                {
                    // Any failure is rethrown as a plain Exception carrying the one-based page
                    // number, the message and the stack trace.
                    throw new Exception("Page " + (1 + pageIndex) + ": " + exception.Message + "\r\nStack trace: " + exception.StackTrace);
                }
            }
            else
            {
                throw new DeserializeException("EditSplitBookletPage", label, objectVersion);
            }
        }

        /// <summary>
        /// Renders one page without text and writes it as Split_0.pdf and Split_1.pdf in the temp
        /// folder, each built from a TIFF of one part of the image. Returns their paths, or an
        /// empty array when the page yields no image.
        /// </summary>
        public string[] Apply(string documentActionTempDirectory, int jpegQuality, string pdfFileName, int pageIndex)
        {
            SdkBitmap image = null;
            try
            {
                using (Pdf pdf = new Pdf(pdfFileName))
                {
                    image = pdf.ImageNoText(pageIndex, out bool transparent, 300);
                    if (image == null)
                    {
                        return new string[0];
                    }
                    // A transparent image is reduced to 1-bit indexed before splitting; the
                    // original is disposed and replaced, so the finally block frees only the
                    // converted one.
                    if (transparent)
                    {
                        Bitmap converted = image.Bitmap.ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
                        image.Dispose();
                        image = new SdkBitmap(converted, true);
                    }
                }

                // All document names differ.

                string[] documentNames = new string[2];
                // Two output documents per page; both the loop and the segment call follow this
                // count.
                int numberOfDocuments = documentNames.Length;

                for (int index = 0; index < numberOfDocuments; index++)
                {
                    string tifName = Path.Combine(documentActionTempDirectory, $"Split_{index}.tif");
                    // The segment call receives the document count and the current index, so each
                    // pass takes a different part of the page image.
                    Tiff tif = Tiff.FromImage(image.Bitmap.HorizontalSegment(0, 0, 0, 0, numberOfDocuments, index, 0));
                    tif.Save(tifName, jpegQuality);
                    // Frees the bitmap as soon as the TIFF is on disk; the PDF fragment is then
                    // built from the saved file.
                    tif.DisposeBitmap();

                    documentNames[index] = Path.ChangeExtension(tifName, ".pdf");
                    using (PdfWriter pdfFragment = new PdfWriter(documentNames[index], null, null, null))
                    {
                        pdfFragment.WriteTiff(tifName);
                    }
                }

                return documentNames;
            }
            finally
            {
                // Runs on every exit path, including the early empty return and exceptions.
                image?.Dispose();
            }
        }
    }
}
