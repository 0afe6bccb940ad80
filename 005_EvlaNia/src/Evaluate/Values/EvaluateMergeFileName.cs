/*
 * Evaluates a merge file name by extending the inherited text evaluation with options read from
 * one selected file: its import name, extension, label, paths, sub-directory and page counts, and
 * its export page count. Evaluate stores the server and document, then picks the file passed in
 * or, when that is null, the document's LastExportFile. It builds the option menu once and runs
 * the inherited evaluation, which calls back into OptionValue. Options the base rejects are
 * answered from m_SelectedFile, so Evaluate must have set that field before any of them is
 * evaluated.
 */
using System;

namespace EvlaNia.Evaluate.Values
{
  public class EvaluateMergeFileName : EvaluateText
  {
    // [CRE19-017] Fix crash during rendering output. Always provide the option array
    private EvaluateOption[] m_EvaluateOptions;

    /// <summary>
    /// The file that the local options read from; each Evaluate call replaces it.
    /// </summary>
    Actions.ExportToFolder.Formatter.SelectedFile m_SelectedFile;

    public override string Label() { return "Merger File Name"; }

    public override EvaluateOption[] Options()
    {
      return m_EvaluateOptions;
    }

    //-----------------------------------------------------------------------------------------------
    public EvaluateMergeFileName(string[] normalized = null, SyntaxType syntax = SyntaxType.WindowsPathNoLevel)
      : base(normalized, syntax)
    {
    }

    //-------------------------------------------------------------------------
    public string ImportFileLabel
    {
      // Writes the label onto the current m_SelectedFile, where SoLa reads it back. Because
      // Evaluate replaces m_SelectedFile, the label belongs to whichever file is held when it is
      // set.
      set { m_SelectedFile.ImportFileLabel = value; }
    }

    //-------------------------------------------------------------------------
    public Text.Block Evaluate(MetaServer.ServerInfo serverInfo, Document.WfDocument document, Actions.ExportToFolder.Formatter.SelectedFile selectedFile)
    {
      SaveStandardPreviewSettings(serverInfo, document, null); // [006.115]

      // The null-coalescing fallback lets callers omit the file and use the document's last export
      // file instead.
      m_SelectedFile = selectedFile ?? document.LastExportFile;

      // [CRE19-017] Fix crash during rendering output. Always provide the option array
      if (Options() == null)
      {
        m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues, null, null);
      }

      // Unlike the header, this sets no ContentType or raw flag, and the local options below
      // return their text unescaped.
      return Evaluate();

    }

    //-------------------------------------------------------------------------
    //-------------------------------------------------------------------------
    //-------------------------------------------------------------------------
    private EvaluateOption[] EvaluateOptions()
    {
      // Menu for file names. It adds OptionStar, OptionQuestionMark, OptionDocumentNumber, the
      // email attachment options and the import-file path and sub-directory options. It drops
      // OptionJson and the export-file and creation date and time options that the header offers.
      return new EvaluateOption[] {
OptionClear, OptionSeparator,
OptionMyText, OptionBraces, OptionSpace, OptionStar, OptionQuestionMark, OptionRepeatCounter, OptionSeparator,
OptionServerUserName, OptionServerComputerName, OptionServerVersion,
OptionOperatorUserName, OptionOperatorComputerName,
OptionCurrentDateSystem, OptionCurrentDateDDMMYYYY, OptionCurrentDateDDMMYYYYS, OptionCurrentDateDDMMYYYYD, OptionCurrentDateMMDDYYYY, OptionCurrentDateMMDDYYYYS, OptionCurrentDateMMDDYYYYD, OptionCurrentDateYYYYMMDD, OptionCurrentDateYYYYMMDDS, OptionCurrentDateYYYYMMDDD, OptionSeparator, OptionCurrentDateJJJ, OptionCurrentDateYYJJJ, OptionCurrentDateDD, OptionCurrentDateDDD, OptionCurrentDateMM, OptionCurrentDateMMM, OptionCurrentDateYY, OptionCurrentDateYYYY, OptionCurrentDateW, OptionCurrentDateWW,
OptionCurrentTimeSystem, OptionCurrentTimeHHmmss, OptionCurrentTimeHHmmssS, OptionCurrentTimehhmmsstt, OptionCurrentTimehhmmssttS, OptionSeparator, OptionCurrentTimeHH, OptionCurrentTimehh, OptionCurrentTimemm, OptionCurrentTimess, OptionCurrentTimett, OptionSeparator,
OptionWorkflowName, OptionDocumentUniqueId, OptionDocumentRejectReasonNumber, OptionDocumentRejectReason, OptionDocumentNumber, OptionDocumentCount, OptionDocumentPageNumber, OptionDocumentPageCount, OptionDocumentDominantLanguage, OptionDocumentSource, OptionDocumentType, OptionDocumentPdfType, OptionDocumentPdfCompliance,
OptionEmailInboxName, OptionEmailInboxAddress, OptionEmailInboxSsl, OptionEmailInboxPort, OptionEmailInboxUserName, OptionEmailUniqueId, OptionEmailImportCondition, OptionSeparator,
OptionEmailDateSystem, OptionEmailDateDDMMYYYY, OptionEmailDateDDMMYYYYS, OptionEmailDateDDMMYYYYD, OptionEmailDateMMDDYYYY, OptionEmailDateMMDDYYYYS, OptionEmailDateMMDDYYYYD, OptionEmailDateYYYYMMDD, OptionEmailDateYYYYMMDDS, OptionEmailDateYYYYMMDDD, OptionSeparator, OptionEmailDateJJJ, OptionEmailDateYYJJJ, OptionEmailDateDD, OptionEmailDateDDD, OptionEmailDateMM, OptionEmailDateMMM, OptionEmailDateYY, OptionEmailDateYYYY, OptionEmailDateW, OptionEmailDateWW,
OptionEmailTimeSystem, OptionEmailTimeHHmmss, OptionEmailTimeHHmmssS, OptionEmailTimehhmmsstt, OptionEmailTimehhmmssttS, OptionSeparator, OptionEmailTimeHH, OptionEmailTimehh, OptionEmailTimemm, OptionEmailTimess, OptionEmailTimett,
OptionEmailFromName, OptionEmailFromAddress, OptionEmailFromFull, OptionEmailToName, OptionEmailToAddress, OptionEmailToFull, OptionSeparator, OptionEmailToName1, OptionEmailToAddress1, OptionEmailToFull1, OptionEmailCcName, OptionEmailCcAddress, OptionEmailCcFull, OptionSeparator, OptionEmailCcName1, OptionEmailCcAddress1, OptionEmailCcFull1, OptionEmailSubject,
OptionEmailAttName, OptionEmailAttExtension, OptionEmailAttPageCount, OptionEmailBody, OptionSeparator,
OptionImportDateSystem, OptionImportDateDDMMYYYY, OptionImportDateDDMMYYYYS, OptionImportDateDDMMYYYYD, OptionImportDateMMDDYYYY, OptionImportDateMMDDYYYYS, OptionImportDateMMDDYYYYD, OptionImportDateYYYYMMDD, OptionImportDateYYYYMMDDS, OptionImportDateYYYYMMDDD, OptionSeparator, OptionImportDateJJJ, OptionImportDateYYJJJ, OptionImportDateDD, OptionImportDateDDD, OptionImportDateMM, OptionImportDateMMM, OptionImportDateYY, OptionImportDateYYYY, OptionImportDateW, OptionImportDateWW,
OptionImportTimeSystem, OptionImportTimeHHmmss, OptionImportTimeHHmmssS, OptionImportTimehhmmsstt, OptionImportTimehhmmssttS, OptionSeparator, OptionImportTimeHH, OptionImportTimehh, OptionImportTimemm, OptionImportTimess, OptionImportTimett,
OptionImportFilePageCount, OptionSeparator, OptionImportFileFullPathAndName, OptionImportFileFullName, OptionSeparator, OptionImportFileName, OptionImportFileExtension, OptionSeparator, OptionImportFileRoot, OptionImportFileFullPath, OptionImportFileDirectory, OptionImportFileSubDirectory, OptionImportFileSubDirectoryLevel1, OptionImportFileSubDirectoryLevel2, OptionImportFileSubDirectoryLevel3, OptionImportFileSubDirectoryLevel4, OptionImportFileSubDirectoryLevel5, OptionImportFileSubDirectoryLevel6, OptionImportFileSubDirectoryLevel7, OptionImportFileSubDirectoryLevel8, OptionImportFileSubDirectoryLevel9, OptionImportFileSubDirectoryLevel10, OptionSeparator, OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels, OptionFieldLineCounts, OptionFieldPageNumber};
    }

    //-------------------------------------------------------------------------
    public override Text.Block OptionValue(string[] parameters, OptionValueMode mode)
    {
      // Only codes that the base rejects with NotAStandardOptionException reach the switches
      // below; otherwise the base result is returned directly.
      try
      {
        return base.OptionValue(parameters, mode);
      }
      catch (NotAStandardOptionException)
      {
        switch (mode)
        {
          //--------
          case OptionValueMode.ValidateParameters:
          {
            // Parameter rules per code. SoFS is checked by ValidateParameters0To1Int32 with bounds
            // 1 and 10, and SeNu by the same helper with bounds 0 and 10. SNW0 is checked by
            // ValidateParameters1Int32 with bounds 0 and 10. Every other code must come without
            // parameters.
            switch (parameters[0])
            {
              case "SoFS":
                ValidateParameters0To1Int32(parameters, 1, 10);
                break;
              case "SeNu":
                ValidateParameters0To1Int32(parameters, 0, 10);
                break;
              case "SNW0":
                ValidateParameters1Int32(parameters, 0, 10);
                break;
              default:
                ValidateParametersNone(parameters);
                break;
            }
            break;
          }

          //-------
          case OptionValueMode.Evaluate:
          case OptionValueMode.Validate:
          {
            // Left null for unlisted codes, including SeNu and SNW0, which pass validation above
            // but have no case here. Evaluating them therefore ends in the final return of null.
            string replace = null;

            switch (parameters[0])
            {
              // The attachment codes read the same import fields: AtFN gives the same value as
              // SoFN, AtEx the same as SoFE, and AtPC the same as SoPC.
              case "AtFN": replace = m_SelectedFile.ImportFileName; break;
              case "AtEx": replace = m_SelectedFile.ImportExtension; break;
              case "AtPC": replace = Convert.ToString(m_SelectedFile.ImportPageCount); break;

              case "SoLa": replace = m_SelectedFile.ImportFileLabel; break;
              case "SoPC": replace = Convert.ToString(m_SelectedFile.ImportPageCount); break;
              case "SoPN": replace = m_SelectedFile.ImportFullPathAndName; break;
              case "SoFF": replace = m_SelectedFile.ImportFileFullName; break;
              case "SoFN": replace = m_SelectedFile.ImportFileName; break;
              case "SoFE": replace = m_SelectedFile.ImportExtension; break;
              case "SoFR": replace = m_SelectedFile.ImportRoot; break;
              case "SoFP": replace = m_SelectedFile.ImportPath; break;
              case "SoFD": replace = m_SelectedFile.ImportDirectory; break;
              // A missing index defaults to 0. For example, ["SoFS"] asks for
              // ImportFileSubDirectory(0), and ["SoFS","3"] asks for ImportFileSubDirectory(3).
              // Convert.ToInt32 throws on text that is not a number, so this relies on parameter
              // validation having run.
              case "SoFS": int sno = 2 > parameters.Length ? 0 : Convert.ToInt32(parameters[1]);
                           replace = m_SelectedFile.ImportFileSubDirectory(sno); break;

              // Export page count of the selected file, as opposed to SoPC, which gives its import
              // page count.
              case "ExPC": replace = Convert.ToString(m_SelectedFile.ExportPageCount); break;
            }
            if (replace != null)
            {
              // Returned unescaped whatever the content type, unlike the header's ExLC value.
              return new Text.Block(replace);
            }
            break;
          }
        }
      }
      // Reached after parameter validation and for codes with no value, such as SeNu, SNW0 or any
      // unlisted code.
      return null;
    }
  }
}
