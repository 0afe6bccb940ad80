/*
 * Adds attachment-specific placeholders to the text evaluator it inherits: codes that read names,
 * paths, page counts, hashes and Base64 content from exported and imported files. There are two
 * ways in. The document-based Evaluate stores the preview context, picks the file to describe and
 * builds the option menu once. The text-based Evaluate only sets the file and evaluates localized
 * text. Codes the base class does not recognise reach OptionValue. Codes starting "EA" read the
 * chosen file in m_SelectedFile; the other codes read the document's LastExportFile. Every result
 * is escaped for the current content type unless raw output was requested.
 */
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.IO;

namespace EvlaNia.Evaluate.Values
{
    /* ================================================================================ */

    public class EvaluateAIndexContent : EvaluateText
    {
        /// <summary>
        /// Menu returned by Options; it stays null until the document-based Evaluate builds it,
        /// then the same array is reused on every later call for this instance.
        /// </summary>
        private EvaluateOption[]            m_EvaluateOptions;
        /// <summary>
        /// File the "EA" codes read from; set by either Evaluate overload before evaluation, and it
        /// can be null when the text-based overload is given null.
        /// </summary>
        private SelectedFile                m_SelectedFile;

        /* -------- Label -------- */

        public override
        string                          Label()
        {
            // Fixed caption for this evaluator; it does not depend on the document or the selected
            // file.
            return "Attachment Index Content";
        }

        /* -------- Options -------- */

        public override EvaluateOption[] Options()
        {
            // Returns the cached menu, so a caller asking before the first document-based Evaluate
            // gets null rather than a list.
            return m_EvaluateOptions;
        }

        /* -------- EvaluateAIndexContent -------- */

        public EvaluateAIndexContent(RaltaVik.AppSettings appSettings, EvlaNia.Actions.Field[] fields) : base(null, SyntaxType.Text)
        {
            // Both constructors set this flag, so every instance keeps multi-line text whichever
            // constructor created it.
            m_KeepMultiLine = true;
            // Only this constructor stores the settings and field list in the inherited members;
            // instances made through the other constructor leave them as the base class set them.
            AppSettings = appSettings;
            Fields = fields;
        }

        /* -------- EvaluateAIndexContent -------- */

        public EvaluateAIndexContent(string[] normalized = null, SyntaxType syntax = SyntaxType.Text) : base(normalized, syntax)
        {
            // No settings or fields are stored here, only the multi-line flag, so this constructor
            // suits callers that evaluate text through the second Evaluate overload.
            m_KeepMultiLine = true;
        }

        /* -------- Evaluate -------- */

        public Block Evaluate(string contentType, bool raw, ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile)
        {
            // Content type and raw flag are stored first because OptionValue reads them when it
            // decides whether to escape each value.
            ContentType = contentType;
            m_Raw       = raw;

            // Called before m_Document is read two lines below, so the document count comes from
            // the state this call leaves behind.
            SaveStandardPreviewSettings(serverInfo, document, null);

            // When no file is passed, the "EA" codes fall back to the document's last export file,
            // so they give the same values as the matching "Ex" codes.
            m_SelectedFile = selectedFile ?? document.LastExportFile;

            // Reads only the first disk file, so DiskFiles must hold at least one entry; a
            // PdfOfSet count of 3, for example, is stored as the text "3".
            m_DocumentCount = Convert.ToString(m_Document.DiskDocument.DiskFiles[0].PdfOfSet.Count);

            // The menu is built only while Options() is still null, so the field values of the
            // first document evaluated shape the menu for the life of this instance.
            if (Options() == null) m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues, null, null);
            // The base evaluation runs with the file, content type and count set above, and it
            // calls back into OptionValue for each code.
            return Evaluate();
        }

        /* -------- Evaluate -------- */

        public Block Evaluate(string contentType, bool raw, int fileLineNumber, int fileLineCount, SelectedFile selectedFile, string[] text)
        {
            // Sets the same state as the document-based overload but skips the preview settings,
            // the document count and the menu.
            ContentType = contentType;
            m_Raw = raw;

            // Unlike the document-based overload, there is no fallback to the last export file
            // here, so "EA" codes only work when the caller passes a file.
            m_SelectedFile = selectedFile;

            // The text is localized first, and the localized lines are then evaluated by the base
            // class.
            return Evaluate(Localize(text, false));
        }

        /* -------- EvaluateOptions -------- */

        private EvaluateOption[] EvaluateOptions()
        {
            // Array order is menu order; each OptionSeparator entry marks the break between
            // neighbouring groups, such as current date against current time or import file
            // against export file.
            return new[] {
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
                
                OptionCurrentDateSystem,                    OptionCurrentDateDDMMYYYY,                  OptionCurrentDateDDMMYYYYS,             OptionCurrentDateDDMMYYYYD,
                OptionCurrentDateMMDDYYYY,                  OptionCurrentDateMMDDYYYYS,                 OptionCurrentDateMMDDYYYYD,
                OptionCurrentDateYYYYMMDD,                  OptionCurrentDateYYYYMMDDS,                 OptionCurrentDateYYYYMMDDD,
												            OptionSeparator,
                OptionCurrentDateJJJ,                       OptionCurrentDateYYJJJ, 
                OptionCurrentDateDD,                        OptionCurrentDateDDD,
                OptionCurrentDateMM,                        OptionCurrentDateMMM,	
                OptionCurrentDateYY,                        OptionCurrentDateYYYY,
                OptionCurrentDateW,                         OptionCurrentDateWW,
                
                OptionCurrentTimeSystem,                    OptionCurrentTimeHHmmss,                    OptionCurrentTimeHHmmssS,               OptionCurrentTimehhmmsstt,          OptionCurrentTimehhmmssttS, 
												            OptionSeparator,

                OptionCurrentTimeHH,
                OptionCurrentTimehh,
                OptionCurrentTimemm,
                OptionCurrentTimess,
                OptionCurrentTimett,
                
                OptionSeparator,
                OptionWorkflowName,
                OptionDocumentUniqueId,
                OptionDocumentRejectReasonNumber,       OptionDocumentRejectReason,
                OptionDocumentCount, 
                OptionDocumentPageNumber,               OptionDocumentPageCount,
                OptionDocumentDominantLanguage,         OptionDocumentSource,                       OptionDocumentType,
                OptionDocumentPdfType,                  OptionDocumentPdfCompliance,

                OptionEmailInboxName,      
                OptionEmailInboxAddress,
                OptionEmailInboxSsl,            
                OptionEmailInboxPort,   
                OptionEmailInboxUserName,  

                OptionEmailUniqueId,                         OptionEmailImportCondition,
				                                            OptionSeparator,

                OptionEmailDateSystem,                      OptionEmailDateDDMMYYYY,                    OptionEmailDateDDMMYYYYS,                   OptionEmailDateDDMMYYYYD,
                OptionEmailDateMMDDYYYY,                    OptionEmailDateMMDDYYYYS,                   OptionEmailDateMMDDYYYYD,
                OptionEmailDateYYYYMMDD,                    OptionEmailDateYYYYMMDDS,                   OptionEmailDateYYYYMMDDD,
												            OptionSeparator,
                OptionEmailDateJJJ,                         OptionEmailDateYYJJJ,
                OptionEmailDateDD,                          OptionEmailDateDDD,
                OptionEmailDateMM,                          OptionEmailDateMMM,	
                OptionEmailDateYY,                          OptionEmailDateYYYY,
                OptionEmailDateW,                           OptionEmailDateWW,

                OptionEmailTimeSystem,                    OptionEmailTimeHHmmss,                    OptionEmailTimeHHmmssS,                   OptionEmailTimehhmmsstt,                   OptionEmailTimehhmmssttS,
												            OptionSeparator,
                OptionEmailTimeHH,           OptionEmailTimehh,          OptionEmailTimemm,       OptionEmailTimess,        OptionEmailTimett,

                OptionEmailFromName,                        OptionEmailFromAddress,                     OptionEmailFromFull,
                OptionEmailToName,                          OptionEmailToAddress,                       OptionEmailToFull,
                                                            OptionSeparator,
                OptionEmailToName1, OptionEmailToAddress1, OptionEmailToFull1,
                OptionEmailCcName,                          OptionEmailCcAddress,                       OptionEmailCcFull,
                                                            OptionSeparator,
                OptionEmailCcName1, OptionEmailCcAddress1, OptionEmailCcFull1,
                OptionEmailSubject,
                OptionEmailAttName, OptionEmailAttExtension,  OptionEmailAttPageCount,           
                OptionEmailBody,

                                                            OptionSeparator,

                OptionImportDateSystem,                      OptionImportDateDDMMYYYY,                    OptionImportDateDDMMYYYYS,                   OptionImportDateDDMMYYYYD,
                OptionImportDateMMDDYYYY,                    OptionImportDateMMDDYYYYS,                   OptionImportDateMMDDYYYYD,
                OptionImportDateYYYYMMDD,                    OptionImportDateYYYYMMDDS,                   OptionImportDateYYYYMMDDD,
                                                            OptionSeparator,
                OptionImportDateJJJ,                         OptionImportDateYYJJJ,
                OptionImportDateDD,                          OptionImportDateDDD,
                OptionImportDateMM,                          OptionImportDateMMM,	
                OptionImportDateYY,                          OptionImportDateYYYY,
                OptionImportDateW,                           OptionImportDateWW,

                OptionImportTimeSystem,                    OptionImportTimeHHmmss,                    OptionImportTimeHHmmssS,                   OptionImportTimehhmmsstt,                   OptionImportTimehhmmssttS,
                                                            OptionSeparator,
                OptionImportTimeHH,           OptionImportTimehh,          OptionImportTimemm,       OptionImportTimess,        OptionImportTimett,

                OptionImportFilePageCount,

                                                            OptionSeparator,

                OptionImportFileFullPathAndName,            OptionImportFileFullName,
                                                            OptionSeparator,
                OptionImportFileName,                       OptionImportFileExtension,
                                                            OptionSeparator,
                OptionImportFileRoot, OptionImportFileFullPath, OptionImportFileDirectory, 
                OptionImportFileSubDirectory, OptionImportFileSubDirectoryLevel1, OptionImportFileSubDirectoryLevel2, OptionImportFileSubDirectoryLevel3, OptionImportFileSubDirectoryLevel4,
                OptionImportFileSubDirectoryLevel5, OptionImportFileSubDirectoryLevel6, OptionImportFileSubDirectoryLevel7, OptionImportFileSubDirectoryLevel8, OptionImportFileSubDirectoryLevel9,
                OptionImportFileSubDirectoryLevel10,

                OptionExportFileDateSystem,                      OptionExportFileDateDDMMYYYY,                    OptionExportFileDateDDMMYYYYS,                   OptionExportFileDateDDMMYYYYD,
                OptionExportFileDateMMDDYYYY,                    OptionExportFileDateMMDDYYYYS,                   OptionExportFileDateMMDDYYYYD,
                OptionExportFileDateYYYYMMDD,                    OptionExportFileDateYYYYMMDDS,                   OptionExportFileDateYYYYMMDDD,
                                                            OptionSeparator,
                OptionExportFileDateJJJ,                         OptionExportFileDateYYJJJ,
                OptionExportFileDateDD,                          OptionExportFileDateDDD,
                OptionExportFileDateMM,                          OptionExportFileDateMMM,	
                OptionExportFileDateYY,                          OptionExportFileDateYYYY,
                OptionExportFileDateW,                           OptionExportFileDateWW,

                OptionExportFileTimeSystem,                    OptionExportFileTimeHHmmss,                    OptionExportFileTimeHHmmssS,                   OptionExportFileTimehhmmsstt,                   OptionExportFileTimehhmmssttS,
                                                            OptionSeparator,
                OptionExportFileTimeHH,           OptionExportFileTimehh,          OptionExportFileTimemm,       OptionExportFileTimess,        OptionExportFileTimett,

                OptionExportFileSourceLabel,
                OptionExportFilePageCount,

                                                            OptionSeparator,

                OptionExportFileFullPathAndName,            OptionExportFileFullName,
                                                            OptionSeparator,
                OptionExportFileFolder,                     OptionExportFileName,                       OptionExportFileExtension,

                                                            OptionExportAttSourceLabel,
                                                            OptionExportAttPageCount,

                                                            OptionSeparator,

                OptionExportAttFullPathAndName,            OptionExportAttFullName,
                                                            OptionSeparator,
                OptionExportAttFolder,                     OptionExportAttName,                       OptionExportAttExtension,

                OptionCreationDateSystem,                      OptionCreationDateDDMMYYYY,                    OptionCreationDateDDMMYYYYS,                   OptionCreationDateDDMMYYYYD,
                OptionCreationDateMMDDYYYY,                    OptionCreationDateMMDDYYYYS,                   OptionCreationDateMMDDYYYYD,
                OptionCreationDateYYYYMMDD,                    OptionCreationDateYYYYMMDDS,                   OptionCreationDateYYYYMMDDD,
                                                            OptionSeparator,
                OptionCreationDateJJJ,                         OptionCreationDateYYJJJ,
                OptionCreationDateDD,                          OptionCreationDateDDD,
                OptionCreationDateMM,                          OptionCreationDateMMM,	
                OptionCreationDateYY,                          OptionCreationDateYYYY,
                OptionCreationDateW,                           OptionCreationDateWW,

                OptionCreationTimeSystem,                    OptionCreationTimeHHmmss,                    OptionCreationTimeHHmmssS,                   OptionCreationTimehhmmsstt,                   OptionCreationTimehhmmssttS,
                                                            OptionSeparator,
                OptionCreationTimeHH,           OptionCreationTimehh,          OptionCreationTimemm,       OptionCreationTimess,        OptionCreationTimett,

                                                            OptionSeparator,

                OptionFields,
                OptionFieldLabels,
                OptionFieldConfidenceLevels, 
                OptionFieldLineCounts,             
                OptionFieldPageNumber             
            };
        }


        /* -------- OptionValue -------- */

       public override Block OptionValue(string[] parameters, OptionValueMode mode)
        {
            // Standard codes are answered by the base class; only codes it rejects with
            // NotAStandardOptionException fall through to the switch below.
            try
            {
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                // The mode decides what happens to the parameters: localize them, check their
                // count and range, or produce a value.
                switch (mode)
                {
                    // None of these codes has parameters that need localizing, so they pass
                    // through unchanged.
                    case OptionValueMode.LocalizeParameters: break;

                    case OptionValueMode.ValidateParameters:

                        // "SoFS" takes at most one Int32 parameter, checked against 1 and 10 to
                        // match the ten subdirectory levels offered in the menu; every other code
                        // must have no parameters at all.
                        if (parameters[0] == "SoFS")    ValidateParameters0To1Int32(parameters, 1, 10);
                        else                                                ValidateParametersNone(parameters);
                        break;


                    // Evaluate and Validate share one path; they differ only for the hash and
                    // Base64 codes, which skip reading the file when validating.
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:

                        // Stays null for a code not listed below or when the chosen property is
                        // null, and in that case the method returns null.
                        string              s = null;
                        // The non-"EA" codes always read the document's last export file, even
                        // when a different file was selected for this evaluation.
                        SelectedFile        f = m_Document.LastExportFile;

                        // Each code maps to one property of a file object; several codes share a
                        // property, so "AtFN" and "SoFN" give the same text.
                        switch (parameters[0])
                        {
                            case "AtFN": s = f.ImportFileName; break; //SoFile.Attachment_ImportFileName
                            case "AtEx": s = f.ImportExtension; break; //SoFile.Attachment_ImportExtension
                            // The page count is turned into text, so a count of 5 becomes "5".
                            case "AtPC": s = Convert.ToString(f.ImportPageCount); break; //SoFile.Attachment_ImportPageCount
                            case "SoLa": s = f.ImportFileLabel; break; //SoFile.SourceLabel
                            case "SoPC": s = Convert.ToString(f.ImportPageCount); break; //SoFile.ImportPageCount
                            case "SoPN": s = f.ImportFullPathAndName; break; //SoFile.ImportFullPathAndName
                            case "SoFF": s = f.ImportFileFullName; break; //SoFile.ImportFileFullName
                            case "SoFN": s = f.ImportFileName; break; //SoFile.ImportFileName
                            case "SoFE": s = f.ImportExtension; break; //SoFile.ImportExtension
                            case "SoFR": s = f.ImportRoot; break; //SoFile.ImportRoot 
                            case "SoFP": s = f.ImportPath; break; //SoFile.ImportFileFullPath
                            case "SoFD": s = f.ImportDirectory; break; //SoFile.ImportDirectory
                            // Without a level parameter, level 0 is used; for example, parameters
                            // {"SoFS", "3"} give ImportFileSubDirectory(3), while {"SoFS"} alone
                            // gives ImportFileSubDirectory(0).
                            case "SoFS": int i = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]); s = f.ImportFileSubDirectory(i); break; //SoFile.ImportFileSubDirectory
                            case "ExPC": s = Convert.ToString(f.ExportPageCount); break; //SoFile.ExportPageCount
                            case "ExFF": s = f.ExportFullPathAndName; break; //SoFile.ExportFullPathAndName 
                            case "ExF2": s = f.ExportFileFullName; break; //SoFile.ExportFileFullName
                            case "ExFN": s = f.ExportFileName; break; //SoFile.ExportFileName
                            case "ExFE": s = f.ExportExtension; break; //SoFile.ExportExtension
                            case "ExFD": s = f.ExportDirectory; break; //SoFile.ExportDirectory
                            // In Validate mode the fixed text "sha256" is returned without opening
                            // the exported file, so validation works before the file exists; in
                            // Evaluate mode the file at the export path is hashed.
                            case "SoS2": s = OptionValueMode.Validate == mode ? "sha256" : new FileInfo(f.ExportFullPathAndName).Sha256(); break; //SoFile.Sha256
                            // In Validate mode the fixed text "base64" is returned; in Evaluate
                            // mode the whole exported file is read and encoded, so its size
                            // directly sets the size of the result.
                            case "SoF6": s = OptionValueMode.Validate == mode ? "base64" : new FileInfo(f.ExportFullPathAndName).ToBase64String(); break; //SoFile.ContentAsBase64

                            // From here on, each code reads m_SelectedFile, which may be an
                            // attachment passed in by the caller rather than the document's last
                            // export.
                            case "EALa": s = m_SelectedFile.ImportFileLabel; break; //SoFile.Attachment_SourceLabel
                            case "EAPC": s = Convert.ToString(m_SelectedFile.ExportPageCount); break; //SoFile.Attachment_ExportPageCount
                            case "EAFF": s = m_SelectedFile.ExportFullPathAndName; break; //SoFile.Attachment_ExportFullPathAndName
                            case "EAF2": s = m_SelectedFile.ExportFileFullName; break; //SoFile.Attachment_ExportFileFullName
                            case "EAFD": s = m_SelectedFile.ExportDirectory; break; //SoFile.Attachment_ExportFolder
                            case "EAFN": s = m_SelectedFile.ExportFileName; break; //SoFile.Attachment_ExportFileName
                            case "EAFE": s = m_SelectedFile.ExportExtension; break; //SoFile.Attachment_ExportExtension
                            // Same pattern as "SoS2", but the hash is taken from the selected
                            // file's export path.
                            case "EAS2": s = OptionValueMode.Validate == mode ? "sha256" : new FileInfo(m_SelectedFile.ExportFullPathAndName).Sha256(); break; //SoFile.Attachment_Sha256
                            // Same pattern as "SoF6", applied to the selected file's exported
                            // content.
                            case "EAF6": s = OptionValueMode.Validate == mode ? "base64" : new FileInfo(m_SelectedFile.ExportFullPathAndName).ToBase64String(); break; //SoFile.Attachment_ContentAsBase64
                        }

                        // Raw mode returns the text unchanged; otherwise it is escaped for
                        // ContentType, so the same value can come out differently for different
                        // content types.
                        if (s != null) return m_Raw ? new Block(s, null) : new Block(s, null).Escape(ContentType);
                        // A null value leaves the switch, and the method then returns null.
                        break;
                }
            }
            // Reached for LocalizeParameters, ValidateParameters, unknown codes and null values; a
            // null result carries no value back to the caller.
            return null;
        }
    }
}
