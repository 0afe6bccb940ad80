/*
 * Evaluates email text for a document, with options covering server, date and time, document,
 * email, import file, export file, creation and field values. Evaluate saves the standard preview
 * settings, keeps the last export file and computes a document count from the first disk file. It
 * builds the menu on its first call only, then runs the base evaluation. OptionValue lets the base
 * resolve standard codes and answers the import and export file codes that the base rejects,
 * reading them from m_Document.LastExportFile. Values found here are returned in a Block without
 * escaping.
 */
using System;
using System.Linq;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// Email
    /// </summary>
    public class EvaluateEmail : EvaluateText
    {
        /// <summary>
        /// Menu cache returned by Options(). It is null until the first Evaluate call fills it from
        /// that call's document field values.
        /// </summary>
        EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// Last export file captured by Evaluate. OptionValue reads m_Document.LastExportFile
        /// rather than this field.
        /// </summary>
        SelectedFile m_SelectedFile;
        public override string Label()
        {
            return "Email";
        }

        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Unlike the header evaluator, this constructor leaves m_KeepMultiLine at whatever the
        /// base sets.
        /// </summary>
        public EvaluateEmail(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
           : base(normalized, syntax)
        {
        }

        /// <summary>
        /// The settings, document count and menu are all in place before Evaluate() runs, since
        /// option resolution happens during that call.
        /// </summary>
        public Block Evaluate(ServerInfo serverInfo, WfDocument document)
        {
            // Runs before m_Document is read on the lines below.
            SaveStandardPreviewSettings(serverInfo, document, null);
            m_SelectedFile = document.LastExportFile;
            DiskFile[] diskFiles = m_Document.DiskDocument.DiskFiles;
            // The document count is the PdfOfSet count of the first disk file only, or 0 when
            // there are no disk files. For example, three disk files whose first holds 4 entries
            // give "4". It is stored as text in the base m_DocumentCount field.
            m_DocumentCount = Convert.ToString(0 == diskFiles.Length ? 0 : diskFiles[0].PdfOfSet.Count);

            // Builds the menu once per instance, so later documents reuse the first document's
            // field list.
            if (Options() == null)
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues, null, null);
            }

            return Evaluate();
        }

        /// <summary>
        /// Option list handed to FinalizeMenu. Compared with the header list, it adds
        /// OptionLevelSeparator and OptionLineSeparator to the general group. It also adds import
        /// file page count, path, name, extension, root, directory and sub-directory levels 1 to
        /// 10. It has no thumbnail, disk-image or export line-count entries.
        /// </summary>
        EvaluateOption[] EvaluateOptions()
        {
            return new EvaluateOption[] {
            
            /*********************************General ******************************************/
            OptionClear,
            OptionSeparator,

            OptionLevelSeparator,
            OptionMyText,
            OptionBraces,
            OptionSpace,
            OptionRepeatCounter,
            OptionLineSeparator,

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

            /*********************************Document ******************************************/
            OptionSeparator,
            OptionWorkflowName,
            OptionDocumentUniqueId,
            OptionDocumentRejectReasonNumber,
            OptionDocumentRejectReason,

            OptionDocumentCount,
            OptionDocumentPageNumber,            
            OptionDocumentPageCount,
            OptionDocumentDominantLanguage,
            OptionDocumentSource,
            OptionDocumentType,
            OptionDocumentPdfType,
            OptionDocumentPdfCompliance,

            /*********************************Email ******************************************/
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
            OptionEmailBody,
            
            /*********************************Import ******************************************/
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
            
            /*********************************Export ******************************************/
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

            /*********************************Creation ******************************************/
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
            
            /*********************************Field ******************************************/
            OptionSeparator,
            OptionFields,
            OptionFieldLabels,
            OptionFieldConfidenceLevels,
            OptionFieldLineCounts,
            OptionFieldPageNumber};
        }

        /// <summary>
        /// Resolves one option code held in parameters[0]. Standard codes go to the base. Codes the
        /// base rejects with NotAStandardOptionException are answered here from the document's last
        /// export file. Other exceptions from the base propagate to the caller.
        /// </summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            try
            {
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                switch (mode)
                {
                    case OptionValueMode.ValidateParameters:
                        // SoFS gets the zero-or-one integer check with bounds 1 and 10, matching
                        // the ten sub-directory level entries in the menu. Every other code here
                        // gets the no-arguments check.
                        if ("SoFS" == parameters[0]) ValidateParameters0To1Int32(parameters, 1, 10);
                        else ValidateParametersNone(parameters);
                        // Validation produces no Block, so it ends in the null return unless a
                        // check throws.
                        break;
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        // Stays null both for unknown codes and for file properties that are null.
                        // Either way the method returns null.
                        string optionValue = null;
                        // Read on every evaluation, so the values follow whatever LastExportFile
                        // the document holds at that moment. Each handled code dereferences it.
                        SelectedFile file = m_Document.LastExportFile;
                        switch (parameters[0])
                        {
                            /*********************************Import ******************************************/
                            case "SoLa"://Label
                                optionValue = file.ImportFileLabel;
                                break;
                            case "SoPC"://ImportFilePageCount
                                // Page counts are numbers, so they are formatted to text with
                                // Convert.ToString.
                                optionValue = Convert.ToString(file.ImportPageCount);
                                break;
                            case "SoPN": //ImportFileFullPathAndName
                                optionValue = file.ImportFullPathAndName;
                                break;
                            case "SoFF": //ImportFileFullName
                                optionValue = file.ImportFileFullName;
                                break;
                            case "SoFN": //ImportFileName
                                optionValue = file.ImportFileName;
                                break;
                            case "SoFE": //ImportFileExtension
                                optionValue = file.ImportExtension;
                                break;
                            case "SoFR": //ImportFileRoot
                                optionValue = file.ImportRoot;
                                break;
                            case "SoFP": //ImportFilePath
                                optionValue = file.ImportPath;
                                break;
                            case "SoFD": //ImportFileDirectory
                                optionValue = file.ImportDirectory;
                                break;
                            case "SoFS":
                                // Without an argument the level is 0. Otherwise the argument,
                                // limited to 1 to 10 by validation, is passed unchanged to
                                // ImportFileSubDirectory. For example, ["SoFS", "3"] asks for
                                // level 3.
                                int i = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                optionValue = file.ImportFileSubDirectory(i);
                                break;

                            /*********************************Export ******************************************/
                            case "ExPC"://ExportFilePageCount
                                // Export codes read the same SelectedFile as the import codes
                                // above.
                                optionValue = Convert.ToString(file.ExportPageCount);
                                break;
                            case "ExFF": //ExportFileFullPathAndName
                                optionValue = file.ExportFullPathAndName;
                                break;
                            case "ExF2": //ExportFileFullName
                                optionValue = file.ExportFileFullName;
                                break;
                            case "ExFN": //ExportFileName
                                optionValue = file.ExportFileName;
                                break;
                            case "ExFE": //ExportFileExtension
                                optionValue = file.ExportExtension;
                                break;
                            case "ExFD": //ExportFileDirectory
                                optionValue = file.ExportDirectory;
                                break;
                        }
                        // Returned without any Escape call, unlike the header evaluator's results.
                        if (optionValue != null) return new Block(optionValue, null);
                        break;
                }
            }
            // Reached for unhandled codes, null property values, and after parameter validation
            // that does not throw.
            return null;
        }
    }
}
