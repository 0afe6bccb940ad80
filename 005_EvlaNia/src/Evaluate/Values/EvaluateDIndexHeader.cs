/*
 * Evaluates the header text of a document index. This is a multi-line text formula made of the
 * standard options plus one code of its own, ExLC, which yields the file line count. The
 * document-based Evaluate stores the content type, the server and document, and the line count. It
 * builds and caches the option list from the document's field values on first use, then runs the
 * parameterless Evaluate. The other overload evaluates a supplied text after Localize, setting
 * only the content type and line count. Both overloads set ContentType before evaluating, because
 * OptionValue escapes the ExLC text for that content type.
 */
namespace EvlaNia.Evaluate.Values
{
    public class EvaluateDIndexHeader : EvaluateText
    {
        /// <summary>
        /// Cached option list. It stays null until the document-based Evaluate builds it, and later
        /// calls reuse it whatever document they get.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;

        /// <summary>
        /// Line count returned by ExLC. It defaults to 1 and is replaced by each Evaluate overload
        /// before evaluation. Because it is protected, derived classes can also set it.
        /// </summary>
        protected int m_FileLineCount = 1;

        public override string Label()
        {
            return "Document Index Header";
        }

        /// <summary>
        /// Returns null until the document-based Evaluate builds the list. The text-based overload
        /// never builds it.
        /// </summary>
        public override EvaluateOption[] Options()
        {
            return this.m_EvaluateOptions;
        }

        public EvlaNia.Text.Block Evaluate(string contentType, EvlaNia.MetaServer.ServerInfo serverInfo, EvlaNia.Document.WfDocument document, int fileLineCount)
        {
            // Set first, so any text escaped during this evaluation uses this content type.
            ContentType = contentType;
            SaveStandardPreviewSettings(serverInfo, document, null);
            // Stored before evaluation, so ExLC reports the count passed in this call and not the
            // count from an earlier call.
            m_FileLineCount = fileLineCount;
            if (Options() == null)
            {
                // Built from the first document's field values and kept for all later calls on
                // this instance.
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            return Evaluate();
        }

        /// <summary>
        /// Evaluates the supplied text instead of calling the parameterless Evaluate. It skips
        /// SaveStandardPreviewSettings and never builds the option list, so Options can still
        /// return null afterwards.
        /// </summary>
        public EvlaNia.Text.Block Evaluate(string contentType, int fileLineCount, string[] text)
        {
            ContentType = contentType;
            m_FileLineCount = fileLineCount;
            return Evaluate(Localize(text, false));
        }

        /// <summary>
        /// Starts with no formula and the Text syntax. The app settings and fields are taken
        /// directly instead of from a normalized formula.
        /// </summary>
        public EvaluateDIndexHeader(RaltaVik.AppSettings appSettings, EvlaNia.Actions.Field[] fields)
            : base(null, EvaluateText.SyntaxType.Text)
        {
            // Both constructors set m_KeepMultiLine, so every instance of this class keeps it on
            // whichever constructor is used.
            m_KeepMultiLine = true;
            AppSettings = appSettings;
            Fields = fields;
        }

        public EvaluateDIndexHeader(string[] normalized = null, EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.Text)
            : base(normalized, syntax)
        {
            // Only the syntax differs from the file-name evaluator here: headers default to Text
            // rather than WindowsPath.
            m_KeepMultiLine = true;
        }
        private EvaluateOption[] EvaluateOptions()
        {
            // The array is handed to FinalizeMenu in this order, with OptionSeparator entries
            // splitting it into groups. Compared with the file-name list, it adds JSON, document
            // count and export file line count. It drops the level separator, the sequence-number
            // entries and the file type extension.
            return new EvaluateOption[]
            {
                OptionClear,
                OptionSeparator,
                OptionMyText,
                OptionBraces,
                OptionSpace,
                OptionJson,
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
                this.OptionDocumentCount,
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

                OptionExportFileLineCount,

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
                    case OptionValueMode.ValidateParameters:
                        // This switch has only a default branch, so every code not handled by the
                        // base, ExLC included, must come without parameters. This mode always ends
                        // in a null return.
                        switch (parameters[0])
                        {
                            default:
                                ValidateParametersNone(parameters);
                                break;
                        }
                        break;
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        // Validate computes the same text as Evaluate, so both modes return the
                        // same block for ExLC.
                        string text = null;
                        switch (parameters[0])
                        {
                            case "ExLC":
                                // The line count stored by the latest Evaluate call is formatted
                                // with ToString. A count of 12 gives "12", and the default of 1
                                // gives "1".
                                text = m_FileLineCount.ToString();
                                break;
                        }
                        if (text != null)
                        {
                            // Unlike the file-name evaluator, the text is passed through Escape
                            // with the ContentType set by Evaluate before it is returned.
                            return (new EvlaNia.Text.Block(text)).Escape(ContentType);
                        }
                        break;
                }
            }
            // Reached after ValidateParameters and for any code other than ExLC that the base does
            // not handle.
            return null;
        }
    }
}
