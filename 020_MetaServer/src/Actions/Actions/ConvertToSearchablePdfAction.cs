/*
 * Makes the first disk file of the document searchable. A helper converts its pages either in
 * parallel (Azure engine and at least two threads) or one by one. A new PDF is then built from the
 * converted pages plus untouched original pages; it replaces the processed file, and PdfFormat is
 * recomputed from the result. Transient failures return -1 with a delay. Missing internet and
 * don't-stop errors show an auto-resume status with a fixed short delay. Certain OCR job failures
 * back off along RetryTimeoutSeconds, according to how many consecutive times this action was
 * reopened. Partial progress lives in a directory that is deleted only after success.
 */
using DevExpress.Pdf;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToSearchablePdf;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Document.History;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using MetaServer.Managers;
using System;
using System.Collections.Generic;
using System.IO;

using InfoLogs = EvlaNia.Actions.ConvertToSearchablePdf.PartialAction;
using AzureExceptionHelper = EvlaNia.Actions.Extract.Extract.Azure.AzureExceptionHelper;

namespace MetaServer.Actions.Actions
{
  //--------------------------------------------------------------------
  class ConvertToSearchablePdfAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public ConvertToSearchablePdfAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new ConvertToSearchablePdfSetupSettings(), serverInfo, queueStatus, delayMilliseconds,
        pause, MsModule.ConvertToSearchablePdf)
    {
    }

    //--------------------------------------------------------------------
    internal override int ApplyAction(
      ref int validatedAs,
      ref int[] selectedAttachmentIndexes,
      ref string[] selectedLinks,
      ref int delaySeconds)
    {
      // Filled during the run but deleted only at the end of a successful pass, so early returns
      // and exceptions keep partial progress for the next attempt.
      System.Collections.Generic.List<string> deleteDirectories = new System.Collections.Generic.List<string>();
      ConvertToSearchablePdfSetupSettings setupSettings = (ConvertToSearchablePdfSetupSettings)ActionSettings;
      // Azure resource settings are resolved only for the Azure engine; other engines get default
      // settings.
      AzureResourceSettings settings = setupSettings.ExtractEngine != ConvertToSearchablePdfSettings.Engine.Azure ?
        new AzureResourceSettings() :
        AzureResourceSettings.ResourceSettings(setupSettings.AzureServer.AzureResource);
      ConvertToSearchablePdfSettings toSearchablePdfSettings = new ConvertToSearchablePdfSettings(settings, setupSettings);

      // XFA documents are rejected unless their PDF format is Exact.
      if (ImageFileFormat.Format.XFA == Document.FileFormat && ImageFileFormat.PdfFormat.Exact != Document.PdfFormat)
        throw new Exception("Unable to process XFA files.");
      // The license module to check depends on the Azure resource type.
      if (toSearchablePdfSettings.ExtractEngine == ConvertToSearchablePdfSettings.Engine.Azure)
        ValidateLicense(settings.ResourceType == AzureResourceSettings.AzureResourceType.Doc2Pdf1 ?
          MsModule.ConvertToSearchablePdfAcrobat : MsModule.ConvertToSearchablePdfIp);

      // With no disk file there is nothing to convert, and the action succeeds.
      if (Document.DiskDocument.DiskFiles.Length == 0) return 1;

      ServerActionInfo serverActionInfo = new ServerActionInfo(ActionIndex, ActionSettings.TypeId,
        DocumentManager.DocumentDirectory(Document.Id), this.DocumentActionTempDirectory);
      InfoLogs infoLogs = new InfoLogs(serverActionInfo.PartialActionDir);
      try
      {
        // On a retry caused by lost internet, a still-missing connection sets the orange status
        // and requeues the document after the delay returned by SetQueueStatusOrange.
        if (serverActionInfo.IsInternetRetry() && !Utilities.IsInternetAvailable(Label, toSearchablePdfSettings.AzureServer.Proxy))
        {
          delaySeconds = this.SetQueueStatusOrange(true);
          return -1;
        }

        // The partial-action directory is registered for deletion once the whole conversion
        // succeeds.
        deleteDirectories.Add(serverActionInfo.Serialize().PartialActionDir);
        EvlaNia.Document.DiskFile diskFile = Document.DiskDocument.DiskFiles[0];
        string pdfFileName = System.IO.Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);

        // Counts the source pages once, and shortens the job temp directory through the path
        // linker to the maximum length that page jobs allow, before configuring the helper.
        ConvertToSearchableHelper CreateHelper()
        {
          int numberOfThreads = ServerSettings.Instance.SearchablePagesInParallel;

          int pageCount;
          using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
          {
            pdfDocumentProcessor.LoadDocument(pdfFileName);
            pageCount = pdfDocumentProcessor.Document.Pages.Count;
          }

          int len = ConvertToSearchableWorker.PageJob.JobActionTempDirectoryMaxLength(DocumentActionTempDirectory);
          EvlaNia.Actions.EditVrs.PathLinker pathLinker = new EvlaNia.Actions.EditVrs.PathLinker(false, DocumentActionTempDirectory);
          string jobActionTempDirectory = pathLinker.GetShortTempDirectory(len);

          // Parallel mode needs the Azure engine and at least two threads; with
          // SearchablePagesInParallel set to 1, even Azure runs page by page.
          return new ConvertToSearchableHelper()
          {
            IsParallelMode = toSearchablePdfSettings.ExtractEngine == ConvertToSearchablePdfSettings.Engine.Azure && 2 <= numberOfThreads,
            NumberParallelPages = numberOfThreads,
            JobTimeoutSeconds = 999,
            ReadDelayMillisecondsDefault = 99,
            ReadDelayMillisecondsLong = 5999,
            TooManyRequestsDelaySeconds = 64,
            JobCheckDelaySeconds = 2,
            DocumentActionTempDirectory = jobActionTempDirectory,
            Document = Document,
            SourcePageCount = pageCount,
            PdfFileName = pdfFileName,
            SearchablePdfSettings = toSearchablePdfSettings,
            LogVrs = Document.WorkflowDefinition.LogVrs,
            ReportProgress = ReportProgress,
            ServerActionInfo = serverActionInfo,
            PathLinker = pathLinker,
          };
        }

        string searchablePdfFileName = System.IO.Path.Combine(DocumentActionTempDirectory, diskFile.ProcessedFileName);
        using (ConvertToSearchableHelper helper = CreateHelper())
        {
          // When the helper reports no conversion is needed, the file is left alone and the method
          // still cleans up and returns 1.
          if (helper.MustConvertDocument())
          {
            if (helper.IsParallelMode)
            {
              // The logger is opened only when Azure logging is enabled, but it is closed in every
              // case by the finally block.
              ALogger aLogger = ALogger.GetALogger();
              if (toSearchablePdfSettings.AzureServer.Log)
                aLogger.Open(helper.DocumentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureParallel, false);
              try
              {
                try
                {
                  helper.ConvertDocumentParallel();
                }
                catch
                {
                  // With indefinite retry, the parallel job logs are kept in the partial-action
                  // directory before the failure propagates.
                  if (serverActionInfo.IsIndefiniteRetry())
                    infoLogs.SaveParallel(helper.DocumentActionTempDirectory);
                  throw;
                }
              }
              finally
              {
                aLogger.Close();
              }
            }
            // In parallel mode the pages are already converted here; in sequential mode,
            // AssemblePdfPages converts them while building the new document.
            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
            {
              pdfDocumentProcessor.CreateEmptyDocument(searchablePdfFileName);
              bool appendedAnyPage = false;
              using (PdfDocumentProcessor originalPdfDocumentProcessor = new PdfDocumentProcessor())
              {
                originalPdfDocumentProcessor.LoadDocument(pdfFileName);
                // The page list is evaluated against the source page count and passed on, so the
                // helper can decide per page whether to convert it.
                int[] selectedPages = RaltaVik.NumberList.Evaluate(toSearchablePdfSettings.PageList, helper.SourcePageCount);
                appendedAnyPage = AssemblePdfPages(helper, diskFile, selectedPages, pdfDocumentProcessor, originalPdfDocumentProcessor);
              }
              // When no converted page was appended, nothing is saved and the processed file keeps
              // its original content.
              if (appendedAnyPage)
              {
                ServerActionInfo.SavePdfDocumentWithRetry(pdfDocumentProcessor, searchablePdfFileName);
                // Replaces the processed file, then reclassifies it; every searchable variant maps
                // to Searchable.
                Utilities.CopyFileWithRetry(searchablePdfFileName, pdfFileName, true);
                Document.PdfFormat = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, pdfFileName) switch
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
          }
        }
      }
      catch (ExternalExeException ex)
      {
        // A don't-stop error from the external process requeues the document with the orange
        // status instead of failing; a not-found HTTP error gets a prefix naming the read service.
        if (ex.ExceptionType.EndsWith("DontStopQueueException"))
        {
          string delayQueueMessage = ex.Message;

          if (AzureExceptionHelper.IsHttpNotFoundException(ex))
            delayQueueMessage = "Azure Read API (v3.2) server returned " + delayQueueMessage;

          delaySeconds = this.SetQueueStatusOrange(serverActionInfo.IsInternetRetry(), delayQueueMessage);
          return -1;
        }
        else if (AzureExceptionHelper.ExcMessageContains(ex, new List<string>() { "TOCRDoJob_EG", "missing process one PDF page with VRS job result file" }))
        {
          // Counts consecutive HistoryOpen entries for this action at the end of the history,
          // walking backwards and never looking at entry 0. One trailing open gives 0, so the
          // delay is 60 s; three give 2, so 600 s. None gives -1 and five give 4, and both
          // rethrow.
          int openCount = -1;
          int index = Document.History.Count;
          while (0 < --index)
          {
            if (ActionIndex != Document.History[index].ActionIndex) break;
            if (!(Document.History[index] is HistoryOpen)) break;
            openCount++;
          }

          if (openCount < 0 || RetryTimeoutSeconds.Length <= openCount) throw;

          delaySeconds = RetryTimeoutSeconds[openCount];
          // The retry is not logged as a queue status.
          SkipLogQueueStatus = true;
          return -1;
        }
        throw;
      }

      // Reached only on success, so partial state is removed only once nothing is left to resume.
      foreach (string deleteDirectory in deleteDirectories)
        Utilities.DeleteDirectory(deleteDirectory);

      return 1;
    }

    //--------------------------------------------------------------------
    string m_LastDocumentId = String.Empty;
    /// <summary>
    /// Together with m_LastDocumentId, marks when the current document first hit a retryable
    /// failure; the elapsed time is shown in the status text.
    /// </summary>
    DateTime m_TimeoutStart;
    /// <summary>
    /// Backoff delays in seconds, indexed by the reopen count computed in ApplyAction.
    /// </summary>
    readonly static int[] RetryTimeoutSeconds = new int[] { 60, 300, 600, 1200};

    /// <summary>
    /// Fixed delay returned by SetQueueStatusOrange for every orange retry.
    /// </summary>
    const int RetryNonStopTimeoutSeconds = 10;

    /// <summary>
    /// Restarts the timer only when the document changes, so repeated failures of one document show
    /// a growing elapsed time. It sets the AutoResumeError status and always returns
    /// RetryNonStopTimeoutSeconds as the delay.
    /// </summary>
    int SetQueueStatusOrange(bool isInternetRetry, string message = null)
    {
      // no logging needed for orange
      SkipLogQueueStatus = true;

      if (isInternetRetry)
      {
        if (m_LastDocumentId != Document.StringId)
        {
          m_LastDocumentId = Document.StringId;
          m_TimeoutStart = DateTime.Now;
        }

        // The internet case ignores the message argument and uses a fixed text.
        LogQueueStatus(Utilities.FormatTimeout("No internet connection", DateTime.Now - m_TimeoutStart),
          QueueProgress.QueueStatus.AutoResumeError,
          "");

      }
      else
      {
        if (m_LastDocumentId != Document.StringId)
        {
          m_LastDocumentId = Document.StringId;
          m_TimeoutStart = DateTime.Now;
        }

        LogQueueStatus(Utilities.FormatTimeout(message, DateTime.Now - m_TimeoutStart),
          QueueProgress.QueueStatus.AutoResumeError,
          "");
      }
      return ConvertToSearchablePdfAction.RetryNonStopTimeoutSeconds;
    }

    //--------------------------------------------------------------------
    bool AssemblePdfPages(ConvertToSearchableHelper helper, DiskFile file, int[] pageIndexes, PdfDocumentProcessor newPdf, PdfDocumentProcessor originalPdf)
    {
      // Builds newPdf by walking source pages from the resume index to the end. Each page is
      // either a converted one-page file or the original page. Returns whether any converted page
      // was appended.
      EvlaNia.Actions.ConvertToSearchablePdf.PartialAction partialAction = 
        new EvlaNia.Actions.ConvertToSearchablePdf.PartialAction(helper.ServerActionInfo.PartialActionDir);

      bool appendedAnyPage = false;
      // Only sequential mode resumes from a saved partial PDF; Load also tells whether earlier
      // runs already appended converted pages.
      if (!helper.IsParallelMode)
        appendedAnyPage = partialAction.Load(newPdf);
      // Every remaining source page is visited, not only the selected ones; the helper returns an
      // empty name for pages it did not convert.
      for (int pageIndex = partialAction.NextPageIndex; pageIndex < helper.SourcePageCount; pageIndex++)
      {
        string partialSearchableFile;
        if (helper.IsParallelMode)
          partialSearchableFile = helper.GetConvertedPageFileName(pageIndex, pageIndexes);
        else
        {
          LogQueueStatus("Document " + Document.ShortStringId + ", Page " + (1 + pageIndex) + " of " + file.ProcessedPageCount, QueueProgress.QueueStatus.Running, "");
          try
          {
            partialSearchableFile = helper.ConvertPage(pageIndex, pageIndexes);
          }
          catch
          {
            // Partial progress is saved only for internet retries, so the next run resumes at this
            // page.
            if (helper.ServerActionInfo.IsInternetRetry())
              partialAction.Save(newPdf, appendedAnyPage);
            throw;
          }
        }
        // No converted file means the original page is copied unchanged.
        if (String.IsNullOrEmpty(partialSearchableFile))
          newPdf.Document.Pages.Add(originalPdf.Document.Pages[pageIndex]);
        else
        {
          appendedAnyPage = true;
          using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
          {
            pdfDocumentProcessor.LoadDocument(partialSearchableFile);
            // Only the first page of each converted file is used.
            newPdf.Document.Pages.Add(pdfDocumentProcessor.Document.Pages[0]);
          }
        }
      }

      return appendedAnyPage;
    }
  }
}
