/*
 * Builds and runs a chain of extraction rules against the currently browsed test file, and lets
 * the user add, edit, duplicate, delete, reorder, enable and test those rules in the lstRules tree
 * list. The three-argument ApplyRules creates a fresh WfDocument, a timestamped temp directory and
 * a processed copy of the browsed file, then hands off to the five-argument ApplyRules, which runs
 * every enabled rule in list order against that one document. The editing handlers change
 * lstRules, set m_Changed and call AutoTest. Before a rule's Setup dialog opens, it is given the
 * rules that precede its position in the list. After Setup, the test folder and the MRU list in
 * btnDirectory are brought back in line with m_AppSettings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Accessibility;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Edit.CalcDate;
using EvlaNia.Actions.Extract.Edit.CalcNumber;
using EvlaNia.Actions.Extract.Edit.CalcTimeSpan;
using EvlaNia.Actions.Extract.Edit.Remove;
using EvlaNia.Actions.Extract.Edit.ReplaceText;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Actions.Extract.Edit.SetFieldValue;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.Actions.Extract.Find.LookupDatabase;
using EvlaNia.Actions.Extract.Find.LineWithLineNumber;
using EvlaNia.Actions.Extract.Find.LineWithMask;
using EvlaNia.Actions.Extract.Find.Number;
using EvlaNia.Actions.Extract.Find.SelectedText;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.Extract.Find.WordWithConfidence;
using EvlaNia.Actions.Extract.Find.WordWithMask;
using EvlaNia.Actions.Extract.Find.WordGroupWithMask;
using EvlaNia.Actions.Extract.Find.WordWithType;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.Actions.Extract.Format.Date;
using EvlaNia.Actions.Extract.Format.Number;
using EvlaNia.Actions.Extract.Format.Text;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Separate
{
    public partial class SeparateDocumentSetupDialog : XtraForm
    {
        #region Methods

        /// <summary>
        /// Runs the given rules once against the browsed file and returns the document with the
        /// values they produced. When keepProcessFile is true, m_ProcessedFileName survives the
        /// call, so the caller can still read it afterwards.
        /// </summary>
        private WfDocument ApplyRules(SeparatePageInfo pageInfo, IExtractRule[] rules, bool keepProcessFile = false)
        {
            WfDocument document = new WfDocument(DateTime.Now)
                                      {
                                          FileFormat = m_Browser.FileFormat,
                                          PdfFormat = m_Browser.PdfFormat,
                                          WorkflowDefinition = new WorkflowDefinition(m_WorkflowName) { Fields = m_SetupFields.AllFields },
                                          JpegQuality = m_JpegQuality
                                      };
            // The temp path is the module temp directory for "MS_" plus ModuleLabel, then
            // "Separate", then the document Id formatted down to five fractional-second digits, so
            // each run gets its own folder.
            string tempDirectory = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, string.Empty), "Separate"), document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
            Utilities.CreateDirectory(tempDirectory);

            // This expects the browsed file to lie inside the first test folder. If the folder is
            // C:\Test and the file is C:\Test\A\B\x.pdf, the subfolder becomes "A\B". A file
            // sitting directly in the folder gives an empty string.
            string testFolderDirectory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
            string testSubFolderDirectory = Path.GetDirectoryName(m_Browser.FileName);
            testSubFolderDirectory = testSubFolderDirectory.Substring(testFolderDirectory.Length).Trim('\\');
            // m_ProcessedBrowser is closed before m_ProcessedFileName is overwritten below.
            m_BrowserPdfFileName = m_Browser.FileName;
            m_ProcessedBrowser.Close();
            // A PDF is copied unchanged. For any other MIME type, the browser writes its temp file
            // to m_ProcessedFileName, and that path replaces the original as m_BrowserPdfFileName.
            if ("application/pdf" == m_Browser.MimeType)
                Utilities.CopyFile(m_Browser.FileName, m_ProcessedFileName, true);
            else
            {
                m_Browser.TempFile(m_ProcessedFileName);
                m_BrowserPdfFileName = m_ProcessedFileName;
            }
            // The document records the test folder, the relative subfolder and the original file
            // name, with the processed copy as its on-disk file.
            document.SetDiskDocument(
                testFolderDirectory,
                testSubFolderDirectory,
                Path.GetFileName(m_Browser.FileName),
                m_ProcessedFileName);
            // The cleanup in finally also runs when a rule throws. That deletes the processed copy
            // (unless kept), closes the Azure and AzureForm activity logs under the temp
            // directory, and then removes that directory.
            try
            {
                ApplyRules(
                    document,
                    Path.GetDirectoryName(m_ProcessedFileName),
                    tempDirectory,
                    pageInfo,
                    rules);
            }
            finally
            {
                if (!keepProcessFile)
                {
                    Utilities.DeleteFile(m_ProcessedFileName);
                }
                ActivityLog.Close(tempDirectory, ActivityLog.Tag.Azure, true);
                ActivityLog.Close(tempDirectory, ActivityLog.Tag.AzureForm, true);
                Utilities.DeleteDirectory(tempDirectory);
            }

            return document;
        }

        /// <summary>
        /// Blanks the processed value and processed state of each field row, then scrolls back to
        /// the top. It walks backwards from AllFields.Length, so lstValues must have at least that
        /// many nodes. Update repaints the list immediately rather than waiting for the next paint
        /// cycle.
        /// </summary>
        private void ClearProcessedValues()
        {
            int i = m_SetupFields.AllFields.Length;
            while (--i >= 0)
            {
                lstValues.Nodes[i][colProcessedValue] = string.Empty;
                lstValues.Nodes[i][colProcessed] = null;
            }
            // TopVisibleNodeIndex is only reset when the list has nodes, which keeps an empty list
            // untouched.
            if (0 < lstValues.AllNodesCount)
                lstValues.TopVisibleNodeIndex = 0;
            Update();
        }

        /// <summary>
        /// Runs the rules in order against one shared document. The catch wraps any failure with
        /// the rule's 1-based position and label; the original exception stays as the inner
        /// exception.
        /// </summary>
        private void ApplyRules(WfDocument document, string documentProcessedDirectory, string documentTempDirectory, SeparatePageInfo pageInfo, IExtractRule[] rules)
        {
            // Values from an earlier run are cleared first, so the result holds only what this
            // pass produces.
            document.FieldValues.Clear();

            int ruleNr = 0;
            string ruleLabel = string.Empty;
            try
            {
                foreach (IExtractRule rule in rules)
                {
                    // ruleNr is counted before the Enabled check, so disabled rules still count.
                    // If the third rule, labelled "Date", fails with "bad", the message reads
                    // "Rule 3, Date: bad" even when the first two rules are disabled.
                    ruleNr++;
                    ruleLabel = rule.Label;
                    if (!rule.Enabled)
                        continue;
                    // Each extraction-type rule is given the original browsed file name, not the
                    // processed copy. The Azure and AzureForm rules stop the whole run when no
                    // Azure resource is selected (an empty Guid), and the catch below adds the
                    // rule number to that message.
                    if (rule is ExtractRuleExtractBarcode barcode)
                        barcode.BrowseFileName = m_Browser.FileName;
                    else if (rule is ExtractRuleExtractMark mark)  // before Text!!
                        mark.BrowseFileName = m_Browser.FileName;
                    else if (rule is ExtractRuleExtractAzure azure)
                    {
                        azure.BrowseFileName = m_Browser.FileName;
                        if (Guid.Empty == azure.ExtractAzureSetupSettings.ServerSettings.AzureResource)
                            throw new Exception(AzureLib.AzureResourceSettings.MessagePleaseSelectAzureResource);
                    }
                    else if (rule is ExtractRuleExtractText text)
                        text.BrowseFileName = m_Browser.FileName;
                    else if (rule is ExtractRuleExtractTextHiAcc textHiAcc)
                        textHiAcc.BrowseFileName = m_Browser.FileName;
                    else if (rule is ExtractRuleExtractAzureForm azureForm)
                    {
                        azureForm.BrowseFileName = m_Browser.FileName;
                        if (Guid.Empty == azureForm.ExtractAzureFormSetupSettings.ServerSettings.AzureResource)
                            throw new Exception(AzureLib.AzureResourceSettings.MessagePleaseSelectAzureResource);
                    }
                    else if (rule is ExtractRuleFormatSummarizeSetup summarize)
                            summarize.BrowseFileName = m_Browser.FileName;
                    // Every rule gets the same document and the same processed and temp
                    // directories.
                    rule.Apply(
                        null,
                        m_DbManager,
                        m_ServerInfo,
                        null,
                        true,
                        false,
                        pageInfo,
                        new DocumentDirectories(documentProcessedDirectory, documentTempDirectory, string.Empty),
                        document);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Rule {0}, {1}: {2}", ruleNr, ruleLabel, ex.Message), ex);
            }
        }

        #endregion

        #region Rules

        /// <summary>
        /// Each of these toolbar handlers creates a new, unconfigured rule of one type and passes
        /// it to AddRule. The rule only reaches the list if its Setup dialog returns true.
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

        private void btnRuleFindLookupDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The lookup button creates an ExtractRuleLookupDatabase, even though the handler name
            // sits among the Find rules.
            AddRule(new ExtractRuleLookupDatabase());
        }

        private void btnRuleEditRemoveSpaces_ItemClick(object sender, ItemClickEventArgs e)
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

        /// <summary>
        /// Enables or disables the focused rule from the checkbox state. Turning on a rule that
        /// implements IExtractRuleExtract also refreshes the rule page. AutoTest is called with
        /// 2000 here, compared with 500 after an edit and 0 after a delete.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;
                IExtractRule rule = (IExtractRule)lstRules.FocusedNode[colRule];
                rule.Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
                if (rule.Enabled && rule is IExtractRuleExtract)
                    SetRulePage(SetRulePageMode.RuleChanged);
                AutoTest(2000);
            }
        }

        /// <summary>
        /// With one rule selected, a deep copy goes through AddRule, so its Setup dialog opens and
        /// the copy lands after the focused rule only if confirmed. With several selected, the
        /// copies are inserted without a dialog.
        /// </summary>
        private void btnRuleDuplicate_Click(object sender, EventArgs e)
        {
            int selectionCount = lstRules.Selection.Count;
            if (0 == selectionCount)
                return;
            if (1 == selectionCount)
            {
                if (HasFocusedLine())
                {
                    IExtractRule rule = (IExtractRule)lstRules.FocusedNode[colRule];
                    rule = rule.DeepCopy();
                    AddRule(rule);
                }
            }
            else
            {
                // The selected nodes are sorted by visible position, and the copies go after the
                // last of them. With rules A B C D E and B and D selected, the list becomes A B C
                // D B' D' E.
                TreeListNode[] selectedNodes = lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
                var startNode = selectedNodes[selectedNodes.Length - 1];
                var rulesBeforeSelection = new List<IExtractRule>();
                var rulesAfterSelection = new List<IExtractRule>();
                // use the visible list
                var rules = rulesBeforeSelection;
                foreach (TreeListNode node in lstRules.Nodes)
                {
                    rules.Add(node[colRule] as IExtractRule);
                    if (node == startNode)
                    {
                        rulesBeforeSelection = rules;
                        rules = rulesAfterSelection = new List<IExtractRule>();
                    }
                }
                // For that example the offset is 4, so the copies sit at visible positions 4 and
                // 5. They become the new selection, and the first copy takes focus.
                int selectedRulesOffset = rulesBeforeSelection.Count;
                // DeepCopy keeps the copies independent of the originals, so editing one does not
                // change the other.
                var selectedRules = selectedNodes.Select(node => ((IExtractRule)node[colRule]).DeepCopy()).ToArray();
                rulesBeforeSelection.AddRange(selectedRules);
                rulesBeforeSelection.AddRange(rulesAfterSelection);
                m_Changed = true;
                Display(rulesBeforeSelection.ToArray());
                lstRules.Nodes[0].Selected = false;
                for (int i = 0; i < selectedNodes.Length; i++)
                    lstRules.Nodes[selectedRulesOffset + i].Selected = true;
                lstRules.FocusedNode = lstRules.Nodes[selectedRulesOffset];
                MakeFocusedLineVisible();
                lstRules.Focus();
                SaveWindowSettings();
            }
        }

        /// <summary>
        /// The editor button in the settings cell simply routes to the Edit button's handler.
        /// </summary>
        private void btnEditSetup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            btnRuleEdit.PerformClick();
        }

        /// <summary>
        /// Opens Setup for the focused rule, passing its 1-based position as the label and only the
        /// rules strictly before it. For the third rule, focusedIndex is 2, two rules are copied,
        /// and the label is "3".
        /// </summary>
        private void btnRuleEdit_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                IExtractRule rule = (IExtractRule)lstRules.FocusedNode[colRule];
                int focusedIndex = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode);
                var extractRules = new IExtractRule[focusedIndex];
                Array.Copy(ExtractRules, extractRules, focusedIndex);
                SaveWindowSettings();
                Cursor.Current = Cursors.WaitCursor;
                if (rule.Setup(m_AppSettings, this, Convert.ToString(focusedIndex + 1), m_ServerInfo, m_GroupNames, m_WorkflowId, m_WorkflowName, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality, m_SetupFields.AllFields, extractRules.ToArray(), false, m_PageIndex))
                {
                    m_Changed = true;
                    UpdateRule(lstRules.FocusedNode, rule);
                    // After a confirmed edit of an extraction rule, the file that
                    // ExtractData.FileName derives from the browsed file is deleted.
                    if (rule is IExtractRuleExtract)
                        Utilities.DeleteFile(ExtractData.FileName(m_Browser.FileName));
                }
                // This test-folder check runs whether or not Setup returned true. If the dialog
                // changed the test folder list, the MRU list is rebuilt and the first folder
                // reselected. Otherwise the folder is only reselected when the selected file no
                // longer matches the configured test file, compared without regard to case.
                if (!m_AppSettings.TestFolder(m_WorkflowId).Directories.SequenceEqual(Mru.Directories(btnDirectory)))
                {
                    Mru.Initialize(btnDirectory, m_AppSettings.TestFolder(m_WorkflowId).Directories);
                    SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
                }
                else if (null == lstFile.SelectedItem || 0 != string.Compare(Path.Combine(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName), m_AppSettings.TestFolder(m_WorkflowId).File, StringComparison.CurrentCultureIgnoreCase))
                    SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
            }
        }

        /// <summary>
        /// Removes every selected node, then keeps the focused line in view. AutoTest is called
        /// with 0.
        /// </summary>
        private void btnRuleDelete_Click(object sender, EventArgs e)
        {
            if (0 < lstRules.Selection.Count)
            {
                var selectedNodes = lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
                m_Changed = true;
                foreach (var node in selectedNodes)
                    lstRules.Nodes.Remove(node);
                MakeFocusedLineVisible();
                AutoTest(0);
            }
        }

        /// <summary>
        /// Moves the selected rules up as one block. The first selected rule goes one place above
        /// its old position (never above 0), and the others follow right after it in order. With
        /// rules selected at 2 and 4, they end up at 1 and 2.
        /// </summary>
        private void btnRuleMoveUp_Click(object sender, EventArgs e)
        {
            if (0 < lstRules.Selection.Count)
            {
                var selectedNodes = lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
                int minIndex = Math.Max(lstRules.GetVisibleIndexByNode(selectedNodes[0]) - 1, 0);
                int index = minIndex;
                foreach (TreeListNode node in selectedNodes)
                {
                    if (index != lstRules.GetNodeIndex(node))
                    {
                        m_Changed = true;
                        lstRules.SetNodeIndex(node, index);
                    }
                    index++;
                }
                // m_Changed is a field that is never cleared here, so an earlier unsaved change
                // also lets this branch run.
                if (m_Changed)
                {
                    lstRules.FocusedNode = lstRules.Nodes[minIndex];
                    MakeFocusedLineVisible();
                    lstRules.Focus();
                    AutoTest(1000);
                }
            }
        }

        /// <summary>
        /// Moves the selected rules down as a block, starting from the lowest one, which goes one
        /// place further down (never past the last index). With six rules and 1 and 3 selected, 3
        /// moves to 4 and 1 moves to 3. index then ends at 2, so focus goes to index 3, the topmost
        /// moved rule.
        /// </summary>
        private void btnRuleMoveDown_Click(object sender, EventArgs e)
        {
            if (0 < lstRules.Selection.Count)
            {
                var selectedNodes = lstRules.Selection.OrderByDescending(node => lstRules.GetVisibleIndexByNode(node)).ToArray();
                int index = Math.Min(lstRules.GetVisibleIndexByNode(selectedNodes[0]) + 1, lstRules.Nodes.Count - 1);
                foreach (TreeListNode node in selectedNodes)
                {
                    if (index != lstRules.GetNodeIndex(node))
                    {
                        m_Changed = true;
                        lstRules.SetNodeIndex(node, index);
                    }
                    index--;
                }
                if (m_Changed)
                {
                    lstRules.FocusedNode = lstRules.Nodes[index + 1];
                    MakeFocusedLineVisible();
                    lstRules.Focus();
                    AutoTest(1000);
                }
            }
        }

        /// <summary>
        /// False both when nothing is focused, thanks to the null-conditional, and when the focused
        /// row has no rule in colRule.
        /// </summary>
        private bool HasFocusedLine()
        {
            return null != lstRules.FocusedNode?[colRule];
        }

        /// <summary>
        /// The multi-rule buttons are enabled exactly when at least one rule is selected. The
        /// Test-up-to popup follows the Test-to button.
        /// </summary>
        private void lstRules_SelectionChanged(object sender, EventArgs e)
        {
            SimpleButton[] buttons = { btnRuleDuplicate, btnRuleDelete, btnRuleMoveUp, btnRuleMoveDown, btnRuleTestTo };
            foreach (SimpleButton button in buttons)
                button.Enabled = 0 < lstRules.Selection.Count;
            popTestUpTo.Enabled = btnRuleTestTo.Enabled;
        }

        /// <summary>
        /// Moving focus re-evaluates whether Edit is possible and shows the rule page for the newly
        /// focused rule.
        /// </summary>
        private void lstRules_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            btnRuleEdit.Enabled = HasFocusedLine();
            SetRulePage(SetRulePageMode.RuleChanged);
        }

        /// <summary>
        /// A new rule's Setup sees the rules up to and including the focused one, because it will
        /// be inserted right after it. With focus on the second rule, two rules are passed. With
        /// nothing focused, it gets an empty array. The label is empty because the rule has no
        /// position yet.
        /// </summary>
        private void AddRule(IExtractRule rule)
        {
            IExtractRule[] extractRules = new IExtractRule[0];
            if (HasFocusedLine())
            {
                int focusedIndex = 1 + lstRules.GetVisibleIndexByNode(lstRules.FocusedNode);
                extractRules = new IExtractRule[focusedIndex];
                Array.Copy(ExtractRules, extractRules, focusedIndex);
            }
            SaveWindowSettings();
            Cursor.Current = Cursors.WaitCursor;
            // Only a confirmed Setup inserts the rule. The test-folder synchronisation below runs
            // in either case, as in btnRuleEdit_Click.
            if (rule.Setup(m_AppSettings, this, string.Empty, m_ServerInfo, m_GroupNames, m_WorkflowId, m_WorkflowName, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality, m_SetupFields.AllFields, extractRules, false, m_PageIndex))
                InsertNewRule(rule);
            if (!m_AppSettings.TestFolder(m_WorkflowId).Directories.SequenceEqual(Mru.Directories(btnDirectory)))
            {
                Mru.Initialize(btnDirectory, m_AppSettings.TestFolder(m_WorkflowId).Directories);
                SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
            }
            else if (null == lstFile.SelectedItem || 0 != string.Compare(Path.Combine(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName), m_AppSettings.TestFolder(m_WorkflowId).File, StringComparison.CurrentCultureIgnoreCase))
                SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
        }

        /// <summary>
        /// The node is appended at the end and then moved to just after the previously focused
        /// node, or to the top when nothing was focused. With focus at index 1, the new rule ends
        /// up at index 2.
        /// </summary>
        private void InsertNewRule(IExtractRule newRule)
        {
            m_Changed = true;
            // The insert position is read before AppendNewRule, because the new node takes focus
            // afterwards.
            int focusedIndex = null == lstRules.FocusedNode ?
                0 : 1 + lstRules.Nodes.IndexOf(lstRules.FocusedNode);
            TreeListNode newNode = AppendNewRule(newRule);
            lstRules.SetFocusedNode(newNode);
            lstRules.SetNodeIndex(lstRules.FocusedNode, focusedIndex);
            MakeFocusedLineVisible();
        }

        /// <summary>
        /// The node is created at root level with no image. Filling it through UpdateRule means
        /// adding a rule also triggers AutoTest.
        /// </summary>
        private TreeListNode AppendNewRule(IExtractRule rule)
        {
            TreeListNode node = lstRules.AppendNode(null, -1);
            UpdateRule(node, rule);
            return node;
        }

        /// <summary>
        /// Writes the rule's state into the row and keeps the rule object itself in colRule, where
        /// the other handlers read it back. The settings text is built against all setup fields,
        /// and AutoTest is called with 500.
        /// </summary>
        private void UpdateRule(TreeListNode node, IExtractRule rule)
        {
            node[colEnabled] = rule.Enabled;
            node[colDescription] = rule.Description;
            node[colRule] = rule;
            node[colSettings] = rule.Settings(m_SetupFields.AllFields);
            AutoTest(500);
        }

        /// <summary>
        /// A plain right-click on a cell, with no modifier keys and the list in its regular state,
        /// first focuses that row. The popup's actions then apply to the rule that was clicked.
        /// </summary>
        private void lstRules_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList grid = (TreeList)sender;
            if (MouseButtons.Right == e.Button && Keys.None == ModifierKeys && TreeListState.Regular == grid.State)
            {
                TreeListHitInfo hitInfo = grid.CalcHitInfo(e.Location);
                if (HitInfoType.Cell == hitInfo.HitInfoType)
                {
                    grid.FocusedNode = hitInfo.Node;
                    popupMenuRightClick.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// Runs the full rule chain through Test.
        /// </summary>
        private void btnRuleTestAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Test();
        }

        /// <summary>
        /// The menu item, the popup and the button all share TestToSelectedRule, so they behave the
        /// same way.
        /// </summary>
        private void btnRuleTestToThis_ItemClick(object sender, ItemClickEventArgs e)
        {
            TestToSelectedRule();
        }

        private void popTestUpTo_ItemClick(object sender, ItemClickEventArgs e)
        {
            TestToSelectedRule();
        }

        private void btnRuleTestTo_Click(object sender, EventArgs e)
        {
            TestToSelectedRule();
        }

        #endregion
    }
}
