/*
 * Holds the options of one page-correction action in a workflow, saves and loads them in a
 * versioned text format, and runs them on a PDF through an external worker process. ApplyEditVrs
 * converts the options to a string and checks the install, then EditVrsPdf splits the selected
 * pages into batches. Each batch goes through EditVrsWait, which writes a job file, starts the
 * worker, waits for it to exit, and then either reads its result and closes it or kills it and
 * throws. VrsEngineState is shared across these calls and carries the worker process, its running
 * flag, its job folder and the logger. PrepareForVrs.PageList is swapped per batch and restored
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using static RaltaVik.Utilities;
using MiroNor;
using EvlaNia.Actions.Extract;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
namespace EvlaNia.Actions.EditVrs {
    public class EditVrsSettings : IDescActionSettings {
        /// <summary>
        /// Only the Color value matters in the shown code: DeskewRotateOnly compares it with
        /// PrepareForVrs.Color.
        /// </summary>
        public enum OutputColor {
            Auto, BW, Color
        }

        /// <summary>
        /// Deserialize replaces this default with whatever reader.Read returns.
        /// </summary>
        public Extract.Extract.ApplyConditionSettings ApplyCondition = new Extract.Extract.ApplyConditionSettings();

        /// <summary>
        /// Its PageList picks the pages to process and is overwritten per batch inside EditVrsPdf.
        /// Its Color decides whether DeskewRotateOnly can hold.
        /// </summary>
        public PrepareForVrsSettings PrepareForVrs = new PrepareForVrsSettings();

        public bool Deskew = true;
        public bool DeskewEdges;
        public bool DeskewContent = true;
        public enum Rotation {
            None, Auto, Left, Right, UpsideDown
        }
        public bool Crop;
        public bool EdgeCleanup;
        /// <summary>
        /// Only the version 1 format reads this flag and Serialize never writes it, so after a save
        /// and reload it is back to false.
        /// </summary>
        public bool EdgeFill;
        public bool HoleFill;
        public bool BlankDelete;
        public int BlankDeleteLevel = 51;
        public bool BlankDeleteIgnoreHoles = true;
        /// <summary>
        /// Stored as an int. Deserialize casts it back with no range check, so an unknown number
        /// becomes an unnamed Rotation value.
        /// </summary>
        public Rotation Rotate = Rotation.Auto;

        public bool BwAutoBrightness = true;
        public int BwBrightness = 128;
        public bool BwAutoContrast = true;
        public int BwContrast = 128;
        public int BwAutoContrastLevel = 3;
        public int BwGamma = 128;
        public int BwEdgeAggressiveness = 128;
        public int BwThickening = 2;
        public bool BwDespeckle;
        public int BwSpeckleWidth = 5;
        public int BwSpeckleHeight = 5;
        /// <summary>
        /// BwHalftone and BwHalftoneLevel are read only from version 1 data and are not written by
        /// Serialize, so a reload gives false and 128.
        /// </summary>
        public bool BwHalftone;
        public int BwHalftoneLevel = 128;

        public int ColorBrightness = 128;
        public int ColorContrast = 128;
        public int ColorGamma = 128;
        public bool ColorSmoothing;
        public int ColorSmoothingLevel = 128;
        public bool ColorSnapToWhite;
        public int ColorDetectContentLevel = 128;
        public bool ColorDetectObjects;
        public int ColorDetectObjectsLevel = 128;
        public bool ColorIgnoreBgColor;

        /// <summary>
        /// Not serialized. ApplyEditVrs overwrites it with the metadata of the finished run, which
        /// includes the processed and deleted page indexes.
        /// </summary>
        public ProcessPageMetadata ProcessPageMetadata = new ProcessPageMetadata();
        ///////////////////////////////////////////////////////
        // Determine what settings to be impacting the action
        ///////////////////////////////////////////////////////
        public void AdjustSettingsForApply() {
            // Running this before DeskewRotateOnly keeps a leftover EdgeCleanup flag from blocking
            // the rotate-only case when cropping is off.
            if (!Crop) {
                EdgeCleanup = false;          // EdgeCleanup can only occur while cropping
            }
        }

        public bool DeskewRotateOnly() {
            // True only when every listed cleanup step is off and the output color is Color. For
            // example, Color output with only HoleFill on gives false, and the same with HoleFill
            // off gives true.
            return OutputColor.Color == PrepareForVrs.Color && !Crop && !EdgeCleanup && !EdgeFill && !HoleFill && !BlankDelete && !ColorSmoothing;
        }
        //////////////////////////////////////////////////////
        // IDescActionSettings
        //////////////////////////////////////////////////////
        public string Description { get; set; }

        public int HighlightColorIndex { get; set; }

        #region IEditingAction<EditAction>
        public Guid TypeId {
            // Builds a new Guid on each call, but the value is always the same.
            get { return new Guid("{420EDC49-4E9A-4487-B37F-F8CA0BF2D2F5}"); }
        }

        public string Label {
            get { return "Galtarix VRS"; }
        }

        public string Category {
            get { return "Action"; }
        }

        public int EditingActionIndex { get; set; }

        public string[] NextActionLabels {
            // The default index of 1 picks "Non-empty Document".
            get { return new string[]{ "Error", "Non-empty Document", "Empty Document" }; }
        }

        public int DefaultNextActionIndex {
            get { return 1; }
        }
        /// <summary>
        /// Saved and loaded as an array of int arrays, always last in the stream.
        /// </summary>
        public Int32[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields) {
            // The fields are ignored, and the text is just the Description.
            return Description;
        }
        #endregion
        public EditVrsSettings() {
            // Objects read from version 1 or 2 data keep this empty string, because an object
            // initializer runs after the constructor.
            Description = String.Empty;
        }

        #region ISerializable Members

        public ISerializable Deserialize(TextDeserializer reader) {
            // The leading int selects the field layout. Each case returns a new object rather than
            // filling this one.
            int version = reader.ReadInt32();

            switch (version) {
                // Version 1 has no Description, HighlightColorIndex or BwEdgeAggressiveness. It is
                // the only layout with EdgeFill, BwHalftone and BwHalftoneLevel.
                case 1:
                    return new EditVrsSettings {
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PrepareForVrs = reader.Read<PrepareForVrsSettings>(),
                        Deskew = reader.ReadBoolean(),
                        DeskewEdges = reader.ReadBoolean(),
                        DeskewContent = reader.ReadBoolean(),
                        Crop = reader.ReadBoolean(),
                        EdgeCleanup = reader.ReadBoolean(),
                        EdgeFill = reader.ReadBoolean(),
                        HoleFill = reader.ReadBoolean(),
                        BlankDelete = reader.ReadBoolean(),
                        BlankDeleteLevel = reader.ReadInt32(),
                        BlankDeleteIgnoreHoles = reader.ReadBoolean(),
                        Rotate = (Rotation)reader.ReadInt32(),

                        BwAutoBrightness = reader.ReadBoolean(),
                        BwBrightness = reader.ReadInt32(),
                        BwAutoContrast = reader.ReadBoolean(),
                        BwContrast = reader.ReadInt32(),
                        BwAutoContrastLevel = reader.ReadInt32(),
                        BwGamma = reader.ReadInt32(),
                        BwThickening = reader.ReadInt32(),
                        BwDespeckle = reader.ReadBoolean(),
                        BwSpeckleWidth = reader.ReadInt32(),
                        BwSpeckleHeight = reader.ReadInt32(),
                        BwHalftone = reader.ReadBoolean(),
                        BwHalftoneLevel = reader.ReadInt32(),

                        ColorBrightness = reader.ReadInt32(),
                        ColorContrast = reader.ReadInt32(),
                        ColorGamma = reader.ReadInt32(),
                        ColorSmoothing = reader.ReadBoolean(),
                        ColorSmoothingLevel = reader.ReadInt32(),
                        ColorSnapToWhite = reader.ReadBoolean(),
                        ColorDetectContentLevel = reader.ReadInt32(),
                        ColorDetectObjects = reader.ReadBoolean(),
                        ColorDetectObjectsLevel = reader.ReadInt32(),
                        ColorIgnoreBgColor = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };
                // Version 2 drops EdgeFill and the halftone pair and adds BwEdgeAggressiveness
                // after BwGamma. Missing fields keep their field defaults.
                case 2:
                    return new EditVrsSettings {
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PrepareForVrs = reader.Read<PrepareForVrsSettings>(),
                        Deskew = reader.ReadBoolean(),
                        DeskewEdges = reader.ReadBoolean(),
                        DeskewContent = reader.ReadBoolean(),
                        Crop = reader.ReadBoolean(),
                        EdgeCleanup = reader.ReadBoolean(),
                        HoleFill = reader.ReadBoolean(),
                        BlankDelete = reader.ReadBoolean(),
                        BlankDeleteLevel = reader.ReadInt32(),
                        BlankDeleteIgnoreHoles = reader.ReadBoolean(),
                        Rotate = (Rotation)reader.ReadInt32(),

                        BwAutoBrightness = reader.ReadBoolean(),
                        BwBrightness = reader.ReadInt32(),
                        BwAutoContrast = reader.ReadBoolean(),
                        BwContrast = reader.ReadInt32(),
                        BwAutoContrastLevel = reader.ReadInt32(),
                        BwGamma = reader.ReadInt32(),
                        BwEdgeAggressiveness = reader.ReadInt32(),
                        BwThickening = reader.ReadInt32(),
                        BwDespeckle = reader.ReadBoolean(),
                        BwSpeckleWidth = reader.ReadInt32(),
                        BwSpeckleHeight = reader.ReadInt32(),

                        ColorBrightness = reader.ReadInt32(),
                        ColorContrast = reader.ReadInt32(),
                        ColorGamma = reader.ReadInt32(),
                        ColorSmoothing = reader.ReadBoolean(),
                        ColorSmoothingLevel = reader.ReadInt32(),
                        ColorSnapToWhite = reader.ReadBoolean(),
                        ColorDetectContentLevel = reader.ReadInt32(),
                        ColorDetectObjects = reader.ReadBoolean(),
                        ColorDetectObjectsLevel = reader.ReadInt32(),
                        ColorIgnoreBgColor = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };
                // Version 3 matches version 2 except that Description comes first.
                case 3:
                    return new EditVrsSettings {
                        Description = reader.ReadString(),
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PrepareForVrs = reader.Read<PrepareForVrsSettings>(),
                        Deskew = reader.ReadBoolean(),
                        DeskewEdges = reader.ReadBoolean(),
                        DeskewContent = reader.ReadBoolean(),
                        Crop = reader.ReadBoolean(),
                        EdgeCleanup = reader.ReadBoolean(),
                        HoleFill = reader.ReadBoolean(),
                        BlankDelete = reader.ReadBoolean(),
                        BlankDeleteLevel = reader.ReadInt32(),
                        BlankDeleteIgnoreHoles = reader.ReadBoolean(),
                        Rotate = (Rotation)reader.ReadInt32(),

                        BwAutoBrightness = reader.ReadBoolean(),
                        BwBrightness = reader.ReadInt32(),
                        BwAutoContrast = reader.ReadBoolean(),
                        BwContrast = reader.ReadInt32(),
                        BwAutoContrastLevel = reader.ReadInt32(),
                        BwGamma = reader.ReadInt32(),
                        BwEdgeAggressiveness = reader.ReadInt32(),
                        BwThickening = reader.ReadInt32(),
                        BwDespeckle = reader.ReadBoolean(),
                        BwSpeckleWidth = reader.ReadInt32(),
                        BwSpeckleHeight = reader.ReadInt32(),

                        ColorBrightness = reader.ReadInt32(),
                        ColorContrast = reader.ReadInt32(),
                        ColorGamma = reader.ReadInt32(),
                        ColorSmoothing = reader.ReadBoolean(),
                        ColorSmoothingLevel = reader.ReadInt32(),
                        ColorSnapToWhite = reader.ReadBoolean(),
                        ColorDetectContentLevel = reader.ReadInt32(),
                        ColorDetectObjects = reader.ReadBoolean(),
                        ColorDetectObjectsLevel = reader.ReadInt32(),
                        ColorIgnoreBgColor = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };
                // Version 10 adds HighlightColorIndex after Description. Its order must stay
                // identical to Serialize, since the reader has no field names to resync on.
                case 10:
                    return new EditVrsSettings {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PrepareForVrs = reader.Read<PrepareForVrsSettings>(),
                        Deskew = reader.ReadBoolean(),
                        DeskewEdges = reader.ReadBoolean(),
                        DeskewContent = reader.ReadBoolean(),
                        Crop = reader.ReadBoolean(),
                        EdgeCleanup = reader.ReadBoolean(),
                        HoleFill = reader.ReadBoolean(),
                        BlankDelete = reader.ReadBoolean(),
                        BlankDeleteLevel = reader.ReadInt32(),
                        BlankDeleteIgnoreHoles = reader.ReadBoolean(),
                        Rotate = (Rotation)reader.ReadInt32(),

                        BwAutoBrightness = reader.ReadBoolean(),
                        BwBrightness = reader.ReadInt32(),
                        BwAutoContrast = reader.ReadBoolean(),
                        BwContrast = reader.ReadInt32(),
                        BwAutoContrastLevel = reader.ReadInt32(),
                        BwGamma = reader.ReadInt32(),
                        BwEdgeAggressiveness = reader.ReadInt32(),
                        BwThickening = reader.ReadInt32(),
                        BwDespeckle = reader.ReadBoolean(),
                        BwSpeckleWidth = reader.ReadInt32(),
                        BwSpeckleHeight = reader.ReadInt32(),

                        ColorBrightness = reader.ReadInt32(),
                        ColorContrast = reader.ReadInt32(),
                        ColorGamma = reader.ReadInt32(),
                        ColorSmoothing = reader.ReadBoolean(),
                        ColorSmoothingLevel = reader.ReadInt32(),
                        ColorSnapToWhite = reader.ReadBoolean(),
                        ColorDetectContentLevel = reader.ReadInt32(),
                        ColorDetectObjects = reader.ReadBoolean(),
                        ColorDetectObjectsLevel = reader.ReadInt32(),
                        ColorIgnoreBgColor = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };
                default:
                    // Any other version number stops the load instead of guessing a layout.
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer) {
            // The version written must match the case in Deserialize that reads this exact order.
            // A new field needs a new version number and a new case.
            writer.Write(10);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(ApplyCondition);
            writer.Write(PrepareForVrs);
            writer.Write(Deskew);
            writer.Write(DeskewEdges);
            writer.Write(DeskewContent);
            writer.Write(Crop);
            writer.Write(EdgeCleanup);
            writer.Write(HoleFill);
            writer.Write(BlankDelete);
            writer.Write(BlankDeleteLevel);
            writer.Write(BlankDeleteIgnoreHoles);
            writer.Write((int)Rotate);

            writer.Write(BwAutoBrightness);
            writer.Write(BwBrightness);
            writer.Write(BwAutoContrast);
            writer.Write(BwContrast);
            writer.Write(BwAutoContrastLevel);
            writer.Write(BwGamma);
            writer.Write(BwEdgeAggressiveness);
            writer.Write(BwThickening);
            writer.Write(BwDespeckle);
            writer.Write(BwSpeckleWidth);
            writer.Write(BwSpeckleHeight);

            writer.Write(ColorBrightness);
            writer.Write(ColorContrast);
            writer.Write(ColorGamma);
            writer.Write(ColorSmoothing);
            writer.Write(ColorSmoothingLevel);
            writer.Write(ColorSnapToWhite);
            writer.Write(ColorDetectContentLevel);
            writer.Write(ColorDetectObjects);
            writer.Write(ColorDetectObjectsLevel);
            writer.Write(ColorIgnoreBgColor);
            writer.Write(NextActionOffsets);

        }

        #endregion

        #region IEditingAction<EditAction> Members

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace) {
            // The dialog gets this object, so the user's edits land directly on these fields.
            using (var dialog = new EditVrsSetupDialog(appSettings, this, actionNumber, serverInfo, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields.AllFields, DateTime.Now, trace)) {
                // Returns true only when the dialog closes with OK.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        public class SplitVrsItem {
            public string PageList { get; set; }
            /// <summary>
            /// Can be less than list so that VRS has a page to process each page
            /// </summary>
            public int PageCount { get; set; }
        }
        public void ApplyEditVrs(string pdfFileName, int pdfPageCount, string stringId, string documentActionTempDirectory, VrsEngineState vrsEngineState, bool preserveVrsOutputTiff, out int outputPageCount, out string vrsTifFileName, out InputImageInfo prepareForVrsInfo, bool parallelMode = false)
        {
            // The same message is logged under two separate activity log tags.
            ActivityLog.Append(documentActionTempDirectory, ActivityLog.Tag.Azure, "Correcting PDF"); // Used in Azure Extraction
            ActivityLog.Append(documentActionTempDirectory, ActivityLog.Tag.AzureForm, "Correcting PDF"); // Used in Azure Form Extraction
            // Converted once and reused unchanged for every batch.
            var processImageSettings = EditVrsSettingsConverter.ToProcessImageSettings(this);

            // The logger is set before any work so that the worker start and close steps can write
            // to it.
            vrsEngineState.ALogger = ASimpleLogger.GetALogger();

            EditVrsResult vrsResult;
            // The check looks for the file relative to the current directory, so it depends on the
            // working directory the process was started in.
            if (!File.Exists(".\\VRSSDKRTUninstaller.exe")) {
                // Picks the name for the message by whether the current directory path contains
                // "Admin".
                string installRequest = System.Environment.CurrentDirectory.Contains("Admin") ? "MetaServer Admin client" : "MetaServer Server";
                throw new Exception("VRS not installed, please re-install the " + installRequest +".");
            }
            else {
                vrsResult = EditVrsPdf(this.PrepareForVrs, pdfFileName, pdfPageCount, processImageSettings, stringId, documentActionTempDirectory, vrsEngineState, preserveVrsOutputTiff, out outputPageCount, parallelMode); 
            }
            prepareForVrsInfo = vrsResult.PrepareForVrsInfo;
            vrsTifFileName = vrsResult.VrsOutputFileName;
            // Mutates this settings object, so the last run's metadata stays on it until the next
            // run.
            ProcessPageMetadata = vrsResult.Metadata;
        }

        private EditVrsResult EditVrsPdf(PrepareForVrsSettings prepareForVrsSettings, string pdfFileName, int pdfPageCount, string processImageSettings, string stringId, string documentActionTempDirectory, VrsEngineState vrsEngineState, bool preserveVrsOutputTiff, out int outputPageCount, Boolean parallelMode) {
            // The page list is evaluated against the PDF's page count, and the resulting indexes
            // are later stored whole as ProcessedPageIndexes.
            int[] pdfPageIndicesToProcess = NumberList.Evaluate(prepareForVrsSettings.PageList, pdfPageCount);

            EditVrsResult vrsResult = new EditVrsResult();
            // Batches hold at most VrsEngine.VrsWorkerPdfPageSplitSize pages, and each batch gets
            // its own worker run.
            EditVrsSplitter splitter = new EditVrsSplitter(pdfPageIndicesToProcess, VrsEngine.VrsWorkerPdfPageSplitSize);
            VrsSplit vrsSplit = splitter.GetFirst();
            var originalPageList = prepareForVrsSettings.PageList;
            try {
                while (vrsSplit != null) {
                    // This overwrites PageList on the settings object passed in for each batch.
                    // ApplyEditVrs passes this.PrepareForVrs, so the original list is put back
                    // once the loop ends.
                    prepareForVrsSettings.PageList = vrsSplit.PageList;
                    vrsResult = EditVrsWait(prepareForVrsSettings, pdfFileName, processImageSettings, stringId, documentActionTempDirectory, vrsEngineState, preserveVrsOutputTiff, parallelMode);
                    // The splitter gets each batch's deleted indexes, which may be null when the
                    // result or its metadata is missing, and returns null when no batch remains.
                    vrsSplit = splitter.GetNext(vrsResult?.Metadata?.DeletedPageIndexes);
                }
            }
            finally {
                prepareForVrsSettings.PageList = originalPageList;
            }
            // Deleted indexes come from the splitter's totals across all batches, not only from
            // the last batch.
            int[] deletedPageIndices = splitter.GetDeletedPageIndexes();
            // vrsResult is the last batch's result, or an empty one if no batch ran, so its
            // metadata may need creating before it is filled.
            vrsResult.Metadata = vrsResult.Metadata ?? new ProcessPageMetadata();
            vrsResult.Metadata.ProcessedPageIndexes = pdfPageIndicesToProcess;
            vrsResult.Metadata.DeletedPageIndexes = deletedPageIndices;
            // Counts against the whole PDF: a 10-page PDF with 2 deleted pages gives 8, even when
            // only some pages were selected.
            outputPageCount = pdfPageCount - vrsResult.Metadata.DeletedPageIndexes.Length;
            return vrsResult;
        }
        EditVrsResult EditVrsWait(PrepareForVrsSettings prepareForVrsSettings, string pdfFileName, string processImageSettings, string stringId, string documentActionTempDirectory, VrsEngineState vrsEngineState, bool preserveVrsOutputTiff, Boolean parallelMode)
        {
            // The job file must exist before the worker starts, since the worker reads its job
            // from that folder.
            VrsEngine.WriteJobFile(prepareForVrsSettings, pdfFileName, prepareForVrsSettings.PageList, processImageSettings, stringId, documentActionTempDirectory, vrsEngineState, preserveVrsOutputTiff);
            // Per-batch VRS and worker logs are opened only when logging is enabled.
            if (vrsEngineState.LogVrs)
			{
                vrsEngineState.ALogger.Open(vrsEngineState.TempLogFolder, vrsEngineState.ModuleId, ActivityLog.Tag.Vrs);
                ActivityLog.Open(vrsEngineState.TempLogFolder, ActivityLog.Tag.VrsWorker, vrsEngineState.ModuleId, "VrsWorker", "VrsWorker API");
            }
            StartWorker(vrsEngineState);
            vrsEngineState.ALogger.Append(vrsEngineState.ModuleId + ": Calling VRS: for page list: '" + prepareForVrsSettings.PageList + "'");
            int waitLimitInSecs = 300;
            // Blocks until the worker exits or 300 × 1000 = 300000 ms pass. A true result means it
            // exited.
            bool responded = vrsEngineState.WorkerProcess.WaitForExit(waitLimitInSecs * 1000);
            StringBuilder sb = new StringBuilder();
            EditVrsResult vrsResult = new EditVrsResult();

            // On timeout, the process state is captured for the exception text before the process
            // is killed.
            if (!responded) {
                sb.AppendFormat(
                    $"ProcessName: {vrsEngineState.WorkerProcess.ProcessName} no response after {waitLimitInSecs} secs." +
                    $" HasExited: {vrsEngineState.WorkerProcess.HasExited}" +
                    $" Responding: {vrsEngineState.WorkerProcess.Responding}" +
                    $" TotalProcessorTime: {vrsEngineState.WorkerProcess.TotalProcessorTime}"
                );
            }
            else {
                // The result is read only after the worker has exited, and then the worker state
                // is cleared and its job folder deleted.
                vrsResult = VrsEngine.VrsResultFromJob(vrsEngineState, stringId, "process one PDF page with VRS");
                CloseWorker(vrsEngineState, parallelMode);
            }

            // A non-empty message means a timeout. The process tree is killed before throwing so
            // that no worker or child keeps running.
            if (sb.Length > 0) {
                KillProcessAndChildren(vrsEngineState.WorkerProcess.Id);
                throw new Exception(sb.ToString());
            }
            return vrsResult;
        }
        void StartWorker(VrsEngineState vrsEngineState)
		{
			IALogger aLogger = vrsEngineState.ALogger;

			// The worker process creates the job folder, but since we're writing there first, create it first if necessary
			if (!Directory.Exists(vrsEngineState.WorkerJobFolder)) {
				Utilities.CreateDirectory(vrsEngineState.WorkerJobFolder);
			}

			// The worker gets this process's name and id, passed as separate arguments.
			Process process = Process.GetCurrentProcess();
			string callingProcessName = process.ProcessName;
			int callingProcessId = process.Id;
			string activityLogPath = vrsEngineState.TempLogFolder;

			// Each argument is a quoted token, with a value separated by "|". The folder token
			// carries both the job folder and the log folder, and the bool is formatted as True.
			// Without shell execute the file name is resolved relative to the working directory.
			vrsEngineState.WorkerProcess = new Process {
				StartInfo = {
					FileName = @"MS_RunVrsApp.exe",
					Arguments =
						$"\"{VrsEngine.RunToken.VrsWorker}\" " +
						$"\"{VrsEngine.VrsJobToken.FolderLocation}|{vrsEngineState.WorkerJobFolder}|{activityLogPath}\" " +
						$"\"{VrsEngine.VrsJobToken.WaitForWorker}|{true}\" " +
						$"\"{VrsEngine.VrsJobToken.CallingProcessName}|{callingProcessName}\" " +
						$"\"{VrsEngine.VrsJobToken.CallingProcessId}|{callingProcessId}\"",
					WindowStyle = ProcessWindowStyle.Normal,
					UseShellExecute = false,
				},
			};
			aLogger.Append($"{vrsEngineState.ModuleId}: WorkerJobFolder: {vrsEngineState.WorkerJobFolder}");
			// The image count is reset for each new worker.
			vrsEngineState.WorkerImageCount = 0;

			aLogger.Append($"{vrsEngineState.ModuleId}: Starting VRS worker process");
			// Start's return value becomes the running flag, and false aborts the batch with an
			// exception.
			vrsEngineState.WorkerIsRunning = vrsEngineState.WorkerProcess.Start();
			if (!vrsEngineState.WorkerIsRunning)
			{
				throw new Exception("EditVrsSettings unable to start worker process");
			}
		}
		/// <summary>Close the JobImageWorker process and send the stop message</summary>
		public static void CloseWorker(VrsEngineState vrsEngineState, bool parallelMode = false)
		{
			// A null state is a no-op, so callers can use this for cleanup without checking.
			if (vrsEngineState == null)
			{
				return;
			}
			IALogger aLogger = vrsEngineState.ALogger;

			// A quit message is sent only to a worker that is still alive. After a normal exit in
			// EditVrsWait this step is skipped.
			if (vrsEngineState.WorkerIsRunning && !vrsEngineState.WorkerProcess.HasExited)
			{
				aLogger.Append($"{vrsEngineState.ModuleId}: Calling SendQuitMessage");
				VrsEngine.SendQuitMessage(vrsEngineState);
			}
			// Clears the shared state so that the next StartWorker begins fresh.
			vrsEngineState.WorkerProcess = null;
			vrsEngineState.WorkerIsRunning = false;
			vrsEngineState.WorkerImageCount = 0;
			aLogger.Append($"{vrsEngineState.ModuleId}: Closed VRS worker process");
			// In parallel mode the logger is left open. Otherwise it is closed here after each
			// worker.
			if (!parallelMode) {
				aLogger.Close();
			}

			// The job folder is removed after every worker, and StartWorker creates it again for
			// the next batch.
			Utilities.DeleteDirectory(vrsEngineState.WorkerJobFolder);
		}

		/// <summary>
		/// Cuts the index list into groups of at most the split size and turns zero-based indexes
		/// into one-based page numbers. For example, [0,1,2,3,4] with size 2 gives "1,2", "3,4" and
		/// "5", with counts 2, 2 and 1.
		/// </summary>
		private List<SplitVrsItem> GetSplitVrsItems(int[] pdfPageNumbersToProcess, int vrsWorkerPdfPageSplitSize)
        {
            List<SplitVrsItem> splitVrsItems = new List<SplitVrsItem>();

            var pdfListLength = pdfPageNumbersToProcess.Length;
            var doneCount = 0;
            while (doneCount < pdfListLength) { 
                var currentPageCount = 0;
                StringBuilder pageList = new StringBuilder();
                for (int indexInSplitList = 0; indexInSplitList < vrsWorkerPdfPageSplitSize; indexInSplitList++)
                {
                    if (indexInSplitList > 0)
                    {
                        pageList.Append(",");
                    }
                    // The post-increment moves doneCount past each page as it is appended.
                    pageList.Append($"{1 + pdfPageNumbersToProcess[doneCount++]}");
                    currentPageCount++;
                    // Stops a short final group as soon as the list runs out, so that group's
                    // PageCount is less than the split size.
                    if (doneCount >= pdfListLength)
                    {
                        break;
                    }
                }
                splitVrsItems.Add(new SplitVrsItem { PageCount = currentPageCount, PageList = pageList.ToString() });
            }
            return splitVrsItems;
        }


        /// <summary>
        /// Kills a process tree depth-first, ending each child's descendants before the child and
        /// the given process last.
        /// </summary>
        static void KillProcessAndChildren(int pid)
        {
            // Finds direct children through WMI by their parent process id.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Process Where ParentProcessID=" + pid);
            ManagementObjectCollection managementObject = searcher.Get();
            foreach (ManagementObject @object in managementObject)
            {
                KillProcessAndChildren(Convert.ToInt32(@object["ProcessID"]));
            }
            try
            {
                Process processById = Process.GetProcessById(pid);
                // Process.GetProcessById throws ArgumentException when no process has that id,
                // which is why that case is caught and ignored.
                processById.Kill();
            }
            catch (ArgumentException)
            {
                // Process already exited.
            }
        }
        #endregion
    }
}
