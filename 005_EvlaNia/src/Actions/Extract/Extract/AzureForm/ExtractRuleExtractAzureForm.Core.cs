/*
 * Sends a PDF to Azure AI Document Intelligence and turns the analysis into text, searchable pages
 * and field values. FormRec checks the page count and opens the trace log. CallAzureAnalyzeForm
 * runs AzureAnalyzeForm and writes either Results.CBMSOrganize or a parallel JobResult.
 * AzureAnalyzeForm gets an AnalyzeResult from GetAzureFormData, which in setup first tries a cache
 * keyed by server, model, page list and dropout settings, and otherwise calls Azure and caches the
 * raw and rotated results. It then converts each requested page to text and, for the extract rule,
 * writes the field population file. Failures are rethrown with server, model and API version
 * details read from the AzureForm activity log.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RaltaVik.Extensions;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm.Classifier;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.Environment;
using EvlaNia.OcrLib;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using System.Windows.Forms;
using EvlaNia.Activation;
using AnalyzeResult = EvlaNia.Actions.Extract.Extract.AzureForm.Data.AnalyzeResult;
using AnalyzeResultOperation = EvlaNia.Actions.Extract.Extract.AzureForm.Data.AnalyzeResultOperation;
using KeyValuePair = EvlaNia.Actions.Extract.Extract.AzureForm.Data.KeyValuePair;
using DocOperator = EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support.DocOperator;
using DynamicFields = EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support.DynamicFields;
using ExtractPdfPageSettings = EvlaNia.Actions.Extract.Extract.Azure.ExtractPdfPageSettings;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public partial class ExtractRuleExtractAzureForm : IExtractRuleExtract, ISerializable
    {
        /// <summary>
        /// Gets the image selection.
        /// </summary>
        /// <value>
        /// The image selection.
        /// </value>
        public ImageSelection ImageSelection => new ImageSelection();

        public Guid TypeId => new Guid("{E3465048-83DB-4930-8D7F-9FFFC70BEBD3}");
        /// <summary>
        /// Same text as ActionLabel.
        /// </summary>
        public string Label => "Extract Text (Azure AI Document Intelligence)";

        public override string ToString()
        {
            return Label;
        }

        public string Category => "Extract Rule";

        public bool Enabled { get; set; }

        public string Description { get; set; }

        public string Settings(Field[] fields)
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the page indexes.
        /// </summary>
        /// <param name="pageCount">The page count.</param>
        /// <param name="defaultPage">The default page.</param>
        /// <returns></returns>
		public int[] PageIndexes(int pageCount, int defaultPage)
		{
		    // Evaluates the configured page list against the page count.
		    try
		    {
		        return NumberList.Evaluate(ExtractAzureForm.PageList, pageCount);
		    }
		    catch
		    {
		    }
			// Any exception from the evaluation falls back to a single entry holding the default
			// page.
			return new[]{ defaultPage };
		}

        /// <summary>
        /// Files the FormRec.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temp directory.</param>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        public static string FormRec(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            // The page count is used both for the multi-page check and for evaluating the page
            // list later.
            int pageCount = Pdf.FilePageCount(azureFormFileSettings.PdfFileName);
            // Only the two extract-rule callers may pass multi-page PDFs. For example,
            // ConvertToSearchablePdf with a 3-page file throws here, before any log is opened.
            if (pageCount > 1 && AzureFormContext.CallerId.ExtractRuleExtractAzure != azureFormFileSettings.CallerContext.Caller &&
                AzureFormContext.CallerId.ExtractRuleExtractAzureForm != azureFormFileSettings.CallerContext.Caller)
            {
                throw new Exception($"FormRec method does not support multi-page documents for use-case: {azureFormFileSettings.CallerContext.Caller}");
            }

            var emergencyLog = ALogger.GetALogger();
            // Opened here and closed on the failure path in CallAzureAnalyzeForm. The helpers
            // below fetch a logger with GetALogger and append to it.
            emergencyLog.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureFormTrace, true);

            return CallAzureAnalyzeForm(azureFormFileSettings, documentActionTempDirectory, emergencyLog, pageCount);
        }

        /// <summary>
        /// Calls the azure analyze form.
        /// </summary>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        /// <param name="documentActionTempDirectory">The document action temp directory.</param>
        /// <param name="emergencyLog">The emergency log.</param>
        /// <param name="pageCount"></param>
        private static string CallAzureAnalyzeForm(AzureFormFileSettings azureFormFileSettings, string documentActionTempDirectory, ALogger emergencyLog, int pageCount)
        {
            string debugAnnotation;
            OcrText azureText = new OcrText();
            // Information is collected only when SaveAzureInformation is set; a null value makes
            // every later step skip it.
            var azureInformation = azureFormFileSettings.SaveAzureInformation ? new Azure.AzureInformation() : null;
            try
            {
                // Turns the one-based page list into zero-based indexes bounded by the real page
                // count.
                int[] pageIndexes = NumberList.Evaluate(azureFormFileSettings.PageList, pageCount);
                debugAnnotation = AzureAnalyzeForm(documentActionTempDirectory, azureFormFileSettings, pageIndexes, azureText, azureInformation);
            }
            catch (Exception e)
            {
                // Logs the failure and closes both logs before CreateExceptionMessage reads the
                // AzureForm activity log from the temp directory.
                emergencyLog.Append("Exception caught: base message: " + e.GetBaseException().Message);
                emergencyLog.Close();
                ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
                var exceptionMessage =
                    CreateExceptionMessage(azureFormFileSettings, documentActionTempDirectory, e.Message);
                // An AzureOrangeException, including the write-protect case raised by
                // CreateSearchablePage, becomes a DontStopQueueException. Any other exception is
                // wrapped in a plain Exception that carries the detailed message.
                if (e is AzureOrangeException)
                {
                    throw new DontStopQueueException(exceptionMessage, e);
                }
                else
                {
                    throw new Exception(exceptionMessage, e);
                }
            }

            // Parallel searchable conversion returns only the annotation, through a JobResult
            // file. Every other caller gets the text and information serialized to
            // Results.CBMSOrganize.
            if (AzureFormContext.CallerId.ConvertToSearchablePdf == azureFormFileSettings.CallerContext.Caller && azureFormFileSettings.CallerContext.ConvertToSearchableParallel)
            {
                var jobResult = new ConvertToSearchableWorker.JobResult(debugAnnotation);
                jobResult.Write(documentActionTempDirectory);
            }
            else
            {
                WriteResultsFile(azureFormFileSettings, documentActionTempDirectory, azureText, azureInformation, emergencyLog);
            }

            return debugAnnotation;
        }

        private static void WriteResultsFile(AzureFormFileSettings azureFormFileSettings, string documentActionTempDirectory, OcrText azureText, Azure.AzureInformation azureInformation, ALogger emergencyLog)
        {
            // The extracted lines are copied into a fresh Block, which becomes the serialized
            // text.
            Block extractedText = new Block();
            extractedText.AddLines(azureText.Text.Lines);
            // Ocr starts as true and stays true when no information was collected.
            var returnedInformation = new Azure.AzureInformation { Ocr = true };
            if (null != azureInformation)
            {
                // Character sizes, minimum confidence and the Ocr flag are copied only when some
                // text came back. Form fields are copied whenever information exists, even with no
                // text.
                if (0 < extractedText.LineCount)
                {
                    returnedInformation.Ocr = azureInformation.Ocr;
                    returnedInformation.MaximumCharacterSize = azureInformation.MaximumCharacterSize;
                    returnedInformation.MinimumCharacterSize = azureInformation.MinimumCharacterSize;
                    returnedInformation.MinimumConfidence = azureInformation.MinimumConfidence;
                }
                returnedInformation.FormFields = azureInformation.FormFields;
            }

            AzureText returnObject = new AzureText
            {
                Text = extractedText,
                AzureInformation = returnedInformation
            };
            var resultsFilePath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            TextSerializer.ToFile(returnObject, resultsFilePath);

            // A results file missing after serialization is reported as an exception carrying the
            // server details.
            if (!File.Exists(resultsFilePath))
            {
                emergencyLog.Append("Azure FormRec method exiting without results");
                emergencyLog.Close();
                throw new Exception(CreateExceptionMessage(azureFormFileSettings, documentActionTempDirectory,
                    "Azure FormRec method exiting without results"));
            }
        }

        /// <summary>
        /// Model and API versions come from the name-value pairs that AzureAnalyzeFormInStream
        /// wrote to the AzureForm activity log. They read "not reported" when Azure never returned
        /// a result. The message lists Server URL, Location, Model Version and API Version in
        /// brackets, followed by the base message.
        /// </summary>
        public static string CreateExceptionMessage(AzureFormFileSettings azureFormFileSettings, string documentActionTempDirectory, string baseMessage)
        {
            var extractAzureFormSettings = azureFormFileSettings.PageSettings.ExtractAzureFormSettings;
            var activityLogNameValueDict = new ActivityLogNameValueDict(documentActionTempDirectory, ActivityLog.Tag.AzureForm);
            var dict = activityLogNameValueDict.NameValueDict;
            var modelVersion = dict.ContainsKey($"{Azure.AzureHelper.LogToken.ModelVersion}") ? dict[$"{Azure.AzureHelper.LogToken.ModelVersion}"] : "not reported";
            var apiVersion = dict.ContainsKey($"{Azure.AzureHelper.LogToken.ApiVersion}") ? dict[$"{Azure.AzureHelper.LogToken.ApiVersion}"] : "not reported";
            return "Error occurred calling Azure AI Document Intelligence: " +
                           "Server URL=[" + extractAzureFormSettings.ServerSettings.ServerEndpoint + "], " +
                           "Location=[" + extractAzureFormSettings.ServerSettings.ServerLocation + "], " +
                           "Model Version=[" + modelVersion + "], " +
                           "API Version=[" + apiVersion + "] " +
                           baseMessage;
        }

        /// <summary>
        /// Azures the analyze form.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temporary directory.</param>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        /// <param name="pageIndexes"></param>
        /// <param name="azureText"></param>
        /// <param name="azureInformation"></param>
        private static string AzureAnalyzeForm(
            string documentActionTempDirectory,
            AzureFormFileSettings azureFormFileSettings,
            int[] pageIndexes,
            OcrText azureText,
            Azure.AzureInformation azureInformation)
        {
            ALogger emergencyLog = ALogger.GetALogger();
            emergencyLog.Append("Entering AzureAnalyzeForm: pageIndexes: " + string.Join(",", pageIndexes));
            // The result comes from the cache or from Azure. It is already rotated when AutoRotate
            // is on, and its selection-mark keys are already renamed.
            var analyzeResult = GetAzureFormData(documentActionTempDirectory, azureFormFileSettings, pageIndexes);
            // Master processing only copies master fields into azureInformation. It produces no
            // text, no annotation and no field population file.
            if (azureFormFileSettings.PageSettings.MasterProcessing)
            {
                AzureForm.MasterFieldsIntoAzureInfo(analyzeResult, azureInformation);
                return string.Empty;
            }

            if (null != azureInformation)
            {
                azureInformation.Ocr = true;
                // If the first word on the first page has confidence 1.0 or higher, Ocr is set to
                // false. Each page handled below replaces Ocr with that page's value, so this
                // result stands only when no page yields a read result.
                if (0 < analyzeResult.pages.Count && 0 < analyzeResult.pages[0].words.Count && 1.0 <= analyzeResult.pages[0].words[0].confidence)
                {
                    azureInformation.Ocr = false;
                }
            }

            // The page settings are converted once and reused for every page.
            var azurePageSettings = new ExtractPdfPageSettings(azureFormFileSettings.PageSettings);

            string debugAnnotation = string.Empty;
            foreach (var pageIndex in pageIndexes)
            {
                // A page with no read result is skipped and adds no text.
                var readResult = AzureForm.ReadResultFromAnalyze(analyzeResult, pageIndex);
                if (null == readResult)
                {
                    continue;
                }

                OcrInformation ocrInformation = null == azureInformation ? null : new OcrInformation();
                emergencyLog.Append("Calling FillAzureTextPage");
                var extractedText = ExtractRuleExtractAzure.FillAzureTextPage(documentActionTempDirectory, readResult, pageIndex, azurePageSettings, new ExtractTextSettings(azureFormFileSettings.PageSettings.ExtractAzureFormSettings), azureFormFileSettings.RawExtract, ocrInformation);
                if (null != azureInformation)
                {
                    // Character sizes and Ocr are overwritten on each page, so after the loop they
                    // hold the values of the last page processed.
                    azureInformation.MaximumCharacterSize = ocrInformation.MaximumCharacterSize;
                    azureInformation.MinimumCharacterSize = ocrInformation.MinimumCharacterSize;
                    azureInformation.Ocr = ocrInformation.Ocr;
                }

                // Page text is appended in page-list order to the shared azureText.
                azureText.Text.AddLines(extractedText.Lines);

                // Searchable pages are made only for models that are not classifiers. With several
                // pages, the annotation returned is the last page's.
                if (azureFormFileSettings.ConvertToSearchable && !ClassifierModelsList.IsMarkedClassifierId(azureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings.ReadModel))
                {
                    debugAnnotation = CreateSearchablePage(pageIndex, readResult);
                }
            }

            // Only the extract rule itself reads the field population file, back in its Apply.
            if (AzureFormContext.CallerId.ExtractRuleExtractAzureForm == azureFormFileSettings.CallerContext.Caller)
            {
                WriteFieldPopulationFile(documentActionTempDirectory, azureFormFileSettings, azureText, azureInformation, analyzeResult);
            }

            emergencyLog.Append("Exiting AzureAnalyzeForm normally");

            return debugAnnotation;

            // Builds the searchable page from this page's read result and the original PDF name. A
            // write-protect error, found in the message or in the inner exception's message,
            // becomes an AzureOrangeException, which CallAzureAnalyzeForm turns into a
            // DontStopQueueException.
            string CreateSearchablePage(int searchablePageIndex, Azure.ComputerVision.ReadResult pageReadResult)
            {
                string returnString;
                string inputPdfFileName = azureFormFileSettings.PdfFileName;
                emergencyLog.Append("Calling CreateNewSearchablePage");
                try
                {
                    returnString = new MakeSearchableAzure
                    {
                        DocumentActionTempDirectory = documentActionTempDirectory,
                        JpegQuality = azureFormFileSettings.JpegQuality,
                        Page = pageReadResult,
                        PageIndex = searchablePageIndex,
                        PdfFileName = inputPdfFileName,
                        SearchableBarcodes = azureFormFileSettings.SearchableBarcodes
                    }.CreateNewSearchablePage();
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("The media is write protected") || e.InnerException != null && e.InnerException.Message.Contains("The media is write protected"))
                    {
                        throw new AzureOrangeException("The media is write protected", e);
                    }

                    // Other exceptions are rethrown unchanged, with their original stack trace.
                    throw;
                }

                return returnString;
            }
        }

        private static AnalyzeResult GetAzureFormData(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings, int[] pageIndexes)
        {
            AzureFormDataKey azureFormDataKey = null;
            VrsPageProcessing pageProcessing = null;
            AnalyzeResult analyzeResult = null;
            // docOp is shared by the cache rotation and the Azure send. Dropout and rotation act
            // on its document, and SendForAzureFormData sends the file that GetExtractDocFileName
            // reports.
            var docOp = new DocOperator
            {
                DocumentActionTempDirectory = documentActionTempDirectory,
                DropoutSettings = azureFormFileSettings.PageSettings.ExtractAzureFormSettings.DropOut,
                JpegQuality = azureFormFileSettings.JpegQuality,
                OrgPageIndexes = pageIndexes,
                OrgPdfFileName = azureFormFileSettings.PdfFileName
            };
            ALogger emergencyLog = ALogger.GetALogger();
            string tempLogFileFolder = azureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;

            // The jpeg quality adjustment for dropout should match the test documents.
            //   That is, the base document jpeg quality during setup. The save of actual document will degrade
            //   the image further, just like the save of the dropout image does.
            // So the dropout image should always save with the jpeg quality of the document for the setup test.
            azureFormFileSettings.PageSettings.ExtractAzureFormSettings.DropOut.JpegQuality = azureFormFileSettings.JpegQuality;

            // cache provides previously obtained azure form data is valid,
            //   use the PdfFile pageProcessing for cache validation

            if (azureFormFileSettings.CallerContext.CalledFromSetup && !azureFormFileSettings.PageSettings.MasterProcessing)
            {
                // The cache is consulted only in setup and outside master processing. Elsewhere
                // pageProcessing and azureFormDataKey stay null, and SendForAzureFormData uses
                // them only under that same condition.
                analyzeResult = LoadAzureFormData(azureFormFileSettings, emergencyLog, tempLogFileFolder, docOp, out pageProcessing, out azureFormDataKey);
            }

            // A cache miss, or a cached entry that fails to deserialize, leads to a live Azure
            // call.
            if (analyzeResult == null)
            {
                analyzeResult = SendForAzureFormData(azureFormFileSettings, emergencyLog, tempLogFileFolder, docOp, pageProcessing, azureFormDataKey, documentActionTempDirectory, pageIndexes);
            }

            // Results are cached before this renaming, so cached data keeps the original key names
            // and each load gets the prefix exactly once.
            if (null != analyzeResult.keyValuePairs)
            {
                foreach (var keyValuePair in analyzeResult.keyValuePairs)
                {
                    KeySelectionMark(keyValuePair);
                }
            }

            return analyzeResult;
        }

        private static AnalyzeResult SendForAzureFormData(AzureFormFileSettings azureFormFileSettings, ALogger emergencyLog, string tempLogFileFolder,
            DocOperator docOp, VrsPageProcessing pageProcessing, AzureFormDataKey azureFormDataKey,
            string documentActionTempDirectory, int[] pageIndexes)
        {
            // When dropout is enabled, it is applied to docOp's document before the file is sent.
            if (azureFormFileSettings.PageSettings.ExtractAzureFormSettings.DropOut.Enabled)
            {
                emergencyLog.Append("Calling ApplyDropoutSettings");
                docOp.ApplyDropoutSettings();
            }

            emergencyLog.Append("Calling AzureAnalyzeFormFile");
            AnalyzeResult analyzeResult = AzureAnalyzeFormFile(documentActionTempDirectory, docOp.GetExtractDocFileName(), pageIndexes, azureFormFileSettings);
            // The setup flag decides three things: whether extra info is written, whether results
            // are cached, and, in AzureAnalyzeFormFile, whether retries are allowed.
            bool calledFromSetup = azureFormFileSettings.CallerContext.CalledFromSetup;
            AzureExtraInfo azureExtraInfo = null;
            if (calledFromSetup)
            {
                azureExtraInfo = new AzureExtraInfo();
            }

            // In setup outside master processing, the unrotated result is cached under
            // Rotated=false, so LoadAzureFormData can later rebuild the rotated entry from it.
            if (calledFromSetup && !azureFormFileSettings.PageSettings.MasterProcessing)
            {
                // pageProcessing should be set, because GetAzureFormData ran LoadAzureFormData
                // under this same condition.
                if (null == pageProcessing)
                {
                    throw new Exception("ExtractRuleExtractAzureForm unexpected null pageProcessing (non-rotated)");
                }

                pageProcessing.Rotated = false;
                ExtractData.SaveAzureFormData(azureFormFileSettings.BrowseFileName, pageProcessing, azureFormDataKey, SerializeAnalyzeResult(analyzeResult));
            }

            // With AutoRotate, the result data and the document are rotated together. In setup,
            // the rotated result is then cached as a second entry under Rotated=true.
            if (azureFormFileSettings.PageSettings.AutoRotate)
            {
                AzureFormRotor rotor = new AzureFormRotor(analyzeResult);
                rotor.RotateAnalyzeResultDataAndDoc(emergencyLog, tempLogFileFolder, docOp);
                if (calledFromSetup && !azureFormFileSettings.PageSettings.MasterProcessing)
                {
                    if (null == pageProcessing)
                    {
                        throw new Exception("ExtractRuleExtractAzureForm unexpected null pageProcessing (rotated)");
                    }

                    pageProcessing.Rotated = true;
                    ExtractData.SaveAzureFormData(azureFormFileSettings.BrowseFileName, pageProcessing, azureFormDataKey, SerializeAnalyzeResult(analyzeResult));
                }
            }

            // Only in setup: a warning is added when Azure returned a different number of pages
            // than were requested (for example 3 indexes asked and 2 pages back). The info is then
            // written to the temp directory.
            if (null != azureExtraInfo)
            {
                if (pageIndexes.Length != analyzeResult.pages.Count)
                {
                    azureExtraInfo.Warnings.Add(AzureExtraInfo.Warning.AllPagesNotAnalyzed);
                }

                azureExtraInfo.Write(documentActionTempDirectory);
            }

            return analyzeResult;
        }

        /// <summary>
        /// Prefixes the key of any pair whose value is a selection mark. For example, key "Married"
        /// with value ":selected:" becomes "Selection Mark Married". A pair with a null value, or
        /// any other content, is left unchanged.
        /// </summary>
        public static void KeySelectionMark(KeyValuePair keyValuePair)
        {
            string value = keyValuePair.value?.content;
            if (":selected:" == value || ":unselected:" == value)
            {
                keyValuePair.key.content = "Selection Mark " + keyValuePair.key.content;
            }
        }

        /// <summary>
        /// Produces one Block for each FieldMapping entry, keyed by the mapping key's string form.
        /// A field without an accepted value gets an empty Block, so every mapped field appears in
        /// the file.
        /// </summary>
        private static void WriteFieldPopulationFile(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings, OcrText azureText, Azure.AzureInformation azureInformation, AnalyzeResult analyzeResult)
        {
            IDictionary<Guid, string> guidNameList = azureFormFileSettings.PageSettings.FieldMapping;
            AzureFormFieldPopulation azureFormFieldPopulation = new AzureFormFieldPopulation();
            AzureFormRotor rotor = new AzureFormRotor(analyzeResult);
            // blockMap is built once and shared by every field lookup; its CreditCardFields member
            // is filled on first use.
            var blockMap = new OtherForm.RuntimeBlockMap(analyzeResult, azureFormFileSettings.PageSettings.MasterForm.Fields);
            // Read after AzureAnalyzeFormFile may have replaced OtherForm with Layout in these
            // settings.
            var readModel = azureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings.ReadModel;
            foreach (var keyValuePair in guidNameList)
            {
                string azureFieldName = keyValuePair.Value;
                Block value = new Block();
                if (IsFieldDocumentContentType(azureFieldName))
                {
                    Block blockOfInterest = azureText.Text;
                    // For the credit-card model, the text is first filtered through
                    // CreditCardFields before any content variant is taken from it.
                    if (analyzeResult.modelId == AzureForm.GetEnumDescription(AzureForm.FormModel.CreditCard))
                    {
                        if (null == blockMap.CreditCardFields)
                        {
                            blockMap.CreditCardFields = new CreditCardFields(analyzeResult);
                        }

                        // for credit card
                        blockOfInterest = blockMap.CreditCardFields.FilterExtraDocsText(azureText.Text);
                    }

                    // Each of the four content names picks the whole text or only its printed,
                    // handwritten, or printed and handwritten parts.
                    if ("FieldDocumentContent" == azureFieldName)
                    {
                        value = blockOfInterest;
                    }
                    else if ("FieldDocumentContentPrinted" == azureFieldName)
                    {
                        value = OnlyTextOfType(blockOfInterest, new List<TextSourceInfo.TextType> { TextSourceInfo.TextType.Printed });
                    }
                    else if ("FieldDocumentContentHandwritten" == azureFieldName)
                    {
                        value = OnlyTextOfType(blockOfInterest, new List<TextSourceInfo.TextType> { TextSourceInfo.TextType.Written });
                    }
                    else if ("FieldDocumentContentPrintedAndHandwritten" == azureFieldName)
                    {
                        value = OnlyTextOfType(blockOfInterest, new List<TextSourceInfo.TextType> { TextSourceInfo.TextType.Printed, TextSourceInfo.TextType.Written });
                    }
                }
                else
                {
                    // Alternate names come from the first master-form field with the same name;
                    // without a match they stay null.
                    string[] alternateNames = null;
                    foreach (var field in azureFormFileSettings.PageSettings.MasterForm.Fields)
                    {
                        if (field.Name == azureFieldName)
                        {
                            alternateNames = field.AlternateNames;
                            break;
                        }
                    }

                    var fieldValue = AzureForm.FieldValueFromAnalyze(
                        AzureForm.IsDynamicExtractionModel(readModel),
                        rotor,
                        blockMap,
                        azureFieldName,
                        alternateNames);
                    // A value is kept only if the first word group of its first line reaches
                    // ConfidenceLevel. Confidence 0.62 against a level of 0.8 leaves the field
                    // empty.
                    if (0 < fieldValue.Lines.Count && fieldValue.Lines[0].WordGroups[0].SourceInfo.Confidence >= azureFormFileSettings.PageSettings.ExtractAzureFormSettings.ConfidenceLevel)
                    {
                        value = fieldValue;
                    }
                }

                azureFormFieldPopulation.Add($"{keyValuePair.Key}", value);
            }

            // In setup, Layout and OtherForm results also copy master fields into
            // azureInformation.
            if (azureFormFileSettings.CallerContext.CalledFromSetup && null != azureInformation)
            {
                if (AzureForm.GetEnumDescription(AzureForm.FormModel.Layout) == readModel || AzureForm.GetEnumDescription(AzureForm.FormModel.OtherForm) == readModel)
                {
                    AzureForm.MasterFieldsIntoAzureInfo(analyzeResult, azureInformation);
                }
            }

            // Apply reads this file back by the same name with a TextDeserializer.
            using (var output = new TextSerializer(Path.Combine(documentActionTempDirectory, FieldPopulationFileName)))
            {
                output.Write(azureFormFieldPopulation);
            }
        }

        private static bool IsFieldDocumentContentType(string mapValue)
        {
            return "FieldDocumentContent" == mapValue ||
                "FieldDocumentContentPrinted" == mapValue ||
                "FieldDocumentContentHandwritten" == mapValue ||
                "FieldDocumentContentPrintedAndHandwritten" == mapValue;
        }

        /// <summary>
        /// Keeps the word groups whose ReadTextType is in the list and drops any line left empty. A
        /// line of printed "Name:" and handwritten "Ann", filtered for Written, keeps only "Ann".
        /// </summary>
        private static Block OnlyTextOfType(Block azureTextText, List<TextSourceInfo.TextType> textTypeList)
        {
            Block returnBlock = new Block();
            foreach (var line in azureTextText.Lines)
            {
                var wordGroups = new Line();
                for (int w = 0; w < line.WordGroupCount; w++)
                {
                    var wordGroup = line.WordGroups[w];
                    if (textTypeList.Contains(wordGroup.SourceInfo.ReadTextType))
                    {
                        wordGroups.WordGroups.Add(wordGroup);
                    }
                }

                if (0 < wordGroups.WordGroupCount)
                {
                    returnBlock.AddLine(wordGroups);
                }
            }

            return returnBlock;
        }

        /// <summary>
        /// Loads the azure form data.
        /// </summary>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        /// <param name="emergencyLog">The emergency log.</param>
        /// <param name="tempLogFileFolder">The temporary log file folder.</param>
        /// <param name="docOp">The document op.</param>
        /// <param name="pageProcessing">The page processing.</param>
        /// <param name="azureFormDataKey">The azure form data key.</param>
        /// <returns>The AnalyzeResult</returns>
        private static AnalyzeResult LoadAzureFormData(AzureFormFileSettings azureFormFileSettings, ALogger emergencyLog, string tempLogFileFolder, DocOperator docOp,
            out VrsPageProcessing pageProcessing, out AzureFormDataKey azureFormDataKey)
        {
            AnalyzeResult analyzeResult = null;
            // The first lookup uses the requested Deskew and AutoRotate flags.
            pageProcessing = new VrsPageProcessing {Deskewed = azureFormFileSettings.PageSettings.Deskew, Rotated = azureFormFileSettings.PageSettings.AutoRotate};
            var serverSettings = azureFormFileSettings.PageSettings.ExtractAzureFormSettings.ServerSettings;
            // The cache key includes the key, endpoint, location, model, API version, page list
            // and dropout settings; a change in any of them misses the cache.
            azureFormDataKey = new AzureFormDataKey
            {
                ServerKey = serverSettings.ServerKey,
                ServerEndpoint = serverSettings.ServerEndpoint,
                ServerLocation = serverSettings.ServerLocation,
                ReadModel = serverSettings.ReadModel,
                ApiVersion = serverSettings.ApiVersion,
                PageList = azureFormFileSettings.PageList,
                DropOut = azureFormFileSettings.PageSettings.ExtractAzureFormSettings.DropOut.DeepCopy()
            };
            var byteArray = ExtractData.LoadAzureFormData(azureFormFileSettings.BrowseFileName, pageProcessing, azureFormDataKey);
            // A stored entry is returned as is; if it fails to deserialize, the result is null and
            // GetAzureFormData calls Azure.
            if (byteArray != null)
            {
                analyzeResult = DeserializeAnalyzeResult(byteArray);
                return analyzeResult;
            }

            // Without AutoRotate there is no second entry to try.
            if (!azureFormFileSettings.PageSettings.AutoRotate)
            {
                return null;
            }

            pageProcessing.Rotated = false; // cached auto-rotated azure data, not yet rotated
            // Looks up the unrotated entry that SendForAzureFormData saves before rotating.
            byteArray = ExtractData.LoadAzureFormData(azureFormFileSettings.BrowseFileName, pageProcessing, azureFormDataKey);
            // Restored so that the rotated save below, and the caller, use Rotated=true.
            pageProcessing.Rotated = true;
            if (byteArray != null)
            {
                analyzeResult = DeserializeAnalyzeResult(byteArray);
                if (null != analyzeResult)
                {
                    AzureFormRotor rotor = new AzureFormRotor(analyzeResult);
                    // Rotates the cached data together with docOp's document, then stores the
                    // result as the rotated entry so the next lookup hits it directly.
                    rotor.RotateAnalyzeResultDataAndDoc(emergencyLog, tempLogFileFolder, docOp);
                    ExtractData.SaveAzureFormData(azureFormFileSettings.BrowseFileName, pageProcessing, azureFormDataKey, SerializeAnalyzeResult(analyzeResult));
                }
            }

            return analyzeResult;
        }

        /// <summary>
        /// Azures the analyze form.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temporary directory.</param>
        /// <param name="localFile">The local file.</param>
        /// <param name="pageIndexes"></param>
        /// <param name="azureFormFileSettings">The azure form file settings.</param>
        private static AnalyzeResult AzureAnalyzeFormFile(
            string documentActionTempDirectory,
            string localFile,
            int[] pageIndexes,
            AzureFormFileSettings azureFormFileSettings)
        {
            var emergencyLog = ALogger.GetALogger();
            emergencyLog.Append("Entering AzureAnalyzeFormFile");
            var azurePageSettings = azureFormFileSettings.PageSettings;
            var extractAzureFormSettings = azurePageSettings.ExtractAzureFormSettings;
            var azureServerSettings = extractAzureFormSettings.ServerSettings;

            // allow entry of endpoint as location, or as complete URL
            string serverEndpoint = string.Empty;
            string serverKey = string.Empty;

            if (!string.IsNullOrEmpty(azureServerSettings.ServerEndpoint))
            {
                serverEndpoint = azureServerSettings.ServerEndpoint.TrimEnd(new[] { '/' });
            }
            else if (!string.IsNullOrEmpty(azureServerSettings.ServerLocation))
            {
                serverEndpoint = "https://" + azureServerSettings.ServerLocation +
                                 ".api.cognitive.microsoft.com";
            }

            if (!string.IsNullOrEmpty(azureServerSettings.ServerKey))
            {
                serverKey = azureServerSettings.ServerKey;
            }

            // Both an endpoint and a key are required before any request is built.
            if (string.IsNullOrEmpty(serverEndpoint) || string.IsNullOrEmpty(serverKey))
            {
                throw new Exception("To use Extract Text (Azure AI Document Intelligence) to process documents, please enter your company's Subscription ID in the Extract / Text (Azure AI Document Intelligence) rules.");
            }
            // These defaults apply to built-in models on the current API route and are changed by
            // the branches below.
            var modelsRoute = "documentintelligence";
            var selectionType = "documentModels";
            var optionalFeatures = "languages,barcodes";

            var readModel = azureServerSettings.ReadModel;
            var builtInModel = true;

            // API General_3_1 only switches the route to formrecognizer, and the model-specific
            // branches are then skipped.
            if (AzureForm.GetEnumDescription(AzureForm.ApiVersion.General_3_1) == azureServerSettings.ApiVersion)
            {
                modelsRoute = "formrecognizer";
            }
            else if (AzureForm.GetEnumDescription(AzureForm.FormModel.OtherForm) == readModel)
            {
                // determine which model is used
                readModel = AzureForm.GetEnumDescription(AzureForm.FormModel.Layout);
                // Writes Layout back into the shared settings, so the dynamic-model check in
                // AzureAnalyzeFormInStream and WriteFieldPopulationFile see Layout, not OtherForm.
                azureServerSettings.ReadModel = readModel;
                optionalFeatures += ",keyValuePairs";
            }
            else if (ExtractorModelsList.IsMarkedCustomExtractor(readModel))
            {
                // Custom extractor ids carry a marker that is removed before the id goes into the
                // URI.
                readModel = ExtractorModelsList.UnMarkExtractorId(readModel);
                builtInModel = false; // is extraction model, not built-in
            }
            else if (ClassifierModelsList.IsMarkedClassifierId(readModel))
            {
                readModel = ClassifierModelsList.UnMarkClassifierId(readModel);
                builtInModel = false; // is classification model, not built-in
                // Classifiers use the documentClassifiers path and get no optional features, so
                // the features parameter is left off.
                selectionType = "documentClassifiers";
                optionalFeatures = string.Empty;
            }

            // Azure pages are one-based, so indexes 0 and 2 become "1,3".
            var pageNumberList = pageIndexes.Select(i => i + 1);
            string pageList = string.Join(",", pageNumberList);
            // The 404 hint points at the API version for built-in models and at the model id for
            // custom ones.
            var requestNotFound = "The remote server returned error (404) Not Found. Are you sure API Version " + azureServerSettings.ApiVersion + " is available in your region?";
            if (!builtInModel)
            {
                requestNotFound = "The remote server returned error (404) Not Found. Are you sure model " + readModel + " exists?";
            }
            // For example:
            // endpoint/documentintelligence/documentModels/<model>:analyze?api-version=<version>&pages=1,3&features=languages,barcodes.
            string requestUriString = serverEndpoint + "/" + modelsRoute + "/" + selectionType + "/" +
                                      readModel + ":analyze?api-version=" + azureServerSettings.ApiVersion +
                                      "&pages=" + pageList;
            if (!string.IsNullOrEmpty(optionalFeatures))
            {
                requestUriString += "&features=" + optionalFeatures;
            }

            Azure.ComputerVision.Client client = new Azure.ComputerVision.Client(requestUriString, serverKey, azureServerSettings.Proxy, requestNotFound);
            // Setup gets 0 retries and other runs get 3; the count is passed by reference to
            // ExceptionHandler.
            int retryCount = azureFormFileSettings.CallerContext.CalledFromSetup ? 0 : 3;
            string tempLogFileFolder = azureServerSettings.Log ? documentActionTempDirectory : string.Empty;
            string azureResourceNameForMessage =
                ExtractRuleExtractAzure.AzureResourceNameFromEndpoint(serverEndpoint);
            AzureExceptionHelper azureExceptionHelper = new AzureExceptionHelper
            {
                AzureResourceNameForMessage = azureResourceNameForMessage,
                Client = client,
                DocumentActionTempDirectory = documentActionTempDirectory,
                ParallelMode = false,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.DocIntel
            };
            AnalyzeResult analyzeResult = new AnalyzeResult();
            bool troubleshootAzure = false;
            // The loop repeats only after ExceptionHandler returns for an ordinary exception.
            // Orange and fatal exceptions are rethrown at once, and success breaks out.
            while (true)
            {
                try
                {
                    AzureAnalyzeFormInStream(documentActionTempDirectory, azureFormFileSettings.CallerContext.CalledFromSetup, client, localFile, azurePageSettings, azureResourceNameForMessage, ref analyzeResult);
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
                    azureExceptionHelper.ExceptionHandler(ex, ref retryCount);
                    troubleshootAzure = true;
                    continue;
                }

                break;
            }

            // After a recovered error, a success note is logged and the emergency log is closed.
            if (troubleshootAzure)
            {
                emergencyLog.Append("Successfully resolved error"); 
                emergencyLog.Close();
            }

            return analyzeResult;
        }

        /// <summary>
        /// Azures the analyze form.
        /// </summary>
        /// <param name="documentActionTempDirectory">The document action temporary directory.</param>
        /// <param name="calledFromSetup">True if called from the setup.</param>
        /// <param name="azurePageSettings">The azure page settings.</param>
        /// <param name="azureResourceNameForMessage"></param>
        /// <param name="client"></param>
        /// <param name="localFile"></param>
        /// <param name="analyzeResult"></param>
        private static void AzureAnalyzeFormInStream(
            string documentActionTempDirectory,
            bool calledFromSetup,
            Azure.ComputerVision.Client client,
            string localFile,
            AzureFormPageSettings azurePageSettings,
            string azureResourceNameForMessage,
            ref AnalyzeResult analyzeResult)
        {
            var emergencyLog = ALogger.GetALogger();
            emergencyLog.Append("Entering AzureAnalyzeFormInStream");
            var extractAzureFormSettings = azurePageSettings.ExtractAzureFormSettings;
            string tempLogFileFolder = extractAzureFormSettings.ServerSettings.Log ? documentActionTempDirectory : string.Empty;
            // Unlike the helper in AzureAnalyzeFormFile, this one is given CalledFromSetup.
            AzureExceptionHelper azureExceptionHelper = new AzureExceptionHelper
            {
                AzureResourceNameForMessage = azureResourceNameForMessage,
                CalledFromSetup = calledFromSetup,
                Client = client,
                DocumentActionTempDirectory = documentActionTempDirectory,
                ParallelMode = false,
                TempLogFileFolder = tempLogFileFolder,
                Type = AzureExceptionHelper.AzureType.DocIntel
            };
            AnalyzeResultOperation analyzeResultOperation;
            var getResultDelaySeconds = extractAzureFormSettings.ServerSettings.GetResultDelaySeconds;
            AzureLog(tempLogFileFolder, $"Read  initial then Sleep({getResultDelaySeconds} sec)");
            try
            {
                emergencyLog.Append("calling client.Read()");
                // Read submits the file. A failure becomes a plain Exception with CheckException's
                // message, which the retry loop in AzureAnalyzeFormFile then handles.
                client.Read(localFile, "application/octet-stream");
            }
            catch (Exception ex)
            {
                throw new Exception(azureExceptionHelper.CheckException(ex));
            }

            // Waits the configured delay once before the first poll; a delay of 0 polls at once.
            Thread.Sleep(getResultDelaySeconds * 1000);

            string pageJsonResponse = string.Empty;
            // Polls until GoodGetReadResult accepts the status, sleeping 3 seconds between polls.
            // No upper bound on the number of polls is set here.
            while (true)
            {
                try
                {
                    emergencyLog.Append("calling client.GetReadResult(), client.OperationLocationUri: " + client.OperationLocationUri);
                    pageJsonResponse = client.GetReadResult("application/json; charset=UTF-8").PageJsonResponse;
                }
                // ReSharper disable once InconsistentNaming
                catch (Exception eX)
                {
                    azureExceptionHelper.ExceptionHandlerGetReadResult(eX);
                }

                try
                {
                    analyzeResultOperation = Newtonsoft.Json.JsonConvert.DeserializeObject<AnalyzeResultOperation>(pageJsonResponse);
                }
                catch (Exception ex)
                {
                    // An unparsable response is fatal, so AzureAnalyzeFormFile rethrows it without
                    // retrying.
                    throw new FatalAzureException("Unable to deserialize Azure form rec JSON, message: '" +
                                                  ex.Message + "'");
                }

                AzureLog(tempLogFileFolder, $"Get   {analyzeResultOperation.status}");

                if (azureExceptionHelper.GoodGetReadResult(analyzeResultOperation.status))
                {
                    break;
                }

                AzureLog(tempLogFileFolder, $"Get   {analyzeResultOperation.status} then Sleep(3 sec)");
                Thread.Sleep(3000);
            }

            emergencyLog.Append("examineResults");
            if (null == analyzeResultOperation)
            {
                AzureLog(tempLogFileFolder, "Throwing null ReadOperationResult!");
                throw new Exception("null ReadOperationResult!");
            }

            // Polling may stop on a status other than "succeeded", and any such status throws
            // here.
            if ("succeeded" != analyzeResultOperation.status)
            {
                throw new Exception("Azure AI Document Intelligence operation unsuccessful: results.Status: " + analyzeResultOperation.status);
            }

            if (null == analyzeResultOperation.analyzeResult)
            {
                AzureLog(tempLogFileFolder, "Throwing null AnalyzeResult!");
                throw new Exception("null AnalyzeResult!");
            }

            var keyValuePairList = new List<System.Collections.Generic.KeyValuePair<string, string>> {
                new System.Collections.Generic.KeyValuePair<string, string>($"{AzureHelper.LogToken.ModelVersion}", analyzeResultOperation.analyzeResult.modelId),
                new System.Collections.Generic.KeyValuePair<string, string>($"{AzureHelper.LogToken.ApiVersion}", analyzeResultOperation.analyzeResult.apiVersion)
            };
            // Model and API versions go to the AzureForm activity log, where
            // CreateExceptionMessage finds them if a later step fails.
            if (AzureHelper.AzureWriteKeyValueList(documentActionTempDirectory, ActivityLog.Tag.AzureForm, keyValuePairList))
            {
                AzureLog(tempLogFileFolder, "Model Version: " + analyzeResultOperation.analyzeResult.modelId + ", API Version: " + analyzeResultOperation.analyzeResult.apiVersion);
            }

            analyzeResult = analyzeResultOperation.analyzeResult;

            if (null == analyzeResult)
            {
                AzureLog(tempLogFileFolder, "Throwing null FormRecognizer AnalyzeResult");
                throw new Exception("null FormRecognizer AnalyzeResult");
            }

            // For dynamic extraction models, fields are parsed from the raw JSON by document
            // index. Only document 0 is parsed, unless the model is credit card, in which case
            // every document is parsed.
            if (AzureForm.IsDynamicExtractionModel(extractAzureFormSettings.ServerSettings.ReadModel))
            {
                // process dynamic fields
                if (null == analyzeResultOperation.analyzeResult.documents)
                {
                    AzureLog(tempLogFileFolder, "Throwing null FormRecognizer analyzeResult.documents");
                    throw new Exception("null FormRecognizer analyzeResult.documents");
                }

                for (int d = 0; d < analyzeResultOperation.analyzeResult.documents.Count; d++)
                {
                    var dynamicFields = new DynamicFields();
                    dynamicFields.ParseCustomFieldsFromJson(pageJsonResponse, d);
                    analyzeResultOperation.analyzeResult.documents[d].DynamicFields = dynamicFields;
                    if (analyzeResultOperation.analyzeResult.modelId != AzureForm.GetEnumDescription(AzureForm.FormModel.CreditCard))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Invalid JSON yields null, which LoadAzureFormData's callers treat as no cached result.
        /// </summary>
        private static AnalyzeResult DeserializeAnalyzeResult(byte[] bytes)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<AnalyzeResult>(System.Text.Encoding.UTF8.GetString(bytes));
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Encodes the result as UTF-8 JSON bytes, the form DeserializeAnalyzeResult reads back.
        /// </summary>
        private static byte[] SerializeAnalyzeResult(AnalyzeResult result)
        {
            return System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(result));
        }
    }
}
