/*
 * Converts the document's single processed PDF to black and white through the action settings, but
 * only when the configured apply condition holds. The settings rewrite the file in place. The PDF
 * format stored on the document is re-detected only when the file's last write time shows that it
 * changed.
 */
using System;
using System.IO;
using MetaServer.Managers;
using EvlaNia.Actions.ConvertToBw;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using MiroNor;

namespace MetaServer.Actions.Actions
{
  internal class ConvertToBwAction : ProcessAction
  {
    public ConvertToBwAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new ConvertToBwSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.WorkflowFull)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      ConvertToBwSettings settings = (ConvertToBwSettings)ActionSettings;
      // When the condition does not hold, the work is skipped and the action still returns 1.
      if (settings.ApplyCondition.Applies(ServerInfo, Document))
      {
        if (Document.FileFormat == ImageFileFormat.Format.xfa && Document.PdfFormat != ImageFileFormat.PdfFormat.pdf)
          throw new Exception("Unable to process XFA files.");

        if (Document.DiskDocument.DiskFiles.Length != 0)
        {
          // We have only one disk file, this server action changes .pdf content
          DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
          string sourceFilePath = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);
          // The write time is captured before Apply so the comparison below can tell whether Apply
          // touched the file.
          DateTime oldWriteTime = new FileInfo(sourceFilePath).LastWriteTime;
          settings.Apply(DocumentActionTempDirectory, Document.StringId, sourceFilePath, false, ReportProgress);
          if (new FileInfo(sourceFilePath).LastWriteTime != oldWriteTime)
          {
            // Only if changed
            PdfType format = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, sourceFilePath);
            // pdf and nonStandard keep their own values; pdfA, pdfX and pdfE all become pdfA; any
            // other type becomes unknown.
            Document.PdfFormat = PdfType.pdf == format ? ImageFileFormat.PdfFormat.pdf : PdfType.nonStandard == format ? ImageFileFormat.PdfFormat.nonStandard :
              PdfType.pdfA == format ? ImageFileFormat.PdfFormat.pdfA : PdfType.pdfX == format ? ImageFileFormat.PdfFormat.pdfA : PdfType.pdfE == format ? ImageFileFormat.PdfFormat.pdfA :
              ImageFileFormat.PdfFormat.unknown;
          }
        }
      }
      return 1;
    }
  }
}
