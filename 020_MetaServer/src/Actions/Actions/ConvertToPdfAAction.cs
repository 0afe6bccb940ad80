/*
 * Handles the first disk file of the document in one of two ways, depending on the Convert
 * setting. With conversion on, the settings write a converted copy under the same file name in the
 * action's temp directory, along with a log file. On success the copy overwrites the processed
 * file and its compliance is measured and stored. With conversion off, only the compliance of the
 * existing file is measured. Exceptions are rethrown with the log path added when a log file
 * exists.
 */
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToPdfA;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using RaltaVik;
using RaltaVik.Exceptions;
using System;
using System.IO;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
  //----------------------------------------------------------------------------
  class ConvertToPdfAAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public ConvertToPdfAAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new ConvertToPdfASettings(), serverInfo, queueStatus, delayMilliseconds,
        pause, MsModule.ConvertToPdfA)
    {
    }

    //--------------------------------------------------------------------
    internal override int ApplyAction(
      ref int validatedAs,
      ref int[] selectedAttachmentIndexes,
      ref string[] selectedLinks,
      ref int delaySeconds)
    {
      // 1 means success; 2 means the converter reported failure and the processed file was not
      // replaced.
      int ret = 1;
      ConvertToPdfASettings settings = (ConvertToPdfASettings)ActionSettings;
      if (0 < this.Document.DiskDocument.DiskFiles.Length)
      {
        DiskFile file = this.Document.DiskDocument.DiskFiles[0];
        string inputFile = System.IO.Path.Combine(
          this.DocumentProcessedDirectory, file.ProcessedFileName);
        string tempFile = System.IO.Path.Combine(
          this.DocumentActionTempDirectory, file.ProcessedFileName);
        // Removes a temp output left by an earlier run, so Apply writes to a clean path.
        Utilities.DeleteFile(tempFile);

        string logName = Log.FileName(true, "MetaServer", GetType().Name,
          ".CBMSPdfA");
        try
        {
          if (settings.Convert)
          {
            if (!settings.Apply(DocumentActionTempDirectory, Document.StringId,
              inputFile, tempFile, logName))
            {
              // Returned without copying, so the processed file keeps its previous content.
              ret = 2;
            }
            else
            {
              // Overwrites the processed file first, so the compliance check below measures the
              // converted result.
              File.Copy(tempFile, inputFile, true);
              Document.PdfACompliance = settings.Apply(inputFile);
              // A log file that cannot be deleted is ignored, because the conversion itself
              // already succeeded.
              try
              {
                Utilities.DeleteFile(logName);
              }
              catch { }
            }
          }
          else
            Document.PdfACompliance = settings.Apply(inputFile);
        }
        catch (Exception e)
        {
          // Keeps the exception kind (DontStopQueueException stays that type, anything else
          // becomes a plain Exception) while adding the log path. Without a log file the original
          // exception is rethrown unchanged.
          if (File.Exists(logName))
            throw e is DontStopQueueException ? new DontStopQueueException(e.Message + " More information in " + logName) :
              new Exception(e.Message + " More information in " + logName);
          throw;
        }
      }
      return ret;
    }
  }
}
