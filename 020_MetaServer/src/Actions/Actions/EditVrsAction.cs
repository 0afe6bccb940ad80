/*
 * Runs image editing (deskew, rotation, page removal and similar edits) on the first file of a
 * document through a VRS engine. It records the page changes back on the document. The engine
 * state is created on first use and reused across documents, until Close releases the worker and
 * clears it so the next call starts a new one. When the file is rewritten during editing, its PDF
 * type is checked again and stored on the document.
 */
using MetaServer.Environment;
using RaltaVik.Extensions;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using static EvlaNia.Document.Validated;
using EvlaNia.MetaServer;
using System.IO;
using EditVrsSettings = EvlaNia.Actions.EditVrs.EditVrsSettings;

namespace MetaServer.Actions.Actions
{
    class EditVrsAction : ProcessAction
    {
        private bool m_LogVrs;
        private VrsEngineState m_VrsEngineState;

        public EditVrsAction(ServerInfo serverInfo, Managers.QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new EditVrsSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ScheduledTask) { }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            EditVrsSettings settings = (EditVrsSettings)ActionSettings;
            // XFA files are rejected unless their PDF format is recorded as Normal.
            if ((ImageFileFormat.Format.Xfa == Document.FileFormat) && (ImageFileFormat.PdfFormat.Normal != Document.PdfFormat))
            {
                throw new System.Exception("Unable to process XFA files.");
            }
            if (settings.ApplyCondition.Applies(ServerInfo, Document))
            {
                settings.AdjustSettingsForApply();
                // The image processing license is required. When settings only deskew or rotate, a
                // missing image processing license falls back to the cheaper Rotate license, and
                // any other case rethrows the original license error.
                try
                {
                    ValidateLicense(LicenseInfo.MsModule.ImageProcessingFee);
                }
                catch
                {
                    if (!settings.DeskewRotateOnly())
                    {
                        throw;
                    }
                    ValidateLicense(LicenseInfo.MsModule.Rotate);
                }
                // Documents without disk files skip editing and return Ok.
                if (0 < Document.DiskDocument.DiskFiles.Length)
                {
                    bool logVrs = Document.WorkflowDefinition.LogVrs;
                    if (m_LogVrs != logVrs)
                    {
                        m_LogVrs = logVrs;
                    }
                    DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                    string sourceFile = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                    // The write time before editing is kept so the check further down can tell
                    // whether the engine rewrote the source file in place.
                    System.DateTime sourceFileChanged = new System.IO.FileInfo(sourceFile).LastWriteTime;
                    // The engine state is created once with the queue temp directory of this job
                    // node and kept in the field. Only its LogVrs flag is refreshed for each
                    // document.
                    m_VrsEngineState = m_VrsEngineState ?? new VrsEngineState(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MSQueueTempDirectory, EditVrsCommon.GetJobNode()), false)
                                       {
                                           ModuleId = "MetaServer"
                                       };
                    m_VrsEngineState.LogVrs = m_LogVrs;
                    settings.PrepareForVrs.JpegQuality = Document.JpegQuality;
                    int pageCountAfterEditing;
                    bool rotated;
                    string blankDocumentMessage;
                    InputImageInfo inputImageInfo;
                    settings.ApplyEditVrs(sourceFile, diskFile.ProcessedPageCount, Document.StringId, DocumentActionTempDirectory, m_VrsEngineState, false, out pageCountAfterEditing, out blankDocumentMessage, out inputImageInfo, false);
                    // The worker's activity log for the job folder is closed after every document,
                    // even though the engine state itself stays open.
                    ActivityLog.Close(m_VrsEngineState.WorkerJobFolder, ActivityLog.Tag.VrsWorker, false);
                    bool deskewed = settings.Deskew;
                    rotated = EditVrsSettings.Rotation.Auto == settings.Rotate;
                    // Every page the engine processed is marked as deskewed and/or rotated.
                    // Rotation is marked only when the rotate setting is Auto.
                    if (deskewed || rotated)
                    {
                        foreach (var pageIndex in settings.ProcessPageMetadata.ProcessedPageIndexes)
                        {
                            if (deskewed)
                            {
                                Document.PageIsDeskewed(pageIndex);
                            }
                            if (rotated)
                            {
                                Document.PageIsRotated(pageIndex);
                            }
                        }
                    }
                    // The page count is taken before ProcessedPageCount is overwritten below, so
                    // deleted indexes are checked against the page count from before editing.
                    int originalProcessedPageCount = diskFile.ProcessedPageCount;
                    foreach (int pageIndex in settings.ProcessPageMetadata.DeletedPageIndexes)
                    {
                        // The zero-based index is turned into a one-based page number and kept
                        // only if IsWithin places it in 1 through the original page count.
                        if ((pageIndex + 1).IsWithin(1, originalProcessedPageCount))
                        {
                            Document.DeletePageProcessing(pageIndex);
                        }
                    }
                    // The PDF type is detected again only when editing changed the file's write
                    // time. The three XFA image and image-only types all map to PdfFormat.Image,
                    // and unknown types map to NotSupported.
                    if (new System.IO.FileInfo(sourceFile).LastWriteTime != sourceFileChanged)
                    {
                        EvlaNia.PdfLib.PdfType pdfType = EvlaNia.PdfLib.PdfFile.Type(DocumentActionTempDirectory, Document.StringId, sourceFile);
                        Document.PdfFormat = EvlaNia.PdfLib.PdfType.Normal == pdfType ? ImageFileFormat.PdfFormat.Normal :
                            EvlaNia.PdfLib.PdfType.Xfa == pdfType ? ImageFileFormat.PdfFormat.Xfa :
                            EvlaNia.PdfLib.PdfType.XfaImage == pdfType ? ImageFileFormat.PdfFormat.Image :
                            EvlaNia.PdfLib.PdfType.XfaImageX == pdfType ? ImageFileFormat.PdfFormat.Image :
                            EvlaNia.PdfLib.PdfType.ImageOnly == pdfType ? ImageFileFormat.PdfFormat.Image :
                                ImageFileFormat.PdfFormat.NotSupported;
                    }
                    diskFile.ProcessedPageCount = pageCountAfterEditing;
                    // When editing removed every page, the result is SetDocumentUnchanged instead
                    // of Ok.
                    if (0 == diskFile.ProcessedPageCount)
                    {
                        return (int) SettingsBase.ResultType.SetDocumentUnchanged;
                    }
                }
            }
            return (int)SettingsBase.ResultType.Ok;
        }
        
        internal override void Close()
        {
            EditVrsSettings.CloseWorker(m_VrsEngineState, false);
            m_VrsEngineState = null;
        }
    }
}
