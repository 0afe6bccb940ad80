/*
 * Runs the conversion held by the action's settings on the first disk file of the current
 * document. The output goes into the action's temp directory. The disk file's format record is
 * updated only when the settings report a path different from the input.
 */
using RaltaVik;
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToMultipageTif;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using System.IO;

namespace MetaServer.Actions.Actions
{
  //----------------------------------------------------------------------------
  class ConvertToMultipageTifAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public ConvertToMultipageTifAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new ConvertToMultipageTifSettings(), serverInfo, queueStatus, delayMilliseconds,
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
      ConvertToMultipageTifSettings settings = (ConvertToMultipageTifSettings)ActionSettings;
      if (0 < this.Document.DiskDocument.DiskFiles.Length)
      {
        DiskFile file = this.Document.DiskDocument.DiskFiles[0];
        string inputFile = System.IO.Path.Combine(this.DocumentProcessedDirectory,
          file.ProcessedFileName);
        string path = settings.Apply(this.DocumentActionTempDirectory,
          this.Document.StringId, inputFile, ReportProgress);
        // When Apply returns the input path itself, nothing new was produced, so the format record
        // stays untouched. Otherwise the new path is saved together with the existing processed
        // page count.
        if (inputFile != path)
          file.SaveFormat(Document.Id, path, file.ProcessedPageCount);
      }
      // Returns 1 in every non-throwing case, including a document without disk files.
      return 1;
    }
  }
}
