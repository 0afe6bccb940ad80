/*
 * Drives the interactive side of the setup dialog for a high-accuracy text extraction rule:
 * browsing test documents and their pages, choosing how the region to read is selected, and
 * running the rule on the shown page to preview its result. Page and document moves all go through
 * SetPage, which clamps the index, redraws the viewer and schedules an automatic test if auto-test
 * is checked. Test builds a throwaway workflow document in a temporary folder, saves the dialog's
 * settings into a fresh rule, applies it to the one page, then fills the result boxes and overlays
 * the found word groups on the image. OK validates and saves into m_Settings, copy and paste move
 * a rule through the clipboard, and splitter positions are written to shared window settings.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;
using DevExpress.XtraGrid;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
    public partial class ExtractRuleExtractTextHiAccSetupDialog: DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows the page at pageIndex, clamped to 0..PageCount-1; force redraws even when the
        /// index is unchanged. Example: with 5 pages, SetPage(7) shows index 4 and titles the group
        /// "Page 5 / 5".
        /// </summary>
        void SetPage(int pageIndex, bool force = false)
        {
            // This check runs before clamping, so asking for page 7 while already on the last of 5
            // still clears the results and reschedules auto-test, although the inner check then
            // finds no change and leaves the image as it is.
            if (m_PageIndex != pageIndex || force)
            {
                // A document with no pages takes the ClearPage path and m_PageIndex keeps its old
                // value; after a file change that value is -1, so Test then reports that no page
                // is selected.
                if (0 == m_Browser.PageCount)
                {
                    ClearPage();
                }
                else
                {
                    // Results are cleared before the page changes so a preview is never shown
                    // beside a page it was not made from; the Tag gets an empty Block so
                    // RefreshText still has something to render.
                    txtResultOcr.Text = txtResultConfidence.Text = txtResultFontSizeLow.Text = txtResultFontSizeHigh.Text = txtResultDominantLanguage.Text = txtValue.Text = string.Empty;
                    txtValue.Tag = new EvlaNia.Text.Block();
                    pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
                    if (m_PageIndex != pageIndex || force)
                    {
                        m_PageIndex = pageIndex;
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
                        btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
                        btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
                        grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                        grpPage.Update();
                        // Renders at 300, the same value Test uses when it reloads the page in
                        // color, and keeps the image size in centimeters.
                        imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
                        m_ImageSizeCm = imgPage.ImageSizeCm;
                    }
                }
                // Each AutoTest call restarts the timer, so several quick page clicks within 500
                // ms lead to a single test.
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
            // With zero pages this passes -1, which the PageCount check in SetPage sends to
            // ClearPage.
            SetPage(m_Browser.PageCount - 1);
        }

        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            // The go-to dialog works with 1-based page numbers, so one is added here and taken
            // away on return.
            using (var dlg = new Dialogs.PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = 1 + m_PageIndex })
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    SetPage(dlg.PageNumber - 1);
                }
            }
        }

        private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            // SetSelectionType has just set Down for the clicked item, so this is true when the
            // lasso item raised the event; the lasso uses the setup selection tool and the other
            // three types switch the viewer to zoom.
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
        /// Makes the four selection items act as a radio group, mirrors the chosen glyph and
        /// caption on the drop-down button, enables the alignment button only for the lasso, and
        /// hands the item's Tag, converted to an int, to the viewer as its selection type; a null
        /// Tag converts to 0.
        /// </summary>
        private void SetSelectionType(BarButtonItem option)
        {
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;
            btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;
            foreach (var o in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            {
                o.Down = option == o;
            }
            imgPage.SelectionTyp = (Controls.SelectionType)Convert.ToInt32(option.Tag);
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
        /// Same radio-group pattern for the four lasso corners; the caption gets "Align" on a line
        /// of its own. The choice is only kept in the items' Down state here.
        /// </summary>
        private void SetAlignment(BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            btnLassoAlignment.Text = "Align\r\n" + option.Caption;
            foreach (var o in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            {
                o.Down = option == o;
            }
        }

        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the list before the possibly slow file open below.
            lstFile.Update();
            if (null == lstFile.SelectedItem)
            {
                return;
            }
            var fileName = (lstFile.SelectedItem as EvlaNia.Dialogs.NumberedFileName).FullFileName;
            grpDocument.Text = $"Document {1 + lstFile.SelectedIndex} / {lstFile.Properties.Items.Count}";
            // The file is reopened only when its path differs, ignoring case, so reselecting the
            // current document keeps its page.
            if (string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                m_TestFolder.File = fileName;
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1;
                btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;
                try
                {
                    // A failed open shows a message but does not stop the method: the index is
                    // still reset and the page view rebuilt from whatever the browser holds.
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception exc)
                {
                    var message = exc.Message;
                    if
                    (
                        (exc is EvlaNia.PdfLib.Exceptions.InvalidPasswordException)
                    )
                    {
                        message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    }
                    XtraMessageBox.Show(this, message, Text);
                }
                // -1 matches no real page, so the following SetPage treats any index, even 0, as a
                // change and redraws.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None keeps the form open when validation or saving throws; OK is set only after both
            // succeed.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// Throws with a message and focuses the offending control, checking the field, then the
        /// page list, then the rectangle; the first failure stops the rest. The rectangle check
        /// passes false, while ValidSnippet passes the auto-rotate flag.
        /// </summary>
        void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be set.");
            }
            if (!string.IsNullOrEmpty(txtPages.Text.Trim()))
            {
                // Focus moves first so that, if Validate throws, the user is already on the page
                // list box.
                txtPages.Focus();
                NumberList.Validate(txtPages.Text.Trim());
            }
            if ((int)SelectionType == 0)
            {
                if (!imgPage.IsRectangleValid(false))
                {
                    imgPage.Focus();
                    throw new Exception("Please draw a rectangle around the image part to be processed.");
                }
            }
        }

        private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button index 1 of the file list editor is the go-to button.
            if (1 == e.Button.Index) // GoTo
            {
                GotoDocument();
            }
        }

        /// <summary>
        /// The go-to dialog works with names relative to the first test directory; its answer is
        /// joined back to that directory and compared, ignoring case, with each list entry. Setting
        /// SelectedItem raises SelectedIndexChanged, which opens the file; no match leaves the
        /// selection as it was.
        /// </summary>
        void GotoDocument()
        {
            if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
            {
                using (var dlg = new EvlaNia.Dialogs.DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], (lstFile.SelectedItem as EvlaNia.Dialogs.NumberedFileName).FileName))
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        foreach (EvlaNia.Dialogs.NumberedFileName fileName in lstFile.Properties.Items)
                        {
                            if (string.Compare(System.IO.Path.Combine(m_TestFolder.Directories[0], dlg.FileName), fileName.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                lstFile.SelectedItem = fileName;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // While auto-test is on, the Test button acts as its off switch, and its caption is
            // swapped in chkAutoTest_CheckedChanged.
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
            // The button's Tag holds its normal caption, restored when auto-test is turned off.
            btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
            AutoTest();
        }

        /// <summary>
        /// Restarts a one-shot timer when auto-test is checked, otherwise does nothing. Zero or a
        /// negative delay becomes 1 ms, since a Windows Forms timer needs a positive interval;
        /// calls within the delay push the test back.
        /// </summary>
        void AutoTest(int delayMilliseconds = 0)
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
            // Stopped first so each scheduled test runs once.
            timerAutoTest.Stop();
            Test();
        }

        /// <summary>
        /// Runs the rule as currently set up on the shown page and fills the result boxes, the text
        /// view and the image overlay; every error ends in the outer handler's message box.
        /// </summary>
        void Test()
        {
            try
            {
                try
                {
                    // During auto-test an incomplete selection is ignored quietly, so background
                    // runs raise no messages while the user is still drawing; a manual test
                    // rethrows to the outer handler.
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

                using (new WaitCursor(this))
                {
                    try
                    {
                        btnTest.Enabled = false;
                        imgPage.Enabled = false;
                        txtResultOcr.Text =
                        txtResultConfidence.Text =
                        txtResultFontSizeLow.Text =
                        txtResultFontSizeHigh.Text =
                        txtResultDominantLanguage.Text = 
                        txtValue.Text = string.Empty;
                        txtValue.Tag = new EvlaNia.Text.Block();
                        // Repaints the cleared boxes and disabled controls before the long run
                        // starts.
                        Update();
                        // The document carries the dialog's field list and JPEG quality; its Id, a
                        // DateTime, names the temporary subfolder below.
                        var document = new Document.WfDocument(DateTime.Now)
                        {
                            WorkflowDefinition = new WorkflowDefinition()
                            {
                                Fields = m_Fields
                            },
                            JpegQuality = m_JpegQuality
                        };
                        // The folder is the module temp directory, then "Txt", then the document
                        // time with five fraction digits, so each run gets its own subfolder.
                        var tempFolderPath = System.IO.Path.Combine(System.IO.Path.Combine(EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "Txt"), document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
                        Utilities.CreateDirectory(tempFolderPath);
                        var testDirectory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                        var currentDirectory = System.IO.Path.GetDirectoryName(m_Browser.FileName);
                        // Gives the browsed file's folder relative to the first test directory: a
                        // test directory ending in \T and a file in \T\A\B gives "A\B". The file
                        // must lie below that directory for the Substring to match.
                        currentDirectory = currentDirectory.Substring(testDirectory.Length).Trim(new char[] { '\\' });
                        var pdfTempFile = m_Browser.PdfTempFile(tempFolderPath, true);
                        document.SetDiskDocument
                        (
                            testDirectory,
                            currentDirectory,
                            System.IO.Path.GetFileName(m_Browser.FileName),
                            pdfTempFile
                        );
                        try
                        {
                            // Holding Ctrl and Shift when the test starts only picks the overlay
                            // color further down.
                            var useGeneratedImage = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
                            var rule = new ExtractRuleExtractTextHiAcc();
                            // Save copies the dialog's settings into the fresh rule; the lines
                            // after it override them for the test: first field of the definition,
                            // the shown page as a 1-based page list, paddle information recording
                            // on, and the browsed file.
                            Save(rule);
                            rule.FieldId = document.WorkflowDefinition.Fields[0].Id;
                            rule.PageList = Convert.ToString(1 + m_PageIndex);
                            rule.SavePaddleInformation = true;
                            rule.BrowseFileName = m_Browser.FileName;
                            using (var dbManager = new RaltaVik.Database.DbManager(m_AppSettings.ModuleLabel))
                            {
                                // The rule gets the shown page index and its size in centimeters,
                                // and the directories of the PDF temp file and of the temp folder.
                                rule.Apply(null, dbManager, m_ServerInfo, null, true, m_Extract, new Evaluate.SeparatePageInfo() { PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm }, new DocumentDirectories(System.IO.Path.GetDirectoryName(pdfTempFile), tempFolderPath, ""), document);
                            }

                            // Drops any pending auto-test tick so the result just made is not at
                            // once recomputed.
                            timerAutoTest.Stop();

                            var value = document.FieldValues.GetValue(rule.FieldId);

                            // With OCR the confidence and character sizes come from the paddle
                            // information; without it the font size range is taken from the text
                            // layer's word groups.
                            txtResultOcr.Text = rule.PaddleInformation.Ocr ? "Yes" : "No";
                            if (rule.PaddleInformation.Ocr)
                            {
                                txtResultConfidence.Text = rule.PaddleInformation.MinimumConfidence.ToString();
                                txtResultFontSizeLow.Text = rule.PaddleInformation.MinimumCharacterSize.ToString();
                                txtResultFontSizeHigh.Text = rule.PaddleInformation.MaximumCharacterSize.ToString();
                                txtResultDominantLanguage.Text = document.OcrDominantLanguage;
                            }
                            else
                            {
                                // low starts at int.MaxValue and high at 0, so with no word groups
                                // those start values are shown. Example: sizes 9, 12 and 10 give
                                // low 9 and high 12.
                                var low = int.MaxValue;
                                var high = 0;
                                foreach (var line in value.Value.Lines)
                                {
                                    foreach (var wordGroup in line.WordGroups)
                                    {
                                        low = Math.Min(wordGroup.SourceInfo.FontSize, low);
                                        high = Math.Max(wordGroup.SourceInfo.FontSize, high);
                                    }
                                }
                                txtResultFontSizeLow.Text = low.ToString();
                                txtResultFontSizeHigh.Text = high.ToString();
                            }
                            // A black-and-white page is reloaded in color at 300 so the overlay is
                            // drawn on a color image.
                            if (EvlaNia.Controls.ColorMode.Bw == imgPage.ImageColor)
                            {
                                imgPage.SetImage(m_Browser.Page(m_PageIndex, 0, 300).Image, EvlaNia.Controls.ColorMode.Color, ImageSelection);
                                m_ImageSizeCm = imgPage.ImageSizeCm;
                            }
                            txtValue.Tag = value.Value;
                            RefreshText();
                            imgPage.ExtractsColor = useGeneratedImage ? System.Drawing.Color.DarkTurquoise : System.Drawing.Color.Violet;
                            // Only the word groups of the shown page are overlaid.
                            imgPage.WordGroups = value.Value.PageWordGroups(m_PageIndex);
                        }
                        finally
                        {
                            // Deletes the parent of tempFolderPath, the "Txt" folder, with all
                            // subfolders under it.
                            Utilities.DeleteDirectory(System.IO.Path.GetDirectoryName(tempFolderPath));
                        }
                    }
                    finally
                    {
                        // Controls are enabled again whether the run succeeded or threw.
                        btnTest.Enabled = true;
                        imgPage.Enabled = true;
                    }
                }
            }
            catch (Exception exc)
            {
                RalritorMessageBox.Show(exc, Text);
            }
        }

        /// <summary>
        /// Throws when no page is shown or, for selection type 0, when the drawn rectangle is not
        /// valid with the current auto-rotate setting.
        /// </summary>
        void ValidSnippet()
        {
            if (m_PageIndex < 0)
            {
                throw new Exception("No page is currently selected.");
            }
            if ((int)SelectionType == 0)
            {
                if (!imgPage.IsRectangleValid(chkAutoRotate.Checked))
                {
                    throw new Exception("Please draw a rectangle around the image part to be processed.");
                }
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds a rule of this type.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleExtractTextHiAcc>();
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Works on a deep copy so m_Settings is not changed; Save fills it with the dialog's
            // current values before it goes to the clipboard.
            var rule = m_Settings.DeepCopy();
            try
            {
                Save(rule);
                ClipBoard.ToClipboard(rule);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleExtractTextHiAcc rule = ClipBoard.FromClipboard<ExtractRuleExtractTextHiAcc>();
            if (null != rule)
            {
                Display(rule);
                // Forced so the page is redrawn with the pasted selection and auto-test runs
                // again.
                SetPage(m_PageIndex, true);
            }
        }

        private void lstMru_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lstMruContainer.HidePopup();
            Update();
            // Entries hold tab-separated parts and the second part is the directory; with nothing
            // selected, null is passed.
            SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
        }

        /// <summary>
        /// Each edit restarts the timer, and only while the pages panel is visible, so typing a
        /// page list reloads the page once after a pause.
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
        /// Shows the first number that NumberList.Evaluate yields for the normalized page text and
        /// page count; if evaluation or indexing throws, page 0 is shown.
        /// </summary>
        void SetRulePage()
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
            // Setting edits wait 500 ms so typing or toggling in quick succession leads to one
            // test.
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
            // A tab choice triggers a test at the shortest interval, without the 500 ms wait.
            AutoTest();
        }

        private void txtTabLength_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void lstFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (var control in new Control[] { txtFontSizeLow, lblFontSizeLowUnit, lblFontSizeHigh, txtFontSizeHigh, lblFontSizeHighUnit, lblBetweenKeep, tipBetweenKeep, lstBetweenKeep })
            {
                // The font size range controls are usable only when the second option, index 1, is
                // chosen.
                control.Enabled = 1 == lstFontSize.SelectedIndex;
            }
        }

        private void btnOcrOptions_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The edit button, index 1, is disabled for the first condition entry.
        /// </summary>
        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            (lstCondition.Properties).Buttons[1].Enabled = lstCondition.SelectedIndex != 0;
        }

        private void lstCondition_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // The dialog gets the condition text without its "If field value " prefix, so the
                // list text must start with it; the dialog's result is not used here.
                using (var dlg = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring("If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
                {
                    dlg.ShowDialog();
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


        private void ExtractRuleExtractTextHiAccSetupDialog_Layout(object sender, LayoutEventArgs e)
        {
            // Layout events save splitter positions only once m_Caption is non-empty.
            if (!string.IsNullOrEmpty(m_Caption))
            {
                SaveWindowSettings();
            }
        }

        /// <summary>
        /// Stores both splitter positions under "SharedSetup" and serializes all application
        /// settings each time.
        /// </summary>
        void SaveWindowSettings()
        {
            var windowsSettings = m_AppSettings.WindowSettings("SharedSetup");
            windowsSettings.Write("SplitterResult", splitResult.SplitterPosition);
            windowsSettings.Write("SplitterSettings", splitSettings.SplitterPosition);
            m_AppSettings.Serialize();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell.
            Process.Start("https://help.example/metaserver/help/extract/120-160");
        }

        private void lstOcrSpaceLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The length box is usable unless the first option is chosen.
            txtOcrSpaceLength.Enabled = lstOcrSpaceLength.SelectedIndex != 0;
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
        /// Renders the Block kept in the Tag as RTF, highlighting the find text, keeping original
        /// case, adding extra details when chkInfo is checked and using the box's own colors; a Tag
        /// that is not a Block leaves the view as it is.
        /// </summary>
        void RefreshText()
        {
            if (txtValue.Tag is EvlaNia.Text.Block value)
            {
                txtValue.Rtf = value.Rtf(txtFind.Text, EvlaNia.Text.Block.Case.Original, chkInfo.Checked, txtValue.ForeColor, txtValue.BackColor);
            }
        }

        private void ExtractRuleExtractTextHiAccSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            // Viewer and settings groups fill the split container's height below the viewer's top;
            // the image is inset 1 pixel on each side and 2 at the bottom.
            grpViewer.Height = grpSettings.Height = splitSettings.Height - grpViewer.Top;
            grpViewer.Width = splitSettings.Panel1.Width;
            imgPage.Height = grpViewer.Height - imgPage.Top - 2;
            imgPage.Left = 1;
            imgPage.Width = grpViewer.Width - 2;

            xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
