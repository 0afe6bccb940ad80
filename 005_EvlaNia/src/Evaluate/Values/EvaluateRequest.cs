/*
 * Evaluates a request formula whose options cover server, date and time, workflow, document,
 * email, import, export and creation details, plus fields and exporter fields. Some options give
 * the content type, size and Base64 content of a file. The constructors set the app settings,
 * fields and exporter values. Each Evaluate overload picks the file to describe, falling back to
 * the document's LastExportFile, builds the menu once through FinalizeMenu, and evaluates.
 * OptionValue resolves the codes the base class rejects, mostly by reading properties of that
 * selected file, and reads the file on disk only in Evaluate mode.
 */
using System;
using System.IO;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateRequest : EvaluateText
    {
        /// <summary>
        /// The option menu built by the first Evaluate call; Options() returns it from then on.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// The file whose import and export details OptionValue reports. Each Evaluate call sets
        /// it, from its argument or otherwise from the document's LastExportFile.
        /// </summary>
        private SelectedFile     m_SelectedFile;

        public override string Label()
        {
            return "Request";
        }

        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Creates an evaluator with no formula, leaving app settings, fields and exporter values
        /// untouched.
        /// </summary>
        public EvaluateRequest()
            : base(null, SyntaxType.Text)
        {
        }

        /// <summary>
        /// Stores the app settings and fields. It also maps each exporter field's Id to a block
        /// holding the field's label, so those entries carry labels until the second Evaluate
        /// overload writes values under the same Ids.
        /// </summary>
        public EvaluateRequest(RaltaVik.AppSettings appSettings, Field[] fields, 
                               Field[] exporterFields = null)
            : base(null, SyntaxType.Text)
        {
            AppSettings = appSettings;
            Fields      = fields;
            if (exporterFields != null)
            {
                foreach (Field field in exporterFields)
                {
                    ExporterValues[field.Id] =
                        new FieldValue(new Block(field.FieldLabel));
                }
            }
        }

        /// <summary>
        /// Evaluates the formula built from normalized. It reads m_Document both for the fallback
        /// file and for the menu's field values, so m_Document must already be non-null. Unlike the
        /// other overload, it records no server info or content type.
        /// </summary>
        public Block Evaluate(string[] normalized, SelectedFile selectedFile)
        {
            // A null selectedFile falls back to the document's last export file. The file options
            // in OptionValue dereference the result, so one of the two must be non-null.
            m_SelectedFile = selectedFile ?? m_Document.LastExportFile;
            // Only this overload sets m_InlineBase64; the other overload leaves it as it was.
            m_InlineBase64 = true;

            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(
                    EvaluateOptions(), m_Document.FieldValues, null, ExporterValues);
            }

            // The formula is stored in m_Formula and then evaluated by the parameterless Evaluate,
            // instead of being passed as an argument.
            m_Formula = Formula(normalized);

            return Evaluate();
        }

        /// <summary>
        /// Evaluates the formula the instance already holds, for one document. It stores the
        /// content type, records server info and the document, picks the file, copies exporter
        /// field values and builds the menu on the first call.
        /// </summary>
        public Block Evaluate(string contentType, ServerInfo serverInfo, 
                              WfDocument document, SelectedFile selectedFile, 
                              Field[] exporterFields = null)
        {
            // The content type is stored on every call, even when it is null.
            ContentType = contentType;

            SaveStandardPreviewSettings(serverInfo, document, null);

            m_SelectedFile = selectedFile ?? document.LastExportFile;

            // Each exporter field's Value overwrites the entry under its Id. Entries under other
            // Ids, such as labels written by the constructor or values from earlier calls, stay in
            // place.
            if (exporterFields != null)
            {
                foreach (Field field in exporterFields)
                {
                    ExporterValues[field.Id] =
                        new FieldValue(new Block(field.Value));
                }
            }

            // This runs on the first call only, so the menu keeps the field and exporter values
            // seen then, even when later documents differ.
            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(
                    EvaluateOptions(), document.FieldValues, null, ExporterValues);
            }

            return Evaluate();
        }

        /// <summary>
        /// Gives the menu's order, with OptionSeparator entries between groups.
        /// OptionExporterFields ends the list, and it relates to the ExporterValues handed to
        /// FinalizeMenu.
        /// </summary>
        private EvaluateOption[] EvaluateOptions()
        {
            return (new[]
            {
                OptionClear, OptionSeparator, OptionLevelSeparator, OptionMyText,
                OptionContentType, OptionApplicationJson, OptionTextXml,
                OptionBraces, OptionSpace,
                OptionJson, OptionRepeatCounter, OptionSeparator,
                OptionServerUserName, OptionServerComputerName, OptionServerVersion, 
                OptionOperatorUserName, OptionOperatorComputerName,
                OptionCurrentDateSystem, OptionCurrentDateDDMMYYYY, 
                OptionCurrentDateDDMMYYYYS, OptionCurrentDateDDMMYYYYD,
                OptionCurrentDateMMDDYYYY, OptionCurrentDateMMDDYYYYS, 
                OptionCurrentDateMMDDYYYYD,
                OptionCurrentDateYYYYMMDD, OptionCurrentDateYYYYMMDDS, 
                OptionCurrentDateYYYYMMDDD,
                OptionSeparator,
                OptionCurrentDateJJJ, OptionCurrentDateYYJJJ,
                OptionCurrentDateDD, OptionCurrentDateDDD, OptionCurrentDateMM,
                OptionCurrentDateMMM, OptionCurrentDateYY, OptionCurrentDateYYYY,
                OptionCurrentDateW, OptionCurrentDateWW,
                OptionCurrentTimeSystem, OptionCurrentTimeHHmmss, OptionCurrentTimeHHmmssS,
                OptionCurrentTimehhmmsstt, OptionCurrentTimehhmmssttS,
                OptionSeparator,
                OptionCurrentTimeHH, OptionCurrentTimehh,
                OptionCurrentTimemm, OptionCurrentTimess, OptionCurrentTimett,
                OptionSeparator,
                OptionWorkflowName,
                OptionDocumentUniqueId, OptionDocumentRejectReasonNumber, 
                OptionDocumentRejectReason, OptionDocumentNumber,
                OptionDocumentCount, OptionDocumentPageNumber, OptionDocumentPageCount,
                OptionDocumentDominantLanguage, OptionDocumentSource, OptionDocumentType, 
                OptionDocumentPdfType, OptionDocumentPdfCompliance,
                OptionEmailInboxName, OptionEmailInboxAddress, OptionEmailInboxSsl, 
                OptionEmailInboxPort, OptionEmailInboxUserName,
                OptionEmailUniqueId, OptionEmailImportCondition, OptionSeparator,
                OptionEmailDateSystem, OptionEmailDateDDMMYYYY, OptionEmailDateDDMMYYYYS,
                OptionEmailDateDDMMYYYYD,
                OptionEmailDateMMDDYYYY, OptionEmailDateMMDDYYYYS, OptionEmailDateMMDDYYYYD,
                OptionEmailDateYYYYMMDD, OptionEmailDateYYYYMMDDS, OptionEmailDateYYYYMMDDD,
                OptionSeparator,
                OptionEmailDateJJJ, OptionEmailDateYYJJJ,
                OptionEmailDateDD, OptionEmailDateDDD, OptionEmailDateMM,
                OptionEmailDateMMM, OptionEmailDateYY, OptionEmailDateYYYY,
                OptionEmailDateW, OptionEmailDateWW,
                OptionEmailTimeSystem, OptionEmailTimeHHmmss, OptionEmailTimeHHmmssS,
                OptionEmailTimehhmmsstt, OptionEmailTimehhmmssttS,
                OptionSeparator,
                OptionEmailTimeHH, OptionEmailTimehh,
                OptionEmailTimemm, OptionEmailTimess, OptionEmailTimett,
                OptionEmailFromName, OptionEmailFromAddress, OptionEmailFromFull,
                OptionEmailToName, OptionEmailToAddress, OptionEmailToFull,
                OptionSeparator,
                OptionEmailToName1, OptionEmailToAddress1, OptionEmailToFull1,
                OptionEmailCcName, OptionEmailCcAddress, OptionEmailCcFull,
                OptionSeparator,
                OptionEmailCcName1, OptionEmailCcAddress1, OptionEmailCcFull1,
                OptionEmailSubject,
                OptionEmailAttName, OptionEmailAttExtension, OptionEmailAttPageCount,
                OptionEmailBody,
                OptionSeparator,
                OptionImportDateSystem, OptionImportDateDDMMYYYY, OptionImportDateDDMMYYYYS,
                OptionImportDateDDMMYYYYD,
                OptionImportDateMMDDYYYY, OptionImportDateMMDDYYYYS, OptionImportDateMMDDYYYYD,
                OptionImportDateYYYYMMDD, OptionImportDateYYYYMMDDS, OptionImportDateYYYYMMDDD,
                OptionSeparator,
                OptionImportDateJJJ, OptionImportDateYYJJJ,
                OptionImportDateDD, OptionImportDateDDD, OptionImportDateMM,
                OptionImportDateMMM, OptionImportDateYY, OptionImportDateYYYY,
                OptionImportDateW, OptionImportDateWW,
                OptionImportTimeSystem, OptionImportTimeHHmmss, OptionImportTimeHHmmssS,
                OptionImportTimehhmmsstt, OptionImportTimehhmmssttS,
                OptionSeparator,
                OptionImportTimeHH, OptionImportTimehh,
                OptionImportTimemm, OptionImportTimess, OptionImportTimett,
                OptionImportFilePageCount,
                OptionSeparator,
                OptionImportFileFullPathAndName, OptionImportFileFullName,
                OptionSeparator,
                OptionImportFileName, OptionImportFileExtension,
                OptionSeparator,
                OptionImportFileRoot, OptionImportFileFullPath, OptionImportFileDirectory,
                OptionImportFileSubDirectory,
                OptionImportFileSubDirectoryLevel1, OptionImportFileSubDirectoryLevel2,
                OptionImportFileSubDirectoryLevel3,
                OptionImportFileSubDirectoryLevel4, OptionImportFileSubDirectoryLevel5,
                OptionImportFileSubDirectoryLevel6,
                OptionImportFileSubDirectoryLevel7, OptionImportFileSubDirectoryLevel8,
                OptionImportFileSubDirectoryLevel9,
                OptionImportFileSubDirectoryLevel10,
                OptionExportFileDateSystem, OptionExportFileDateDDMMYYYY, 
                OptionExportFileDateDDMMYYYYS, OptionExportFileDateDDMMYYYYD,
                OptionExportFileDateMMDDYYYY, OptionExportFileDateMMDDYYYYS, 
                OptionExportFileDateMMDDYYYYD,
                OptionExportFileDateYYYYMMDD, OptionExportFileDateYYYYMMDDS, 
                OptionExportFileDateYYYYMMDDD,
                OptionSeparator,
                OptionExportFileDateJJJ, OptionExportFileDateYYJJJ,
                OptionExportFileDateDD, OptionExportFileDateDDD, OptionExportFileDateMM,
                OptionExportFileDateMMM, OptionExportFileDateYY, OptionExportFileDateYYYY,
                OptionExportFileDateW, OptionExportFileDateWW,
                OptionExportFileTimeSystem, OptionExportFileTimeHHmmss, OptionExportFileTimeHHmmssS,
                OptionExportFileTimehhmmsstt, OptionExportFileTimehhmmssttS,
                OptionSeparator,
                OptionExportFileTimeHH, OptionExportFileTimehh,
                OptionExportFileTimemm, OptionExportFileTimess, OptionExportFileTimett,
                OptionExportFilePageCount,
                OptionSeparator,
                OptionExportFileFullPathAndName, OptionExportFileFullName,
                OptionSeparator,
                OptionExportFileFolder, OptionExportFileName, OptionExportFileExtension,
                OptionSeparator,
                OptionExportFileSize, OptionExportFileContentType, OptionExportFileBase64,
                OptionCreationDateSystem, OptionCreationDateDDMMYYYY, OptionCreationDateDDMMYYYYS,
                OptionCreationDateDDMMYYYYD,
                OptionCreationDateMMDDYYYY, OptionCreationDateMMDDYYYYS, OptionCreationDateMMDDYYYYD,
                OptionCreationDateYYYYMMDD, OptionCreationDateYYYYMMDDS, OptionCreationDateYYYYMMDDD,
                OptionSeparator,
                OptionCreationDateJJJ, OptionCreationDateYYJJJ,
                OptionCreationDateDD, OptionCreationDateDDD, OptionCreationDateMM,
                OptionCreationDateMMM, OptionCreationDateYY, OptionCreationDateYYYY,
                OptionCreationDateW, OptionCreationDateWW,
                OptionCreationTimeSystem, OptionCreationTimeHHmmss, OptionCreationTimeHHmmssS,
                OptionCreationTimehhmmsstt, OptionCreationTimehhmmssttS,
                OptionSeparator,
                OptionCreationTimeHH, OptionCreationTimehh,
                OptionCreationTimemm, OptionCreationTimess, OptionCreationTimett,
                OptionSeparator,
                OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels,
                OptionFieldLineCounts, OptionFieldPageNumber,
                OptionSeparator, OptionExporterFields
            });
        }

        /// <summary>
        /// Returns the path used for the file's size and Base64 content: SelectedFileName when it
        /// is non-empty, otherwise ExportFullPathAndName. For example, a null or empty
        /// SelectedFileName yields the export path.
        /// </summary>
        private string SourceFileName()
        {
            return string.IsNullOrEmpty(m_SelectedFile.SelectedFileName)
                     ? m_SelectedFile.ExportFullPathAndName
                     : m_SelectedFile.SelectedFileName;
        }

        /// <summary>
        /// Handles the codes the base class rejects with NotAStandardOptionException, in three
        /// kinds of mode: localizing parameters, validating parameters, and producing a value.
        /// LocalizeParameters and ValidateParameters always end in null when they return, as does
        /// any code without a case below.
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
                    // Only SSDa and SSTi have parameters to localize, through the date and the
                    // time helpers respectively.
                    case OptionValueMode.LocalizeParameters:
                        switch (parameters[0])
                        {
                            case "SSDa": LocalizeParametersDate(parameters); break;
                            case "SSTi": LocalizeParametersTimeEx(parameters); break;
                        }

                        break;

                    case OptionValueMode.ValidateParameters:
                        switch (parameters[0])
                        {
                            // SSDa and SSTi get date and time parameter checks. SSLa and SSLo take
                            // an Int32 checked against 0 and 1, SoFS one checked against 1 and 10,
                            // and every other code must have no parameters.
                            case "SSDa":
                                ValidateParametersDate(parameters);
                                break;

                            case "SSTi":
                                ValidateParametersTimeEx(parameters);
                                break;

                            case "SSLa":
                            case "SSLo":
                                ValidateParameters0To1Int32(parameters, 0, 1);
                                break;

                            case "SoFS":
                                ValidateParameters0To1Int32(parameters, 1, 10);
                                break;

                            default:
                                ValidateParametersNone(parameters);
                                break;
                        }

                        break;

                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        // Most codes just read one property of m_SelectedFile, so it must be
                        // non-null here. Codes that read the same property return the same text,
                        // such as AtFN and SoFN, or AtPC and SoPC.
                        string value = null;
                        switch (parameters[0])
                        {
                            case "AtFN":
                                value = m_SelectedFile.ImportFileName;
                                break;
                                
                            case "AtEx":
                                value = m_SelectedFile.ImportExtension;
                                break;
                            
                            case "AtPC":
                                // Convert.ToString formats the page count with the current
                                // culture.
                                value = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;                            
                            
                            case "SoPC":
                                value = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;

                            case "SoPN":
                                value = m_SelectedFile.ImportFullPathAndName;
                                break;

                            case "SoFF":
                                value = m_SelectedFile.ImportFileFullName;
                                break;

                            case "SoFN":
                                value = m_SelectedFile.ImportFileName;
                                break;

                            case "SoFE":
                                value = m_SelectedFile.ImportExtension;
                                break;

                            case "SoFR":
                                value = m_SelectedFile.ImportRoot;
                                break;

                            case "SoFP":
                                value = m_SelectedFile.ImportPath;
                                break;

                            case "SoFD":
                                value = m_SelectedFile.ImportDirectory;
                                break;

                            case "SoFS":
                                // The level comes from parameters[1], or is 0 when only the code
                                // is present. For example, ["SoFS","3"] asks for level 3 and
                                // ["SoFS"] for level 0. Convert.ToInt32 parses the text, so a
                                // non-numeric value throws FormatException.
                                var level = 2 > parameters.Length
                                                ? 0
                                                : Convert.ToInt32(parameters[1]);
                                value = m_SelectedFile.ImportFileSubDirectory(level);
                                break;

                            case "ExPC":
                                value = Convert.ToString(m_SelectedFile.ExportPageCount);
                                break;

                            case "ExFF":
                                value = m_SelectedFile.ExportFullPathAndName;
                                break;

                            case "ExF2":
                                value = m_SelectedFile.ExportFileFullName;
                                break;

                            case "ExFN":
                                value = m_SelectedFile.ExportFileName;
                                break;

                            case "ExFE":
                                value = m_SelectedFile.ExportExtension;
                                break;

                            case "ExFD":
                                value = m_SelectedFile.ExportDirectory;
                                break;

                            case "SoFZ":
                                // Validate mode returns the fixed text "length" without touching
                                // the disk. Only Evaluate mode takes the length from the file at
                                // SourceFileName().
                                value = OptionValueMode.Validate == mode
                                            ? "length"
                                            : new FileInfo(SourceFileName()).FileLength();
                                break;

                            case "SoFC":
                                // The MIME type comes from the export extension, even when
                                // SourceFileName() names the selected file instead. Validate mode
                                // returns "content-type" and skips the lookup.
                                value = OptionValueMode.Validate == mode
                                            ? "content-type"
                                            : RaltaVik.Mime.Type(m_SelectedFile.ExportExtension);
                                break;

                            case "SoF6":
                                // Evaluate mode turns the file at SourceFileName() into a Base64
                                // string. Validate mode returns "base64" and leaves the file
                                // unopened.
                                value = OptionValueMode.Validate == mode
                                            ? "base64"
                                            : new FileInfo(SourceFileName()).ToBase64String();
                                break;
                        }

                        // A code with no case above leaves value null, so the method falls through
                        // to return null.
                        if (null != value)
                        {
                            return new Block(value);
                        }

                        break;
                }
            }

            return null;
        }
    }
}
