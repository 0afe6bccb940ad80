/*
 * Evaluates text formulas for an attachment index whose content can carry images. The standard
 * options come from EvaluateText, and this subclass adds codes for the last export file, the
 * selected attachment, attachment thumbnails and up to five images from disk. A caller first runs
 * one of the Evaluate overloads. That call stores the content type, raw flag, selected file and
 * image dictionaries in fields before any evaluation starts. OptionValue overrides the base
 * lookup: codes the base rejects with NotAStandardOptionException are resolved here from those
 * fields, and the results are escaped for ContentType unless the raw flag is set. The option menu
 * is built once, on the first document-based call, and kept for the life of the instance.
 */
using System;
using System.IO;
using System.Collections.Generic;


using RaltaVik.Extensions;

using EvlaNia.Text;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>EvaluateAIndexContentWithImage</summary>
    public class EvaluateAIndexContentWithImage : EvaluateText
    {
        /// <summary>Label</summary>
        public override string Label() { return "Attachment Index Content/Image"; }


        /// <summary>Options</summary>
        public override EvaluateOption[] Options() { return m_EvaluateOptions; }
        /// <summary>
        /// Null until the document-based Evaluate fills it through FinalizeMenu. Options() returns
        /// this field directly, so it is still null when only the text-based overload has run on an
        /// instance.
        /// </summary>
        private EvaluateOption[]         m_EvaluateOptions;


        /// <summary>Thumbnails</summary>
        private IDictionary<int, IDictionary<string, string>> m_Thumbnails = new Dictionary<int, IDictionary<string, string>>();


        /// <summary>ImagesFromDisk</summary>
        private IDictionary<int, IDictionary<string, string>> m_ImagesFromDisk = new Dictionary<int, IDictionary<string, string>>();


        /// <summary>SelectedFile</summary>
        private SelectedFile m_SelectedFile;


        /// <summary>EvaluateAIndexContentWithImage</summary>
        public EvaluateAIndexContentWithImage(string[] normalized = null, EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.Text)
            : base(normalized, syntax) 
        {
            // Turns on the base class's m_KeepMultiLine flag for every instance, whichever
            // Evaluate overload is used afterwards.
            m_KeepMultiLine = true;
        }


        /// <summary>Evaluate</summary>
        public Block Evaluate(string contentType, bool raw, MetaServer.ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile, IDictionary<int, IDictionary<string, string>> thumbnails, IDictionary<int, IDictionary<string, string>> imagesFromDisk)
        {
            // ContentType and m_Raw are stored before evaluation because OptionValue reads both
            // when it wraps each result. m_Raw decides whether the value is escaped for
            // ContentType.
            ContentType = contentType;
            m_Raw = raw;
            // No separate-page info is passed here, unlike EvaluateDocument. m_Document is read
            // only after this call, both in the count below and in OptionValue.
            SaveStandardPreviewSettings(serverInfo, document, null);
            // Without a selected file from the caller, the document's last export file is used, so
            // the EA codes then describe the same file as the So and Ex codes.
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            // Both image dictionaries replace the fields outright, and either may be null;
            // ConvertThumbnail and ConvertImage then return the placeholder "Value" instead of
            // looking anything up. Their keys are zero-based image numbers, and each inner
            // dictionary is read by the keys Reference, Width and Height.
            m_Thumbnails = thumbnails;
            m_ImagesFromDisk = imagesFromDisk;

            // The document count is the number of entries in PdfOfSet of the first disk file,
            // stored as a string, so DiskFiles must hold at least one entry. Example: a PdfOfSet
            // with 4 entries gives "4".
            m_DocumentCount = Convert.ToString(m_Document.DiskDocument.DiskFiles[0].PdfOfSet.Count);

            // The menu is built once per instance, from the field values of the first document
            // evaluated, and is reused unchanged on later calls even when they pass other
            // documents.
            if (null == Options())  
            { 
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }

            // Runs the base evaluation with the state set above; option codes the base cannot
            // resolve are handled by the OptionValue override.
            return Evaluate();
        }


        /// <summary>Evaluate</summary>
        public Block Evaluate(string contentType, bool raw, int fileLineNumber, int fileLineCount, SelectedFile selectedFile, string[] text)
        {
            // Text-based overload: no document, thumbnails or images are passed in. m_Thumbnails
            // and m_ImagesFromDisk therefore keep whatever they held, which on a fresh instance is
            // an empty dictionary, so image codes yield "" rather than "Value". The option menu is
            // not built on this path.
            ContentType = contentType;
            m_Raw = raw;
            // Stored as given, without the fallback to LastExportFile that the document-based
            // overload applies.
            m_SelectedFile = selectedFile;
            // The incoming lines go through Localize before the base evaluates them.
            return Evaluate(Localize(text, false));
        }



        /// <summary>EvaluateOptions</summary>
        private EvaluateOption[] EvaluateOptions()
        {
            // The array order, including the OptionSeparator entries that divide it into groups,
            // is what FinalizeMenu receives. Besides the standard options it carries the export
            // attachment group, the attachment thumbnail options and five blocks of from-disk
            // image options, one block per image number from 1 to 5.
            return new EvaluateOption[]
            {
                OptionClear                   , OptionSeparator                  ,
                OptionMyText                  , OptionBraces                     , OptionSpace                 , OptionRepeatCounter , OptionSeparator ,
                  
                OptionServerUserName          , OptionServerComputerName         , OptionServerVersion         ,
                OptionOperatorUserName        , OptionOperatorComputerName       ,          

                OptionCurrentDateSystem       ,
                OptionCurrentDateDDMMYYYY     , OptionCurrentDateDDMMYYYYS       , OptionCurrentDateDDMMYYYYD  ,
                OptionCurrentDateMMDDYYYY     , OptionCurrentDateMMDDYYYYS       , OptionCurrentDateMMDDYYYYD  ,
                OptionCurrentDateYYYYMMDD     , OptionCurrentDateYYYYMMDDS       , OptionCurrentDateYYYYMMDDD  , OptionSeparator ,
                OptionCurrentDateJJJ          , OptionCurrentDateYYJJJ           , OptionCurrentDateDD         ,
                OptionCurrentDateDDD          , OptionCurrentDateMM              , OptionCurrentDateMMM        ,
                OptionCurrentDateYY           , OptionCurrentDateYYYY            , OptionCurrentDateW          ,
                OptionCurrentDateWW           ,

                OptionCurrentTimeSystem       ,
                OptionCurrentTimeHHmmss       , OptionCurrentTimeHHmmssS         , OptionCurrentTimehhmmsstt   ,
                OptionCurrentTimehhmmssttS    ,  OptionSeparator      ,   
                OptionCurrentTimeHH           , OptionCurrentTimehh              , OptionCurrentTimemm         ,
                OptionCurrentTimess           , OptionCurrentTimett              , OptionSeparator      ,

                OptionWorkflowName            ,

                OptionDocumentUniqueId        , OptionDocumentRejectReasonNumber , OptionDocumentRejectReason  , OptionDocumentCount ,
                OptionDocumentPageNumber      , OptionDocumentPageCount          , 
                OptionDocumentDominantLanguage, OptionDocumentSource             ,
                OptionDocumentType           , OptionDocumentPdfType          ,
                OptionDocumentPdfCompliance   ,

                OptionEmailInboxName          , OptionEmailInboxAddress          , OptionEmailInboxSsl         , OptionEmailInboxPort ,
                OptionEmailInboxUserName      , OptionEmailUniqueId              , OptionEmailImportCondition  ,

                OptionSeparator        , OptionEmailDateSystem            ,
                OptionEmailDateDDMMYYYY       , OptionEmailDateDDMMYYYYS         , OptionEmailDateDDMMYYYYD    ,
                OptionEmailDateMMDDYYYY       , OptionEmailDateMMDDYYYYS         , OptionEmailDateMMDDYYYYD    ,
                OptionEmailDateYYYYMMDD       , OptionEmailDateYYYYMMDDS         , OptionEmailDateYYYYMMDDD    , OptionSeparator ,
                OptionEmailDateJJJ            , OptionEmailDateYYJJJ             , OptionEmailDateDD           ,
                OptionEmailDateDDD            , OptionEmailDateMM                , OptionEmailDateMMM          ,
                OptionEmailDateYY             , OptionEmailDateYYYY              , OptionEmailDateW            ,
                OptionEmailDateWW             ,

                OptionEmailTimeSystem         ,
                OptionEmailTimeHHmmss         , OptionEmailTimeHHmmssS           , OptionEmailTimehhmmsstt     ,
                OptionEmailTimehhmmssttS      , OptionSeparator         ,
                OptionEmailTimeHH             , OptionEmailTimehh                , OptionEmailTimemm           ,
                OptionEmailTimess             , OptionEmailTimett                ,

                OptionEmailFromName           , OptionEmailFromAddress           , OptionEmailFromFull         ,
                OptionEmailToName             , OptionEmailToAddress             , OptionEmailToFull           , OptionSeparator     ,
                OptionEmailToName1            , OptionEmailToAddress1            , OptionEmailToFull1          ,
                OptionEmailCcName             , OptionEmailCcAddress             , OptionEmailCcFull           , OptionSeparator     ,
                OptionEmailCcName1            , OptionEmailCcAddress1            , OptionEmailCcFull1          ,
                OptionEmailSubject            , 
                OptionEmailAttName            , OptionEmailAttExtension          , OptionEmailAttPageCount     , 
                OptionEmailBody               ,

                OptionSeparator            , OptionImportDateSystem           ,
                OptionImportDateDDMMYYYY      , OptionImportDateDDMMYYYYS        , OptionImportDateDDMMYYYYD   ,
                OptionImportDateMMDDYYYY      , OptionImportDateMMDDYYYYS        , OptionImportDateMMDDYYYYD   ,
                OptionImportDateYYYYMMDD      , OptionImportDateYYYYMMDDS        , OptionImportDateYYYYMMDDD   , OptionSeparator ,
                OptionImportDateJJJ           , OptionImportDateYYJJJ            , OptionImportDateDD          ,
                OptionImportDateDDD           , OptionImportDateMM               , OptionImportDateMMM         ,
                OptionImportDateYY            , OptionImportDateYYYY             , OptionImportDateW           ,
                OptionImportDateWW            ,

                OptionImportTimeSystem        ,
                OptionImportTimeHHmmss     , OptionImportTimeHHmmssS      , OptionImportTimehhmmsstt    ,
                OptionImportTimehhmmssttS     ,  OptionSeparator    ,
                OptionImportTimeHH            , OptionImportTimehh               , OptionImportTimemm          ,
                OptionImportTimess            , OptionImportTimett               ,

                OptionImportFilePageCount     , OptionSeparator     ,

                OptionImportFileFullPathAndName, OptionImportFileFullName        ,  OptionSeparator  ,

                OptionImportFileName          , OptionImportFileExtension        , OptionSeparator    ,

                OptionImportFileRoot          , OptionImportFileFullPath         , OptionImportFileDirectory , OptionImportFileSubDirectory ,
                OptionImportFileSubDirectoryLevel1 , OptionImportFileSubDirectoryLevel2    , OptionImportFileSubDirectoryLevel3       ,
                OptionImportFileSubDirectoryLevel4 , OptionImportFileSubDirectoryLevel5    , OptionImportFileSubDirectoryLevel6       ,
                OptionImportFileSubDirectoryLevel7 , OptionImportFileSubDirectoryLevel8    , OptionImportFileSubDirectoryLevel9       ,
                OptionImportFileSubDirectoryLevel10                                        ,

                OptionExportFileDateSystem        ,
                OptionExportFileDateDDMMYYYY      , OptionExportFileDateDDMMYYYYS    , OptionExportFileDateDDMMYYYYD   ,
                OptionExportFileDateMMDDYYYY      , OptionExportFileDateMMDDYYYYS    , OptionExportFileDateMMDDYYYYD   ,
                OptionExportFileDateYYYYMMDD      , OptionExportFileDateYYYYMMDDS    , OptionExportFileDateYYYYMMDDD    , OptionSeparator ,
                OptionExportFileDateJJJ           , OptionExportFileDateYYJJJ        , OptionExportFileDateDD           ,
                OptionExportFileDateDDD           , OptionExportFileDateMM           , OptionExportFileDateMMM          ,
                OptionExportFileDateYY            , OptionExportFileDateYYYY         , OptionExportFileDateW            ,
                OptionExportFileDateWW            ,

                OptionExportFileTimeSystem        ,
                OptionExportFileTimeHHmmss        , OptionExportFileTimeHHmmssS      , OptionExportFileTimehhmmsstt     ,
                OptionExportFileTimehhmmssttS     , OptionSeparator    ,
                OptionExportFileTimeHH            , OptionExportFileTimehh           , OptionExportFileTimemm           ,
                OptionExportFileTimess            , OptionExportFileTimett           ,
 
                OptionExportFileSourceLabel       , 
                OptionExportFilePageCount         , OptionSeparator  ,

                OptionExportFileFullPathAndName   , OptionExportFileFullName         ,  OptionSeparator  ,

                OptionExportFileFolder            , OptionExportFileName             , OptionExportFileExtension        ,

                OptionExportAttSourceLabel        , 
                OptionExportAttPageCount          , OptionSeparator ,

                OptionExportAttFullPathAndName    , OptionExportAttFullName          ,  OptionSeparator  ,

                OptionExportAttFolder             , OptionExportAttName              , OptionExportAttExtension        ,


                OptionCreationDateSystem          ,
                OptionCreationDateDDMMYYYY        , OptionCreationDateDDMMYYYYS      , OptionCreationDateDDMMYYYYD   ,
                OptionCreationDateMMDDYYYY        , OptionCreationDateMMDDYYYYS      , OptionCreationDateMMDDYYYYD   ,
                OptionCreationDateYYYYMMDD        , OptionCreationDateYYYYMMDDS      , OptionCreationDateYYYYMMDDD   , OptionSeparator , 
                OptionCreationDateJJJ             , OptionCreationDateYYJJJ          , OptionCreationDateDD          ,
                OptionCreationDateDDD             , OptionCreationDateMM             , OptionCreationDateMMM         ,
                OptionCreationDateYY              , OptionCreationDateYYYY           , OptionCreationDateW           ,
                OptionCreationDateWW              ,

                OptionCreationTimeSystem          ,
                OptionCreationTimeHHmmss          , OptionCreationTimeHHmmssS        , OptionCreationTimehhmmsstt    ,
                OptionCreationTimehhmmssttS       , OptionSeparator    ,
                OptionCreationTimeHH              , OptionCreationTimehh             , OptionCreationTimemm          ,
                OptionCreationTimess              , OptionCreationTimett             , OptionSeparator              ,

                OptionFields                      , OptionFieldLabels                , OptionFieldConfidenceLevels   ,
                OptionFieldLineCounts             , OptionFieldPageNumber            ,

                OptionImageAttThumbnail1Html      , OptionImageAttThumbnailsHtml     , OptionSeparator              ,
                OptionImageAttThumbnail1Thumbnail , OptionImageAttThumbnail1Width    , OptionImageAttThumbnail1Height      ,

                OptionImageFromDisk1Html          , OptionImageFromDisk1Link         , OptionSeparator              ,
                OptionImageFromDisk1              , OptionImageFromDiskWidth1        , OptionImageFromHeight1              ,

                OptionImageFromDisk2Html          , OptionImageFromDisk2Link         , OptionSeparator              ,
                OptionImageFromDisk2              , OptionImageFromDiskWidth2        , OptionImageFromHeight2              ,

                OptionImageFromDisk3Html          , OptionImageFromDisk3Link         , OptionSeparator              ,
                OptionImageFromDisk3              , OptionImageFromDiskWidth3        , OptionImageFromHeight3              ,

                OptionImageFromDisk4Html          , OptionImageFromDisk4Link         , OptionSeparator              ,
                OptionImageFromDisk4              , OptionImageFromDiskWidth4        , OptionImageFromHeight4              ,

                OptionImageFromDisk5Html          , OptionImageFromDisk5Link         , OptionSeparator              ,
                OptionImageFromDisk5              , OptionImageFromDiskWidth5        , OptionImageFromHeight5              ,
            };
        }


        /// <summary>OptionValue</summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            // Standard option codes are resolved by the base. Codes it cannot resolve surface as
            // NotAStandardOptionException, and only that exception leads to this class's own codes
            // below.
            try
            {
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                // Modes other than ValidateParameters, Evaluate and Validate fall out of the
                // switch and reach the final return null.
                switch (mode)
                {
                    case EvaluateText.OptionValueMode.ValidateParameters:
                    {
                        // parameters[0] is the option code, and any further entries are its
                        // arguments as strings.
                        switch (parameters[0])
                        {
                            // SoFS takes an optional sub-directory level from 1 to 10; without
                            // one, the evaluation branch uses index 0.
                            case "SoFS": ValidateParameters0To1Int32(parameters, 1, 10); break;
                            // The thumbnail codes take an optional number from -1000 to 1000.
                            // ConvertThumbnail turns positive numbers into zero-based keys and
                            // leaves zero and negatives as they are.
                            case "IgAT":
                            case "IgAW":
                            case "IgAH":
                                ValidateParameters0To1Int32(parameters, -1000, 1000); break;
                            // Image-from-disk codes are checked with ValidateParameters1Int32
                            // against 1 to 5, not the optional 0To1 form used above, and the
                            // evaluation branch reads parameters[1] for them directly.
                            case "IgDW":
                            case "IgDH":
                            case "IgDk":
                                ValidateParameters1Int32(parameters, 1, 5); break;
                            // Every other code, including the So, Ex and EA file codes, is checked
                            // as taking no parameters.
                            default: ValidateParametersNone(parameters); break;
                        }
                        break;
                    }
                    // Validate and Evaluate share one lookup. Only the SHA-256 and Base64 codes
                    // differ: under Validate they return fixed placeholder text, so no file is
                    // read during validation.
                    case EvaluateText.OptionValueMode.Evaluate:
                    case EvaluateText.OptionValueMode.Validate:
                    {
                        string result = null;
                        // So, Ex and At codes read the document's last export file, not
                        // m_SelectedFile; only the EA codes use the selected file.
                        var sourceFile = m_Document.LastExportFile;
                        switch (parameters[0])
                        {
                            // AtFN gives the same import file name as SoFN, and AtPC the same
                            // import page count as SoPC, because both pairs read the same
                            // property.
                            case "AtFN": result = sourceFile.ImportFileName; break;
                            case "AtEx": result = sourceFile.ImportExtension; break;
                            case "AtPC": result = Convert.ToString(sourceFile.ImportPageCount); break;
                            case "SoLa": result = sourceFile.ImportFileLabel; break;
                            case "SoPC": result = Convert.ToString(sourceFile.ImportPageCount); break;
                            case "SoPN": result = sourceFile.ImportFullPathAndName; break;
                            case "SoFF": result = sourceFile.ImportFileFullName; break;
                            case "SoFN": result = sourceFile.ImportFileName; break;
                            case "SoFE": result = sourceFile.ImportExtension; break;
                            case "SoFR": result = sourceFile.ImportRoot; break;
                            case "SoFP": result = sourceFile.ImportPath; break;
                            case "SoFD": result = sourceFile.ImportDirectory; break;
                            case "SoFS":
                            {
                                // With only the code present the index is 0; otherwise the
                                // validated level is parsed. Example: parameters {"SoFS", "3"}
                                // passes 3 to ImportFileSubDirectory.
                                int index = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                result = sourceFile.ImportFileSubDirectory(index);
                                break;
                            }
                            case "ExPC": result = Convert.ToString(sourceFile.ExportPageCount); break;
                            case "ExFF": result = sourceFile.ExportFullPathAndName; break;
                            case "ExF2": result = sourceFile.ExportFileFullName; break;
                            case "ExFN": result = sourceFile.ExportFileName; break;
                            case "ExFE": result = sourceFile.ExportExtension; break;
                            case "ExFD": result = sourceFile.ExportDirectory; break;
                            case "SoS2":
                                // Under Evaluate, the Sha256 extension on FileInfo hashes the file
                                // at the export path each time the code is evaluated.
                                result = EvaluateText.OptionValueMode.Validate == mode
                                    ? "sha256"
                                    : new FileInfo(sourceFile.ExportFullPathAndName).Sha256();
                                break;
                            case "SoF6":
                                // Under Evaluate, the whole export file is read and returned as
                                // Base64 text through the FileInfo extension.
                                result = EvaluateText.OptionValueMode.Validate == mode
                                    ? "base64"
                                    : new FileInfo(sourceFile.ExportFullPathAndName).ToBase64String();
                                break;
                            // The EA codes describe m_SelectedFile, which is the last export file
                            // only when Evaluate fell back to it. EALa reads the import label,
                            // while the other EA codes read export properties.
                            case "EALa": result = m_SelectedFile.ImportFileLabel; break;
                            case "EAPC": result = Convert.ToString(m_SelectedFile.ExportPageCount); break;
                            case "EAFF": result = m_SelectedFile.ExportFullPathAndName; break;
                            case "EAF2": result = m_SelectedFile.ExportFileFullName; break;
                            case "EAFD": result = m_SelectedFile.ExportDirectory; break;
                            case "EAFN": result = m_SelectedFile.ExportFileName; break;
                            case "EAFE": result = m_SelectedFile.ExportExtension; break;
                            case "EAS2":
                                // Same placeholder and hashing scheme as SoS2, applied to the
                                // selected file's export path.
                                result = EvaluateText.OptionValueMode.Validate == mode
                                    ? "sha256"
                                    : new FileInfo(m_SelectedFile.ExportFullPathAndName).Sha256();
                                break;
                            case "EAF6":
                                result = EvaluateText.OptionValueMode.Validate == mode
                                    ? "base64"
                                    : new FileInfo(m_SelectedFile.ExportFullPathAndName).ToBase64String();
                                break;
                            // Thumbnail codes pass the whole parameter array and pick the inner
                            // key Reference, Width or Height.
                            case "IgAT": result = ConvertThumbnail(parameters, "Reference"); break;
                            case "IgAW": result = ConvertThumbnail(parameters, "Width"); break;
                            case "IgAH": result = ConvertThumbnail(parameters, "Height"); break;
                            // Image-from-disk codes pass only the number string, which
                            // ConvertImage turns into a zero-based key.
                            case "IgDk": result = ConvertImage(parameters[1], "Reference"); break;
                            case "IgDW": result = ConvertImage(parameters[1], "Width"); break;
                            case "IgDH": result = ConvertImage(parameters[1], "Height"); break;
                        }
                        // A null result, from a code with no case here, falls through to the final
                        // return null. Otherwise m_Raw set keeps the text as is, and m_Raw clear
                        // escapes the Block for ContentType.
                        if (null != result)
                            return m_Raw ? new Block(result, null) : new Block(result, null).Escape(ContentType);
                        break;
                    }
                }
            }
            // Reached for unhandled modes and for codes that produced no value above.
            return null;
        }


        /// <summary>ConvertThumbnail</summary>
        protected string ConvertThumbnail(string[] parameters, string key)
        {
            // A null dictionary gives the literal "Value" instead of a lookup, so the option still
            // yields text.
            if (null == m_Thumbnails)
                return "Value";

            // With no argument the id is 0; a positive argument is made zero-based, while 0 and
            // negatives pass through unchanged. Example: IgAT,3 looks up key 2; IgAT and IgAT,1
            // both look up key 0; IgAW,-2 looks up key -2.
            int imageId = 1 == parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
            if (0 < imageId)
                imageId--;
            // An id with no entry yields an empty string, not null, so OptionValue still returns a
            // Block.
            if (!m_Thumbnails.TryGetValue(imageId, out var image)) return "";

            // The inner lookup uses the dictionary indexer, so every stored entry must hold the
            // requested key or a KeyNotFoundException is raised.
            return image[key];
        }


        /// <summary>ConvertImage</summary>
        protected string ConvertImage(string parameter, string key)
        {
            // Same placeholder as ConvertThumbnail when no image dictionary was supplied.
            if (null == m_ImagesFromDisk)
                return "Value";
            // The argument is always treated as one-based: "1" looks up key 0 and "5" key 4. A
            // non-numeric string makes Convert.ToInt32 throw.
            int imageId = Convert.ToInt32(parameter) - 1;
            // A missing image gives an empty string, the same as for thumbnails.
            if(!m_ImagesFromDisk.TryGetValue(imageId, out var image)) return "";

            // As with thumbnails, the inner dictionary must contain the requested key.
            return image[key];
        }
    }
}
