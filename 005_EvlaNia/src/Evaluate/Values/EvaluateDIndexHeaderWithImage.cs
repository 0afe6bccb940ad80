/*
 * Builds document index header text whose options can pull in attachment thumbnails, images read
 * from disk and an export line count. Evaluate copies the content type, line count and both image
 * tables into fields, saves the standard preview settings and builds the option menu on its first
 * call only. It then runs the base evaluation. OptionValue lets the base resolve standard codes
 * and handles only the codes the base rejects with NotAStandardOptionException. Values found here
 * are escaped for the stored content type, so the fields must be set before evaluating.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// Text evaluator whose image tables are keyed by a zero-based integer index, each entry
    /// holding string values read under the keys Reference, Width and Height.
    /// </summary>
    public class EvaluateDIndexHeaderWithImage : EvaluateText
    {
        /// <summary>
        /// Menu cache returned by Options(). It is null until the first Evaluate call fills it, so
        /// later calls reuse the menu built from the first document's field values.
        /// </summary>
        EvaluateOption[] m_EvaluateOptions;
        public override string Label()
        {
            return "Document Index Header/Image";
        }

        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Value returned for the ExLC code. It stays 1 until Evaluate stores the caller's count.
        /// </summary>
        protected int m_FileLineCount = 1;
        /// <summary>
        /// Thumbnail table keyed by zero-based index. Evaluate may replace it with null, and then
        /// every thumbnail code yields the literal text "Value" instead of a lookup.
        /// </summary>
        IDictionary<int, IDictionary<string, string>> m_Thumbnails = new Dictionary<int, IDictionary<string, string>>();
        /// <summary>
        /// Disk-image table keyed by zero-based slot, so slot 1 is key 0. A null table makes every
        /// disk-image code yield "Value".
        /// </summary>
        IDictionary<int, IDictionary<string, string>> m_ImagesFromDisk = new Dictionary<int, IDictionary<string, string>>();
        public EvaluateDIndexHeaderWithImage(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
            : base(normalized, syntax)
        {
            // Turns on the base m_KeepMultiLine flag for every instance, whatever syntax the
            // caller passes.
            m_KeepMultiLine = true;
        }

        /// <summary>
        /// The arguments are stored in fields rather than passed on, because OptionValue reads them
        /// while the base evaluation runs. They therefore have to be assigned before Evaluate() is
        /// called.
        /// </summary>
        public Block Evaluate(string contentType, ServerInfo serverInfo, WfDocument document, int fileLineCount, IDictionary<int, IDictionary<string, string>> thumbnails, IDictionary<int, IDictionary<string, string>> imagesFromDisk)
        {
            // Set first so that the Escape call in OptionValue uses this content type.
            ContentType = contentType;
            SaveStandardPreviewSettings(serverInfo, document, null);
            m_FileLineCount = fileLineCount;
            // Both dictionaries are kept by reference, so the caller's tables are the ones read
            // during evaluation.
            m_Thumbnails = thumbnails;
            m_ImagesFromDisk = imagesFromDisk;

            // The menu is built only once per instance, and document.FieldValues is read only on
            // that first call.
            if (Options() == null)
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues, null, null);
            }

            // Runs the base evaluation with the state stored above.
            return Evaluate();
        }

        /// <summary>
        /// Option list handed to FinalizeMenu. It groups general, document, email, import, export,
        /// creation, field, thumbnail and disk-image entries, with OptionSeparator between
        /// subgroups. The five disk-image groups match the slot range 1 to 5 that validation allows
        /// for IgDk, IgDW and IgDH.
        /// </summary>
        EvaluateOption[] EvaluateOptions()
        {
            return new EvaluateOption[] {
            
            /*********************************General ******************************************/
            OptionClear,
            OptionSeparator,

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

            OptionExportFileLineCount,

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
            OptionFieldPageNumber,

            /*********************************Thumbnails ******************************************/
            OptionImageAttThumbnail1Html,
            OptionImageAttThumbnailsHtml,
            
            OptionSeparator,
            OptionImageAttThumbnail1Thumbnail,
            OptionImageAttThumbnail1Width,
            OptionImageAttThumbnail1Height,
            
            /*********************************Images ******************************************/
            OptionImageFromDisk1Html,
            OptionImageFromDisk1Link,
            OptionSeparator,
            OptionImageFromDisk1,
            OptionImageFromDiskWidth1,
            OptionImageFromHeight1,

            OptionImageFromDisk2Html,
            OptionImageFromDisk2Link,
            OptionSeparator,
            OptionImageFromDisk2,
            OptionImageFromDiskWidth2,
            OptionImageFromHeight2,

            OptionImageFromDisk3Html,
            OptionImageFromDisk3Link,
            OptionSeparator,
            OptionImageFromDisk3,
            OptionImageFromDiskWidth3,
            OptionImageFromHeight3,

            OptionImageFromDisk4Html,
            OptionImageFromDisk4Link,
            OptionSeparator,
            OptionImageFromDisk4,
            OptionImageFromDiskWidth4,
            OptionImageFromHeight4,

            OptionImageFromDisk5Html,
            OptionImageFromDisk5Link,
            OptionSeparator,
            OptionImageFromDisk5,
            OptionImageFromDiskWidth5,
            OptionImageFromHeight5
            };
        }

        /// <summary>
        /// Resolves one option code held in parameters[0], with any arguments after it. Standard
        /// codes are answered by the base. If the base throws NotAStandardOptionException, this
        /// class handles the thumbnail codes IgAT, IgAW and IgAH, the disk-image codes IgDk, IgDW
        /// and IgDH, and the line-count code ExLC. Any other exception from the base propagates to
        /// the caller.
        /// </summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            try
            {
                // A standard code returns here directly, and its result is not passed through the
                // Escape call below.
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                switch (mode)
                {
                    case OptionValueMode.ValidateParameters:
                        // Thumbnail codes get the zero-or-one integer check with bounds -1000 and
                        // 1000. Disk-image codes get the single-integer check with bounds 1 and 5.
                        // Every other code, ExLC included, gets the no-arguments check.
                        switch (parameters[0])
                        {
                            case "IgAT": //Thumbnail
                            case "IgAW":
                            case "IgAH":
                                ValidateParameters0To1Int32(parameters, -1000, 1000);
                                break;
                            case "IgDk": //Extracted pictures
                            case "IgDW":
                            case "IgDH":
                                ValidateParameters1Int32(parameters, 1, 5);
                                break;
                            default:
                                ValidateParametersNone(parameters);
                                break;
                        }
                        // This validation branch produces no Block, so it ends in the null return
                        // at the bottom unless a check throws.
                        break;
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        // Stays null for codes not listed below, which leads to the null return.
                        string result = null;
                        switch (parameters[0])
                        {
                            case "IgAT": //Thumbnail
                                // All three thumbnail codes share the same index parsing; only the
                                // key read from the found entry differs.
                                result = ConvertThumbnail(parameters, "Reference");
                                break;
                            case "IgAW":
                                result = ConvertThumbnail(parameters, "Width");
                                break;
                            case "IgAH":
                                result = ConvertThumbnail(parameters, "Height");
                                break;
                            case "IgDk": //Extracted pictures
                                // parameters[1] is read directly, so the disk-image codes need the
                                // one argument that validation requires; without it this line
                                // throws IndexOutOfRangeException.
                                result = ConvertImage(parameters[1], "Reference");
                                break;
                            case "IgDW":
                                result = ConvertImage(parameters[1], "Width");
                                break;
                            case "IgDH":
                                result = ConvertImage(parameters[1], "Height");
                                break;
                            case "ExLC":
                                // Formats the count stored by Evaluate, or 1 if Evaluate has not
                                // run on this instance.
                                result = Convert.ToString(m_FileLineCount);
                                break;
                        }
                        // A found value is wrapped in a Block and escaped for the current
                        // ContentType. An empty string from a missing image is still returned;
                        // only null falls through.
                        if (result != null) return new Block(result, null).Escape(ContentType);
                        break;
                }
            }
            // Reached for unhandled codes and after parameter validation that does not throw.
            return null;
        }

        /// <summary>
        /// Looks up one thumbnail value. With no argument the index is 0. A positive argument n
        /// becomes n - 1, so both 0 and 1 read entry 0. A negative argument is used unchanged, so
        /// -2 looks up key -2.
        /// </summary>
        protected string ConvertThumbnail(string[] parameters, string key)
        {
            // A null table yields the literal "Value" instead of a lookup.
            if (m_Thumbnails == null) return "Value";
            // Convert.ToInt32 throws FormatException on non-numeric text, so the argument is
            // expected to be a plain integer.
            int i = 1 == parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
            if (0 < i) --i;
            IDictionary<string, string> thumbnail;
            // A missing index yields an empty string rather than an error.
            if (!m_Thumbnails.TryGetValue(i, out thumbnail)) return "";
            // The entry is indexed directly, so it must hold the requested key; a dictionary
            // without it throws KeyNotFoundException.
            return thumbnail[key];
        }

        /// <summary>
        /// Looks up one disk-image value by its 1-based slot: "1" reads key 0 and "5" reads key 4.
        /// Nothing is clamped, so "0" would read key -1 and fall into the empty-string case.
        /// </summary>
        protected string ConvertImage(string parameter, string key)
        {
            // A null table yields the literal "Value" instead of a lookup.
            if (m_ImagesFromDisk == null) return "Value";
            // The text must parse as an integer, or Convert.ToInt32 throws.
            int i = Convert.ToInt32(parameter) - 1;
            IDictionary<string, string> image;
            // A missing slot yields an empty string rather than an error.
            if (!m_ImagesFromDisk.TryGetValue(i, out image)) return "";
            return image[key];
        }
    }
}
