/*
 * Turns the option codes of a text formula into text Blocks for a menu with a tab option, covering
 * document, email, import, export and creation values. Unlike the document-lines evaluator, the
 * menu has no line, file-size or SHA-256 entries, and OptionValue has no cases for those codes.
 * One Evaluate overload evaluates a formula passed in as normalized parts, and the other evaluates
 * the formula kept by the base class; both first store the document context and the selected file.
 * OptionValue lets the base class answer standard codes and falls back to its own switch only when
 * the base throws NotAStandardOptionException, reading the file that an Evaluate call stored.
 */
using System;

using EvlaNia.Text;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Evaluate.Values
{
    /// <summary>
    /// Formula evaluator whose menu adds a tab entry and leaves out the line, unit-of-length,
    /// file-size and hash entries.
    /// </summary>
    public class EvaluateDocumentWithTab : EvaluateText
    {
        /// <summary>
        /// Built on the first Evaluate call of either overload and kept for the rest of the
        /// instance's life; null before then.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// Answers the import and export file codes in OptionValue; set on every Evaluate call.
        /// </summary>
        private SelectedFile m_SelectedFile;

        /// <summary>
        /// Display name of this evaluator.
        /// </summary>
        public override string Label()
        {
            return "Document with Tab";
        }

        /// <summary>
        /// A null result tells both Evaluate overloads that the menu has not been built yet.
        /// </summary>
        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }
        
        /// <summary>
        /// The formula parts and syntax type are optional and go unchanged to the base class.
        /// </summary>
        public EvaluateDocumentWithTab(string[] normalized = null
                           ,EvaluateText.SyntaxType syntax = EvaluateText.SyntaxType.Text)
                                                            : base(normalized
                                                                  ,syntax   )
        {
        }

        /// <summary>
        /// Evaluates the formula given as normalized rather than the one passed to the constructor,
        /// after storing the same context as the other overload.
        /// </summary>
        public Block Evaluate(string[]       normalized
                             ,ServerInfo     serverInfo
                             ,WfDocument     document
                             ,SelectedFile   selectedFile
                             ,SeparatePageInfo separatePageInfo)
        {
            // Must run before the formula is evaluated, so that the base class has the server,
            // document and page info when standard options are resolved.
            SaveStandardPreviewSettings(serverInfo, document, separatePageInfo);

            // Without an explicit file, the document's last export file is used for the import and
            // export codes.
            m_SelectedFile = selectedFile ?? document.LastExportFile;
            if (null == this.Options())
            {
                // Only the first call builds the menu, so later documents' FieldValues do not
                // change it.
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            // EvaluateText.Formula builds a formula from the normalized parts, and it is evaluated
            // with a null CustomDocument, so no custom document is passed in.
            return this.Evaluate(EvaluateText.Formula(normalized), (CustomDocument)null);
        }

        /// <summary>
        /// Declared with new, so it hides the base member and is reached only through a reference
        /// of this type; it evaluates the formula kept by the base class.
        /// </summary>
        public new Block Evaluate(   ServerInfo     serverInfo,
                                   WfDocument     document,
                                   SelectedFile   selectedFile,
                                   SeparatePageInfo separatePageInfo)
        {
            // Context has to be stored before the inherited Evaluate resolves standard options.
            SaveStandardPreviewSettings(serverInfo, document, separatePageInfo);

            // A null selectedFile falls back to the document's last export file, as in the other
            // overload.
            m_SelectedFile     = selectedFile ?? document.LastExportFile;
            if (null == this.Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            // Runs the inherited parameterless Evaluate on the formula given to the constructor.
            return this.Evaluate(   );
        }
        /// <summary>
        /// Array order is menu order, and each OptionSeparator divides the menu into groups;
        /// OptionTab is the entry this menu has and the document-lines menu lacks.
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
                    ,OptionTab      
                    ,OptionRepeatCounter

                    ,OptionSeparator
                    
                    ,OptionServerUserName
                    ,OptionServerComputerName
                    ,OptionServerVersion

                    ,OptionOperatorUserName
                    ,OptionOperatorComputerName
                    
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
                    ,OptionDocumentDominantLanguage
                    ,OptionDocumentSource
                    ,OptionDocumentType
                    ,OptionDocumentPdfType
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
        /// The base class resolves standard codes, and the catch block handles only the codes
        /// specific to this class; apart from a successful Evaluate or Validate lookup, the catch
        /// branch returns null.
        /// </summary>
        public override Block OptionValue(string[]                parameters, OptionValueMode mode)
        {
            Block block;
            try
            {
                // Only NotAStandardOptionException sends control to the class-specific switch; any
                // other exception reaches the caller.
                block = base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                // The parameter modes work on the parameters array in place and return null; only
                // Evaluate and Validate can return a Block.
                switch (mode)
                {
                    case OptionValueMode.LocalizeParameters:

                        // Date (SSDa) and time (SSTi) codes are the only ones whose parameters are
                        // localized here.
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

                    case OptionValueMode.ValidateParameters:

                        // Each class code validates its own parameter shape, and unlisted codes
                        // must have none.
                        switch (parameters[0])
                        {
                            case "SSDa":

                                ValidateParametersDate(parameters);

                                break;

                            case "SSTi":

                                ValidateParametersTimeEx(parameters);

                                break;

                            // Both codes share a single check with bounds 0 and 1.
                            case "SSLa":
                            case "SSLo":

                                ValidateParameters0To1Int32(parameters, 0, 1);

                                break;

                            // The subdirectory level is checked with bounds 1 and 10, matching the
                            // ten Level entries in the menu.
                            case "SoFS":
                                ValidateParameters0To1Int32(parameters, 1, 10);
                                break;

                            default:

                                // Applies to every other code, including all file-name and
                                // page-count codes.
                                ValidateParametersNone(parameters);

                                break;
                        }

                        break;

                    // Both modes read the same file properties; this switch has no SHA-256 codes,
                    // so Validate never returns a placeholder string.
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:

                        // Stays null for any code without a case, including the file-size and hash
                        // codes of the document-lines evaluator.
                        string result = null;

                        switch (parameters[0])
                        {
                            // AtFN and SoFN both read ImportFileName, AtEx and SoFE both read
                            // ImportExtension, and AtPC and SoPC both read ImportPageCount, so
                            // each pair gives the same text.
                            case "AtFN":
                                result   = m_SelectedFile.ImportFileName;
                                break;

                            case "AtEx":
                                result = m_SelectedFile.ImportExtension;
                                break;

                            // The numeric page count is turned into text, so 12 becomes "12".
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
                            // "2"] asks for level 2, while ["SoFS"] asks for level 0.
                            case "SoFS":
                                // A non-numeric second parameter makes Convert.ToInt32 throw a
                                // FormatException, which is not caught.
                                int subLevel = 2 > (parameters.Length) ? 0 : Convert.ToInt32(parameters[1]);
                                result = m_SelectedFile.ImportFileSubDirectory(subLevel);
                                break;
                            // The export codes use the export-side properties of the same selected
                            // file.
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
                        
                        // A null result, either from an unknown code or from a null property,
                        // falls through to the null return.
                        if (null != result)
                        {
                            return new Block(result);
                        }
                  
                        break;
                }
                // Null means this class produced no value for the code in the current mode.
                return null;
            }

            // Reached only when the base class handled the code itself.
            return block;
        }
    }
}
