/*
 * Evaluates document-level text formulas. The standard options come from EvaluateText, and this
 * subclass adds option codes for the import and export paths of one selected file. Either Evaluate
 * overload first saves the server, document and separate-page info, then picks the selected file,
 * falling back to the document's last export file, and builds the option menu once. The first
 * overload then evaluates a formula made from normalized text, while the second calls the
 * parameterless base evaluation. OptionValue handles the codes the base rejects: it localizes and
 * validates date and time parameters and returns file values as plain, unescaped Blocks.
 */
using System;

using EvlaNia.Text;
using EvlaNia.Document;
using EvlaNia.Actions.ExportToFolder.Formatter;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>EvaluateDocument</summary>
    public class EvaluateDocument : EvaluateText
    {
        /// <summary>Label</summary>
        public override string Label() { return "Document"; }


        /// <summary>Options</summary>
        public override EvaluateOption[] Options() { return m_EvaluateOptions; }
        /// <summary>
        /// Null until the first Evaluate call fills it through FinalizeMenu, after which it is
        /// returned by Options() and reused.
        /// </summary>
        private EvaluateOption[]         m_EvaluateOptions;


        /// <summary>SelectedFile</summary>
        private SelectedFile m_SelectedFile;


        /// <summary>EvaluateDocument</summary>
        public EvaluateDocument(string[] normalized = null, EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.Text)
            : base(normalized, syntax) { }


        /// <summary>Evaluate</summary>
        public Block Evaluate(string[] normalized, MetaServer.ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile, SeparatePageInfo separatePageInfo)
        {
            // The separate-page info is passed on here. No content type or raw flag is set,
            // because results in OptionValue are never escaped.
            SaveStandardPreviewSettings(serverInfo, document, separatePageInfo);
            // Every file code in OptionValue reads m_SelectedFile, so this fallback decides which
            // file they describe.
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            // Built once, from the field values of the first document evaluated; later calls reuse
            // the cached menu even for other documents.
            if (null == Options()) 
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            // Formula turns the normalized strings into the formula that is evaluated, and null is
            // passed as the second argument.
            return Evaluate(Formula(normalized), null);
        }


        /// <summary>Evaluate</summary>
        public Block Evaluate(MetaServer.ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile, SeparatePageInfo separatePageInfo)
        {
            // Same setup as the overload above, so both overloads leave the same state behind;
            // only the evaluation call differs.
            SaveStandardPreviewSettings(serverInfo, document, separatePageInfo);
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            if (null == Options()) 
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            // Calls the parameterless base Evaluate instead of building a new formula from text.
            return Evaluate();
        }


        /// <summary>EvaluateOptions</summary>
        private EvaluateOption[] EvaluateOptions()
        {
            // The array order, separators included, is what FinalizeMenu receives. Compared with
            // the attachment index menu, this one adds OptionLevelSeparator, OptionLineSeparator
            // and OptionDocumentNumber and has no export attachment or image options.
            return new EvaluateOption[]
            {
                OptionClear, OptionSeparator, OptionLevelSeparator, OptionMyText, OptionBraces, OptionSpace , OptionRepeatCounter,OptionLineSeparator, OptionSeparator ,
                OptionServerUserName   , OptionServerComputerName , OptionServerVersion       , 
                OptionOperatorUserName , OptionOperatorComputerName  ,   
                OptionCurrentDateSystem       , OptionCurrentDateDDMMYYYY    , OptionCurrentDateDDMMYYYYS   ,
                OptionCurrentDateDDMMYYYYD    , OptionCurrentDateMMDDYYYY    , OptionCurrentDateMMDDYYYYS   ,
                OptionCurrentDateMMDDYYYYD    , OptionCurrentDateYYYYMMDD    , OptionCurrentDateYYYYMMDDS   ,
                OptionCurrentDateYYYYMMDDD    , OptionSeparator , 
                OptionCurrentDateJJJ          , OptionCurrentDateYYJJJ       , OptionCurrentDateDD          ,
                OptionCurrentDateDDD          , OptionCurrentDateMM          , OptionCurrentDateMMM         ,
                OptionCurrentDateYY           , OptionCurrentDateYYYY        , OptionCurrentDateW           ,
                OptionCurrentDateWW           ,
                OptionCurrentTimeSystem       , OptionCurrentTimeHHmmss      , OptionCurrentTimeHHmmssS     ,
                OptionCurrentTimehhmmsstt     , OptionCurrentTimehhmmssttS   ,  OptionSeparator    ,
                OptionCurrentTimeHH           , OptionCurrentTimehh          , OptionCurrentTimemm          ,
                OptionCurrentTimess           , OptionCurrentTimett          , OptionSeparator      ,
                OptionWorkflowName            , OptionDocumentUniqueId       , OptionDocumentRejectReasonNumber , OptionDocumentRejectReason , OptionDocumentNumber ,
                OptionDocumentCount           , OptionDocumentPageNumber     , OptionDocumentPageCount          , OptionDocumentDominantLanguage , OptionDocumentSource ,
                OptionDocumentType           , OptionDocumentPdfType          ,
                OptionDocumentPdfCompliance   ,
                OptionEmailInboxName          , OptionEmailInboxAddress      , OptionEmailInboxSsl         , OptionEmailInboxPort , OptionEmailInboxUserName ,
                OptionEmailUniqueId           , OptionEmailImportCondition   ,
                OptionSeparator        , OptionEmailDateSystem        ,
                OptionEmailDateDDMMYYYY       , OptionEmailDateDDMMYYYYS     , OptionEmailDateDDMMYYYYD    ,
                OptionEmailDateMMDDYYYY       , OptionEmailDateMMDDYYYYS     , OptionEmailDateMMDDYYYYD    ,
                OptionEmailDateYYYYMMDD       , OptionEmailDateYYYYMMDDS     , OptionEmailDateYYYYMMDDD    , OptionSeparator ,
                OptionEmailDateJJJ            , OptionEmailDateYYJJJ         , OptionEmailDateDD           ,
                OptionEmailDateDDD            , OptionEmailDateMM            , OptionEmailDateMMM          ,
                OptionEmailDateYY             , OptionEmailDateYYYY          , OptionEmailDateW            ,
                OptionEmailDateWW             ,
                OptionEmailTimeSystem         , OptionEmailTimeHHmmss        , OptionEmailTimeHHmmssS      ,
                OptionEmailTimehhmmsstt       , OptionEmailTimehhmmssttS     , OptionSeparator    ,
                OptionEmailTimeHH             , OptionEmailTimehh            , OptionEmailTimemm           ,
                OptionEmailTimess             , OptionEmailTimett            ,
                OptionEmailFromName           , OptionEmailFromAddress       , OptionEmailFromFull         ,
                OptionEmailToName             , OptionEmailToAddress         , OptionEmailToFull           , OptionSeparator,
                OptionEmailToName1            , OptionEmailToAddress1        , OptionEmailToFull1          ,
                OptionEmailCcName             , OptionEmailCcAddress         , OptionEmailCcFull           , OptionSeparator  ,
                OptionEmailCcName1            , OptionEmailCcAddress1        , OptionEmailCcFull1          ,
                OptionEmailSubject            , OptionEmailAttName           , OptionEmailAttExtension     , OptionEmailAttPageCount , 
                OptionEmailBody               ,
                OptionSeparator          , OptionImportDateSystem       ,
                OptionImportDateDDMMYYYY      , OptionImportDateDDMMYYYYS    , OptionImportDateDDMMYYYYD   ,
                OptionImportDateMMDDYYYY      , OptionImportDateMMDDYYYYS    , OptionImportDateMMDDYYYYD   ,
                OptionImportDateYYYYMMDD      , OptionImportDateYYYYMMDDS    , OptionImportDateYYYYMMDDD   , OptionSeparator ,
                OptionImportDateJJJ           , OptionImportDateYYJJJ        , OptionImportDateDD          ,
                OptionImportDateDDD           , OptionImportDateMM           , OptionImportDateMMM         ,
                OptionImportDateYY            , OptionImportDateYYYY         , OptionImportDateW           ,
                OptionImportDateWW            ,
                OptionImportTimeSystem        , OptionImportTimeHHmmss       , OptionImportTimeHHmmssS     ,
                OptionImportTimehhmmsstt     , OptionImportTimehhmmssttS    ,  OptionSeparator    ,
                OptionImportTimeHH            , OptionImportTimehh           , OptionImportTimemm          ,
                OptionImportTimess            , OptionImportTimett           ,
                OptionImportFilePageCount     , OptionSeparator     ,
                OptionImportFileFullPathAndName, OptionImportFileFullName       ,  OptionSeparator  ,
                OptionImportFileName          , OptionImportFileExtension       , OptionSeparator    ,
                OptionImportFileRoot          , OptionImportFileFullPath        , OptionImportFileDirectory , OptionImportFileSubDirectory ,
                OptionImportFileSubDirectoryLevel1 , OptionImportFileSubDirectoryLevel2    , OptionImportFileSubDirectoryLevel3       ,
                OptionImportFileSubDirectoryLevel4 , OptionImportFileSubDirectoryLevel5    , OptionImportFileSubDirectoryLevel6       ,
                OptionImportFileSubDirectoryLevel7 , OptionImportFileSubDirectoryLevel8    , OptionImportFileSubDirectoryLevel9       ,
                OptionImportFileSubDirectoryLevel10                                        ,
                OptionExportFileDateSystem    , OptionExportFileDateDDMMYYYY     , OptionExportFileDateDDMMYYYYS   ,
                OptionExportFileDateDDMMYYYYD , OptionExportFileDateMMDDYYYY     , OptionExportFileDateMMDDYYYYS   ,
                OptionExportFileDateMMDDYYYYD , OptionExportFileDateYYYYMMDD     , OptionExportFileDateYYYYMMDDS   ,
                OptionExportFileDateYYYYMMDDD , OptionSeparator   , 
                OptionExportFileDateJJJ       , OptionExportFileDateYYJJJ        , OptionExportFileDateDD          ,
                OptionExportFileDateDDD       , OptionExportFileDateMM           , OptionExportFileDateMMM         ,
                OptionExportFileDateYY        , OptionExportFileDateYYYY         , OptionExportFileDateW           ,
                OptionExportFileDateWW        ,
                OptionExportFileTimeSystem    , OptionExportFileTimeHHmmss       , OptionExportFileTimeHHmmssS     ,
                OptionExportFileTimehhmmsstt  , OptionExportFileTimehhmmssttS    , OptionSeparator  ,  
                OptionExportFileTimeHH        , OptionExportFileTimehh           , OptionExportFileTimemm          ,
                OptionExportFileTimess        , OptionExportFileTimett     , 
                OptionExportFilePageCount     , OptionSeparator  ,
                OptionExportFileFullPathAndName   , OptionExportFileFullName         ,  OptionSeparator ,
                OptionExportFileFolder            , OptionExportFileName             , OptionExportFileExtension        ,
                OptionCreationDateSystem      , OptionCreationDateDDMMYYYY   , OptionCreationDateDDMMYYYYS  ,
                OptionCreationDateDDMMYYYYD   , OptionCreationDateMMDDYYYY   , OptionCreationDateMMDDYYYYS  ,
                OptionCreationDateMMDDYYYYD   , OptionCreationDateYYYYMMDD   , OptionCreationDateYYYYMMDDS  ,
                OptionCreationDateYYYYMMDDD   , OptionSeparator , 
                OptionCreationDateJJJ         , OptionCreationDateYYJJJ      , OptionCreationDateDD         ,
                OptionCreationDateDDD         , OptionCreationDateMM         , OptionCreationDateMMM        ,
                OptionCreationDateYY          , OptionCreationDateYYYY       , OptionCreationDateW          ,
                OptionCreationDateWW          ,
                OptionCreationTimeSystem      , OptionCreationTimeHHmmss     , OptionCreationTimeHHmmssS    ,
                OptionCreationTimehhmmsstt    , OptionCreationTimehhmmssttS  , OptionSeparator    ,
                OptionCreationTimeHH          , OptionCreationTimehh         , OptionCreationTimemm         ,
                OptionCreationTimess          , OptionCreationTimett         , OptionSeparator,
                OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels, OptionFieldLineCounts, OptionFieldPageNumber
            };
        }


        /// <summary>OptionValue</summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            try
            {
                // Standard codes are resolved by the base; a NotAStandardOptionException from it
                // is the only way into the codes handled below.
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                // LocalizeParameters is handled here as well as validation and evaluation; any
                // other mode ends at return null.
                switch (mode)
                {
                    case EvaluateText.OptionValueMode.LocalizeParameters:
                    {
                        // Only SSDa and SSTi have parameters to localize, through the date and
                        // extended time helpers; other codes are left untouched.
                        switch (parameters[0])
                        {
                            case "SSDa": LocalizeParametersDate(parameters); break;
                            case "SSTi": LocalizeParametersTimeEx(parameters); break;
                        }
                        break;
                    }
                    case EvaluateText.OptionValueMode.ValidateParameters:
                    {
                        switch (parameters[0])
                        {
                            // The date and time codes are validated with the same helper families
                            // used to localize them, so the two steps agree on the parameter
                            // format.
                            case "SSDa": ValidateParametersDate(parameters); break;
                            case "SSTi": ValidateParametersTimeEx(parameters); break;
                            // SSLa and SSLo accept an optional flag of 0 or 1.
                            case "SSLa":
                            case "SSLo": ValidateParameters0To1Int32(parameters, 0, 1); break;
                            // SoFS takes an optional sub-directory level from 1 to 10, matching
                            // the index parsed during evaluation.
                            case "SoFS": ValidateParameters0To1Int32(parameters, 1, 10); break;
                            // Every other code is checked as taking no parameters.
                            default: ValidateParametersNone(parameters); break;
                        }
                        break;
                    }
                    // Validate and Evaluate behave the same here: both read the selected file's
                    // properties, with no placeholder text for validation.
                    case EvaluateText.OptionValueMode.Evaluate:
                    case EvaluateText.OptionValueMode.Validate:
                    {
                        string result = null;
                        // Codes without a case below leave result null, so the method returns null
                        // for them.
                        switch (parameters[0])
                        {
                            // All codes read m_SelectedFile. AtFN gives the same value as SoFN,
                            // and AtPC the same as SoPC, because each pair reads one property.
                            case "AtFN": result = m_SelectedFile.ImportFileName; break;
                            case "AtEx": result = m_SelectedFile.ImportExtension; break;
                            case "AtPC": result = Convert.ToString(m_SelectedFile.ImportPageCount); break;
                            case "SoPC": result = Convert.ToString(m_SelectedFile.ImportPageCount); break;
                            case "SoPN": result = m_SelectedFile.ImportFullPathAndName; break;
                            case "SoFF": result = m_SelectedFile.ImportFileFullName; break;
                            case "SoFN": result = m_SelectedFile.ImportFileName; break;
                            case "SoFE": result = m_SelectedFile.ImportExtension; break;
                            case "SoFR": result = m_SelectedFile.ImportRoot; break;
                            case "SoFP": result = m_SelectedFile.ImportPath; break;
                            case "SoFD": result = m_SelectedFile.ImportDirectory; break;
                            case "SoFS":
                            {
                                // With only the code present the index is 0; otherwise the
                                // validated level is parsed. Example: parameters {"SoFS", "2"}
                                // passes 2 to ImportFileSubDirectory.
                                int index = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                result = m_SelectedFile.ImportFileSubDirectory(index);
                                break;
                            }
                            // The Ex codes read the export side of the same selected file, while
                            // the So and At codes above read the import side.
                            case "ExPC": result = Convert.ToString(m_SelectedFile.ExportPageCount); break;
                            case "ExFF": result = m_SelectedFile.ExportFullPathAndName; break;
                            case "ExF2": result = m_SelectedFile.ExportFileFullName; break;
                            case "ExFN": result = m_SelectedFile.ExportFileName; break;
                            case "ExFE": result = m_SelectedFile.ExportExtension; break;
                            case "ExFD": result = m_SelectedFile.ExportDirectory; break;
                        }
                        // Values are wrapped in a Block without escaping, since this evaluator
                        // keeps no raw flag or content type.
                        if (null != result)
                            return new Block(result, null);
                        break;
                    }
                }
            }
            // Reached for other modes, for codes with no value here, and after parameter
            // localization or validation.
            return null;
        }
    }
}
