/*
 * Runs the PDF MRC conversion on a document's first processed file and keeps the document's PDF
 * format and page count in step with the result. ApplyAction rejects TiffX documents that are not
 * image PDFs and notes the file's last write time. It then calls
 * ConvertToPdfMrcSettings.ApplyEditPdfMrc with an engine state held across calls, and re-detects
 * the PDF type only if the file changed on disk. Close releases that state, so a later ApplyAction
 * builds a fresh one.
 */
using System;
using System.Threading;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Document;
using static EvlaNia.Document.ImageFileFormat;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using MetaServer.Environment;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class ConvertToPdfMrcAction : ProcessAction
    {
        private PdfMrcEngineState m_PdfMrcEngineState;

        public ConvertToPdfMrcAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new ConvertToPdfMrcSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.ConvertToPdfMrc)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            var settings = (ConvertToPdfMrcSettings)ActionSettings;

            if (Format.TiffX == Document.FileFormat && PdfFormat.Image != Document.PdfFormat) throw new Exception("Unable to process XFA files.");

            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                string filePath = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                DateTime lastWrite = new System.IO.FileInfo(filePath).LastWriteTime;
                int pageCount;
                string message;

                // The worker folder name comes from the current managed thread id. The ?? operator
                // keeps an existing state, so repeated calls on this instance share one engine
                // state until Close clears it.
                m_PdfMrcEngineState = m_PdfMrcEngineState ?? new PdfMrcEngineState { WorkerJobFolder = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MSQueueTempDirectory, Thread.CurrentThread.ManagedThreadId.ToString()) };

                settings.ApplyEditPdfMrc
                (
                    filePath,
                    diskFile.ImportedPdfPageCount,
                    false,
                    Document.StringId,
                    DocumentActionTempDirectory,
                    m_PdfMrcEngineState,
                    false,
                    out pageCount,
                    out message
                );

                // An unchanged timestamp is taken to mean the file was not rewritten, so the
                // stored PdfFormat is kept.
                if (new System.IO.FileInfo(filePath).LastWriteTime != lastWrite)
                {
                    PdfType pdfType = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, filePath);

                    // All three PDF/A variants map to PdfFormat.PdfA, and any type not listed
                    // falls back to Original.
                    Document.PdfFormat = PdfType.Image == pdfType ? PdfFormat.Image : PdfType.Editable == pdfType ? PdfFormat.Editable : PdfType.PdfA == pdfType ? PdfFormat.PdfA : PdfType.PdfAImage == pdfType ? PdfFormat.PdfA : PdfType.PdfAEditable == pdfType ? PdfFormat.PdfA : PdfFormat.Original;
                }

                // A pageCount of -1 leaves the previous ProcessedPageCount. A pageCount of 0 is
                // stored and then returns 2 below, while any positive count returns 1.
                if (-1 != pageCount) diskFile.ProcessedPageCount = pageCount;

                if (0 == pageCount) return 2;
            }

            return 1;
        }

        internal override void Close()
        {
            ConvertToPdfMrcSettings.CloseWorker(m_PdfMrcEngineState);
            m_PdfMrcEngineState = null;
        }
    }
}
