/*
 * Runs as a helper process that another process drives through files. The first command-line
 * argument picks either a VRS worker or a PDF MRC compression worker, and each remaining argument
 * is a pipe-separated token|value group checked against engine tokens. Each worker polls a temp
 * directory for a job file, reads and deletes it, splits it on '|' and runs the job. The VRS
 * worker rasterizes PDF pages and image-processes them, then either keeps one TIFF for the admin
 * path or rebuilds the PDF in place; it repeats until Quit, about 30 idle seconds, or one job in
 * batch mode. Both workers report through a result file holding JSON on success or
 * 'ResultItemException|message|code' on failure, with exception details written to a separate
 * exception file.
 */
using RaltaVik;
using EvlaNia;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.DebugInfo;
using EvlaNia.Environment;
using EvlaNia.PdfLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace RunVrsApp
{
    /// <summary>
    /// Entry point whose only state outside locals is the MRC engine init flag, so each worker run
    /// is driven entirely by its arguments and the job files it finds.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Set to true right after PdfMrcEngine.Init succeeds, so Init runs at most once for the
        /// lifetime of this process.
        /// </summary>
        private static bool _pdfMrcEngineInitialized;

        /// <summary>
        /// Exit code applied when an exception escapes Main and nothing has set a nonzero exit code
        /// yet.
        /// </summary>
        const int ErrorNonspecificException = 1639;

        /// <summary>
        /// MS_RunVrsApp.exe command line usage:
        ///     Vrs worker: "VrsWorker" "FolderLocation|docActionTempDirectory|logFolderName" "WaitForWorker|batchMode" "CallingProcessName|callingProcessName" "CallingProcessId|processId"
        ///     PdfMrc:     "PdfMrcCompression" "FolderLocation|processDirectory" "CallingProcessName|callingProcessName" "CallingProcessId|processId"
        /// </summary>
        static void Main(string[] args)
        {
            // With no arguments at all, reading args[0] throws, so that case also ends in the
            // catch below.
            try
            {
                // args[0] is compared with the enum names as text, so the match is exact and
                // case-sensitive.
                if (VrsEngine.RunToken.VrsWorker.ToString() == args[0])
                {
                    RunVrsWorker(args);
                }
                else if (PdfMrcEngine.RunToken.PdfMrcCompression.ToString() == args[0])
                {
                    RunPdfMrcCompression(args);
                }
                else
                {
                    // An unrecognized mode is reported on standard error, and Main then returns
                    // normally without reaching the catch block.
                    Console.Error.WriteLine("Error: MS_RunVrsApp.exe usage error: unable to recognize args[0]");
                }
            }
            catch (Exception e)
            {
                // A nonzero exit code set earlier is kept, and only a zero code is replaced.
                if (Environment.ExitCode == 0)
                {
                    Environment.ExitCode = ErrorNonspecificException;
                }

                Console.WriteLine(e);
                // Rethrowing after printing leaves the exception unhandled, so the process still
                // ends abnormally after the exit code and message are in place.
                throw;
            }
        }

        /// <summary>
        /// Validates the five arguments, attaches the logger, creates the engine once, then loops:
        /// wait for VrsWorkerJob.txt, run it, write VrsWorkerJobResult.txt. Any failure inside a
        /// job becomes a result string instead of ending the process, while argument errors throw
        /// out to Main.
        /// </summary>
        private static void RunVrsWorker(string[] args)
        {
            string externalExeExceptionFileName = null;

            // The expected arguments are: the mode, FolderLocation|temp|log, WaitForWorker|bool,
            // CallingProcessName|name and CallingProcessId|number.
            if (5 != args.Length)
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} usage incorrect number of arguments");
            }

            // The folder argument splits into [0] the FolderLocation token, [1] the job temp
            // directory and [2] the log folder.
            var folderLocationSplit = args[1].Split('|');
            if (VrsEngine.VrsJobToken.FolderLocation.ToString() != folderLocationSplit[0])
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} unable to recognize parameter: {args[1]}");
            }
            // The log folder is checked before the temp directory so that the logger can be
            // attached first and every later argument error can be logged.
            string logFolderName = folderLocationSplit[2];
            if (!Directory.Exists(logFolderName))
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} directory does not exist: {logFolderName}");
            }

            // Start logging
            var vrsLogger = ALogger.GetALogger();
            vrsLogger.Attach(logFolderName, ActivityLog.Tag.VrsWorker);
            vrsLogger.Append("MS_RunVrsApp: attached to log folder");

            string docActionTempDirectory = folderLocationSplit[1];
            if (!Directory.Exists(docActionTempDirectory))
            {
                string msg = $"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} directory does not exist: {docActionTempDirectory}";
                vrsLogger.Append(msg);
                throw new Exception(msg);
            }

            var waitForWorkerSplit = args[2].Split('|');
            if (VrsEngine.VrsJobToken.WaitForWorker.ToString() != waitForWorkerSplit[0])
            {
                string msg = $"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} unable to recognize parameter: {args[2]}";
                vrsLogger.Append(msg);
                throw new Exception(msg);
            }
            // The second field must be text that bool.Parse accepts; for example
            // "WaitForWorker|true" sets batchMode to true. Any other value throws a
            // FormatException out to Main.
            bool batchMode = bool.Parse(waitForWorkerSplit[1]);

            // This exception-file path is computed once, before any job runs, and every catch
            // block below writes exception details to it.
            externalExeExceptionFileName = Path.Combine(docActionTempDirectory, VrsEngine.ExternalExeExceptionFileName);

            vrsLogger.Append("MS_RunVrsApp: Calling CreateVrs");
            // The engine is created once per worker process, before the job loop, so every job
            // handled by this process shares it.
            VrsEngineNonMetaServer.CreateVrs();
            vrsLogger.Append("MS_RunVrsApp: CreateVrs success");

            var callingProcessNameSplit = args[3].Split('|');
            if (VrsEngine.VrsJobToken.CallingProcessName.ToString() != callingProcessNameSplit[0])
            {
                string msg = $"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} unable to recognize parameter: {callingProcessNameSplit[0]}";
                vrsLogger.Append(msg);
                throw new Exception(msg);
            }
            string callingProcessName = callingProcessNameSplit[1];
            vrsLogger.Append($"MS_RunVrsApp: callingProcessName: {callingProcessName}");

            var callingProcessIdSplit = args[4].Split('|');
            if (VrsEngine.VrsJobToken.CallingProcessId.ToString() != callingProcessIdSplit[0])
            {
                string msg = $"Error: MS_RunVrsApp.exe {VrsEngine.RunToken.VrsWorker} unable to recognize parameter: {callingProcessIdSplit[0]}";
                vrsLogger.Append(msg);
                throw new Exception(msg);
            }
            // The id must parse as an int; otherwise the FormatException escapes to Main. The
            // value is only logged.
            int processId = int.Parse(callingProcessIdSplit[1]);
            vrsLogger.Append($"MS_RunVrsApp: callingProcessId: {processId}");

            string jobFile = Path.Combine(docActionTempDirectory, "VrsWorkerJob.txt");

            while (true)
            {
                // Each pass waits up to about 30 seconds for a new job file. Timing out ends the
                // loop normally, which leads to the exit-loop result file written after it.
                if (!WaitForJobFileToAppear(jobFile))
                {
                    vrsLogger.Append("MS_RunVrsApp: No work, exiting");
                    break;
                }

                // Each iteration starts with a clean error, result and metadata so nothing from
                // the previous job leaks into this job's result string.
                VrsInternalException vxe = null;

                // Files are annoyingly named for several reasons:  
                // PrepareForVrs: converts pages output to Vrs input, and provides measurements that are needed.
                string vrsImageOutputFileName = null;

                // For internal use
                ProcessPageMetadata metadata = null;

                // Assigned only as the last step of a successful ProcessEditVrs job, so a non-null
                // result means no exception was caught for this job.
                EditVrsResult result = null;

                try
                {
                    // The file is checked again because it could be gone between the wait and this
                    // read; that case is reported as error -10.
                    if (!File.Exists(jobFile))
                    {
                        throw new VrsInternalException(-10, "internal error: no job file found after all", null);
                    }

                    var text = File.ReadAllText(jobFile);
                    // The job file is deleted as soon as it is read, so the next wait blocks until
                    // the caller writes a fresh job rather than finding this one again.
                    File.Delete(jobFile);

                    // A ProcessEditVrs job has eight '|' fields: the token, the PDF path, the
                    // settings string, a field not read here, the image output folder, the prepare
                    // settings JSON, the page list and the preserve flag.
                    var jobSplit = text.Split('|');

                    if (VrsEngine.VrsJobToken.ProcessEditVrs.ToString() == jobSplit[0])
                    {
                        // Process job

                        if (jobSplit.Length != 8)
                        {
                            throw new VrsInternalException(-11, $"{VrsEngine.VrsJobToken.ProcessEditVrs} internal error (jobSplit.Length != 8), found {jobSplit.Length}", null);
                        }

                        string pdfFileName = jobSplit[1];
                        string pageList = jobSplit[2];
                        string imageOutputFolder = jobSplit[4];
                        string processImageJson = jobSplit[5];
                        string pagelistSplit = jobSplit[6];
                        // The flag is true only when field 7 equals the PreserveVrsOutputTiff
                        // token exactly; any other text selects the workflow path.
                        bool preserveVrsOutputTiff = VrsEngine.VrsJobToken.PreserveVrsOutputTiff.ToString() == jobSplit[7];

                        vrsLogger.Append($"MS_RunVrsApp: Found work: pageList '{pagelistSplit}'");

                        try
                        {
                            // PrepareForVrs/Vrs
                            var prepForVrsSettings =
                                JsonConvert.DeserializeObject<PrepareForVrsSettings>(processImageJson);

                            // Rasterizes the requested pages into the image output folder and
                            // returns per-page results, which the processing steps below index by
                            // page position. Any failure here comes back as error -13.
                            RasterizeResult[] rasterizeResults = RenderPages(
                                    prepForVrsSettings, pdfFileName, pagelistSplit, imageOutputFolder, preserveVrsOutputTiff, externalExeExceptionFileName, out var prepareForVrsInfo);

                            // Patch passed VrsSettingsJson so don't need to deserialize it again to get JpegQuality.
                            VrsEngineNonMetaServer.PatchVrsSettingsJpegQuality(ref pageList, prepForVrsSettings.JpegQuality);

                            // The admin path keeps a single processed TIFF of the first rasterized
                            // page and returns its name. The workflow path rewrites the PDF in
                            // place and leaves the output name null.
                            if (preserveVrsOutputTiff)
                            {
                                // The patched jobSplit[2] string is what both paths receive as
                                // their process-image settings.
                                vrsImageOutputFileName = ProcessVrsForAdmin(rasterizeResults, imageOutputFolder, pageList, prepForVrsSettings.JpegQuality, externalExeExceptionFileName, ref metadata);
                            }
                            else
                            {
                                ProcessVrsForWorkflow(rasterizeResults, pdfFileName, imageOutputFolder, pageList, externalExeExceptionFileName, ref metadata);
                            }
                            // Metadata may still be null here, either when no page was rasterized
                            // on the workflow path or when the admin page was too small to
                            // process.
                            result = new EditVrsResult
                            {
                                PrepareForVrsInfo = prepareForVrsInfo, 
                                VrsOutputFileName = vrsImageOutputFileName, 
                                Metadata = metadata
                            };
                        }
                        catch (VrsInternalException)
                        {
                            // Errors that already carry a code pass through unchanged; any other
                            // error has its details written to the exception file and is wrapped
                            // as -12.
                            throw;
                        }
                        catch (Exception e)
                        {
                            EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                            throw new VrsInternalException(-12, EditVrsCommon.SeeExternalExeFile, e);
                        }
                    }
                    else if (VrsEngine.VrsJobToken.Quit.ToString() == jobSplit[0])
                    {
                        vrsLogger.Append("MS_RunVrsApp: Received Quit message");
                        // Quit leaves the loop before any result file is written for this job; the
                        // exit-loop result after the loop is the only reply.
                        break;
                    }
                    else
                    {
                        // Any first field other than ProcessEditVrs or Quit is reported as error
                        // -26 through the result file, and the loop continues.
                        throw new VrsInternalException(-26, $"Unsupported job item {jobSplit[0]}", null);
                    }
                }
                catch (VrsInternalException vie)
                {
                    // Capturing the error instead of rethrowing keeps the worker alive, so it can
                    // report this job and wait for the next one.
                    vxe = vie;
                }
                catch (Exception e)
                {
                    EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                    vxe = new VrsInternalException(-2, EditVrsCommon.SeeExternalExeFile, e);
                }

                // Serialize after catching VrsInternalException, otherwise VrsInternalException always gets serialized as ErrorCode: 1 'This action ran Vrs successfully. Look at docAction.Result.'
                string resultString;
                try
                {
                    // The result string is chosen in order: a full result, then metadata alone,
                    // then the captured error, and finally a fallback error -3 when none of these
                    // is set.
                    if (null != result)
                    {
                        resultString = JsonConvert.SerializeObject(result);
                    }
                    else if (null != metadata)
                    {
                        resultString = JsonConvert.SerializeObject(metadata);
                    }
                    else if (null != vxe)
                    {
                        // A failure reads, for example, "ResultItemException|<message>|-12", where
                        // the last field is the error code.
                        resultString = $"{VrsEngine.VrsJobToken.ResultItemException}|{vxe.Message}|{vxe.ErrCode}";
                    }
                    else
                    {
                        var e = new VrsInternalException(-3, "Internal error: no job results to serialize", null);
                        resultString = $"{VrsEngine.VrsJobToken.ResultItemException}|{e.Message}|{e.ErrCode}";
                    }
                }
                catch (Exception e)
                {
                    EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                    var vrsException = new VrsInternalException(-4, EditVrsCommon.SeeExternalExeFile, e);
                    resultString = $"{VrsEngine.VrsJobToken.ResultItemException}|{vrsException.Message}|{vrsException.ErrCode}";
                }

                // The same result file name is written on every pass; the caller reads it after
                // each job.
                WriteJobResultFile(Path.Combine(docActionTempDirectory, "VrsWorkerJobResult.txt"), resultString);

                // In batch mode the worker handles exactly one job and returns here, so the
                // exit-loop result below is not written.
                if (batchMode)
                {
                    return;
                }
            }  // exit while (true)

            // Write empty job result file to tell VrsEngine exit loop
            string exitLoopResultFile = Path.Combine(docActionTempDirectory, "VrsWorkerJobResult.txt");
            var resultObject = new EditVrsResult();
            // The reply is an EditVrsResult with none of its properties set, which lets the caller
            // tell this reply apart from a real job result.
            string resultObjectJson = JsonConvert.SerializeObject(resultObject);
            WriteJobResultFile(exitLoopResultFile, resultObjectJson);
        }  // RunVrsWorker()

        /// <summary>
        /// Both workers write their result files through this helper, which delegates to
        /// Utilities.ToFileWithRetry.
        /// </summary>
        private static void WriteJobResultFile(string path, string contents)
        {
            Utilities.ToFileWithRetry(contents, path, false);
        }

        /// <summary>
        /// Polls for the file up to 30 times, checking before each one-second sleep. An existing
        /// file returns true at once, and false comes back after about 30 seconds without it.
        /// </summary>
        private static bool WaitForJobFileToAppear(string path)
        {
            for (int i = 0; i < 30; ++i)
            {
                if (File.Exists(path))
                {
                    return true;
                }
                Thread.Sleep(1000);
            }

            return false;
        }

        /// <summary>
        /// Runs only when at least one page was rasterized. If none was, metadata keeps its
        /// incoming value, which the caller passes as null. The documentActionTempDirectory
        /// parameter receives the job's image output folder.
        /// </summary>
        private static void ProcessVrsForWorkflow(
                RasterizeResult[] rasterizedFileNames, 
                string pdfFileName, 
                string documentActionTempDirectory, 
                string processImageSettings,
                string externalExeExceptionFileName,
                ref ProcessPageMetadata metadata)
        {
            try
            {
                if (rasterizedFileNames.Any(s => !string.IsNullOrEmpty(s.RasterizedFileName)))
                {
                    // CopyPages rebuilds the PDF in place and reports which pages turned out blank
                    // and were removed.
                    CopyPages(pdfFileName, rasterizedFileNames, documentActionTempDirectory, processImageSettings, externalExeExceptionFileName, out var deletedPageIndexes);
                    // The deleted-index list stays null when no page was removed, so
                    // DeletedPageIndexes is then null rather than an empty array.
                    metadata = new ProcessPageMetadata() { DeletedPageIndexes = deletedPageIndexes?.ToArray() };
                }
            }
            catch (VrsInternalException)
            {
                // Coded errors raised inside CopyPages pass through, and anything else becomes
                // -15.
                throw;
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                throw new VrsInternalException(-15, EditVrsCommon.SeeExternalExeFile, e);
            }
        }

        /// <summary>
        /// Processes only the first rasterized page and returns the path of its output image, or
        /// null when no page was rasterized.
        /// </summary>
        private static string ProcessVrsForAdmin(RasterizeResult[] rasterizedFileNames, string documentActionTempDirectory, string processImageSettings,
            int jpegQuality, string externalExeExceptionFileName, ref ProcessPageMetadata metadata)
        {
            string vrsOutputTiffFileName = null;

            try
            {
                // Index of the first page that has a rasterized file; -1 when none was
                // rasterized, in which case no output is produced and null is returned.
                int firstRasterizedIndex = Array.FindIndex(rasterizedFileNames, s => !string.IsNullOrEmpty(s.RasterizedFileName));

                // For example, if only entries 2 and 5 have rasterized files, page 2 is processed
                // and the output is named Vrs2.tif.
                if (0 <= firstRasterizedIndex)
                {
                    string inputTif = rasterizedFileNames[firstRasterizedIndex].RasterizedFileName;

                    vrsOutputTiffFileName = Path.Combine(documentActionTempDirectory, $"Vrs{firstRasterizedIndex}.tif");
                    // Clears any output left by an earlier job at this path. This matters because
                    // the too-small copy below is made with overwrite off.
                    Utilities.DeleteFile(vrsOutputTiffFileName);

                    // Vrs per instructions from the Admin
                    if (rasterizedFileNames[firstRasterizedIndex].IsTooSmallForVrs)
                    {
                        // A page too small for processing is copied unchanged, and metadata is
                        // left as it was.
                        Utilities.CopyFileWithRetry(inputTif, vrsOutputTiffFileName, overwrite: false);
                    }
                    else
                    {
                        // ProcessImage writes its output to the chosen path and returns the page
                        // metadata, which reaches the caller through the ref parameter.
                        metadata = VrsEngineNonMetaServer.ProcessImage(inputTif, rasterizedFileNames[firstRasterizedIndex], processImageSettings, vrsOutputTiffFileName);

                        // If output is jpeg, convert it back to tif, because SaveToVisualRepository expects tif, and jpeg does not preserve BW
                        if (vrsOutputTiffFileName.Contains(".jp"))
                        {
                            // Open for tif save
                            using (var bitmap = new SdkBitmap((Bitmap)Image.FromFile(vrsOutputTiffFileName), false))
                            {
                                // The bitmap is disposed at the end of the using block, which
                                // releases the file that Image.FromFile opened.
                                EvlaNia.TifLib.Tiff outputTiff = EvlaNia.TifLib.Tiff.FromImage(bitmap.Bitmap);
                                // The converted copy is saved under the old name with .tif
                                // appended, and that new name is what this method returns.
                                vrsOutputTiffFileName += ".tif";
                                outputTiff.Save(vrsOutputTiffFileName, jpegQuality);
                            }
                        }
                    }
                }
            }
            catch (VrsInternalException)
            {
                throw;
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                throw new VrsInternalException(-14, EditVrsCommon.SeeExternalExeFile, e);
            }

            return vrsOutputTiffFileName;
        }

        /// <summary>
        /// Stores the page list on the settings object the caller passed in, then rasterizes.
        /// Unlike most steps in this file, it wraps every exception as -13, including a
        /// VrsInternalException.
        /// </summary>
        private static RasterizeResult[] RenderPages(PrepareForVrsSettings prepForVrsSettings, string pdfFileName, string pageList, string documentActionTempDirectory, bool preserveVrsOutputTiff,
            string externalExeExceptionFileName, out InputImageInfo prepareForVrsInfo)
        {
            RasterizeResult[] rasterizeResults;
            
            try
            {
                prepForVrsSettings.PageList = pageList;
                rasterizeResults = prepForVrsSettings.Rasterize(pdfFileName, documentActionTempDirectory, preserveVrsOutputTiff, out prepareForVrsInfo);
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                throw new VrsInternalException(-13, EditVrsCommon.SeeExternalExeFile, e);
            }

            return rasterizeResults;
        }

        /// <summary>
        /// Determine the VRS output file name and delete any existing file of that name.
        /// </summary>
        private static string VrsOutputFileName(string documentActionTempDirectory, int pageIndex, RasterizeResult rasterizeResult,
            string processImageSettings, out bool isJpegOutputFile)
        {
            isJpegOutputFile = true;
            if (rasterizeResult.IsBw)
            {
                isJpegOutputFile = false;
            }
            else if (VrsEngineNonMetaServer.IsBinaryOutputRequested(processImageSettings) && !rasterizeResult.ForceBinarizationOff)
            {
                isJpegOutputFile = false;
            }

            return VrsOutputFileName(documentActionTempDirectory, pageIndex, isJpegOutputFile);
        }

        /// <summary>
        /// Determine the VRS output file name and delete any existing file of that name.
        /// </summary>
        private static string VrsOutputFileName(string documentActionTempDirectory, int pageIndex, bool useJpegOutputFile)
        {
            string result = Path.Combine(documentActionTempDirectory,
                useJpegOutputFile ? $"Vrs{pageIndex}.jpg" : $"Vrs{pageIndex}.tif");

            Utilities.DeleteFile(result);
            return result;
        }

        /// <summary>
        /// Rebuilds the PDF page by page into 1.pdf in the temp directory, then copies it over the
        /// original. Pages that were not rasterized or are too small are copied as they were; the
        /// others are image-processed and added back as single-page PDFs. Blank results are dropped
        /// and their indexes returned. Each failing step has its own error code, from -16 to -25.
        /// </summary>
        private static void CopyPages(string pdfFileName, RasterizeResult[] processedFileNames, string documentActionTempDirectory, string processImageSettings,
            string externalExeExceptionFileName, out List<int> deletedPageIndexes)
        {
            // Stays null until the first blank page, so a caller sees null when nothing was
            // dropped.
            deletedPageIndexes = null;

            string resultPdf;
            try
            {
                resultPdf = Path.Combine(documentActionTempDirectory, $"1.pdf");
                // The output name is fixed, so each job in the same directory replaces the
                // previous job's 1.pdf.
                Utilities.DeleteFile(resultPdf);                // resultPdf will be written to
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                throw new VrsInternalException(-16, EditVrsCommon.SeeExternalExeFile, e);
            }

            using (var doc = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                // Load the document
                int pageCount = 0;
                try
                {
                    doc.LoadDocument(pdfFileName);
                    // The loop below runs over this page count and reads the rasterize result at
                    // the same index for each page.
                    pageCount = doc.Document.Pages.Count;
                }
                catch (Exception e)
                {
                    EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                    throw new VrsInternalException(-17, EditVrsCommon.SeeExternalExeFile, e);
                }

                using (var resultDoc = new DevExpress.Pdf.PdfDocumentProcessor())
                {
                    try
                    {
                        // The empty document is created at resultPdf, and pages are added to it in
                        // the original order.
                        resultDoc.CreateEmptyDocument(resultPdf);
                    }
                    catch (Exception e)
                    {
                        EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                        throw new VrsInternalException(-18, EditVrsCommon.SeeExternalExeFile, e);
                    }

                    for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
                    {
                        // Skip if the page was not Vrsed

                        var rasterizeResult = processedFileNames[pageIndex];
                        string vrsInputFile = rasterizeResult.RasterizedFileName;
                        // Pages with no rasterized image, or that are too small for processing,
                        // keep their original PDF page unchanged.
                        if ( string.IsNullOrEmpty(vrsInputFile) || rasterizeResult.IsTooSmallForVrs)
                        {
                            try
                            {
                                // Copy original PDF page
                                resultDoc.Document.Pages.Add(doc.Document.Pages[pageIndex]);
                            }
                            catch (Exception e)
                            {
                                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                                throw new VrsInternalException(-19, EditVrsCommon.SeeExternalExeFile, e);
                            }
                        }
                        else
                        {        // The page was Vrsed
                                 // Determine the Vrs output file type, based on IsBw, VrsPageResult and ProcessImage settings

                            string outputFileName;
                            bool isJpegOutput;
                            try
                            {
                                // This also deletes any stale output image at the chosen path
                                // before ProcessImage writes to it.
                                outputFileName = VrsOutputFileName(documentActionTempDirectory, pageIndex, rasterizeResult, processImageSettings, out isJpegOutput);
                            }
                            catch (Exception e)
                            {
                                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                                throw new VrsInternalException(-20, EditVrsCommon.SeeExternalExeFile, e);
                            }

                            // Run ProcessImage (despeckle, binarization, etc) on the vectorizedFile to create outputFileName
                            var processImageResult = new ProcessPageMetadata();
                            try
                            {
                                // ProcessImage applies the settings to the rasterized image and
                                // reports, among other things, whether the page came out blank.
                                processImageResult = VrsEngineNonMetaServer.
                                        ProcessImage(vrsInputFile, processedFileNames[pageIndex], processImageSettings, outputFileName);
                            }
                            catch (Exception)
                            {
                                // If processing fails, the rasterized image is copied unprocessed
                                // to the output path, so the page is still added, and
                                // processImageResult keeps the object created above.
                                Utilities.CopyFileWithRetry(vrsInputFile, outputFileName, false);
                            }

                            string prepVrsPlusProcessImageFileName = string.Empty;
                            // A blank page leaves the file name empty, which the next check uses
                            // to record the page as deleted instead of adding it.
                            if (processImageResult.PageIsBlank)
                            {
                                // Page was deleted during Vrs processing. Do not resend page to data server
                            }
                            else
                            {
                                // Pages was successfully Vrsed
                                prepVrsPlusProcessImageFileName = outputFileName;
                            }

                            if(String.IsNullOrEmpty(prepVrsPlusProcessImageFileName))
                            {
                                if (null == deletedPageIndexes)
                                {
                                    deletedPageIndexes = new List<int>();
                                }
                                // Indexes refer to pages of the original document; for example,
                                // blank pages 1 and 3 of a five-page PDF give [1, 3].
                                deletedPageIndexes.Add (pageIndex);
                            }
                            else
                            {
                                // Copy Prep+Vrs+ProcessImage  page
                                string documentPdf = Path.Combine(documentActionTempDirectory, Guid.NewGuid() + ".pdf");
                                try
                                {
                                    if (isJpegOutput)
                                    {
                                        // JPEG output is embedded using the page's own
                                        // JpegQuality, while TIFF output uses default page setup
                                        // settings.
                                        ConvertToPdf.ToPdf("MS_RunVrsApp", documentActionTempDirectory, "",
                                            new[] { prepVrsPlusProcessImageFileName }, new[] { EvlaNia.Document.ImageFileFormat.Format.Jpg },
                                            new string[0], new ImportPageSetupSettings
                                            { ImageJpegQuality = rasterizeResult.JpegQuality }, documentPdf);
                                    }
                                    else
                                    {
                                        ConvertToPdf.ToPdf("MS_RunVrsApp", documentActionTempDirectory, "",
                                            new[] { prepVrsPlusProcessImageFileName }, new[] { EvlaNia.Document.ImageFileFormat.Format.Tif },
                                            new string[0], new ImportPageSetupSettings(), documentPdf);
                                    }
                                }
                                catch (Exception e)
                                {
                                    EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                                    throw new VrsInternalException(-22, EditVrsCommon.SeeExternalExeFile, e);
                                }

                                try
                                {
                                    using (var docA = new DevExpress.Pdf.PdfDocumentProcessor())
                                    {
                                        docA.LoadDocument(documentPdf);
                                        // The converted file holds a single image, so only its
                                        // first page is appended.
                                        resultDoc.Document.Pages.Add(docA.Document.Pages[0]);
                                    }
                                }
                                catch (Exception e)
                                {
                                    EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                                    throw new VrsInternalException(-23, EditVrsCommon.SeeExternalExeFile, e);
                                }
                            }

                            // Delete temp files
                            Utilities.DeleteFile(prepVrsPlusProcessImageFileName);
                            continue;
                        }
                    }

                    // If every page was blank, the method returns before saving or copying,
                    // leaving the original PDF untouched while still returning all indexes, for
                    // example [0, 1, 2] for three blank pages.
                    if (0 == resultDoc.Document.Pages.Count)  // All pages were deleted. Don't create a file with 0 pages.
                    {
                        return;
                    }

                    try
                    {
                        resultDoc.SaveDocument(resultPdf);
                    }
                    catch (Exception e)
                    {
                        EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                        throw new VrsInternalException(-24, EditVrsCommon.SeeExternalExeFile, e);
                    }
                }
            }

            // Copy resultPdf to PDF filename
            try
            {
                // This copy runs after both document processors are disposed, so the original PDF
                // is no longer held open when it is overwritten.
                Utilities.CopyFileWithRetry(resultPdf, pdfFileName, overwrite: true);
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                throw new VrsInternalException(-25, EditVrsCommon.SeeExternalExeFile, e);
            }
        } // CopyPages()

        /// <summary>
        /// Validates four arguments, waits once for PdfMrcWorkerJob.txt, converts the PDF as the
        /// job describes and writes PdfMrcWorkerJobResult.txt. Unlike the VRS worker, it handles a
        /// single job, does not loop and does not log.
        /// </summary>
        private static void RunPdfMrcCompression(string[] args)
        {
            string externalExeExceptionFileName = null;

            // The expected arguments are: the mode, FolderLocation|directory,
            // CallingProcessName|name and CallingProcessId|number.
            if (4 != args.Length)
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {PdfMrcEngine.RunToken.PdfMrcCompression} usage incorrect number of arguments");
            }

            var folderLocationSplit = args[1].Split('|');
            if (PdfMrcEngine.PdfMrcJobToken.FolderLocation.ToString() != folderLocationSplit[0])
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {PdfMrcEngine.RunToken.PdfMrcCompression} unable to recognize parameter: {args[1]}");
            }
            string processDirectory = folderLocationSplit[1];
            if (!Directory.Exists(processDirectory))
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {PdfMrcEngine.RunToken.PdfMrcCompression} directory does not exist: {processDirectory}");
            }
            // The exception file lives in the process directory, and every catch block below
            // writes exception details to it.
            externalExeExceptionFileName = Path.Combine(processDirectory, PdfMrcEngine.ExternalExeExceptionFileName);
            var directory = new DirectoryInfo(processDirectory);
            string uniqueName = directory.Name;

            var callingProcessNameSplit = args[2].Split('|');
            if (PdfMrcEngine.PdfMrcJobToken.CallingProcessName.ToString() != callingProcessNameSplit[0])
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {PdfMrcEngine.RunToken.PdfMrcCompression} unable to recognize parameter: {callingProcessNameSplit[0]}");
            }
            string callingProcessName = callingProcessNameSplit[1];

            var callingProcessIdSplit = args[3].Split('|');
            if (PdfMrcEngine.PdfMrcJobToken.CallingProcessId.ToString() != callingProcessIdSplit[0])
            {
                throw new Exception($"Error: MS_RunVrsApp.exe {PdfMrcEngine.RunToken.PdfMrcCompression} unable to recognize parameter: {callingProcessIdSplit[0]}");
            }
            // A non-numeric id throws a FormatException, which escapes to Main.
            int processId = int.Parse(callingProcessIdSplit[1]);

            string jobFile = Path.Combine(processDirectory, "PdfMrcWorkerJob.txt");

            // When no job appears within about 30 seconds, the method returns without writing any
            // result file.
            if (!WaitForJobFileToAppear(jobFile))
            {
                return;
            }

            VrsInternalException vxe = null;
            ProcessPageMetadata metadata = null;
            ConvertToPdfMrcResult result = null;

            try
            {
                if (!File.Exists(jobFile))
                {
                    throw new VrsInternalException(-50, "internal error: no job file found after all", null);
                }

                var text = File.ReadAllText(jobFile);
                // The job file is removed right after it is read, so it is not processed again.
                File.Delete(jobFile);

                // An Item job has seven '|' fields: the token, the PDF path, the settings JSON, a
                // field not read here, the output directory and two flag tokens.
                var jobSplit = text.Split('|');

                if (PdfMrcEngine.PdfMrcJobToken.Item.ToString() == jobSplit[0])
                {
                    // Process job
                    if (7 != jobSplit.Length)
                    {
                        throw new VrsInternalException(-51, $"{VrsEngine.VrsJobToken.ProcessEditVrs} internal error (jobSplit.Length != 7), found {jobSplit.Length}", null);
                    }

                    // The engine is initialized lazily, only once a valid job is known, and the
                    // static flag keeps a second call in this process from running Init again.
                    if (!_pdfMrcEngineInitialized)
                    {
                        PdfMrcEngine.Init();
                        _pdfMrcEngineInitialized = true;
                    }

                    string pdfFileName = jobSplit[1];
                    string pdfMrcSettings = jobSplit[2];
                    string pdfMrcProcessDirectory = jobSplit[4];
                    // Each flag is true only when its field equals the matching token's name
                    // exactly.
                    bool keepFirstPage = jobSplit[5] == PdfMrcEngine.PdfMrcJobToken.CalledFromAdminUi.ToString();
                    bool assumeAllPagesImageBased = jobSplit[6] == PdfMrcEngine.PdfMrcJobToken.AssumeAllPagesImageBased.ToString();
                    var convertToPdfMrcSettings = JsonConvert.DeserializeObject<ConvertToPdfMrcSettings>(pdfMrcSettings);

                    try
                    {
                        // The converted PDF is always written to 1.pdf in the job's directory, and
                        // any earlier file there is removed first.
                        var pdfMrcJoinFileName = Path.Combine(pdfMrcProcessDirectory, "1.pdf");
                        Utilities.DeleteFile(pdfMrcJoinFileName);

                        // When this flag file exists, GetPageList is skipped and Convert receives
                        // an empty page list.
                        string convertAllFlagFile = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", ""), "PdfMrcConvertAll.txt");
                        string pageList = string.Empty;
                        if (!File.Exists(convertAllFlagFile))
                        {
                            pageList = convertToPdfMrcSettings.GetPageList(pdfFileName, assumeAllPagesImageBased);
                        }

                        // A None page list means no page needs conversion, so the result is
                        // returned without touching the PDF.
                        if (PdfMrcEngine.PageList.None.ToString() == pageList)
                        {
                            result = new ConvertToPdfMrcResult(pageList);
                        }
                        else
                        {
                            PdfMrcEngine.Convert(pdfFileName, convertToPdfMrcSettings, pageList, pdfMrcJoinFileName, externalExeExceptionFileName);

                            result = new ConvertToPdfMrcResult(pageList);
                            // For the admin UI the converted file path is returned and the
                            // original PDF is kept. Otherwise the converted file replaces the
                            // original.
                            if (keepFirstPage)
                            {
                                result.PdfMrcOutputPdf = pdfMrcJoinFileName;
                            }
                            else
                            {
                                Utilities.CopyFileWithRetry(pdfMrcJoinFileName, pdfFileName, overwrite: true);
                            }
                        }
                    }
                    catch (VrsInternalException)
                    {
                        // Coded errors pass through unchanged, and any other failure is recorded
                        // in the exception file and becomes -52.
                        throw;
                    }
                    catch (Exception e)
                    {
                        EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                        throw new VrsInternalException(-52, EditVrsCommon.SeeExternalExeFile, e);
                    }
                }
                else
                {
                    throw new VrsInternalException(-59, $"Unsupported job item {jobSplit[0]}", null);
                }
            }
            catch (VrsInternalException vie)
            {
                // The error is captured so that it can be reported in the result file instead of
                // ending the process.
                vxe = vie;
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                vxe = new VrsInternalException(-53, EditVrsCommon.SeeExternalExeFile, e);
            }

            // Serialize after catching VrsInternalException, otherwise VrsInternalException always gets serialized
            //          as ErrorCode: 1 'This action ran Vrs successfully. Look at docAction.Result.'
            string resultString;
            try
            {
                // The result string is chosen in order: a conversion result, then metadata, then
                // the captured error, and finally a fallback error -54.
                if (null != result)
                {
                    resultString = JsonConvert.SerializeObject(result);
                }
                else if (null != metadata)
                {
                    resultString = JsonConvert.SerializeObject(metadata);
                }
                else if (null != vxe)
                {
                    resultString = $"{PdfMrcEngine.PdfMrcJobToken.ResultItemException}|{vxe.Message}|{vxe.ErrCode}";
                }
                else
                {
                    var e = new VrsInternalException(-54, "Internal error: no job results to serialize", null);
                    resultString = $"{PdfMrcEngine.PdfMrcJobToken.ResultItemException}|{e.Message}|{e.ErrCode}";
                }
            }
            catch (Exception e)
            {
                EditVrsCommon.ExternalExeExceptionSerialize(e, externalExeExceptionFileName);
                var vrsException = new VrsInternalException(-55, EditVrsCommon.SeeExternalExeFile, e);
                // This fallback uses the Vrs ResultItemException token rather than the PdfMrc one.
                resultString = $"{VrsEngine.VrsJobToken.ResultItemException}|{vrsException.Message}|{vrsException.ErrCode}";
            }

            // The result is written once, to the same process directory the job came from.
            WriteJobResultFile(Path.Combine(processDirectory, "PdfMrcWorkerJobResult.txt"), resultString);
        } // RunPdfMrcCompression()
    }
}
