/*
 * Backs the event handlers of the setup dialog: they browse the documents and pages of a test
 * folder, keep the navigation buttons in step, and run a one-page trial of the current settings
 * with a preview. Choosing a file opens it in m_Browser, sets m_PageIndex to -1 and then lets
 * SetRulePage pick the first page of the page rule; SetPage then repaints the page and schedules a
 * test. Almost every settings control calls AutoTest(500), which restarts timerAutoTest while
 * auto-test is checked, so a burst of edits ends in a single Test run. Test writes the current
 * page to a temporary PDF, copies the dialog's settings into a fresh EditVrsSettings, runs
 * ApplyEditVrs and fills the result fields and the preview. OK checks the page rule and then saves
 * into m_Settings, while copy and paste pass settings through the clipboard.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Environment;
using static EvlaNia.MetaServer.Server;
using EvlaNia.TifLib;

namespace EvlaNia.Actions.EditVrs
{
    public partial class EditVrsSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Clamps the requested index to the range 0 to PageCount-1 and repaints only when the
        /// clamped index differs from m_PageIndex. With 5 pages, a request for 7 becomes 4 and a
        /// request for -1 becomes 0.
        /// </summary>
        private void SetPage(int pageIndex)
        {
            if (m_PageIndex != pageIndex)
            {
                // A document with no pages only clears the view and leaves m_PageIndex as it is.
                if (0 == m_Browser.PageCount)
                    ClearPage();
                else
                {
                    pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);

                    // The check is repeated after clamping, so pressing Next on the last page (raw
                    // 5, clamped 4) does no repaint.
                    if (m_PageIndex != pageIndex)
                    {
                        m_PageIndex = pageIndex;

                        // With 5 pages on index 4, First and Previous are enabled while Next and
                        // Last are not. Go To needs at least two pages.
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
                        btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > (m_PageIndex + 1);
                        btnPageGoTo.Enabled = 1 < m_Browser.PageCount;

                        // The caption shows 1-based numbers, so index 0 of 5 reads "Page 1 / 5".
                        // Update repaints it before the slower page load.
                        grpPage.Text =
                            string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                        grpPage.Update();

                        // The sizes and result fields belong to the previous page's test, so they
                        // are blanked until Test fills them again.
                        txtSize.Text = txtSizeProcessed.Text = "";

                        imgPage.SetPage(m_Browser, m_PageIndex, (EvlaNia.Controls.ImageSelection)null, 0, 300);
                        imgPage.ClearPreview();

                        txtPageCoversPage.Text = "";
                        txtBW.Text = "";
                        txtConverted.Text = "";
                        txtColorDetected.Text = "";
                        txtPageIsBlank.Text = "";
                    }
                }

                // Runs whenever the raw request differed from the current index, including for an
                // empty document or a request that clamps back to the same page.
                AutoTest(500);
            }
        }

        private void btnPageFirst_Click(object sender, EventArgs e)
        {
            SetPage(0);
        }

        private void btnPagePrevious_Click(object sender, EventArgs e)
        {
            // On page 0 this asks for -1, which SetPage clamps back to 0.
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
            // The go-to dialog works with 1-based page numbers, so the current index is shifted up
            // going in and shifted back down when the result comes out.
            using (EvlaNia.Dialogs.PageGoToDialog d =
                new EvlaNia.Dialogs.PageGoToDialog(m_AppSettings, m_Browser.PageCount)
                {
                    PageNumber = m_PageIndex + 1
                })
            {
                if (DialogResult.OK == d.ShowDialog())
                {
                    SetPage(d.PageNumber - 1);
                }
            }
        }

        /// <summary>
        /// Opens the newly selected document, unless it is already the one open in m_Browser.
        /// </summary>
        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the list before the file open, which may take a while.
            lstFile.Update();
            if (null == lstFile.SelectedItem)
            {
                return;
            }
            string fullFileName = ((EvlaNia.Dialogs.NumberedFileName)lstFile.SelectedItem).FullFileName;
            grpDocument.Text =
                string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);

            // The match ignores case, so a selection that names the open file again, in any letter
            // case, does not reopen it.
            if (0 != string.Compare(fullFileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
            {
                m_TestFolder.File = fullFileName;

                // The document navigation buttons follow the same rules as the page buttons, based
                // on the selected list position.
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > (lstFile.SelectedIndex + 1);
                btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

                // If opening fails, the error is shown and the method still goes on to reset the
                // page view below.
                try
                {
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;

                    // A wrong or missing PDF password gets a hint on where to enter it.
                    if (ex is EvlaNia.PdfLib.Exceptions.InvalidPasswordException)
                        message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";

                    DevExpress.XtraEditors.XtraMessageBox.Show(this, message, Text);
                }

                // Setting -1 makes SetPage see any target, page 0 included, as a change, so the
                // new document is always repainted.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None keeps the modal form open if checking or saving throws. Only a successful save
            // sets OK, which closes the form.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// An empty or all-blank page rule is accepted as it is. Otherwise the field gets focus
        /// before validation, so it is focused when btnOK_Click shows the message of any exception
        /// from Validate.
        /// </summary>
        private void CheckSettings()
        {
            if (!string.IsNullOrEmpty(txtPages.Text.Trim()))
            {
                txtPages.Focus();
                NumberList.Validate(txtPages.Text.Trim());
            }
        }

        private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the button with index 1 on the file list opens the go-to-document dialog.
            if (1 == e.Button.Index)
            {
                GotoDocument();
            }
        }

        /// <summary>
        /// Does nothing if the list is empty or nothing is selected.
        /// </summary>
        private void GotoDocument()
        {
            if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
            {
                EvlaNia.Dialogs.NumberedFileName selectedFile =
                    (EvlaNia.Dialogs.NumberedFileName)lstFile.SelectedItem;
                using (EvlaNia.Dialogs.DocumentGoToDialog d =
                    new EvlaNia.Dialogs.DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], selectedFile.FileName))
                {
                    if (DialogResult.OK == d.ShowDialog())
                    {
                        // The dialog returns a name relative to the first test directory. It is
                        // joined to that directory and matched against the list without regard to
                        // case. Setting SelectedItem raises lstFile_SelectedIndexChanged, which
                        // opens the file, and no match leaves the selection as it was.
                        foreach (EvlaNia.Dialogs.NumberedFileName file in lstFile.Properties.Items)
                        {
                            if (0 == string.Compare(Path.Combine(m_TestFolder.Directories[0], d.FileName),
                                file.FullFileName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                lstFile.SelectedItem = file;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While auto-test is on, this button turns it off instead of running a test.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (chkAutoTest.Checked)
                chkAutoTest.Checked = false;
            else
                Test();
        }

        private void chkAutoTest_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // While auto-test is on, the button shows the auto-test caption. Otherwise it shows
            // its own text, kept in Tag.
            btnTest.Text =
                chkAutoTest.Checked ? chkAutoTest.Caption
                : btnTest.Tag as string;

            // With no delay given, AutoTest uses a 1 ms interval, so turning auto-test on tests
            // almost at once.
            AutoTest();
        }

        /// <summary>
        /// Debounces test runs. Stopping and restarting the timer resets its countdown, so calls
        /// within 500 ms of each other push the run back and only the last one leads to Test. A
        /// WinForms timer rejects an interval below 1, so 0 is raised to 1.
        /// </summary>
        private void AutoTest(int delayMilliseconds = 0)
        {
            if (chkAutoTest.Checked)
            {
                timerAutoTest.Stop();
                timerAutoTest.Interval =
                (0 < delayMilliseconds) ? delayMilliseconds : 1;
                timerAutoTest.Start();
            }
        }

        private void timerAutoTest_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each scheduling produce one Test instead of one on every tick.
            timerAutoTest.Stop();
            Test();
        }

        private void Test()
        {
            // Any failure in setup, processing or preview ends up in one message box.
            try
            {
                using (new WaitCursor(this))
                {
                    try
                    {
                        // The button is disabled for the whole run and enabled again in the inner
                        // finally, even if the run fails.
                        btnTest.Enabled = false;
                        Update();

                        System.DateTime now = System.DateTime.Now;
                        // Gives an invariant-culture timestamp to ApplyEditVrs. The folder name
                        // below uses hyphens instead, because '/' and ':' are not allowed in
                        // Windows folder names, and five fraction digits keep folders from
                        // back-to-back tests apart.
                        string dateTime = now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

                        string tempDirectory =
                            Path.Combine(
                                MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""),
                                now.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
                        Utilities.CreateDirectory(tempDirectory);
                        try
                        {
                            // Writes only the current page to a temporary PDF, so everything that
                            // follows treats the input as a one-page document.
                            string inputFile = m_Browser.PdfTempFile(tempDirectory, m_PageIndex, chkBwConvertText.Checked);

                            EditVrsSettings testSettings =
                                new EditVrsSettings()
                                {
                                    PrepareForVrs = new PrepareForVrsSettings()
                                    {
                                        JpegQuality = m_JpegQuality
                                    }
                                };
                            // Save copies the dialog controls into the fresh settings. PageList is
                            // set after it, so anything Save put there is replaced with page 1 of
                            // the temporary file.
                            Save(testSettings);
                            testSettings.PrepareForVrs.PageList = "1";

                            txtSize.Text = txtSizeProcessed.Text = "";
                            imgPage.ClearPreview();

                            // The engine state is created once and reused by later tests. Its
                            // queue directory is deleted and recreated only before that first
                            // creation.
                            if (null == m_VrsEngineState)
                            {
                                string queueName =
                                    MsEnvironment.GetSpecialName(
                                        MsEnvironment.SpecialName.MSQueueTempDirectory, m_AppSettings.ModuleLabel, "");
                                Utilities.DeleteDirectory(queueName);
                                Utilities.CreateDirectory(queueName);

                                m_VrsEngineState = new VrsEngineState(queueName, false)
                                {
                                    ModuleId = m_AppSettings.ModuleLabel,
                                    LogVrs = false
                                };
                            }
                            
                            int pageNumber;
                            string outputFile;
                            InputImageInfo imageInfo;
                            testSettings.ApplyEditVrs(inputFile, 1, dateTime, tempDirectory, m_VrsEngineState, true, 
                                out pageNumber, out outputFile, out imageInfo, false);
                            
                            // If the image covers the whole page, "converted" means a non-BW
                            // source turned into bitonal output. A full-page color scan with
                            // bitonal output gives Yes, and a full-page BW scan gives No.
                            // Otherwise it follows WasRendered.
                            bool converted = imageInfo.WasRendered;
                            if (imageInfo.ImageCoversPage)
                            {
                                txtPageCoversPage.Text = "Yes";
                                txtBW.Text = imageInfo.IsBw ? "Yes" : "No";
                                converted = !imageInfo.IsBw && testSettings.ProcessPageMetadata.OutputIsBitonal;
                            }
                            else
                            {
                                txtPageCoversPage.Text = "No";
                                // For a page that was not rendered, the BW field stays blank.
                                txtBW.Text = imageInfo.WasRendered ? "No" : "";
                            }

                            if (!converted)
                            {
                                txtConverted.Text = "No";
                                txtPageIsBlank.Text = "";
                            }
                            else
                            {
                                txtConverted.Text = "Yes";
                                // Blank detection is reported only when BlankDelete is on, and
                                // only for converted pages.
                                txtPageIsBlank.Text =
                                    testSettings.BlankDelete ?
                                    (testSettings.ProcessPageMetadata.PageIsBlank ? "Yes" : "No") : "";
                            }

                            // A preview appears only for a rendered page that is not blank and has
                            // an output file.
                            if (imageInfo.WasRendered)
                            {
                                if ((null != testSettings.ProcessPageMetadata) && testSettings.ProcessPageMetadata.PageIsBlank)
                                {
                                    // blank page; no preview shown
                                }
                                else if (!string.IsNullOrEmpty(outputFile))
                                {
                                    Tiff testImage = new Tiff(outputFile);

                                    // Compares the one-page input PDF with the processed output.
                                    // For example, 1234567 shows as "1,234,567 bytes", with the
                                    // separator taken from the current culture.
                                    txtSize.Text = string.Format("{0:#,0} bytes", new FileInfo(inputFile).Length);
                                    txtSizeProcessed.Text = string.Format("{0:#,0} bytes", new FileInfo(outputFile).Length);

                                    try
                                    {
                                        // The bitmap is disposed only when handing it to the
                                        // preview or reading its color mode fails. After that, the
                                        // failure is swallowed and the test still counts as
                                        // successful.
                                        imgPage.SetPreview(new EvlaNia.PdfLib.SdkBitmap(testImage.Bitmap, true),
                                            EvlaNia.Controls.ColorMode.Bw);
                                        // Color detection is reported only when the output color
                                        // is Auto. It reads the color mode of the produced TIFF.
                                        txtColorDetected.Text = (EditVrsSettings.OutputColor.Auto != testSettings.PrepareForVrs.Color) ?
                                            "" : (RaltaVik.BitmapExt.ColorMode.Color == testImage.ColorMode ? "Yes" : "No");
                                    }
                                    catch 
                                    {
                                        testImage.DisposeBitmap();
                                    }
                                }
                            }
                        }
                        finally 
                        {
                            // Cleanup errors are ignored, so a locked temporary file cannot hide
                            // the test result or an earlier exception.
                            try
                            {
                                Utilities.DeleteDirectory(tempDirectory);
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        btnTest.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Auto contrast swaps the manual contrast and edge-aggressiveness inputs for the
        /// sensitivity level, changing the label and help tooltip to match. Brightness stays
        /// editable only when neither auto brightness nor auto contrast is checked.
        /// </summary>
        private void chkBwAutoContrast_MyCheckChanged()
        {
            txtBwEdgeAggressiveness.Visible = txtBwContrast.Enabled = !chkBwAutoContrast.Checked;
            txtBwEdgeAggressiveness.Enabled = chkBwAutoBrightness.Enabled = !chkBwAutoContrast.Checked;
            
            txtBwAutoContrastLevel.Visible = txtBwAutoContrastLevel.Enabled = chkBwAutoContrast.Checked;

            lblBwAutoContrastLevel.Text = chkBwAutoContrast.Checked ? "Sensitivity:" : "Edge Aggr.:";
            txtBwBrightness.Enabled = !chkBwAutoBrightness.Checked && !chkBwAutoContrast.Checked;

            DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
            if (chkBwAutoContrast.Checked)
            {
                toolTipItem.Text = "Higher sensitivity levels will suppress background objects like watermarks and patterns " +
                    "without affecting text and lines. Range 1-5";
            }
            else
            {
                toolTipItem.Text = "Edge Aggressivity is a fine-tuning parameter for the manual contrast setting. The optimal value " +
                    "for this setting is typically determined by a process of trial and error. In general very faint text, like carbon copy " +
                    "text will become more pronounced when decreasing this value. However lower values will also generate more noisy images. " +
                    "When in doubt, select level 50. Range 0-100";
            }

            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            superToolTip1.Items.Add(toolTipItem);
            pictureEdit1.SuperTip = superToolTip1;

            // The edge-aggressiveness box is moved to the spot and tab index of the sensitivity
            // box, so the two take turns in one slot under the shared label.
            txtBwEdgeAggressiveness.Location = new System.Drawing.Point(txtBwAutoContrastLevel.Location.X, txtBwAutoContrastLevel.Location.Y);
            txtBwEdgeAggressiveness.TabIndex = txtBwAutoContrastLevel.TabIndex;
            lblBwAutoContrastLevel.Enabled = true;
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds something that reads back as
            // EditVrsSettings.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<EditVrsSettings>());
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saving the controls into a deep copy puts the current edits on the clipboard without
            // changing m_Settings before OK.
            EditVrsSettings settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditVrsSettings settings = ClipBoard.FromClipboard<EditVrsSettings>();
            if (null != settings)
            {
                // Pasted settings only fill the controls. m_Settings changes only when OK saves.
                Display(settings);
            }
        }

        private void lstMru_MouseClick(object sender, MouseEventArgs e)
        {
            // Closes the popup and repaints before switching folders, which may be slow.
            lstMruContainer.HidePopup();
            Update();

            // Each entry is a label and a path separated by a tab, and the second field is the
            // folder. "Recent\tD:\Scans" gives "D:\Scans".
            string directoryPath = (lstMru.SelectedItem as string).Split('\t')[1];
            SelectDirectory(directoryPath);
        }
        
        private void txtPages_EditValueChanged(object sender, EventArgs e)
        {
            // Restarting the timer on every keystroke waits for a pause in typing before the page
            // rule is applied.
            timerPageChanged.Stop();
            timerPageChanged.Start();
        }

        private void timerPageChanged_Tick(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            SetRulePage();
        }

        /// <summary>
        /// Moves to the first page picked by the page rule, passing the first entry straight to
        /// SetPage as its index. An invalid rule, or one that selects no page so that [0] throws,
        /// falls back to page 0.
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

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second button is disabled while the first condition entry is selected.
            lstCondition.Properties.Buttons[1].Enabled = (0 != lstCondition.SelectedIndex);
        }

        private void lstCondition_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                using (EvlaNia.Actions.Extract.Extract.ApplyConditionSetupDialog d =
                    new EvlaNia.Actions.Extract.Extract.ApplyConditionSetupDialog(
                        m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring("If field value ".Length),
                        m_ServerInfo, m_SetupStart, m_Fields))
                {
                    d.ShowDialog();
                }
            }
        }

        private void splitSettings_SplitterMoved(object sender, EventArgs e)
        {
            // The new splitter position is stored at once, and the ribbon is fitted to the new
            // width.
            SaveWindowSettings();
            ResizeRibbon();
        }

        private void EditVrsSetupDialog_Layout(object sender, LayoutEventArgs e)
        {
            // Layout events only save the window settings once m_Caption has been set.
            if (!string.IsNullOrEmpty(m_Caption))
                SaveWindowSettings();
        }

        private void SaveWindowSettings()
        {
            // Serializes all application settings every time the splitter position is written.
            m_AppSettings.WindowSettings("SharedDualViewSetup").Write("SplitterSettings", splitSettings.SplitterPosition);
            m_AppSettings.Serialize();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // On .NET Framework, Process.Start with a web address opens it in the default browser.
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/convert/160-040");
        }

        /// <summary>
        /// BW mode enables the BW settings and the drop-out list. Color mode enables only the color
        /// settings. Detect mode enables all three groups but not drop-out.
        /// </summary>
        private void btnColorModeBW_CheckedChanged(object sender, EventArgs e)
        {
            grpBw.Enabled = true;
            grpColor.Enabled = grpDetect.Enabled = false;
            lblBwDropOut.Enabled = lstBwDropOut.Enabled = true;
            AutoTest(500);
        }

        private void btnColorModeColor_CheckedChanged(object sender, EventArgs e)
        {
            grpBw.Enabled = false;
            grpColor.Enabled = true;
            grpDetect.Enabled = false;
            lblBwDropOut.Enabled = lstBwDropOut.Enabled = false;
            AutoTest(500);
        }

        private void btnColorModeDetect_CheckedChanged(object sender, EventArgs e)
        {
            grpBw.Enabled =
            grpColor.Enabled =
            grpDetect.Enabled = true;
            lblBwDropOut.Enabled = lstBwDropOut.Enabled = false;
            AutoTest(500);
        }

        private void btnDeskew_Click(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void btnDeskewEdges_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Edge and content deskew exclude each other: checking one clears the other, and the
            // reverse.
            btnDeskewContent.Checked = !btnDeskewEdges.Checked;
            AutoTest(500);
        }

        private void btnDeskewContent_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnDeskewEdges.Checked = !btnDeskewContent.Checked;
            AutoTest(500);
        }

        private void btnCrop_CheckedChanged(object sender, EventArgs e)
        {
            // Edge cleanup can be changed only while cropping is on.
            btnEdgeCleanup.Enabled = btnCrop.Checked;
            AutoTest(500);

        }

        /// <summary>
        /// Settings with no dependent controls only schedule a delayed test.
        /// </summary>
        private void btnEdgeCleanup_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void btnHoleFill_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void btnBlankDelete_Click(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void btnVrsAutoRotate_CheckedChanged(object sender, EventArgs e)
        {
            // The four rotation choices exclude each other, and checking one clears the other
            // three. Unchecking one leaves all of them off.
            if (btnAutoRotate.Checked)
            {
                btnRotateLeft.Checked = btnRotateRight.Checked = btnRotate180.Checked = false;
            }
            AutoTest(500);
        }

        private void btnVrsRotateLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (btnRotateLeft.Checked)
            {
                btnAutoRotate.Checked = btnRotateRight.Checked = btnRotate180.Checked = false;
            }
            AutoTest(500);
        }

        private void btnVrsRotateRight_CheckedChanged(object sender, EventArgs e)
        {
            if (btnRotateRight.Checked)
            {
                btnAutoRotate.Checked = btnRotateLeft.Checked = btnRotate180.Checked = false;
            }
            AutoTest(500);
        }

        private void btnVrsRotate180_CheckedChanged(object sender, EventArgs e)
        {
            if (btnRotate180.Checked)
            {
                btnAutoRotate.Checked = btnRotateLeft.Checked = btnRotateRight.Checked = false;
            }
            AutoTest(500);
        }

        private void chkBwAutoBrightness_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the manual brightness input on or off from the auto-brightness box alone.
            txtBwBrightness.Enabled = !chkBwAutoBrightness.Checked;
            AutoTest(500);
        }

        private void txtBwBrightness_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkBwAutoContrast_CheckedChanged(object sender, EventArgs e)
        {
            chkBwAutoContrast_MyCheckChanged();
            AutoTest(500);
        }

        private void txtBwContrast_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtBwAutoContrastLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtBwGamma_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtBwEdgeAggressiveness_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void lstBwDropOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void lstBwThickening_SelectedIndexChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkBwDespeckle_CheckedChanged(object sender, EventArgs e)
        {
            // The speckle size inputs apply only while despeckling is on.
            lblBwSpeckleHeight.Enabled =
            txtBwSpeckleHeight.Enabled =
            lblBwSpeckleWidth.Enabled =
            txtBwSpeckleWidth.Enabled = chkBwDespeckle.Checked;
            AutoTest(500);
        }

        private void txtBwSpeckleWidth_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtBwSpeckleHeight_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkBwConvertText_CheckedChanged(object sender, EventArgs e)
        {
            // This option is passed to PdfTempFile in Test, so a change alters the test input
            // itself.
            AutoTest(500);
        }

        private void chkNotBelow_CheckedChanged(object sender, EventArgs e)
        {
            // The minimum DPI input applies only while its check box is ticked.
            txtBwNotBelowDpi.Enabled = chkBwNotBelow.Checked;
            AutoTest(500);
        }

        private void txtBwNotBelowDpi_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtColorBrightness_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtColorContrast_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtColorGamma_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkColorSmoothing_CheckedChanged(object sender, EventArgs e)
        {
            // The smoothing level and snap-to-white apply only while smoothing is on.
            txtColorSmoothingLevel.Enabled =
            lblColorSmoothingLevel.Enabled =
            chkColorSnapToWhite.Enabled = chkColorSmoothing.Checked;
            AutoTest(500);
        }

        private void txtColorSmoothingLevel_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkColorSnapToWhite_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void txtColorDetectContentLevel_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkColorDetectObjects_CheckedChanged(object sender, EventArgs e)
        {
            // The object detection level applies only while object detection is on.
            txtColorDetectObjectsLevel.Enabled = chkColorDetectObjects.Checked;
            AutoTest(500);
        }

        private void txtColorDetectObjectsLevel_EditValueChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void chkColorIgnoreBgColor_CheckedChanged(object sender, EventArgs e)
        {
            AutoTest(500);
        }

        private void EditVrsSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the ribbon fitted to the form's new size.
            ResizeRibbon();
        }
    }
}
