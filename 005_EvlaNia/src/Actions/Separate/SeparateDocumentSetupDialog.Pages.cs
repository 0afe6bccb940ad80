/*
 * Supports the page side of the document separation setup dialog: it picks which rule and image
 * selection to show, moves through the pages of the test document, and tests or previews how the
 * rules split, delete and rotate pages. All page moves go through SetPage, which clamps the index,
 * refreshes the buttons and viewer and, when auto-test is on, starts Test through a restartable
 * timer. Test applies the rules to the shown page and works out the separator, delete and rotation
 * results, re-running the rules on earlier pages when it must detect a field change. Preview saves
 * the settings into a fresh object and passes PagesFieldValues to its Apply call; PagesFieldValues
 * runs SeparatePages in a wait dialog to collect one field-value snapshot per page. An m_PageIndex
 * of -1 means no page is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.Actions.Extract.Find.SelectedText;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Activation;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib.Exceptions;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Separate
{
    public partial class SeparateDocumentSetupDialog : XtraForm
    {
        #region Extraction

        /// <summary>
        /// Returns the first enabled rule that implements IExtractRuleExtract. The focused node is
        /// checked first, so a focused enabled extract rule wins over the list order. When no such
        /// rule exists, the result is null.
        /// </summary>
        private IExtractRuleExtract ExtractionRule()
        {
            // The focused node is also part of lstRules.Nodes, so it can be checked twice. Because
            // the first match wins, checking it twice does not change the result.
            var nodes = new List<TreeListNode>();
            if (null != lstRules.FocusedNode)
            {
                nodes.Add(lstRules.FocusedNode);
            }
            nodes.AddRange(lstRules.Nodes);
            return nodes
                .Select(node => node[colRule] as IExtractRuleExtract)
                .FirstOrDefault(rule => null != rule && rule.Enabled);
        }

        #endregion Extraction

        #region Pages

        /// <summary>
        /// Sets m_PageIndex to -1, the value Test checks to refuse running with no document. It
        /// also disables every page button and empties the viewer.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex = -1;
            btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = 
                btnPageGoTo.Enabled = btnPreview.Enabled = false;
            grpPage.Text = "Page";
            imgPage.ClearPage();
        }

        /// <summary>
        /// Shows a page and updates navigation. The test flag lets Test redisplay the processed
        /// page without scheduling another auto-test run.
        /// </summary>
        private void SetPage(int pageIndex, bool test = true)
        {
            // Earlier separator, delete and rotation results are cleared first, because they
            // belong to the page that was shown before.
            txtIsSeparator.Text = string.Empty;
            txtIsDeletePage.Text = string.Empty;
            txtRotation.Text = string.Empty;
            
            if (0 == m_Browser.PageCount)
            {
                ClearPage();
                return;
            }
            // Clamps the requested index to the document. With 5 pages, a request for 7 shows
            // index 4 and a request for -1 shows index 0, so the Previous and Next handlers can
            // pass out-of-range values.
            pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
            m_PageIndex = pageIndex;
            btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
            btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
            btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
            btnPreview.Enabled = 0 < m_Browser.PageCount;
            // The caption is 1-based: index 4 of 5 pages shows "Page 5 / 5". Update repaints the
            // caption now, before the page image loads.
            grpPage.Text = $"Page {1 + m_PageIndex} / {m_Browser.PageCount}";
            grpPage.Update();

            ImageSelection imageSelection = ImageSelection(m_PageIndex);
            // When a processed file exists from a previous Test, the processed browser is shown
            // instead of the original, so the viewer reflects what the rules did.
            imgPage.SetPage(System.IO.File.Exists(m_ProcessedFileName) ? m_ProcessedBrowser : m_Browser, m_PageIndex, 
                            imageSelection, 0, 300);
            ShowProcessedSelection(false);

            if (test)
            {
                // Waits 500 ms before testing, so stepping quickly through pages restarts the
                // timer and only the last page shown is tested.
                AutoTest(500);
            }
        }

        /// <summary>
        /// Finds the image selection to draw over the page. Enabled rules are searched, focused
        /// node first, and the first extract or find-selected-text rule that covers the current
        /// page wins. The argument decides only whether coverage is checked: -1 skips the check.
        /// The coverage test itself uses m_PageIndex. The result is null if no rule matches.
        /// </summary>
        private ImageSelection ImageSelection(int pageIndex)
        {
            var nodes = new List<TreeListNode>();
            if (null != lstRules.FocusedNode)
            {
                nodes.Add(lstRules.FocusedNode);
            }
            nodes.AddRange(lstRules.Nodes);
            foreach (TreeListNode node in nodes)
            {
                // The cast expects every node to hold an IExtractRule, because the Enabled check
                // runs before the type tests.
                if (((IExtractRule)node[colRule]).Enabled)
                {
                    if (node[colRule] is IExtractRuleExtract rule)
                    {
                        // An extract rule that does not cover this page is skipped, and the search
                        // goes on to later nodes.
                        if (-1 != pageIndex && !rule.PageIndexes(m_Browser.PageCount, m_PageIndex).Contains(m_PageIndex))
                        {
                            continue;
                        }
                        return rule.ImageSelection;
                    }
                    if (node[colRule] is ExtractRuleFindSelectedText find)
                    {
                        if (-1 == pageIndex || find.PageIndexes(m_Browser.PageCount, m_PageIndex).Contains(m_PageIndex))
                        {
                            return find.ImageSelection;
                        }
                    }
                }
            }
            return null;
        }
        private void btnPageFirst_Click(object sender, EventArgs e)
        {
            SetPage(0);
        }

        private void btnPagePrevious_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex - 1);
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1);
        }

        private void btnPageLast_Click(object sender, EventArgs e)
        {
            SetPage(m_Browser.PageCount - 1);
        }

        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            // The go-to dialog works with 1-based page numbers, so the current index is shown plus
            // one and the chosen number is reduced by one.
            using (PageGoToDialog dlg = new PageGoToDialog(m_AppSettings, m_Browser.PageCount)
            {
                PageNumber = 1 + m_PageIndex
            })
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    SetPage(dlg.PageNumber - 1);
                }
            }
        }

        /// <summary>
        /// Runs the full separation on the current test document with the settings as they are now
        /// in the dialog, then shows the resulting documents. Everything is written to a temporary
        /// directory that is removed afterwards.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            SeparateDocumentSettings settings = new SeparateDocumentSettings();
            // The settings are saved into a fresh object instead of m_Settings, so the preview
            // does not change the settings the dialog returns on OK.
            Save(settings);
            WfDocument document = new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition
                {
                    Fields = m_SetupFields.AllFields
                },
                JpegQuality = m_JpegQuality
            };
            // The directory name comes from the new document's Id formatted as a timestamp with
            // fractional seconds, which keeps separate preview runs in separate folders.
            string tempDirectoryName = System.IO.Path.Combine(
                    MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel),
                    document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
            Utilities.CreateDirectory(tempDirectoryName);
            try
            {
                string testDirectory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                string folder = System.IO.Path.GetDirectoryName(m_Browser.FileName);
                // Makes the file's folder relative to the test directory. For a test directory
                // C:\T and file C:\T\a\b.pdf, the folder C:\T\a becomes \a and then a after
                // trimming. This relies on the file being under the first test directory.
                folder = folder.Substring(testDirectory.Length).Trim('\\');
                string pdfFileName = m_Browser.PdfTempFile(tempDirectoryName, false);
                // SeparatePages reads this field to find the PDF it copies and gives to the rules,
                // so it must be set before Apply runs.
                m_BrowserPdfFileName = pdfFileName;
                document.SetDiskDocument(testDirectory, folder, System.IO.Path.GetFileName(m_Browser.FileName), pdfFileName);
                int pageCount = m_Browser.PageCount;
                // PagesFieldValues is passed as a callback. It collects one set of field values
                // per page; the third argument is -1 and the fourth is 0.
                SeparateDocument[] documents = settings.Apply(m_ServerInfo, null, -1, 0, document,
                    new DocumentDirectories(tempDirectoryName, tempDirectoryName, string.Empty), 
                    pageCount, new SeparateDocumentSettings.PagesFieldValues(PagesFieldValues), m_AppSettings.ModuleLabel);
                // An empty result means every page was deleted by the delete rules.
                if (0 == documents.Length)
                {
                    XtraMessageBox.Show(this, "All pages of the document have been deleted.", Text);
                    return;
                }
                using (var dlg = new OrganizerPreviewDialog(m_AppSettings, m_ServerInfo, m_ModuleTempDirectory, 
                    PreviewProcessedFileName, m_SetupFields.AllFields, document.FieldValues, 
                    new SeparateDocuments(documents), false, Guid.Empty))
                {
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // A user cancel comes back as an exception whose message is Cancelled (thrown in
                // PagesFieldValues). Matching the message keeps a cancel silent while other errors
                // are reported.
                if (Cancelled != ex.Message)
                {
                    RalritorMessageBox.Show(ex, Text);
                }
            }
            finally
            {
                // The Azure activity logs kept in the temporary directory are closed before the
                // directory is deleted.
                ActivityLog.Close(tempDirectoryName, ActivityLog.Tag.Azure, true);
                ActivityLog.Close(tempDirectoryName, ActivityLog.Tag.AzureForm, true);
                Utilities.DeleteDirectory(tempDirectoryName);
            }
        }

        /// <summary>
        /// Callback for settings.Apply. It runs SeparatePages on a background worker behind a
        /// cancellable wait dialog and returns the filled list, where entry n holds the field
        /// values for page index n. The arguments are passed to the worker by name through the
        /// parameter dictionary.
        /// </summary>
        private List<IDictionary<Guid, FieldValue>> PagesFieldValues(ServerInfo serverInfo, 
                        LicenseInfo licenseInfo, int editingActionIndex, int actionIndex, 
                        WfDocument document, DocumentDirectories documentDirectories,
                        int pageCount, IExtractRule[] rules, string pdfFileName, DbManager db, ReportProgress reportProgress)
        {
            var pagesFieldValues = new List<IDictionary<Guid, FieldValue>>();
            using (var dlg = new WaitCancelDialog(m_AppSettings, "Processing Document", SeparatePages,
                new Dictionary<string, object>
                {
                    {"PageFieldValues", pagesFieldValues },
                    {"ServerInfo", serverInfo},
                    {"Document", document},
                    {"DocumentDirectories", documentDirectories},
                    {"PageCount",  pageCount},
                    {"Rules", rules},
                    {"PdfFileName", pdfFileName},
                    {"Db", db}
                }))
            {
                // Cancel becomes an exception carrying the Cancelled message that btnPreview_Click
                // recognises. Abort rethrows the exception the worker failed with. Any other
                // result returns the list.
                switch (dlg.ShowDialog())
                {
                    case DialogResult.Cancel:
                        throw new Exception(Cancelled);
                    case DialogResult.Abort:
                        throw dlg.Exception;
                }
            }
            return pagesFieldValues; 
        }

        /// <summary>
        /// Runs on the wait dialog's background worker. For each page it applies every enabled rule
        /// to a working copy of the PDF and records the resulting field values. It reads only what
        /// PagesFieldValues put into the parameter dictionary, plus m_BrowserPdfFileName.
        /// </summary>
        private void SeparatePages(System.ComponentModel.BackgroundWorker worker, WaitCancelDialog waitDialog)
        {
            var p = waitDialog.Parameters;
            List<IDictionary<Guid, FieldValue>> pagesFieldValues = (List<IDictionary<Guid, FieldValue>>)p["PageFieldValues"];
            ServerInfo serverInfo = (ServerInfo)p["ServerInfo"];
            WfDocument document = (WfDocument)p["Document"];
            DocumentDirectories documentDirectories = (DocumentDirectories)p["DocumentDirectories"];
            int pageCount = (int)p["PageCount"];
            IExtractRule[] rules = (IExtractRule[])p["Rules"];
            string pdfFileName = (string)p["PdfFileName"];
            DbManager db = (DbManager)p["Db"];

            // Holds on to the document-level values so each page can start from them, and so the
            // finally block can put them back.
            IDictionary<Guid, FieldValue> docFieldValues = document.FieldValues;
            int pageIndex = 0;
            int ruleIndex = 0;
            string ruleLabel = string.Empty;
            // Reset so the working copy is made again for each preview run.
            PreviewProcessedFileName = null;
            try
            {
                for (; pageIndex < pageCount; pageIndex++)
                {
                    // On cancel the loop stops, and the list holds only the pages finished so far.
                    // A cancel seen in the rule loop ends that loop, but the page's values are
                    // still added before this check ends the page loop.
                    if (worker.CancellationPending)
                    {
                        break;
                    }
                    waitDialog.Progress($"Processing page {1 + pageIndex} of {pageCount}");
                    ruleIndex = 0;
                    // Each page starts from a deep copy of the document values, so values found on
                    // one page do not carry over to the next page.
                    document.FieldValues = docFieldValues.DeepCopy();
                    // Only the first page does this: the PDF is copied once into the processed
                    // directory, and every rule on every page then works on that copy.
                    if (string.IsNullOrEmpty(PreviewProcessedFileName))
                    {
                        string fileName = System.IO.Path.GetFileName(m_BrowserPdfFileName);
                        if (fileName == null)
                        {
                            throw new Exception("Unexpected condition: Browser FileName null");
                        }
                        PreviewProcessedFileName = System.IO.Path.Combine(documentDirectories.DocumentProcessedDirectory, fileName); 
                        if (!System.IO.File.Exists(PreviewProcessedFileName))
                        {
                            RaltaVik.Utilities.CopyFile(m_BrowserPdfFileName, PreviewProcessedFileName);
                        }
                    }
                    foreach (IExtractRule rule in rules)
                    {
                        if (worker.CancellationPending)
                        {
                            break;
                        }
                        if (rule.Enabled) 
                        {
                            ruleLabel = rule.Label;
                            // Rules that read the document get the browser's temporary PDF through
                            // BrowseFileName before they run.
                            if (rule is ExtractRuleExtractBarcode barcode)
                            {
                                barcode.BrowseFileName = m_BrowserPdfFileName;
                            }
                            else if (rule is ExtractRuleExtractMark mark)
                            {
                                mark.BrowseFileName = m_BrowserPdfFileName;
                            }
                            else if (rule is ExtractRuleExtractAzure azure)
                            {
                                azure.BrowseFileName = m_BrowserPdfFileName;
                                // Both Azure rule kinds need an Azure resource to be chosen. An
                                // empty Guid stops the whole run with the standard message asking
                                // for one.
                                if (Guid.Empty == azure.ExtractAzureSetupSettings.ServerSettings.AzureResource)
                                {
                                    throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
                                }
                            }
                            else if (rule is ExtractRuleExtractText text)
                            {
                                text.BrowseFileName = m_BrowserPdfFileName;
                            }
                            else if (rule is ExtractRuleExtractTextHiAcc textHiAcc)
                            {
                                textHiAcc.BrowseFileName = m_BrowserPdfFileName;
                            }
                            else if (rule is ExtractRuleExtractAzureForm azureForm)
                            {
                                azureForm.BrowseFileName = m_BrowserPdfFileName;
                                if (Guid.Empty == azureForm.ExtractAzureFormSetupSettings.ServerSettings.AzureResource)
                                {
                                    throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
                                }
                            }
                            else if (rule is ExtractRuleFormatSummarizeSetup summarize)
                            {
                                summarize.BrowseFileName = m_BrowserPdfFileName;
                            }

                            // The page index and the working copy are passed through
                            // SeparatePageInfo. The results build up in document.FieldValues.
                            rule.Apply(null, db, serverInfo, null, true, false,
                                        new SeparatePageInfo { 
                                            PageIndex = pageIndex,
                                            PdfFileName = PreviewProcessedFileName
                                        }, 
                                        documentDirectories, document);
                        }
                        // Counts disabled rules too, so the rule number in an error message
                        // matches the rule's position in the list.
                        ruleIndex++;
                    }
                    // Stores a snapshot, because the next page replaces document.FieldValues.
                    pagesFieldValues.Add(document.FieldValues.DeepCopy());
                }
            }
            catch (Exception ex)
            {
                // Partial results are dropped on failure. The error names the 1-based page and
                // rule, for example "Page 3, Rule 2, label: message", and keeps the original as
                // the inner exception.
                pagesFieldValues.Clear();
                throw new Exception($"Page {1 + pageIndex}, Rule {1 + ruleIndex}, {ruleLabel}: {ex.Message}", ex);
            }
            finally
            {
                // Puts the original values back on the document, whether the run finished, was
                // cancelled or failed.
                document.FieldValues = docFieldValues;
            }
        }
        #endregion Pages

        #region Navigation

        /// <summary>
        /// Loads the chosen test file. Old processed values are cleared first, and the file is
        /// reopened only if it differs, ignoring case, from the file already open.
        /// </summary>
        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearProcessedValues();
            lstFile.Update();
            if (null == lstFile.SelectedItem)
            {
                return;
            }
            string fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
            grpDocument.Text = $"Document {1 + lstFile.SelectedIndex} / {lstFile.Properties.Items.Count}";
            if (0 != string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
            {
                // Saves the chosen file in the workflow's test folder settings. The open call
                // below reads the path back from there.
                m_AppSettings.TestFolder(m_WorkflowId).File = fileName;
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > (1 + lstFile.SelectedIndex);
                btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;
                try
                {
                    // The processed file from the previous document is closed and deleted, so
                    // SetPage shows the new original instead of stale output.
                    m_ProcessedBrowser.Close();
                    Utilities.DeleteFile(m_ProcessedFileName);
                    m_Browser.OpenFile(m_AppSettings.TestFolder(m_WorkflowId).File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    if (ex is InvalidPasswordException)
                    {
                        // A password failure gets extra text telling the user where PDF passwords
                        // are entered.
                        msg += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    }
                    XtraMessageBox.Show(this, msg, Text);
                }
                // This runs even when opening failed, so the page display is refreshed either way.
                SetPage(0);
            }
        }

        /// <summary>
        /// DialogResult is set to None first, so a validation or save error leaves the dialog open.
        /// OK is set only after validation, saving and the field copy have all succeeded.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                m_Fields.AllFields = m_SetupFields.AllFields;
                DialogResult = DialogResult.OK;
                m_Changed = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Each combo box is compared by index with a mode enum value, so the order of the combo
        /// items must match the order of the enum. When a field-based mode has no field chosen, the
        /// method focuses that list and throws, and btnOK_Click shows the message.
        /// </summary>
        private void CheckSettings()
        {
            if ((int)SeparateDocumentSettings.SeparateMode.IfField == lstSeparator1.SelectedIndex)
            {
                if (-1 == lstSeparatorField1.SelectedIndex)
                {
                    lstSeparatorField1.Focus();
                    throw new Exception("Please select a field.");
                }
            }
            if ((int)SeparateDocumentSettings.SeparateMode.IfField == lstSeparator2.SelectedIndex)
            {
                if (-1 == lstSeparatorField2.SelectedIndex)
                {
                    lstSeparatorField2.Focus();
                    throw new Exception("Please select a field.");
                }
            }
            if ((int)SeparateDocumentSettings.DeleteMode.IfField == lstDeletePage.SelectedIndex)
            {
                if (-1 == lstDeletePageField.SelectedIndex)
                {
                    lstDeletePageField.Focus();
                    throw new Exception("Please select a field.");
                }
            }
        }

        private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the button at index 1 of the file list opens the go-to dialog.
            if (1 == e.Button.Index)
            {
                GotoDocument();
            }
        }

        /// <summary>
        /// Opens the document go-to dialog with the current file name relative to the first test
        /// directory. It finds the matching list item by comparing full paths without regard to
        /// case. Selecting the item raises SelectedIndexChanged, which loads the file. If nothing
        /// matches, the selection stays the same.
        /// </summary>
        private void GotoDocument()
        {
            if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
            {
                using (DocumentGoToDialog dlg = new DocumentGoToDialog(m_AppSettings, m_AppSettings.TestFolder(m_WorkflowId).Directories[0],
                    ((NumberedFileName)lstFile.SelectedItem).FileName))
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        foreach (NumberedFileName numberedFileName in lstFile.Properties.Items)
                        {
                            if (0 == string.Compare(
                                System.IO.Path.Combine(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], dlg.FileName),
                                numberedFileName.FullFileName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                lstFile.SelectedItem = numberedFileName;
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion Navigation

        #region Test

        private void btnTest_Click(object sender, EventArgs e)
        {
            // While auto-test is on, the button caption shows the auto-test caption, and clicking
            // it turns auto-test off instead of testing.
            if (chkAutoTest.Checked)
            {
                chkAutoTest.Checked = false;
            }
            else
            {
                Test();
            }
        }

        private void chkAutoTest_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button's normal caption is kept in its Tag and put back when auto-test is turned
            // off.
            btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
            AutoTest();
        }

        /// <summary>
        /// Tests after a delay, and only while auto-test is on. Stopping and restarting the timer
        /// drops any run still waiting, so only the last request in a burst runs. A delay of 0 or
        /// less becomes 1 ms, because a Windows Forms timer interval must be at least 1.
        /// </summary>
        private void AutoTest(int delayMilliseconds = 0)
        {
            if (chkAutoTest.Checked)
            {
                timerAutoTest.Stop();
                timerAutoTest.Interval = 0 >= delayMilliseconds ? 1 : delayMilliseconds;
                timerAutoTest.Start();
            }
        }

        private void timerAutoTest_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each request causes exactly one test.
            timerAutoTest.Stop();
            Test();
        }

        private void Test()
        {
            Test(ExtractRules);
        }

        /// <summary>
        /// Applies the rules to the shown page, fills the processed column for every field, and
        /// works out whether this page would start a document, be deleted, or be rotated.
        /// </summary>
        private void Test(IExtractRule[] rules)
        {
            if (-1 == m_PageIndex)
            {
                XtraMessageBox.Show(this, "Please open a document and try again.", m_Caption);
                return;
            }
            using (new WaitCursor(this))
            {
                try
                {
                    btnTest.Enabled = false;
                    txtIsSeparator.Text = string.Empty;
                    txtIsDeletePage.Text = string.Empty;
                    txtRotation.Text = string.Empty;

                    ClearProcessedValues();
                    // The page's physical size is taken from the viewer. The resulting document's
                    // FieldValues feed every decision below.
                    WfDocument document = ApplyRules(new SeparatePageInfo {PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm}, rules, true);
                    m_ProcessedBrowser.OpenFile(m_ProcessedFileName);
                    // Redisplays the page from the processed file just opened. Passing false stops
                    // the refresh from scheduling another auto-test and looping.
                    SetPage(m_PageIndex, false);
                    for (int fieldIndex = 0; fieldIndex < m_SetupFields.AllFields.Length; fieldIndex++)
                    {
                        var fieldId = m_SetupFields.AllFields[fieldIndex].Id;
                        var fieldValue = document.FieldValues.GetValue(fieldId);
                        // Row n of lstValues must belong to field n of AllFields, because the
                        // values are written by position.
                        lstValues.Nodes[fieldIndex][colProcessedValue] = fieldValue.Value.Text("\r\n", string.Empty, "→", true);
                        lstValues.Nodes[fieldIndex][colProcessed] = fieldValue.Value;
                        ShowProcessedSelection(false);
                    }
                    lstValues.MakeNodeVisible(lstValues.FocusedNode);
                    bool isSeparator = false;
                    switch (lstSeparator1.SelectedIndex)
                    {
                        case (int)SeparateDocumentSettings.SeparateMode.EveryNPage:
                            {
                                // Uses the 0-based index. With N = 3, indexes 0, 3 and 6 (pages 1,
                                // 4 and 7) start new documents.
                                isSeparator = 0 == m_PageIndex % txtSeparatePageCount1.Value;
                                break;
                            }
                        case (int)SeparateDocumentSettings.SeparateMode.IfField:
                            {
                                var value = document.FieldValues.GetValue(SeparateConditionFieldId1).Value.Text(" ", string.Empty, " ", true);
                                // An empty value never starts a document, whatever the condition.
                                if (!string.IsNullOrEmpty(value))
                                {
                                    switch (SeparateCondition1)
                                    {
                                        case SeparateDocumentSettings.ApplySeparateCondition.NotEmpty:
                                        {
                                            isSeparator = true;
                                            break;
                                        }
                                        case SeparateDocumentSettings.ApplySeparateCondition.Changes:
                                        {
                                            // The first page has nothing before it, so any
                                            // non-empty value counts as a change.
                                            if (0 >= m_PageIndex)
                                            {
                                                isSeparator = true;
                                                break;
                                            }
                                            // Walks backwards, re-running the rules on each
                                            // earlier page, until a page has a non-empty value.
                                            // That page decides the result: the same text,
                                            // ignoring case, means no separator, and different
                                            // text means a separator. For example, page 5 with
                                            // "A", page 4 empty and page 3 with "B" makes page 5 a
                                            // separator. If no earlier page has a value, the
                                            // result stays No.
                                            for (int testPageIndex = m_PageIndex; 0 <= --testPageIndex;)
                                            {
                                                var testValue = ApplyRules(new SeparatePageInfo
                                                    {
                                                        PageIndex = testPageIndex,
                                                        PageSizeCm = m_Browser.PageSizeCm(testPageIndex)
                                                    }, rules, false).FieldValues.GetValue(SeparateConditionFieldId1).Value.Text(" ", string.Empty, " ", true);
                                                if (!string.IsNullOrEmpty(testValue))
                                                {
                                                    if (0 == string.Compare(testValue, value, StringComparison.CurrentCultureIgnoreCase))
                                                    {
                                                        break; 
                                                    }
                                                    isSeparator = true;
                                                    break; 
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    // The second condition is checked only when the first did not fire, so the
                    // page is a separator if either condition holds.
                    if (!isSeparator)
                    {
                        switch (lstSeparator2.SelectedIndex)
                        {
                            case (int)SeparateDocumentSettings.SeparateMode.EveryNPage:
                            {
                                isSeparator = 0 == m_PageIndex % txtSeparatePageCount2.Value;
                                break;
                            }
                            case (int)SeparateDocumentSettings.SeparateMode.IfField:
                            {
                                var value = document.FieldValues.GetValue(SeparateConditionFieldId2).Value.Text(" ", string.Empty, " ", true);
                                if (!string.IsNullOrEmpty(value))
                                {
                                    switch (SeparateCondition2)
                                    {
                                        case SeparateDocumentSettings.ApplySeparateCondition.NotEmpty:
                                        {
                                            isSeparator = true;
                                            break;
                                        }
                                        case SeparateDocumentSettings.ApplySeparateCondition.Changes:
                                        {
                                            if (0 >= m_PageIndex)
                                            {
                                                isSeparator = true;
                                                break;
                                            }
                                            for (int testPageIndex = m_PageIndex; 0 <= --testPageIndex;)
                                            {
                                                var testValue = ApplyRules(new SeparatePageInfo
                                                    {
                                                        PageIndex = testPageIndex,
                                                        PageSizeCm = m_Browser.PageSizeCm(testPageIndex)
                                                    }, rules, false).FieldValues.GetValue(SeparateConditionFieldId2).Value.Text(" ", string.Empty, " ", true);
                                                if (!string.IsNullOrEmpty(testValue))
                                                {
                                                    if (0 == string.Compare(testValue, value, StringComparison.CurrentCultureIgnoreCase))
                                                    {
                                                        break;
                                                    }
                                                    isSeparator = true;
                                                    break;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                    txtIsSeparator.Text = isSeparator ? "Yes" : "No";

                    bool isDeletePage = false;
                    switch (lstDeletePage.SelectedIndex)
                    {
                        // In this mode, separator pages are deleted, as the Separator delete mode
                        // implies.
                        case (int)SeparateDocumentSettings.DeleteMode.Separator:
                            {
                                isDeletePage = isSeparator;
                                break;
                            }
                        case (int)SeparateDocumentSettings.DeleteMode.IfField:
                            {
                                var value = document.FieldValues.GetValue(DeletePageConditionFieldId).Value.Text(" ", string.Empty, " ", true);
                                // Unlike the separator checks, an empty value counts here, because
                                // the Empty condition deletes exactly those pages.
                                switch (DeletePageCondition)
                                {
                                    case SeparateDocumentSettings.ApplyDeleteCondition.NotEmpty:
                                    {
                                        isDeletePage = !string.IsNullOrEmpty(value);
                                        break;
                                    }
                                    case SeparateDocumentSettings.ApplyDeleteCondition.Empty:
                                    {
                                        isDeletePage = string.IsNullOrEmpty(value);
                                        break;
                                    }
                                }
                                break;
                            }
                    }
                    txtIsDeletePage.Text = isDeletePage ? "Yes" : "No";

                    string rotation = string.Empty;
                    // An empty Guid means no rotation field is set up, so the rotation box stays
                    // blank.
                    if (!Guid.Empty.Equals(RotatePageFieldId))
                    {
                        // Maps the reading direction found in the field's source to the rotation
                        // shown. Any other orientation leaves the box blank.
                        switch (document.FieldValues.GetValue(RotatePageFieldId).Value.SourceInfo(null).Orientation)
                        {
                            case EvlaNia.Controls.Orientation.LeftToRight:
                                {
                                    rotation = "Correct";
                                    break;
                                }
                            case EvlaNia.Controls.Orientation.RightToLeft:
                                {
                                    rotation = "180°";
                                    break;
                                }
                            case EvlaNia.Controls.Orientation.BottomToTop:
                                {
                                    rotation = "90° left";
                                    break;
                                }
                            case EvlaNia.Controls.Orientation.TopToBottom:
                                {
                                    rotation = "90° right";
                                    break;
                                }
                        }
                    }
                    txtRotation.Text = rotation;
                }
                catch (Exception ex)
                {
                    // Errors are shown rather than rethrown. The finally block always re-enables
                    // the Test button, because it was disabled at the start.
                    RalritorMessageBox.Show(ex, Text);
                }
                finally
                {
                    btnTest.Enabled = true;
                }
            }
        }
        #endregion Test
    }
}
