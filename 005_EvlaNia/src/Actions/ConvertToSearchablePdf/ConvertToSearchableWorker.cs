/*
 * Converts selected pages of a PDF into searchable pages. It splits each page into its own file
 * under a split folder, then runs one external MS_Organize.exe process per page, several at a
 * time. ConvertDocument drives a polling loop: StartJobs fills idle slots of a PageJobTable from a
 * queue of page indices, CollectAvailablePages reads each finished job's JobResult into the shared
 * ConvertedPagesDict, and GetRunningCount classifies failures before the loop sleeps or decides
 * what to do next. Pages that hit too-many-requests are requeued and then run one at a time with a
 * longer delay. Progress can be saved to and reloaded from a partial action directory, so a
 * retried run converts only the pages still missing.
 */
namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    using RaltaVik.Exceptions;
    using DebugInfo;
    using DevExpress.Pdf;
    using EvlaNia.Actions.Extract.Extract.Azure;
    using MiroNor;
    using EvlaNia.Environment;
    using EvlaNia.PdfLib;
    using Newtonsoft.Json;
    using RaltaVik;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;

    public class ConvertToSearchableWorker
    {
        private const bool EmergencyTrace = true;
        /// <summary>
        /// Folder under the document temp directory that holds one single-page PDF per selected
        /// page; PartialAction copies this folder using the same literal name.
        /// </summary>
        public const string SplitDirectoryName = "split";
        /// <summary>
        /// Prefix of each split page file name; PageIndexFromPageFilePath strips exactly this many
        /// characters before parsing the index.
        /// </summary>
        private const string SplitFileName = "page";

        public ConvertToSearchablePdfSettings Settings { get; set; }

        public string DocumentActionTempDirectory { get; set; }

        /// <summary>
        /// Upper bound on the slot count of the first job table; after throttling, a one-slot table
        /// replaces it.
        /// </summary>
        public int NumberParallelPages { get; set; }
        /// <summary>
        /// Limit on the age of the oldest running job; exceeding it ends the whole conversion with
        /// an exception.
        /// </summary>
        public int JobTimeoutSeconds { get; set; }
        /// <summary>
        /// Sleep before each job start or retry in StartJobs, used until the first throttle.
        /// </summary>
        public int ReadDelayMillisecondsDefault { get; set; }
        /// <summary>
        /// Sleep used after a throttle; a second throttle while already on this value aborts the
        /// conversion.
        /// </summary>
        public int ReadDelayMillisecondsLong { get; set; }
        /// <summary>
        /// Pause in seconds taken once a throttled table has no running jobs, before the paused
        /// pages are requeued.
        /// </summary>
        public int TooManyRequestsDelaySeconds { get; set; }
        /// <summary>
        /// Poll interval in seconds between loop passes while jobs are running.
        /// </summary>
        public int JobCheckDelaySeconds { get; set; }

        public string PdfFileName { get; set; }

        /// <summary>
        /// Slots of the started page jobs; replaced by a one-slot table after throttling.
        /// </summary>
        private PageJobTable JobTable { get; set; }

        /// <summary>
        /// Maps each finished page index to its converted file path; the loop ends once it holds as
        /// many entries as the page list selects.
        /// </summary>
        private ConvertedPagesDict ConvertedPagesDict { get; set; }

        public bool LogVrs { get; set; }

        /// <summary>
        /// JobResult.Write and JobResult.Deserialize both resolve their file through this, so both
        /// sides use the same name inside the per-page directory passed in.
        /// </summary>
        public static string GetJobResultFileName(string documentActionTempDirectory)
        {
            return Path.Combine(documentActionTempDirectory, "JobResult.json.txt");
        }

        /// <summary>
        /// Returns the converted page dictionary once every selected page has an entry. It throws
        /// on job timeout, on a second throttle, or on a non-throttle job failure once no job is
        /// running. Before the indefinite-retry and nothing-running report paths, the current
        /// dictionary is serialized to the partial action directory so that a later retry can
        /// resume.
        /// </summary>
        public ConvertedPagesDict ConvertDocument()
        {
            // The trace logger is opened unconditionally and is closed only on the error paths
            // below. The other logger is opened only when Azure logging is enabled, but it is
            // closed in finally either way.
            ALogger allLogger = ALogger.GetALoggerTwo();
            allLogger.Open(this.DocumentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureParallelTrace, true);

            bool azureLog = this.Settings.AzureServer.Log;
            ALogger aLogger = ALogger.GetALogger();
            if (azureLog)
            {
                aLogger.Open(this.DocumentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureParallel, false);
            }
            aLogger.Append("Enter ConvertDocument");

            try
            {
                string pageList = this.Settings.PageList;
                int numberInputPages = Pdf.FilePageCount(this.PdfFileName);
                // The page list is evaluated against the real page count to get the indices to
                // convert; its length is the completion target of the loop below.
                int[] pageIndices = NumberList.Evaluate(pageList, numberInputPages);
                Queue<int> pageIndexQueue = null;
                ServerActionInfo serverActionInfo = new ServerActionInfo(this.DocumentActionTempDirectory);
                bool indefiniteRetry = serverActionInfo.IsIndefiniteRetry();
                // On an indefinite retry, the queue and the converted dictionary come from the
                // partial action directory. A failed load deletes that directory so the next
                // attempt starts fresh, then rethrows.
                if (indefiniteRetry)
                {
                    aLogger.Append("IsIndefiniteRetry");
                    PartialAction aPartialAction = new PartialAction(serverActionInfo.PartialActionDir);
                    try
                    {
                        pageIndexQueue = aPartialAction.LoadParallel(this.DocumentActionTempDirectory);
                        this.ConvertedPagesDict = ConvertedPagesDict.Deserialize(this.DocumentActionTempDirectory);
                    }
                    catch
                    {
                        serverActionInfo.DeletePartialActionDir();
                        throw;
                    }
                }
                // Runs on a first attempt and also when LoadParallel found no unconverted split
                // pages and returned null. In both cases the saved state is discarded and every
                // selected page is split and queued again.
                if (pageIndexQueue == null)
                {
                    serverActionInfo.DeletePartialActionDir();
                    aLogger.Append(string.Format("Begin separating {0} pages", pageIndices.Length));
                    pageIndexQueue = new Queue<int>();
                    this.ConvertedPagesDict = new ConvertedPagesDict();
                    foreach (int pageIndex in pageIndices)
                    {
                        try
                        {
                            // The progress file is best effort; a write failure is swallowed so it
                            // cannot stop the split.
                            File.WriteAllLines(Path.Combine(this.DocumentActionTempDirectory, "ConvertToSearchableDoc.ZALSANORProgress"),
                                new[]
                                {
                                      pageIndex.ToString(),
                                    string.Format("{0} (separating)", numberInputPages),
                                });
                        }
                        catch
                        {
                        }
                        pageIndexQueue.Enqueue(pageIndex);
                        // Each page becomes split/page{index}.PDF, which a job later locates from
                        // the index alone.
                        ConvertToSearchableWorker.CreatePageFile(this.DocumentActionTempDirectory, this.PdfFileName, pageIndex);
                    }
                    aLogger.Append("Finished separating pages");
                }

                // Slot count is min(NumberParallelPages, queued pages). With an empty queue the
                // table has no slots, and the loop ends on its first pass if the dictionary
                // already holds every page.
                this.JobTable = new PageJobTable(this.NumberParallelPages, pageIndexQueue.Count, this.PdfFileName, this.Settings, this.DocumentActionTempDirectory, this.LogVrs);
                bool nothingRunning = false;
                int jobWaitIntervalMilliseconds = this.ReadDelayMillisecondsDefault;
                // Allows one extra polling pass before the nothing-running report; the
                // post-decrement test passes at 1 and fails at 0.
                int nothingRunningRetryCount = 1;
                while (1 == 1)
                {
                    try
                    {
                        File.WriteAllLines(Path.Combine(this.DocumentActionTempDirectory, "ConvertToSearchableDoc.ZALSANORProgress"),
                            new[]
                            {
                                this.ConvertedPagesDict.PageFileDictionary.Count.ToString(),
                                numberInputPages.ToString()
                            });
                    }
                    catch
                    {
                    }

                    // Once a start or a collection has failed, starts are suspended until a pass
                    // finds no job running.
                    if (!nothingRunning
                        && !this.StartJobs(jobWaitIntervalMilliseconds, pageIndexQueue))
                    {
                        nothingRunning = true;
                    }
                    // False means some exited job failed or had no readable result; that slot
                    // keeps its exception for GetRunningCount.
                    if (!this.CollectAvailablePages())
                    {
                        nothingRunning = true;
                    }
                    // Pages restored from the partial action directory count toward this total.
                    if (this.ConvertedPagesDict.PageFileDictionary.Count == pageIndices.Length)
                    {
                        break;
                    }
                    int count;
                    try
                    {
                        // GetRunningCount must run before the age, retry and throttle queries
                        // below, which read the counts, flags and oldest start time it stores. It
                        // throws when a job failed for a reason other than throttling and no job
                        // is still running.
                        count = this.JobTable.GetRunningCount();
                    }
                    catch (Exception exc)
                    {
                        // For failures that qualify for indefinite retry, the pages converted so
                        // far are saved to the partial action directory before reporting, so a
                        // retry resumes instead of reconverting them.
                        if (AzureExceptionHelper.IsIndefiniteRetryExceptionAzureAiVision(exc))
                        {
                            this.ConvertedPagesDict.Serialize(serverActionInfo.PartialActionDir);
                            serverActionInfo.ThrowAzureOrangeExceptionNonInternetProblem(exc.Message, false);
                        }
                        throw;
                    }
                    if (count > 0)
                    {
                        int timespan = this.JobTable.GetAgeOldestRunningJobInSeconds();
                        // Only the oldest running job is measured; for example, with
                        // JobTimeoutSeconds 600, a job started 601 seconds ago aborts the whole
                        // conversion.
                        if (timespan > this.JobTimeoutSeconds)
                        {
                            string exceptionMessage = "ConvertDocument: parallel: job running too long";
                            allLogger.Append(exceptionMessage);
                            allLogger.Close();
                            throw new Exception(exceptionMessage);
                        }
                        Thread.Sleep(this.JobCheckDelaySeconds * 1000);
                    }
                    else
                    {
                        // Reached when no job runs, none is throttled, no slot is clean and
                        // nothing failed to start or collect on this pass, yet pages remain. After
                        // one grace pass, progress is saved and the situation is reported.
                        if (!nothingRunning
                            && this.JobTable.GetRetryCount() == 0
                            && this.JobTable.GetOpenSlotCount() == 0)
                        {
                            if (0 < nothingRunningRetryCount--)
                            {
                                aLogger.Append($"nothingRunningRetryCount: {nothingRunningRetryCount}; going round again after a short sleep");
                                Thread.Sleep(this.JobCheckDelaySeconds * 1000);
                                continue;
                            }
                            this.ConvertedPagesDict.Serialize(serverActionInfo.PartialActionDir);

                            string exceptionMessage = "ConvertDocument: parallel: Nothing running or needs retry, but pages remain";
                            allLogger.Append(exceptionMessage);
                            allLogger.Close();
                            serverActionInfo.ThrowAzureOrangeExceptionNonInternetProblem(exceptionMessage, false);
                        }
                        // Re-enables starts for the next pass.
                        nothingRunning = false;
                        // ThrottleFlag is never cleared on a table once any job hits
                        // too-many-requests; reaching here means every job in the table has
                        // stopped running.
                        if (this.JobTable.ThrottleFlag)
                        {
                            if (this.ReadDelayMillisecondsLong == jobWaitIntervalMilliseconds)
                            {
                                allLogger.Append("ConvertDocument: parallel: LongerWaitInterval == jobWaitInterval");
                                allLogger.Close();
                                throw new Exception("ConvertDocument: parallel: LongerWaitInterval == jobWaitInterval");
                            }
                            Thread.Sleep((1000 * this.TooManyRequestsDelaySeconds));
                            jobWaitIntervalMilliseconds = this.ReadDelayMillisecondsLong;
                            // Throttled pages go back on the queue, and the replacement table has
                            // a single slot, so work continues one page at a time. The old table's
                            // counters and flag are discarded with it.
                            this.EnqueuePausedPages(pageIndexQueue);
                            this.JobTable = new PageJobTable(1, pageIndexQueue.Count, this.PdfFileName, this.Settings, this.DocumentActionTempDirectory, this.LogVrs);
                        }
                    }
                }
            }
            finally
            {
                aLogger.Close();
            }
            return this.ConvertedPagesDict;
        }

        /// <summary>
        /// Walks the slots in order. Running slots are skipped, throttled slots are restarted in
        /// place, and clean slots take the next queued page. Each start is preceded by the wait
        /// interval, which spaces the requests out. The first start that fails stops the walk and
        /// returns false, leaving later slots untouched for this pass.
        /// </summary>
        private bool StartJobs(int jobWaitIntervalMs, Queue<int> pageIndexQueue)
        {
            bool restOfSlotsEnabled = true;
            ALogger aLogger = ALogger.GetALogger();
            aLogger.Append("Enter StartJobs");
            foreach (PageJob pageJob in this.JobTable.PageJobs)
            {
                if (pageJob.IsRunning())
                {
                    aLogger.Append(string.Format("slot: {0} page: {1} running", pageJob.SlotIndex, pageJob.PageIndex));
                    continue;
                } 
                else if (pageJob.NeedsRetry)
                {
                    aLogger.Append(string.Format("slot: {0} page: {1} retrying", pageJob.SlotIndex, pageJob.PageIndex));
                    System.Threading.Thread.Sleep(jobWaitIntervalMs);
                    // NeedsRetry was set by the previous GetRunningCount call; Retry keeps the
                    // slot's page and per-page directory.
                    if (!pageJob.Retry(this.LogVrs))
                    {
                        restOfSlotsEnabled = false;
                        break;
                    }
                }
                else if (0 < pageIndexQueue.Count
                    && pageJob.IsCleanSlot())
                {
                    System.Threading.Thread.Sleep(jobWaitIntervalMs);
                    // The page is dequeued before the start is attempted.
                    if (!this.JobTable.CreatePageJob(pageJob.SlotIndex, pageIndexQueue.Dequeue()))
                    {
                        restOfSlotsEnabled = false;
                        break;
                    }
                }
            }
            return restOfSlotsEnabled;
        }

        /// <summary>
        /// Checks every non-running slot, including clean ones, which report success with nothing
        /// to collect. Unlike StartJobs it does not stop at the first failure, so all finished
        /// pages are gathered in one pass; it returns false if any slot failed.
        /// </summary>
        private bool CollectAvailablePages()
        {
            bool collectAvailablePages = true;
            ALogger aLogger = ALogger.GetALogger();
            aLogger.Append("Enter CollectAvailablePages");
            foreach (PageJob pageJob in this.JobTable.PageJobs)
            {
                if (pageJob.IsRunning())
                {
                    aLogger.Append(string.Format("slot: {0} page: {1} running", pageJob.SlotIndex, pageJob.PageIndex));
                }
                else if (!pageJob.CollectAvailablePage(this.ConvertedPagesDict))
                {
                    collectAvailablePages = false;
                }
            }
            return collectAvailablePages;
        }

        /// <summary>
        /// Requeues the page of every slot that the last GetRunningCount marked as throttled, and
        /// throws when no slot is marked.
        /// </summary>
        private void EnqueuePausedPages(Queue<int> pageIndexQueue)
        {
            int numberPagesEnqueued = 0;
            foreach (PageJob pageJob in this.JobTable.PageJobs)
            {
                if (pageJob.NeedsRetry)
                {
                    pageIndexQueue.Enqueue(pageJob.PageIndex);
                    ++numberPagesEnqueued;
                }
            }
            if (0 == numberPagesEnqueued)
            {
                throw new Exception("ConvertToSearchableWorker: EnqueuePausedPages 0 == numberPagesEnqueued");
            }
        }

        /// <summary>
        /// Copies one page of the source PDF into a new single-page document at the split path for
        /// that index, and returns that path. pageIndex indexes the source's page collection
        /// directly, so it must be within that collection's range. The source document is reloaded
        /// on every call.
        /// </summary>
        public static string CreatePageFile(string documentActionTempDirectory, string localFile, int pageIndex)
        {
            string pageFileName;
            using (PdfInfo pdfInfo = new PdfInfo())
            {
                pdfInfo.LoadDocument(localFile, null);
                using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
                {
                    pageFileName = ConvertToSearchableWorker.GetPageFileName(documentActionTempDirectory, pageIndex);
                    pdfDocumentProcessor.CreateEmptyDocument(pageFileName);
                    pdfDocumentProcessor.Document.Pages.Add(pdfInfo.Document.Pages[pageIndex]);
                    ServerActionInfo.SavePdfDocumentWithRetry(pdfDocumentProcessor, pageFileName);
                }
            }
            return pageFileName;
        }

        /// <summary>
        /// Builds &lt;directory&gt;/split/page{index}.PDF and creates the split folder on first
        /// use; for example, index 12 gives split/page12.PDF. PageJob.Start calls this with the
        /// parent of the job directory to reach the same file.
        /// </summary>
        private static string GetPageFileName(string documentActionTempDirectory, int pageIndex)
        {
            string path = Path.Combine(documentActionTempDirectory, ConvertToSearchableWorker.SplitDirectoryName);
            if (!Directory.Exists(path))
            {
                Utilities.CreateDirectory(path);
            }
            return Path.Combine(path, string.Format("{0}{1}.PDF", ConvertToSearchableWorker.SplitFileName, pageIndex));
        }

        /// <summary>
        /// Reverses GetPageFileName's naming: for .../page12.PDF the name without extension is
        /// page12, the four-character prefix is dropped and 12 is parsed. A non-numeric remainder
        /// throws, and a name shorter than the prefix makes Substring throw.
        /// </summary>
        public static int PageIndexFromPageFilePath(string entry)
        {
            int result;
            if (!int.TryParse(Path.GetFileNameWithoutExtension(entry).Substring(SplitFileName.Length), out result))
            {
                throw new System.Exception("ConvertToSearchableWorker unable to parse page index");
            }
            return result;
        }

        /// <summary>
        /// One slot: the external process converting one page, its per-page directory, its start
        /// time and its last failure. A slot is clean when PageIndex equals NoIndex; a failed job
        /// keeps its page and exception so the table can classify it.
        /// </summary>
        public class PageJob
        {
            /// <summary>
            /// Sentinel PageIndex that marks a slot with no page.
            /// </summary>
            private const int NoIndex = -1;

            public int SlotIndex { get; set; }

            private Process Process { get; set; }

            public int PageIndex { get; set; }

            public string PdfFileName { get; set; }

            public ConvertToSearchablePdfSettings Settings { get; set; }

            private string DocumentActionTempDirectory { get; set; }

            public Exception Exception { get; set; }

            /// <summary>
            /// Set only by PageJobTable.GetRunningCount, which recomputes it on every call, and
            /// only for too-many-requests failures.
            /// </summary>
            public bool NeedsRetry { get; set; }

            public DateTime? DateTimeStarted { get; private set; }

            /// <summary>
            /// Returns the slot to its clean state and disposes the process; SlotIndex,
            /// PdfFileName, Settings and NeedsRetry are kept.
            /// </summary>
            public void CleanUp()
            {
                this.Process?.Dispose();
                this.Process = null;
                this.PageIndex = PageJob.NoIndex;
                this.DocumentActionTempDirectory = null;
                this.Exception = null;
                this.DateTimeStarted = null;
            }

            public bool IsCleanSlot()
            {
                return PageJob.NoIndex == this.PageIndex;
            }

            /// <summary>
            /// Moves a freshly started job into this existing slot object, taking over its Process
            /// instance rather than starting another. The source's Exception is not copied, so the
            /// slot starts with none.
            /// </summary>
            public void CopyFrom(PageJob pageJob)
            {
                this.CleanUp();
                this.DateTimeStarted = pageJob.DateTimeStarted;
                this.SlotIndex = pageJob.SlotIndex;
                this.Process = pageJob.Process;
                this.PageIndex = pageJob.PageIndex;
                this.PdfFileName = pageJob.PdfFileName;
                this.Settings = pageJob.Settings;
                this.DocumentActionTempDirectory = pageJob.DocumentActionTempDirectory;
            }

            public static int JobActionTempDirectoryMaxLength(string documentActionTempDirectory)
            {
                // Length of the job directory path for a five-digit page index, plus 20
                // characters.
                return JobActionTempDirectory(documentActionTempDirectory, 99999).Length + 20;
            }

            /// <summary>
            /// Per-page working directory, for example converted_PageIndex_7 under the document
            /// temp directory.
            /// </summary>
            private static string JobActionTempDirectory(string documentActionTempDirectory, int pageIndex)
            {
                return Path.Combine(documentActionTempDirectory, string.Format("converted_PageIndex_{0}", pageIndex));
            }

            /// <summary>
            /// On first initialization, derives the per-page directory from the document directory
            /// and writes ServerActionInfo into it. With reInitialize, as Retry uses it, only the
            /// exception is cleared and the argument is ignored, so the existing per-page directory
            /// is kept.
            /// </summary>
            public PageJob Initialize(string documentActionTempDirectory, bool reInitialize = false)
            {
                this.Exception = null;
                if (!reInitialize)
                {
                    this.DocumentActionTempDirectory = JobActionTempDirectory(documentActionTempDirectory, this.PageIndex);
                    new ServerActionInfo(documentActionTempDirectory).SerializeTo(this.DocumentActionTempDirectory);
                }
                return this;
            }

            private bool HasExited()
            {
                return null != this.Process && this.Process.HasExited;
            }

            public bool IsRunning()
            {
                return null != this.Process && !this.Process.HasExited;
            }

            private int ExitCode()
            {
                return this.Process.ExitCode;
            }

            /// <summary>
            /// Writes the request file Document.CBMSOrganize, deletes any old results file, and
            /// starts MS_Organize.exe. Returns false with Exception set if the process does not
            /// start.
            /// </summary>
            public bool Start(bool logVrs)
            {
                // The per-page directory must sit directly under the document temp directory,
                // whose split folder holds the page file.
                DirectoryInfo parent = System.IO.Directory.GetParent(this.DocumentActionTempDirectory);
                if (null == parent)
                {
                    throw new Exception("ConvertToSearchableWorker: Start method unable to get parent directory of [" + this.DocumentActionTempDirectory + "]");
                }

                string localDirectory = this.DocumentActionTempDirectory;
                string singleObjectPath = Path.Combine(localDirectory, "Document.CBMSOrganize");

                string pageFileName = ConvertToSearchableWorker.GetPageFileName(parent.FullName, this.PageIndex);
                using (MiroNor.TextSerializer textSerializer = new MiroNor.TextSerializer(singleObjectPath))
                {
                    textSerializer.Write("ConvertToSearchablePage");
                    textSerializer.Write(5);
                    textSerializer.Write(0);
                    textSerializer.Write(true);

                    this.Settings.Serialize(textSerializer);
                    textSerializer.Write(pageFileName);
                    textSerializer.Write(logVrs);
                }
                // Removing the earlier results file means CollectErrorInfo after a retry cannot
                // read output from a previous run.
                Utilities.DeleteFile(Path.Combine(localDirectory, "Results.CBMSOrganize"));
                // The trailing backslash is trimmed so the prefix cut below leaves the separator
                // at the start of the remainder.
                string tempDirectoryName = Path.GetTempPath().Trim(new char[]
                {
                    '\\'
                });
                string msDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
                // The argument is a one-character root flag followed by the per-page directory
                // relative to that root: 1 for the system temp path, 0 for the module data
                // directory. For example, temp C:\Temp\ with job directory
                // C:\Temp\d1\converted_PageIndex_3 gives 1\d1\converted_PageIndex_3. The 0 branch
                // relies on the directory lying under the module data directory.
                string arguments = localDirectory.StartsWith(tempDirectoryName) ? "1" + localDirectory.Substring(tempDirectoryName.Length) : "0" + localDirectory.Substring(msDataDirectory.Length);
                this.Process = new System.Diagnostics.Process
                {
                    StartInfo =
                    {
                        FileName = "MS_Organize.exe",
                        Arguments = arguments,
                        WindowStyle = ProcessWindowStyle.Normal,
                        UseShellExecute = false
                    }
                };
                if (!this.Process.Start())
                {
                    this.Exception = new System.Exception("ConvertToSearchableWorker: Start failed");
                    return false;
                }
                // Local time, matching the DateTime.Now comparisons in the timeout and sanity
                // checks.
                this.DateTimeStarted = System.DateTime.Now;

                return true;
            }

            /// <summary>
            /// Restarts the same page in the same directory; Start writes a new request file and
            /// creates a new Process.
            /// </summary>
            public bool Retry(bool logVrs)
            {
                this.Initialize(this.DocumentActionTempDirectory, true);
                return this.Start(logVrs);
            }

            /// <summary>
            /// Keeps an exception that is already recorded. Otherwise it builds one from the
            /// process file name, the exit code and the Results.CBMSOrganize file in the job
            /// directory.
            /// </summary>
            private void CollectErrorInfo()
            {
                ALogger allLogger = ALogger.GetALogger();
                if (null != this.Exception)
                {
                    allLogger.Append(string.Format("slot: {0} page: {1} null exc!", this.SlotIndex, this.PageIndex));
                    return;
                }
                string resultsFileName = Path.Combine(this.DocumentActionTempDirectory, "Results.CBMSOrganize");
                this.Exception = ExternalExeException.Deserialize(this.Settings.Label, this.Process.StartInfo.FileName, "documentStringId", this.Process.ExitCode, resultsFileName);
                allLogger.Append(string.Format("slot: {0} page: {1} excMsg {2}", this.SlotIndex, this.PageIndex, this.Exception.Message));
            }

            /// <summary>
            /// Reads the JobResult from the job directory, records its converted file for this
            /// page, and cleans the slot so it can take the next page. A missing or unreadable
            /// result leaves the slot occupied with an exception, which GetRunningCount then treats
            /// as a non-throttle failure.
            /// </summary>
            private bool CollectPageInfo(ConvertedPagesDict convertedPagesDict)
            {
                ALogger allLogger = ALogger.GetALogger();
                try
                {
                    allLogger.Append(string.Format("slot: {0} page: {1} collecting", this.SlotIndex, this.PageIndex));
                    ConvertToSearchableWorker.JobResult jobResult = ConvertToSearchableWorker.JobResult.Deserialize(this.DocumentActionTempDirectory);
                    convertedPagesDict.Add(this.PageIndex, jobResult.ConvertedPageFileName);
                    this.CleanUp();
                    return true;
                }
                catch (Exception ex)
                {
                    allLogger.Append(string.Format("slot: {0} page: {1} no JobResult", this.SlotIndex, this.PageIndex));
                    this.Exception = new Exception("ConvertToSearchableWorker unable to deserialize JobResult, message: " + ex.Message);
                }
                return false;
            }

            /// <summary>
            /// Returns true without work for a slot with no process, such as a clean slot. It
            /// returns false with an internal error if the process is still running. For an exited
            /// process the per-page activity logs are closed first; exit code 0 then leads to
            /// collection, and any other code to error info.
            /// </summary>
            public bool CollectAvailablePage(ConvertedPagesDict convertedPagesDict)
            {
                ALogger allLogger = ALogger.GetALogger();
                if (null == this.Process)
                {
                    allLogger.Append(string.Format("slot: {0} page: {1} no Process", this.SlotIndex, this.PageIndex));
                    return true;
                }
                if (!this.HasExited())
                {
                    allLogger.Append(string.Format("slot: {0} page: {1} no Exit", this.SlotIndex, this.PageIndex));
                    this.Exception = new System.Exception("ConvertToSearchableWorker.CollectAvailablePage internal error: !HasExited");
                    return false;
                }
                ActivityLog.Close(this.DocumentActionTempDirectory, ActivityLog.Tag.Vrs, false);
                ActivityLog.Close(this.DocumentActionTempDirectory, ActivityLog.Tag.Azure, true);
                if (0 == this.ExitCode())
                {
                    return this.CollectPageInfo(convertedPagesDict);
                }
                this.CollectErrorInfo();
                return false;
            }
        }

        /// <summary>
        /// JSON record naming one page's converted file, stored as JobResult.json.txt in that
        /// page's job directory.
        /// </summary>
        public class JobResult
        {
            public JobResult(string newSearchablePage)
            {
                this.ConvertedPageFileName = newSearchablePage;
            }

            public string ConvertedPageFileName { get; set; }

            public void Write(string documentActionTempDirectory)
            {
                File.WriteAllText(GetJobResultFileName(documentActionTempDirectory), Serialize());
            }

            private string Serialize()
            {
                return JsonConvert.SerializeObject(this);
            }

            public static ConvertToSearchableWorker.JobResult Deserialize(string documentActionTempDirectory)
            {
                return JsonConvert.DeserializeObject<ConvertToSearchableWorker.JobResult>(File.ReadAllText(GetJobResultFileName(documentActionTempDirectory)));
            }
        }

        /// <summary>
        /// Fixed list of slots whose objects are reused for successive pages. GetRunningCount
        /// computes the counters and oldest start time that the other queries return.
        /// </summary>
        private class PageJobTable
        {
            public List<PageJob> PageJobs = new List<PageJob>();

            private int Running { get; set; }

            private int NeedsRetry { get; set; }

            public DateTime OldestStartTime { get; private set; }

            public string PdfFileName { get; set; }

            public ConvertToSearchablePdfSettings Settings { get; set; }

            public string DocumentActionTempDirectory { get; set; }

            public bool ThrottleFlag { get; set; }

            private bool LogVrs { get; set; }

            public PageJobTable(int numberParallelPages, int pageConversionCount, string pdfFileName, ConvertToSearchablePdfSettings settings, string documentActionTempDirectory, bool logVrs)
            {
                // For example, 4 parallel pages and 2 queued pages give 2 slots, and an empty
                // queue gives none.
                int slotCount = System.Math.Min(numberParallelPages, pageConversionCount);
                for (int i = 0; i < slotCount; i++)
                {
                    ConvertToSearchableWorker.PageJob pageJob = new ConvertToSearchableWorker.PageJob
                    {
                        SlotIndex = i
                    };
                    pageJob.CleanUp();
                    this.PageJobs.Add(pageJob);
                }
                this.PdfFileName = pdfFileName;
                this.Settings = settings;
                this.DocumentActionTempDirectory = documentActionTempDirectory;
                this.LogVrs = logVrs;
            }

            public int GetOpenSlotCount()
            {
                int openSlotCount = 0;
                foreach (ConvertToSearchableWorker.PageJob pageJob in this.PageJobs)
                {
                    if (pageJob.IsCleanSlot())
                    {
                        openSlotCount++;
                    }
                }
                return openSlotCount;
            }

            /// <summary>
            /// Recounts from scratch on every call. Running jobs update the oldest start time,
            /// throttled failures are flagged for retry and set ThrottleFlag, and other failures
            /// are gathered. It throws with all gathered messages only once no job is still
            /// running, so running pages can finish first.
            /// </summary>
            public int GetRunningCount()
            {
                StringBuilder stringBuilder = new StringBuilder();
                bool otherFailure = false;
                this.Running = 0;
                this.NeedsRetry = 0;
                this.OldestStartTime = System.DateTime.MaxValue;
                foreach (ConvertToSearchableWorker.PageJob pageJob in this.PageJobs)
                {
                    pageJob.NeedsRetry = false;
                    if (pageJob.IsRunning())
                    {
                        // A running job without a start time is counted but does not affect the
                        // oldest start time.
                        if (pageJob.DateTimeStarted != null && pageJob.DateTimeStarted.Value < this.OldestStartTime)
                        {
                            this.OldestStartTime = pageJob.DateTimeStarted.Value;
                        }
                        this.Running++;
                        continue;
                    }
                    if (null != pageJob.Exception)
                    {
                        _ = stringBuilder.AppendLine(pageJob.Exception.Message);
                        if (AzureExceptionHelper.IsTooManyRequests(pageJob.Exception.Message))
                        {
                            pageJob.NeedsRetry = true;
                            this.NeedsRetry++;
                            this.ThrottleFlag = true;
                            continue;
                        }
                        otherFailure = true;
                    }
                }
                if (otherFailure && 0 == this.Running)
                {
                    throw new System.Exception(0 < stringBuilder.Length ? stringBuilder.ToString() : "ConvertToSearchableWorker: internal error: GRC: empty pageJob.Exception.Message");
                }
                // Rejects a start time later than now, which would make the age computed later
                // negative.
                if ((0 < this.Running) && (this.OldestStartTime > System.DateTime.Now)) {
                    throw new System.Exception("ConvertToSearchableWorker: internal error: GRC: OldestStartTime > DateTime.Now");
                }
                return this.Running;
            }

            /// <summary>
            /// Starts a new job for the page and copies it into the existing slot object, so
            /// PageJobs keeps the same instances. If the start fails, the slot is left unchanged
            /// and false is returned. The index check comes after the start, so an out-of-range
            /// slot throws only after a process has been launched.
            /// </summary>
            public bool CreatePageJob(int slotIndex, int pageIndex)
            {
                ALogger allLogger = ALogger.GetALogger();
                allLogger.Append(string.Format("slot: {0} page: {1} creating", slotIndex, pageIndex));
                PageJob pageJob = new PageJob
                {
                    SlotIndex = slotIndex,
                    PageIndex = pageIndex,
                    PdfFileName = this.PdfFileName,
                    Settings = this.Settings
                }.Initialize(this.DocumentActionTempDirectory, false);
                if (!pageJob.Start(this.LogVrs))
                {
                    return false;
                }
                if (slotIndex >= this.PageJobs.Count)
                {
                    throw new System.Exception("ConvertToSearchableWorker: internal error: slotIndex >= PageJobs.Count");
                }
                this.PageJobs[slotIndex].CopyFrom(pageJob);
                return true;
            }

            /// <summary>
            /// Valid only after GetRunningCount has found a running job; with none, OldestStartTime
            /// is DateTime.MaxValue and this throws. Seconds are truncated, so 90.7 becomes 90.
            /// </summary>
            public int GetAgeOldestRunningJobInSeconds()
            {
                if (this.OldestStartTime > System.DateTime.Now)
                {
                    throw new System.Exception("ConvertToSearchableWorker: internal error: GAO: OldestStartTime > DateTime.Now");
                }
                return (int)(System.DateTime.Now - this.OldestStartTime).TotalSeconds;
            }

            /// <summary>
            /// The count from the last GetRunningCount call.
            /// </summary>
            public int GetRetryCount()
            {
                return this.NeedsRetry;
            }
        }
    }
}
