/*
 * Turns the option codes of a text formula into text Blocks that describe a workflow document, its
 * imported and exported files, their sizes and their SHA-256 hashes. Evaluate stores the server,
 * document, directories, selected file and document file name in fields. It builds the option menu
 * on the first call only and then runs the inherited parameterless Evaluate. OptionValue lets the
 * base class answer standard codes first. It handles this class's own codes only when the base
 * throws NotAStandardOptionException, reading the fields stored by Evaluate. Evaluate must
 * therefore run before any file-based code is evaluated on an instance.
 */
using System;
using System.Globalization;
using System.IO;

using RaltaVik.Extensions;
using EvlaNia.Text;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;


namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// Formula evaluator whose menu offers line separator, line number and line count options,
    /// together with document, email, import, export and creation values.
    /// </summary>
    public class EvaluateDocumentLines : EvaluateText
    {
        /// <summary>
        /// Menu returned by Options; it stays null until the first Evaluate call builds it from the
        /// document's FieldValues.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// Supplies the import and export file properties read by the At*, So* and Ex* codes in
        /// OptionValue.
        /// </summary>
        private SelectedFile     m_SelectedFile;
        /// <summary>
        /// Path whose length the DcFS code reports; null and empty string are special cases in
        /// DocumentFileSize.
        /// </summary>
        private string           m_DocumentFileName    ;
        /// <summary>
        /// Directories used by the two SHA-256 helpers; when null, both helpers return fixed
        /// strings without touching the disk.
        /// </summary>
        private DocumentDirectories m_DocumentDirectories ;

        /// <summary>
        /// Display name of this evaluator.
        /// </summary>
        public override string Label(   )
        {
            return "Document Lines";
        }

        /// <summary>
        /// Returns null before the first Evaluate call, and Evaluate relies on that null to decide
        /// whether to build the menu.
        /// </summary>
        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Both arguments are optional and are passed unchanged to EvaluateText, which keeps the
        /// formula parts and the syntax type.
        /// </summary>
        public EvaluateDocumentLines(string[]               normalized = null
                                    ,EvaluateText.SyntaxType syntax     = EvaluateText.SyntaxType.Text)
                                    :base(                   normalized
                                         ,syntax)

        {
        }

        /// <summary>
        /// Declared with new, so it hides the base member and is reached only through a reference
        /// of this type; it stores the context in fields and then evaluates the formula kept by the
        /// base class.
        /// </summary>
        public new Block Evaluate( ServerInfo     serverInfo,
                                   WfDocument     document,
                                   DocumentDirectories documentDirectories,
                                   SelectedFile   selectedFile,
                                   SeparatePageInfo separatePageInfo,
                                   string         documentFileName = "",
                                   bool           keepMultiLine = true)
        {

            // Passes the server, document and page info to the base class before anything is
            // evaluated, so that standard options have their context when OptionValue runs.
            SaveStandardPreviewSettings(serverInfo, document, separatePageInfo);

            m_DocumentDirectories = documentDirectories;
            // Base-class flag, overwritten on every call, so each evaluation uses the
            // keepMultiLine value passed to it.
            m_KeepMultiLine      = keepMultiLine;
            // A null selectedFile falls back to the document's last export file; if both are null,
            // the file-based codes in OptionValue fail when they are evaluated.
            m_SelectedFile     = selectedFile ?? document.LastExportFile;
            m_DocumentFileName = documentFileName;
            // The menu is built only once per instance, so later calls keep the entries finalized
            // with the first document's FieldValues.
            if (null == this.Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            // Calls the inherited parameterless Evaluate, which works on the formula given to the
            // constructor.
            return this.Evaluate(   );
        }

        /// <summary>
        /// Menu order is the array order, and each OptionSeparator entry divides the menu into
        /// groups; FinalizeMenu then combines this list with the document's field values.
        /// </summary>
        private EvaluateOption[] EvaluateOptions()
        {
            return new []
                {
                    OptionClear
        
                    ,OptionSeparator
                    ,OptionLevelSeparator
                    ,OptionMyText
                    ,OptionBraces   
                    ,OptionSpace    
                    ,OptionRepeatCounter
                    ,OptionLineSeparator    
                    ,OptionLineNumber
                    ,OptionLineCount
                    ,OptionSeparator

                    ,OptionServerUserName
                    ,OptionServerComputerName
                    ,OptionServerVersion
                    
                    ,OptionUnitOfLength
                    ,OptionUnitOfLengthIn
                    ,OptionUnitOfLengthCm

                    ,OptionOperatorUserName
                    ,OptionOperatorComputerName
                    ,OptionOperatorWorkingTime
                    ,OptionOperatorTotalWorkingTime

                    ,OptionCurrentDateSystem  
                    ,OptionCurrentDateDDMMYYYY  
                    ,OptionCurrentDateDDMMYYYYS 
                    ,OptionCurrentDateDDMMYYYYD 
                    ,OptionCurrentDateMMDDYYYY  
                    ,OptionCurrentDateMMDDYYYYS 
                    ,OptionCurrentDateMMDDYYYYD 
                    ,OptionCurrentDateYYYYMMDD  
                    ,OptionCurrentDateYYYYMMDDS 
                    ,OptionCurrentDateYYYYMMDDD 
                    ,OptionSeparator   
                    ,OptionCurrentDateJJJ       
                    ,OptionCurrentDateYYJJJ     
                    ,OptionCurrentDateDD        
                    ,OptionCurrentDateDDD       
                    ,OptionCurrentDateMM        
                    ,OptionCurrentDateMMM       
                    ,OptionCurrentDateYY        
                    ,OptionCurrentDateYYYY      
                    ,OptionCurrentDateW         
                    ,OptionCurrentDateWW        

                    ,OptionCurrentTimeSystem   
                    ,OptionCurrentTimeHHmmss     
                    ,OptionCurrentTimeHHmmssS    
                    ,OptionCurrentTimehhmmsstt    
                    ,OptionCurrentTimehhmmssttS    
                    ,OptionSeparator       
                    ,OptionCurrentTimeHH        
                    ,OptionCurrentTimehh        
                    ,OptionCurrentTimemm        
                    ,OptionCurrentTimess        
                    ,OptionCurrentTimett        
                    
                    ,OptionSeparator
               
                    ,OptionWorkflowName
                    ,OptionDocumentUniqueId
                    ,OptionDocumentRejectReasonNumber
                    ,OptionDocumentRejectReason
                    ,OptionDocumentNumber
                    ,OptionDocumentCount
                    ,OptionDocumentPageNumber
                    ,OptionDocumentPageCount
                    ,OptionDocumentPageWidth
                    ,OptionDocumentPageHeight
                    ,OptionDocumentFileSize
                    // document status not needed.
                    ,OptionDocumentDominantLanguage
                    ,OptionDocumentSource
                    ,OptionDocumentType
                    ,OptionDocumentPdfType
                    ,OptionDocumentSha256
                    ,OptionDocumentPdfCompliance

                    ,OptionEmailInboxName
                    ,OptionEmailInboxAddress
                    ,OptionEmailInboxSsl
                    ,OptionEmailInboxPort
                    ,OptionEmailInboxUserName

                    ,OptionEmailUniqueId
                    ,OptionEmailImportCondition
                    
                    ,OptionSeparator
                    ,OptionEmailDateSystem      
                    ,OptionEmailDateDDMMYYYY    
                    ,OptionEmailDateDDMMYYYYS   
                    ,OptionEmailDateDDMMYYYYD   
                    ,OptionEmailDateMMDDYYYY    
                    ,OptionEmailDateMMDDYYYYS   
                    ,OptionEmailDateMMDDYYYYD   
                    ,OptionEmailDateYYYYMMDD    
                    ,OptionEmailDateYYYYMMDDS   
                    ,OptionEmailDateYYYYMMDDD   
                    ,OptionSeparator       
                    ,OptionEmailDateJJJ         
                    ,OptionEmailDateYYJJJ       
                    ,OptionEmailDateDD          
                    ,OptionEmailDateDDD         
                    ,OptionEmailDateMM          
                    ,OptionEmailDateMMM         
                    ,OptionEmailDateYY          
                    ,OptionEmailDateYYYY        
                    ,OptionEmailDateW           
                    ,OptionEmailDateWW          

                    ,OptionEmailTimeSystem  
                    ,OptionEmailTimeHHmmss    
                    ,OptionEmailTimeHHmmssS   
                    ,OptionEmailTimehhmmsstt  
                    ,OptionEmailTimehhmmssttS 
                    ,OptionSeparator      
                    ,OptionEmailTimeHH        
                    ,OptionEmailTimehh        
                    ,OptionEmailTimemm        
                    ,OptionEmailTimess        
                    ,OptionEmailTimett   
                   
                    ,OptionEmailFromName       
                    ,OptionEmailFromAddress    
                    ,OptionEmailFromFull       
                    ,OptionEmailToName         
                    ,OptionEmailToAddress      
                    ,OptionEmailToFull         
                    ,OptionSeparator
                    ,OptionEmailToName1        
                    ,OptionEmailToAddress1     
                    ,OptionEmailToFull1        
                    ,OptionEmailCcName         
                    ,OptionEmailCcAddress      
                    ,OptionEmailCcFull         
                    ,OptionSeparator
                    ,OptionEmailCcName1        
                    ,OptionEmailCcAddress1     
                    ,OptionEmailCcFull1        
                    ,OptionEmailSubject        
                    ,OptionEmailAttName        
                    ,OptionEmailAttExtension   
                    ,OptionEmailAttPageCount   
                    ,OptionEmailAttachments     
                    ,OptionEmailBody           

                    ,OptionSeparator
                    ,OptionImportDateSystem      
                    ,OptionImportDateDDMMYYYY    
                    ,OptionImportDateDDMMYYYYS   
                    ,OptionImportDateDDMMYYYYD   
                    ,OptionImportDateMMDDYYYY    
                    ,OptionImportDateMMDDYYYYS   
                    ,OptionImportDateMMDDYYYYD   
                    ,OptionImportDateYYYYMMDD    
                    ,OptionImportDateYYYYMMDDS   
                    ,OptionImportDateYYYYMMDDD   
                    ,OptionSeparator   
                    ,OptionImportDateJJJ         
                    ,OptionImportDateYYJJJ       
                    ,OptionImportDateDD          
                    ,OptionImportDateDDD         
                    ,OptionImportDateMM          
                    ,OptionImportDateMMM         
                    ,OptionImportDateYY          
                    ,OptionImportDateYYYY        
                    ,OptionImportDateW           
                    ,OptionImportDateWW          

                    ,OptionImportTimeSystem   
                    ,OptionImportTimeHHmmss     
                    ,OptionImportTimeHHmmssS    
                    ,OptionImportTimehhmmsstt    
                    ,OptionImportTimehhmmssttS    
                    ,OptionSeparator        
                    ,OptionImportTimeHH        
                    ,OptionImportTimehh        
                    ,OptionImportTimemm        
                    ,OptionImportTimess        
                    ,OptionImportTimett        
                   
                    ,OptionImportFilePageCount
                    ,OptionSeparator
                    ,OptionImportFileFullPathAndName
                    ,OptionImportFileFullName
                    ,OptionSeparator
                    ,OptionImportFileName
                    ,OptionImportFileExtension
                    ,OptionSeparator
                    ,OptionImportFileRoot
                    ,OptionImportFileFullPath
                    ,OptionImportFileDirectory
                    ,OptionImportFileSubDirectory 
                    ,OptionImportFileSubDirectoryLevel1 
                    ,OptionImportFileSubDirectoryLevel2 
                    ,OptionImportFileSubDirectoryLevel3 
                    ,OptionImportFileSubDirectoryLevel4 
                    ,OptionImportFileSubDirectoryLevel5 
                    ,OptionImportFileSubDirectoryLevel6 
                    ,OptionImportFileSubDirectoryLevel7 
                    ,OptionImportFileSubDirectoryLevel8 
                    ,OptionImportFileSubDirectoryLevel9 
                    ,OptionImportFileSubDirectoryLevel10 

                    ,OptionSeparator
                    ,OptionImportFileSha256
                    
                    ,OptionExportFileDateSystem      
                    ,OptionExportFileDateDDMMYYYY    
                    ,OptionExportFileDateDDMMYYYYS   
                    ,OptionExportFileDateDDMMYYYYD   
                    ,OptionExportFileDateMMDDYYYY    
                    ,OptionExportFileDateMMDDYYYYS   
                    ,OptionExportFileDateMMDDYYYYD   
                    ,OptionExportFileDateYYYYMMDD    
                    ,OptionExportFileDateYYYYMMDDS   
                    ,OptionExportFileDateYYYYMMDDD   
                    ,OptionSeparator        
                    ,OptionExportFileDateJJJ         
                    ,OptionExportFileDateYYJJJ       
                    ,OptionExportFileDateDD          
                    ,OptionExportFileDateDDD         
                    ,OptionExportFileDateMM          
                    ,OptionExportFileDateMMM         
                    ,OptionExportFileDateYY          
                    ,OptionExportFileDateYYYY        
                    ,OptionExportFileDateW           
                    ,OptionExportFileDateWW          

                    ,OptionExportFileTimeSystem   
                    ,OptionExportFileTimeHHmmss     
                    ,OptionExportFileTimeHHmmssS    
                    ,OptionExportFileTimehhmmsstt    
                    ,OptionExportFileTimehhmmssttS    
                    ,OptionSeparator        
                    ,OptionExportFileTimeHH        
                    ,OptionExportFileTimehh        
                    ,OptionExportFileTimemm        
                    ,OptionExportFileTimess        
                    ,OptionExportFileTimett        
                   
                    ,OptionExportFilePageCount
                    ,OptionSeparator
                    ,OptionExportFileFullPathAndName
                    ,OptionExportFileFullName
                    ,OptionSeparator
                    ,OptionExportFileFolder
                    ,OptionExportFileName
                    ,OptionExportFileExtension

                    ,OptionCreationDateSystem      
                    ,OptionCreationDateDDMMYYYY    
                    ,OptionCreationDateDDMMYYYYS   
                    ,OptionCreationDateDDMMYYYYD   
                    ,OptionCreationDateMMDDYYYY    
                    ,OptionCreationDateMMDDYYYYS   
                    ,OptionCreationDateMMDDYYYYD   
                    ,OptionCreationDateYYYYMMDD    
                    ,OptionCreationDateYYYYMMDDS   
                    ,OptionCreationDateYYYYMMDDD   
                    ,OptionSeparator   
                    ,OptionCreationDateJJJ         
                    ,OptionCreationDateYYJJJ       
                    ,OptionCreationDateDD          
                    ,OptionCreationDateDDD         
                    ,OptionCreationDateMM          
                    ,OptionCreationDateMMM         
                    ,OptionCreationDateYY          
                    ,OptionCreationDateYYYY        
                    ,OptionCreationDateW           
                    ,OptionCreationDateWW          

                    ,OptionCreationTimeSystem   
                    ,OptionCreationTimeHHmmss     
                    ,OptionCreationTimeHHmmssS    
                    ,OptionCreationTimehhmmsstt    
                    ,OptionCreationTimehhmmssttS    
                    ,OptionSeparator        
                    ,OptionCreationTimeHH        
                    ,OptionCreationTimehh        
                    ,OptionCreationTimemm        
                    ,OptionCreationTimess        
                    ,OptionCreationTimett        
                   
                    ,OptionSeparator
                    ,OptionFields              
                    ,OptionFieldLabels         
                    ,OptionFieldConfidenceLevels 
                    ,OptionFieldLineCounts     
                    ,OptionFieldPageNumber     
                };

        }
        /// <summary>
        /// Two-stage lookup: the base class resolves every standard code, and the catch block
        /// handles only the codes specific to this class, keyed by parameters[0]; the catch branch
        /// returns null except when an Evaluate or Validate lookup produces text.
        /// </summary>
        public override Block OptionValue(string[]       parameters, OptionValueMode mode)
        {
            Block block;
            try
            {
                // NotAStandardOptionException from the base is the only signal that the code
                // belongs to this class; any other exception propagates to the caller.
                block = base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                // In every mode except Evaluate and Validate, the handlers below change or check
                // parameters in place, and the method then returns null.
                switch (mode)
                {
                    // Only the date (SSDa) and time (SSTi) codes have parameters to localize; any
                    // other code is left as it is.
                    case OptionValueMode.LocalizeParameters:

                        switch (parameters[0])
                        {
                            case "SSDa":
                                LocalizeParametersDate(parameters);
                                break;
                            
                            case "SSTi":
                                LocalizeParametersTimeEx(parameters);
                                break;
                        }

                        break;

                    // Each code checks its own parameter shape, and anything not listed must have
                    // no parameters at all.
                    case OptionValueMode.ValidateParameters:

                        switch (parameters[0])
                        {
                            case "SSDa":

                                ValidateParametersDate(parameters);

                                break;

                            case "SSTi":

                                ValidateParametersTimeEx(parameters);

                                break;

                            // These two codes share one check with bounds 0 and 1.
                            case "SSLa":
                            case "SSLo":

                                ValidateParameters0To1Int32(parameters, 0, 1);

                                break;

                            // Subdirectory level check with bounds 1 and 10, which matches the ten
                            // Level menu entries.
                            case "SoFS":
                                ValidateParameters0To1Int32(parameters, 1, 10);
                                break;

                            // Every other code of this class takes no parameters, including the
                            // file-name, page-count and SHA-256 codes.
                            default:

                                ValidateParametersNone(parameters);

                                break;
                        }

                        break;

                    // Both modes produce a value; Validate differs only for the SHA-256 codes,
                    // which return the literal text "sha256" instead of reading and hashing a
                    // file.
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:

                        // Stays null for any code that has no case below, which leads to the null
                        // return.
                        string result = null;

                        switch (parameters[0])
                        {
                            // Reads the length of m_DocumentFileName, so that file must exist
                            // unless the name is null or empty.
                            case "DcFS":
                                result = DocumentFileSize(m_DocumentFileName);
                                break;
                            case "DcS2":
                                result = mode == OptionValueMode.Validate ? "sha256": Sha256ProcessedFile();
                                break;
                            // AtFN and SoFN both read ImportFileName, AtEx and SoFE both read
                            // ImportExtension, and AtPC and SoPC both read ImportPageCount, so
                            // each pair always gives the same text.
                            case "AtFN":
                                result   = m_SelectedFile.ImportFileName;
                                break;

                            case "AtEx":
                                result = m_SelectedFile.ImportExtension;
                                break;

                            // The page count is converted to a string, so a count of 3 becomes
                            // "3".
                            case "AtPC":
                                result   = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;
                            case "SoPC":
                                result = Convert.ToString(m_SelectedFile.ImportPageCount);
                                break;
                            case "SoPN":
                                result = m_SelectedFile.ImportFullPathAndName;
                                break;
                            case "SoFF":
                                result = m_SelectedFile.ImportFileFullName;
                                break;
                            case "SoFN":
                                result = m_SelectedFile.ImportFileName;
                                break;
                            case "SoFE":
                                result = m_SelectedFile.ImportExtension;
                                break;
                            case "SoFR":
                                result = m_SelectedFile.ImportRoot;
                                break;
                            case "SoFP":
                                result = m_SelectedFile.ImportPath;
                                break;
                            case "SoFD":
                                result = m_SelectedFile.ImportDirectory;
                                break;
                            // Without a second parameter, the level is 0. For example, ["SoFS",
                            // "4"] asks ImportFileSubDirectory for level 4, while ["SoFS"] asks
                            // for level 0.
                            case "SoFS":
                                // A second parameter that is not numeric makes Convert.ToInt32
                                // throw a FormatException, which is not caught here.
                                int subLevel = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                                result = m_SelectedFile.ImportFileSubDirectory(subLevel);
                                break;

                            // Evaluate mode hashes the imported file through Sha256ImportedFile,
                            // which may rebuild the file's path.
                            case "ImS2":
                                result = mode == OptionValueMode.Validate ? "sha256": Sha256ImportedFile();
                                break;
                            
                                // The export codes read the export-side properties of the same
                                // m_SelectedFile that the import codes use.
                                case "ExPC":
                                result   = Convert.ToString(m_SelectedFile.ExportPageCount);
                                break;
                            case "ExFF":
                                result = m_SelectedFile.ExportFullPathAndName;
                                break;
                            case "ExF2":
                                result = m_SelectedFile.ExportFileFullName;
                                break;
                            case "ExFN":
                                result = m_SelectedFile.ExportFileName;
                                break;
                            case "ExFE":
                                result = m_SelectedFile.ExportExtension;
                                break;
                            case "ExFD":
                                result = m_SelectedFile.ExportDirectory;
                                break;
                        }

                        // A null result, either from an unknown code or from a property that
                        // returned null, skips this return and reaches the null return below.
                        if (null != result)
                        {
                            return new Block(result);
                        }
                  
                        break;
                }
                // Null tells the caller that this class produced no value for the code in this
                // mode.
                return null;
            }

            // Reached only when the base class handled the code without throwing.
            return block;
        }

        /// <summary>
        /// Null gives the fixed value 85603 and the empty string gives 0, both without touching the
        /// disk; any other name is measured with FileInfo.Length, which throws when the file does
        /// not exist.
        /// </summary>
        private string DocumentFileSize(string fileName)
        {
            return Convert.ToString(fileName == null ? 85603L
                                  : ""        == fileName ? 0L
                                  : new FileInfo(fileName).Length);
        }

        /// <summary>
        /// Hashes only the processed file of the first disk file, DiskFiles[0], so a document with
        /// no disk files throws an index exception here.
        /// </summary>
        private string Sha256ProcessedFile()
        {
            // Without directories, no path can be formed, so a fixed hexadecimal string is
            // returned.
            if (m_DocumentDirectories == null)
            {
                return "725190d9679cac08bf0f7cf117d6ebea2834dd97019269d56b0498325b4a0b59";
            }
            // Joins the processed directory with the processed file name of the first disk file
            // and hashes that file's contents.
            return new FileInfo(Path.Combine(m_DocumentDirectories.DocumentProcessedDirectory, m_Document.DiskDocument.DiskFiles[0].ProcessedFileName)).Sha256();
        }

        /// <summary>
        /// Finds the imported file, preferring the path recorded in the directories and rebuilding
        /// it from the processed directory when that path does not exist, and then hashes it.
        /// </summary>
        private string Sha256ImportedFile()
        {
            // As in Sha256ProcessedFile, missing directories give a fixed hexadecimal string
            // instead of a hash.
            if (m_DocumentDirectories == null)
            {
                return "f2d81a260dea8a100dd517984e53c56a7523d96942a834b9cdc249bd4e8c7aa9";
            }

            string importedFileName;

            // The recorded imported-file path is used as it is whenever a file exists there.
            if (File.Exists(m_DocumentDirectories.ImportedFileName))
            {
                importedFileName = m_DocumentDirectories.ImportedFileName;
            }
            else
            {
                // Still by client "Created" now "Imported"

                string dateBased = m_Document.Id.ToString("yyyy\\\\MM.dd\\\\HH.mm.ss.fff", CultureInfo.InvariantCulture);
                // In the C# literal, each four-backslash group becomes two backslashes, which the
                // DateTime format turns into one literal backslash; both Ids therefore become a
                // year folder, a month.day folder and an hour.minute.second.millisecond folder.
                string setBased = m_Document.SetInfo.Id.ToString("yyyy\\\\MM.dd\\\\HH.mm.ss.fff", CultureInfo.InvariantCulture);

                // String.Replace changes every occurrence of "Processed" in the path, not just the
                // last folder name.
                string processedDirectoryDateBased = m_DocumentDirectories.DocumentProcessedDirectory.Replace("Processed", @"Created\Files");
                // Second candidate: the same directory with the document-Id folders swapped for
                // the set-Id folders; when both Ids format the same, the two candidates are
                // identical.
                string processedDirectorySetBased = processedDirectoryDateBased.Replace(dateBased, setBased);
                // Both candidate directories are passed, and the returned name is hashed without
                // first checking that the file exists.
                importedFileName = m_Document.ImportedFileName(processedDirectoryDateBased, processedDirectorySetBased, true);
            }

            // Opens the chosen file and returns its SHA-256 through the FileInfo extension from
            // RaltaVik.Extensions.
            return new FileInfo(importedFileName).Sha256();
        }
    }
}
