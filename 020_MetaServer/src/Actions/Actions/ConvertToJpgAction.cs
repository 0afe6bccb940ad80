/*
 * Runs the conversion held by the action's settings on the first disk file of the current
 * document, inside the server's processing queue. ApplyAction builds the input path from the
 * processed directory and lets the settings write output into the action's temp directory. It then
 * records the returned paths on that disk file.
 */
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToJpg;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MetaServer.Managers;
using RaltaVik;

namespace MetaServer.Actions.Actions
{
  //----------------------------------------------------------------------------
  class ConvertToJpgAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public ConvertToJpgAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new ConvertToJpgSettings(), serverInfo, queueStatus, delayMilliseconds,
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
      ConvertToJpgSettings settings = (ConvertToJpgSettings)ActionSettings;
      if (0 < this.Document.DiskDocument.DiskFiles.Length)
      {
        // Only the first disk file is converted; any further disk files are left as they are.
        DiskFile file = Document.DiskDocument.DiskFiles[0];
        string inputFile = System.IO.Path.Combine(this.DocumentProcessedDirectory,
          file.ProcessedFileName);
        string[] paths = settings.Apply(this.DocumentActionTempDirectory,
          this.Document.StringId, inputFile, ReportProgress);
        // SaveFormat receives every path Apply returned, so one input can yield several output
        // files.
        file.SaveFormat(this.Document.Id, paths);
      }
      // Returns 1 whether or not the document had a disk file to convert.
      return 1;
    }
  }
}
