/*
 * Re-saves the document's single processed PDF and writes the result back over the processed file.
 * The re-save can add encryption, with passwords and permissions taken from the action settings.
 * The passwords are document field values looked up through the settings; when both are empty the
 * file is saved without encryption. The output is saved to a fixed temporary file first and then
 * copied over the source.
 */
using System;
using System.IO;
using DevExpress.Pdf;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.ConvertSetPdfProperties;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using MiroNor;

namespace MetaServer.Actions.Actions
{
  internal class ConvertSetPdfPropertiesAction : ProcessAction
  {
    internal ConvertSetPdfPropertiesAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new ConvertSetPdfPropertiesSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.WorkflowFull)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      ConvertSetPdfPropertiesSettings settings = (ConvertSetPdfPropertiesSettings)ActionSettings;
      // XFA input is refused unless its stored PDF format is already plain pdf.
      if (Document.FileFormat == ImageFileFormat.Format.xfa && Document.PdfFormat != ImageFileFormat.PdfFormat.pdf)
        throw new Exception("Unable to process XFA files.");

      // With no disk file there is nothing to re-save, and the action still returns 1.
      if (Document.DiskDocument.DiskFiles.Length != 0)
      {
        // The OpenPassword value becomes the user password and the PermissionPassword value the
        // owner password in the options below.
        string ownerPassword = Document.FieldValues.GetValue(settings.OpenPassword);
        string userPassword = Document.FieldValues.GetValue(settings.PermissionPassword);

        // We have only one disk file
        DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
        string sourceFilePath = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
        string cleanAndSortedPath = Path.Combine(DocumentActionTempDirectory, "1.pdf");
        // Removes any 1.pdf left in the temp folder by an earlier run before this save writes to
        // it.
        Utilities.DeleteFile(cleanAndSortedPath);
        using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
        {
          pdfDocumentProcessor.LoadDocument(sourceFilePath);
          // Settings hold the permissions and algorithm as integers cast straight to the library's
          // enums, so stored values must match those enum values.
          PdfEncryptionOptions encriptionOptions = (string.IsNullOrEmpty(ownerPassword) && string.IsNullOrEmpty(userPassword)) ? null : 
            new PdfEncryptionOptions
            {
              UserPasswordString = ownerPassword,
              OwnerPasswordString = userPassword,
              PrintingPermissions = (PdfDocumentPrintingPermissions)settings.PrintingPermission,
              DataExtractionPermissions = (PdfDocumentDataExtractionPermissions)settings.DataExtractionPermission,
              ModificationPermissions = (PdfDocumentModificationPermissions)settings.ModificationPermission,
              InteractivityPermissions = (PdfDocumentInteractivityPermissions)settings.InteractivityPermission,
              Algorithm = (PdfEncryptionAlgorithm)settings.Algorithm
            };
          if (encriptionOptions == null)
            pdfDocumentProcessor.SaveDocument(cleanAndSortedPath);
          else
            pdfDocumentProcessor.SaveDocument(cleanAndSortedPath, new PdfSaveOptions
            {
              EncryptionOptions = encriptionOptions
            });
          // The true flag overwrites the processed file with the re-saved copy.
          Utilities.CopyFile(cleanAndSortedPath, sourceFilePath, true);
        }
      }
      // Always returns 1; problems surface only as exceptions.
      return 1;
    }
  }
}
