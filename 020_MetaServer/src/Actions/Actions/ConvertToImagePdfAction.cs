/*
 * Converts the document's single processed file to an image-based PDF through the settings. When a
 * new file was produced, it is copied over the processed file and the document's PDF format is
 * marked as plain pdf.
 */
using System.IO;
using MetaServer.Managers;
using RaltaVik;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MiroNor;

namespace MetaServer.Actions.Actions
{
  internal class ConvertToImagePdfAction : ProcessAction
  {
    public ConvertToImagePdfAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new ConvertToImagePdfSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.WorkflowFull)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      ConvertToImagePdfSettings settings = (ConvertToImagePdfSettings)ActionSettings;
      if (Document.DiskDocument.DiskFiles.Length != 0)
      {
        // We have only one disk file, this server action changes .pdf content
        DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
        string sourceFilePath = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
        // Apply returns the path of the converted file; getting the source path back means no
        // separate file was produced.
        string convertedFile = settings.Apply(DocumentActionTempDirectory, Document.StringId, sourceFilePath, ReportProgress);
        if (sourceFilePath != convertedFile)
        {
          Utilities.CopyFile(convertedFile, sourceFilePath, true);
          // Only a replaced file changes the stored format; otherwise the document is left exactly
          // as it was.
          Document.PdfFormat = ImageFileFormat.PdfFormat.pdf;
        }
      }
      return 1;
    }
  }
}
