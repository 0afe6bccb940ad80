/*
 * Splits booklet pages of a document's first processed file through
 * EditSplitBookletSettings.Apply, using the document's JPEG quality. TiffX documents that are not
 * image PDFs are rejected first, and documents without disk files are skipped with a result of 1.
 */
using System;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.EditSplitBooklet;
using EvlaNia.Document;
using static EvlaNia.Document.ImageFileFormat;
using EvlaNia.MetaServer;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class EditSplitBookletAction : ProcessAction
    {
        public EditSplitBookletAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new EditSplitBookletSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.EditSplitBooklet)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            EditSplitBookletSettings settings = (EditSplitBookletSettings)ActionSettings;

            if (Format.TiffX == Document.FileFormat && PdfFormat.Image != Document.PdfFormat) throw new Exception("Unable to process XFA files.");

            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                string filePath = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                int pageCount = settings.Apply(DocumentActionTempDirectory, Document.StringId, Document.JpegQuality, filePath, ReportProgress);
                // A value of -1 means no new count, so the stored count and page processing stay
                // as they were. Any other value, such as 8, replaces ProcessedPageCount and resets
                // page processing because the page list has changed.
                if (-1 != pageCount)
                {
                    diskFile.ProcessedPageCount = pageCount;
                    Document.ResetPageProcessing();
                }
            }

            return 1;
        }
    }
}
