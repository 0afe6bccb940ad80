/*
 * Prepares a separated document for validation. It stores the classify field for the preview and
 * decides whether form validation is needed. When forms are not needed, it renders a thumbnails
 * PDF, and a fast PDF if enabled, from the first processed file. ApplyAction returns 2 when no
 * forms are needed and 1 otherwise.
 */
using System.IO;
using System.Linq;
using EvlaNia.Activation;
using EvlaNia.Actions.Preorganize;
using EvlaNia.Actions.RenderThumbnails;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Actions.Validate.Fields;
using RaltaVik;
using RaltaVik.Extensions;

namespace MetaServer.Actions.Actions {
    internal class PreorganizeAction : ProcessAction {
        public PreorganizeAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new PreorganizeSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.Forms) {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds) {
            PreorganizeSettings preorganizeSettings = (PreorganizeSettings)ActionSettings;
            ValidationSettings validationSettings = preorganizeSettings.ValidationSettings;

            DocumentManager documentManager = DocumentManager.Instance;
            SeparateDocuments separateDocuments = documentManager.SeparateDocuments(Document.Id);

            // Store the classify field to make it available for the Preview
            separateDocuments.ClassifyFieldId = preorganizeSettings.ValidationSettings.ClassifyFieldId;
            // The classify field id is saved before any rendering, so it is kept even if a later
            // step throws.
            documentManager.SaveSeparateDocuments(Document.Id, separateDocuments);

            bool needsForms = true;

            if (0 == validationSettings.Mode || validationSettings.AlwaysCheck) { // No validation at all
                needsForms = false;
            } else if (separateDocuments.Documents.Select(document => document.FieldValues.GetValue(validationSettings.ClassifyFieldId)).Any(classifyFieldValue => classifyFieldValue.ConfidenceLevel() <= validationSettings.ClassifyLowLevel)) { // Low confidence level field
                needsForms = false;
            }

            // Only the first disk file is used; with no disk files nothing is rendered, but the
            // return value is still chosen.
            if (Document.DiskDocument.DiskFiles.Length != 0) {
                var diskFile = Document.DiskDocument.DiskFiles[0];
                string src = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);

                // A processed name of "page.tif" gives "page.Fast.PDF", and "page.Thumbnails.PDF"
                // below, in the same folder.
                string fastPdfFile = Path.Combine(DocumentProcessedDirectory, Path.ChangeExtension(diskFile.ProcessedFileName, ".Fast.PDF"));
                // Old outputs are deleted first, so when forms are needed neither file is left
                // over from an earlier run.
                Utilities.DeleteFile(fastPdfFile);

                string thumbnailsPdf = Path.Combine(DocumentProcessedDirectory, Path.ChangeExtension(diskFile.ProcessedFileName, ".Thumbnails.PDF"));
                Utilities.DeleteFile(thumbnailsPdf);

                if (!needsForms) {
                    if (validationSettings.FastPdf)
                        CheckValidityAction.ConvertToFastPdf(DocumentActionTempDirectory, Document, src, fastPdfFile);
                    RenderThumbnailsSettings.Apply(DocumentActionTempDirectory, Document.StringId, src, Document.JpegQuality, thumbnailsPdf);
                }
            }

            if (!needsForms)
                return 2;

            return 1;
        }
    }
}
