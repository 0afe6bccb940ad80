/*
 * Fills one document field with text read from PDF pages, first from the PDF's own text layer and
 * then from Azure AI Vision's Read API for pages that still have no text. The instance Apply
 * methods run the text-layer pass and work out which pages are left. The instance Text method
 * writes those pages and the settings to a file in the action temp directory and starts a separate
 * worker process. That worker enters through the static Text, which reads the settings and calls
 * TextEx, which reads each page through AzureRead, AzureReadFile and AzureReadInStream.
 * FillAzureTextPage turns each Read result into lines, and a results file carries the text back to
 * the host. In setup, page text and raw Read results are cached through ExtractData so that a page
 * is normally sent to the service only once, and pages may also be replaced with searchable
 * versions.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Pdf;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.OcrLib;
using EvlaNia.PdfLib;
using EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    /// <summary>
    /// Holds the rule's setup values, which are persisted in the version 1 format below. The
    /// instance Text method writes a settings file, and the static Text reads it back from that
    /// file.
    /// </summary>
    public class ExtractRuleExtractAzure : IExtractRuleExtract
    {
        #region emergency trace

        private const bool EmergencyTrace = true;

        #endregion

        #region type

        /// <summary>
        /// Orientation classes that TranslateFromAngle derives from an angle. They decide which
        /// bounding-box corners RectangleOfWord treats as the text's origin, end and lower edge,
        /// and which Orientation OrientationFrom reports.
        /// </summary>
        public enum TranslateBoundingBox { None, Right90, Flip180, Right270 }

        #endregion

        #region member

        /// <summary>
        /// Page region whose words are kept. FillAzureTextPage converts it to points against the
        /// page size, and words whose inflated rectangle does not intersect it are dropped.
        /// </summary>
        public ImageSelection ImageSelection { get; set; }

        #endregion
        #region constant

        /// <summary>
        /// File in the action temp directory through which the worker hands an AzureText back to
        /// the host. Text deletes it before starting the worker, and writeResultsFile creates it.
        /// </summary>
        public static readonly string ResultsFileName = "Results.CBMSOrganize";

        #endregion

        public class ConfigFileSettings
        {
            public bool UseFormRec { get; set; }
            public string ApiVersion { get; set; }
        }

        #region constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public ExtractRuleExtractAzure()
        {
            // Remaining defaults come from the field initializers below, for example PageList "1"
            // and Overwrite, ClearIfBlank and ConvertToSearchable all true.
            Enabled = true;
            Description = string.Empty;
            ImageSelection = new ImageSelection();
        }

        #endregion

        #region ISerializable Interface

        /// <summary>
        /// Read this object's fields.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            // The leading version number selects the field layout, and fields must be read in
            // exactly the order Serialize wrote them.
            Int32 version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 has no ConvertToSearchable entry, so rules read in that format keep
                // the initializer value true.
                case 0:
                    return new ExtractRuleExtractAzure
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        ApplyCondition = reader.Read<ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        ExtractAzureSetupSettings = reader.Read<ExtractAzureSetupSettings>(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean()
                    };
                // Version 1 adds ConvertToSearchable as the last field and matches what Serialize
                // writes today.
                case 1:
                    return new ExtractRuleExtractAzure
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        ImageSelection = reader.Read<ImageSelection>(),
                        ApplyCondition = reader.Read<ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        ExtractAzureSetupSettings = reader.Read<ExtractAzureSetupSettings>(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean(),
                        ConvertToSearchable = reader.ReadBoolean()
                    };
            }
            // Any version other than 0 or 1 ends deserialization with an exception instead of
            // guessing a layout.
            throw new DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Write this object's fields.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Always writes version 1, so any change to the field list here needs a matching new
            // case in Deserialize. SaveAzureInformation and BrowseFileName are not written, so
            // after a round trip they hold their defaults.
            writer.Write((int)1);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(ImageSelection);
            writer.Write(ApplyCondition);
            writer.Write(PageList);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(ExtractAzureSetupSettings);
            writer.Write(Overwrite);
            writer.Write(ClearIfBlank);
            writer.Write(ConvertToSearchable);
        }

        #endregion

        #region public interface

        public Guid TypeId
        {
            // A new Guid object is built on each get, but its value is constant and identifies
            // this rule type.
            get { return new Guid("{86D1DCA3-847D-4361-A901-1F705A593AD8}"); }
        }

        public string Label
        {
            get { return "Extract Text (Azure AI Vision)"; }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Extract Rule"; }
        }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        public string Settings(Field[] fields)
        {
            // The summary shown for the rule is the target field's label, or "Field not found"
            // when FieldId matches none of the given fields.
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }

        // Setup

        public Guid FieldId;
        /// <summary>
        /// Deskew and AutoRotate control the cached page images in setup, go into the worker's page
        /// settings and cache keys, and AutoRotate also enables the second Read call for a rotated
        /// page.
        /// </summary>
        public bool Deskew;
        public bool AutoRotate;
        /// <summary>
        /// When true, Apply creates an AzureInformation and the worker gathers confidence and
        /// character-size statistics. It is also required for a raw extract.
        /// </summary>
        public bool SaveAzureInformation;
        public AzureInformation AzureInformation;
        public ApplyConditionSettings ApplyCondition = new ApplyConditionSettings();
        /// <summary>
        /// Parsed by NumberList.Evaluate against the page count. The default "1" means only the
        /// first page.
        /// </summary>
        public string PageList = "1";
        public ExtractAzureSetupSettings ExtractAzureSetupSettings = new ExtractAzureSetupSettings();
        /// <summary>
        /// Any parse failure of PageList falls back to the single defaultPage. For example, an
        /// unreadable list with defaultPage 0 gives [0].
        /// </summary>
        public int[] PageIndexes(int pageCount, int defaultPage)
        {
            try
            {
                return NumberList.Evaluate(PageList, pageCount);
            }
            catch
            {
                return new int[] { defaultPage };
            }
        }
        /// <summary>
        /// Used at the end of the private Apply. When the new text has lines, Overwrite decides
        /// whether the old field value is discarded; when it has none, ClearIfBlank decides.
        /// </summary>
        public bool Overwrite = true;
        public bool ClearIfBlank = true;
        /// <summary>
        /// Passed to the worker. When true, AzureRead also builds a searchable page from the Read
        /// result.
        /// </summary>
        public bool ConvertToSearchable = true;
        /// <summary>
        /// Key under which ExtractData caches page images, text and Read results in setup. It is
        /// also passed to the text-layer rule.
        /// </summary>
        public string BrowseFileName = string.Empty;

        // Recorgnition

        public const string Barcode = "barcode";
        /// <summary>
        /// Compared with the Read API line style name in TextTypeOfLine. Any other name maps to
        /// Printed.
        /// </summary>
        public const string HandWriting = "handwriting";
        public const string MachinePrint = "other";

        /// <summary>
        /// Shows the modal setup dialog and returns true only when it closes with OK. groupNames,
        /// workflowName and rules are not passed to the dialog.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo,
            string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize,
            int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (var dialog = new ExtractRuleExtractAzureSetupDialog(
                appSettings,
                this, 
                ruleNumber, 
                serverInfo, 
                workflowId, 
                passwords, 
                fitTypes, 
                pageSize, 
                jpegQuality, 
                fields,
                extract,
                pageIndex))
            {
                // The using block disposes the dialog whether or not the user confirmed.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Outside setup the Azure extraction licence is demanded first. The run then stops quietly
        /// when the document has no files or the apply condition fails.
        /// </summary>
        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo,
            bool setup, bool extract, SeparatePageInfo separatePageInfo,
            DocumentDirectories documentDirectories, WfDocument document)
        {
            if (!setup)
            {
                licenseInfo.RequiresLicense(LicenseInfo.MsModule.ExtractionAzureCv);
            }
            // Rebuilt on every run, so statistics from an earlier document never leak into this
            // one. It stays null when statistics are not wanted.
            AzureInformation = SaveAzureInformation ? new AzureInformation() : null;

            if (document.DiskDocument.DiskFiles.Length == 0)
            {
                return;
            }

            if (!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo))
            {
                return;
            }

            var resource = ExtractAzureSetupSettings.ServerSettings.ResourceSettings();
            // When resource logging is on, the Azure activity log is opened before any service
            // work. The private Apply closes it in extract mode.
            if (resource.Log)
            {
                ActivityLog.Open(documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.Azure, db.ModuleId, "Azure", "Azure API", false);
            }

            // Only the first disk file is processed. Its processed PDF is the file the worker
            // reads and, with ConvertToSearchable, may rewrite.
            DiskFile file = document.DiskDocument.DiskFiles[0];
            // The write time is captured before the extraction and compared after it. Only a
            // changed file is re-typed, and AcroForm and XFA files are mapped to Text.
            var fullPdfFileName = Path.Combine(documentDirectories.DocumentProcessedDirectory, file.ProcessedFileName);

            // save the date and time of when the original file LastWriteTime
            var lastWriteTime = new FileInfo(fullPdfFileName).LastWriteTime;

            // do the whole extraction and possible searchable page replacement
            Apply(resource, file, fullPdfFileName, log, db, serverInfo, licenseInfo,
                setup, extract, separatePageInfo, documentDirectories, document);

            // check the LastWriteTime for the possible facilitation of page replacement. if modified, mark PDF format
            if (new FileInfo(fullPdfFileName).LastWriteTime != lastWriteTime)
            {
                // check the PDF Type to update PdfFormat for future page replacement
                var pdfType = PdfFile.Type(documentDirectories.DocumentActionTempDirectory, document.StringId, fullPdfFileName);
                // AcroForm and XFA files count as text PDFs. Any other type is marked
                // Unknown.
                document.PdfFormat = PdfType.Image == pdfType ? ImageFileFormat.PdfFormat.Image
                 : PdfType.ImageWithText == pdfType ? ImageFileFormat.PdfFormat.ImageWithText
                 : PdfType.Text == pdfType ? ImageFileFormat.PdfFormat.Text
                 : PdfType.AcroForm == pdfType ? ImageFileFormat.PdfFormat.Text : PdfType.Xfa == pdfType ? ImageFileFormat.PdfFormat.Text : ImageFileFormat.PdfFormat.Unknown;
            }
        }

        /// <summary>
        /// Runs the text-layer pass, sends the pages it left empty to the worker, merges both
        /// results in page order, and writes the field according to Overwrite and ClearIfBlank.
        /// </summary>
        private void Apply(AzureResourceSettings resource, DiskFile file, string pdfFileName, Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            // The old value is kept before the field is cleared, so it can be restored or appended
            // to at the end.
            Block oldContent = document.FieldValues.GetValue(FieldId).Value;

            if (document.FieldValues.ContainsKey(FieldId))
            {
                // Clearing the field makes newContent below hold only what this run's text-layer
                // pass produced.
                document.FieldValues.Remove(FieldId);
            }

            // A text-layer-only pass over the same rule, with AutoRotate off, so pages that
            // already carry text need no service call.
            var ter = new ExtractRuleExtractText(this) { ExtractTextSettings = { OcrTextPdf = ExtractAzureSetupSettings.OcrTextPdf, TextLayerOnly = true, UseTextLayer = ExtractAzureSetupSettings.UseTextLayer }, BrowseFileName = BrowseFileName, AutoRotate = false };
            // The licence is wrapped for the plain Extraction module because the text-layer rule
            // checks that module, not the Azure one.
            ter.Apply(log, db, serverInfo, new LicenseInfo(licenseInfo, LicenseInfo.MsModule.Extraction), setup, extract, separatePageInfo, documentDirectories, document);

            Block newContent = document.FieldValues.GetValue(FieldId).Value;

            int pageCount = file.ProcessedPageCount;
            // Outside extract mode only the current separated page is read, written 1-based for
            // NumberList. For example, PageIndex 2 becomes "3", which evaluates to index 2.
            var pageIndexes = new List<int>(NumberList.Evaluate(!extract ? "" + (separatePageInfo.PageIndex + 1) : PageList, pageCount));
            // Each line's page comes from its first word group. For example, requested pages
            // [0,1,2] with text-layer lines on page 1 leave [0,2] for Azure.
            foreach (var line in newContent.Lines)
            {
                int pageIndex = line.WordGroups[0].SourceInfo.PageIndex;
                if (pageIndexes.Contains(pageIndex))
                {
                    pageIndexes.Remove(pageIndex);
                }
            }

            // are there any pages left?
            if (0 < pageIndexes.Count)
            {
                // Pages whose cached processed image could not be loaded in setup. They are saved
                // again after the worker has run.
                var errorPageIndexes = new List<int>();

                // get selected page rotations
                if (setup)
                {
                    // Processed page images are loaded only when deskew or rotation is in use,
                    // since otherwise the plain page needs no preparation.
                    if (Deskew || AutoRotate)
                    {
                        foreach (var index in pageIndexes)
                        {
                            if (!ExtractData.LoadPdfPage(BrowseFileName, pdfFileName, index,
                                new VrsPageProcessing { Deskewed = Deskew, Rotated = AutoRotate }, document.JpegQuality, documentDirectories.DocumentActionTempDirectory))
                            {
                                errorPageIndexes.Add(index);
                            }
                        }
                    }
                }
                // Converted back to a 1-based comma list for the worker. For example, indexes
                // [0,2] become "1,3".
                string pageList = string.Join(",", pageIndexes.ConvertAll(index => (1 + index).ToString()).ToArray());
                // Blocks until the worker process finishes, and also refreshes AzureInformation
                // from the results file.
                Block supplement = Text(resource, db.ModuleId, setup, pdfFileName, documentDirectories, document, pageList).Text;

                if (AutoRotate)
                {
                    foreach (var index in pageIndexes)
                    {
                        // Only indexes inside the page range are marked as rotated, so a list
                        // entry beyond the last page is ignored.
                        if (index.IsWithin(0, pageCount - 1))
                            document.PageIsRotated(index);
                    }
                }

                if (setup)
                {
                    if (0 < errorPageIndexes.Count)
                    {
                        // Re-saves the processed images for the pages that failed to load earlier,
                        // using the document's page processing.
                        ExtractData.SavePdfPages(BrowseFileName, pdfFileName, errorPageIndexes.ToArray(),
                            document.PageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);
                    }
                }
                // Merges by page index, with both blocks assumed to be in page order. For example,
                // text-layer pages [1,1,3] and Azure pages [0,2] give 0,1,1,2,3. On equal pages
                // the text-layer lines come first.
                if (0 < supplement.LineCount)
                {
                    if (newContent.LineCount == 0)
                    {
                        newContent = supplement;
                    }
                    else
                    {
                        var t = new Block();
                        int i = 0;
                        foreach (var line in supplement.Lines)
                        {
                            while (i < newContent.LineCount
                                && newContent.Lines[i].WordGroups[0].SourceInfo.PageIndex < line.WordGroups[0].SourceInfo.PageIndex)
                            {
                                t.AddLine(newContent.Lines[i]);
                                i++;
                            }

                            t.AddLine(line);
                        }
                        for (; i < newContent.LineCount; i++)
                        {
                            t.AddLine(newContent.Lines[i]);
                        }

                        newContent = t;
                    }
                }
            }

            // For example, new lines with Overwrite false are appended to the old value. No new
            // lines with ClearIfBlank false leaves the old value unchanged.
            Block combinedContent = (0 < newContent.LineCount ? Overwrite : ClearIfBlank) ? new Block() : oldContent;
            combinedContent.AddLines(newContent.Lines);

            document.SetFieldValue(FieldId, combinedContent);

            if (extract)
            {
                // release Azure code resource lock
                ActivityLog.Close(documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.Azure, true);
            }
        }

        /// <summary>
        /// Host side of the worker exchange: it writes the settings file, deletes old results,
        /// starts the worker, waits for it, and reads the results file.
        /// </summary>
        public AzureText Text(AzureResourceSettings resource, string dbModuleId, bool setup, string pdfFileName, DocumentDirectories documentDirectories, WfDocument document, string pageList)
        {
            string documentActionTempDirectory = documentDirectories.DocumentActionTempDirectory;

            // write the extraction settings to the file in the temporary directory
            string pageListFileName = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");

            // only allow raw extract if saving Azure information
            bool rawExtract = SaveAzureInformation && KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();

            // Merges the resource's server settings with this rule's setup settings into the
            // object the worker uses for every service call.
            ExtractAzureSettings extractAzureSettings = new ExtractAzureSettings(resource, ExtractAzureSetupSettings);

            // PageProcessing holds a single entry. TextEx and AzureRead use only element 0, or a
            // default when the array is empty.
            var extractPdfFileSettings = new ExtractPdfFileSettings()
            {
                CalledFromSetup = setup,
                ConvertToSearchable = ConvertToSearchable,
                ModuleId = dbModuleId,
                PdfFileName = pdfFileName,
                RawExtract = rawExtract,
                PageList = pageList,
                PageProcessing = new VrsPageProcessing[] { new VrsPageProcessing { Deskewed = Deskew, Rotated = AutoRotate } },
                PageSettings = new ExtractPdfPageSettings()
                {
                    ImageSelection = ImageSelection,
                    Deskew = Deskew,
                    AutoRotate = AutoRotate,
                    JpegQuality = document.JpegQuality,
                    ExtractAzureSettings = extractAzureSettings,
                },
                SaveAzureInformation = SaveAzureInformation,
                BrowseFileName = BrowseFileName
            };
            using (TextSerializer writer = new TextSerializer(pageListFileName))
            {
                // The tag and version come first. The static Text reads the version that follows
                // and accepts only 1.
                writer.Write("ExtractAzure");
                writer.Write(1);
                extractPdfFileSettings.Serialize( writer);
            }

            // delete any old results files
            var outputFileName = Path.Combine(documentActionTempDirectory, ResultsFileName);
            // Removing the old file means a results file read later can only come from this worker
            // run.
            Utilities.DeleteFile(outputFileName);

            // use the MS_Organize worker process to do the work
            string executable = "MS_Organize.exe";
            // A trailing backslash is trimmed so that the prefix test and Substring line up. For
            // example, a temp path T\ and a directory T\A\B give the argument "1\A\B".
            string tempPath = Path.GetTempPath().Trim('\\');
            string moduleDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The worker gets the directory relative to one of two roots, flagged "1" for the
            // system temp path and "0" for the module data directory.
            string arguments = documentActionTempDirectory.StartsWith(tempPath)
                ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
                : "0" + documentActionTempDirectory.Substring(moduleDataDirectory.Length);

            using (var process = new Process())
            {
                var startInfo = process.StartInfo;
                startInfo.FileName = executable;
                startInfo.Arguments = arguments;
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                // Started directly, without the shell. WaitForExit then blocks with no timeout.
                startInfo.UseShellExecute = false;
                process.Start();

                process.WaitForExit();
                // A non-zero exit becomes an exception built by ExternalExeException.Deserialize
                // from the exit code and the results file path.
                if (0 != process.ExitCode)
                {
                    throw ExternalExeException.Deserialize("", process.StartInfo.FileName, document.StringId, process.ExitCode, outputFileName);
                }
            }
            AzureText azureContent = TextDeserializer.FromFile<AzureText>(outputFileName);
            // The statistics gathered by the worker replace the rule's AzureInformation, including
            // when they were not requested.
            AzureInformation = azureContent.AzureInformation;

            return azureContent;
        }

        /// <summary>
        /// Worker-side entry. It accepts only settings version 1, which the instance Text writes.
        /// </summary>
        public static void Text(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            Int32 version = reader.ReadInt32();
            switch (version)
            {
                case 1:
                    {
                        var extractPdfFileSettings = reader.Read<ExtractPdfFileSettings>();
                        // The reader is closed before the long-running extraction so the settings
                        // file is not held open.
                        reader.Close();

                        // extract the text of the required pages and write the results file
                        TextEx(documentActionTempDirectory, extractPdfFileSettings);
                        break;
                    }
                default:
                    throw new DeserializeException( "ExtractAzure", label, version);
            }
        }

        /// <summary>
        /// Reads the requested pages one at a time from a queue that can be resumed, appends their
        /// text to one block, and writes the results file.
        /// </summary>
        public static void TextEx( string documentActionTempDirectory, ExtractPdfFileSettings extractPdfFileSettings)
        {
            // CalledFromSetup is true if we are called from the setup, false if called from the action
            bool calledFromSetup = extractPdfFileSettings.CalledFromSetup;
            // Raw extracts are kept out of the setup caches, so cached page text always comes from
            // the normal grouping path.
            bool calledFromSetupNormally = calledFromSetup && !extractPdfFileSettings.RawExtract;

            // save the azure results for facilitating page replacement
            var azureInformation = extractPdfFileSettings.SaveAzureInformation ? new OcrInformation() : null;

            // Built only for the setup caches and used as their key. Deep copies keep later
            // changes to the shared settings from altering cached keys.
            ExtractPdfPageSettings pageSettings = null;
            int pageCount = Pdf.FilePageCount(extractPdfFileSettings.PdfFileName);
            int[] pageIndexes = NumberList.Evaluate(extractPdfFileSettings.PageList, pageCount);

            var extractAzureSettings = extractPdfFileSettings.PageSettings.ExtractAzureSettings;
            var jpegQuality = extractPdfFileSettings.PageSettings.JpegQuality;
            // The JPEG quality is set on the dropout settings before they are copied, so the cache
            // key and the dropout step see the same value.
            extractAzureSettings.DropOut.JpegQuality = jpegQuality;

            // if context is Setup, we load and save intermediate results to facilitate each page being OCR'd only once
            if (calledFromSetupNormally)
            {
                var imageSelection = extractPdfFileSettings.PageSettings.ImageSelection;

                pageSettings = new ExtractPdfPageSettings() { JpegQuality = jpegQuality, ImageSelection = imageSelection.DeepCopy(), ExtractAzureSettings = extractAzureSettings.DeepCopy() };
            }

            var logger = ALogger.GetALogger();
            logger.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureTrace, true);

            string resultsFileName = Path.Combine(documentActionTempDirectory, ResultsFileName);

            // PartialAction returns the pages still to be read and the block that collects their
            // text. This lets a run stopped by an orange exception continue later.
            var partialAction = new PartialAction(new ServerActionInfo(documentActionTempDirectory).PartialActionDir);
            var pageIndexList = partialAction.Load(documentActionTempDirectory, pageIndexes, out var block);
            // A page is dequeued only after its text has been added, so a page that fails is still
            // in the queue that gets saved.
            while (pageIndexList.Any())
            {
                int pageIndex = pageIndexList.Peek();
                // An index outside the file's pages is an internal error and stops the whole run.
                if (!pageIndex.IsWithin(0, pageCount - 1))
                {
                    throw new Exception("ExtractRuleExtractAzure.TextEx() internal error: pageIndex out of range");
                }
                OcrText azureText = null;
                bool saveAzureText = false;   // conditionally set at end of each iteration
                bool saveAzureInformation = false;   // conditionally set at end of each iteration
                // Only the first page-processing entry is used, or a default when the array is
                // empty.
                var pageProcessing = extractPdfFileSettings.PageProcessing.Length == 0
                    ? new VrsPageProcessing()
                    : extractPdfFileSettings.PageProcessing[0];

                // if context is Setup, we save intermediate results to facilitate each page being OCR'd only once
                if (calledFromSetupNormally)
                {
                    // A non-null result is cached text, and the service call below is skipped for
                    // that page.
                    azureText = loadPageSettings(pageIndex, pageProcessing, out saveAzureText, ref saveAzureInformation, extractPdfFileSettings, ref azureInformation, pageSettings);
                }
                if (null == azureText)
                {
                    azureText = new OcrText();
                    try
                    {
                        // Replaces the original page when a searchable page is made, and runs
                        // outside parallel mode.
                        AzureRead(documentActionTempDirectory, extractPdfFileSettings, pageIndex, azureText, azureInformation, true, false);
                    }
                    catch (Exception ex)
                    {
                        // Logs and closes both logs before building the message, so the activity
                        // log is released before the exception leaves the process.
                        logger.Append("Exception caught: base message: " + ex.GetBaseException().Message);
                        logger.Close();
                        ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.Azure, true);    // end Azure exclusive access

                        var message = CreateExceptionMessage(extractPdfFileSettings, documentActionTempDirectory, ex.Message);
                        // For an orange exception, the text gathered so far is written out.
                        // Outside setup the unread pages are saved, and the queue is told to
                        // continue rather than stop.
                        if (ex is AzureOrangeException)
                        {
                            // need to write the file first so we don't reprocess the pages we've already gotten from Azure
                            writeResultsFile(block, resultsFileName, azureInformation);
                            if (!calledFromSetup)
                            {
                                partialAction.Save(documentActionTempDirectory, pageIndexList);
                            }
                            throw new DontStopQueueException(message, ex);
                        }

                        // Any other failure is rethrown with the server, model and API details
                        // added to the message.
                        throw new Exception(message, ex);
                    }

                    // if context is Setup, we save intermediate results to facilitate each page being OCR'd only once
                    if (calledFromSetupNormally)
                    {
                        // Stores this page's text and statistics so the next setup run can skip
                        // the service call.
                        savePageSettings(saveAzureText, pageIndex, pageProcessing, azureText, saveAzureInformation, extractPdfFileSettings, azureInformation, pageSettings);
                    }
                }

                block.AddLines(azureText.Text.Lines);
                pageIndexList.Dequeue();
            }            

            // Written even when no lines were found, so the host always has a file to read.
            writeResultsFile(block, resultsFileName, azureInformation);

            if (!File.Exists(resultsFileName))
            {
                logger.Append("Azure TextEx method exiting without results");
                logger.Close();
                throw new Exception(CreateExceptionMessage(extractPdfFileSettings, documentActionTempDirectory, "Azure TextEx method exiting without results"));
            }
        }

        /// <summary>
        /// Makes a searchable version of only the first listed page. The recognised text is
        /// discarded and no statistics are gathered.
        /// </summary>
        public static string MakeSearchablePage(string documentActionTempDirectory, ExtractPdfFileSettings extractPdfFileSettings, bool parallelMode)
        {
            int pageCount = Pdf.FilePageCount(extractPdfFileSettings.PdfFileName);
            int[] pageIndexes = NumberList.Evaluate(extractPdfFileSettings.PageList, pageCount);

            var logger = ALogger.GetALogger();
            logger.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureTrace, true);

            int pageIndex = pageIndexes[0];

            string newPdfFileName;

            try
            {
                // replaceOriginalPage is false, so the searchable page is built from the working
                // page file AzureRead sent to the service.
                newPdfFileName = AzureRead(documentActionTempDirectory, extractPdfFileSettings, pageIndex, new OcrText(), null, false, parallelMode);
            }
            catch (Exception ex)
            {
                logger.Append("Exception caught: base message: " + ex.GetBaseException().Message);
                logger.Close();
                ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.Azure, true);    // end Azure exclusive access

                var message = CreateExceptionMessage(extractPdfFileSettings, documentActionTempDirectory, ex.Message);
                if (ex is AzureOrangeException)
                {
                    throw new DontStopQueueException(message, ex);
                }
                throw new Exception(message, ex);
            }

            // In parallel mode the new file name is also recorded as a job result in the temp
            // directory.
            if (parallelMode)
            {
                var finalInfo = new ConvertToSearchableWorker.JobResult(newPdfFileName);
                finalInfo.Write(documentActionTempDirectory);
            }
            return newPdfFileName;    // return file name
        }

        /// <summary>
        /// The model and API versions come from the activity log values that AzureReadInStream
        /// writes after a successful read. Before any such read they show as "not reported".
        /// </summary>
        private static string CreateExceptionMessage(ExtractPdfFileSettings extractPdfFileSettings, string documentActionTempDirectory, string baseMessage)
        {
            ExtractAzureSettings extractAzureSettings = extractPdfFileSettings.PageSettings.ExtractAzureSettings;

            var dict = new ActivityLogNameValueDict(documentActionTempDirectory, ActivityLog.Tag.Azure);
            var nameValueDict = dict.NameValueDict;
            string modelVersion = nameValueDict.ContainsKey(string.Format("{0}", AzureHelper.LogToken.ModelVersion))
                          ? nameValueDict[string.Format("{0}", AzureHelper.LogToken.ModelVersion)]
                          : "not reported";
            string apiVersion = nameValueDict.ContainsKey(string.Format("{0}", AzureHelper.LogToken.ApiVersion))
                          ? nameValueDict[string.Format("{0}", AzureHelper.LogToken.ApiVersion)]
                          : "not reported";
            var message = "Error occurred calling Azure AI Vision: Server URL=[" + extractAzureSettings.ServerSettings.ServerEndpoint
                          + "], Location=[" + extractAzureSettings.ServerSettings.ServerLocation + "], Model Version=[" + modelVersion
                          + "], API Version=[" + apiVersion + "] " + baseMessage;

            return message;
        }

        /// <summary>
        /// Gets a Read result from the setup cache or the service, fills azureText, and optionally
        /// makes a searchable page. It returns that page's file name, or an empty string.
        /// </summary>
        private static string AzureRead(string documentActionTempDirectory, ExtractPdfFileSettings extractPdfFileSettings, int pageIndex, OcrText azureText, OcrInformation azureInformation, bool replaceOriginalPage, bool parallelMode)
        {
            // An empty folder turns AzureLog calls into no-ops.
            string tempLogFileFolder = extractPdfFileSettings.PageSettings.ExtractAzureSettings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;

            var logger = ALogger.GetALogger();
            logger.Append(string.Format("Entering AzureRead: pageIndex: {0}, replaceOriginalPage: {1}", pageIndex, replaceOriginalPage));

            VrsPageProcessing pageProcessing = null;
            ReadResult page = null;

            // CalledFromSetup is true if we are called from the setup, false if called from the action
            bool calledFromSetup = extractPdfFileSettings.CalledFromSetup;

            // if context is Setup, we save intermediate results to facilitate each page being OCR'd only once
            AzureDataKey azureDataKey = null;
            // In setup the cached Read result is keyed by server, model, page list, deskew,
            // rotation and dropout. A change to any of these misses the cache.
            if (calledFromSetup)
            {
                pageProcessing = extractPdfFileSettings.PageProcessing.Length == 0
                    ? new VrsPageProcessing()
                    : extractPdfFileSettings.PageProcessing[0];

                var pageSettingsServerSettings = extractPdfFileSettings.PageSettings.ExtractAzureSettings.ServerSettings;
                azureDataKey = new AzureDataKey()
                {
                    ServerKey = pageSettingsServerSettings.ServerKey,
                    ServerEndpoint = pageSettingsServerSettings.ServerEndpoint,
                    ServerLocation = pageSettingsServerSettings.ServerLocation,
                    ReadModel = pageSettingsServerSettings.ReadModel,
                    PreviewModel = pageSettingsServerSettings.PreviewModel,
                    PageList = extractPdfFileSettings.PageList,
                    Deskew = extractPdfFileSettings.PageSettings.Deskew,
                    AutoRotate = extractPdfFileSettings.PageSettings.AutoRotate,
                    DropOut = extractPdfFileSettings.PageSettings.ExtractAzureSettings.DropOut.DeepCopy()
                };
                var bytes = ExtractData.LoadAzureDataPage(extractPdfFileSettings.BrowseFileName, pageIndex, pageProcessing, azureDataKey);
                if (null != bytes)
                {
                    // Malformed cached JSON deserializes to null, which sends the page to the
                    // service instead.
                    page = DeserializeReadResult(bytes);
                }
            }

            AzureReadSupport azureReadSupport = null;
            // Service path: the page is prepared, with dropout when enabled, then read, and
            // re-read once if it was rotated.
            if (null == page)
            {
                azureReadSupport = new AzureReadSupport()
                {
                    DocumentActionTempDirectory = documentActionTempDirectory,
                    DropoutSettings= extractPdfFileSettings.PageSettings.ExtractAzureSettings.DropOut,
                    OrgPageIndex = pageIndex,
                    OrgPdfFileName = extractPdfFileSettings.PdfFileName,
                    ReplaceOriginalPage = replaceOriginalPage
                };
                if(extractPdfFileSettings.PageSettings.ExtractAzureSettings.DropOut.Enabled)
                {
                    logger.Append("Calling ApplyDropoutSettings");
                    azureReadSupport.ApplyDropoutSettings();
                }
                // The file and page index to send can differ from the original after dropout or
                // rotation has produced a working copy.
                var pageFileInfo = azureReadSupport.GetExtractPageFileInfo();

                logger.Append("Calling AzureReadFile");
                page = AzureReadFile(documentActionTempDirectory, pageFileInfo.FileName, pageFileInfo.PageIndex, extractPdfFileSettings, parallelMode);

                // When the Read result's page angle is outside ±45.5 degrees, the working page is
                // rotated and read again. A rotated page therefore costs two service calls.
                if (extractPdfFileSettings.PageSettings.AutoRotate)
                {
                    var translate = TranslateFromAngle(page.Angle);
                    if (TranslateBoundingBox.None != translate)
                    {
                        AzureLog(tempLogFileFolder, string.Format("Correcting page rotation: {0}", translate));
                        logger.Append("Calling RotatePage");
                        azureReadSupport.RotatePage(translate);

                        pageFileInfo = azureReadSupport.GetExtractPageFileInfo();

                        logger.Append("Calling AzureReadFile again");
                        page = AzureReadFile(documentActionTempDirectory, pageFileInfo.FileName, pageFileInfo.PageIndex, extractPdfFileSettings, parallelMode);
                    }
                }

                // if context is Setup, we save intermediate results to facilitate each page being OCR'd only once
                if (calledFromSetup)
                {
                    // Only a result that came from the service is saved. A cache hit skips this
                    // step.
                    ExtractData.SaveAzureDataPage(extractPdfFileSettings.BrowseFileName, pageIndex, pageProcessing, azureDataKey, SerializeReadResult(page));
                }
            }

            if (null != azureInformation)
            {
                // Marks the statistics as coming from OCR, and writeResultsFile copies this flag
                // when the block has lines.
                azureInformation.Ocr = true;
            }

            logger.Append("Calling FillAzureText");

            ExtractAzureSettings extractAzureSettings = extractPdfFileSettings.PageSettings.ExtractAzureSettings;
            ExtractTextSettings extractTextSettings = new ExtractTextSettings(extractAzureSettings);
            azureText.Text = FillAzureTextPage(documentActionTempDirectory, page, pageIndex, extractPdfFileSettings.PageSettings, extractTextSettings,
                extractPdfFileSettings.RawExtract, azureInformation);

            string newPdfFileName = string.Empty;
            // Without page replacement the searchable page is built from the working copy that was
            // sent. After a cache hit no working copy exists, so the original file and index are
            // used.
            if (extractPdfFileSettings.ConvertToSearchable)
            {
                int actualPageIndex = pageIndex;
                string actualFileName = extractPdfFileSettings.PdfFileName;
                if (!replaceOriginalPage)
                {
                    if (null != azureReadSupport)
                    {
                        var pageFileInfo = azureReadSupport.GetExtractPageFileInfo();
                        actualPageIndex = pageFileInfo.PageIndex;
                        actualFileName = pageFileInfo.FileName;
                    }
                }
                logger.Append("Calling CreateNewSearchablePage");
                try
                {
                    newPdfFileName = new MakeSearchableAzure()
                    {
                        DocumentActionTempDirectory = documentActionTempDirectory,
                        JpegQuality = extractPdfFileSettings.PageSettings.JpegQuality,
                        Page = page,
                        PageIndex = actualPageIndex,
                        PdfFileName = actualFileName
                    }.CreateNewSearchablePage();
                }
                catch (Exception ex)
                {
                    // A write-protected target becomes an orange exception, which the callers turn
                    // into a DontStopQueueException.
                    if (ex.Message.Contains("The media is write protected")
                        || (null != ex.InnerException && ex.InnerException.Message.Contains("The media is write protected")))
                    {
                        throw new AzureOrangeException("The media is write protected", ex);
                    }
                    throw;
                }
            }

            logger.Append("Exiting AzureRead normally");
            return newPdfFileName;
        }

        /// <summary>
        /// Resolves the endpoint and key, then calls AzureReadInStream in a loop that retries
        /// through AzureExceptionHelper and returns the page's ReadResult.
        /// </summary>
        private static ReadResult AzureReadFile(string documentActionTempDirectory, string localFile, int pageIndex, ExtractPdfFileSettings extractPdfFileSettings, bool parallelMode)
        {
            var logger = ALogger.GetALogger();
            logger.Append(string.Format("Entering AzureReadFile: parallelMode: {0}", parallelMode));

            ExtractPdfPageSettings pageSettings = extractPdfFileSettings.PageSettings;

            AzureServerSettings serverSettings = pageSettings.ExtractAzureSettings.ServerSettings;

            string endpoint = string.Empty;
            string apiKey = string.Empty;
            // An explicit endpoint has its trailing slashes trimmed and takes priority. Otherwise
            // the endpoint is built from the location.
            if (!string.IsNullOrEmpty(serverSettings.ServerEndpoint))
            {
                endpoint = serverSettings.ServerEndpoint.TrimEnd('/');
            }
            else if (!string.IsNullOrEmpty(serverSettings.ServerLocation))
            {
                endpoint = "https://" + serverSettings.ServerLocation + ".api.cognitive.microsoft.com";
            }
            if (!string.IsNullOrEmpty(serverSettings.ServerKey))
            {
                apiKey = serverSettings.ServerKey;
            }
            // Missing either value stops the read before any request is made.
            if (string.IsNullOrEmpty(endpoint) || string.IsNullOrEmpty(apiKey))
            {
                throw new Exception(
                    "To use Extraction (Azure AI Vision) to process documents, please enter your company's Subscription ID in the Extract / Text (Azure AI Vision) rules.");
            }

            // The Latest setting sends "latest", and any other setting sends the configured
            // preview model name.
            string modelVersion = serverSettings.ReadModel == EvlaNia.AzureLib.ExtractAzureSetupSettings.ReadModel.Latest
                ? "latest" : serverSettings.PreviewModel;

            var client = new Client(endpoint + "/vision/v3.2/read/analyze?model-version=" + modelVersion, apiKey, serverSettings.Proxy, "The remote server returned error (404) Not Found.");
            // No retries in setup and three otherwise. The count is passed by ref to
            // ExceptionHandler on each failure.
            int retries = extractPdfFileSettings.CalledFromSetup ? 0 : 3;
            var tempLogFileFolder = serverSettings.Log ? documentActionTempDirectory : string.Empty;
            string azureResourceNameForMessage = AzureResourceNameFromEndpoint(endpoint);
            var exceptionHelper = new AzureExceptionHelper
            {
                AzureResourceNameForMessage = azureResourceNameForMessage,
                Client = client,
                DocumentActionTempDirectory = documentActionTempDirectory,
                ParallelMode = parallelMode,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.Vision
            };

            // A holder object, so AzureReadInStream can return the page through a parameter across
            // loop passes.
            var az=new AzureReadResults();
            bool recoveredFromError=false;
            while (true)
            {
                try
                {
                    AzureReadInStream(documentActionTempDirectory, extractPdfFileSettings.CalledFromSetup, pageIndex, client, localFile,
                    pageSettings, azureResourceNameForMessage, az, parallelMode);
                }
                catch (AzureOrangeException ex)
                {
                    AzureLog(tempLogFileFolder, "Orange Exception! " + ex.GetBaseException().Message);
                    throw;
                }
                catch (FatalAzureException ex)
                {
                    AzureLog(tempLogFileFolder, "Fatal Exception! " + ex.GetBaseException().Message);
                    throw;
                }
                catch (Exception ex)
                {
                    // The loop runs again only when ExceptionHandler returns without throwing.
                    exceptionHelper.ExceptionHandler(ex, ref retries);
                    recoveredFromError = true;
                    continue;
                }
                break;
            }
            // The logger is closed here only after a failure was recovered from.
            if (recoveredFromError)
            {
                logger.Append("Successfully resolved error");
                logger.Close();
            }
            return az.Page;
        }

        public static string AzureResourceNameFromEndpoint(string endpoint)
        {
            const string https = "https://";
            if (!endpoint.StartsWith(https, StringComparison.OrdinalIgnoreCase))
            {
                return endpoint;
            }
            endpoint = endpoint.Remove(0, https.Length);
            var endOfFirstPartIndex = endpoint.IndexOf('.');
            if (endOfFirstPartIndex < 0)
            {
                return endpoint;
            }
            return endpoint.Remove(endOfFirstPartIndex);
        }

        /// <summary>
        /// Submits one page and then polls for its result. It writes the model and API versions to
        /// the activity log and stores the first ReadResult in azureReadResults.
        /// </summary>
        private static void AzureReadInStream(string documentActionTempDirectory, bool calledFromSetup, int pageIndex,
            Client client, string localFile, ExtractPdfPageSettings pageSettings, string azureResourceNameForMessage,
           AzureReadResults azureReadResults, bool parallelMode)
        {
            var logger = ALogger.GetALogger();
            logger.Append("Entering AzureReadInStream");


            var extractAzureSettings = pageSettings.ExtractAzureSettings;
            var tempLogFileFolder = extractAzureSettings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;
            var exceptionHelper = new AzureExceptionHelper
            {
                AzureResourceNameForMessage = azureResourceNameForMessage,
                CalledFromSetup = calledFromSetup,
                Client = client,
                DocumentActionTempDirectory = documentActionTempDirectory,
                ParallelMode = parallelMode,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.Vision
            };
            // wait the initial delay, then Get until succeeded, waiting 3 seconds between attempts
            var results = new ReadOperationResult();
            int getResultDelay = extractAzureSettings.ServerSettings.GetResultDelaySeconds;
            AzureLog(tempLogFileFolder, string.Format("Read  initial then Sleep({0} sec)", getResultDelay));
            try
            {
                logger.Append("calling client.Read()");
                // A single-page file is sent, so the result's first ReadResult is this page.
                var pageFileName = GetPageFile(documentActionTempDirectory, localFile, pageIndex);
                client.Read(pageFileName, "application/octet-stream");
            }
            catch (Exception ex)
            {
                // Submission errors are rethrown with the message chosen by CheckException.
                throw new Exception(exceptionHelper.CheckException(ex));
            }
            // The configured initial delay is given to the service before the first poll.
            Thread.Sleep(getResultDelay * 1000);
            while (true)
            {
                try
                {
                    logger.Append("calling client.GetReadResult(), client.OperationLocationUri: " + client.OperationLocationUri);
                    // ExceptionHandlerGetReadResult decides whether a polling error ends the
                    // method by throwing.
                    results = JsonConvert.DeserializeObject<ReadOperationResult>(client.GetReadResult("application/json; charset=UTF-8").PageJsonResponse);
                }
                catch (Exception problem)
                {
                    exceptionHelper.ExceptionHandlerGetReadResult(problem);
                }
                AzureLog(tempLogFileFolder, string.Format("Get   {0}", results.Status));
                // GoodGetReadResult decides from the status string when to stop polling. Any
                // stopping status other than Succeeded is rejected below.
                if (exceptionHelper.GoodGetReadResult(results.Status.ToString()))
                {
                    break;
                }
                AzureLog(tempLogFileFolder, string.Format("Get   {0} then Sleep({1} sec)", results.Status, 3));
                // Polls at a fixed 3-second interval, and this loop has no count limit of its own.
                Thread.Sleep(3000);
            }
            logger.Append("examineResults");
            if (results == null)
            {
                AzureLog(tempLogFileFolder, "Throwing null ReadOperationResult!");
                throw new Exception("null ReadOperationResult!");
            }

            if (OperationStatusCodes.Succeeded != results.Status)
            {
                throw new Exception(string.Format("Azure AI Vision operation unsuccessful: results.Status: {0}", results.Status));
            }
            if (results.AnalyzeResult == null)
            {
                AzureLog(tempLogFileFolder, "Throwing null AnalyzeResult!");
                throw new Exception("null AnalyzeResult!");
            }
            var keyValueList = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(string.Format("{0}", AzureHelper.LogToken.ModelVersion),
                    results.AnalyzeResult.ModelVersion),
                new KeyValuePair<string, string>(string.Format("{0}", AzureHelper.LogToken.ApiVersion),
                    results.AnalyzeResult.Version)
            };
            // These values are what CreateExceptionMessage later reports. They are logged only
            // when the write reports success.
            if (AzureHelper.AzureWriteKeyValueList(documentActionTempDirectory, ActivityLog.Tag.Azure, keyValueList))
            {
                AzureLog(tempLogFileFolder, "Model Version: " + results.AnalyzeResult.ModelVersion
                    + ", API Version: " + results.AnalyzeResult.Version);
            }

            IList<ReadResult> row = results.AnalyzeResult.ReadResults;
            if (row == null)
            {
                AzureLog(tempLogFileFolder, "Throwing null ReadResults list!");
                throw new Exception("null AnalyzeResult.ReadResults list!");
            }
            // Only the first entry is used, matching the single page that GetPageFile submits.
            azureReadResults.Page = row[0];
            return;

        }

        /// <summary>
        /// Lets the Read result leave AzureReadInStream through a parameter that survives the retry
        /// loop in AzureReadFile.
        /// </summary>
        public class AzureReadResults
        {
            public ReadResult Page;
        }

        /// <summary>
        /// For a multi-page file, the requested page is copied into apage.PDF in the temp
        /// directory, overwriting any earlier copy. A single-page file is returned as is, and
        /// pageIndex is then not used.
        /// </summary>
        public static string GetPageFile(string documentActionTempDirectory, string localFile, int pageIndex)
        {
            var pageFileName = localFile;
            using (PdfInfo pdfInfo = new PdfInfo())
            {
                pdfInfo.LoadDocument(localFile);
                if (1 < pdfInfo.Document.Pages.Count)
                {
                    using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
                    {
                        pageFileName = System.IO.Path.Combine(documentActionTempDirectory, "apage.PDF");
                        pdfDocumentProcessor.CreateEmptyDocument(pageFileName);
                        pdfDocumentProcessor.Document.Pages.Add(pdfInfo.Document.Pages[pageIndex]);
                        pdfDocumentProcessor.SaveDocument(pageFileName);
                    }
                }
            }
            return pageFileName;
        }
        /// <summary>
        /// Turns one Read result into a Block in one of three ways: individual words for a raw
        /// extract, whole lines when any line holds Arabic text, or otherwise groups of accepted
        /// words per line.
        /// </summary>
        public static Block FillAzureTextPage(string documentActionTempDirectory, ReadResult page, int pageIndex, ExtractPdfPageSettings pageSettings, ExtractTextSettings extractTextSettings, bool rawExtract, OcrInformation azureInformation)
        {
            var extractAzureSettings = pageSettings.ExtractAzureSettings;
            var builder = new PageTextBuilder
            {
                PageIndex = pageIndex,
                Page = page,
                AzureInformation = azureInformation,
                ExtractAzureSettings = extractAzureSettings
            };
            var tempLogFileFolder = extractAzureSettings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;

            // Read results for PDF input measure pages in inches, so multiplying by 72 gives
            // points. For example, 8.5 by 11 becomes 612 by 792.
            var pageRectanglePt = new SizeF((float)(page.Width * 72), (float)(page.Height * 72));
            builder.ImageSelectionPt = pageSettings.ImageSelection.ImageSelectionPt(pageRectanglePt);
            builder.GroupWords = new WordTextGroup();

            // Arabic text cannot be separated into words, so whole lines are returned when a line holds Arabic text
            Block textContent1 = null;
            if (rawExtract)
            {
                // raw extract returns the individual words, screened by size when the font size is checked
                textContent1 = Pdf.Block(builder.CreateWordListRawExtractEx(true, extractAzureSettings.FontSize), false, null, true);
            }
            else
            {
                var wordGroups1 = new List<WordGroup>();
                // Called for its side effect of filling the AzureInformation statistics. The
                // returned list is empty and discarded.
                builder.CreateWordListRawExtractEx(false, false);

                var hasArabicLine = false;

                // Every line becomes one word group here, but the list is used only when some line
                // contains Arabic text.
                foreach (var azureLine in page.Lines)
                {
                    if (IsArabic(azureLine.Text))
                    {
                        hasArabicLine = true;
                    }
                    var azureWord = new ComputerVision.Word { BoundingBox = azureLine.BoundingBox, Text = azureLine.Text };

                    // we don't have confidence for lines, only words, so the line gets the minimum confidence of its words
                    builder.TranslateBox = TranslateFromAngle(AngleOfLine(azureLine));
                    // The line box is inflated like a word box. The font size it returns is not
                    // used on this path.
                    InflatedRect(azureWord, builder.TranslateBox, out var lineRectanglePt, out var wordFontSize);
                    var confidence = 100;
                    // The line takes the lowest word confidence. For example, words at 0.98 and
                    // 0.874 give 98 and 87, so the line gets 87.
                    foreach (var azureWord1 in azureLine.Words)
                    {
                        confidence = Math.Min(RoundToInt(100 * azureWord1.Confidence), confidence);
                    }

                    wordGroups1.Add(new WordGroup(azureLine.Text,
                        new TextSourceInfo
                        {
                            PageIndex = pageIndex,
                            RectanglePt = lineRectanglePt,
                            ReadTextType = TextTypeOfLine(azureLine, tempLogFileFolder),
                            Confidence = confidence
                        }, 0f));
                }

                if (hasArabicLine)
                {
                    textContent1 = Pdf.Block(wordGroups1, false, null, false);
                }
            }

            Block textContent2 = textContent1;

            if (null == textContent2)
            {
                var wordGroups3 = new List<WordGroup>();

                // azure doesn't always give the correct individual characters sizes, so we need to look at the entire line when sizing the characters.  
                bool createWordList1 = extractAzureSettings.FontSize && (ExtractAzureSetupSettings.Matching.Line == extractAzureSettings.FontMatching);
                // The raw word list is built only for line-level font matching, where it supplies
                // the heights that IsLineWordSizeAcceptable checks.
                var rawWordList = builder.CreateWordListRawExtractEx(createWordList1, false);

                // Word-level matching rejects individual words by size. Word-group matching is
                // applied later, in ConditionallyAddGroupWords.
                bool createWordList = extractAzureSettings.FontSize && extractAzureSettings.FontMatching == ExtractAzureSetupSettings.Matching.Word;
                foreach (var line in page.Lines)
                {
                    builder.TextType = TextTypeOfLine(line, tempLogFileFolder);

                    // Only barcode lines carry extra type information, namely the style kind.
                    builder.TextTypeInfo = TextSourceInfo.TextType.Barcode == builder.TextType
                        ? line.Appearance.Style.Kind : string.Empty;

                    // A Printed setting skips handwritten lines, and a Written setting skips
                    // printed lines. Barcode lines pass under both.
                    if (ExtractAzureSetupSettings.TextType.Printed == extractAzureSettings.ReadTextType
                        && TextSourceInfo.TextType.Written == builder.TextType) continue;

                    if (ExtractAzureSetupSettings.TextType.Written == extractAzureSettings.ReadTextType
                        && TextSourceInfo.TextType.Printed == builder.TextType) continue;

                    // The confidence is reset per line but not after each emitted group. A later
                    // group in the same line therefore carries the minimum across the line so far.
                    int confidence = 100;
                    builder.TranslateBox = TranslateFromAngle(AngleOfLine(line));

                    foreach (var azureWord in line.Words)
                    {
                        // A word is rejected when its size is out of range under word matching,
                        // its confidence is below ConfidenceLevel, or its rectangle misses the
                        // image selection.
                        InflatedRect(azureWord, builder.TranslateBox, out var wordRectanglePt, out var wordFontSize);
                        int wordConfidence = RoundToInt(100 * azureWord.Confidence);

                        // a word that is rejected ends the current word group
                        if ((createWordList && (wordFontSize < extractAzureSettings.FontSizeMinimum || wordFontSize > extractAzureSettings.FontSizeMaximum))
                            || wordConfidence < extractAzureSettings.ConfidenceLevel
                            || !wordRectanglePt.IntersectsWith(builder.ImageSelectionPt))
                        {
                            // A rejected word flushes the words gathered before it as one group,
                            // so text on either side of it is not joined.
                            builder.ConditionallyAddGroupWords(confidence, wordGroups3);
                        }
                        else
                        {
                            confidence = Math.Min(wordConfidence, confidence);
                            builder.GroupWords.Add(new WordText(azureWord.Text, wordRectanglePt, wordFontSize));
                        }
                    }
                    // Flushes the last group of the line, so groups never span lines.
                    builder.ConditionallyAddGroupWords(confidence, wordGroups3);
                }

                // The flip flag is set when the whole page reads upside down. Text-layer settings
                // are passed only when extractTextSettings is present.
                var textContent3 = Pdf.Block(wordGroups3, TranslateBoundingBox.Flip180 == TranslateFromAngle(page.Angle), extractTextSettings == null
                    ? null : new TextLayerExtractSettings(extractTextSettings), false);
                // Under line matching, whole lines are kept or dropped according to the raw word
                // heights they overlap.
                if (createWordList1)
                {
                    var screenedContent = new Block();
                    foreach (var textLine in textContent3.Lines.Where(l => IsLineWordSizeAcceptable(l, rawWordList, extractAzureSettings)))
                    {
                        screenedContent.AddLine(textLine);
                    }
                    textContent3 = screenedContent;
                }
                textContent2 = textContent3;
            }

            
            return textContent2;
        }// FillAzureTextPage

        /// <summary>
        /// None maps to LeftToRight, Flip180 to RightToLeft, Right270 to BottomToTop, and Right90
        /// to TopToBottom.
        /// </summary>
        public static EvlaNia.Controls.Orientation OrientationFrom(TranslateBoundingBox translateBox)
        {
            return TranslateBoundingBox.None == translateBox ? EvlaNia.Controls.Orientation.LeftToRight
                : TranslateBoundingBox.Flip180 == translateBox ? EvlaNia.Controls.Orientation.RightToLeft
                : TranslateBoundingBox.Right270 == translateBox ? EvlaNia.Controls.Orientation.BottomToTop : EvlaNia.Controls.Orientation.TopToBottom;
        }

        /// <summary>
        /// True as soon as any character lies in 0x0627 to 0x0649 inclusive.
        /// </summary>
        private static bool IsArabic(string text)
        {
            var charArray = text.ToCharArray();
            foreach (char c in charArray)
            {
                if (c >= 0x0627 && c <= 0x0649)
                {
                    // Arabic characters
                    return true;
                }
            }

            return false;
        }
        private static double AngleOfLine(ComputerVision.Line line)
        {
            return AngleOfBox(line.BoundingBox);
        }

        /// <summary>
        /// The angle runs from the box's first corner to its second, in degrees. For example,
        /// corners (0,0) and (1,1) give 45, and (1,0) and (0,0) give 180.
        /// </summary>
        public static double AngleOfBox(IList<double?> box)
        {
            double? width = box[2] - box[0];
            double? height = box[3] - box[1];
            return Math.Atan2((double)height, (double)width) * 180.0 / Math.PI;
        }

        /// <summary>
        /// Below 45.5 degrees in magnitude is None and above 135.5 is Flip180. In between, the sign
        /// chooses: 30 gives None, 90 gives Right90, -90 gives Right270, and -170 gives Flip180.
        /// </summary>
        public static TranslateBoundingBox TranslateFromAngle(double angle)
        {
            var absAngle = Math.Abs(angle);
            return absAngle < 45.5 ? TranslateBoundingBox.None : absAngle > 135.5 ? TranslateBoundingBox.Flip180 : angle > 0.0 ? TranslateBoundingBox.Right90 : TranslateBoundingBox.Right270;
        }

        /// <summary>
        /// Only JSON errors are caught and turned into null. Other exceptions still propagate.
        /// </summary>
        private static ReadResult DeserializeReadResult(byte[] bytes)
        {
            try
            {
                return JsonConvert.DeserializeObject<ReadResult>(Encoding.UTF8.GetString(bytes));
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static byte[] SerializeReadResult(ReadResult result)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
        }

        /// <summary>
        /// The style name "handwriting" maps to Written and "barcode" to Barcode, and any other
        /// name to Printed. A missing style is logged and treated as Printed.
        /// </summary>
        private static TextSourceInfo.TextType TextTypeOfLine(ComputerVision.Line line, string tempLogFileFolder = "")
        {
            TextSourceInfo.TextType textSourceInfoTextType = TextSourceInfo.TextType.Printed;
            var textTypeOfLineFound = false;
            var styleName = line?.Appearance?.Style?.Name;
            if (null != styleName)
            {
                textTypeOfLineFound = true;
                textSourceInfoTextType = HandWriting == styleName ? TextSourceInfo.TextType.Written : Barcode == styleName ? TextSourceInfo.TextType.Barcode : TextSourceInfo.TextType.Printed;
            }

            if (!textTypeOfLineFound)
            {
                var lineText = string.IsNullOrEmpty(line?.Text) ? "no text available" : line.Text;
                AzureLog(tempLogFileFolder, "Warning: Unable to get line style name, assuming Printed, text of line: <" + lineText + ">");
            }
            return textSourceInfoTextType;
        }

        /// <summary>
        /// Writes to the Azure activity log only when a folder is given. An empty folder means
        /// logging is off.
        /// </summary>
        private static void AzureLog(string tempLogFileFolder, string logTextLine)
        {
            if (!string.IsNullOrEmpty(tempLogFileFolder))
            {
                ActivityLog.Append(tempLogFileFolder, ActivityLog.Tag.Azure, logTextLine, true);
            }
        }

        /// <summary>
        /// A line fails when any overlapping raw word is taller than the maximum, and it needs at
        /// least one height in range. For example, with a range of 8 to 14, heights [6,10] pass,
        /// [10,16] fail and [6] fails.
        /// </summary>
        private static bool IsLineWordSizeAcceptable(EvlaNia.Text.Line line, List<WordGroup> rawWordList, ExtractAzureSettings extractAzureSettings)
        {
            var foundInRange = false;
            foreach (var wordGroup in line.WordGroups)
            {
                var heights = GetIntersectingWordHeights(rawWordList, wordGroup.SourceInfo.RectanglePt);
                foreach (var height in heights)
                {
                    if (height > extractAzureSettings.FontSizeMaximum)
                    {
                        return false;
                    }
                    if (height >= extractAzureSettings.FontSizeMinimum && height <= extractAzureSettings.FontSizeMaximum)
                    {
                        foundInRange = true;
                    }
                }
            }
            return foundInRange;
        }

        /// <summary>
        /// Heights are rounded to whole points before they are compared with the integer limits.
        /// </summary>
        private static List<int> GetIntersectingWordHeights(List<WordGroup> rawWordList, RectangleF wordGroupRectangle)
        {
            var list = (from   word in rawWordList.Cast<WordGroup>()
                        let rectangle = word.SourceInfo.RectanglePt
                        where rectangle.IntersectsWith(wordGroupRectangle)
                        select RoundToInt(word.HeightPt)).ToList();
            return list;
        }

        /// <summary>
        /// Adds 0.5 and truncates. For example, 87.5 becomes 88 and 87.4 becomes 87, which is
        /// correct rounding for the non-negative values used here.
        /// </summary>
        private static int RoundToInt(double doubleInput)
        {
            return (int)(doubleInput + 0.5);
        }

        /// <summary>
        /// Applies only to word-group matching, using the same rule as for lines: any word over the
        /// maximum fails the group, and at least one word must be in range.
        /// </summary>
        private static bool IsWordGroupSizeAcceptable(ExtractAzureSettings extractAzureSettings, WordTextGroup groupWords)
        {
            // if not checking fonts, then return true
            if (!extractAzureSettings.FontSize || ExtractAzureSetupSettings.Matching.WordGroup != extractAzureSettings.FontMatching)
            {
                return true;
            }
            var foundInRange = false;
            foreach (var wordText in groupWords.WordTexts)
            {
                if (wordText.FontSize > extractAzureSettings.FontSizeMaximum)
                {
                    return false;
                }
                if (wordText.FontSize >= extractAzureSettings.FontSizeMinimum
                    && wordText.FontSize <= extractAzureSettings.FontSizeMaximum)
                {
                    foundInRange = true;
                }
            }
            return foundInRange;
        }

        // The word rectangle is inflated by 12% across the text direction to include the part below the baseline;
        // the font size is taken from the uninflated size.
        public static void InflatedRect(ComputerVision.Word word, TranslateBoundingBox translate, out RectangleF wordRectanglePt, out int wordFontSize)
        {
            // For example, a horizontal height of 10 becomes 11.2, y moves up by 0.6, and the font
            // size is (int)(11.2/1.12+0.5), which is 10. Vertical text is widened instead.
            float x, y, width, height;
            RectangleOfWord(word, translate, out x, out y, out width, out height);
            if (TranslateBoundingBox.Right90 == translate || TranslateBoundingBox.Right270 == translate)
            {
                var newWidth = width*1.12f;
                x -= 0.5f * (newWidth - width);
                width = newWidth;
                wordFontSize = (int)(width / 1.12f + 0.5f);
            }
            else
            {
                var newHeight = height * 1.12f;
                y -= 0.5f * (newHeight - height);
                height = newHeight;
                wordFontSize = (int)(height / 1.12f + 0.5f);
            }
            wordRectanglePt = new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Picks three corners of the eight-value box for the given orientation, namely the origin,
        /// the end along the text and the corner below the origin. It then converts inches to
        /// points.
        /// </summary>
        public static void RectangleOfWord(ComputerVision.Word word, TranslateBoundingBox translate, out float x, out float y, out float width, out float height)
        {
            PointF v0 = new PointF((float)word.BoundingBox[0], (float)word.BoundingBox[1]);
            PointF v2 = new PointF((float)word.BoundingBox[2], (float)word.BoundingBox[3]);
            PointF v6 = new PointF((float)word.BoundingBox[6], (float)word.BoundingBox[7]);
            if (translate == TranslateBoundingBox.Flip180)
            {
                v0 = new PointF((float)word.BoundingBox[4], (float)word.BoundingBox[5]);
                v2 = new PointF((float)word.BoundingBox[6], (float)word.BoundingBox[7]);
                v6 = new PointF((float)word.BoundingBox[2], (float)word.BoundingBox[3]);
            }
            else if (translate == TranslateBoundingBox.Right90)
            {
                v0 = new PointF((float)word.BoundingBox[6], (float)word.BoundingBox[7]);
                v2 = new PointF((float)word.BoundingBox[0], (float)word.BoundingBox[1]);
                v6 = new PointF((float)word.BoundingBox[4], (float)word.BoundingBox[5]);
            }
            else if (translate == TranslateBoundingBox.Right270)
            {
                v0 = new PointF((float)word.BoundingBox[2], (float)word.BoundingBox[3]);
                v2 = new PointF((float)word.BoundingBox[4], (float)word.BoundingBox[5]);
                v6 = new PointF((float)word.BoundingBox[0], (float)word.BoundingBox[1]);
            }
            // For example, an unrotated box with corners (1,1), (2,1) and (1,1.2) gives x 72, y
            // 72, width 72 and height 14.4.
            x = v0.X * 72.0f;
            y = v0.Y * 72.0f;
            width = (v2.X - v0.X) * 72.0f;
            height = (v6.Y - v0.Y) * 72.0f;
        }
        /// <summary>
        /// Writes one line per exception in the inner chain. For example, an outer A with inner B
        /// gives "Error:" then a tab and A, then "Trace:1" then a tab and B.
        /// </summary>
        public static string ExceptionMessages(Exception exc)
        {
            using (var writer = new StringWriter())
            {
                if (null != exc)
                {
                    WriteExceptionMessage(writer, exc, 0);
                }
                return writer.ToString();
            }
        }

        private static void WriteExceptionMessage(StringWriter writer, Exception exc, int innerLevel)
        {

            if (null != exc)
            {
                // Every prefix is cut or padded to 11 characters, so messages line up. For
                // example, level 10 becomes "Trace:10   ".
                string prefix = 0 == innerLevel ? "Error:     " : string.Format("Trace:{0}    ", innerLevel).Substring(0, 11); 
                writer.WriteLine(prefix + "\t" + exc.Message);
                WriteExceptionMessage(writer, exc.InnerException, ++innerLevel);
            }
        }

        /// <summary>
        /// Returns cached text, or null when the page must be read. When statistics are wanted,
        /// cached text counts only together with cached statistics, and those replace the caller's
        /// azureInformation.
        /// </summary>
        private static EvlaNia.OcrLib.OcrText loadPageSettings(int pageIndex, EvlaNia.Document.VrsPageProcessing pageProcessing, out bool saveAzureText, ref bool saveAzureInformation, ExtractPdfFileSettings extractPdfFileSettings, ref OcrInformation azureInformation, ExtractPdfPageSettings pageSettings)
        {
            var azureText = ExtractData.LoadTextPage(extractPdfFileSettings.BrowseFileName, pageIndex, pageProcessing, pageSettings);
            saveAzureText = null == azureText;
            if (extractPdfFileSettings.SaveAzureInformation)
            {
                if (saveAzureText)
                {
                    saveAzureInformation = true;
                }
                else
                {
                    var ocrInformation = ExtractData.LoadOcrInfoPage(extractPdfFileSettings.BrowseFileName, pageIndex, pageProcessing, pageSettings);
                    saveAzureInformation = null == ocrInformation;
                    // With text cached but statistics missing, the page is read again. Only the
                    // statistics are then saved, because saveAzureText stays false.
                    if (saveAzureInformation)
                    {
                        azureText = null;
                    }
                    else
                    {
                        azureInformation = ocrInformation;
                    }
                }
            }
            return azureText;
        }

        private static void writeResultsFile(Block block, string resultsFileName, OcrInformation azureInformation)
        {
            // Ocr defaults to true. Statistics are copied only when they exist and the block has
            // lines, and the file is written even for an empty block.
            var ai = new AzureInformation { Ocr = true };
            if ((null != azureInformation) && (0 < block.LineCount))
            {
                ai.Ocr = azureInformation.Ocr;
                ai.MaximumCharacterSize = azureInformation.MaximumCharacterSize;
                ai.MinimumCharacterSize = azureInformation.MinimumCharacterSize;
                ai.MinimumConfidence = azureInformation.MinimumConfidence;
            }

            var azureContent = new AzureText { Text = block, AzureInformation = ai };
            TextSerializer.ToFile(azureContent, resultsFileName);
        }

        /// <summary>
        /// Writes back only what loadPageSettings found missing from the cache.
        /// </summary>
        private static void savePageSettings(bool saveAzureText, int pageIndex, VrsPageProcessing pageProcessing, OcrText azureText, bool saveAzureInformation, ExtractPdfFileSettings extractPdfFileSettings, OcrInformation azureInformation, ExtractPdfPageSettings pageSettings)
        {
            if (saveAzureText)
            {
                ExtractData.SaveTextPage(extractPdfFileSettings.BrowseFileName, pageIndex, pageProcessing, pageSettings, azureText);
            }
            if (saveAzureInformation)
            {
                ExtractData.SaveOcrInfoPage(extractPdfFileSettings.BrowseFileName, pageIndex, pageProcessing, pageSettings, azureInformation);
            }
        }

        /// <summary>
        /// Mutable state shared across one FillAzureTextPage call. TranslateBox and TextType are
        /// reset per line, and GroupWords holds the current run of accepted words.
        /// </summary>
        private sealed class PageTextBuilder
        {
            public ExtractAzureSettings ExtractAzureSettings;
            public WordTextGroup GroupWords;
            public TranslateBoundingBox TranslateBox;
            public int PageIndex;
            public TextSourceInfo.TextType TextType;
            public string TextTypeInfo;
            public ReadResult Page;
            public RectangleF ImageSelectionPt;
            public OcrInformation AzureInformation;

            /// <summary>
            /// Does nothing while the group is empty. A group that fails the size check is dropped,
            /// but it is still cleared so the next group starts fresh.
            /// </summary>
            public void ConditionallyAddGroupWords(int confidence, List<WordGroup> wordGroups)
            {
                if (GroupWords.GetCount() > 0)
                {
                    if (IsWordGroupSizeAcceptable(ExtractAzureSettings, GroupWords))
                    {
                        wordGroups.Add(new WordGroup(GroupWords.ToString(TranslateBox),
                            new TextSourceInfo 
                            { 
                                PageIndex = PageIndex, 
                                RectanglePt = GroupWords.GetRectangleF(), 
                                Orientation = OrientationFrom(TranslateBox),
                                ReadTextType = TextType,
                                TextTypeInfo = TextTypeInfo,
                                Confidence = confidence
                            }, 0f));
                    }
                    GroupWords.Clear();
                }
            }

            // analyzes the page for minimum confidence and minimum and maximum character heights, and optionally lists the words
            public List<WordGroup> CreateWordListRawExtractEx(bool createWordList, bool screenRawWordListBySize = false)
            {
                // Starting sentinels. When no word qualifies, the statistics stay at 100, 1000 and
                // 0.
                var minimumConfidenceValue = 100;
                var minimumCharacterHeight = 1000;
                var maximumCharacterHeight = 0;

                var wordGroupsList = new List<WordGroup>();

                foreach (var azureLine in Page.Lines)
                {
                    // Overwrites the builder's TextType and TranslateBox, so FillAzureTextPage
                    // sets them again for each line after calling this method.
                    TextType = TextTypeOfLine(azureLine, "");
                    if (ExtractAzureSetupSettings.TextType.Printed == ExtractAzureSettings.ReadTextType
                        && TextSourceInfo.TextType.Written == TextType) continue;

                    if (ExtractAzureSetupSettings.TextType.Written == ExtractAzureSettings.ReadTextType
                        && TextSourceInfo.TextType.Printed == TextType) continue;

                    TranslateBox = TranslateFromAngle(AngleOfLine(azureLine));

                    foreach (var azureWord in azureLine.Words)
                    {
                        var confidence = RoundToInt(100*azureWord.Confidence);
                        // avoid low confidence words
                        if (confidence < ExtractAzureSettings.ConfidenceLevel) continue;

                        InflatedRect(azureWord, TranslateBox, out var wordRectanglePt, out var wordFontSize);

                        // only words within the image selection are used
                        if (!wordRectanglePt.IntersectsWith(ImageSelectionPt)) continue;

                        var fitMatch = wordFontSize >= ExtractAzureSettings.FontSizeMinimum && wordFontSize <= ExtractAzureSettings.FontSizeMaximum;

                        // Statistics count only words that pass confidence and selection, and that
                        // fit the size range whenever FontSize is set.
                        if (null != AzureInformation 
                            && (!ExtractAzureSettings.FontSize || fitMatch))
                        {
                            minimumConfidenceValue = Math.Min(confidence, minimumConfidenceValue);
                            minimumCharacterHeight = Math.Min(wordFontSize, minimumCharacterHeight);
                            maximumCharacterHeight = Math.Max(wordFontSize, maximumCharacterHeight);
                        }
                        // The size screen applies only when the caller asks for it. Otherwise
                        // every word that passes confidence and selection is listed.
                        if (createWordList
                            && (!screenRawWordListBySize || fitMatch))
                        {
                            wordGroupsList.Add(new WordGroup(azureWord.Text, new TextSourceInfo
                                {
                                    PageIndex = PageIndex,
                                    RectanglePt = wordRectanglePt,
                                    ReadTextType = TextType,
                                    Confidence = confidence
                                    
                                }, 0f));
                        }
                    }
                }
                // The statistics object is updated in place, and callers read it later through
                // writeResultsFile.
                if (null != AzureInformation)
                {
                    AzureInformation.MinimumConfidence = minimumConfidenceValue;
                    AzureInformation.MinimumCharacterSize = minimumCharacterHeight;
                    AzureInformation.MaximumCharacterSize = maximumCharacterHeight;
                }
                return wordGroupsList;
            }
        }

        #endregion
    }

}
