/*
 * Applies the add-document edit held by the settings to the first disk file of the document. It
 * then reclassifies the processed PDF only when the edit actually rewrote it and Append is off.
 * XFA documents whose PDF format is not Exact are rejected before anything is touched.
 */
using EvlaNia.Actions;
using EvlaNia.Actions.EditAddDocument;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using MetaServer.Managers;
using System;
using System.IO;

namespace MetaServer.Actions.Actions
{
  //----------------------------------------------------------------------------
  class EditAddDocumentAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public EditAddDocumentAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new EditAddDocumentSettings(), serverInfo, queueStatus, delayMilliseconds,
        pause, MsModule.Email)
    {
    }

    //--------------------------------------------------------------------
    internal override int ApplyAction(
      ref int validatedAs,
      ref int[] selectedAttachmentIndexes,
      ref string[] selectedLinks,
      ref int delaySeconds)
    {
      EditAddDocumentSettings settings = (EditAddDocumentSettings)ActionSettings;
      if (ImageFileFormat.Format.XFA == Document.FileFormat && ImageFileFormat.PdfFormat.Exact != Document.PdfFormat)
        throw new Exception("Unable to process XFA files.");
      if (0 < this.Document.DiskDocument.DiskFiles.Length)
      {
        DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
        string processedFileName = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
        // The write time taken before Apply serves as a change detector; an identical time
        // afterwards means the file was not rewritten.
        DateTime lastWriteTime = new FileInfo(processedFileName).LastWriteTime;
        settings.Apply(DocumentActionTempDirectory, ServerInfo, Document, diskFile, processedFileName);
        // Reclassification is skipped in Append mode and when the file was not rewritten, so
        // PdfFormat keeps its previous value.
        if (!settings.Append && new FileInfo(processedFileName).LastWriteTime != lastWriteTime)
        {
          // Every searchable variant maps to Searchable; unknown types give None.
          PdfType pdfType = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, processedFileName);
          Document.PdfFormat = pdfType switch
          {
            PdfType.Exact => ImageFileFormat.PdfFormat.Exact,
            PdfType.Approximate => ImageFileFormat.PdfFormat.Approximate,
            PdfType.SearchableApproximate => ImageFileFormat.PdfFormat.Searchable,
            PdfType.SearchableExact => ImageFileFormat.PdfFormat.Searchable,
            PdfType.Searchable => ImageFileFormat.PdfFormat.Searchable,
            _ => ImageFileFormat.PdfFormat.None
          };
        }
      }
      // Returns 1 in every non-throwing case.
      return 1;
    }
  }
}
