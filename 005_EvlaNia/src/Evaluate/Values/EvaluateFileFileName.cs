/*
 * Evaluates file name templates by resolving option codes into text blocks, with the syntax
 * defaulting to WindowsPath. It adds to the standard EvaluateText options a set of codes for a
 * SelectedFile's import details, a sequence number in several formats, the export page count and a
 * file extension. Evaluate stores the selected file, the sequence number and the extension, copies
 * document number and count from the selected file when they are set, builds the menu once, and
 * then evaluates the stored template. The OptionValue override reads that stored state, and it
 * returns values unescaped.
 */
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// Evaluator for file names; each Evaluate call overwrites the state that the previous call
    /// stored.
    /// </summary>
    public class EvaluateFileFileName : EvaluateText
    {
        private EvaluateOption[] m_EvaluateOptions;

        public override string Label() { return "File File Name"; }

        public override EvaluateOption[] Options() { return m_EvaluateOptions; }

        /// <summary>
        /// Sequence number used by the "SeNu", "SNW0" and "SNWS" codes; starts at 1.
        /// </summary>
        private int m_SequenceNumber = 1;
        private SelectedFile m_SelectedFile;
        /// <summary>
        /// Extension returned verbatim by the "FTEx" code; public and empty until Evaluate sets it.
        /// </summary>
        public string FileExtension = string.Empty;

        /// <summary>
        /// The empty body leaves all state at its field defaults until Evaluate runs.
        /// </summary>
        public EvaluateFileFileName(string[] normalized = null, SyntaxType syntax = SyntaxType.WindowsPath)
            : base(normalized, syntax)
        {

        }

        /// <summary>
        /// Prepares per-call state and evaluates the stored template for one file of a document.
        /// </summary>
        public Block Evaluate(ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile, int sequenceNumber, string fileExtension)
        {
            SaveStandardPreviewSettings(serverInfo, document);
            // Falls back to the document's last export file when no file is given.
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            // Document number and count are overridden only from an explicitly passed file, never
            // from the fallback.
            if (null != selectedFile)
            {
                // -1 marks an unset index; the zero-based index becomes a one-based string, so
                // index 0 gives "1".
                if (-1 != selectedFile.DocumentIndex) { m_DocumentNumber = Convert.ToString(1 + selectedFile.DocumentIndex); }
                // Count is copied only when it is not the -1 marker.
                if (-1 != selectedFile.DocumentCount) { m_DocumentCount = Convert.ToString(selectedFile.DocumentCount); }
            }
            m_SequenceNumber = sequenceNumber;
            FileExtension = fileExtension;
            // The menu is built once with this document's field values; later calls reuse it.
            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            return Evaluate();
        }

        /// <summary>
        /// Write-only pass-through to the current selected file's label, read back by "SoLa"; it
        /// needs an earlier Evaluate call to have stored a file.
        /// </summary>
        public string ImportFileLabel { set { m_SelectedFile.ImportFileLabel = value; } }

        /// <summary>
        /// Menu entries in display order, grouped by OptionSeparator; unlike the index content
        /// evaluator, it offers a level separator, sequence number formats and a file type
        /// extension, but no line, hash or Base64 entries.
        /// </summary>
        private EvaluateOption[] EvaluateOptions()
        {
            return new EvaluateOption[] {
                OptionClear, OptionSeparator, OptionLevelSeparator, OptionMyText, OptionBraces, OptionSpace, OptionRepeatCounter,
                    OptionSeparator, OptionServerUserName, OptionServerComputerName, OptionServerVersion, OptionOperatorUserName, OptionOperatorComputerName,

                OptionCurrentDateSystem, OptionCurrentDateDDMMYYYY, OptionCurrentDateDDMMYYYYS, OptionCurrentDateDDMMYYYYD,
                    OptionCurrentDateMMDDYYYY, OptionCurrentDateMMDDYYYYS, OptionCurrentDateMMDDYYYYD,
                    OptionCurrentDateYYYYMMDD, OptionCurrentDateYYYYMMDDS, OptionCurrentDateYYYYMMDDD,
                    OptionSeparator, OptionCurrentDateJJJ, OptionCurrentDateYYJJJ, OptionCurrentDateDD, OptionCurrentDateDDD, OptionCurrentDateMM, OptionCurrentDateMMM, OptionCurrentDateYY, OptionCurrentDateYYYY, OptionCurrentDateW, OptionCurrentDateWW,
                OptionCurrentTimeSystem, OptionCurrentTimeHHmmss, OptionCurrentTimeHHmmssS, OptionCurrentTimehhmmsstt, OptionCurrentTimehhmmssttS,
                    OptionSeparator, OptionCurrentTimeHH, OptionCurrentTimehh, OptionCurrentTimemm, OptionCurrentTimess, OptionCurrentTimett,

                OptionSeparator, OptionWorkflowName, OptionDocumentUniqueId, OptionDocumentRejectReasonNumber, OptionDocumentRejectReason, OptionDocumentNumber, OptionDocumentCount, OptionDocumentPageNumber, OptionDocumentPageCount, OptionDocumentDominantLanguage, OptionDocumentSource, OptionDocumentType, OptionDocumentPdfType, OptionDocumentPdfCompliance,

                OptionEmailInboxName, OptionEmailInboxAddress, OptionEmailInboxSsl, OptionEmailInboxPort, OptionEmailInboxUserName, OptionEmailUniqueId, OptionEmailImportCondition,

                OptionSeparator, OptionEmailDateSystem, OptionEmailDateDDMMYYYY, OptionEmailDateDDMMYYYYS, OptionEmailDateDDMMYYYYD,
                    OptionEmailDateMMDDYYYY, OptionEmailDateMMDDYYYYS, OptionEmailDateMMDDYYYYD,
                    OptionEmailDateYYYYMMDD, OptionEmailDateYYYYMMDDS, OptionEmailDateYYYYMMDDD,
                    OptionSeparator, OptionEmailDateJJJ, OptionEmailDateYYJJJ, OptionEmailDateDD, OptionEmailDateDDD, OptionEmailDateMM, OptionEmailDateMMM, OptionEmailDateYY, OptionEmailDateYYYY, OptionEmailDateW, OptionEmailDateWW,
                OptionEmailTimeSystem, OptionEmailTimeHHmmss, OptionEmailTimeHHmmssS, OptionEmailTimehhmmsstt, OptionEmailTimehhmmssttS,
                    OptionSeparator, OptionEmailTimeHH, OptionEmailTimehh, OptionEmailTimemm, OptionEmailTimess, OptionEmailTimett,

                OptionEmailFromName, OptionEmailFromAddress, OptionEmailFromFull, OptionEmailToName, OptionEmailToAddress, OptionEmailToFull,
                    OptionSeparator, OptionEmailToName1, OptionEmailToAddress1, OptionEmailToFull1, OptionEmailCcName, OptionEmailCcAddress, OptionEmailCcFull,
                    OptionSeparator, OptionEmailCcName1, OptionEmailCcAddress1, OptionEmailCcFull1, OptionEmailSubject, OptionEmailAttName, OptionEmailAttExtension, OptionEmailAttPageCount,
                OptionEmailBody,

                OptionSeparator, OptionImportDateSystem, OptionImportDateDDMMYYYY, OptionImportDateDDMMYYYYS, OptionImportDateDDMMYYYYD,
                    OptionImportDateMMDDYYYY, OptionImportDateMMDDYYYYS, OptionImportDateMMDDYYYYD,
                    OptionImportDateYYYYMMDD, OptionImportDateYYYYMMDDS, OptionImportDateYYYYMMDDD,
                    OptionSeparator, OptionImportDateJJJ, OptionImportDateYYJJJ, OptionImportDateDD, OptionImportDateDDD, OptionImportDateMM, OptionImportDateMMM, OptionImportDateYY, OptionImportDateYYYY, OptionImportDateW, OptionImportDateWW,
                OptionImportTimeSystem, OptionImportTimeHHmmss, OptionImportTimeHHmmssS, OptionImportTimehhmmsstt, OptionImportTimehhmmssttS,
                    OptionSeparator, OptionImportTimeHH, OptionImportTimehh, OptionImportTimemm, OptionImportTimess, OptionImportTimett,
                OptionImportFilePageCount, OptionSeparator, OptionImportFileFullPathAndName, OptionImportFileFullName,
                    OptionSeparator, OptionImportFileName, OptionImportFileExtension,
                    OptionSeparator, OptionImportFileRoot, OptionImportFileFullPath, OptionImportFileDirectory, OptionImportFileSubDirectory,
                    OptionImportFileSubDirectoryLevel1, OptionImportFileSubDirectoryLevel2, OptionImportFileSubDirectoryLevel3, OptionImportFileSubDirectoryLevel4, OptionImportFileSubDirectoryLevel5,
                    OptionImportFileSubDirectoryLevel6, OptionImportFileSubDirectoryLevel7, OptionImportFileSubDirectoryLevel8, OptionImportFileSubDirectoryLevel9, OptionImportFileSubDirectoryLevel10,

                OptionExportFileDateSystem, OptionExportFileDateDDMMYYYY, OptionExportFileDateDDMMYYYYS, OptionExportFileDateDDMMYYYYD,
                    OptionExportFileDateMMDDYYYY, OptionExportFileDateMMDDYYYYS, OptionExportFileDateMMDDYYYYD,
                    OptionExportFileDateYYYYMMDD, OptionExportFileDateYYYYMMDDS, OptionExportFileDateYYYYMMDDD,
                    OptionSeparator, OptionExportFileDateJJJ, OptionExportFileDateYYJJJ, OptionExportFileDateDD, OptionExportFileDateDDD, OptionExportFileDateMM, OptionExportFileDateMMM, OptionExportFileDateYY, OptionExportFileDateYYYY, OptionExportFileDateW, OptionExportFileDateWW,
                OptionExportFileTimeSystem, OptionExportFileTimeHHmmss, OptionExportFileTimeHHmmssS, OptionExportFileTimehhmmsstt, OptionExportFileTimehhmmssttS,
                    OptionSeparator, OptionExportFileTimeHH, OptionExportFileTimehh, OptionExportFileTimemm, OptionExportFileTimess, OptionExportFileTimett,
                OptionExportFileSourceLabel, OptionExportFileSeqNumber, OptionExportFileSeqNumber3, OptionExportFileSeqNumberZeros, OptionExportFileSeqNumberWindows, OptionExportFilePageCount,
                    OptionSeparator, OptionExportFileTypeExtension, 

                OptionCreationDateSystem, OptionCreationDateDDMMYYYY, OptionCreationDateDDMMYYYYS, OptionCreationDateDDMMYYYYD,
                    OptionCreationDateMMDDYYYY, OptionCreationDateMMDDYYYYS, OptionCreationDateMMDDYYYYD,
                    OptionCreationDateYYYYMMDD, OptionCreationDateYYYYMMDDS, OptionCreationDateYYYYMMDDD,
                    OptionSeparator, OptionCreationDateJJJ, OptionCreationDateYYJJJ, OptionCreationDateDD, OptionCreationDateDDD, OptionCreationDateMM, OptionCreationDateMMM, OptionCreationDateYY, OptionCreationDateYYYY, OptionCreationDateW, OptionCreationDateWW,
                OptionCreationTimeSystem, OptionCreationTimeHHmmss, OptionCreationTimeHHmmssS, OptionCreationTimehhmmsstt, OptionCreationTimehhmmssttS,
                    OptionSeparator, OptionCreationTimeHH, OptionCreationTimehh, OptionCreationTimemm, OptionCreationTimess, OptionCreationTimett,
            
                OptionSeparator, OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels, OptionFieldLineCounts, OptionFieldPageNumber, };
        }

        /// <summary>
        /// Resolves one option code in parameters[0]; the base class handles standard options, and
        /// this override handles those the base rejects with NotAStandardOptionException.
        /// </summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            try
            {
                // Standard options never reach the switch below.
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                switch (mode)
                {
                    case OptionValueMode.ValidateParameters:
                        // Only "SoFS", "SeNu" and "SNW0" take arguments; any other code is checked
                        // as taking none.
                        switch (parameters[0])
                        {
                            case "SoFS": ValidateParameters0To1Int32(parameters, 1, 10); break;
                            // Width validation for the space-padded sequence number is called with
                            // bounds 0 and 10.
                            case "SeNu": ValidateParameters0To1Int32(parameters, 0, 10); break;
                            // Unlike "SeNu", this uses the single-argument check, with bounds 0
                            // and 10.
                            case "SNW0": ValidateParameters1Int32(parameters, 0, 10); break;
                            default: ValidateParametersNone(parameters); break;
                        }
                        break;
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        // Stays null for unknown codes, giving a null result.
                        string k_FileName = null;
                        switch (parameters[0])
                        {
                            case "AtFN": k_FileName = m_SelectedFile.ImportFileName; break;
                            case "AtEx": k_FileName = m_SelectedFile.ImportExtension; break;
                            case "AtPC": k_FileName = Convert.ToString(m_SelectedFile.ImportPageCount); break;
                            case "SoLa": k_FileName = m_SelectedFile.ImportFileLabel; break;
                            case "SoPC": k_FileName = Convert.ToString(m_SelectedFile.ImportPageCount); break;
                            case "SoPN": k_FileName = m_SelectedFile.ImportFullPathAndName; break;
                            case "SoFF": k_FileName = m_SelectedFile.ImportFileFullName; break;
                            case "SoFN": k_FileName = m_SelectedFile.ImportFileName; break;
                            case "SoFE": k_FileName = m_SelectedFile.ImportExtension; break;
                            case "SoFR": k_FileName = m_SelectedFile.ImportRoot; break;
                            case "SoFP": k_FileName = m_SelectedFile.ImportPath; break;
                            case "SoFD": k_FileName = m_SelectedFile.ImportDirectory; break;
                            case "SoFS":
                                // A missing level defaults to 0; a present one is parsed with
                                // Convert.ToInt32.
                                int n_FileSubDirectoryLevel = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                k_FileName = m_SelectedFile.ImportFileSubDirectory(n_FileSubDirectoryLevel);
                                break;
                            // Right-aligns the sequence number in a field of the given width,
                            // defaulting to 0 when no width is given.
                            case "SeNu":
                                int n_SequenceNumberWidth = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                // The inner Format builds a composite format such as "{0,5}", so
                                // sequence 42 becomes "   42"; a width of 0 gives "42", and a
                                // number wider than the field is not truncated.
                                k_FileName = string.Format(string.Format("{{0,{0}}}", n_SequenceNumberWidth), m_SequenceNumber);
                                break;
                            // Zero-pads the sequence number; evaluation still defaults the width
                            // to 0 when it is absent.
                            case "SNW0":
                                int n_SequenceNumberWidthZero = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                // Builds a format such as "{0:D3}", so 7 becomes "007"; D0 leaves
                                // 7 as "7".
                                k_FileName = string.Format(string.Format("{{0:D{0}}}", n_SequenceNumberWidthZero), m_SequenceNumber);
                                break;
                            // Sequence 1 adds nothing, and later numbers add a space and
                            // parentheses, so 3 gives " (3)".
                            case "SNWS": k_FileName = 1 == m_SequenceNumber ? string.Empty : string.Format(" ({0})", m_SequenceNumber); break;
                            case "ExPC": k_FileName = Convert.ToString(m_SelectedFile.ExportPageCount); break;
                            // Returns the extension stored by Evaluate, which is empty if Evaluate
                            // has not run.
                            case "FTEx": k_FileName = FileExtension; break;
                        }
                        // Values are returned unescaped, regardless of content type.
                        if (null != k_FileName) { return new Block(k_FileName); }
                        break;
                    // Localizing parameters needs no work for these codes.
                    case OptionValueMode.LocalizeParameters:
                        break;
                }
            }
            // Reached for unknown codes, after parameter validation, and in LocalizeParameters
            // mode.
            return null;
        }
    }
}
