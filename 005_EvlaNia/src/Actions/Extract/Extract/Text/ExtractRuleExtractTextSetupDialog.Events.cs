/*
 * Event handlers for a dialog that sets up a text-extraction rule and lets the user try it on
 * sample documents. Choosing an entry in lstFile opens that file in m_Browser and resets
 * m_PageIndex to -1. SetRulePage then picks a page from the Pages text, and SetPage renders that
 * page and schedules AutoTest. AutoTest restarts timerAutoTest, whose tick calls Test. Test builds
 * a throwaway rule and document from the current inputs, applies the rule, and fills the result
 * fields, the text view and the word-group overlay. txtValue.Tag always holds the Block shown by
 * RefreshText, and OK only closes the dialog after CheckSettings and Save both succeed.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Activation;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.OcrLib;
using EvlaNia.PdfLib;
using EvlaNia.PdfLib.Exceptions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.Text
{
    public partial class ExtractRuleExtractTextSetupDialog : XtraForm
    {
        /// <summary>
        /// Out-of-range indexes are ignored. Setting SelectedIndex to a different entry raises
        /// lstFile_SelectedIndexChanged, which opens the file.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if ((0 <= documentIndex) && (documentIndex < lstFile.Properties.Items.Count))
                lstFile.SelectedIndex = documentIndex;
        }

        /// <summary>
        /// m_PageIndex -1 is the "no page" state: ValidSnippet rejects it, and any later SetPage
        /// call differs from it, so the next page is always rendered.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex = -1;
            btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
            grpPage.Text = @"Page";

            imgPage.ClearPage();

            // The result boxes are blanked, and Tag gets an empty Block rather than null so
            // RefreshText still finds a Block.
            txtResultOcr.Text =
            txtResultConfidence.Text =
            txtResultFontSizeLow.Text =
            txtResultFontSizeHigh.Text =
            txtResultDominantLanguage.Text =
            txtValue.Text = string.Empty;
            txtValue.Tag = new Block();
        }

        /// <summary>
        /// Returns at once when the page is already shown, unless force is set (paste uses force to
        /// redraw the same page). The results are cleared before the page is clamped. So a request
        /// that clamps to the current page still clears the results and reschedules the test, but
        /// does not re-render.
        /// </summary>
        private void SetPage(int pageIndex, bool force = false)
        {
            if ((m_PageIndex != pageIndex) || force)
            {
                // With no pages, for example after a failed open, the view is reset. AutoTest
                // still runs, but Test stops in ValidSnippet because m_PageIndex is -1.
                if (m_Browser.PageCount == 0)
                {
                    ClearPage();
                }
                else
                {
                    txtResultOcr.Text =
                    txtResultConfidence.Text =
                    txtResultFontSizeLow.Text =
                    txtResultFontSizeHigh.Text =
                    txtResultDominantLanguage.Text =
                    txtValue.Text = string.Empty;
                    txtValue.Tag = new Block();

                    // Clamps into 0..PageCount-1. With 5 pages, 7 becomes 4 and -1 becomes 0. The
                    // check is repeated because clamping can land on the page already shown.
                    pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
                    if ((m_PageIndex != pageIndex) || force)
                    {
                        m_PageIndex = pageIndex;
                        // With 3 pages on index 0: First and Previous are disabled, Next and Last
                        // are enabled, and GoTo is enabled because there is more than one page.
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = (0 < m_PageIndex);
                        btnPageNext.Enabled = btnPageLast.Enabled = (m_Browser.PageCount > m_PageIndex + 1);
                        btnPageGoTo.Enabled = (1 < m_Browser.PageCount);
                        grpPage.Text = string.Format(@"Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                        // Repaints the caption now, before the slower render below.
                        grpPage.Update();

                        // Renders the current page into the viewer with the active ImageSelection.
                        imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);

                        // Cache image size
                        m_ImageSizeCm = imgPage.ImageSizeCm;
                    }
                }

                // The 500 ms delay lets quick page flips end in a single test run.
                AutoTest(500);
            }
        }

        private void btnPageFirst_Click(object sender, EventArgs e)
        {
            // The navigation handlers pass raw indexes and rely on SetPage to clamp them.
            SetPage(0);
        }

        private void btnPagePrevious_Click(object sender, EventArgs e)
        {
            // From page 0 this passes -1, which SetPage clamps back to 0.
            SetPage(m_PageIndex - 1);
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1);
        }

        private void btnPageLast_Click(object sender, EventArgs e)
        {
            // With PageCount 0 this passes -1, and SetPage clears the view.
            SetPage(m_Browser.PageCount - 1);
        }

        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            // The dialog works with 1-based page numbers, so the index is converted on the way in
            // and on the way out.
            using (var p = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = 1 + m_PageIndex })
                if (DialogResult.OK == p.ShowDialog())
                    SetPage(p.PageNumber - 1);
        }

        private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the lasso type switches the viewer to the rectangle-drawing tool. The other
            // three selection types use Zoom.
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeLasso.Down)
                imgPage.ToolType = ToolType.SelectSetup;
        }

        private void btnSelectionTypePage_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypePage.Down)
                imgPage.ToolType = ToolType.Zoom;
        }

        private void btnSelectionTypeTop_ItemCLick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeTop.Down)
                imgPage.ToolType = ToolType.Zoom;
        }

        private void btnSelectionTypeBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeBottom.Down)
                imgPage.ToolType = ToolType.Zoom;
        }

        /// <summary>
        /// Copies the chosen item's glyph and caption onto the drop-down button and enables
        /// alignment only for the lasso. It makes the four items mutually exclusive through their
        /// Down flags, then maps the item's Tag to a SelectionType.
        /// </summary>
        private void SetSelectionType(BarButtonItem option)
        {
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;
            btnLassoAlignment.Enabled = (option == btnSelectionTypeLasso);

            foreach (var btn in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
                btn.Down = (option == btn);

            // Each item's Tag must hold a value Convert.ToInt32 accepts and that matches a
            // SelectionType member.
            imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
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
        /// The chosen alignment is kept only in the Down flags of the four corner items. The
        /// caption puts the alignment name on a second line.
        /// </summary>
        private void SetAlignment(BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            btnLassoAlignment.Text = @"Align" + "\r\n" + option.Caption;

            foreach (var btn in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
                btn.Down = (option == btn);
        }

        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the list before the file is opened, because opening can take time.
            lstFile.Update();
            if (null == lstFile.SelectedItem)
                return;
            var fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;

            grpDocument.Text = string.Format(@"Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
            // The comparison ignores case, so choosing the file that is already open does not
            // reopen it.
            if (string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                // m_TestFolder.File is set first because OpenFile is given m_TestFolder.File.
                m_TestFolder.File = fileName;

                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = (0 < lstFile.SelectedIndex);
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = (lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1);
                btnDocumentGoTo.Enabled = (1 < lstFile.Properties.Items.Count);
                try
                {
                    // A failed open is reported but does not stop the page reset below. The page
                    // view then follows whatever state m_Browser is left in.
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception ex)
                {
                    var text = ex.Message;
                    if (ex is InvalidPasswordException)
                        text += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    XtraMessageBox.Show(this, text, Text);
                }
                // Forcing -1 makes SetPage render even when the new file's target index equals the
                // old page index.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None keeps the form open if validation or saving throws. OK, which closes it, is set
            // only after both succeed.
            DialogResult = DialogResult.None;
            try
            {
                // Validation runs before Save, so invalid input never reaches m_Settings.
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Each check focuses the offending control and throws. btnOK_Click shows the message.
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw (new Exception(@"Please select the field to be set."));
            }

            if (!string.IsNullOrEmpty(txtPages.Text.Trim()))
            {
                // Focus is moved before Validate, so that if it throws, the user is already on the
                // Pages box. A blank Pages box is allowed.
                txtPages.Focus();
                NumberList.Validate(txtPages.Text.Trim());
            }

            // Here the rectangle is checked with false, while ValidSnippet passes the auto-rotate
            // setting.
            if ((SelectionType == SelectionType.Lasso) && !imgPage.IsRectangleValid(false))
            {
                imgPage.Focus();
                throw (new Exception(@"Please draw a rectangle around the image part to be processed."));
            }
        }

        private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only button index 1 of the file list opens the go-to dialog.
            if (1 == e.Button.Index)
                GotoDocument();
        }

        private void GotoDocument()
        {
            // Needs a non-empty list with a selection. The dialog starts in the first test
            // directory at the current file name.
            if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
            using (var d = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
            {
                // The returned name is joined to the first test directory and matched against each
                // entry's full path, ignoring case. If nothing matches, the selection stays as it
                // is. A match changes the selection, which loads the file.
                if (DialogResult.OK == d.ShowDialog())
                    foreach (NumberedFileName f in lstFile.Properties.Items)
                        if (string.Compare(Path.Combine(m_TestFolder.Directories[0], d.FileName), f.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            lstFile.SelectedItem = f;
                            break;
                    }
            }
        }

        #region Testing

        private void btnTest_Click(object sender, EventArgs e)
        {
            // While auto-test is on, the Test button serves as its off switch. Otherwise it runs
            // one test.
            if (chkAutoTest.Checked)
                chkAutoTest.Checked = false;
            else
                Test();
        }

        private void chkAutoTest_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Tag holds the button's normal caption. It is restored when auto-test is turned off.
            btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
            // Turning auto-test on runs a test almost at once. Turning it off does nothing here,
            // because AutoTest checks the flag.
            AutoTest(0);
        }

        /// <summary>
        /// Restarts the one-shot timer on each call, so a burst of edits leads to a single Test
        /// after the last delay. The interval is kept at least 1 because a WinForms timer rejects
        /// values below 1; a delay of 0 becomes 1 ms.
        /// </summary>
        private void AutoTest(int delayMilliseconds = 0)
        {
            if (chkAutoTest.Checked)
            { 
                timerAutoTest.Stop();
                timerAutoTest.Interval = Math.Max(1, delayMilliseconds);
                timerAutoTest.Start();
            }
        }

        private void timerAutoTest_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each tick run Test once.
            timerAutoTest.Stop();
            Test();
        }
       
        private void Test()
        {
            try
            {
                // During auto-test, an invalid page or rectangle skips the run silently. A manual
                // test rethrows, and the outer catch shows the message.
                try
                {
                    ValidSnippet();
                }
                catch
                {
                    if (chkAutoTest.Checked)
                        return;
                    throw;
                }

                using (new WaitCursor(this))
                try
                {
                    // The Test button and the viewer are disabled while the rule runs and
                    // re-enabled in the finally block, even on failure.
                    btnTest.Enabled = false;
                    imgPage.Enabled = false;

                    txtResultOcr.Text =
                    txtResultConfidence.Text =
                    txtResultFontSizeLow.Text =
                    txtResultFontSizeHigh.Text =
                    txtResultDominantLanguage.Text =
                    txtValue.Text = string.Empty;
                    txtValue.Tag = new Block();

                    // Repaints the cleared results before the long-running work.
                    Update();

                    var document = new WfDocument(DateTime.Now)
                    {
                        WorkflowDefinition = new WorkflowDefinition() { Fields = m_Fields },
                        JpegQuality = m_JpegQuality
                    };

                    // A per-run folder named from the document Id, formatted as a date and time,
                    // is created under a Txt folder inside the module's temp directory.
                    string directory = Path.Combine(Path.Combine(Environment.MsEnvironment.GetSpecialName(Environment.MsEnvironment.SpecialName.ModuleTempDirectory, @"MS_" + m_AppSettings.ModuleLabel, ""), @"Txt"), document.Id.ToString(@"yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
                    Utilities.CreateDirectory(directory);

                    var pdfDir = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                    var subPath = Path.GetDirectoryName(m_Browser.FileName);
                    // Gives the browsed file's folder relative to the first test directory. For
                    // example, a file in T\a\b with test directory T gives a\b. This assumes the
                    // file lies under that directory.
                    subPath = subPath.Substring(pdfDir.Length).Trim('\\');

                    // A temporary PDF copy is written into the run folder and attached to the
                    // in-memory document together with its original location.
                    var importPdfTempFilePath = m_Browser.PdfTempFile(directory, true);
                    document.SetDiskDocument(pdfDir, subPath, Path.GetFileName(m_Browser.FileName), importPdfTempFilePath);

                    try
                    {
                        // Holding Ctrl and Shift when the test starts selects the alternate
                        // highlight colour used below.
                        bool snippetColor = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();

                        // In-memory rule initialization
                        var rule = new ExtractRuleExtractText();
                        // Save fills a fresh rule from the dialog's controls, so a test never
                        // changes m_Settings.
                        Save(rule);
                        // The result is read back at this field id, the first of m_Fields.
                        rule.FieldId = document.WorkflowDefinition.Fields[0].Id;

                        // apply current page
                        rule.PageList = Convert.ToString(1 + m_PageIndex);
                        // OcrInformation is read after Apply to fill the OCR result boxes and the
                        // black-and-white image.
                        rule.SaveOcrInformation = true;
                        rule.BrowseFileName = m_Browser.FileName;

                        FieldValue fieldValue;
                        using (var db = new DbManager(m_AppSettings.ModuleLabel))
                        {
                            // Log and license are null and throwing is enabled, so any failure
                            // reaches the outer catch and is shown. The database manager is
                            // disposed as soon as Apply returns.
                            rule.Apply(null // log
                                , db
                                , m_ServerInfo
                                , null // license
                                , true // throw
                                , m_Extract
                                , new SeparatePageInfo() { PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm }
                                , new DocumentDirectories(Path.GetDirectoryName(importPdfTempFilePath), directory, "")
                                , document);
                        }

                        // Cancels any auto-test queued while the rule was running, so the new
                        // result is not recomputed straight away.
                        timerAutoTest.Stop();
                        fieldValue = document.FieldValues.GetValue(rule.FieldId);
                        txtResultOcr.Text = rule.OcrInformation.Ocr ? @"Yes" : @"No";
                        if (rule.OcrInformation.Ocr)
                        {
                            txtResultConfidence.Text = rule.OcrInformation.MinimumConfidence.ToString();
                            txtResultFontSizeLow.Text = rule.OcrInformation.MinimumCharacterSize.ToString();
                            txtResultFontSizeHigh.Text = rule.OcrInformation.MaximumCharacterSize.ToString();
                            txtResultDominantLanguage.Text = document.OcrDominantLanguage;
                        }
                        else
                        {
                            // Without OCR, the font size range comes from the text-layer word
                            // groups. Sizes 9, 12 and 10 show as 9 and 12. With no word groups,
                            // the boxes show int.MaxValue and 0.
                            int minFontSize = int.MaxValue;
                            int maxFontSize = 0;
                            foreach (Line line in fieldValue.Value.Lines)
                                foreach (WordGroup wg in line.WordGroups)
                                {
                                    minFontSize = Math.Min(wg.SourceInfo.FontSize, minFontSize);
                                    maxFontSize = Math.Max(wg.SourceInfo.FontSize, maxFontSize);
                                }
                            txtResultFontSizeLow.Text = minFontSize.ToString();
                            txtResultFontSizeHigh.Text = maxFontSize.ToString();
                        }

                        // An OCR run shows the black-and-white image the OCR used. Otherwise, if
                        // the viewer still holds a black-and-white image from an earlier run, the
                        // colour page is rendered again.
                        if (rule.OcrInformation.Ocr && (rule.OcrInformation.BwImage != null))
                        {
                            var bmp = new SdkBitmap(rule.OcrInformation.BwImage, true);
                            imgPage.SetImage(bmp, ColorMode.Bw, ImageSelection);

                            // Cache image size
                            m_ImageSizeCm = imgPage.ImageSizeCm;
                        }
                        else
                        {
                            if (imgPage.ImageColor == ColorMode.Bw)
                            {
                                imgPage.SetImage(m_Browser.Page(m_PageIndex, 0, 300).Image, ColorMode.Color, ImageSelection);

                                // Cache image size
                                m_ImageSizeCm = imgPage.ImageSizeCm;
                            }
                        }
                        // The Tag must be set before RefreshText, which renders from it.
                        txtValue.Tag = fieldValue.Value;
                        RefreshText();
                        imgPage.ExtractsColor = snippetColor ? Color.DarkTurquoise : Color.Violet;
                        // Overlays only the word groups found on the current page.
                        imgPage.WordGroups = fieldValue.Value.PageWordGroups(m_PageIndex);
                    }
                    finally
                    {
                        // Deletes the parent of the run folder, that is the whole Txt folder. This
                        // runs even when Apply throws.
                        Utilities.DeleteDirectory(Path.GetDirectoryName(directory));
                    }
                }
                finally
                {
                    btnTest.Enabled = true;
                    imgPage.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                RalritorMessageBox.Show(ex, Text);
            }
        }

        private void ValidSnippet()
        {
            // Stops a test when no page is shown or a lasso selection has no usable rectangle.
            if (m_PageIndex < 0)
                throw (new Exception(@"No page is currently selected."));

            if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid(chkAutoRotate.Checked))
                throw (new Exception(@"Please draw a rectangle around the image part to be processed."));
        }

        #endregion

        #region Copy / Paste
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // No paste unless correct settings in clipboard
            mnuPaste.Enabled = null != (ClipBoard.FromClipboard<ExtractRuleExtractText>());
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save writes into a deep copy, so copying leaves m_Settings unchanged. Values that
            // Save does not set keep those of m_Settings.
            var settings = ObjectExtension.DeepCopy(m_Settings);

            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                // Any failure, in Save or in the clipboard, gets this same message.
                XtraMessageBox.Show(this, @"Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleExtractText settings = ClipBoard.FromClipboard<ExtractRuleExtractText>();
            if (null != settings)
            {
                // Display loads the pasted settings into the controls. The forced SetPage redraws
                // the current page with the new selection and queues a test.
                Display(settings);
                SetPage(m_PageIndex, true);
            }
        }
        #endregion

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
            // Each edit restarts the timer, so the page is only recomputed after typing pauses,
            // and only while the Pages panel is visible.
            timerPageChanged.Stop();
            if (panelPages.Visible)
                timerPageChanged.Start();
        }

        private void timerPageChanged_Tick(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            SetRulePage();
        }

        /// <summary>
        /// The first entry NumberList.Evaluate gives for the Pages text and page count is passed
        /// straight to SetPage. Any exception, such as from invalid or blank text, falls back to
        /// page 0.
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
            // Typed values retest after 500 ms. The list-selection handlers below retest almost at
            // once.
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
            // chosen.
            foreach (Control c in new Control[] { txtFontSizeLow, lblFontSizeLowUnit, lblFontSizeHigh, txtFontSizeHigh, lblFontSizeHighUnit, lblBetweenKeep, tipBetweenKeep, lstBetweenKeep })
                c.Enabled = (1 == lstFontSize.SelectedIndex);
        }

        private void btnCharacterSet_Click(object sender, EventArgs e)
        {
            // Only the edited m_Lex is taken back from the dialog. The avoid lists are only passed
            // in.
            using (var d = new CharacterSetSetupDialog(m_AppSettings, m_AvoidLanguages, m_AvoidCharSet, m_Lex))
            { 
                if (DialogResult.OK == d.ShowDialog())
                {
                    m_Lex = d.Lex;
                    AutoTest();
                }
            }
        }

        private void btnProcessingSettings_Click(object sender, EventArgs e)
        {
            using (var d = new ProcessingSettingsSetupDialog(m_AppSettings, m_ProcessingSettings))
            {
                // No value is read back here. OK only schedules a new test.
                if (DialogResult.OK == d.ShowDialog())
                    AutoTest();
            }
        }

        #region Conditional Action

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The details button is disabled for the first condition entry.
            lstCondition.Properties.Buttons[1].Enabled = lstCondition.SelectedIndex != 0;
        }

        private void lstCondition_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The list text must start with the "If field value " prefix and be at least that
            // long. Only the rest is passed to the dialog.
            if ((1 == e.Button.Index))
            using (var d = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring(@"If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
                d.ShowDialog();
        }

        #endregion

        #region Window settings

        private void splitResult_SplitterMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void splitSettings_SplitterMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void ExtractRuleExtractTextSetupDialog_Layout(object sender, LayoutEventArgs e)
        {
            // Layout events save the splitter positions only once m_Caption is non-empty.
            if (!string.IsNullOrEmpty(m_Caption))
                SaveWindowSettings();
        }

        /// <summary>
        /// Both splitter positions go into the shared "SharedSetup" window settings, and all app
        /// settings are serialized on each call.
        /// </summary>
        private void SaveWindowSettings()
        {
            var ws = m_AppSettings.WindowSettings(@"SharedSetup");
            ws.Write(@"SplitterResult", splitResult.SplitterPosition);
            ws.Write(@"SplitterSettings", splitSettings.SplitterPosition);
            m_AppSettings.Serialize();
        }

        #endregion

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/extract/120-130");
        }

        private void lstOcrSpaceLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom space length box is disabled for the first option.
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
        /// Rebuilds the text view from the Block in Tag, highlighting the find text and including
        /// info when chkInfo is checked. If the Tag holds anything other than a Block, nothing
        /// happens.
        /// </summary>
        private void RefreshText()
        {
            var block = txtValue.Tag as Block;
            if (null != block)
                txtValue.Rtf = block.Rtf(txtFind.Text, Block.Case.Original, chkInfo.Checked, txtValue.ForeColor, txtValue.BackColor);
        }

        private void ExtractRuleExtractTextSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            // Lays out by hand: the viewer and settings groups fill the height below the viewer's
            // top. The image is inset 1 px on each side and 2 px at the bottom, and the scrollable
            // settings area leaves 1 px at the bottom.
            grpViewer.Height = grpSettings.Height = splitSettings.Height - grpViewer.Top;
            grpViewer.Width = splitSettings.Panel1.Width;

            imgPage.Height = grpViewer.Height - imgPage.Top - 2;
            imgPage.Left = 1;
            imgPage.Width = grpViewer.Width - 2;

            xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
        }
    }
}
