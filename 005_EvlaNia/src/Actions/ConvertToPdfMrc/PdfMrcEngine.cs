/*
 * Converts selected pages of a PDF into a compressed PDF, using either OmniPage MRC recognition or
 * RecPDF JPEG2000 optimization, and appends the unselected pages unchanged. It also runs this
 * conversion in a separate MS_RunVrsApp.exe worker. For the worker, ConvertPdfMrcWait writes a
 * pipe-delimited job file into the state's job folder, starts the worker, waits up to 300 seconds,
 * and then reads back a pipe-delimited result file or an exception file. PdfMrcEngineState carries
 * the worker process and folder through StartWorker, the wait and CloseWorker, and CloseWorker
 * expects the process to have exited.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using DevExpress.Pdf;
using Galtarix.OmniPageCSDK.Objects;
using Galtarix.OmniPageCSDK.RecPDF;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Actions.Extract.Extract.Azure;
using Newtonsoft.Json;
using ArgTypes = Galtarix.OmniPageCSDK.ArgTypes;

namespace EvlaNia.Actions.ConvertToPdfMrc
{
    public class PdfMrcEngine
    {
        public static readonly int PdfMrcWorkerImageCountMax = 25;
        public static readonly int PdfMrcWorkerPdfPageSplitSize = 25;

        public const string MsRunVrsAppExe = "MS_RunVrsApp.exe";
        public const string PdfMrcWorkerJobFilename = "PdfMrcWorkerJob.txt";
        public const string PdfMrcWorkerJobResultFilename = "PdfMrcWorkerJobResult.txt";
        public const string PdfMrcServerSyncName = "DorreNia.PdfMrc.Server";
        public const string PdfMrcWorkerSyncName = "DorreNia.PdfMrc.Worker";
        /// <summary>
        /// Name of the exception file in the worker job folder. PdfMrcResultFromJob checks for it
        /// after each job and throws its contents in preference to the result file's own exception
        /// entry.
        /// </summary>
        public const string ExternalExeExceptionFileName = "Exception.ZALSANORRunVrsApp";

        /// <summary>
        /// Its single value is passed, quoted, as the worker's first command-line argument by
        /// StartWorker.
        /// </summary>
        public enum RunToken
        {
            PdfMrcCompression
        }

        /// <summary>
        /// The names of these values tag the pipe-delimited fields. Item opens a job line, and
        /// FolderLocation and the CallingProcess pair prefix worker arguments. The two option names
        /// may carry a No prefix from OptionString, and ResultItemException opens a failed result
        /// line.
        /// </summary>
        public enum PdfMrcJobToken
        {
            FolderLocation,
            CallingProcessName,
            CallingProcessId,            
            Item,
            CalledFromAdminUi,
            AssumeAllPagesImageBased,
            ResultItemException,
            Quit
        }

        public enum PageList
        {
            None
        }

        /// <summary>
        /// Reads the OmniPage license file from the executing assembly's own folder, so it does not
        /// depend on the current directory, and then initializes the engine.
        /// </summary>
        public static void Init()
        {
            var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            
            Engine.SetLicenseKey(Path.Combine(dir, "cb_omnipage_distr.lcxz"), "OMNIPAGE_LICENSE_KEY_PLACEHOLDER");            
            Engine.Init("DorreNia", "MetaServer", false, null);
            _ = Engine.RECERR; //don't delete
        }               
        /// <summary>
        /// Builds pdfMrcOutputFileName page by page in input order: pages selected by pageList are
        /// converted and all other pages are appended unchanged. Failures surface as
        /// VrsInternalException with code -56, -57 or -58. For -57 and -58, the details are first
        /// serialized to externalExeExceptionFileName.
        /// </summary>
        public static void Convert(string pdfInputFileName, ConvertToPdfMrcSettings convertToPdfMrcSettings, string pageList, string pdfMrcOutputFileName, string externalExeExceptionFileName)
        {
            //callback
            void AppendPage(string inputFileName, int f) 
            {
                AddPage(inputFileName, pdfMrcOutputFileName, f);
            }
            // Copies zero-based page aS of inputFileName onto the end of outputFileName. It
            // creates the output when it is missing and otherwise loads and re-saves it, so each
            // call rewrites the whole output file and always appends after the pages already
            // there.
            void AddPage(string inputFileName, string outputFileName, int aS)
            {
                using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
                {
                    using (PdfDocumentProcessor addDocumentProcessor = new PdfDocumentProcessor())
                    {
                        if (!File.Exists(outputFileName))
                        {
                            pdfDocumentProcessor.CreateEmptyDocument(outputFileName);
                        }
                        else
                        {
                            pdfDocumentProcessor.LoadDocument(outputFileName);
                        }
                        addDocumentProcessor.LoadDocument(inputFileName);
                        pdfDocumentProcessor.Document.Pages.Add(addDocumentProcessor.Document.Pages[aS]);
                        pdfDocumentProcessor.SaveDocument(outputFileName);
                    }
                }
            }

            //default
            if (convertToPdfMrcSettings.Compression == ConvertToPdfMrcSettings.CompressionDefault.Mrc)
            {
                // In the MRC path, recognition runs on the scaled copy that ScaledPdfFileMaker
                // produces in the output's directory. Unselected pages are also appended from that
                // scaled copy, not from pdfInputFileName.
                var scaledPdfFileMaker = new ScaledPdfFileMaker
                {
                    DocumentActionTempDirectory = Path.GetDirectoryName(pdfMrcOutputFileName),
                    OriginalPdfFileName = pdfInputFileName,
                    PageList = pageList
                };
                string tiffInputFileName = scaledPdfFileMaker.GetScaledPdfFileName();

                try
                {
                    using (SettingCollection settingCollection = new SettingCollection(new SettingCollection()))
                    {
                        settingCollection["Kernel.OcrMgr.PDF.ProcessingMode"].EnumValue = (ArgTypes.PDF_PROC_MODE)4;
                        settingCollection["Kernel.OcrMgr.PDF.RecognitionMode"].EnumValue = (ArgTypes.PDF_REC_MODE)2;
                        settingCollection.DTXTOutputformat = (ArgTypes.DTXTOUTPUTFORMATS)7;
                        settingCollection.CompressionTradeoff = (ArgTypes.COMPRESSION_TRADEOFF)0;
                        settingCollection.ImageRotation = (ArgTypes.IMG_ROTATE)1;
                        // Maps CompressionMrc 0 to level 1, 1 to level 3 and any other value to
                        // level 5; for example, a setting of 2 gives level 5.
                        settingCollection.CompressionLevel = convertToPdfMrcSettings.CompressionMrc == 0 ? 1 : convertToPdfMrcSettings.CompressionMrc == 1 ? 3 : 5; 
                        using (ImageFile imageFile = new ImageFile(tiffInputFileName, (ArgTypes.FILEOPENMODE)0, (ArgTypes.IMF_FORMAT)41, settingCollection))
                        {
                            // The evaluated numbers are compared with the zero-based pgIndex
                            // below. A listed value selects that page for recognition, and every
                            // page not listed is appended as it is.
                            int[] pageNumbers = RaltaVik.NumberList.Evaluate(pageList, imageFile.PageCount);
                            for (int pgIndex = 0; pgIndex <= imageFile.PageCount - 1; pgIndex++)
                            {
                                //skip callback
                                if (!Array.Exists(pageNumbers, element => element == pgIndex))
                                {
                                    AppendPage(tiffInputFileName, pgIndex);
                                    continue;
                                }

                                // A failure raised by the OmniPage objects assembly affects only
                                // this page, which is then appended unconverted. Any other
                                // exception is rethrown, leaves the loop and lands in the outer
                                // catch.
                                try
                                {
                                    using (Page page = new Page(imageFile, pgIndex, settingCollection, false))
                                    {
                                        page.Preprocess();
                                        page.Recognize();
                                        // The recognized page is written to the same output file
                                        // that AppendPage extends.
                                        page.Convert2DTXT(pdfMrcOutputFileName);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    //Exception from Galtarix 
                                    if ("Galtarix.OmniPageCSDK.Objects" == ex.Source)
                                    {
                                        //Simple append image-based pdf page.
                                        AppendPage(tiffInputFileName, pgIndex);
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }
                            }
                        }
                    }                
                }
                catch (Exception ex)
                {
                    // Also receives exceptions rethrown by the per-page handler. Only exceptions
                    // whose source is the OmniPage objects assembly keep their message inside the
                    // -56 exception; everything else is serialized to the exception file before
                    // -57 is thrown.
                    if ("Galtarix.OmniPageCSDK.Objects" == ex.Source)
                    {
                        throw new VrsInternalException(-56, "MRC conversion failed. OmniPage CSDK RecAPI Engine message: " + ex.Message, ex);
                    }

                    EvlaNia.Actions.EditVrs.EditVrsCommon.ExternalExeExceptionSerialize(ex, externalExeExceptionFileName);
                    throw new VrsInternalException(-57, EvlaNia.Actions.EditVrs.EditVrsCommon.SeeExternalExeFile, ex);
                }
            }
            else
            {
                try
                {
                    int pdfPageCount = GetPageCount(pdfInputFileName);
                    int[] pageNumbers = RaltaVik.NumberList.Evaluate(pageList, pdfPageCount);
                    // In the J2K path, CompressionJ2K 0 gives 30, 1 gives 45 and any other value
                    // gives 60, so a setting of 1 produces the RecPDF command
                    // ColorImages:JPEG2000:45.
                    int compressionPercent = convertToPdfMrcSettings.CompressionJ2K == 0 ? 30 : convertToPdfMrcSettings.CompressionJ2K == 1 ? 45 : 60;
                    var commands = new List<string> { $"ColorImages:JPEG2000:{compressionPercent}" };

                    // When the evaluated list has as many entries as the document has pages, the
                    // whole file is optimized in one RecPDF call instead of being split page by
                    // page.
                    if (pageNumbers.Length == pdfPageCount)
                    {
                        //Add all pages converted.
                        Jp2ConvertDocument(pdfInputFileName, pdfMrcOutputFileName, commands);
                    }
                    else 
                    {
                        string pdfTempDirectory = Path.GetDirectoryName(pdfMrcOutputFileName);
                        string splitPdfPageFileName = Path.Combine(pdfTempDirectory, "splitPdfPage.PDF");
                        // Both scratch files sit beside the output and are reused for each
                        // selected page. The split file is deleted before each copy because
                        // AddPage appends to an existing file. Without the delete it would keep
                        // earlier pages, and page 0 of the converted file would then be the first
                        // selected page again rather than the current one.
                        string convertedPdfPageFileName = Path.Combine(pdfTempDirectory, "convertedPdfPage.PDF");

                        //by page using temp file.
                        for (int pgIndex = 0; pgIndex < pdfPageCount; pgIndex++) 
                        {
                            if (!Array.Exists(pageNumbers, element => element == pgIndex))
                            {
                                //No compression: Simple append image-based or any pdf page.
                                AppendPage(pdfInputFileName, pgIndex);
                                continue;
                            }

                            //Cleanup
                            Utilities.DeleteFile(splitPdfPageFileName);

                            //Create temp file
                            AddPage(pdfInputFileName, splitPdfPageFileName, pgIndex);

                            //Convert temp file to convertedPdfPageFileName 
                            Jp2ConvertDocument(splitPdfPageFileName, convertedPdfPageFileName, commands);

                            //Append convertedTempFileName to pdfMrcOutputFileName
                            AddPage(convertedPdfPageFileName, pdfMrcOutputFileName, 0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    //We currently have no distinguishing exception source or HRESULT.
                    EvlaNia.Actions.EditVrs.EditVrsCommon.ExternalExeExceptionSerialize(ex, externalExeExceptionFileName);
                    throw new VrsInternalException(-58, EvlaNia.Actions.EditVrs.EditVrsCommon.SeeExternalExeFile, ex);
                }
            }
        }
        /// <summary>
        /// Applies each command to inputFileName and optimizes it into outputFileName, deleting any
        /// existing output first. In the per-page loop, this replaces the previous page's converted
        /// scratch file.
        /// </summary>
        private static void Jp2ConvertDocument(string inputFileName, string outputFileName, List<string> commands)
        {
            using (Manager recPdfManager = RecPDF.Initialize())
            {
                using (OptDocument optDocument = recPdfManager.OptOpenDocument(inputFileName))            
                {
                    commands.ForEach(cmd => optDocument.OptAddCommand(cmd));
                    Utilities.DeleteFile(outputFileName);
                    optDocument.Optimize(outputFileName);
                }
            }
        }
        /// <summary>
        /// Loads the PDF with DevExpress only to count its pages; the processor is disposed before
        /// the count is returned.
        /// </summary>
        internal static int GetPageCount(string pdfFileName)
        {
            int pageCount = 0;

            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.LoadDocument(pdfFileName);
                pageCount = pdfDocumentProcessor.Document.Pages.Count;
            }

            return pageCount;
        }
        
        /// <summary>
        /// Encodes a flag as its bare name or as the name prefixed with No; for example,
        /// ("CalledFromAdminUi", false) gives NoCalledFromAdminUi.
        /// </summary>
        private static string OptionString(string optionName, bool optionValue)
        {
            return (optionValue ? string.Empty : "No") + optionName;
        }

        /// <summary>
        /// Prepares the worker job folder and publishes a new job. The old job and result files are
        /// deleted first, because File.Move cannot overwrite the job file and PdfMrcResultFromJob
        /// would read a stale result file as this job's result.
        /// </summary>
        public static void WriteJobFileContents(PdfMrcEngineState pdfMrcEngineState, string jobContents)
        {
            string pdfMrcWorkerJobFolder = pdfMrcEngineState.WorkerJobFolder;
            if (!Directory.Exists(pdfMrcWorkerJobFolder))
            {
                Utilities.CreateDirectory(pdfMrcWorkerJobFolder);
            }
            string pdfMrcWorkerJobPath = Path.Combine(pdfMrcWorkerJobFolder, PdfMrcWorkerJobFilename);
            if (File.Exists(pdfMrcWorkerJobPath))
            {
                File.Delete(pdfMrcWorkerJobPath);
            }
            string pdfMrcWorkerJobResultPath = Path.Combine(pdfMrcWorkerJobFolder, PdfMrcWorkerJobResultFilename);
            if (File.Exists(pdfMrcWorkerJobResultPath))
            {
                File.Delete(pdfMrcWorkerJobResultPath);
            }
            WriteJobFile(pdfMrcWorkerJobPath, jobContents);
        }

        /// <summary>
        /// Reads the worker's result file, and throws with taskDescription in the message when the
        /// file is missing. A line such as ResultItemException|Out of memory|-5 yields that message
        /// and hresult -5; any other content is parsed as ConvertToPdfMrcResult JSON from the first
        /// field. An exception file in the folder overrides both: it is deserialized with that
        /// hresult (or -1 for a non-exception result), deleted, and thrown.
        /// </summary>
        private static ConvertToPdfMrcResult PdfMrcResultFromJob(PdfMrcEngineState pdfMrcEngineState, string docStringId, string taskDescription)
        {
            string pdfMrcWorkerJobFolder = pdfMrcEngineState.WorkerJobFolder;
            string pdfMrcWorkerJobResultPath = Path.Combine(pdfMrcWorkerJobFolder, PdfMrcWorkerJobResultFilename);
                
            int hresult = 0;
            bool isExceptionResultItem = false;
            string[] resultItemSplit = null;
            if (File.Exists(pdfMrcWorkerJobResultPath))
            {
                resultItemSplit = File.ReadAllText(pdfMrcWorkerJobResultPath).Split('|');
                if (PdfMrcJobToken.ResultItemException.ToString() == resultItemSplit[0])
                {
                    isExceptionResultItem = true;
                    hresult = int.Parse(resultItemSplit[2]);
                }
            }
            else
            {
                throw new Exception("PdfMrcEngine: missing " + taskDescription + " job result file");
            }

            //if possible, throw exception as else-where is expected 
            string externalExeExceptionFileName = Path.Combine(pdfMrcWorkerJobFolder, PdfMrcEngine.ExternalExeExceptionFileName);
            if (File.Exists(externalExeExceptionFileName))
            {
                var externalExeException = ExternalExeException.Deserialize("ConvertToPdfMrc", PdfMrcEngine.MsRunVrsAppExe, docStringId, isExceptionResultItem ? hresult : -1, externalExeExceptionFileName);
                Utilities.DeleteFile(externalExeExceptionFileName);
                throw externalExeException;
            }
            else if (isExceptionResultItem)
            {
                throw new Exception(resultItemSplit[1]);
            }

            return JsonConvert.DeserializeObject<ConvertToPdfMrcResult>(resultItemSplit[0]);
        }

        /// <summary>
        /// Runs one job in the worker process and blocks until the worker exits. The job line has
        /// the form Item|file|settings JSON|document id|temp
        /// directory|[No]CalledFromAdminUi|[No]AssumeAllPagesImageBased.
        /// </summary>
        public static ConvertToPdfMrcResult ConvertPdfMrcWait(SplitFileItem splitFileItem, ConvertToPdfMrcSettings convertToPdfMrcSettings, string documentStringId, string documentTempDirectory, PdfMrcEngineState pdfMrcEngineState, bool calledFromAdminUi, bool assumeAllPagesImageBased)
        {
            string convertToPdfMrcSettingsSerialized = JsonConvert.SerializeObject(convertToPdfMrcSettings);
            
            string jobContents = $"{PdfMrcJobToken.Item}|" + splitFileItem.FileName +
                                 "|" + convertToPdfMrcSettingsSerialized +
                                 "|" + documentStringId +
                                 "|" + documentTempDirectory +
                                 "|" + OptionString(PdfMrcJobToken.CalledFromAdminUi.ToString(), calledFromAdminUi) +
                                 "|" + OptionString(PdfMrcJobToken.AssumeAllPagesImageBased.ToString(), assumeAllPagesImageBased);

            WriteJobFileContents(pdfMrcEngineState, jobContents);

            StartWorker(pdfMrcEngineState);            

            // The 300 seconds become a 300000 ms WaitForExit timeout. If it elapses, the process
            // status goes into the message, the worker and all its descendants are killed, and an
            // exception is thrown.
            int maxProcessTimeSecs = 300; 
            bool done = pdfMrcEngineState.WorkerProcess.WaitForExit(maxProcessTimeSecs * 1000);

            StringBuilder exceptionMessage = new StringBuilder();
            ConvertToPdfMrcResult pdfMrcResult = new ConvertToPdfMrcResult();
            if (!done)
            {
                exceptionMessage.AppendFormat($"ProcessName: {pdfMrcEngineState.WorkerProcess.ProcessName} no response after {maxProcessTimeSecs} secs." +
                                        $" HasExited: {pdfMrcEngineState.WorkerProcess.HasExited}" +
                                        $" Responding: {pdfMrcEngineState.WorkerProcess.Responding}" +
                                        $" TotalProcessorTime: {pdfMrcEngineState.WorkerProcess.TotalProcessorTime}");
            }
            else
            {
                pdfMrcResult = PdfMrcResultFromJob(pdfMrcEngineState, documentStringId, "Convert PDF pages to PDF MRC");                
                // Only reached after the worker has exited, which satisfies CloseWorker's running
                // check.
                CloseWorker(pdfMrcEngineState);  
            }

            if (exceptionMessage.Length > 0)
            {
                KillProcessAndChildren(pdfMrcEngineState.WorkerProcess.Id);
                throw new Exception(exceptionMessage.ToString());
            }

            return pdfMrcResult;
        }
        /// <summary>
        /// Writes a side file first and renames it, so the job file name appears only once its
        /// contents are complete; for example, PdfMrcWorkerJob.txt.Temp.txt is written and then
        /// moved to PdfMrcWorkerJob.txt.
        /// </summary>
        private static void WriteJobFile(string path, string contents)
        {
            string tempPath = path + ".Temp.txt";
            File.WriteAllText(tempPath, contents);
            File.Move(tempPath, path);
        }

        /// <summary>
        /// Checks only twice, before and after sleeping for the full timeout, so when the file is
        /// absent at first the call always lasts timeoutSeconds.
        /// </summary>
        private static bool WaitForResultFileToAppear(string path, int timeoutSeconds)
        {
            if (File.Exists(path))
            {
                return true;
            }
            Thread.Sleep(timeoutSeconds * 1000);
            return File.Exists(path);
        }

        /// <summary>
        /// Starts the worker with the quoted arguments PdfMrcCompression, FolderLocation|folder,
        /// CallingProcessName|name and CallingProcessId|id, taken from this process. It also resets
        /// the image count for the new worker.
        /// </summary>
        private static void StartWorker(PdfMrcEngineState pdfMrcEngineState)        
        {
            Process thisProcess = Process.GetCurrentProcess();
            string name = thisProcess.ProcessName;
            int id = thisProcess.Id;

            pdfMrcEngineState.WorkerProcess = new Process
            {
                StartInfo =
                {
                    FileName = MsRunVrsAppExe,
                    Arguments = $"\"{RunToken.PdfMrcCompression}\" " +
                                $"\"{PdfMrcJobToken.FolderLocation}|{pdfMrcEngineState.WorkerJobFolder}\" " +
                                $"\"{PdfMrcJobToken.CallingProcessName}|{name}\" " +
                                $"\"{PdfMrcJobToken.CallingProcessId}|{id}\"",
                    WindowStyle = ProcessWindowStyle.Normal,
                    UseShellExecute = false
                }
            };
            pdfMrcEngineState.WorkerImageCount = 0;
            // A false result from Process.Start becomes an exception, so WorkerIsRunning is true
            // whenever this method returns normally.
            pdfMrcEngineState.WorkerIsRunning = pdfMrcEngineState.WorkerProcess.Start();
            if (!pdfMrcEngineState.WorkerIsRunning)
            {
                throw new Exception("ConvertToPdfMrcSettings unable to start worker process");
            }
        }

        /// <summary>
        /// Clears the worker fields so the state can be reused. A null state is ignored and a
        /// worker that is still running throws, so this call must come after the process exits.
        /// </summary>
        public static void CloseWorker(PdfMrcEngineState pdfMrcEngineState)
        {
            if (pdfMrcEngineState == null)
            {
                return;
            }

            if (pdfMrcEngineState.WorkerIsRunning && !pdfMrcEngineState.WorkerProcess.HasExited)
            {
                throw new Exception("PdfMrcEngine.CloseWorker: WorkerProcess.HasExited: false");
            }

            pdfMrcEngineState.WorkerProcess = null;
            pdfMrcEngineState.WorkerIsRunning = false;
            pdfMrcEngineState.WorkerImageCount = 0;
        }

        /// <summary>
        /// Kills descendants depth first and then the process itself; for a worker 100 whose child
        /// 200 has a child 300, the order is 300, 200, 100. Children are found by a WMI query on
        /// ParentProcessID.
        /// </summary>
        private static void KillProcessAndChildren(int pid)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                    "Select * From Win32_Process Where ParentProcessID=" + pid);
            ManagementObjectCollection moc = searcher.Get();
            foreach (ManagementObject mo in moc)
            {
                KillProcessAndChildren(System.Convert.ToInt32(mo["ProcessID"]));
            }
            try
            {
                Process proc = Process.GetProcessById(pid);
                proc.Kill();
            }
            catch (ArgumentException)
            {
                // Process already exited.
            }
        }
    }
}
