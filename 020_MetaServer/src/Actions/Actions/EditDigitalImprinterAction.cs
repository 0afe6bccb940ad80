/*
 * Applies the digital imprinter settings to a document's first processed file. When the file was
 * rewritten, it refreshes the document's PdfFormat from the detected PDF type. TiffX documents
 * that are not image PDFs are rejected before any file is touched, and documents with no disk
 * files are left alone and still return 1.
 */
using System;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.EditDigitalImprinter;
using EvlaNia.Document;
using static EvlaNia.Document.ImageFileFormat;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class EditDigitalImprinterAction : ProcessAction
    {
        public EditDigitalImprinterAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new EditDigitalImprinterSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.EditDigitalImprinter)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            var settings = (EditDigitalImprinterSettings)ActionSettings;

            if (Format.TiffX == Document.FileFormat && PdfFormat.Image != Document.PdfFormat) throw new Exception("Unable to process XFA files.");

            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                string filePath = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                // Captured before Apply so the check below can tell whether Apply wrote the file.
                DateTime lastWrite = new System.IO.FileInfo(filePath).LastWriteTime;
                settings.Apply(DocumentActionTempDirectory, ServerInfo, Document, filePath, ReportProgress);
                // When settings.Pages is 2, the format refresh is skipped even if the file
                // changed. Otherwise a changed timestamp triggers re-detection, mapping every
                // PDF/A variant to PdfA and unlisted types to Original.
                if (2 != settings.Pages && new System.IO.FileInfo(filePath).LastWriteTime != lastWrite)
                {
                    PdfType pdfType = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, filePath);
                    Document.PdfFormat = PdfType.Image == pdfType ? PdfFormat.Image : PdfType.Editable == pdfType ? PdfFormat.Editable : PdfType.PdfA == pdfType ? PdfFormat.PdfA : PdfType.PdfAImage == pdfType ? PdfFormat.PdfA : PdfType.PdfAEditable == pdfType ? PdfFormat.PdfA : PdfFormat.Original;
                }
            }

            return 1;
        }
    }
}
