/*
 * Holds the settings of a workflow action that turns a PDF into an MRC-compressed PDF, stores them
 * in a versioned text format, and runs the conversion through PdfMrcEngine. Setup edits the
 * settings in a dialog. ApplyEditPdfMrc checks the worker job folder and hands off to
 * ConvertToPdfMrcPdf, which converts the file whole or in split pieces and then keeps whichever of
 * the original and converted files is smaller. A PdfMrcEngineState passed in by the caller carries
 * the shared worker state (process, job folder, running flag, image count) from call to call.
 * GetPageList chooses the pages that the engine is given as a comma-separated list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions;
using EvlaNia.Actions.EditVrs;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using MiroNor;

namespace EvlaNia.Actions.ConvertToPdfMrc
{
    public class ConvertToPdfMrcSettings : IDescActionSettings, IActionSettings, ISerializable
    {
        //  Update Deserialize and Serialize whenever fields are changed or added.
        public string Description { get; set; }
        /// <summary>
        /// Only read and written by Deserialize and Serialize here; streams older than version 10
        /// leave it at 0.
        /// </summary>
        public int HighlightColorIndex { get; set; }

        /// <summary>
        /// Chooses between the compression modes listed in CompressionDefault; it starts at 0, so
        /// version 1 streams, which never read it, get Mrc.
        /// </summary>
        public int Compression;

        /// <summary>
        /// The values of Compression: 0 is MRC (the default), 1 is JPEG 2000.
        /// </summary>
        public static class CompressionDefault
        {
            public const int Mrc = 0;
        }
        /// <summary>
        /// The initial values of CompressionMrc and CompressionJ2K stay in effect for streams older
        /// than version 11, which don't store these two fields.
        /// </summary>
        public int CompressionMrc = 2;
        public int CompressionJ2K = 1;
        public bool ConvertTextBased;

        #region Deprecated
        /// <summary>
        /// The deprecated fields are filled only by a version 1 stream and are never written back,
        /// so saving an old setting drops them.
        /// </summary>
        bool m_DeprecatedDetectPicture;
        bool m_DeprecatedColorSnapToWhite;
        int m_DeprecatedTextDetail;
        int m_DeprecatedPictureQuality;
        int m_DeprecatedBackgroundQuality;
        int m_DeprecatedBitonalCompression;
        int m_DeprecatedColorCompression;
        bool m_DeprecatedPdfA;
        #endregion
        #region IActionSettings Members
        public Guid TypeId
        {
            // A new Guid is built on each get, but always from the same literal, so every instance
            // reports one type identity.
            get { return new Guid("{184679C0-C739-43F8-8A9A-8D1887002610}"); }
        }
        public string Label
        {
            get { return "Convert to PDF MRC"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        public int EditingActionIndex { get; set; }

        public string[] NextActionLabels
        {
            // Index 0 is the error branch and index 1 has no label; DefaultNextActionIndex selects
            // index 1.
            get { return new string[] { "Error", "" }; }
        }

        public int DefaultNextActionIndex
        {
            get { return 1; }
        }

        /// <summary>
        /// Written last in every stream version, after all scalar fields.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// The fields argument is ignored; the summary text is just the Description.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Description;
        }

        public ConvertToPdfMrcSettings()
        {
            // Starts empty rather than null, so a fresh instance has a string for Serialize to
            // write.
            Description = string.Empty;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The version number leads the stream, and each case reads fields in exactly the order
            // its writer wrote them, so a read must never be reordered. A new instance is returned
            // and this one is left untouched.
            int version = reader.ReadInt32();
            switch (version)
            {
                case 1:
                    return new ConvertToPdfMrcSettings()
                    {
                        Description = reader.ReadString(),
                        m_DeprecatedDetectPicture = reader.ReadBoolean(),
                        m_DeprecatedColorSnapToWhite = reader.ReadBoolean(),
                        m_DeprecatedTextDetail = reader.ReadInt32(),
                        m_DeprecatedPictureQuality = reader.ReadInt32(),
                        m_DeprecatedBackgroundQuality = reader.ReadInt32(),
                        m_DeprecatedBitonalCompression = reader.ReadInt32(),
                        m_DeprecatedColorCompression = reader.ReadInt32(),
                        m_DeprecatedPdfA = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 2 has no HighlightColorIndex, so it stays 0.
                case 2:
                    return new ConvertToPdfMrcSettings()
                    {
                        Description = reader.ReadString(),
                        Compression = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 10:
                    return new ConvertToPdfMrcSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Compression = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()

                    };
                case 11:
                    return new ConvertToPdfMrcSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Compression = reader.ReadInt32(),
                        CompressionMrc = reader.ReadInt32(),
                        CompressionJ2K = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()

                    };
                case 12:
                    return new ConvertToPdfMrcSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Compression = reader.ReadInt32(),
                        CompressionMrc = reader.ReadInt32(),
                        CompressionJ2K = reader.ReadInt32(),
                        ConvertTextBased = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()

                    };


                // Versions 3 through 9 and any other unlisted number fail here, not as a partial
                // read.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // The order below is the version 12 layout read in case 12; any new field needs a
            // higher version number here and a matching case in Deserialize.
            writer.Write(12);//  Version
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(Compression);
            writer.Write(CompressionMrc);
            writer.Write(CompressionJ2K);
            writer.Write(ConvertTextBased);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The dialog is given this instance along with the current time at the moment it
            // opens, and the using block disposes it once it closes.
            using (ConvertToPdfMrcSetupDialog dialog = new ConvertToPdfMrcSetupDialog(appSettings,this, actionNumber, serverInfo, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields.AllFields, DateTime.Now, trace))
            {
                // True only when the user closes the dialog with OK; Cancel or any other result
                // gives false.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        public static void CloseWorker(PdfMrcEngineState pdfMrcEngineState)
        {
            // A null state means there is nothing to close, so it is a silent no-op.
            if (null == pdfMrcEngineState)
            {
                return;
            }
            PdfMrcEngine.CloseWorker(pdfMrcEngineState);
        }

        /// <summary>
        /// Called by
        /// (1) earlier version of Commit Action (filing)
        /// (2) VRS Editor ApplyEdits method when called as part of the filing action (subscriber part of the Commit process)
        /// </summary>
        /// <param name="pdfFileName"></param>
        /// <param name="pdfPageCount"></param>
        /// <param name="isSearchable"></param>
        /// <param name="documentStringId"></param>
        /// <param name="documentTempDirectory"></param>
        /// <param name="pdfMrcEngineState"></param>
        /// <param name="calledFromAdminUi"></param>
        /// <param name="processedPageCount"></param>
        /// <param name="pdfMrcOutputPdf"></param>
        public void ApplyEditPdfMrc(string pdfFileName, int pdfPageCount, bool isSearchable, string documentStringId, string documentTempDirectory, PdfMrcEngineState pdfMrcEngineState, bool calledFromAdminUi, out int processedPageCount, out string pdfMrcOutputPdf)
        {
            //  We need this path to be available because a worker/Highlight process may still be running using its DLL.
            if ((String.IsNullOrEmpty(pdfMrcEngineState.WorkerJobFolder)) || (!Directory.Exists(pdfMrcEngineState.WorkerJobFolder)))
            {
                // This check runs before any conversion starts, so a missing or empty folder fails
                // without touching the PDF.
                throw new Exception("ConvertToPdfMrcSettings.ApplyEditPdfMrc requires WorkerJobFolder");
            }

            ConvertToPdfMrcResult result = ConvertToPdfMrcPdf(pdfFileName, pdfPageCount, isSearchable, documentStringId, documentTempDirectory, pdfMrcEngineState, calledFromAdminUi);
            // Both out values are taken from the result; on the non-admin path that result is a
            // freshly made object, not the engine's own result.
            processedPageCount = result.ProcessedPageCount;
            pdfMrcOutputPdf = result.PdfMrcOutputPdf;
        }
    

        /// <summary>
        /// Launches the external worker with four quoted arguments: the run token, then folder,
        /// calling process name and calling process id, each as a token|value pair, e.g. "tok"
        /// "folderTok|C:\job" "nameTok|app" "idTok|1234".
        /// </summary>
        private void StartWorker(PdfMrcEngineState pdfMrcEngineState)
        {
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            string currentProcessName = currentProcess.ProcessName;
            int currentProcessId = currentProcess.Id;

            pdfMrcEngineState.WorkerProcess = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    FileName = "MS_RunVrsApp.exe",
                    Arguments =
                        String.Format("\"{0}\" ", PdfMrcEngine.RunToken.PdfMrcCompression) +
                        String.Format("\"{0}|{1}\" ", PdfMrcEngine.PdfMrcJobToken.FolderLocation, pdfMrcEngineState.WorkerJobFolder) +
                        String.Format("\"{0}|{1}\" ", PdfMrcEngine.PdfMrcJobToken.CallingProcessName, currentProcessName) +
                        String.Format("\"{0}|{1}\"", PdfMrcEngine.PdfMrcJobToken.CallingProcessId, currentProcessId),
                    WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
                    UseShellExecute = false
                }
            };


            string folderName = new DirectoryInfo(pdfMrcEngineState.WorkerJobFolder).Name;

            // The image counter is reset before the start, so WorkerImageCount counts images sent
            // to this worker instance only.
            pdfMrcEngineState.WorkerImageCount = 0;
            // Process.Start returns false when no new process was started; that case throws
            // instead of leaving a dead worker marked as running.
            pdfMrcEngineState.WorkerIsRunning = pdfMrcEngineState.WorkerProcess.Start();
            if (!pdfMrcEngineState.WorkerIsRunning)
            {
                throw new Exception("ConvertToPdfMrcSettings unable to start worker process");
            }
        }

        private void StartRestartWorkerIfNecessary(PdfMrcEngineState pdfMrcEngineState, int prospectivePageCount)
        {
            // Recycles the worker once this batch would reach the cap. For example, with a cap of
            // 100, a count of 90 plus 15 new pages gives 105 ≥ 100, so the worker is closed first.
            if ((pdfMrcEngineState.WorkerImageCount + prospectivePageCount) >= PdfMrcEngine.PdfMrcWorkerImageCountMax)
            {
                CloseWorker(pdfMrcEngineState);
            }

            // A new worker is started only when the running flag is false, whether it was never
            // started or was just closed.
            if (!pdfMrcEngineState.WorkerIsRunning)
            {
                StartWorker(pdfMrcEngineState);
            }

            // The pages are counted against whichever worker is now current.
            pdfMrcEngineState.WorkerImageCount += prospectivePageCount;
        }


        private ConvertToPdfMrcResult ConvertToPdfMrcPdf(string origPdfFileName, int pdfPageCount, bool isSearchable, string stringId, string documentActionTempDirectory, PdfMrcEngineState pdfMrcEngineState, bool calledFromAdminUi)
        {
            //  VRS Editor: Process the whole file at once.
            //  The whole file copy must be there to deal with timing on CD disks.
            //  Cloud and NAS storage might have similar sensitivity to latency.
            //  Cloud connections are a little different because they use a published file rather than an actual temp file,
            //  but the time window required to check the presence of the whole file and publish should be less sensitive
            //  to network latency than the highlighter.
            SplitFileItem fileItem = new SplitFileItem() { FileName = origPdfFileName, PageCount = pdfPageCount };
            // The admin UI path converts the file in place without a backup copy and returns the
            // engine's result, whose output path is then size-checked against the source.
            if (calledFromAdminUi)
            {
                ConvertToPdfMrcResult result = PdfMrcEngine.ConvertPdfMrcWait(fileItem, this, stringId, documentActionTempDirectory, pdfMrcEngineState, calledFromAdminUi: true, isSearchable);
                UseOriginalFileIfNecessary(origPdfFileName, result.PdfMrcOutputPdf);
                return result;
            }
            else
            {
                string wholeFileMrcPath = System.IO.Path.Combine(documentActionTempDirectory, "wholeFileCopy.PDF");
                // This copy is the untouched original that the size check at the end compares
                // against and, if needed, restores from.
                Utilities.CopyFileWithRetry(origPdfFileName, wholeFileMrcPath, false);

                // A file of up to the split size is converted in one call; the engine's result is
                // discarded.
                if (pdfPageCount <= PdfMrcEngine.PdfMrcWorkerPdfPageSplitSize)
                {
                    PdfMrcEngine.ConvertPdfMrcWait(fileItem, this, stringId, documentActionTempDirectory, pdfMrcEngineState, calledFromAdminUi: false, isSearchable);
                    // The arguments are reversed from the admin path: the copy is the original,
                    // and origPdfFileName now holds the converted output.
                    UseOriginalFileIfNecessary(wholeFileMrcPath, origPdfFileName);
                    return new ConvertToPdfMrcResult();
                }
                else
                {   //  Split working files to avoid issue with very large files.
                    // For example, with a split size of 50, a 120-page file is cut into pieces
                    // that are each converted separately and then joined back into
                    // origPdfFileName.
                    List<SplitFileItem> splitFiles = EditVrsCommon.SplitLargePdf(origPdfFileName, pdfPageCount, documentActionTempDirectory, PdfMrcEngine.PdfMrcWorkerPdfPageSplitSize);
                    foreach (SplitFileItem splitFileItem in splitFiles)
                    {
                        PdfMrcEngine.ConvertPdfMrcWait(splitFileItem, this, stringId, documentActionTempDirectory, pdfMrcEngineState, calledFromAdminUi: false, isSearchable);
                    }
                    EditVrsCommon.ReassembleLargePdf(origPdfFileName, splitFiles);

                    UseOriginalFileIfNecessary(wholeFileMrcPath, origPdfFileName);
                    return new ConvertToPdfMrcResult();
                }
            }
        }

        private static void UseOriginalFileIfNecessary(string originalFile, string newFileName)
        {
            // A null output path, e.g. when the engine gave no output file, skips the check.
            if (null == newFileName)
            {
                return;
            }
            long originalFileSize = new FileInfo(originalFile).Length;
            long convertedFileSize = new FileInfo(newFileName).Length;
            // Equal size counts as no gain. For example, if the original is 800 KB and the
            // converted file is 820 KB, the original is copied over the converted file.
            if (convertedFileSize >= originalFileSize)
            {   //  No benefit, use original
                Utilities.CopyFileWithRetry(originalFile, newFileName, true);
            }
        }

        public string GetPageList(string pdfFileName, bool assumeAllPagesImageBased)
        {
            // An empty string means no page list; it is returned when text-based pages are to be
            // converted too, or when the caller says every page is image based.
            if (ConvertTextBased || assumeAllPagesImageBased)
            {
                return String.Empty;
            }

            List<int> mixedPageList = new List<int>();
            using (Pdf pdf = new Pdf(pdfFileName))
            {   //  This needs to be regular pdf and not search because of cost in document with many pages.
                int pageCount = pdf.PageCount(false);
                for (int pageIndex0 = 0; pageIndex0 < pageCount; pageIndex0++)
                {
                    bool hasStableImageCoverage;
                    // A page is listed if it has any text, or if it lacks stable image coverage;
                    // only image-covered pages with no text are left out.
                    bool hasAnyText = pdf.ImageCoverOnTop(pageIndex0, out hasStableImageCoverage);
                    
                    if (hasAnyText)
                    {
                        // Page numbers are 1-based, so a first page at index 0 is stored as 1.
                        mixedPageList.Add(pageIndex0 + 1);
                    }
                    else if (!hasStableImageCoverage)
                    {  //  Without stable image coverage it is unsafe to draw with an image
                        mixedPageList.Add(pageIndex0 + 1);
                    }
                }

            }

            // No listed page gives the text of PageList.None; otherwise the result is, e.g., "2,3"
            // for the second and third pages.
            if (0 >= mixedPageList.Count)
            {
                return PdfMrcEngine.PageList.None.ToString();
            }
            else
            {
                return String.Join(",", mixedPageList);
            }
        }

        #endregion
    }
}
