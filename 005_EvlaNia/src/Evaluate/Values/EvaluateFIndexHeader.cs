/*
 * Evaluates the header text of a file index by adding one option of its own, ExLC, to the
 * inherited text evaluation; ExLC is replaced by a line count that the caller passes in. Each
 * entry point first stores the content type, raw flag and line count on the instance, then runs
 * the inherited evaluation. That evaluation calls back into the OptionValue override, and only
 * options the base rejects with NotAStandardOptionException reach the local handling. The option
 * menu is built once, on the first evaluation that has a document, and kept for later calls.
 * Because the line count lives in a field, it must be set before evaluation starts, and every
 * entry point does so.
 */
using System;

namespace EvlaNia.Evaluate.Values
{
  public class EvaluateFIndexHeader : EvaluateText
  {
    /// <summary>
    /// Value substituted for ExLC. It stays 1 until an evaluation call overwrites it, and each
    /// later call overwrites it again, so a value reaches no further than the next call.
    /// </summary>
    protected int m_FileLineCount = 1;           // [CRE20-002] For added new syntax ((ExLC)) to the Header Information column in the 
                                                 // File Index Format

    // [CRE19-017] Fix crash during rendering output. Always provide the option array
    private EvaluateOption[] m_EvaluateOptions; // Available Evaluate dialog options

    // [CRE19-017] Fix crash during rendering output. Always provide the option array
    public override EvaluateOption[] Options()
    {
      return m_EvaluateOptions;
    }


    //-------------------------------------------------------------------------
    public EvaluateFIndexHeader(RaltaVik.AppSettings appSettings, EvlaNia.Actions.Field[] fields)
      : base(null, SyntaxType.Text)    // [000.103]
    {
      // Set by both constructors; the flag is inherited from EvaluateText.
      m_KeepMultiLine = true;  // [006.001]

      // This constructor gives the base no normalized text and stores the application settings and
      // field list on inherited properties instead.
      AppSettings = appSettings;
      Fields = fields;
    }
    //-------------------------------------------------------------------------
    public EvaluateFIndexHeader(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
      : base(normalized, syntax)
    {
      m_KeepMultiLine = true;  // [006.001]
    }

    //-------------------------------------------------------------------------
    public override string Label() { return "File Index Header"; }

    //-------------------------------------------------------------------------
    public Text.Block Evaluate(string contentType, bool raw, MetaServer.ServerInfo serverInfo, Document.WfDocument document, int fileLineCount)
    {
      // OptionValue reads ContentType and m_Raw later to decide whether the ExLC value is escaped,
      // so both are set before evaluation begins.
      ContentType = contentType;
      m_Raw = raw;

      SaveStandardPreviewSettings(serverInfo, document, null); // [006.115]

      m_FileLineCount = fileLineCount;           // [CRE20-002] For added new syntax ((ExLC)) to the Header Information column in the 
                                                 // File Index Format

      // [CRE19-017] Fix crash during rendering output. Always provide the option array
      if (Options() == null)
      {
        // The menu is built only once per instance. Later calls see a non-null Options() and reuse
        // it, including the field values of whichever document came first.
        m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues, null, null);
      }

      // Runs the inherited parameterless evaluation, during which OptionValue supplies the ExLC
      // value, and returns the finished block.
      return Evaluate();
    }

    //[CRE20-001] output to the file directly otherwise it will exceed the String.length limitation and cause program crash when processing a big file
    public void EvaluateToFile(Actions.ExportToFolder.Formatter.CustomDocument indexFile, string contentType, bool raw, MetaServer.ServerInfo serverInfo, Document.WfDocument document, int fileLineCount)
    {
      // Same preparation as the block-returning overload; only the final step differs.
      ContentType = contentType;
      m_Raw = raw;

      SaveStandardPreviewSettings(serverInfo, document, null); // [006.115]

      m_FileLineCount = fileLineCount;           // [CRE20-002] For added new syntax ((ExLC)) to the Header Information column in the 
                                                 // File Index Format

      // [CRE19-017] Fix crash during rendering output. Always provide the option array
      if (Options() == null)
      {
        m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues, null, null);
      }

      // Writes the evaluated header straight into indexFile instead of returning it as one text
      // block.
      Evaluate(indexFile);
    }

    //-------------------------------------------------------------------------
    // [000.100]
    // StandardPreview
    //
    public Text.Block Evaluate(string contentType, bool raw, int fileLineCount, string[] text)
    {
      // Preview path: no server information or document is saved here, and the option menu is not
      // built, so the caller's text is localized and evaluated directly.
      ContentType = contentType;
      m_Raw = raw;

      m_FileLineCount = fileLineCount;           // [CRE20-002] For added new syntax ((ExLC)) to the Header Information column in the 
                                                 // File Index Format

      return Evaluate(Localize(text, false));  // [006.126]
    }

    //-------------------------------------------------------------------------
    // [000.103]
    //
    private EvaluateOption[] EvaluateOptions()
    {
      // Menu of header options, handed to FinalizeMenu together with the document's field values;
      // a new array is built on each call. Unlike the merge-file-name menu, it offers OptionJson,
      // the export-file date, time and line-count options, and the creation date and time. It
      // offers no import-file path, attachment, star or question-mark options.
      return new EvaluateOption[] {
OptionClear, OptionSeparator,
OptionMyText, OptionBraces, OptionSpace, OptionJson, OptionRepeatCounter, OptionSeparator,
OptionServerUserName, OptionServerComputerName, OptionServerVersion,
OptionOperatorUserName, OptionOperatorComputerName,
OptionCurrentDateSystem, OptionCurrentDateDDMMYYYY, OptionCurrentDateDDMMYYYYS, OptionCurrentDateDDMMYYYYD, OptionCurrentDateMMDDYYYY, OptionCurrentDateMMDDYYYYS, OptionCurrentDateMMDDYYYYD, OptionCurrentDateYYYYMMDD, OptionCurrentDateYYYYMMDDS, OptionCurrentDateYYYYMMDDD, OptionSeparator, OptionCurrentDateJJJ, OptionCurrentDateYYJJJ, OptionCurrentDateDD, OptionCurrentDateDDD, OptionCurrentDateMM, OptionCurrentDateMMM, OptionCurrentDateYY, OptionCurrentDateYYYY, OptionCurrentDateW, OptionCurrentDateWW,
OptionCurrentTimeSystem, OptionCurrentTimeHHmmss, OptionCurrentTimeHHmmssS, OptionCurrentTimehhmmsstt, OptionCurrentTimehhmmssttS, OptionSeparator, OptionCurrentTimeHH, OptionCurrentTimehh, OptionCurrentTimemm, OptionCurrentTimess, OptionCurrentTimett, OptionSeparator,
OptionWorkflowName, OptionDocumentUniqueId, OptionDocumentRejectReasonNumber, OptionDocumentRejectReason, OptionDocumentCount, OptionDocumentPageNumber, OptionDocumentPageCount, OptionDocumentDominantLanguage, OptionDocumentSource, OptionDocumentType, OptionDocumentPdfType, OptionDocumentPdfCompliance,
OptionEmailInboxName, OptionEmailInboxAddress, OptionEmailInboxSsl, OptionEmailInboxPort, OptionEmailInboxUserName, OptionEmailUniqueId, OptionEmailImportCondition, OptionSeparator,
OptionEmailDateSystem, OptionEmailDateDDMMYYYY, OptionEmailDateDDMMYYYYS, OptionEmailDateDDMMYYYYD, OptionEmailDateMMDDYYYY, OptionEmailDateMMDDYYYYS, OptionEmailDateMMDDYYYYD, OptionEmailDateYYYYMMDD, OptionEmailDateYYYYMMDDS, OptionEmailDateYYYYMMDDD, OptionSeparator, OptionEmailDateJJJ, OptionEmailDateYYJJJ, OptionEmailDateDD, OptionEmailDateDDD, OptionEmailDateMM, OptionEmailDateMMM, OptionEmailDateYY, OptionEmailDateYYYY, OptionEmailDateW, OptionEmailDateWW,
OptionEmailTimeSystem, OptionEmailTimeHHmmss, OptionEmailTimeHHmmssS, OptionEmailTimehhmmsstt, OptionEmailTimehhmmssttS, OptionSeparator, OptionEmailTimeHH, OptionEmailTimehh, OptionEmailTimemm, OptionEmailTimess, OptionEmailTimett,
OptionEmailFromName, OptionEmailFromAddress, OptionEmailFromFull, OptionEmailToName, OptionEmailToAddress, OptionEmailToFull, OptionSeparator, OptionEmailToName1, OptionEmailToAddress1, OptionEmailToFull1, OptionEmailCcName, OptionEmailCcAddress, OptionEmailCcFull, OptionSeparator, OptionEmailCcName1, OptionEmailCcAddress1, OptionEmailCcFull1, OptionEmailSubject,
OptionEmailBody, OptionSeparator,
OptionImportDateSystem, OptionImportDateDDMMYYYY, OptionImportDateDDMMYYYYS, OptionImportDateDDMMYYYYD, OptionImportDateMMDDYYYY, OptionImportDateMMDDYYYYS, OptionImportDateMMDDYYYYD, OptionImportDateYYYYMMDD, OptionImportDateYYYYMMDDS, OptionImportDateYYYYMMDDD, OptionSeparator, OptionImportDateJJJ, OptionImportDateYYJJJ, OptionImportDateDD, OptionImportDateDDD, OptionImportDateMM, OptionImportDateMMM, OptionImportDateYY, OptionImportDateYYYY, OptionImportDateW, OptionImportDateWW,
OptionImportTimeSystem, OptionImportTimeHHmmss, OptionImportTimeHHmmssS, OptionImportTimehhmmsstt, OptionImportTimehhmmssttS, OptionSeparator, OptionImportTimeHH, OptionImportTimehh, OptionImportTimemm, OptionImportTimess, OptionImportTimett,
OptionExportFileDateSystem, OptionExportFileDateDDMMYYYY, OptionExportFileDateDDMMYYYYS, OptionExportFileDateDDMMYYYYD, OptionExportFileDateMMDDYYYY, OptionExportFileDateMMDDYYYYS, OptionExportFileDateMMDDYYYYD, OptionExportFileDateYYYYMMDD, OptionExportFileDateYYYYMMDDS, OptionExportFileDateYYYYMMDDD, OptionSeparator, OptionExportFileDateJJJ, OptionExportFileDateYYJJJ, OptionExportFileDateDD, OptionExportFileDateDDD, OptionExportFileDateMM, OptionExportFileDateMMM, OptionExportFileDateYY, OptionExportFileDateYYYY, OptionExportFileDateW, OptionExportFileDateWW,
OptionExportFileTimeSystem, OptionExportFileTimeHHmmss, OptionExportFileTimeHHmmssS, OptionExportFileTimehhmmsstt, OptionExportFileTimehhmmssttS, OptionSeparator, OptionExportFileTimeHH, OptionExportFileTimehh, OptionExportFileTimemm, OptionExportFileTimess, OptionExportFileTimett,
OptionExportFileLineCount,
OptionCreationDateSystem, OptionCreationDateDDMMYYYY, OptionCreationDateDDMMYYYYS, OptionCreationDateDDMMYYYYD, OptionCreationDateMMDDYYYY, OptionCreationDateMMDDYYYYS, OptionCreationDateMMDDYYYYD, OptionCreationDateYYYYMMDD, OptionCreationDateYYYYMMDDS, OptionCreationDateYYYYMMDDD, OptionSeparator, OptionCreationDateJJJ, OptionCreationDateYYJJJ, OptionCreationDateDD, OptionCreationDateDDD, OptionCreationDateMM, OptionCreationDateMMM, OptionCreationDateYY, OptionCreationDateYYYY, OptionCreationDateW, OptionCreationDateWW,
OptionCreationTimeSystem, OptionCreationTimeHHmmss, OptionCreationTimeHHmmssS, OptionCreationTimehhmmsstt, OptionCreationTimehhmmssttS, OptionSeparator, OptionCreationTimeHH, OptionCreationTimehh, OptionCreationTimemm, OptionCreationTimess, OptionCreationTimett, OptionSeparator,
OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels, OptionFieldLineCounts, OptionFieldPageNumber};
    }

    //-------------------------------------------------------------------------
    public override Text.Block OptionValue(string[] parameters, OptionValueMode mode)
    {
      // The base answers standard options and its result is returned unchanged. Only when the base
      // throws NotAStandardOptionException does the local handling below run.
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
            string syntax = parameters[0]; // [006.000]

            // Every non-standard option, ExLC included, must come without parameters.
            ValidateParametersNone(parameters);
            break;
          }

          //-------
          case OptionValueMode.Evaluate:
          case OptionValueMode.Validate:
          {
            // Stays null for any code other than ExLC, so the method falls through to the final
            // return of null.
            string replace = null;

            // CRE20-002 value of the file line count
            if (parameters[0] == "ExLC")
            {
              // Example: a fileLineCount of 250 becomes the text "250". On an instance never given
              // a count, the starting value produces "1".
              replace = Convert.ToString(m_FileLineCount);
            }

            if (replace != null)
            {
              // In raw mode the number is returned as is; otherwise it is escaped for the
              // ContentType stored by the entry point.
              return m_Raw ?
                new Text.Block(replace) : new Text.Block(replace).Escape(ContentType);
            }
            break;
          }
        }
      }
      
      // [006.000] For StandardPreview
      return null;
    }
  }
}
