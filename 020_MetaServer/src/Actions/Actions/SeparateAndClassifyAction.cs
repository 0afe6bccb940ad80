/*
 * Splits the document's single processed file into separate documents through the settings and
 * saves them, with the configured read model, as the document's separated set. It returns 2 when
 * nothing was produced. On an internet retry, connectivity is checked first through the Azure
 * resource's proxy. Without a connection, or when the external process reports
 * DontStopQueueException, the action returns -1 with a 10-second delay.
 */
using System;
using System.IO;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions;
using EvlaNia.AzureLib;
using EvlaNia.Actions.SeparateAndClassify;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using MiroNor;

namespace MetaServer.Actions.Actions
{
  internal class SeparateAndClassifyAction : ProcessAction
  {
    public SeparateAndClassifyAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new SeparateAndClassifySettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.WorkflowFull)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      SeparateAndClassifySettings settings = (SeparateAndClassifySettings)ActionSettings;
      if (Document.DiskDocument.DiskFiles.Length != 0)
      {
        // We have only one disk file
        DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
        string sourceFilePath = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);

        // When retrying an action that needs the internet, wait until the connection is available
        ServerActionInfo actionInfo = new ServerActionInfo(ActionIndex, ((ISerializable)ActionSettings).TypeId, DocumentManager.DocumentDirectory(Document.Id), DocumentActionTempDirectory);
        if (actionInfo.IsInternetRetry())
        {
          AzureResourceSettings resource = AzureResourceSettings.ResourceSettings(settings.ServerSettings.AzureResource);
          if (!Utilities.IsInternetAvailable(Label, resource.Proxy))
          {
            // The start time resets only when a different document meets the outage, so the
            // duration logged for one document keeps growing across retries.
            if (m_LastDocumentId != Document.StringId)
            {
              m_LastDocumentId = Document.StringId;
              m_TimeoutStart = DateTime.Now;
            }
            // Returning -1 with delaySeconds requeues the document after 10 seconds, and the
            // status is logged as AutoResumeError.
            delaySeconds = RetryNonStopTimeoutSeconds;
            SkipLogQueueStatus = true;
            LogQueueStatus(Utilities.FormatTimeout("No internet connection", DateTime.Now - m_TimeoutStart), QueueProgress.QueueStatus.AutoResumeError, "");
            return -1;
          }
        }

        actionInfo.Serialize();
        try
        {
          SeparateDocument[] separatedDocuments = settings.Apply(DocumentActionTempDirectory, new LicenseInfo(LicenseManager.ModulesLicenseInfo), false, 
            Document, sourceFilePath);
          // An empty result ends the action with 2 before anything is saved or counted.
          if (separatedDocuments.Length == 0)
            return 2;

          Document.SetInfo.DocumentCount = separatedDocuments.Length;
          // The existing separated set for this document is loaded, and its read model and
          // document list are replaced before it is saved back.
          SeparateDocuments documents = DocumentManager.Instance.SeparateDocuments(Document.Id);
          documents.ReadModel = settings.ServerSettings.ReadModel;
          documents.Documents = separatedDocuments;
          DocumentManager.SaveSeparateDocuments(Document.Id, documents);
        }
        catch (ExternalExeException eex)
        {
          // The external process reports its exception type by name, so a type ending in
          // DontStopQueueException means retry; any other type is rethrown unchanged.
          if (eex.ExceptionType.EndsWith(nameof(DontStopQueueException)))
          {
            // Requeue non-stop in 10 seconds to retry
            delaySeconds = RetryNonStopTimeoutSeconds;
            SkipLogQueueStatus = true;
            LogQueueStatus("Document " + Document.ShortStringId + ", " + eex.Message, QueueProgress.QueueStatus.AutoResumeError, "");
            return -1;
          }
          else
            throw;
        }

      }
      // GC.Collect runs after a successful split or when there was no file, but not on the early
      // returns.
      GC.Collect();
      return 1;
    }

    /// <summary>
    /// Used as the requeue delay by both the no-internet path and the DontStopQueueException path.
    /// </summary>
    private const int RetryNonStopTimeoutSeconds = 10;

    private DateTime m_TimeoutStart;
    /// <summary>
    /// These fields persist across calls on this instance; the id starts empty, so the first
    /// offline document always sets m_TimeoutStart.
    /// </summary>
    private string m_LastDocumentId = string.Empty;
  }
}
