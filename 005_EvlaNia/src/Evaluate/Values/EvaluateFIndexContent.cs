/*
 * Evaluates file index content templates by resolving option codes into text blocks. The base
 * EvaluateText options come first, and this class adds codes that read the import and export
 * details of a SelectedFile, the current file line number and line count, and a SHA-256 or Base64
 * form of the exported file. Each public Evaluate method stores its per-call state before
 * evaluating: content type, raw flag, line number, line count and selected file. The two
 * document-based Evaluate methods also build the option menu once per instance. The OptionValue
 * override then reads that stored state, so it must be set before any option is resolved. Results
 * are escaped for the content type unless raw output was requested.
 */
using RaltaVik;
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
    /// Evaluator for index file content with the syntax defaulting to Text; instances carry
    /// per-call state, so each Evaluate call overwrites what the previous call stored.
    /// </summary>
    public class EvaluateFIndexContent : EvaluateText
    {
        /// <summary>
        /// Option menu, built lazily by FinalizeMenu on the first document-based Evaluate call and
        /// then reused, so field values of later documents do not rebuild it.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;

        public override string Label() { return "File Index Content"; }

        public override EvaluateOption[] Options() { return m_EvaluateOptions; }

        /// <summary>
        /// Line number reported by the "ExLN" code; starts at 1 until an Evaluate call replaces it.
        /// </summary>
        protected int m_FileLineNumber = 1;
        /// <summary>
        /// Line count reported by the "ExLC" code; public and defaulting to 1 like the line number.
        /// </summary>
        public int FileLineCount = 1;
        /// <summary>
        /// File whose import and export properties the file-specific codes read; OptionValue
        /// dereferences it without a null check.
        /// </summary>
        private SelectedFile m_SelectedFile;

        /// <summary>
        /// Constructor that passes no normalized text to the base and takes settings and fields,
        /// storing them in inherited properties.
        /// </summary>
        public EvaluateFIndexContent(AppSettings appSettings, EvlaNia.Actions.Field[] fields)
            : base(null, SyntaxType.Text)
        {
            // Set in both constructors so multi-line content is kept whichever way the instance is
            // created.
            m_KeepMultiLine = true;
            AppSettings = appSettings;
            Fields = fields;
        }

        public EvaluateFIndexContent(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
            : base(normalized, syntax)
        {
            m_KeepMultiLine = true;
        }

        /// <summary>
        /// Evaluates the stored template for one document, with the selected file falling back to
        /// the document's last export file when none is given.
        /// </summary>
        public Block Evaluate(string contentType, bool raw, ServerInfo serverInfo, WfDocument document, int fileLineNumber, int fileLineCount, SelectedFile selectedFile = null)
        {
            ContentType = contentType;
            m_Raw = raw;
            SaveStandardPreviewSettings(serverInfo, document);
            m_FileLineNumber = fileLineNumber;
            FileLineCount = fileLineCount;
            // The fallback applies only here; EvaluateToFile stores its selectedFile argument as
            // passed, even when it is null.
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            // The menu is finalized with this document's field values only on the first call,
            // while Options() still returns null.
            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            return Evaluate();
        }

        /// <summary>
        /// Evaluates caller-supplied text instead of the stored template; it neither saves preview
        /// settings nor builds the menu, so Options() stays null if this is the first call.
        /// </summary>
        public Block Evaluate(string contentType, bool raw, int fileLineNumber, int fileLineCount, SelectedFile selectedFile, string[] text)
        {
            ContentType = contentType;
            m_Raw = raw;
            m_FileLineNumber = fileLineNumber;
            FileLineCount = fileLineCount;
            m_SelectedFile = selectedFile;
            // The text is localized with false as the second argument before it is evaluated.
            return Evaluate(Localize(text, false));
        }

        /// <summary>
        /// Same state setup as the first Evaluate overload, but the output is sent to indexFile
        /// through the base Evaluate(indexFile) and nothing is returned.
        /// </summary>
        public void EvaluateToFile(CustomDocument indexFile, string contentType, bool raw, ServerInfo serverInfo, WfDocument document, int fileLineNumber, int fileLineCount, SelectedFile selectedFile)
        {
            ContentType = contentType;
            m_Raw = raw;
            SaveStandardPreviewSettings(serverInfo, document);
            m_FileLineNumber = fileLineNumber;
            FileLineCount = fileLineCount;
            m_SelectedFile = selectedFile;
            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            Evaluate(indexFile);
        }

        /// <summary>
        /// Write-only pass-through that sets the label on the current selected file, which the
        /// "SoLa" code later reads; it needs a selected file stored by an earlier Evaluate call.
        /// </summary>
        public string ImportFileLabel { set { m_SelectedFile.ImportFileLabel = value; } }

        /// <summary>
        /// Builds the menu entries in display order, with OptionSeparator repeated between groups;
        /// unlike the file name evaluator, it offers JSON, line number and count, export folder and
        /// name, SHA-256 and Base64 entries.
        /// </summary>
        private EvaluateOption[] EvaluateOptions()
        {
            return new EvaluateOption[] {
                OptionClear, OptionSeparator, OptionMyText, OptionBraces, OptionSpace, OptionJson, OptionRepeatCounter,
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
                OptionExportFileSourceLabel, OptionExportFileLineNumber, OptionExportFileLineCount, OptionExportFilePageCount,
                    OptionSeparator, OptionExportFileFullPathAndName, OptionExportFileFullName,
                    OptionSeparator, OptionExportFileFolder, OptionExportFileName,
                    OptionSeparator, OptionExportFileSha256, OptionExportFileBase64,

                OptionCreationDateSystem, OptionCreationDateDDMMYYYY, OptionCreationDateDDMMYYYYS, OptionCreationDateDDMMYYYYD,
                    OptionCreationDateMMDDYYYY, OptionCreationDateMMDDYYYYS, OptionCreationDateMMDDYYYYD,
                    OptionCreationDateYYYYMMDD, OptionCreationDateYYYYMMDDS, OptionCreationDateYYYYMMDDD,
                    OptionSeparator, OptionCreationDateJJJ, OptionCreationDateYYJJJ, OptionCreationDateDD, OptionCreationDateDDD, OptionCreationDateMM, OptionCreationDateMMM, OptionCreationDateYY, OptionCreationDateYYYY, OptionCreationDateW, OptionCreationDateWW,
                OptionCreationTimeSystem, OptionCreationTimeHHmmss, OptionCreationTimeHHmmssS, OptionCreationTimehhmmsstt, OptionCreationTimehhmmssttS,
                    OptionSeparator, OptionCreationTimeHH, OptionCreationTimehh, OptionCreationTimemm, OptionCreationTimess, OptionCreationTimett,
            
                OptionSeparator, OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels, OptionFieldLineCounts, OptionFieldPageNumber, };
        }

        /// <summary>
        /// Resolves one option code given in parameters[0], with any arguments following it; the
        /// base class is tried first, and only codes it rejects are handled here.
        /// </summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            try
            {
                // Standard options return straight from the base; NotAStandardOptionException is
                // the signal to fall through to the file-specific codes below.
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                // ValidateParameters only checks arguments and ends with a null result, Evaluate
                // and Validate produce a value, and LocalizeParameters does nothing here.
                switch (mode)
                {
                    case OptionValueMode.ValidateParameters:
                        // Only "SoFS" takes an argument; every other code is checked as taking
                        // none.
                        switch (parameters[0])
                        {
                            // Called with bounds 1 and 10 for the optional subdirectory level.
                            case "SoFS": ValidateParameters0To1Int32(parameters, 1, 10); break;
                            default: ValidateParametersNone(parameters); break;
                        }
                        break;
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        // Stays null for an unrecognised code, which makes the method return null.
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
                                // Without a second parameter the level is 0; otherwise it is
                                // parsed with Convert.ToInt32, which throws FormatException for a
                                // non-numeric value. For example, ["SoFS", "2"] reads
                                // ImportFileSubDirectory(2).
                                int n_FileSubDirectoryLevel = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                k_FileName = m_SelectedFile.ImportFileSubDirectory(n_FileSubDirectoryLevel);
                                break;
                            // Line number and count come from the fields stored by Evaluate, not
                            // from the selected file.
                            case "ExLN": k_FileName = Convert.ToString(m_FileLineNumber); break;
                            case "ExLC": k_FileName = Convert.ToString(FileLineCount); break;
                            case "ExPC": k_FileName = Convert.ToString(m_SelectedFile.ExportPageCount); break;
                            case "ExFF": k_FileName = m_SelectedFile.ExportFullPathAndName; break;
                            case "ExF2": k_FileName = m_SelectedFile.ExportFileFullName; break;
                            case "ExFN": k_FileName = m_SelectedFile.ExportFileName; break;
                            case "ExFE": k_FileName = m_SelectedFile.ExportExtension; break;
                            case "ExFD": k_FileName = m_SelectedFile.ExportDirectory; break;
                            // Validate mode returns the literal "sha256", so validation does not
                            // open the exported file; Evaluate hashes the file at
                            // ExportFullPathAndName.
                            case "SoS2": k_FileName = OptionValueMode.Validate == mode ? "sha256" : (new System.IO.FileInfo(m_SelectedFile.ExportFullPathAndName)).Sha256(); break;
                            case "EAS2": k_FileName = OptionValueMode.Validate == mode ? "sha256" : (new System.IO.FileInfo(m_SelectedFile.ExportFullPathAndName)).Sha256(); break;
                            // The returned text is the literal "base64" in every mode; the encoded
                            // content is written to a separate file, not inlined.
                            case "SoF6":
                                k_FileName = "base64";
                                // Only in Evaluate mode, and only when an index file is present,
                                // is the exported file encoded into the file named by
                                // m_IndexFile.InsertFileName.
                                if (null != m_IndexFile && OptionValueMode.Evaluate == mode) { (new System.IO.FileInfo(m_SelectedFile.ExportFullPathAndName)).ToBase64File(m_IndexFile.InsertFileName); }
                                break;
                        }
                        // Raw mode returns the value unchanged; otherwise it is escaped for
                        // ContentType, so the same value can differ by output format.
                        if (null != k_FileName) { return m_Raw ? new Block(k_FileName) : new Block(k_FileName).Escape(ContentType); }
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
