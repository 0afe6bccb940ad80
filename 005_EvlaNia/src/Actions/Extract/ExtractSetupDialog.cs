/*
 * Lets the user build, edit and test an ordered list of extraction rules against a sample
 * document, with results shown field by field. Test creates a fresh WfDocument and reopens the
 * test file. It then writes the processed copy and runs every enabled rule in order through
 * ApplyRules, and finally reopens the processed file and fills lstValues. The rule-list buttons
 * add, duplicate, delete and reorder rules, set m_Changed, and, when chkAutoTest is checked,
 * schedule a delayed test through timerAutoTest. Row i of lstValues is assumed to belong to
 * m_SetupFields.AllFields[i] throughout.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia.Document;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Actions.Extract.Find.StoredProcedure;
using EvlaNia.Actions.Extract.Find.Number;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
using EvlaNia.Actions.Extract.Find.SelectedText;
using EvlaNia.Actions.Extract.Find.LineWithLineNumber;
using EvlaNia.Actions.Extract.Find.WordWithConfidence;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.Extract.Find.WordGroupWithMask;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Actions.Extract.Edit.Remove;
using EvlaNia.Actions.Extract.Edit.ReplaceText;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Actions.Extract.Edit.SetFieldValue;
using EvlaNia.Actions.Extract.Edit.CalcTotal;
using EvlaNia.Actions.Extract.Edit.CalcDate;
using EvlaNia.Actions.Extract.Edit.CalcNumber;
using EvlaNia.Actions.Extract.Edit.CalcTimeSpan;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.Actions.Extract.Format.Date;
using EvlaNia.Actions.Extract.Format.Number;
using EvlaNia.Actions.Extract.Format.Text;
using EvlaNia.Actions.Extract.Format.CSV;
using EvlaNia.Actions.Extract.Find.WordWithMask;
using EvlaNia.Actions.Extract.Find.LineWithMask;
using EvlaNia.Actions.Extract.Find.WordWithType;
using System.Data;
#endregion
namespace EvlaNia.Actions.Extract
{
  public partial class ExtractSetupDialog : XtraForm
  {
    #region Form

    /// <summary>
    /// Opens the go-to dialog rooted at the first test directory and starting on the selected file;
    /// on OK, the matching entry in lstFile becomes the selection.
    /// </summary>
    private void GotoDocument()
    {
      // Does nothing unless the file list has entries and one is selected, since the dialog needs
      // the selected item's file name.
      if ( 0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex )
      {
        using ( DocumentGoToDialog goToDialog = new DocumentGoToDialog(m_AppSettings, m_AppSettings.TestFolder(m_WorkflowId).Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName) )
        {
          if ( DialogResult.OK == goToDialog.ShowDialog() )
          {
            foreach ( NumberedFileName item in lstFile.Properties.Items )
            {
              // Paths are compared ignoring case; if no entry matches the chosen file, the current
              // selection is left as it was.
              if ( 0 == String.Compare(Path.Combine(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], goToDialog.FileName), item.FullFileName, true) )
              {
                lstFile.SelectedItem = item;
                break;
              }
            }
          }
        }
      }
    }
    #endregion

    #region Controls

    private void btnTest_Click(object sender, EventArgs e)
    {
      // While auto test is on, the button works as a stop switch: the click only unchecks
      // chkAutoTest and no test runs.
      if ( chkAutoTest.Checked )
      {
        chkAutoTest.Checked = false;
        return;
      }
      Test();
    }

    private void chkAutoTest_CheckedChanged(object sender, ItemClickEventArgs e)
    {
      // The button shows the auto-test caption while auto test is on and falls back to the text
      // kept in its Tag otherwise; AutoTest then schedules an immediate run only when the box was
      // just checked.
      btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
      AutoTest();
    }

    #endregion

    #region Auto test

    /// <summary>
    /// Debounces test runs: the timer is stopped before it is restarted, so several edits made
    /// within the delay end in a single test. A delay of zero or less becomes 1 ms, because a
    /// WinForms timer interval must be positive.
    /// </summary>
    private void AutoTest(int delayMs = 0)
    {
      if ( chkAutoTest.Checked )
      {
        timerAutoTest.Stop();
        timerAutoTest.Interval = 0 >= delayMs ? 1 : delayMs;
        timerAutoTest.Start();
      }
    }

    #endregion

    #region Test

    private void timerAutoTest_Tick(object sender, EventArgs e)
    {
      // Stopping first makes each scheduling fire just once, not repeatedly.
      timerAutoTest.Stop();
      Test();
    }

    private void Test()
    {
      Test(ExtractRules);
    }

    private void Test(IExtractRule[] rules)
    {
      // A page index of -1 means no document is open, so there is nothing to test against.
      if ( -1 == m_PageIndex )
      {
        XtraMessageBox.Show(this, "Please open a document and try again.", m_Caption);
        return;
      }

      using ( new WaitCursor(this) )
      {
        try
        {
          // The button is disabled during the run and re-enabled in the finally below, even when a
          // rule fails.
          btnTest.Enabled = false;
          ClearProcessedValues();
          WfDocument document = new WfDocument(DateTime.Now)
          {
            FileFormat = m_Browser.FileFormat,
            PdfFormat =  m_Browser.PdfFormat,
            WorkflowDefinition = new WorkflowDefinition(m_WorkflowName) { Fields = m_SetupFields.AllFields },
            Validated = new Validated { UserName = EvlaNia.Environment.MsEnvironment.UserName, ComputerName = EvlaNia.Environment.MsEnvironment.ComputerName },
            JpegQuality = m_JpegQuality
          };

          var documentTempDirectory = EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, string.Empty);
          documentTempDirectory = Path.Combine(Path.Combine(documentTempDirectory, "Xtr"), document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
          RaltaVik.Utilities.CreateDirectory(documentTempDirectory);
          // Reopens the configured test file so the rules start from the unprocessed document, not
          // from the processed copy a previous run left in the browser.
          m_Browser.OpenFile(m_AppSettings.TestFolder(m_WorkflowId).File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);

          var rootDirectory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
          var subDirectory = Path.GetDirectoryName(m_Browser.FileName);
          // Makes the file's folder relative to the test root. For example, root C:\Test and
          // folder C:\Test\In\Jan give "\In\Jan", which becomes "In\Jan" after trimming; a file
          // directly in the root gives an empty string.
          subDirectory = subDirectory.Substring(rootDirectory.Length).Trim('\\');

          // m_ProcessedFileName is the same file that is reopened after the rules run to show
          // their result.
          m_Browser.PdfTempFile(m_ModuleTempDirectory, m_ProcessedFileName);

          document.SetDiskDocument(rootDirectory, subDirectory, Path.GetFileName(m_Browser.FileName), m_ProcessedFileName);

          try
          {
            // Page index -1 is passed together with the size of the page currently shown.
            ApplyRules(document, Path.GetDirectoryName(m_ProcessedFileName), documentTempDirectory, new SeparatePageInfo { PageIndex = -1, PageSizeCm = m_Browser.PageSizeCm(m_PageIndex) }, rules);
          }
          finally
          {
            // Runs even when a rule throws: the Azure, AzureForm and AzureSummarize activity logs
            // are closed and the per-run temp folder is deleted before the exception reaches the
            // outer catch.
            EvlaNia.DebugInfo.ActivityLog.Close(documentTempDirectory, EvlaNia.DebugInfo.ActivityLog.Tag.Azure, true);
            EvlaNia.DebugInfo.ActivityLog.Close(documentTempDirectory, EvlaNia.DebugInfo.ActivityLog.Tag.AzureForm, true);
            EvlaNia.DebugInfo.ActivityLog.Close(documentTempDirectory, EvlaNia.DebugInfo.ActivityLog.Tag.AzureSummarize, true);
            RaltaVik.Utilities.DeleteDirectory(documentTempDirectory);
          }

          // Shows the processed result on the same page the user was viewing.
          m_Browser.OpenFile(m_ProcessedFileName);
          SetPage(m_PageIndex, false);

          // Copies each field's result into the row with the same index, so lstValues must hold
          // one node per field, in AllFields order.
          for (int i = 0; i < m_SetupFields.AllFields.Length; i++)
          {
            Guid fieldId = m_SetupFields.AllFields[i].Id;
            FieldValue fieldValue = document.FieldValues.GetValue(fieldId);

            // The value is flattened into display text for colProcessedValue, while the raw value
            // is kept in colProcessed.
            lstValues.Nodes[i].SetValue(colProcessedValue, fieldValue.Value.Text("\r\n", string.Empty, "→", true));
            lstValues.Nodes[i].SetValue(colProcessed, fieldValue.Value);

            // Rows stay visible only for the fields chosen in the settings, or for all fields when
            // All is set.
            lstValues.Nodes[i].Visible = m_Settings.SelectedFields.All || m_Settings.SelectedFields.FieldIds.Contains(fieldId);
            ShowProcessedSelection(true);
          }
          lstValues.MakeNodeVisible(lstValues.FocusedNode);
        }
        catch (Exception e)
        {
          // Errors, including the ones ApplyRules rewraps with the rule number, are shown in a
          // message box, and the value grid keeps its cleared state.
          RalritorMessageBox.Show(e, Text);
        }
        finally
        {
          btnTest.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Blanks both processed columns of every row, reapplies the field filter and scrolls to the
    /// top. Update() forces an immediate repaint, so the cleared grid is visible while a long test
    /// runs.
    /// </summary>
    private void ClearProcessedValues()
    {
      int i = m_SetupFields.AllFields.Length;
      while ( 0 <= --i )
      {
        Guid fieldId = m_SetupFields.AllFields[i].Id;
        lstValues.Nodes[i].SetValue(colProcessedValue, String.Empty);
        lstValues.Nodes[i].SetValue(colProcessed, null);
        lstValues.Nodes[i].Visible = m_Settings.SelectedFields.All || m_Settings.SelectedFields.FieldIds.Contains(fieldId);
      }

      if ( 0 < lstValues.AllNodesCount )
      {
        lstValues.TopVisibleNodeIndex = 0;
      }

      Update();
    }

    private void ApplyRules(WfDocument document, String documentProcessedDirectory, String documentTempDirectory, SeparatePageInfo separatePageInfo, IExtractRule[] rules)
    {
      // i counts disabled rules too, so the number in an error message matches the rule's position
      // in the list.
      int i = 0;
      string label = String.Empty;
      try
      {
        foreach ( var rule in rules )
        {
          i++;
          label = rule.Label;
          if ( rule.Enabled )
          {
            // Extract-type rules are told which file is being browsed. The Azure-based ones also
            // need a selected Azure resource and throw before Apply otherwise; earlier rules have
            // already changed the document by then.
            if ( rule is ExtractRuleExtractBarcode ruleExtractBarcode )
            {
              ruleExtractBarcode.BrowseFileName = m_Browser.FileName;
            }
            else if ( rule is ExtractRuleExtractMark ruleExtractMark )
            {
              ruleExtractMark.BrowseFileName = m_Browser.FileName;
            }
            else if ( rule is ExtractRuleExtractAzure ruleExtractAzure )
            {
              ruleExtractAzure.BrowseFileName = m_Browser.FileName;
              if(Guid.Empty == ruleExtractAzure.ExtractAzureSetupSettings.ServerSettings.AzureResource)
              {
                throw new Exception(EvlaNia.AzureLib.AzureResourceSettings.MessagePleaseSelectAzureResource);
              }
            }
            else if ( rule is ExtractRuleExtractText ruleExtractText )
            {
              ruleExtractText.BrowseFileName = m_Browser.FileName;
            }
            else if ( rule is ExtractRuleExtractTextHiAcc ruleExtractHiAcc )
            {
              ruleExtractHiAcc.BrowseFileName = m_Browser.FileName;
            }
            else if ( rule is ExtractRuleExtractAzureForm ruleExtractAzureForm )
            {
              ruleExtractAzureForm.BrowseFileName = m_Browser.FileName;
              if (Guid.Empty == ruleExtractAzureForm.ExtractAzureFormSetupSettings.ServerSettings.AzureResource)
              {
                throw new Exception(EvlaNia.AzureLib.AzureResourceSettings.MessagePleaseSelectAzureResource);
              }
            }
            else if ( rule is ExtractRuleFormatSummarizeSetup ruleFormatSummarizeSetup )
            {
              ruleFormatSummarizeSetup.BrowseFileName = m_Browser.FileName;
              if (Guid.Empty == ruleFormatSummarizeSetup.SummarizeSettings.ServerSettings.AzureResource)
              {
                throw new Exception(EvlaNia.AzureLib.AzureResourceSettings.MessagePleaseSelectAzureResource);
              }
            }

            // Every enabled rule works on the same document instance, so later rules see the field
            // values that earlier ones produced.
            rule.Apply(null, m_DbManager, m_ServerInfo, null, true, true, separatePageInfo, new DocumentDirectories(documentProcessedDirectory, documentTempDirectory, m_Browser.FileName), document);
          }
        }
      }
      catch ( Exception e )
      {
        // Example: if the third rule, labelled "Total", fails, the message reads "Rule 3, Total:
        // <original message>", and the original exception is kept as the inner exception.
        throw new Exception(String.Format("Rule {0}, {1}: {2}", i, label, e.Message), e);
      }
    }

    #endregion

    #region Rules

    /// <summary>
    /// Each handler in this region creates one kind of rule with its default settings and hands it
    /// to AddRule; only the rule type differs.
    /// </summary>
    private void btnRuleExtractBarcode_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleExtractBarcode());
    }

    private void btnRuleExtractMark_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleExtractMark());
    }

    private void btnRuleExtractAzure_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleExtractAzure());
    }

    private void btnRuleExtractAzureForm_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleExtractAzureForm());
    }


    private void btnRuleExtractText_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleExtractText());
    }

    private void btnRuleExtractTextHiAcc_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleExtractTextHiAcc());
    }

    private void btnRuleFindLineWithLineNumber_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindLineWithLineNumber());
    }

    private void btnRuleFindLineWithMask_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindLineWithMask());
    }

    private void btnRuleFindNumber_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindNumber());
    }

    private void btnRuleFindLookupDatabase_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleLookupDatabase());
    }

    private void btnRuleFindProcedure_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindProcedure());
    }

    private void btnRuleFindSelectedText_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindSelectedText());
    }

    private void btnRuleFindWithRegEx_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindWithRegEx());
    }

    private void btnRuleFindWordWithConfidence_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindWordWithConfidence());
    }
    private void btnRuleFindWordWithMask_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindWordWithMask());
    }

    private void btnRuleFindWordWithType_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindWordWithType());
    }


    private void btnRuleFindWordGroupWithMask_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFindWordGroupWithMask());
    }


    private void btnRuleEditRemove_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditRemove());
    }


    private void btnRuleEditReplaceText_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditReplaceText());
    }

    private void btnRuleEditReserve_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditReserve());
    }

    private void btnRuleEditSetFieldValue_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditSetFieldValue());
    }

    private void btnRuleEditCalcTotal_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditCalcTotal());
    }

    private void btnRuleEditCalcDate_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditCalcDate());
    }

    private void btnRuleEditCalcNumber_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditCalcNumber());
    }

    private void btnRuleEditCalcTimeSpan_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleEditCalcTimeSpan());
    }

    /// <summary>
    /// This Format-group rule is handled like an extract rule in ApplyRules: it gets the browsed
    /// file name and needs an Azure resource.
    /// </summary>
    private void btnRuleFormatAzureAISummarize_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFormatSummarizeSetup());
    }

    private void btnRuleFormatChangeCase_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFormatChangeCase());
    }

    private void btnRuleFormatDateAndTime_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFormatDateAndTime());
    }

    private void btnRuleFormatNumber_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFormatNumber());
    }

    private void btnRuleFormatText_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFormatText());
    }

    private void btnRuleFormatCsv_ItemClick(object sender, ItemClickEventArgs e)
    {
      AddRule(new ExtractRuleFormatCsv());
    }

    /// <summary>
    /// Toggling a rule marks the list changed. Enabling an extract-type rule also refreshes the
    /// rule page. The 2-second auto-test delay lets several quick toggles end in a single test.
    /// </summary>
    private void chkEnabled_CheckedChanged(object sender, EventArgs e)
    {
      if ( HasFocusedLine() )
      {
        m_Changed = true;
        var rule = lstRules.FocusedNode[colRule] as IExtractRule;
        rule.Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
        if ( rule.Enabled && rule is IExtractRuleExtract )
        {
          SetRulePage(SetRulePageMode.RuleChanged);
        }
        AutoTest(2000);
      }
    }

    #endregion

    #region List 

    /// <summary>
    /// With one selected rule, the focused rule is deep-copied and passed to AddRule. With several,
    /// the copies are inserted as a block right after the last selected row.
    /// </summary>
    private void btnRuleDuplicate_Click(object sender, EventArgs e)
    {
      int selectedCount = lstRules.Selection.Count;
      if ( 0 == selectedCount )
      {
        return;
      }
      if ( 1 == selectedCount )
      {
        if ( HasFocusedLine() )
        {
          var extractRuleCopy = lstRules.FocusedNode[colRule] as IExtractRule;
          extractRuleCopy = extractRuleCopy.DeepCopy();
          AddRule(extractRuleCopy);
        }
      }
      else
      {
        // Sorting by visible index keeps the copies in list order, and the last selected row
        // becomes the insertion point, whichever row has focus.
        TreeListNode[] selectedNodes = lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
        TreeListNode focusedNode = selectedNodes[selectedNodes.Length - 1];
        var nodesBeforeFocused = new List<IExtractRule>();
        var nodesAfterFocused = new List<IExtractRule>();
        // Each rule is appended to the after-list; on reaching the insertion row, that list, up to
        // and including the row, becomes the before-list. Example: with rules A B C D E and B and
        // D selected, before is A B C D and after is E, newcount is 4, and the result is A B C D
        // B' D' E.
        foreach ( TreeListNode node in lstRules.Nodes )
        {
          nodesAfterFocused.Add(node[colRule] as IExtractRule);
          if ( node == focusedNode )
          {
            nodesBeforeFocused = nodesAfterFocused;
            nodesAfterFocused = new List<IExtractRule>();
          }
        }
        int newcount = nodesBeforeFocused.Count;
        var rulesToBeDuplicated = selectedNodes.Select(node => (node[colRule] as IExtractRule).DeepCopy()).ToArray();
        nodesBeforeFocused.AddRange(rulesToBeDuplicated);
        nodesBeforeFocused.AddRange(nodesAfterFocused);

        m_Changed = true;
        // Rebuilds the whole list from the new array, then selects the copies, which start at
        // index newcount, and focuses the first of them.
        Display(nodesBeforeFocused.ToArray());
        lstRules.Nodes[0].Selected = false;
        for ( int i = 0; i < selectedNodes.Length; i++ )
        {
          lstRules.Nodes[newcount + i].Selected = true;
        }
        lstRules.FocusedNode = lstRules.Nodes[newcount];
        MakeFocusedLineVisible();
        lstRules.Focus();
        SaveWindowSettings();
      }
    }

    private void btnEditSetup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      btnRuleEdit.PerformClick();
    }

    /// <summary>
    /// Opens the focused rule's setup with a copy of only the rules above it, so a test inside the
    /// setup sees the state that precedes this rule. The label passed is its 1-based position.
    /// </summary>
    private void btnRuleEdit_Click(object sender, EventArgs e)
    {
      if ( HasFocusedLine() )
      {
        var rule = lstRules.FocusedNode[colRule] as IExtractRule;
        int selectedRuleIndex = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode);

        var rules = new IExtractRule[selectedRuleIndex];
        Array.Copy(ExtractRules, rules, selectedRuleIndex);
        SaveWindowSettings();
        Cursor.Current = Cursors.WaitCursor;
        if ( rule.Setup(m_AppSettings, this, Convert.ToString(selectedRuleIndex + 1), m_ServerInfo, m_GroupNames, m_WorkflowId, m_WorkflowName, m_Passwords, m_FitTypes,
          m_PageSize, m_JpegQuality, m_SetupFields.AllFields, rules.ToArray(), true, m_PageIndex) )
        {
          m_Changed = true;
          UpdateRule(lstRules.FocusedNode, rule);
          if ( rule is IExtractRuleExtract )
          {
            SetRulePage(SetRulePageMode.RuleChanged);
          }
        }
        // Setup may change the test folders stored in the settings. If the directory MRU no longer
        // matches, it is reloaded and the first directory is selected again; otherwise the
        // directory is reselected only when the selected file differs from the stored test file.
        if ( !m_AppSettings.TestFolder(m_WorkflowId).Directories.SequenceEqual(RaltaVik.Mru.Directories(btnDirectory)) )
        {
          RaltaVik.Mru.Initialize(btnDirectory, m_AppSettings.TestFolder(m_WorkflowId).Directories);
          SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
        }
        else if ( null == lstFile.SelectedItem || 0 != String.Compare(Path.Combine(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName), m_AppSettings.TestFolder(m_WorkflowId).File, true) )
        {
          SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
        }
      }
    }

    /// <summary>
    /// Removes every selected rule and then tests again at once, without a delay.
    /// </summary>
    private void btnRuleDelete_Click(object sender, EventArgs e)
    {
      if ( 0 < lstRules.Selection.Count )
      {
        TreeListNode[] selectedNodes = lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
        m_Changed = true;
        foreach ( TreeListNode node in selectedNodes )
        {
          lstRules.Nodes.Remove(node);
        }
        MakeFocusedLineVisible();
        AutoTest();
      }
    }

    /// <summary>
    /// Moves the selection up as one packed block that starts one row above the first selected
    /// rule. Example: with rows 2 and 4 selected, firstIndex is 1, row 2 goes to 1 and row 4 goes
    /// to 2. With rows 0 and 1 selected, nothing moves.
    /// </summary>
    private void btnRuleMoveUp_Click(object sender, EventArgs e)
    {
      if ( 0 < lstRules.Selection.Count )
      {
        TreeListNode[] selectedNodes = lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
        int firstIndex = Math.Max(lstRules.GetVisibleIndexByNode(selectedNodes[0]) - 1, 0);
        int newIndex = firstIndex;
        foreach ( TreeListNode node in selectedNodes )
        {
          if ( newIndex != lstRules.GetNodeIndex(node) )
          {
            m_Changed = true;
            lstRules.SetNodeIndex(node, newIndex);
          }
          newIndex++;
        }
        if ( m_Changed )
        {
          lstRules.FocusedNode = lstRules.Nodes[firstIndex];
          MakeFocusedLineVisible();
          lstRules.Focus();
          AutoTest(1000);
        }
      }
    }

    /// <summary>
    /// Mirrors the move-up logic from the bottom: the block ends one row below the last selected
    /// rule. Example: in six rows with rows 1 and 3 selected, newIndex starts at 4, so row 3 goes
    /// to 4 and row 1 goes to 3.
    /// </summary>
    private void btnRuleMoveDown_Click(object sender, EventArgs e)
    {
      if ( 0 < lstRules.Selection.Count )
      {
        TreeListNode[] selectedNodes = lstRules.Selection.OrderByDescending(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
        int newIndex = Math.Min(lstRules.GetVisibleIndexByNode(selectedNodes[0]) + 1, lstRules.Nodes.Count - 1);
        foreach ( TreeListNode node in selectedNodes )
        {
          if ( newIndex != lstRules.GetNodeIndex(node) )
          {
            m_Changed = true;
            lstRules.SetNodeIndex(node, newIndex);
          }
          newIndex--;
        }
        if ( m_Changed )
        {
          // After the loop, newIndex + 1 is the top row of the moved block, 3 in the example
          // above, and that row gets the focus.
          lstRules.FocusedNode = lstRules.Nodes[newIndex + 1];
          MakeFocusedLineVisible();
          lstRules.Focus();
          AutoTest(1000);
        }
      }
    }

    private bool HasFocusedLine()
    {
      // True only when a row is focused and that row holds a rule object in colRule.
      return null != lstRules.FocusedNode?[colRule];
    }

    private void lstRules_SelectionChanged(object sender, EventArgs e)
    {
      // The list buttons need at least one selected rule, and the test-up-to popup follows the
      // state of its button.
      foreach ( DevExpress.XtraEditors.SimpleButton b in new DevExpress.XtraEditors.SimpleButton[] { btnRuleDuplicate, btnRuleDelete, btnRuleMoveUp, btnRuleMoveDown, btnRuleTestTo })
      {
        b.Enabled = 0 < lstRules.Selection.Count;
      }
      popTestUpTo.Enabled = btnRuleTestTo.Enabled;
    }

    private void lstRules_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      // Editing depends on the focused row, not on the selection.
      btnRuleEdit.Enabled = HasFocusedLine();
      SetRulePage(SetRulePageMode.RuleChanged);
    }
    #endregion
  }
}
