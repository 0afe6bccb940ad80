/*
 * Handles the events of the barcode extraction setup dialog: browsing a test folder, moving
 * through its documents and pages, choosing how the image area is selected, and running the
 * configured rule on the shown page to preview its results. Choosing a folder fills the file list.
 * Selecting a file opens it in m_Browser and resolves the first page from the page expression.
 * SetPage renders that page into imgPage and queues an auto test. Test builds a temporary workflow
 * document, applies a freshly saved rule to the current page only, shows the produced PDF through
 * m_TestBrowser and lists each extracted line with its barcode type. OK validates the controls and
 * then saves them into m_Settings.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using DevExpress.Docs;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;

using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    public partial class ExtractRuleExtractBarcodeSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        #region User

        /// <summary>
        /// Escape is caught here, before child controls see it. While imgPage holds mouse capture,
        /// for example during a drag, the first Escape only releases the capture and a second one
        /// closes the dialog. Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (imgPage.Capture)
                {
                    imgPage.Capture = false;
                }
                else
                {
                    Close();
                }
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Passes Ctrl and Shift presses to the image control so it can change its mouse behaviour
        /// while they are held; the KeyUp handler releases them. All other keys are ignored here.
        /// </summary>
        private void ExtractRuleExtractBarcodeSetupDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                imgPage.CtrlDown();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                imgPage.ShiftDown();
            }
        }

        /// <summary>
        /// Mirrors KeyDown; if a release never arrives, imgPage keeps the modifier state it last
        /// received.
        /// </summary>
        private void ExtractRuleExtractBarcodeSetupDialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                imgPage.CtrlUp();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                imgPage.ShiftUp();
            }
        }

        /// <summary>
        /// Runs whenever the drawn rectangle changes. It is ignored while imgPage is disabled,
        /// which Test sets while it runs, so re-rendering the page during a test does not queue
        /// another test.
        /// </summary>
        private void imgPage_RectangleChanged(object sender, EventArgs e)
        {
            if (imgPage.Enabled)
            {
                // If the control has switched itself to lasso selection, clicking the lasso bar
                // button brings the toolbar, the alignment button and the tool type in line with
                // it. Other mismatches are left as they are.
                if (SelectionType != imgPage.SelectionTyp)
                {
                    if (EvlaNia.Controls.SelectionType.Lasso == imgPage.SelectionTyp)
                    {
                        btnSelectionTypeLasso.PerformClick();
                    }
                }
                // The rectangle is cached in centimetres. The test is queued 500 ms out, so a
                // burst of changes during a drag leads to a single test after the drag settles.
                m_SelectionCm = imgPage.SelectionCm;
                AutoTest(500);
            }
        }

        private void btnDirectory_Click(object sender, EventArgs e)
        {
            // Browsing starts from the most recently used directory, which is the first entry of
            // the list.
            SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
        }

        /// <summary>
        /// Null or empty input, such as a cancelled browse, leaves the dialog untouched. Otherwise
        /// the caption, the MRU list and the file list are refreshed and one file is picked: the
        /// one remembered in m_TestFolder.File if it is still listed (compared case-insensitively),
        /// else the first file directly in the folder, else the first entry. Setting the selection
        /// fires lstFile_SelectedIndexChanged, which opens the file.
        /// </summary>
        private void SelectDirectory(string directory)
        {
            if (!String.IsNullOrEmpty(directory))
            {
                Text = String.Format(String.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
                // Mru.Refresh returns the updated list, which is stored back. The chosen directory
                // then becomes the first entry, the one that browsing, GotoDocument and Test read.
                m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
                // Repaints the new caption before the file listing, which may be slow.
                Update();
                lstFile.Properties.Items.Clear();
                bool empty = true;
                if (Directory.Exists(directory))
                {
                    // The prefix length directory.Length + 1 makes the listed names relative to
                    // the folder. For example, "C:\in\a\b.pdf" under "C:\in" becomes "a\b.pdf".
                    // That is why a name with no backslash counts as lying directly in the folder.
                    Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
                    if (0 < lstFile.Properties.Items.Count)
                    {
                        NumberedFileName target = null;
                        int first_file_not_in_directory = -1;
                        string ini_file = m_TestFolder.File;
                        empty = false;
                        // Clearing the selection first makes the later assignment register as a
                        // change even when it lands on the same index as before, so the file is
                        // reopened.
                        lstFile.SelectedIndex = -1;
                        for (int pos = 0; pos < lstFile.Properties.Items.Count; ++pos)
                        {
                            NumberedFileName file = (NumberedFileName)lstFile.Properties.Items[pos];
                            if (String.Compare(file.FullFileName, ini_file, true) == 0)
                            {
                                target = file;
                                break;
                            }
                            else if (-1 == file.FileName.IndexOf('\\') && -1 == first_file_not_in_directory)
                            {
                                first_file_not_in_directory = pos;
                            }
                        }
                        if (null == target)
                        {
                            lstFile.SelectedIndex = (0 <= first_file_not_in_directory) ? first_file_not_in_directory : 0;
                        }
                        else
                        {
                            lstFile.SelectedItem = target;
                        }
                    }
                }
                // An empty or missing folder resets everything that depends on a document: the
                // remembered file, the navigation buttons, the group caption, the page view and
                // the open browser.
                if (empty)
                {
                    m_TestFolder.File = String.Empty;
                    lstFile.SelectedIndex = -1;
                    btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
                    grpDocument.Text = "Document";
                    ClearPage();
                    m_Browser.Close();
                }
            }
        }

        private void btnDocumentFirst_Click(object sender, EventArgs e)
        {
            SetDocument(0);
        }

        private void btnDocumentPrevious_Click(object sender, EventArgs e)
        {
            SetDocument(lstFile.SelectedIndex - 1);
        }

        private void btnDocumentNext_Click(object sender, EventArgs e)
        {
            SetDocument(lstFile.SelectedIndex + 1);
        }

        private void btnDocumentLast_Click(object sender, EventArgs e)
        {
            SetDocument(lstFile.Properties.Items.Count - 1);
        }

        private void btnDocumentGoTo_Click(object sender, EventArgs e)
        {
            GotoDocument();
        }

        /// <summary>
        /// Out-of-range indexes are ignored, so Previous on the first document and Next on the last
        /// do nothing. A valid index opens the document through the selection-changed handler.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
            {
                lstFile.SelectedIndex = documentIndex;
            }
        }

        /// <summary>
        /// A page index of -1 means no page is shown. ValidSnippet rejects a test in that state,
        /// and SetPage treats any real index as a change.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex = -1;
            btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
            grpPage.Text = "Page";
            imgPage.ClearPage();
            lstValues.Nodes.Clear();
        }

        /// <summary>
        /// Does nothing when the page is already shown, unless force is set; paste uses force so
        /// the same page is redrawn with the pasted settings. The request is clamped into range: 7
        /// on a 5-page document becomes index 4, and -1 becomes 0. The index is compared again
        /// after clamping, because clamping may land on the page already shown, in which case only
        /// the result list is cleared.
        /// </summary>
        private void SetPage(int pageIndex, bool force = false)
        {
            if ((m_PageIndex != pageIndex) || force)
            {
                if (0 == m_Browser.PageCount)
                {
                    ClearPage();
                }
                else
                {
                    lstValues.Nodes.Clear();
                    pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
                    if ((m_PageIndex != pageIndex) || force)
                    {
                        m_PageIndex = pageIndex;
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = (0 < m_PageIndex);
                        // Next and Last stay enabled only when a later page exists. For example,
                        // index 3 of 5 pages enables them and index 4 does not.
                        btnPageNext.Enabled = btnPageLast.Enabled = (m_Browser.PageCount > (m_PageIndex + 1));
                        btnPageGoTo.Enabled = (1 < m_Browser.PageCount);
                        grpPage.Text = String.Format("Page {0} / {1}", (1 + m_PageIndex), m_Browser.PageCount);
                        grpPage.Update();
                        imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
                        // The image size is read back after rendering so that Test can pass it
                        // along with the page information.
                        m_ImageSizeCm = imgPage.ImageSizeCm;
                    }
                }
                // Any request that passed the first check queues an auto test, even when clamping
                // left the same page on screen.
                AutoTest(500);
            }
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
            // The Go To dialog works with 1-based numbers while m_PageIndex is 0-based, hence the
            // +1 going in and the -1 coming out. SetPage clamps whatever number the user enters.
            using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = (1 + m_PageIndex) })
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    SetPage(dialog.PageNumber - 1);
                }
            }
        }

        #endregion

        #region Type and Alignment

        /// <summary>
        /// Lasso selection lets the user draw a rectangle, so the image tool switches to setup
        /// selection. The page, top and bottom options need no drawing and put the tool on zoom
        /// instead. The Down check reads the button state that SetSelectionType has just set.
        /// </summary>
        private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeLasso.Down)
            {
                imgPage.ToolType = EvlaNia.Controls.ToolType.SelectSetup;
            }
        }

        private void btnSelectionTypePage_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypePage.Down)
            {
                imgPage.ToolType = EvlaNia.Controls.ToolType.Zoom;
            }
        }

        private void btnSelectionTypeTop_ItemCLick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeTop.Down)
            {
                imgPage.ToolType = EvlaNia.Controls.ToolType.Zoom;
            }
        }

        private void btnSelectionTypeBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeBottom.Down)
            {
                imgPage.ToolType = EvlaNia.Controls.ToolType.Zoom;
            }
        }        

        /// <summary>
        /// Works as a radio group. The dropdown takes the chosen item's glyph and caption, only
        /// that item stays pressed, and alignment is enabled only for lasso. The item's Tag holds
        /// the integer value of the selection type, which is converted and passed to imgPage.
        /// </summary>
        private void SetSelectionType(BarButtonItem option)
        {
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;
            btnLassoAlignment.Enabled = (option == btnSelectionTypeLasso);
            foreach (BarButtonItem button in new BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            {
                button.Down = (option == button);
            }
            imgPage.SelectionTyp = (EvlaNia.Controls.SelectionType)Convert.ToInt32(option.Tag);
        }

        //
        // Align
        //
        
        private void btnLassoTopLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAlignment(e.Item as BarButtonItem);
        }

        private void btnLassoTopRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAlignment(e.Item as BarButtonItem);
        }

        private void btnLassoBottomLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAlignment(e.Item as BarButtonItem);
        }

        private void btnLassoBottomRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAlignment(e.Item as BarButtonItem);
        }

        /// <summary>
        /// Uses the same radio pattern for the four lasso corners: the chosen corner stays pressed,
        /// and its caption is shown under the word "Align" on a second line.
        /// </summary>
        private void SetAlignment(BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            btnLassoAlignment.Text = "Align\r\n" + option.Caption;
            foreach (BarButtonItem button in new BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            {
                button.Down = (option == button);
            }
        }
        #endregion

        #region OK/Cancel
        /// <summary>
        /// Runs on every selection change, including those made in code by SelectDirectory,
        /// SetDocument and GotoDocument. A null selection, as after the list is cleared, is
        /// ignored.
        /// </summary>
        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstFile.Update();
            if (null == lstFile.SelectedItem)
            {
                return;
            }

            string file = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
            grpDocument.Text = String.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
            // Reselecting the file that is already open in m_Browser only refreshes the group
            // caption. The remembered file, the buttons and the open document change only for a
            // different file.
            if (0 != String.Compare(file, m_Browser.FileName, true))
            {
                m_TestFolder.File = file;
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = (0 < lstFile.SelectedIndex);
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = (lstFile.Properties.Items.Count > (lstFile.SelectedIndex + 1));
                btnDocumentGoTo.Enabled = (1 < lstFile.Properties.Items.Count);
                // An open failure is shown but not rethrown, so the dialog stays usable. For a PDF
                // with a wrong or missing password, the message also says where the password must
                // be entered.
                try
                {
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    if (ex is PdfLib.Exceptions.InvalidPasswordException)
                    {
                        error += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    }
                    XtraMessageBox.Show(this, error, Text); 
                }
                // Resetting the page index makes SetPage treat the resolved page as new. The page
                // is then rendered from the new document even when it has the same index as the
                // page shown before.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        /// <summary>
        /// DialogResult is reset first so that a failed check keeps the form open. It becomes OK
        /// only after both validation and saving succeed; otherwise the exception message is shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        /// <summary>
        /// Each check moves focus to the control that needs fixing before it throws. A field must
        /// be chosen, a non-blank page expression must parse, and lasso selection needs a valid
        /// rectangle.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be set.");
            }

            if (!String.IsNullOrEmpty(txtPages.Text.Trim()))
            {
                // Focus is set before validation so that a parse error leaves the cursor in the
                // page box.
                txtPages.Focus();
                // the result will not be used, the conversion is performed
                // for validation.
                NumberList.Validate(txtPages.Text.Trim());
            }

            if (EvlaNia.Controls.SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid(false))
            {
                imgPage.Focus();
                throw new Exception(@"Please draw a rectangle around the image part to be processed.");
            }
        }
        #endregion

        #region Help

        /// <summary>
        /// Button index 1 of the file combo is the go-to button; other buttons are ignored here.
        /// </summary>
        private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                GotoDocument();
            }
        }

        /// <summary>
        /// Runs only when the list is non-empty and has a selection, because the dialog is seeded
        /// with the current relative file name. The returned name is joined to the first MRU
        /// directory and matched case-insensitively against the listed full names. A name with no
        /// match leaves the selection as it is.
        /// </summary>
        private void GotoDocument()
        {
            if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
            {
                using (DocumentGoToDialog dialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        foreach (NumberedFileName file in lstFile.Properties.Items)
                        {
                            if (0 == String.Compare(Path.Combine(m_TestFolder.Directories[0], dialog.FileName), file.FullFileName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                lstFile.SelectedItem = file;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // While auto test is on, the test button switches auto test off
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
            // Toggle button text
            // - show auto test when chkAutoTest is checked, 
            // - restore prior button text when chkAutoTest is not checked
            btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
            // When the box is checked, this queues a test right away; when it is unchecked,
            // AutoTest does nothing.
            AutoTest(0);
        }

        /// <summary>
        /// Restarting the timer debounces the tests: each call pushes the next test out by the
        /// delay. For example, five rectangle changes 100 ms apart give one test 500 ms after the
        /// last change. A delay of 0 or less becomes 1 ms, so the test still runs after the current
        /// event handler returns rather than inside it. Nothing happens while auto test is off.
        /// </summary>
        private void AutoTest(int delayMilliseconds = 0)
        {
            if (chkAutoTest.Checked)
            {
                timerAutoTest.Stop();
                timerAutoTest.Interval = (0 < delayMilliseconds) ? delayMilliseconds : 1;   // force to continue execution
                timerAutoTest.Start();
            }
        }

        private void timerAutoTest_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each queued request runs Test exactly once.
            timerAutoTest.Stop();
            Test();
        }

        /// <summary>
        /// All failures end in a message box, except a failed snippet check during auto test, which
        /// returns quietly. A missing page or a half-drawn rectangle therefore does not raise
        /// errors while the user is still working.
        /// </summary>
        private void Test()
        {
            try
            {
                // Data tests
                try
                {
                    ValidSnippet();
                }
                catch
                {
                    if (chkAutoTest.Checked)
                    {
                        return;
                    }
                    throw;
                }
                // The test button and the image are disabled for the run; a disabled imgPage makes
                // RectangleChanged ignore the re-render below. The finally block enables both
                // again even when the rule throws.
                using (new WaitCursor(this))
                {
                    try
                    {
                        btnTest.Enabled = false;
                        imgPage.Enabled = false;
                        Update();
                        var document = new WfDocument(DateTime.Now)
                        {
                            WorkflowDefinition = new WorkflowDefinition { Fields = m_Fields },
                            JpegQuality = m_JpegQuality
                        };
                        // The test browser is closed before the temporary directory is deleted,
                        // because its open file may lie inside it. Each run then gets a fresh
                        // subfolder named after the document's timestamp.
                        m_TestBrowser.Close();
                        Utilities.DeleteDirectory(m_TempDirectory);
                        string tempDirectory = Path.Combine(m_TempDirectory, document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
                        Utilities.CreateDirectory(tempDirectory);
                        // The subdirectory is the open file's folder relative to the test root.
                        // For example, the root "C:\in" and the file "C:\in\a\b.pdf" give "a".
                        // This relies on the file lying under the first MRU directory.
                        string directory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                        string subDirectory = Path.GetDirectoryName(m_Browser.FileName);
                        subDirectory = subDirectory.Substring(directory.Length).Trim(new char[] { '\\' });
                        string pdfTempFile = m_Browser.PdfTempFile(tempDirectory, true);
                        document.SetDiskDocument(directory,
                                                 subDirectory,
                                                 Path.GetFileName(m_Browser.FileName),
                                                 pdfTempFile);
                        // The rule is built from the current dialog settings and then limited to
                        // the first workflow field and the current page, written 1-based. Barcode
                        // information is saved so that each result can show its type.
                        ExtractRuleExtractBarcode rule = new ExtractRuleExtractBarcode();
                        Save(rule);
                        rule.FieldId = document.WorkflowDefinition.Fields[0].Id;
                        rule.PageList = Convert.ToString(m_PageIndex + 1);
                        rule.SaveBarcodeInformation = true;
                        rule.BrowseFileName = m_Browser.FileName;
                        using (DbManager dbManager = new DbManager(m_AppSettings.ModuleLabel))
                        {
                            rule.Apply(null,
                                       dbManager,
                                       m_ServerInfo,
                                       null,
                                       true,
                                       m_Extract,
                                       new SeparatePageInfo
                                       {
                                           PageIndex = m_PageIndex,
                                           PageSizeCm = imgPage.ImageSizeCm
                                       },
                                       new DocumentDirectories(Path.GetDirectoryName(pdfTempFile),
                                                               tempDirectory,
                                                               ""),
                                       document);
                        }
                        // Shows the PDF that the rule produced instead of the source document, so
                        // the user sees the page as the rule processed it. The image size is
                        // refreshed from that PDF.
                        m_TestBrowser.OpenFile(pdfTempFile);
                        imgPage.SetPage(m_TestBrowser, m_PageIndex, ImageSelection, 0, 300);
                        m_ImageSizeCm = imgPage.ImageSizeCm;
                        FieldValue fieldValue = document.FieldValues.GetValue(rule.FieldId);
                        lstValues.Nodes.Clear();
                        // Adds one row per extracted line with its text, the Line object used by
                        // the overlay and the value dialog, and the barcode type at the same
                        // index. ShowProcessedSelection then highlights the focused row on the
                        // page.
                        for (int index = 0; index < fieldValue.Value.Lines.Count; ++index)
                        {
                            TreeListNode node = lstValues.AppendNode(new object[] { }, -1);
                            node[colProcessedValue] = fieldValue.Value.Lines[index].Text("", "→", true);
                            node[colProcessed] = fieldValue.Value.Lines[index];
                            node[colType] = rule.BarcodeInformation.Types[index];
                        }
                        ShowProcessedSelection();
                    }
                    finally
                    {
                        btnTest.Enabled = true;
                        imgPage.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        /// <summary>
        /// Checks only what a test needs: a shown page and, for lasso selection, a valid rectangle.
        /// Unlike CheckSettings it does not require a field, because the test writes to the first
        /// workflow field.
        /// </summary>
        private void ValidSnippet()
        {
            if (m_PageIndex < 0)
            {
                throw new Exception("No page is currently selected.");
            }
            if (EvlaNia.Controls.SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid(false))
            {
                throw new Exception(@"Please draw a rectangle around the image part to be processed.");
            }
        }
        #endregion

        #region Copy/Paste

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds a barcode rule that can be read back.
            mnuPaste.Enabled = !(null == ClipBoard.FromClipboard<ExtractRuleExtractBarcode>());
        }

        /// <summary>
        /// Works on a deep copy, so m_Settings stays unchanged until OK; Save fills the copy from
        /// the current controls. Any failure while saving or copying gives the same generic
        /// message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleExtractBarcode settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        /// <summary>
        /// After the pasted settings are displayed, the page is forced to redraw so that the
        /// selection shown matches them.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleExtractBarcode settings = ClipBoard.FromClipboard<ExtractRuleExtractBarcode>();
            if (null != settings)
            {
                Display(settings);
                SetPage(m_PageIndex, true);
            }
        }

        #endregion

        #region Drop Down

        /// <summary>
        /// The popup is hidden and the form repainted before the folder is listed. Each MRU entry
        /// holds tab-separated text, and the directory is the second part. With no selection, the
        /// null-conditional chain yields null, which SelectDirectory ignores.
        /// </summary>
        private void lstMru_MouseClick(object sender, MouseEventArgs e)
        {
            lstMruContainer.HidePopup();
            Update();
            SelectDirectory((lstMru.SelectedItem as string)?.Split(new char[] { '\t' })[1]);
        }

        #endregion

        #region Pages
        /// <summary>
        /// Each edit restarts a timer, so the page is resolved only after typing pauses. While the
        /// pages panel is hidden, the timer stays stopped.
        /// </summary>
        private void txtPages_EditValueChanged(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            if (panelPages.Visible)
            {
                timerPageChanged.Start();
            }
        }

        private void timerPageChanged_Tick(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            SetRulePage();
        }

        /// <summary>
        /// Shows the first page that the expression selects, evaluated against the current
        /// document's page count. Any exception from parsing or evaluating falls back to index 0.
        /// </summary>
        private void SetRulePage()
        {
            try
            {
                SetPage(NumberList.Evaluate(NumberList.Normalize(txtPages.Text), m_Browser.PageCount)[0]);
            }
            catch
            {
                SetPage(0);
            }
        }
        #endregion

        #region Rules

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The condition's edit button is enabled for every entry except the first.
            lstCondition.Properties.Buttons[1].Enabled = (0 != lstCondition.SelectedIndex);
        }

        private void lstCondition_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button 1 opens the condition editor. It receives the text of the selected entry
            // after the fixed "If field value " prefix. The dialog result is not checked here.
            if (1 == e.Button.Index)
            {
                using (ApplyConditionSetupDialog dialog = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring("If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
                {
                    dialog.ShowDialog();
                }
            }
        }

        private void btnAdvancedBarcode_Click(object sender, EventArgs e)
        {
            // Both advanced dialogs receive the same m_AdvancedSettings object; the result of
            // ShowDialog is not checked.
            using (AdvancedBarcodeSetupDialog dialog = new AdvancedBarcodeSetupDialog(m_AppSettings, m_AdvancedSettings, m_ServerInfo, m_SetupStart, m_Fields))
            {
                dialog.ShowDialog();
            }
        }

        private void btnAdvancedImage_Click(object sender, EventArgs e)
        {
            using (AdvancedImageProcessingSetupDialog dialog = new AdvancedImageProcessingSetupDialog(m_AppSettings, m_AdvancedSettings, m_ServerInfo, m_SetupStart, m_Fields))
            {
                dialog.ShowDialog();
            }
        }
        #endregion

        #region Results
        private void lstValues_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column == colShowProcessed)
            {
                // Rows with empty text get a plain label instead of the show button in this
                // column, because they have nothing to open.
                e.RepositoryItem = String.IsNullOrEmpty((string)e.Node[colProcessedValue]) ? lblNothing : btnShowProcessed;
            }
        }

        private void lstValues_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click that hits no row, for example on empty space, is ignored.
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            if (null != hitInfo.Node)
            {
                ShowProcessedValues();
            }
        }

        private void btnShowProcessed_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowProcessedValues();
        }

        /// <summary>
        /// Acts on the focused row and opens nothing when its text is empty. The row's Line is
        /// wrapped in a Block for the value dialog.
        /// </summary>
        private void ShowProcessedValues()
        {
            TreeListNode node = lstValues.FocusedNode;
            if (!String.IsNullOrEmpty((string)node[colProcessedValue]))
            {
                using (ProcessedValueDialog dialog = new ProcessedValueDialog(m_AppSettings, m_TempDirectory, "", new Block(node[colProcessed] as Line), false))
                {
                    dialog.ShowDialog();
                }
            }
        }

        private void lstValues_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            ShowProcessedSelection();
        }

        /// <summary>
        /// Highlights on the page the word groups of the focused line that fall on the current
        /// page. A row without a Line clears the highlight; with no focused row, the highlight is
        /// left as it is.
        /// </summary>
        private void ShowProcessedSelection()
        {
            if (null != lstValues.FocusedNode)
            {
                Line line = lstValues.FocusedNode[colProcessed] as Line;
                if (null == line)
                {
                    imgPage.WordGroups = new WordGroup[] {};
                }
                else
                {
                    imgPage.WordGroups = line.PageWordGroups(m_PageIndex);
                }
            }
        }

        #endregion

        #region Help
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens in default browser.
            Process.Start(@"https://www.dorrenia.com/metaserver/help/extract/120-110");
        }
        #endregion
    }
}
