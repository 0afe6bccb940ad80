/*
 * Scales the pages of a document's first processed file through EditScalePageSettings.Apply,
 * passing the action temp directory for working files and ReportProgress for progress. A document
 * without disk files is skipped, and the result is 1 either way. There is no TiffX check here and
 * no PdfFormat refresh afterwards.
 */
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.EditScalePage;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class EditScalePageAction : ProcessAction
    {
        public EditScalePageAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new EditScalePageSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.NoneFree)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            EditScalePageSettings settings = (EditScalePageSettings)ActionSettings;

            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                string filePath = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                settings.Apply(DocumentActionTempDirectory, Document.StringId, filePath, ReportProgress);
            }

            return 1;
        }
    }
}
