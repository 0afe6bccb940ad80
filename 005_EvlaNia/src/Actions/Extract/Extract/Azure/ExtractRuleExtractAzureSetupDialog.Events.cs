/*
 * Handles the interactive events of the Azure extract rule setup dialog. These cover page and
 * document navigation over a test folder, choice of selection tool and lasso alignment, validation
 * before saving, and a test run that applies a temporary copy of the rule to the shown page.
 * m_PageIndex is the shared current page, with -1 meaning none, and it gates both validation and
 * testing. Page changes and many settings edits call AutoTest, which delays Test through
 * timerAutoTest while auto-test is checked. Test works in a timestamped temp folder, shows OCR
 * figures and the extracted Block, and then deletes that folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.PdfLib.Exceptions;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    public partial class ExtractRuleExtractAzureSetupDialog : XtraForm
    {
        /// <summary>
        /// Returns to the no-page state: -1 makes ValidSnippet reject tests, navigation is
        /// disabled, and the value Tag becomes an empty Block so RefreshText cannot show stale
        /// text.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex = -1;
            btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
            grpPage.Text = "Page";
            imgPage.ClearPage();
            txtResultOcr.Text = txtResultConfidence.Text = txtResultFontSizeLow.Text = txtResultFontSizeHigh.Text = txtValue.Text = string.Empty;
            txtValue.Tag = new Block();
        }

        /// <summary>
        /// Clamps pageIndex into range and redraws only when the index changes or force is set. For
        /// example, with 5 pages, SetPage(7) shows index 4, enables First and Previous, and
        /// disables Next and Last.
        /// </summary>
        private void SetPage(int pageIndex, bool force = false)
        {
            if (m_PageIndex != pageIndex || force)
            {
                // No pages means no file is open, or the open failed, so the dialog falls back to
                // the cleared state.
                if (m_Browser.PageCount == 0)
                {
                    ClearPage();
                }
                else
                {
                    txtResultOcr.Text = txtResultConfidence.Text = txtResultFontSizeLow.Text = txtResultFontSizeHigh.Text = txtValue.Text = string.Empty;
                    txtValue.Tag = new Block();
                    // Clamping turns -1 into 0 and PageCount into PageCount - 1. The second check
                    // below then skips the redraw when the clamped index equals the current one.
                    pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
                    if (m_PageIndex != pageIndex || force)
                    {
                        m_PageIndex = pageIndex;
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
                        btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
                        btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
                        grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                        // Repaints the caption at once, before the slower image render that
                        // follows.
                        grpPage.Update();
                        imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
                        // The cached size is refreshed after each render so later code sees the
                        // new page's dimensions.
                        m_ImageSizeCm = imgPage.ImageSizeCm;
                    }
                }
                // Restarts the 500 ms delay on every accepted change, so rapid paging tests only
                // the page the user stops on.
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
            // The dialog uses 1-based page numbers, and the result is converted back to the
            // 0-based index.
            using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = m_PageIndex + 1 })
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    SetPage(dialog.PageNumber - 1);
                }
            }
        }

        /// <summary>
        /// Lasso mode gives the viewer the rectangle-drawing tool. The page, top and bottom modes
        /// use the zoom tool.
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
        /// Makes the chosen item the only pressed one of the four and copies its glyph and caption
        /// onto the drop-down button. Alignment is enabled only for lasso. The item's Tag is
        /// converted with Convert.ToInt32 into the viewer's SelectionType, so each Tag must hold a
        /// numeric value.
        /// </summary>
        private void SetSelectionType(BarButtonItem option)
        {
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;
            btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;
            foreach (BarButtonItem item in new BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            {
                item.Down = option == item;
            }
            imgPage.SelectionTyp = (EvlaNia.Controls.SelectionType)Convert.ToInt32(option.Tag);
        }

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
        /// Works like radio buttons for the four lasso corners. The drop-down shows the chosen
        /// corner's glyph, with "Align" on a line above its caption.
        /// </summary>
        private void SetAlignment(BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            btnLassoAlignment.Text = "Align\r\n" + option.Caption;
            foreach (BarButtonItem item in new BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            {
                item.Down = option == item;
            }
        }

        /// <summary>
        /// Opens the newly selected test document unless it is already the browsed file, then
        /// resets to the rule's page.
        /// </summary>
        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the list before the open, which may be slow.
            lstFile.Update();
            if (null == lstFile.SelectedItem)
            {
                return;
            }
            string fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
            grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
            // The comparison ignores case, so the same path in different case does not reopen the
            // file.
            if (string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                m_TestFolder.File = fileName;
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1;
                btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;
                try
                {
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    if (ex is InvalidPasswordException)
                    {
                        message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    }
                    XtraMessageBox.Show(this, message, m_Caption);
                }
                // Even after a failed open the page is reset. Setting -1 makes SetRulePage redraw
                // even if the new page index equals the old one.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None keeps the form open if validation or saving throws. OK is set only after both
            // succeed.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, m_Caption);
            }
        }

        /// <summary>
        /// Checks the field, page list, resource and lasso rectangle in that order. The first
        /// failure focuses its control and throws a message for btnOK_Click to show.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be set.");
            }
            if (!string.IsNullOrEmpty(txtPages.Text.Trim()))
            {
                // Focus comes before Validate so the caret is already in the pages box if Validate
                // throws. A blank page list skips validation.
                txtPages.Focus();
                NumberList.Validate(txtPages.Text.Trim());
            }
            CheckNonEmptyResource();
            if (SelectionType == EvlaNia.Controls.SelectionType.Lasso && !imgPage.IsRectangleValid(false))
            {
                imgPage.Focus();
                throw new Exception("Please draw a rectangle around the image part to be processed.");
            }
        }

        private void CheckNonEmptyResource()
        {
            // A null selection and a resource whose Id is Guid.Empty both resolve to Guid.Empty
            // and are rejected.
            Guid resourceId = ((AzureResource)lstResource.SelectedItem)?.Id ?? Guid.Empty;
            if (Guid.Empty == resourceId)
            {
                lstResource.Focus();
                throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
            }
        }

        private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button index 1 is the list's second button, which opens the go-to dialog.
            if (1 == e.Button.Index)
            {
                GotoDocument();
            }
        }

        /// <summary>
        /// Asks for a file relative to the test folder's first directory and selects the matching
        /// item. The selection change raises lstFile_SelectedIndexChanged, which opens the file. If
        /// no item matches, nothing changes.
        /// </summary>
        private void GotoDocument()
        {
            if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
            {
                using (DocumentGoToDialog dialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        foreach (NumberedFileName item in lstFile.Properties.Items)
                        {
                            if (string.Compare(Path.Combine(m_TestFolder.Directories[0], dialog.FileName), item.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                lstFile.SelectedItem = item;
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // While auto-test is on, the Test button stops it by unchecking the option instead of
            // running a test.
            if (chkAutoTest.Checked)
            {
                chkAutoTest.Checked = false;
                return;
            }
            Test();
        }

        private void chkAutoTest_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Shows the checkbox caption while auto-test is on, and otherwise the caption stored
            // in the button's Tag.
            btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
            AutoTest();
        }

        /// <summary>
        /// Does nothing unless auto-test is checked. Restarting the timer discards a pending tick,
        /// so only the last change within the delay runs Test. A delay of zero or less becomes 1
        /// ms.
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
            // Stopping first makes each scheduling produce a single test.
            timerAutoTest.Stop();
            Test();
        }

        /// <summary>
        /// Each step from here to the display of results runs on the UI thread while the wait
        /// cursor shows. The outer catch reports any failure from the manual pre-checks or from the
        /// run.
        /// </summary>
        private void Test()
        {
            try
            {
                try
                {
                    ValidSnippet();
                    CheckNonEmptyResource();
                }
                catch
                {
                    // In auto-test mode, incomplete settings end the run silently, so editing does
                    // not bring up message boxes. A manual run rethrows to the outer catch.
                    if (chkAutoTest.Checked)
                    {
                        return;
                    }
                    throw;
                }

                using (new WaitCursor(this))
                {
                    try
                    {
                        // Disabling the button and viewer blocks a second run and rectangle edits
                        // during the test. The finally below re-enables both.
                        btnTest.Enabled = false;
                        imgPage.Enabled = false;
                        foreach (TextEdit result in new TextEdit[] { txtResultOcr, txtResultConfidence, txtResultFontSizeLow, txtResultFontSizeHigh })
                        {
                            result.Text = string.Empty;
                        }
                        txtValue.Text = string.Empty;
                        txtValue.Tag = new Block();
                        // Repaints the cleared results before the blocking work starts.
                        Update();

                        // A throwaway document that carries the dialog's field list, so the rule
                        // writes its value there and not into a real workflow.
                        WfDocument document = new WfDocument(DateTime.Now)
                        {
                            WorkflowDefinition = new WorkflowDefinition { Fields = m_Fields },
                            JpegQuality = m_JpegQuality
                        };
                        string moduleTempDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, "");
                        // The run folder sits under the module temp folder's Txt subfolder and is
                        // named from document.Id formatted as a timestamp.
                        string tempDirectory = Path.Combine(Path.Combine(moduleTempDirectory, "Txt"), document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
                        Utilities.CreateDirectory(tempDirectory);
                        string rootDirectory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                        string subDirectory = Path.GetDirectoryName(m_Browser.FileName);
                        // Gives the browsed file's folder relative to the test root; the file must
                        // lie under rootDirectory. For example, root C:\Test and file folder
                        // C:\Test\A\B give "A\B".
                        subDirectory = subDirectory.Substring(rootDirectory.Length).Trim('\\');
                        string pdfFile = m_Browser.PdfTempFile(tempDirectory, true);
                        document.SetDiskDocument(rootDirectory, subDirectory, Path.GetFileName(m_Browser.FileName), pdfFile);
                        try
                        {
                            // Holding Ctrl and Shift while testing switches the highlight color of
                            // the extracted word groups.
                            bool alternateColor = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
                            ExtractRuleExtractAzure rule = new ExtractRuleExtractAzure();
                            // Copies the current control values into a fresh rule, then fixes it
                            // to the document's first field and to the current page as a 1-based
                            // list, e.g. index 2 becomes "3". m_Fields must therefore contain at
                            // least one field.
                            Save(rule);
                            rule.FieldId = document.WorkflowDefinition.Fields[0].Id;
                            rule.PageList = Convert.ToString(m_PageIndex + 1);
                            rule.SaveAzureInformation = true;
                            rule.BrowseFileName = m_Browser.FileName;
                            using (DbManager db = new DbManager(m_AppSettings.ModuleLabel))
                            {
                                SeparatePageInfo pageInfo = new SeparatePageInfo { PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm };
                                DocumentDirectories directories = new DocumentDirectories(Path.GetDirectoryName(pdfFile), tempDirectory, "");
                                rule.Apply(null, db, m_ServerInfo, null, true, m_Extract, pageInfo, directories, document);
                            }
                            // Cancels any pending auto-test tick so the result just computed is
                            // not computed again right away.
                            timerAutoTest.Stop();

                            FieldValue fieldValue = document.FieldValues.GetValue(rule.FieldId);
                            txtResultOcr.Text = rule.AzureInformation.Ocr ? "Yes" : "No";
                            // OCR results show Azure's confidence and character-size figures.
                            // Text-layer results instead take the font-size range from the
                            // extracted word groups.
                            if (rule.AzureInformation.Ocr)
                            {
                                txtResultConfidence.Text = rule.AzureInformation.MinimumConfidence.ToString();
                                txtResultFontSizeLow.Text = rule.AzureInformation.MinimumCharacterSize.ToString();
                                txtResultFontSizeHigh.Text = rule.AzureInformation.MaximumCharacterSize.ToString();
                            }
                            else
                            {
                                // Sizes 9, 12 and 10 give 9 and 12. With no word groups the fields
                                // show int.MaxValue and 0.
                                int fontSizeLow = int.MaxValue;
                                int fontSizeHigh = 0;
                                foreach (Line line in fieldValue.Value.Lines)
                                {
                                    foreach (WordGroup wordGroup in line.WordGroups)
                                    {
                                        fontSizeLow = Math.Min(wordGroup.SourceInfo.FontSize, fontSizeLow);
                                        fontSizeHigh = Math.Max(wordGroup.SourceInfo.FontSize, fontSizeHigh);
                                    }
                                }
                                txtResultFontSizeLow.Text = fontSizeLow.ToString();
                                txtResultFontSizeHigh.Text = fontSizeHigh.ToString();
                            }

                            // Re-renders the page from the temporary PDF at the viewer's DPI, so
                            // the viewer shows the file the rule processed.
                            Pdf pdf = new Pdf(2);
                            pdf.OpenDocument(pdfFile, null);
                            SdkBitmap bitmap = pdf.Image(m_PageIndex, (int)imgPage.ImageDpi, true, 0, true);
                            imgPage.SetImage(bitmap, EvlaNia.Controls.ColorMode.Color, ImageSelection);
                            m_ImageSizeCm = imgPage.ImageSizeCm;
                            pdf.Close();
                            // Keeping the Block in the Tag lets RefreshText re-render after find
                            // or info changes without a new run.
                            txtValue.Tag = fieldValue.Value;
                            RefreshText();
                            imgPage.ExtractsColor = alternateColor ? Color.DarkTurquoise : Color.Violet;
                            // Only the current page's word groups are highlighted.
                            imgPage.WordGroups = fieldValue.Value.PageWordGroups(m_PageIndex);
                        }
                        finally
                        {
                            // Runs even when the rule fails. It closes the activity log and
                            // deletes the parent of the run folder, which is the whole Txt folder.
                            ActivityLog.Close(tempDirectory, ActivityLog.Tag.Azure, true);
                            Utilities.DeleteDirectory(Path.GetDirectoryName(tempDirectory));
                        }
                    }
                    finally
                    {
                        btnTest.Enabled = true;
                        imgPage.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                RalritorMessageBox.Show(ex, m_Caption);
            }
        }

        private void ValidSnippet()
        {
            // Requires a shown page and, in lasso mode, a rectangle that is valid under the
            // current auto-rotate setting.
            if (m_PageIndex < 0)
            {
                throw new Exception("No page is currently selected.");
            }
            if (SelectionType == EvlaNia.Controls.SelectionType.Lasso && !imgPage.IsRectangleValid(chkAutoRotate.Checked))
            {
                throw new Exception("Please draw a rectangle around the image part to be processed.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields an ExtractRuleExtractAzure.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleExtractAzure>();
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Works on a deep copy so Save does not write control values into m_Settings before
            // OK. Any failure in Save or the clipboard gives one generic message.
            ExtractRuleExtractAzure copy = m_Settings.DeepCopy();
            try
            {
                Save(copy);
                ClipBoard.ToClipboard(copy);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", m_Caption);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleExtractAzure settings = ClipBoard.FromClipboard<ExtractRuleExtractAzure>();
            if (settings != null)
            {
                Display(settings);
                // Forces a redraw because pasted settings can change the selection while the page
                // index stays the same.
                SetPage(m_PageIndex, true);
            }
        }

        private void lstMru_MouseClick(object sender, MouseEventArgs e)
        {
            lstMruContainer.HidePopup();
            Update();
            // MRU entries are tab-separated, and the part after the first tab is the directory.
            // With no selection, null is passed.
            SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
        }

        private void txtPages_EditValueChanged(object sender, EventArgs e)
        {
            // Delays the page-list reaction so each keystroke does not move the page. The timer
            // restarts only while the pages panel is visible.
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
        /// Jumps to the first entry of the rule's evaluated page list. Any error, such as invalid
        /// text or an empty result, falls back to the first page.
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

        private void chkUseTextLayer_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkOcrTextPdf_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtSpaceLength_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void lstTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            AutoTest();
        }

        private void txtTabLength_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void lstLineSeparation_SelectedIndexChanged(object sender, EventArgs e)
        {
            AutoTest();
        }

        private void lstFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The range controls are enabled only when the second font-size option, index 1, is
            // selected.
            foreach (Control control in new Control[] { txtFontSizeLow, lblFontSizeLowUnit, lblFontSizeHigh, txtFontSizeHigh, lblFontSizeHighUnit, lblBetweenKeep, tipBetweenKeep, lstBetweenKeep })
            {
                control.Enabled = 1 == lstFontSize.SelectedIndex;
            }
        }

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edit button is disabled for the first condition entry.
            lstCondition.Properties.Buttons[1].Enabled = lstCondition.SelectedIndex != 0;
        }

        private void lstCondition_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // The condition text must begin with "If field value ", which is stripped before
                // the text is passed to the dialog.
                using (ApplyConditionSetupDialog dialog = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring("If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
                {
                    dialog.ShowDialog();
                }
            }
        }

        private void splitResult_SplitterMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void splitSettings_SplitterMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void ExtractRuleExtractAzureSetupDialog_Layout(object sender, LayoutEventArgs e)
        {
            // Layout passes that run before m_Caption is set do not write settings.
            if (!string.IsNullOrEmpty(m_Caption))
            {
                SaveWindowSettings();
            }
        }

        /// <summary>
        /// Stores both splitter positions under the "SharedSetup" window settings and serializes
        /// all application settings on every call.
        /// </summary>
        private void SaveWindowSettings()
        {
            WindowSettings windowSettings = m_AppSettings.WindowSettings("SharedSetup");
            windowSettings.Write("SplitterResult", splitResult.SplitterPosition);
            windowSettings.Write("SplitterSettings", splitSettings.SplitterPosition);
            m_AppSettings.Serialize();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler.
            System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/extract/120-140");
        }

        private void txtFind_EditValueChanged(object sender, EventArgs e)
        {
            RefreshText();
        }

        private void chkInfo_CheckedChanged(object sender, EventArgs e)
        {
            RefreshText();
        }

        /// <summary>
        /// Renders the stored Block as RTF, highlighting the find text and adding extra details
        /// when info is checked. A Tag that is not a Block leaves the text unchanged.
        /// </summary>
        private void RefreshText()
        {
            Block block = txtValue.Tag as Block;
            if (block != null)
            {
                txtValue.Rtf = block.Rtf(txtFind.Text, Block.Case.Original, chkInfo.Checked, txtValue.ForeColor, txtValue.BackColor);
            }
        }

        private void chkColorDropout_CheckedChanged(object sender, EventArgs e)
        {
            btnColorDropoutSetup.Enabled = chkColorDropout.Checked;
        }

        private void btnColorDropoutSetup_Click(object sender, EventArgs e)
        {
            // The dropout dialog gets the current page index along with the browsing and rule
            // settings.
            using (ExtractRuleAzureDropoutSetupDialog dialog = new ExtractRuleAzureDropoutSetupDialog(m_AppSettings, m_DropOut, m_ServerInfo, m_WorkflowId, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality, m_Fields, m_Extract, m_PageIndex))
            {
                dialog.ShowDialog();
            }
        }

        private void lstResource_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // Edits Vision resources in lstResource, preselecting the current resource's Id or
                // Guid.Empty.
                ExtractAzureFormSetupDialog.AzureResourceSetup(m_AppSettings, m_ServerInfo, lstResource, AzureResourceSettings.AzureResourceType.Vision, ((AzureResource)lstResource.SelectedItem)?.Id ?? Guid.Empty);
            }
        }

        private void lstResource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the endpoint text in step with the selected resource.
            txtEndpoint.Text = ExtractAzureFormSetupDialog.EndPoint(m_AppSettings, m_ServerInfo, lstResource);
        }
    }
}
