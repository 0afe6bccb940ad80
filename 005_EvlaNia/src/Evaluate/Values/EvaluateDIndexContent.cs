/*
 * Evaluates a multi-line text template for one document. It adds options to those EvaluateText
 * already resolves: values from a SelectedFile, and a file line number and line count. Both
 * Evaluate overloads store the content type, line position and selected file in fields before
 * calling the base evaluation, and OptionValue reads those fields. OptionValue lets the base class
 * answer first and handles only codes the base rejects by throwing NotAStandardOptionException,
 * escaping each value for the stored content type. The option menu is built once per instance,
 * from the first document passed to the document-based overload.
 */
using System;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// All per-call context is kept in instance fields, so calls on one instance must not overlap
    /// or they overwrite each other's selected file and line numbers.
    /// </summary>
    public class EvaluateDIndexContent : EvaluateText
    {
        /// <summary>
        /// Cached option menu. It stays null until the first document-based Evaluate call fills it
        /// through FinalizeMenu, and Options returns it as is, so a null result means the menu has
        /// not been built yet.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// Fixed display name for this evaluator kind; it reads no state and never changes between
        /// calls.
        /// </summary>
        public override string Label()
            ///////////////
        {
            return "Document Index Content";
        }

        /// <summary>
        /// Returns the cached menu without building it, so before the first document-based Evaluate
        /// call the result is null.
        /// </summary>
        public override EvaluateOption[] Options()
            //////////////////////////////////////
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Line position reported by option code "ExLN". It starts at 1 and keeps that value until
        /// an Evaluate overload stores the caller's number.
        /// </summary>
        protected int m_FileLineNumber = 1;
        /// <summary>
        /// Line count reported by option code "ExLC"; like the line number it is 1 until an
        /// Evaluate overload stores the caller's value.
        /// </summary>
        protected int m_FileLineCount = 1;

        /// <summary>
        /// File context for the codes handled in OptionValue. It is null until an Evaluate overload
        /// assigns it, and every code handled there except "ExLN" and "ExLC" reads a member of it.
        /// </summary>
        private Actions.ExportToFolder.Formatter.SelectedFile m_SelectedFile = null;

        /// <summary>
        /// Passes the template lines and syntax on to EvaluateText, defaulting to no lines and
        /// plain Text syntax, and then turns on the base class's m_KeepMultiLine flag for this
        /// evaluator.
        /// </summary>
        public EvaluateDIndexContent(string[] normalized = null, EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.Text)
            ////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
            : base(normalized, syntax)
        {
            m_KeepMultiLine = true;
        }

        /// <summary>
        /// Write-only. Assigning it changes ImportFileLabel on the selected file object itself,
        /// which option code "SoLa" returns later. m_SelectedFile must already have been set by an
        /// Evaluate call before this is assigned.
        /// </summary>
        public string ImportFileLabel
            /////////////////////////////
        {
            set
                 ///////////////// 
            {
                m_SelectedFile.ImportFileLabel = value;
            }
        }

        /// <summary>
        /// Document-based evaluation. fileLineNumber and fileLineCount feed the line options,
        /// selectedFile supplies the file values, and the document's LastExportFile is used when
        /// selectedFile is null. All state is stored first and the base Evaluate runs last, so
        /// every option sees this call's values.
        /// </summary>
        public Text.Block Evaluate(string contentType, MetaServer.ServerInfo serverInfo, Document.WfDocument document, int fileLineNumber, int fileLineCount, EvlaNia.Actions.ExportToFolder.Formatter.SelectedFile selectedFile)
            //////////////////////////
        {
            // Stored before evaluating because OptionValue escapes each value it returns according
            // to ContentType.
            ContentType = contentType;
            SaveStandardPreviewSettings(serverInfo, document);
            m_FileLineNumber = fileLineNumber;
            m_FileLineCount = fileLineCount;

            // Example: called with selectedFile null for a document whose LastExportFile is F,
            // every file code such as "SoFN" or "ExFD" then reads F's properties.
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            // One-time lazy build. Only the first call finds the menu null, so the menu uses the
            // FieldValues of that first document and later documents reuse it unchanged.
            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            return this.Evaluate();
        }

        /// <summary>
        /// Text-based evaluation of the given lines instead of the stored template. It does not
        /// save preview settings or build the menu, and it keeps a null selectedFile as null, so
        /// selectedFile must be non-null whenever the text uses a file code.
        /// </summary>
        public Text.Block Evaluate(string contentType, int fileLineNumber, int fileLineCount, EvlaNia.Actions.ExportToFolder.Formatter.SelectedFile selectedFile, string[] text)
            //////////////////////////
        {
            ContentType = contentType;
            m_FileLineNumber = fileLineNumber;
            m_FileLineCount = fileLineCount;
            m_SelectedFile = selectedFile;
            return this.Evaluate(this.Localize(text, false));
        }

        /// <summary>
        /// Menu entries in display order, with OptionSeparator entries between groups. The whole
        /// array is handed to FinalizeMenu with the document's field values, so adding, removing or
        /// moving an entry here changes what FinalizeMenu receives.
        /// </summary>
        private EvaluateOption[] EvaluateOptions()
            //////////////////////////////
        {
            // Builds a new array on every call. Evaluate calls this only while the cached menu is
            // still null.
            return new EvaluateOption[]
                {
                    #region Landavia Parameters
                    OptionClear, OptionSeparator,
                    OptionMyText,
                    OptionBraces,
                    OptionSpace,
                    OptionRepeatCounter,
                    OptionSeparator,
                    OptionServerUserName,
                    OptionServerComputerName,
                    OptionServerVersion,
                    OptionOperatorUserName,
                    OptionOperatorComputerName,
                    OptionCurrentDateSystem,
                    OptionCurrentDateDDMMYYYY,
                    OptionCurrentDateDDMMYYYYS,
                    OptionCurrentDateDDMMYYYYD,
                    OptionCurrentDateMMDDYYYY,
                    OptionCurrentDateMMDDYYYYS,
                    OptionCurrentDateMMDDYYYYD,
                    OptionCurrentDateYYYYMMDD,
                    OptionCurrentDateYYYYMMDDS,
                    OptionCurrentDateYYYYMMDDD,
                    OptionSeparator,
                    OptionCurrentDateJJJ,
                    OptionCurrentDateYYJJJ,
                    OptionCurrentDateDD,
                    OptionCurrentDateDDD,
                    OptionCurrentDateMM,
                    OptionCurrentDateMMM,
                    OptionCurrentDateYY,
                    OptionCurrentDateYYYY,
                    OptionCurrentDateW,
                    OptionCurrentDateWW,
                    OptionCurrentTimeSystem,
                    OptionCurrentTimeHHmmss,
                    OptionCurrentTimeHHmmssS,
                    OptionCurrentTimehhmmsstt,
                    OptionCurrentTimehhmmssttS,
                    OptionSeparator,
                    OptionCurrentTimeHH,
                    OptionCurrentTimehh,
                    OptionCurrentTimemm,
                    OptionCurrentTimess,
                    OptionCurrentTimett,
                    OptionSeparator,
                    OptionWorkflowName,
                    OptionDocumentUniqueId,
                    OptionDocumentRejectReasonNumber,
                    OptionDocumentRejectReason,
                    OptionDocumentPageNumber,
                    OptionDocumentPageCount,
                    OptionDocumentDominantLanguage,
                    OptionDocumentSource,
                    OptionDocumentType,
                    OptionDocumentPdfType,
                    OptionDocumentPdfCompliance,
                    OptionEmailInboxName,
                    OptionEmailInboxAddress,
                    OptionEmailInboxSsl,
                    OptionEmailInboxPort,
                    OptionEmailInboxUserName,
                    OptionEmailUniqueId,
                    OptionEmailImportCondition,
                    OptionSeparator,
                    OptionEmailDateSystem,
                    OptionEmailDateDDMMYYYY,
                    OptionEmailDateDDMMYYYYS,
                    OptionEmailDateDDMMYYYYD,
                    OptionEmailDateMMDDYYYY,
                    OptionEmailDateMMDDYYYYS,
                    OptionEmailDateMMDDYYYYD,
                    OptionEmailDateYYYYMMDD,
                    OptionEmailDateYYYYMMDDS,
                    OptionEmailDateYYYYMMDDD,
                    OptionSeparator,
                    OptionEmailDateJJJ,
                    OptionEmailDateYYJJJ,
                    OptionEmailDateDD,
                    OptionEmailDateDDD,
                    OptionEmailDateMM,
                    OptionEmailDateMMM,
                    OptionEmailDateYY,
                    OptionEmailDateYYYY,
                    OptionEmailDateW,
                    OptionEmailDateWW,
                    OptionEmailTimeSystem,
                    OptionEmailTimeHHmmss,
                    OptionEmailTimeHHmmssS,
                    OptionEmailTimehhmmsstt,
                    OptionEmailTimehhmmssttS,
                    OptionSeparator,
                    OptionEmailTimeHH,
                    OptionEmailTimehh,
                    OptionEmailTimemm,
                    OptionEmailTimess,
                    OptionEmailTimett,
                    OptionEmailFromName,
                    OptionEmailFromAddress,
                    OptionEmailFromFull,
                    OptionEmailToName,
                    OptionEmailToAddress,
                    OptionEmailToFull,
                    OptionSeparator,
                    OptionEmailToName1,
                    OptionEmailToAddress1,
                    OptionEmailToFull1,
                    OptionEmailCcName,
                    OptionEmailCcAddress,
                    OptionEmailCcFull,
                    OptionSeparator,
                    OptionEmailCcName1,
                    OptionEmailCcAddress1,
                    OptionEmailCcFull1,
                    OptionEmailSubject,
                    OptionEmailAttName,
                    OptionEmailAttExtension,
                    OptionEmailAttPageCount,
                    OptionEmailBody,
                    OptionSeparator,
                    OptionImportDateSystem,
                    OptionImportDateDDMMYYYY,
                    OptionImportDateDDMMYYYYS,
                    OptionImportDateDDMMYYYYD,
                    OptionImportDateMMDDYYYY,
                    OptionImportDateMMDDYYYYS,
                    OptionImportDateMMDDYYYYD,
                    OptionImportDateYYYYMMDD,
                    OptionImportDateYYYYMMDDS,
                    OptionImportDateYYYYMMDDD,
                    OptionSeparator,
                    OptionImportDateJJJ,
                    OptionImportDateYYJJJ,
                    OptionImportDateDD,
                    OptionImportDateDDD,
                    OptionImportDateMM,
                    OptionImportDateMMM,
                    OptionImportDateYY,
                    OptionImportDateYYYY,
                    OptionImportDateW,
                    OptionImportDateWW,
                    OptionImportTimeSystem,
                    OptionImportTimeHHmmss,
                    OptionImportTimeHHmmssS,
                    OptionImportTimehhmmsstt,
                    OptionImportTimehhmmssttS,
                    OptionSeparator,
                    OptionImportTimeHH,
                    OptionImportTimehh,
                    OptionImportTimemm,
                    OptionImportTimess,
                    OptionImportTimett,
                    OptionImportFilePageCount,
                    OptionSeparator,
                    OptionImportFileFullPathAndName,
                    OptionImportFileFullName,
                    OptionSeparator,
                    OptionImportFileName,
                    OptionImportFileExtension,
                    OptionSeparator,
                    OptionImportFileRoot,
                    OptionImportFileFullPath,
                    OptionImportFileDirectory,
                    OptionImportFileSubDirectory,
                    OptionImportFileSubDirectoryLevel1,
                    OptionImportFileSubDirectoryLevel2,
                    OptionImportFileSubDirectoryLevel3,
                    OptionImportFileSubDirectoryLevel4,
                    OptionImportFileSubDirectoryLevel5,
                    OptionImportFileSubDirectoryLevel6,
                    OptionImportFileSubDirectoryLevel7,
                    OptionImportFileSubDirectoryLevel8,
                    OptionImportFileSubDirectoryLevel9,
                    OptionImportFileSubDirectoryLevel10,
                    OptionExportFileDateSystem,
                    OptionExportFileDateDDMMYYYY,
                    OptionExportFileDateDDMMYYYYS,
                    OptionExportFileDateDDMMYYYYD,
                    OptionExportFileDateMMDDYYYY,
                    OptionExportFileDateMMDDYYYYS,
                    OptionExportFileDateMMDDYYYYD,
                    OptionExportFileDateYYYYMMDD,
                    OptionExportFileDateYYYYMMDDS,
                    OptionExportFileDateYYYYMMDDD,
                    OptionSeparator,
                    OptionExportFileDateJJJ,
                    OptionExportFileDateYYJJJ,
                    OptionExportFileDateDD,
                    OptionExportFileDateDDD,
                    OptionExportFileDateMM,
                    OptionExportFileDateMMM,
                    OptionExportFileDateYY,
                    OptionExportFileDateYYYY,
                    OptionExportFileDateW,
                    OptionExportFileDateWW,
                    OptionExportFileTimeSystem,
                    OptionExportFileTimeHHmmss,
                    OptionExportFileTimeHHmmssS,
                    OptionExportFileTimehhmmsstt,
                    OptionExportFileTimehhmmssttS,
                    OptionSeparator,
                    OptionExportFileTimeHH,
                    OptionExportFileTimehh,
                    OptionExportFileTimemm,
                    OptionExportFileTimess,
                    OptionExportFileTimett,
                    OptionExportFileSourceLabel,
                    OptionExportFileLineNumber,
                    OptionExportFileLineCount,
                    OptionExportFilePageCount,
                    OptionSeparator,
                    OptionExportFileFullPathAndName,
                    OptionExportFileFullName,
                    OptionSeparator,
                    OptionExportFileFolder,
                    OptionExportFileName,
                    OptionExportFileExtension,
                    OptionCreationDateSystem,
                    OptionCreationDateDDMMYYYY,
                    OptionCreationDateDDMMYYYYS,
                    OptionCreationDateDDMMYYYYD,
                    OptionCreationDateMMDDYYYY,
                    OptionCreationDateMMDDYYYYS,
                    OptionCreationDateMMDDYYYYD,
                    OptionCreationDateYYYYMMDD,
                    OptionCreationDateYYYYMMDDS,
                    OptionCreationDateYYYYMMDDD,
                    OptionSeparator,
                    OptionCreationDateJJJ,
                    OptionCreationDateYYJJJ,
                    OptionCreationDateDD,
                    OptionCreationDateDDD,
                    OptionCreationDateMM,
                    OptionCreationDateMMM,
                    OptionCreationDateYY,
                    OptionCreationDateYYYY,
                    OptionCreationDateW,
                    OptionCreationDateWW,
                    OptionCreationTimeSystem,
                    OptionCreationTimeHHmmss,
                    OptionCreationTimeHHmmssS,
                    OptionCreationTimehhmmsstt,
                    OptionCreationTimehhmmssttS,
                    OptionSeparator,
                    OptionCreationTimeHH,
                    OptionCreationTimehh,
                    OptionCreationTimemm,
                    OptionCreationTimess,
                    OptionCreationTimett,
                    OptionSeparator,  
                    OptionFields,
                    OptionFieldLabels,
                    OptionFieldConfidenceLevels,
                    OptionFieldLineCounts,
                    OptionFieldPageNumber
                    #endregion
                };
        }

        #region Parameter values

        /// <summary>
        /// Resolves one option whose code is parameters[0], with an optional argument in
        /// parameters[1]. The base class is tried first, and only a NotAStandardOptionException
        /// lets the code fall through to the codes below. Any other exception from the base
        /// propagates unchanged.
        /// </summary>
        public override Text.Block OptionValue(string[] parameters, EvaluateText.OptionValueMode mode)
            /////////////////////////////////////////////////////////////////////////////////////////
        {
            try
            {
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            { }
            // Validate and Evaluate compute the same value. ValidateParameters only checks the
            // argument list and returns null.
            switch (mode)
            {
                 case OptionValueMode.Validate:
                case OptionValueMode.Evaluate:
                    {
                        // Stays null for any code not listed below, so such codes make the method
                        // return null.
                        string option = null;
                        switch (parameters[0])
                        {
                            //Selected File
                            case "AtFN":
                                // This code and the next two read the same import file name,
                                // extension and page count as "SoFN", "SoFE" and "SoPC" further
                                // down.
                                option = m_SelectedFile.ImportFileName;
                                break;
                            case "AtEx":
                                option = m_SelectedFile.ImportExtension;
                                break;
                            case "AtPC":
                                option = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;
                            //Selected File
                            case "SoLa":
                                // Returns the label last assigned through the ImportFileLabel
                                // property, or whatever label the selected file object already
                                // carried.
                                option = m_SelectedFile.ImportFileLabel;
                                break;
                            case "SoPC":
                                option = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;
                            case "SoPN":
                                option = m_SelectedFile.ImportFullPathAndName;
                                break;
                            case "SoFF":
                                option = m_SelectedFile.ImportFileFullName;
                                break;
                            case "SoFN":
                                option = m_SelectedFile.ImportFileName;
                                break;
                            case "SoFE":
                                option = m_SelectedFile.ImportExtension;
                                break;
                            case "SoFR":
                                option = m_SelectedFile.ImportRoot;
                                break;
                            case "SoFP":
                                option = m_SelectedFile.ImportPath;
                                break;
                            case "SoFD":
                                option = m_SelectedFile.ImportDirectory;
                                break;
                            case "SoFS":
                                // The argument is optional. {"SoFS"} gives levels 0 and {"SoFS",
                                // "3"} gives levels 3. Evaluate does not re-check the range, and
                                // Convert.ToInt32 throws on non-numeric text.
                                int levels = (2 > parameters.Length) ? 0 : Convert.ToInt32(parameters[1]);
                                option = m_SelectedFile.ImportFileSubDirectory(levels);
                                break;                            
                            // Export File.
                            case "ExLN":
                                // These two come from the integers stored by Evaluate rather than
                                // from the selected file, so they still resolve when
                                // m_SelectedFile is null.
                                option = Convert.ToString(m_FileLineNumber);
                                break;
                            case "ExLC":
                                option = Convert.ToString(m_FileLineCount);
                                break;

                            // Export-side values are read from the same SelectedFile object as the
                            // import-side values above, so both sides describe one file pair.
                            case "ExPC":
                                option = Convert.ToString(m_SelectedFile.ExportPageCount);
                                break;
                            case "ExFF":
                                option = m_SelectedFile.ExportFullPathAndName;
                                break;
                            case "ExF2":
                                option = m_SelectedFile.ExportFileFullName;
                                break;
                            case "ExFN":
                                option = m_SelectedFile.ExportFileName;
                                break;
                            case "ExFE":
                                option = m_SelectedFile.ExportExtension;
                                break;
                            case "ExFD":
                                option = m_SelectedFile.ExportDirectory;
                                break;
                        }
                        // Example: if "SoFN" resolves to a file name, the name is wrapped in a
                        // Text.Block and escaped for the ContentType stored by Evaluate. An
                        // unmatched code yields null, not an empty block.
                        return (null == option) ? null : new Text.Block(option).Escape(ContentType);
                    }
                // Checks only the argument list. "SoFS" goes to ValidateParameters0To1Int32 with
                // bounds 1 and 10, and any other code, including codes this class does not handle,
                // goes to ValidateParametersNone.
                case OptionValueMode.ValidateParameters:
                    switch (parameters[0])
                    {
                        //Selected File
                        case "SoFS":
                        EvaluateText.ValidateParameters0To1Int32(parameters, 1, 10);
                        break; 
                        default:
                        EvaluateText.ValidateParametersNone(parameters);
                        break;
                    }
                    break;
            }
            // Reached after ValidateParameters and for any mode not listed above, so those modes
            // return null.
            return null;
        }

        #endregion
    }
}
