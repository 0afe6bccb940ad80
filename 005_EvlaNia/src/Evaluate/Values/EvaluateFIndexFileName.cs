/*
 * Evaluates a file-name template for one document, using WindowsPath syntax by default. It adds to
 * the standard EvaluateText options the values of a SelectedFile, a sequence number and a file
 * extension. Evaluate stores these in fields and then calls the base evaluation, and OptionValue
 * answers the non-standard codes from them. The base class gets the first try at every option, and
 * only codes it rejects with NotAStandardOptionException reach the switch here. Resolved values
 * are wrapped in a Text.Block without escaping, and the option menu is built once per instance.
 */
using System;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// Per-call context lives in instance fields, so calls on one instance must not overlap or they
    /// overwrite each other's file, sequence number and extension.
    /// </summary>
    public class EvaluateFIndexFileName : EvaluateText
    {
        /// <summary>
        /// Cached option menu. It is null until the first Evaluate call builds it, and Options
        /// returns it as is.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// Fixed display name for this evaluator kind; it reads no state.
        /// </summary>
        public override string Label()
            ///////////////
        {            
            return "File Index File Name";
        }

        /// <summary>
        /// Returns the cached menu without building it, so callers see null before the first
        /// Evaluate call.
        /// </summary>
        public override EvaluateOption[] Options()
            //////////////////////////////////////
        {            
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Number formatted by codes "SeNu", "SNW0" and "SNWS". It is 1 until Evaluate stores the
        /// caller's sequenceNumber.
        /// </summary>
        private int m_SequenceNumber = 1;
        /// <summary>
        /// Public, but each Evaluate call overwrites it with its fileExtension argument. Code
        /// "FTEx" returns it exactly as stored.
        /// </summary>
        public string FileExtension = string.Empty;

        /// <summary>
        /// Has no initializer, so it is null until Evaluate assigns it. Every selected-file code in
        /// OptionValue reads a member of it.
        /// </summary>
        private Actions.ExportToFolder.Formatter.SelectedFile m_SelectedFile;

        /// <summary>
        /// Passes the template lines and syntax on to EvaluateText, defaulting to no lines and
        /// WindowsPath syntax. It does not change m_KeepMultiLine.
        /// </summary>
        public EvaluateFIndexFileName(string[] normalized = null, EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.WindowsPath)
            ////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
            : base(normalized, syntax)
        {
        }

        /// <summary>
        /// Write-only. Assigning it changes ImportFileLabel on the selected file object itself,
        /// which code "SoLa" returns. Evaluate must have set m_SelectedFile before this is
        /// assigned.
        /// </summary>
        public string ImportFileLabel
            /////////////////////////////
        {
            set
                /////////////
            {                
                m_SelectedFile.ImportFileLabel = value;
            }
        }

        /// <summary>
        /// Stores all per-call values and then runs the base evaluation. selectedFile falls back to
        /// the document's LastExportFile when it is null. Example: sequenceNumber 2 and
        /// fileExtension ".pdf" make "SNWS" give " (2)" and "FTEx" give ".pdf".
        /// </summary>
        public Text.Block Evaluate(MetaServer.ServerInfo serverInfo, Document.WfDocument document, EvlaNia.Actions.ExportToFolder.Formatter.SelectedFile selectedFile, int sequenceNumber, string fileExtension)
            //////////////////////////
        {
            SaveStandardPreviewSettings(serverInfo, document);           
            
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            m_SequenceNumber = sequenceNumber;
            FileExtension = fileExtension;
           
            // One-time lazy build. Only the first call finds the menu null, so it reflects the
            // FieldValues of the first document, and later documents reuse that menu.
            if(null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues); 
            }
            
            return this.Evaluate();
        }

        /// <summary>
        /// Menu entries in display order, separated into groups by OptionSeparator. Besides the
        /// standard entries it includes OptionLevelSeparator, sequence-number entries and a
        /// file-type extension entry, and the array goes to FinalizeMenu with the document's field
        /// values.
        /// </summary>
        EvaluateOption[] EvaluateOptions()
            //////////////////////////////
        {
            // A new array is created on each call. Evaluate calls this only while the cached menu
            // is null.
            return new EvaluateOption[]
                {
                    #region Landavia Parameters
                    OptionClear, OptionSeparator,
                    OptionLevelSeparator,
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
                    OptionDocumentNumber,
                    OptionDocumentCount,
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
                    OptionExportFileSeqNumber,
                    OptionExportFileSeqNumber3,
                    OptionExportFileSeqNumberZeros,
                    OptionExportFileSeqNumberWindows,
                    OptionSeparator,
                    OptionExportFileTypeExtension,                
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
                    OptionFieldPageNumber,                    
                    #endregion
                };
        }

        #region Parameter values

        /// <summary>
        /// Resolves one option whose code is parameters[0], with an optional numeric argument in
        /// parameters[1]. The base class answers first, and only a NotAStandardOptionException lets
        /// the code fall through. Other exceptions propagate.
        /// </summary>
        public override Text.Block OptionValue(string[] parameters, EvaluateText.OptionValueMode mode)
            /////////////////////////////////////////////////////////////////////////////////////////
        {
            try
            {
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {}
            // Validate and Evaluate compute the same value. ValidateParameters checks only the
            // argument list and returns null.
            switch (mode)
            {
                case OptionValueMode.Validate:
                case OptionValueMode.Evaluate:
                    {
                        // Stays null for codes not listed below, which then make the method return
                        // null.
                        string option = null;
                        switch (parameters[0])
                        {                           
                            //Selected File
                            case "AtFN":
                                // This code and the next two read the same import name, extension
                                // and page count as "SoFN", "SoFE" and "SoPC" below.
                                option = m_SelectedFile.ImportFileName;
                                break;
                            case "AtEx":
                                option = m_SelectedFile.ImportExtension;
                                break;
                            case "AtPC":
                                option = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;
                            //Selected file
                            case "SoLa":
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
                                // The argument is optional: {"SoFS"} gives levels 0 and {"SoFS",
                                // "4"} gives levels 4. Convert.ToInt32 throws on non-numeric text,
                                // and the range is not re-checked here.
                                int levels = (2 > parameters.Length) ? 0 : Convert.ToInt32(parameters[1]);
                                option = m_SelectedFile.ImportFileSubDirectory(levels);
                                break;    
                            case "SeNu":
                                // Pads to a field width. digits 5 builds the format "{0,5}", so
                                // sequence 42 becomes "   42", right-aligned with spaces. With no
                                // argument digits is 0 and the number is written as is.
                                int digits = (2 > parameters.Length) ? 0 : Convert.ToInt32(parameters[1]);
                                option = string.Format(string.Format("{{0,{0}}}", digits), m_SequenceNumber);
                                break;
                            case "SNW0":
                                // Pads with zeros instead. digits 3 builds "{0:D3}", so 7 becomes
                                // "007", and a longer number is not cut, so 1234 stays "1234".
                                // digits was declared in the "SeNu" section, but switch sections
                                // share one scope, so it is only assigned here.
                                digits = (2 > parameters.Length) ? 0 : Convert.ToInt32(parameters[1]);
                                option = string.Format(string.Format("{{0:D{0}}}", digits), m_SequenceNumber);
                                break;
                            case "SNWS":
                                // The first number gets no mark and any other gets a parenthesized
                                // suffix: 1 gives an empty string, 3 gives " (3)", and 0 gives "
                                // (0)".
                                option = (1 == m_SequenceNumber) ? string.Empty : string.Format(" ({0})", m_SequenceNumber);
                                break;
                            case "FTEx":
                                // Returned exactly as stored. If FileExtension was set to null,
                                // option stays null and the method returns null for this code.
                                option = FileExtension;
                                break;
                        }
                        // Values are wrapped as they are, with no escaping step, and a null option
                        // gives null rather than an empty block.
                        return (null == option) ? null : new Text.Block(option);
                    }
                // Checks the argument list per code. "SoFS" uses ValidateParameters0To1Int32 with
                // bounds 1 and 10, "SeNu" the same validator with bounds 0 and 10, and "SNW0" uses
                // ValidateParameters1Int32 with bounds 0 and 10. Its Evaluate branch still falls
                // back to 0 when no argument is given.
                case OptionValueMode.ValidateParameters:
                    switch (parameters[0])
                    {
                        //Selected File
                        case "SoFS":
                        EvaluateText.ValidateParameters0To1Int32(parameters, 1, 10);
                        break;
                        case "SeNu":
                        EvaluateText.ValidateParameters0To1Int32(parameters, 0, 10);
                        break;
                        case "SNW0":
                        EvaluateText.ValidateParameters1Int32(parameters, 0, 10);
                        break;
                        default:
                        // Any other code, including codes not handled in this class, goes to
                        // ValidateParametersNone.
                        EvaluateText.ValidateParametersNone(parameters);
                        break;
                    }
                    break;
            }
            // Reached after ValidateParameters and for any mode not listed, so those modes return
            // null.
            return null;            
        }
        #endregion
    }
}
