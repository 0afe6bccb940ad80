/*
 * Builds a document index file name from a formula that combines the standard options with four
 * codes of its own: SeNu, SNW0, SNWS and FTEx. The first three format a sequence number in
 * different ways, and FTEx gives the file extension. Evaluate stores the sequence number and the
 * extension in fields, builds and caches the option list on its first call, and then runs the base
 * evaluation. OptionValue first tries the base. When the base throws NotAStandardOptionException,
 * it handles the four codes here. Evaluate stores the number and extension before the base
 * evaluation starts, so any OptionValue call made during that run reads the values for this file
 * and not those of an earlier call.
 */
using System;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// This class evaluates a Document Index File Name
    /// </summary>
    public class EvaluateDIndexFileName : EvaluateText
    {
        /// <summary>
        /// Cached option list. It stays null until the document-based Evaluate builds it with
        /// FinalizeMenu, so Options returns null before that first call. Later calls reuse it, even
        /// for a document whose field values differ from those of the first one.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// Sequence number read by the SeNu, SNW0 and SNWS codes. It starts at 1, so SNWS produces
        /// an empty string until Evaluate stores a different number. Every Evaluate call overwrites
        /// it.
        /// </summary>
        private int m_SequenceNumber = 1;
        /// <summary>
        /// Extension returned unchanged by the FTEx code. It starts empty, and Evaluate overwrites
        /// it on every call, including with null if null is passed.
        /// </summary>
        public string FileExtension = string.Empty;

        /// <summary>
        /// Label for this kind of evaluation
        /// </summary>
        /// <returns>A label</returns>
        public override string Label()
        {
            return "Document Index File Name";
        }

        /// <summary>
        /// Returns null until Evaluate has built the list. Evaluate uses that null to decide that
        /// the list still has to be built.
        /// </summary>
        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// File names default to the WindowsPath syntax, whereas the header evaluator defaults to
        /// Text.
        /// </summary>
        public EvaluateDIndexFileName(string[] normalized = null, EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.WindowsPath)
            : base(normalized, syntax)
        {
        }

        public EvlaNia.Text.Block Evaluate(EvlaNia.MetaServer.ServerInfo serverInfo, EvlaNia.Document.WfDocument document, int sequenceNumber, string fileExtension)
        {
            SaveStandardPreviewSettings(serverInfo, document, null);
            // Both values are stored before base.Evaluate runs, so the codes handled in
            // OptionValue see this file's number and extension rather than the previous call's.
            this.m_SequenceNumber = sequenceNumber;
            this.FileExtension = fileExtension;
            if (this.Options() == null)
            {
                // Built once per instance, from the field values of the first document evaluated.
                // The two trailing nulls fill the remaining FinalizeMenu arguments.
                this.m_EvaluateOptions = base.FinalizeMenu(this.EvaluateOptions(), document.FieldValues, null, null);
            }
            return base.Evaluate();
        }

        private EvaluateOption[] EvaluateOptions()
        {
            // The array is handed to FinalizeMenu in this order, and the OptionSeparator entries
            // split it into groups. Compared with the header list, it adds the level separator,
            // the export-file sequence-number entries and the file type extension. It leaves out
            // JSON, document count and export line count.
            return new EvaluateOption[]
            {
                this.OptionClear,
                this.OptionSeparator,
                this.OptionLevelSeparator,
                this.OptionMyText,
                this.OptionBraces,
                this.OptionSpace,
                this.OptionRepeatCounter,

                this.OptionSeparator,
                this.OptionServerUserName,
                this.OptionServerComputerName,
                this.OptionServerVersion,

                this.OptionOperatorUserName,
                this.OptionOperatorComputerName,

                this.OptionCurrentDateSystem,
                this.OptionCurrentDateDDMMYYYY,
                this.OptionCurrentDateDDMMYYYYS,
                this.OptionCurrentDateDDMMYYYYD,
                this.OptionCurrentDateMMDDYYYY,
                this.OptionCurrentDateMMDDYYYYS,
                this.OptionCurrentDateMMDDYYYYD,
                this.OptionCurrentDateYYYYMMDD,
                this.OptionCurrentDateYYYYMMDDS,
                this.OptionCurrentDateYYYYMMDDD,
                this.OptionSeparator,

                this.OptionCurrentDateJJJ,
                this.OptionCurrentDateYYJJJ,

                this.OptionCurrentDateDD,
                this.OptionCurrentDateDDD,

                this.OptionCurrentDateMM,
                this.OptionCurrentDateMMM,

                this.OptionCurrentDateYY,
                this.OptionCurrentDateYYYY,

                this.OptionCurrentDateW,
                this.OptionCurrentDateWW,

                this.OptionCurrentTimeSystem,

                this.OptionCurrentTimeHHmmss,
                this.OptionCurrentTimeHHmmssS,
                this.OptionCurrentTimehhmmsstt,
                this.OptionCurrentTimehhmmssttS,
                this.OptionSeparator,

                this.OptionCurrentTimeHH,
                this.OptionCurrentTimehh,

                this.OptionCurrentTimemm,

                this.OptionCurrentTimess,

                this.OptionCurrentTimett,

                this.OptionSeparator,
                this.OptionWorkflowName,

                this.OptionDocumentUniqueId,
                this.OptionDocumentRejectReasonNumber,
                this.OptionDocumentRejectReason,
                this.OptionDocumentPageNumber,
                this.OptionDocumentPageCount,
                this.OptionDocumentDominantLanguage,
                this.OptionDocumentSource,
                this.OptionDocumentType,
                this.OptionDocumentPdfType,
                this.OptionDocumentPdfCompliance,

                this.OptionEmailInboxName,
                this.OptionEmailInboxAddress,
                this.OptionEmailInboxSsl,
                this.OptionEmailInboxPort,
                this.OptionEmailInboxUserName,
                this.OptionEmailUniqueId,
                this.OptionEmailImportCondition,

                this.OptionSeparator,
                this.OptionEmailDateSystem,
                this.OptionEmailDateDDMMYYYY,
                this.OptionEmailDateDDMMYYYYS,
                this.OptionEmailDateDDMMYYYYD,
                this.OptionEmailDateMMDDYYYY,
                this.OptionEmailDateMMDDYYYYS,
                this.OptionEmailDateMMDDYYYYD,
                this.OptionEmailDateYYYYMMDD,
                this.OptionEmailDateYYYYMMDDS,
                this.OptionEmailDateYYYYMMDDD,
                this.OptionSeparator,

                this.OptionEmailDateJJJ,
                this.OptionEmailDateYYJJJ,

                this.OptionEmailDateDD,
                this.OptionEmailDateDDD,

                this.OptionEmailDateMM,
                this.OptionEmailDateMMM,

                this.OptionEmailDateYY,
                this.OptionEmailDateYYYY,

                this.OptionEmailDateW,
                this.OptionEmailDateWW,

                this.OptionEmailTimeSystem,

                this.OptionEmailTimeHHmmss,
                this.OptionEmailTimeHHmmssS,
                this.OptionEmailTimehhmmsstt,
                this.OptionEmailTimehhmmssttS,
                this.OptionSeparator,

                this.OptionEmailTimeHH,
                this.OptionEmailTimehh,

                this.OptionEmailTimemm,

                this.OptionEmailTimess,

                this.OptionEmailTimett,

                this.OptionEmailFromName,
                this.OptionEmailFromAddress,
                this.OptionEmailFromFull,

                this.OptionEmailToName,
                this.OptionEmailToAddress,
                this.OptionEmailToFull,

                this.OptionSeparator,
                this.OptionEmailToName1,
                this.OptionEmailToAddress1,
                this.OptionEmailToFull1,

                this.OptionEmailCcName,
                this.OptionEmailCcAddress,
                this.OptionEmailCcFull,

                this.OptionSeparator,
                this.OptionEmailCcName1,
                this.OptionEmailCcAddress1,
                this.OptionEmailCcFull1,

                this.OptionEmailSubject,
                this.OptionEmailBody,

                this.OptionSeparator,
                this.OptionImportDateSystem,
                this.OptionImportDateDDMMYYYY,
                this.OptionImportDateDDMMYYYYS,
                this.OptionImportDateDDMMYYYYD,
                this.OptionImportDateMMDDYYYY,
                this.OptionImportDateMMDDYYYYS,
                this.OptionImportDateMMDDYYYYD,
                this.OptionImportDateYYYYMMDD,
                this.OptionImportDateYYYYMMDDS,
                this.OptionImportDateYYYYMMDDD,
                this.OptionSeparator,

                this.OptionImportDateJJJ,
                this.OptionImportDateYYJJJ,

                this.OptionImportDateDD,
                this.OptionImportDateDDD,

                this.OptionImportDateMM,
                this.OptionImportDateMMM,

                this.OptionImportDateYY,
                this.OptionImportDateYYYY,

                this.OptionImportDateW,
                this.OptionImportDateWW,

                this.OptionImportTimeSystem,

                this.OptionImportTimeHHmmss,
                this.OptionImportTimeHHmmssS,
                this.OptionImportTimehhmmsstt,
                this.OptionImportTimehhmmssttS,
                this.OptionSeparator,

                this.OptionImportTimeHH,
                this.OptionImportTimehh,

                this.OptionImportTimemm,

                this.OptionImportTimess,

                this.OptionImportTimett,

                this.OptionExportFileDateSystem,
                this.OptionExportFileDateDDMMYYYY,
                this.OptionExportFileDateDDMMYYYYS,
                this.OptionExportFileDateDDMMYYYYD,
                this.OptionExportFileDateMMDDYYYY,
                this.OptionExportFileDateMMDDYYYYS,
                this.OptionExportFileDateMMDDYYYYD,
                this.OptionExportFileDateYYYYMMDD,
                this.OptionExportFileDateYYYYMMDDS,
                this.OptionExportFileDateYYYYMMDDD,
                this.OptionSeparator,

                this.OptionExportFileDateJJJ,
                this.OptionExportFileDateYYJJJ,

                this.OptionExportFileDateDD,
                this.OptionExportFileDateDDD,

                this.OptionExportFileDateMM,
                this.OptionExportFileDateMMM,

                this.OptionExportFileDateYY,
                this.OptionExportFileDateYYYY,

                this.OptionExportFileDateW,
                this.OptionExportFileDateWW,

                this.OptionExportFileTimeSystem,

                this.OptionExportFileTimeHHmmss,
                this.OptionExportFileTimeHHmmssS,
                this.OptionExportFileTimehhmmsstt,
                this.OptionExportFileTimehhmmssttS,
                this.OptionSeparator,

                this.OptionExportFileTimeHH,
                this.OptionExportFileTimehh,

                this.OptionExportFileTimemm,

                this.OptionExportFileTimess,

                this.OptionExportFileTimett,

                this.OptionExportFileSeqNumber,

                this.OptionExportFileSeqNumber3,
                this.OptionExportFileSeqNumberZeros,
                this.OptionExportFileSeqNumberWindows,

                this.OptionSeparator,
                this.OptionExportFileTypeExtension,

                this.OptionCreationDateSystem,
                this.OptionCreationDateDDMMYYYY,
                this.OptionCreationDateDDMMYYYYS,
                this.OptionCreationDateDDMMYYYYD,
                this.OptionCreationDateMMDDYYYY,
                this.OptionCreationDateMMDDYYYYS,
                this.OptionCreationDateMMDDYYYYD,
                this.OptionCreationDateYYYYMMDD,
                this.OptionCreationDateYYYYMMDDS,
                this.OptionCreationDateYYYYMMDDD,
                this.OptionSeparator,

                this.OptionCreationDateJJJ,
                this.OptionCreationDateYYJJJ,

                this.OptionCreationDateDD,
                this.OptionCreationDateDDD,

                this.OptionCreationDateMM,
                this.OptionCreationDateMMM,

                this.OptionCreationDateYY,
                this.OptionCreationDateYYYY,

                this.OptionCreationDateW,
                this.OptionCreationDateWW,

                this.OptionCreationTimeSystem,

                this.OptionCreationTimeHHmmss,
                this.OptionCreationTimeHHmmssS,
                this.OptionCreationTimehhmmsstt,
                this.OptionCreationTimehhmmssttS,
                this.OptionSeparator,

                this.OptionCreationTimeHH,
                this.OptionCreationTimehh,

                this.OptionCreationTimemm,

                this.OptionCreationTimess,

                this.OptionCreationTimett,

                this.OptionSeparator,
                this.OptionFields,
                this.OptionFieldLabels,
                this.OptionFieldConfidenceLevels,
                this.OptionFieldLineCounts,
                this.OptionFieldPageNumber
            };
        }

        public override EvlaNia.Text.Block OptionValue(string[] parameters, EvaluateText.OptionValueMode mode)
        {
            try
            {
                // Standard codes are answered by the base. Codes the base does not handle arrive
                // as NotAStandardOptionException and are handled in the catch block.
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                switch (mode)
                {
                    // This mode only checks the parameter array. It always ends in the null return
                    // at the bottom.
                    case OptionValueMode.ValidateParameters:
                        switch (parameters[0])
                        {
                            case "SeNu":
                                // SeNu takes an optional width, checked against the bounds 0 and
                                // 10.
                                ValidateParameters0To1Int32(parameters, 0, 10);
                                break;
                            case "SNW0":
                                // SNW0 is checked with ValidateParameters1Int32 for a digit count,
                                // using the same bounds of 0 and 10.
                                ValidateParameters1Int32(parameters, 0, 10);
                                break;
                            default:
                                // Every other code that reaches this point, SNWS and FTEx
                                // included, must have no parameters.
                                ValidateParametersNone(parameters);
                                break;
                        }
                        break;
                    case OptionValueMode.Evaluate:
                    // Validate computes the same text as Evaluate, so both modes return the same
                    // block for these codes.
                    case OptionValueMode.Validate:
                        string text = null;
                        switch (parameters[0])
                        {
                            case "SeNu":
                                {
                                    // The width defaults to 0 when there is no second parameter.
                                    // Convert.ToInt32 throws if the value is not an integer
                                    // string.
                                    int leftPadding = 2 <= parameters.Length ? Convert.ToInt32(parameters[1]) : 0;
                                    // The inner Format builds a composite format such as "{0,3}",
                                    // where the doubled braces become single braces. The outer
                                    // Format then right-aligns the number in that width, padding
                                    // with spaces. Width 3 with number 7 gives "  7", and width 0
                                    // gives "7". A number longer than the width is not cut.
                                    text = string.Format(string.Format("{{0,{0}}}", leftPadding), this.m_SequenceNumber);
                                    break;
                                }
                            case "SNW0":
                                {
                                    int digits = 2 <= parameters.Length ? Convert.ToInt32(parameters[1]) : 0;
                                    // Builds "{0:Dn}", so the number is zero-padded to n digits.
                                    // For example, 3 digits with number 7 gives "007", while 1234
                                    // stays "1234". Without a parameter the format is D0, which
                                    // adds no zeros.
                                    text = string.Format(string.Format("{{0:D{0}}}", digits), this.m_SequenceNumber);
                                    break;
                                }
                            case "SNWS":
                                // Number 1 gives an empty suffix. Any other number gives a space
                                // followed by the number in parentheses, so 2 gives " (2)". The
                                // built alignment of 0 adds no padding.
                                text = 1 == m_SequenceNumber
                                    ? string.Empty
                                    : string.Format(string.Format(" ({{0,{0}}})", 0), m_SequenceNumber);
                                break;
                            case "FTEx":
                                // Returned as stored. A null extension leaves text null, so the
                                // method returns null, as it does for an unknown code.
                                text = FileExtension;
                                break;
                        }
                        // Unknown codes leave text null and skip this return. Unlike the header
                        // evaluator, the text is wrapped in a Block without escaping.
                        if (text != null)
                        {
                            return new EvlaNia.Text.Block(text);
                        }
                        break;
                }
            }
            // Reached after ValidateParameters and for every code not listed in the
            // Evaluate/Validate switch.
            return null;
        }
    }
}
