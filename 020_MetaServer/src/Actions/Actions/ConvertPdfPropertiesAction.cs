/*
 * Re-saves the document's first processed file as a PDF, adding encryption and permissions from
 * the settings when a password is present. The two passwords are looked up in the document's field
 * values under names given by the settings. The result is written to a temporary "1.pdf" and then
 * copied over the input file, so later steps see the new file. XDP documents are rejected before
 * any work is done.
 */
using DevExpress.Pdf;
using MetaServer.Managers;
using System;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions.ConvertPdfProperties;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using System.IO;

namespace MetaServer.Actions.Actions
{
    internal class ConvertPdfPropertiesAction : ProcessAction
    {
        internal ConvertPdfPropertiesAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new ConvertPdfPropertiesSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer) { ; }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            ConvertPdfPropertiesSettings convertSettings = (ConvertPdfPropertiesSettings)ActionSettings;
            // An XFA form makes the action throw, so the document fails instead of being re-saved.
            if (ImageFileFormat.Format.XDP == Document.FileFormat)
            {
                throw new Exception("Unable to process XFA files.");
            }
            // With no disk files, nothing is written and the document still returns Validated.
            if (0 < Document.DiskDocument.DiskFiles.Length)
            {
                // The settings hold field names, not passwords; each document supplies its own
                // values.
                string userPassword = Document.FieldValues.GetValue(convertSettings.OpenPassword);
                string masterPassword = Document.FieldValues.GetValue(convertSettings.PermissionPassword);
                DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
                string inputPath = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
                string outputPath = Path.Combine(DocumentActionTempDirectory, "1.pdf");
                // The temporary output is deleted first so a file left by an earlier run cannot be
                // copied back by mistake.
                Utilities.DeleteFile(outputPath);

                using (PdfDocumentProcessor documentProcessor = new PdfDocumentProcessor())
                {
                    documentProcessor.LoadDocument(inputPath);
                    // Encryption is used when either password is set, and then the other one may
                    // be empty. The permission and algorithm settings are cast directly to the
                    // DevExpress enums, so their integer values must match those enums.
                    PdfEncryptionOptions encryptionOptions = string.IsNullOrEmpty(userPassword) && string.IsNullOrEmpty(masterPassword) ? null : new PdfEncryptionOptions
                    {
                        UserPasswordString = userPassword,
                        OwnerPasswordString = masterPassword,
                        PrintingPermissions = (PdfDocumentPrintingPermissions)convertSettings.PrintingPermission,
                        DataExtractionPermissions = (PdfDocumentDataExtractionPermissions)convertSettings.DataExtractionPermission,
                        ModificationPermissions = (PdfDocumentModificationPermissions)convertSettings.ModificationPermission,
                        InteractivityPermissions = (PdfDocumentInteractivityPermissions)convertSettings.InteractivityPermission,
                        Algorithm = (PdfEncryptionAlgorithm)convertSettings.Algorithm
                    };
                    if (null == encryptionOptions)
                    {
                        documentProcessor.SaveDocument(outputPath);
                    }
                    else
                    {
                        documentProcessor.SaveDocument(outputPath, new PdfSaveOptions() { EncryptionOptions = encryptionOptions });
                    }
                    // Overwriting the input replaces the processed file in place, so the next
                    // action reads the re-saved PDF.
                    Utilities.CopyFile(outputPath, inputPath, true);
                }
            }
            return (int)ProcessedAs.Validated;
        }
    }
}
