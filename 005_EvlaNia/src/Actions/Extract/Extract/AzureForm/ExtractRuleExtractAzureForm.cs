/*
 * Holds the Azure extract rule's settings, its versioned serialization and the run path for one
 * document. Apply checks licenses and the apply condition, takes the first disk file and evaluates
 * the page list. With the Read model, the local extractor may handle the pages; otherwise
 * ExtractRuleExtractText runs first, and Text writes a job file and runs MS_Organize.exe. The
 * static Text overloads read such a job and run FormRec. After the run, Apply marks rotated pages,
 * saves processed pages in setup, and merges the field population file into the document's field
 * values.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Activation;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm.Classifier;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.AzureLib;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    /// <summary>
    /// Extract Rule consisting of running the Azure AI Document Intelligence AI engine to extract the text from a PDF.
    /// </summary>
    public partial class ExtractRuleExtractAzureForm : IExtractRuleExtract
    {
        /// <summary>
        /// The action label
        /// </summary>
        public static string ActionLabel = "Extract Text (Azure AI Document Intelligence)";
        private const bool EmergencyTrace = true;
        /// <summary>
        /// The extract azure
        /// </summary>
        public ExtractAzureForm ExtractAzureForm = new ExtractAzureForm();
        /// <summary>
        /// The extract azure form setup settings
        /// </summary>
        public ExtractAzureFormSetupSettings ExtractAzureFormSetupSettings = new ExtractAzureFormSetupSettings();
        /// <summary>
        /// The master form
        /// </summary>
        public AzureMasterForm MasterForm = new AzureMasterForm();
        /// <summary>
        /// The master processing
        /// </summary>
        public bool MasterProcessing;
        /// <summary>
        /// The save azure information
        /// </summary>
        public bool SaveAzureInformation;
        /// <summary>
        /// The azure information
        /// </summary>
        public Azure.AzureInformation AzureInformation;
        /// <summary>
        /// The browse file name
        /// </summary>
        public string BrowseFileName = string.Empty;
        /// <summary>
        /// The caller context
        /// </summary>
        public AzureFormContext CallerContext = new AzureFormContext { Caller = AzureFormContext.CallerId.ExtractRuleExtractAzureForm };

        /// <summary>
        /// The field population file name
        /// </summary>
        static readonly string FieldPopulationFileName = "FieldPopulation.json.txt";

        /// <summary>
        /// New rules default to enabled, an empty page list, and both deskew and auto-rotate on.
        /// </summary>
        public ExtractRuleExtractAzureForm()
        {
            Enabled = true;
            Description = string.Empty;
            ExtractAzureForm.PageList = string.Empty;
            ExtractAzureForm.Deskew = true;
            ExtractAzureForm.AutoRotate = true;
        }

        /// <summary>
        /// Every trace line from this class goes out under the AzureForm activity-log tag.
        /// </summary>
        private static void AzureLog(string folder, string text)
        {
            AzureHelper.AzureLog(folder, ActivityLog.Tag.AzureForm, text);
        }

        /// <summary>
        /// Version 0 has no CallerContext and keeps the default extract-rule caller. Version 1 adds
        /// CallerContext. Version 2 adds MasterForm before it and upgrades the field mapping to the
        /// Dynamic1 form, using the saved read model. Unknown versions throw.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var serializerVersion = reader.ReadInt32();
            switch (serializerVersion)
            {
                case 0:
                    return new ExtractRuleExtractAzureForm
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ExtractAzureForm = reader.Read<ExtractAzureForm>(),
                        ExtractAzureFormSetupSettings = reader.Read<ExtractAzureFormSetupSettings>()
                    };
                case 1:
                    return new ExtractRuleExtractAzureForm
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ExtractAzureForm = reader.Read<ExtractAzureForm>(),
                        ExtractAzureFormSetupSettings = reader.Read<ExtractAzureFormSetupSettings>(),
                        CallerContext = reader.Read<AzureFormContext>()
                    };
                case 2:
                    var rule = new ExtractRuleExtractAzureForm
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ExtractAzureForm = reader.Read<ExtractAzureForm>(),
                        ExtractAzureFormSetupSettings = reader.Read<ExtractAzureFormSetupSettings>(),
                        MasterForm = reader.Read<AzureMasterForm>(),
                        CallerContext = reader.Read<AzureFormContext>()
                    };
                    if (!rule.ExtractAzureForm.IsFieldMappingDynamic1())
                    {
                        rule.ExtractAzureForm.ConvertToDynamic1(rule.ExtractAzureFormSetupSettings.ServerSettings.ReadModel);
                    }

                    return rule;
                default:
                    throw new DeserializeException(GetType(), serializerVersion);
            }
        }

        /// <summary>
        /// Always writes version 2, in the field order that case 2 of Deserialize reads.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(2);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(ExtractAzureForm);
            writer.Write(ExtractAzureFormSetupSettings);
            writer.Write(MasterForm);
            writer.Write(CallerContext);
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (var setupDialog = new ExtractRuleExtractAzureFormSetupDialog(appSettings, this, ruleNumber, serverInfo, workflowId, passwords, fitTypes, pageSize, jpegQuality, fields, extract, pageIndex))
            {
                return System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog(parent);
            }
        }

        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            // Licenses are checked only outside setup. Custom extractor and classifier models each
            // need one additional license.
            if (!setup)
            {
                licenseInfo.RequiresLicense(LicenseInfo.MsModule.ExtractionAzureFr);
                string readModel = ExtractAzureFormSetupSettings.ServerSettings.ReadModel;
                if (ExtractorModelsList.IsMarkedCustomExtractor(readModel))
                {
                    licenseInfo.RequiresLicense(LicenseInfo.MsModule.AzureCustomExtraction);
                }
                else if (ClassifierModelsList.IsMarkedClassifierId(readModel))
                {
                    licenseInfo.RequiresLicense(LicenseInfo.MsModule.AzureClassification);
                }
            }

            // Reset on every run, so information from a previous document does not carry over.
            AzureInformation = SaveAzureInformation ? new Azure.AzureInformation() : null;
            // A document without disk files is left untouched.
            if (0 == document.DiskDocument.DiskFiles.Length)
            {
                return;
            }

            if (!ExtractAzureForm.ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo))
            {
                return;
            }

            // Only the first disk file is processed.
            DiskFile diskFile = document.DiskDocument.DiskFiles[0];
            string pdfFileName = Path.Combine(documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName);
            // The write time is compared after the run. A change means the PDF was rewritten, and
            // its format is then detected again.
            DateTime lastWriteTime = new FileInfo(pdfFileName).LastWriteTime;
            Apply(diskFile, pdfFileName, log, db, serverInfo, licenseInfo, setup, extract, separatePageInfo, documentDirectories, document);
            if (new FileInfo(pdfFileName).LastWriteTime != lastWriteTime)
            {
                PdfType pdfType = PdfFile.Type(documentDirectories.DocumentActionTempDirectory, document.StringId, pdfFileName);
                // Image and ImageWithText map directly, Text, AcroForm and Xfa all count as Text,
                // and anything else is Unknown.
                document.PdfFormat = PdfType.Image == pdfType ? ImageFileFormat.PdfFormat.Image
                    : PdfType.ImageWithText == pdfType ? ImageFileFormat.PdfFormat.ImageWithText
                    : PdfType.Text == pdfType || PdfType.AcroForm == pdfType || PdfType.Xfa == pdfType ? ImageFileFormat.PdfFormat.Text
                    : ImageFileFormat.PdfFormat.Unknown;
            }
        }

        private void Apply(DiskFile file, string pdfFileName, Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            int pageCount = file.ProcessedPageCount;
            string pageListEval = "";
            try
            {
                // PageList holds an expression resolved against the document's field values; any
                // failure leaves the list empty.
                if (!string.IsNullOrEmpty(ExtractAzureForm.PageList))
                {
                    pageListEval = document.FieldValues.GetValue(ExtractAzureForm.PageList);
                }
            }
            catch
            {
            }

            // Outside extract mode only the current separation page is used, as a one-based
            // number: PageIndex 4 gives "5".
            string pageList = extract ? pageListEval : (separatePageInfo.PageIndex + 1).ToString();
            List<int> evaluatedPageIndexes = NumberList.Evaluate(pageList, pageCount).ToList();
            // If no pages are selected, the method returns before any Azure work.
            if (0 >= evaluatedPageIndexes.Count)
            {
                return;
            }

            var localExtractor = new AzureFormLocalExtractor
            {
                PageCount = pageCount,
                PageListEval = pageListEval,
                PdfFileName = pdfFileName,
                Log = log,
                DbManager = db,
                ServerInfo = serverInfo,
                LicenseInfo = licenseInfo,
                Setup = setup,
                Extract = extract,
                SeparatePageInfo = separatePageInfo,
                DocumentDirectories = documentDirectories,
                Document = document
            };
            // With the Read model, and with text-based or searchable processing switched off, the
            // local extractor may handle the pages itself. If it returns true, Azure is not
            // called.
            if (AzureForm.GetEnumDescription(AzureForm.FormModel.Read) == ExtractAzureFormSetupSettings.ServerSettings.ReadModel)
            {
                if (!ExtractAzureFormSetupSettings.ProcessTextBased || !ExtractAzureFormSetupSettings.ProcessSearchable)
                {
                    if (localExtractor.ExtractText(this))
                    {
                        return;
                    }
                }
            }

            // ExtractRuleExtractText runs first on the pages that GetPageIndexesAzure returns,
            // licensed as plain extraction.
            List<int> pageIndexes = localExtractor.GetPageIndexesAzure();
            new ExtractRuleExtractText(this)
            {
                BrowseFileName = BrowseFileName,
                MasterProcessing = MasterProcessing,
                PageList = AzureFormLocalExtractor.ToPageListString(pageIndexes)
            }.Apply(log, db, serverInfo, new LicenseInfo(licenseInfo, LicenseInfo.MsModule.Extraction), setup, extract, separatePageInfo, documentDirectories, document);

            AzureResourceSettings resource = ExtractAzureFormSetupSettings.ServerSettings.ResourceSettings();
            if (resource.Log)
            {
                // The activity log is opened only when the resource has logging on. It is closed
                // after master processing, or here in extract mode.
                ActivityLog.Open(documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.AzureForm, db.ModuleId, "AzureForm", "AzureForm API", false);
            }

            var pagesToSave = new List<int>();
            // In setup, pages whose processed copy cannot be loaded from the browse file are
            // collected, and saved after the run.
            if (setup && !MasterProcessing)
            {
                if (ExtractAzureForm.Deskew || ExtractAzureForm.AutoRotate)
                {
                    foreach (int pageIndex in pageIndexes)
                    {
                        var pageProcessing = new VrsPageProcessing { Deskewed = ExtractAzureForm.Deskew, Rotated = ExtractAzureForm.AutoRotate };
                        if (!ExtractData.LoadPdfPage(BrowseFileName, pdfFileName, pageIndex, pageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory))
                        {
                            pagesToSave.Add(pageIndex);
                        }
                    }
                }
            }

            // Runs the worker process. The returned text is not used here, but the call sets
            // AzureInformation.
            Text(resource, db.ModuleId, setup, pdfFileName, documentDirectories, document, AzureFormLocalExtractor.ToPageListString(pageIndexes));
            // Master processing stops after the worker, with no rotation marks, page saves or
            // field merge.
            if (MasterProcessing)
            {
                ActivityLog.Close(documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
                return;
            }

            if (ExtractAzureForm.AutoRotate)
            {
                foreach (int pageIndex in pageIndexes)
                {
                    // Indexes outside 0 to pageCount-1 are ignored; for 3 pages, index 3 is
                    // skipped.
                    if (pageIndex.IsWithin(0, pageCount - 1))
                    {
                        document.PageIsRotated(pageIndex);
                    }
                }
            }

            if (setup && 0 < pagesToSave.Count)
            {
                ExtractData.SavePdfPages(BrowseFileName, pdfFileName, pagesToSave.ToArray(), document.PageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);
            }

            // Only the rule acting as its own caller reads the file that WriteFieldPopulationFile
            // wrote.
            if (AzureFormContext.CallerId.ExtractRuleExtractAzureForm == CallerContext.Caller)
            {
                using (var reader = new TextDeserializer(Path.Combine(documentDirectories.DocumentActionTempDirectory, FieldPopulationFileName)))
                {
                    var fieldPopulation = reader.Read<AzureFormFieldPopulation>();
                    foreach (string fieldId in fieldPopulation.Keys)
                    {
                        // MergeAzureText decides whether a field takes part and supplies its
                        // value.
                        if (localExtractor.MergeAzureText(fieldId, fieldPopulation, out Block azureValue))
                        {
                            // A non-empty value replaces the field when Overwrite is on, and an
                            // empty value replaces (clears) it when ClearIfBlank is on. Otherwise
                            // the Azure lines are appended to the existing value, so existing "A"
                            // plus Azure "B" gives lines "A" and "B".
                            bool replace = 0 < azureValue.LineCount ? ExtractAzureForm.Overwrite : ExtractAzureForm.ClearIfBlank;
                            Block existingValue = new Block();
                            if (document.FieldValues.TryGetValue(Guid.Parse(fieldId), out FieldValue fieldValue))
                            {
                                existingValue = fieldValue.Value;
                            }

                            Block newValue = replace ? new Block() : existingValue;
                            newValue.AddLines(azureValue.Lines);
                            document.SetFieldValue(Guid.Parse(fieldId), newValue);
                        }
                    }
                }
            }

            // In non-extract mode the activity log is left open.
            if (extract)
            {
                ActivityLog.Close(documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
            }
        }

        private AzureText Text(AzureResourceSettings resource, string dbModuleId, bool setup, string pdfFileName, DocumentDirectories documentDirectories, WfDocument document, string pageList)
        {
            string documentActionTempDirectory = documentDirectories.DocumentActionTempDirectory;
            string documentFileName = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");
            // Raw extract applies only when information is being saved and both Ctrl and Shift are
            // held.
            bool rawExtract = SaveAzureInformation && KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
            AzureFormContext callerContext = CallerContext;
            callerContext.CalledFromSetup = setup;
            var extractAzureFormSettings = new ExtractAzureFormSettings(resource, ExtractAzureFormSetupSettings);
            var azureFormFileSettings = new AzureFormFileSettings
            {
                CallerContext = callerContext,
                ConvertToSearchable = ExtractAzureForm.ConvertToSearchable,
                JpegQuality = document.JpegQuality,
                ModuleId = dbModuleId,
                PdfFileName = pdfFileName,
                RawExtract = rawExtract,
                PageList = pageList,
                PageProcessing = new[]
                {
                    new VrsPageProcessing { Deskewed = ExtractAzureForm.Deskew, Rotated = ExtractAzureForm.AutoRotate }
                },
                PageSettings = new AzureFormPageSettings
                {
                    ImageSelection = ImageSelection,
                    Deskew = ExtractAzureForm.Deskew,
                    AutoRotate = ExtractAzureForm.AutoRotate,
                    FieldMapping = ExtractAzureForm.OldFieldMapping,
                    ExtractAzureFormSettings = extractAzureFormSettings,
                    MasterProcessing = MasterProcessing,
                    MasterForm = MasterForm
                },
                SaveAzureInformation = SaveAzureInformation,
                SearchableBarcodes = ExtractAzureForm.SearchableBarcodes,
                BrowseFileName = BrowseFileName
            };
            // Writes command "ExtractAzureForm", then version 1, then the settings, matching what
            // the static Text reader overload checks.
            using (var output = new TextSerializer(documentFileName))
            {
                output.Write("ExtractAzureForm");
                output.Write(1);
                azureFormFileSettings.Serialize(output);
            }

            string resultsFilePath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            Utilities.DeleteFile(resultsFilePath);
            string tempPath = Path.GetTempPath().Trim('\\');
            string moduleDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // Uses the same flag-digit and relative-directory argument as MakeCustomItemsFile.
            string arguments = documentActionTempDirectory.StartsWith(tempPath)
                ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
                : "0" + documentActionTempDirectory.Substring(moduleDataDirectory.Length);
            var organizeProcess = new Process();
            organizeProcess.StartInfo.FileName = "MS_Organize.exe";
            organizeProcess.StartInfo.Arguments = arguments;
            organizeProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            organizeProcess.StartInfo.UseShellExecute = false;
            using (Process process = organizeProcess)
            {
                process.Start();
                process.WaitForExit();
                if (0 != process.ExitCode)
                {
                    // A nonzero exit throws, with the document's id attached to the exception.
                    throw ExternalExeException.Deserialize("", process.StartInfo.FileName, document.StringId, process.ExitCode, resultsFilePath);
                }
            }

            // The worker's WriteResultsFile produces this file; the rule's AzureInformation is
            // taken from it.
            var azureText = TextDeserializer.FromFile<AzureText>(resultsFilePath);
            AzureInformation = azureText.AzureInformation;
            return azureText;
        }

        /// <summary>
        /// Reads a job body after its command: version 1 is required, then the settings. The reader
        /// is closed before FormRec runs.
        /// </summary>
        public static void Text(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var serializerVersion = reader.ReadInt32();
            if (1 != serializerVersion)
            {
                throw new DeserializeException("ExtractAzure", label, serializerVersion);
            }

            var azureFormFileSettings = reader.Read<AzureFormFileSettings>();
            reader.Close();
            Text(documentActionTempDirectory, azureFormFileSettings);
        }

        /// <summary>
        /// Discards FormRec's annotation; the results reach the caller through
        /// Results.CBMSOrganize.
        /// </summary>
        public static void Text(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            FormRec(documentActionTempDirectory, azureFormFileSettings);
        }
    }
}
