/*
 * Handles the events of the dialog that sets up a mark extraction rule: page and document
 * navigation, the selection-type and lasso-alignment toolbar groups, validation and saving, test
 * runs, clipboard copy and paste, the MRU list, delayed page changes and the apply condition. A
 * test runs CheckSettings, builds a temporary WfDocument over a temporary copy of the browsed PDF,
 * and can first run the workflow rules in m_Rules through ApplyRules. It then applies a fresh
 * ExtractRuleExtractMark filled from the controls by Save, and reads its MarkInformation into the
 * value grid, the page image and the result text. The handlers share m_PageIndex, m_Browser,
 * m_TestFolder and m_FieldValue. Two timers delay work: timerPageChanged for page-number edits and
 * timerAutoTest for automatic tests.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.NativeTabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MarkDetection;
using EvlaNia.PdfLib;
using EvlaNia.PdfLib.Exceptions;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public partial class ExtractRuleExtractMarkSetupDialog : XtraForm
    {
        #region Scroll To Page

        /// <summary>
        /// Passes the zero-based index of the final page, so a 12-page document goes to index 11.
        /// </summary>
        private void btnPageLast_Click(object sender, EventArgs e)
        {
            SetPage(m_Browser.PageCount - 1, false);
        }

        /// <summary>
        /// The dialog works in one-based page numbers and SetPage in zero-based indexes. For
        /// example, current index 4 is shown as 5, and choosing 9 calls SetPage with 8. Cancelling
        /// leaves the page unchanged.
        /// </summary>
        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            using (var pageGoToDialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount)
            {
                PageNumber = (m_PageIndex + 1)
            })
            {
                if (DialogResult.OK == pageGoToDialog.ShowDialog())
                {
                    SetPage(pageGoToDialog.PageNumber - 1, false);
                }
            }
        }

        #endregion
        #region Selection Type

        /// <summary>
        /// SetSelectionType runs first, so the Down state tested below already reflects the updated
        /// toggle group.
        /// </summary>
        private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);

            if (btnSelectionTypeLasso.Down)
            {
                // Automatically jump to this selection mode.
                imgPage.ToolType = ToolType.SelectSetup;
            }
        }

        /// <summary>
        /// The page, top and bottom options share this pattern. Only the lasso option switches the
        /// page tool to selection; the other three switch it to zoom.
        /// </summary>
        private void btnSelectionTypePage_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);

            if (btnSelectionTypePage.Down)
            {
                // Automatically jump to zoom mode.
                imgPage.ToolType = ToolType.Zoom;
            }
        }

        private void btnSelectionTypeTop_ItemCLick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);

            if (btnSelectionTypeTop.Down)
            {
                // Automatically jump to zoom mode.
                imgPage.ToolType = ToolType.Zoom;
            }
        }

        private void btnSelectionTypeBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);

            if (btnSelectionTypeBottom.Down)
            {
                // Automatically jump to zoom mode.
                imgPage.ToolType = ToolType.Zoom;
            }
        }

        /// <summary>
        /// The chosen item's glyph and caption are copied onto the btnSelectionType dropdown. The
        /// alignment dropdown is enabled only for the lasso. The four options act as a radio group
        /// because only the chosen one stays Down. The item's Tag is converted with Convert.ToInt32
        /// and cast to SelectionType, so each option's Tag must hold a value that converts to an
        /// int matching a SelectionType member. A null Tag converts to 0.
        /// </summary>
        private void SetSelectionType(BarButtonItem option)
        {
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;

            btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;

            foreach (var barItem in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            {
                barItem.Down = (option == barItem);
            }
            
            imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
        }

        #endregion
        #region Alignment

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
        /// Applies the same radio-group pattern to the four lasso alignment corners. The caption
        /// gets "Align" on its own line above the corner's caption. In this file the chosen corner
        /// is held only by the Down state of these items.
        /// </summary>
        private void SetAlignment(BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            btnLassoAlignment.Text = "Align\r\n" + option.Caption;

            foreach (var barItem in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            {
                barItem.Down = (option == barItem);
            }
        }

        #endregion
        #region Source File

        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the list before the file open below, which may take time.
            lstFile.Update();
            if (null == lstFile.SelectedItem)
            {
                return;
            }
            var fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
            // Shows the one-based position, for example "Document 3 / 10" for index 2 of ten
            // items.
            grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
            // The file is reopened only when its path differs from the open one. The comparison
            // ignores case under the current culture, so reselecting the same file changes nothing
            // beyond the header.
            if (string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                m_TestFolder.File = fileName;
                // First and previous are enabled unless the first item is selected. Next and last
                // are enabled only if an item follows: with three items and index 2, 3 > 3 is
                // false, so both are disabled.
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = (0 < lstFile.SelectedIndex);
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = (lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1);
                btnDocumentGoTo.Enabled = (1 < lstFile.Properties.Items.Count);
                try
                {
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception exception)
                {
                    // An open failure is reported but not rethrown, so the page reset below still
                    // runs. A wrong-password failure gets an extra hint about where to enter the
                    // password.
                    var message = exception.Message;
                    if (exception is InvalidPasswordException)
                    {
                        message += "\r\n\r\n" + @"To use this PDF, enter its password in the Import Action(s) of this workflow.";
                    }
                    XtraMessageBox.Show(this, message, Text);
                }
                // -1 is the value CheckSettings treats as "no page selected". SetRulePage then
                // chooses the page for the newly opened file.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the form open while the checks run; DialogResult becomes OK only after Save
            // returns without throwing.
            DialogResult = DialogResult.None;
            try
            {
                // Saving is allowed only while the master file is shown in the viewer. The master
                // path is kept in txtMaster.Tag and compared case-sensitively here, unlike the
                // case-insensitive file comparisons elsewhere in this file.
                if (string.Compare((string)txtMaster.Tag, ((NumberedFileName)lstFile.SelectedItem).FullFileName) != 0)
                {
                    throw new Exception("You can only save changes when the master is loaded.");
                }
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
        /// Stops at the first failed check by throwing an Exception whose message is shown to the
        /// user, usually after focusing the control at fault. The checks run in this order: field,
        /// page, scale anchors (only when chkScale is on), registration anchors (only when
        /// chkRegister is on), then marks.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception(@"Please select the field to be set.");
            }
            if (0 > m_PageIndex)
            {
                throw new Exception("No page is currently selected.");
            }
            if (chkScale.Checked)
            {
                if (-1 == lstScaleAnchorField.SelectedIndex)
                {
                    lstScaleAnchorField.Focus();
                    throw new Exception("Please select the anchor field.");
                }
                if (0 == lstScaleAnchorWords.Value.Length)
                {
                    lstScaleAnchorWords.Focus();
                    throw new Exception("Please define an anchor word.");
                }
                foreach (var anchor in lstScaleAnchorWords.Value)
                {
                    // A zero width marks an anchor word whose region has not been drawn yet.
                    if (0f == anchor.WordSelectionCm.Width)
                    {
                        lstScaleAnchorWords.Focus();
                        throw new Exception(string.Format("The setup of anchor word '{0}' has not been finished.\r\nPress the setup button next to anchor word {0}.", anchor.Word));
                    }
                }
            }
            if (chkRegister.Checked)
            {
                if (-1 == lstAnchorField.SelectedIndex)
                {
                    lstAnchorField.Focus();
                    throw new Exception("Please select the anchor field.");
                }
                if (0 == lstAnchorWords.Value.Length)
                {
                    lstAnchorWords.Focus();
                    throw new Exception("Please define an anchor word.");
                }
                foreach (var anchor in lstAnchorWords.Value)
                {
                    if (0f == anchor.WordSelectionCm.Width)
                    {
                        lstAnchorWords.Focus();
                        throw new Exception(string.Format("The setup of anchor word '{0}' has not been finished.\r\nPress the setup button next to anchor word {0}.", anchor.Word));
                    }
                }
            }
            // At least one mark is required whatever options are set.
            if (0 == lstMarks.Value.Length)
            {
                lstMarks.Focus();
                throw new Exception("Please define a mark.");
            }
            foreach (var mark in lstMarks.Value)
            {
                // Only lasso marks need a drawn region. Marks of the page, top or bottom types
                // pass even with zero width.
                if (SelectionType.Lasso == mark.ImageSelection.SelectionType &&
                    0f == mark.ImageSelection.SelectionCm.Width)
                {
                    lstMarks.Focus();
                    throw new Exception(string.Format("The setup of mark '{0}' has not been finished.\r\nPress the setup button next to mark {0}.", mark.Value));
                }
            }
        }

        private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the combo button at index 1 opens the document go-to dialog; other buttons are
            // not handled here.
            if (1 == e.Button.Index)
            {
                GotoDocument();
            }
        }

        private void GotoDocument()
        {
            // Runs only when the list has items and one of them is selected, because the selected
            // item seeds the dialog.
            if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
            {
                // The dialog is rooted in the first test directory and receives the selected
                // item's short file name.
                using (var documentGoToDialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
                {
                    if (DialogResult.OK == documentGoToDialog.ShowDialog())
                    {
                        foreach (var numberedFile in lstFile.Properties.Items)
                        {
                            // The name returned by the dialog is joined to the first test
                            // directory and matched case-insensitively against each item's full
                            // path. The first match is selected; with no match the selection stays
                            // as it was.
                            if (string.Compare(Path.Combine(m_TestFolder.Directories[0], documentGoToDialog.FileName), ((NumberedFileName)numberedFile).FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                lstFile.SelectedItem = numberedFile;
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Test

        /// <summary>
        /// While auto test is on, this button acts as its off switch instead of starting another
        /// run.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (chkAutoTest.Checked)
            {
                chkAutoTest.Checked = false;
            }
            else
            {
                Test();
            }
        }

        private void chkAutoTest_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // While auto test is on, the button shows the auto-test caption; otherwise it shows
            // its own text, kept in Tag. AutoTest then schedules a run only if auto test is now
            // on.
            btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
            AutoTest();
        }

        /// <summary>
        /// Stopping and restarting the timer means repeated calls within the delay lead to a single
        /// run. A delay of zero or less becomes 1 ms, so the run happens on the next tick rather
        /// than inside the caller.
        /// </summary>
        private void AutoTest(int delayMilliseconds = 0)
        {
            if (chkAutoTest.Checked)
            {
                timerAutoTest.Stop();
                timerAutoTest.Interval = ((0 < delayMilliseconds) ? delayMilliseconds : 1);
                timerAutoTest.Start();
            }
        }

        private void timerAutoTest_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each scheduling fire exactly once.
            timerAutoTest.Stop();
            Test();
        }

        private void Test()
        {
            try
            {
                // Settings are often half-edited while auto test is on, so failed checks are
                // ignored silently there. A manual test rethrows them, and the outer catch shows
                // the message.
                try
                {
                    CheckSettings();
                }
                catch
                {
                    if (chkAutoTest.Checked)
                    {
                        return;
                    }
                    else
                    {
                        throw;
                    }
                }

                using (new WaitCursor(this))
                {
                    try
                    {
                        // The button stays disabled for the whole run and is re-enabled in the
                        // outer finally, even when the run throws.
                        btnTest.Enabled = false;

                        // Previous results are cleared before the run, so a failed run leaves
                        // empty results rather than stale ones.
                        ClearProcessedValues();

                        // Builds a throwaway document whose workflow definition carries the
                        // dialog's field list, so the rules can look fields up by id.
                        var document = new WfDocument(DateTime.Now)
                        {
                            WorkflowDefinition = new WorkflowDefinition(m_WorkflowName)
                            {
                                Fields = m_Fields
                            },
                            JpegQuality = m_JpegQuality
                        };

                        // document.Id is formatted as a timestamp and used as a folder name under
                        // the module temp directory's "Mk" subfolder. This keeps each run in its
                        // own folder; the inner finally deletes it.
                        var documentTempId = document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture);
                        var documentTempDirectory = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, m_AppSettings.ModuleLabel), "Mk"), documentTempId);
                        Utilities.CreateDirectory(documentTempDirectory);

                        // Takes the browsed file's folder relative to the first test directory by
                        // cutting that directory's length from the front and trimming backslashes.
                        // For example, "Tests\A\B\x.pdf" under "Tests" yields "A\B". The file must
                        // lie under that directory, because the prefix is removed by length, not
                        // by matching.
                        var testDirectory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                        var fileDirectory = Path.GetDirectoryName(m_Browser.FileName);
                        fileDirectory = fileDirectory.Substring(testDirectory.Length).Trim('\\');

                        // The temporary PDF's folder serves as the processed-documents directory
                        // for every rule applied below.
                        var folderFile = m_Browser.PdfTempFile(documentTempDirectory, true);
                        
                        document.SetDiskDocument(testDirectory, fileDirectory, Path.GetFileName(m_Browser.FileName), folderFile);

                        try
                        {
                            // With registration on, the workflow rules in m_Rules run on the same
                            // document before the mark rule, using the same page index and page
                            // size.
                            if (chkRegister.Checked)
                            {
                                ApplyRules(document, Path.GetDirectoryName(folderFile), documentTempDirectory, new SeparatePageInfo {PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm}, m_Rules);
                            }

                            // A new rule is filled from the controls by Save, so a test never
                            // writes into m_Settings. PageNumber is one-based, and the results
                            // below are read from rule.MarkInformation.
                            var rule = new ExtractRuleExtractMark();
                            Save(rule);
                            rule.PageNumber = (m_PageIndex + 1);
                            rule.SaveMarkInformation = true;
                            rule.BrowseFileName = m_Browser.FileName;

                            using (var dbManager = new DbManager(m_AppSettings.ModuleLabel))
                            {
                                rule.Apply(null, dbManager, m_ServerInfo, null, true, m_Extract, new SeparatePageInfo { PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm }, new DocumentDirectories(Path.GetDirectoryName(folderFile), documentTempDirectory, ""), document);
                            }

                            // After the run, every anchor and mark region is shifted by the offset
                            // the rule found. The shift happens before the scaling step below,
                            // which then scales about MarkInformation.AnchorCm.
                            if (chkRegister.Checked)
                            {
                                foreach (var anchor in lstScaleAnchorWords.Value)
                                {
                                    anchor.WordSelectionCm.Offset(rule.MarkInformation.OffsetCm.X, rule.MarkInformation.OffsetCm.Y);
                                }
                                foreach (var anchor in lstAnchorWords.Value)
                                {
                                    anchor.WordSelectionCm.Offset(rule.MarkInformation.OffsetCm.X, rule.MarkInformation.OffsetCm.Y);
                                }
                                foreach (var mark in lstMarks.Value)
                                {
                                    mark.ImageSelection.SelectionCm.Offset(rule.MarkInformation.OffsetCm.X, rule.MarkInformation.OffsetCm.Y);
                                }
                            }
                            // Scaling is applied to both anchor lists and to every mark through
                            // Relocate.
                            if (chkScale.Checked)
                            {
                                foreach (var anchor in lstScaleAnchorWords.Value)
                                {
                                    anchor.WordSelectionCm = Relocate(anchor.WordSelectionCm, rule.MarkInformation);
                                }
                                foreach (var anchor in lstAnchorWords.Value)
                                {
                                    anchor.WordSelectionCm = Relocate(anchor.WordSelectionCm, rule.MarkInformation);
                                }
                                foreach (var mark in lstMarks.Value)
                                {
                                    mark.ImageSelection.SelectionCm = Relocate(mark.ImageSelection.SelectionCm, rule.MarkInformation);
                                }
                            }

                            // The test result is the document's value for the rule's field. Its
                            // source page is shown one-based, or left blank when the index is
                            // negative.
                            m_FieldValue = document.FieldValues.GetValue(rule.FieldId);

                            var sourcePageIndex = m_FieldValue.Value.SourceInfo(null).PageIndex;
                            txtResultPage.Text = (0 > sourcePageIndex) ? "" : (1 + sourcePageIndex).ToString();

                            ListChanged();

                            // A black-and-white image produced by the rule takes priority. If
                            // there is none and the viewer is in colour mode, the page is
                            // re-rendered at 300 dpi. Otherwise the current image stays.
                            if (null != rule.MarkInformation.BwImage)
                            {
                                imgPage.SetImage(new SdkBitmap(rule.MarkInformation.BwImage, true), ColorMode.Bw);
                            }
                            else if (ColorMode.Color == imgPage.ImageColor)
                            {
                                var image = m_Browser.Page(m_PageIndex, dpi: 300).Image;
                                imgPage.SetImage(image, ColorMode.Color);
                            }

                            // BlackLevelMode 0 uses raw black pixel counts, mode 1 uses
                            // BlackPercentages, and mode 2 measures each mark against the
                            // least-black mark. Only mode 2 uses this baseline, which is the
                            // smallest of all BlackCounts.
                            var blackLevelCount = decimal.MaxValue;
                            if (2 == rule.ExtractMarkSettings.BlackLevelMode)
                            {
                                for (var index = 0; index < rule.MarkInformation.Text.Length; ++index)
                                {
                                    blackLevelCount = Math.Min(blackLevelCount, rule.MarkInformation.BlackCounts[index]);
                                }
                                // Keeps the mode 2 divisor below at least 1, so a page whose
                                // emptiest mark has no black pixels cannot divide by zero.
                                blackLevelCount = Math.Max(1, blackLevelCount);
                            }

                            var block = new Block();
                            var minBlackLevel = float.MaxValue;
                            var maxBlackLevel = 0f;
                            // The grid column shows whole pixels for mode 0 and a percentage with
                            // two decimals otherwise.
                            colBlackLevel.Format.FormatString = ((0 == rule.ExtractMarkSettings.BlackLevelMode) ? "{0}px" : "{0:f2}%");
                            for (var index = 0; index < rule.MarkInformation.Text.Length; ++index)
                            {
                                var node = lstValues.AppendNode(new object[] { rule.MarkInformation.Text[index], null, null, 0, false }, null);

                                var blackCount = 0;
                                var blackLevel = 0f;
                                if (0 == rule.ExtractMarkSettings.BlackLevelMode)
                                {
                                    blackCount = (int)rule.MarkInformation.BlackCounts[index];
                                    node[colBlackLevel] = blackCount;
                                }
                                else if (1 == rule.ExtractMarkSettings.BlackLevelMode)
                                {
                                    blackLevel = rule.MarkInformation.BlackPercentages[index];
                                    node[colBlackLevel] = blackLevel;
                                }
                                else
                                {
                                    // For example, counts 120, 150 and 300 give a baseline of 120
                                    // and levels of 0%, 25% and 150%. A mark with a count of 0
                                    // gets a level of 0.
                                    blackLevel = (rule.MarkInformation.BlackCounts[index] == 0) ? 0 : (((float)(rule.MarkInformation.BlackCounts[index] / blackLevelCount) - 1) * 100);
                                    node[colBlackLevel] = blackLevel;
                                }

                                // A mark is checked in mode 0 when its count reaches
                                // BlackLevelCount, and in mode 1 when its percentage reaches
                                // BlackLevelPercentage. In mode 2 its difference must lie within
                                // the min and max bounds inclusive; with bounds 20 and 200, the 0%
                                // mark above is not checked while the 25% and 150% marks are.
                                if (((0 == rule.ExtractMarkSettings.BlackLevelMode) && (blackCount >= rule.ExtractMarkSettings.BlackLevelCount)) ||
                                    ((1 == rule.ExtractMarkSettings.BlackLevelMode) && (blackLevel >= rule.ExtractMarkSettings.BlackLevelPercentage)) ||
                                    ((2 == rule.ExtractMarkSettings.BlackLevelMode) && (blackLevel >= rule.ExtractMarkSettings.BlackLevelMinDifferencePercentage) && (blackLevel <= rule.ExtractMarkSettings.BlackLevelMaxDifferencePercentage)))
                                {
                                    node[colChecked] = true;
                                    // MultipleMarks 1 keeps only the checked mark with the lowest
                                    // level. The test is strictly less-than, so on a tie the
                                    // earlier mark stays.
                                    if (1 == rule.ExtractMarkSettings.MultipleMarks)
                                    {
                                        var replaceBlock = false;
                                        if (0 == rule.ExtractMarkSettings.BlackLevelMode)
                                        {
                                            if (blackCount < minBlackLevel)
                                            {
                                                minBlackLevel = blackCount;
                                                replaceBlock = true;
                                            }
                                        }
                                        else
                                        {
                                            if (blackLevel < minBlackLevel)
                                            {
                                                minBlackLevel = blackLevel;
                                                replaceBlock = true;
                                            }
                                        }
                                        if (replaceBlock)
                                        {
                                            block = new Block();
                                            block.AddLine(new Line(rule.MarkInformation.Text[index]));
                                        }
                                    }
                                    else if (3 == rule.ExtractMarkSettings.MultipleMarks)
                                    {
                                        var replaceBlock = false;
                                        if (0 == rule.ExtractMarkSettings.BlackLevelMode)
                                        {
                                            if (blackCount > maxBlackLevel)
                                            {
                                                maxBlackLevel = blackCount;
                                                replaceBlock = true;
                                            }
                                        }
                                        else
                                        {
                                            if (blackLevel > maxBlackLevel)
                                            {
                                                maxBlackLevel = blackLevel;
                                                replaceBlock = true;
                                            }
                                        }
                                        if (replaceBlock)
                                        {
                                            block = new Block();
                                            block.AddLine(new Line(rule.MarkInformation.Text[index]));
                                        }
                                    }
                                    else
                                    {
                                        // Any other MultipleMarks value collects every checked
                                        // mark as one line each.
                                        block.AddLine(new Line(rule.MarkInformation.Text[index]));
                                    }
                                }
                            }

                            // && binds tighter than ||. The block's text is used when it has
                            // exactly one line, or when MultipleMarks is 2 and it has at least one
                            // line. Otherwise MarkDefaultValue is shown, so with MultipleMarks 0
                            // and two checked marks the default appears.
                            lstResultMark.Text = ((1 == block.LineCount) ||
                                                  (2 == rule.ExtractMarkSettings.MultipleMarks) && (0 < block.LineCount))
                                                 ? block.Text()
                                                 : rule.ExtractMarkSettings.MarkDefaultValue;
                        }
                        finally
                        {
                            // Runs even after a failure, so ListChanged still runs and the
                            // temporary folder is always deleted.
                            ListChanged();
                            Utilities.DeleteDirectory(documentTempDirectory);
                        }
                    }
                    finally
                    {
                        btnTest.Enabled = true;
                        // Runs after every test once the button is re-enabled, whether or not the
                        // test succeeded.
                        GC.Collect();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Scales the rectangle about MarkInformation.AnchorCm and returns the modified copy of the
        /// struct. With anchor (2,3), scale 1.5 and a rectangle at (4,5) of size 1×2, the result is
        /// at (5,6) with size 1.5×3. A scale of exactly 1 returns the input unchanged.
        /// </summary>
        private RectangleF Relocate(RectangleF selectionCm, MarkInformation markInformation)
        {
            if (1 != markInformation.Scale)
            {
                selectionCm.X = markInformation.AnchorCm.X + (selectionCm.X - markInformation.AnchorCm.X) * markInformation.Scale;
                selectionCm.Y = markInformation.AnchorCm.Y + (selectionCm.Y - markInformation.AnchorCm.Y) * markInformation.Scale;
                selectionCm.Width *= markInformation.Scale;
                selectionCm.Height *= markInformation.Scale;
            }
            return selectionCm;
        }

        private void ClearProcessedValues()
        {
            m_FieldValue = new FieldValue();
            lstResultMark.Text = string.Empty;
            txtResultPage.Text = string.Empty;
            lstValues.ClearNodes();
            // Repaints the form so the cleared results show before the test starts.
            Update();
        }

        private void ApplyRules(WfDocument document, string documentProcessedDirectory, string documentTempDirectory, SeparatePageInfo pageInfo, IExtractRule[] rules)
        {
            // nr counts every rule, disabled ones included, so the number in an error message is
            // the rule's one-based position in the array. If the DbManager cannot be created, the
            // message reports rule 0 with an empty label.
            var nr = 0;
            var label = string.Empty;
            try
            {
                using (var dbManager = new DbManager(m_AppSettings.ModuleLabel))
                {
                    foreach (var rule in rules)
                    {
                        // Show index of current processing rule in case an exception is thrown, in fine we can identify the rule triggering the exception.
                        ++nr;
                        label = rule.Label;

                        if (rule.Enabled)
                        {
                            // Rule types that read the browsed PDF get the viewer's current file
                            // name before they are applied. Other enabled rules are applied
                            // unchanged.
                            if (rule is ExtractRuleExtractBarcode extractBarcodeRule)
                            {
                                extractBarcodeRule.BrowseFileName = m_Browser.FileName;
                            }
                            else if (rule is ExtractRuleExtractMark extractMarkRule)
                            {
                                extractMarkRule.BrowseFileName = m_Browser.FileName;
                            }
                            else if (rule is EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleExtractAzure extractAzureRule)
                            {
                                extractAzureRule.BrowseFileName = m_Browser.FileName;
                            }
                            else if (rule is EvlaNia.Actions.Extract.Extract.Text.ExtractRuleExtractText extractTextRule)
                            {
                                extractTextRule.BrowseFileName = m_Browser.FileName;
                            }
                            else if (rule is EvlaNia.Actions.Extract.Extract.TextHiAcc.ExtractRuleExtractTextHiAcc extractTextHiAccRule)
                            {
                                extractTextHiAccRule.BrowseFileName = m_Browser.FileName;
                            }
                            else if (rule is EvlaNia.Actions.Extract.Extract.AzureForm.ExtractRuleExtractAzureForm extractAzureFormRule)
                            {
                                extractAzureFormRule.BrowseFileName = m_Browser.FileName;
                            }
                            else if (rule is Actions.Extract.Format.AzureAISummarize.ExtractRuleFormatSummarizeSetup extractFormatSummarizeSetupRule)
                            {
                                extractFormatSummarizeSetupRule.BrowseFileName = m_Browser.FileName;
                            }

                            rule.Apply(null, dbManager, m_ServerInfo, null, true, m_Extract, pageInfo, new DocumentDirectories(documentProcessedDirectory, documentTempDirectory, ""), document);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The wrapped message has the form "Rule 3, label: message", and the original
                // exception is kept as InnerException.
                throw new Exception(string.Format("Rule {0}, {1}: {2}", nr, label, ex.Message), ex);
            }
        }

        #endregion
        #region Settings Options

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds a rule of this type.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleExtractMark>());
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A deep copy of m_Settings is overwritten by Save with the current controls. The
            // clipboard therefore receives unsaved edits while m_Settings stays untouched. Any
            // failure in Save or in the clipboard call produces the same generic message.
            var extract = m_Settings.DeepCopy<ExtractRuleExtractMark>();
            try
            {
                Save(extract);
                ClipBoard.ToClipboard(extract);
            }
            catch
            {
                XtraMessageBox.Show(this, @"Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleExtractMark extract = ClipBoard.FromClipboard<ExtractRuleExtractMark>();
            if (null != extract)
            {
                // Puts the pasted settings on the controls, then calls SetPage for the current
                // page with true so the page is set up again under them.
                Display(extract, true);
                SetPage(m_PageIndex, true);
            }
        }

        #endregion

        #region MRU

        private void lstMru_MouseClick(object sender, MouseEventArgs e)
        {
            // The popup is closed and the form repainted before the directory change. Entries are
            // tab-separated, and the second part is passed to SelectDirectory; entries without a
            // tab are ignored.
            lstMruContainer.HidePopup();
            Update();
            var mruParts = (lstMru.SelectedItem as string)?.Split('\t');
            if (null != mruParts && 1 < mruParts.Length)
            {
                SelectDirectory(mruParts[1]);
            }
        }

        #endregion

        #region Timer Set Page

        private void txtPage_EditValueChanged(object sender, EventArgs e)
        {
            // Each edit restarts the timer, so typing "12" switches pages once instead of first
            // going to page 1. Stopping first also cancels a pending change when the page panel is
            // hidden.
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

        private void SetRulePage()
        {
            try
            {
                // NormalizedPageIndex maps the entered page value and the page count to a
                // zero-based index. If any step throws, the code falls back to the first page.
                var pageIndex = ExtractRuleExtractMark.NormalizedPageIndex((int)txtPage.Value, m_Browser.PageCount);
                SetPage(pageIndex, false);
            }
            catch
            {
                SetPage(0, false);
            }
        }

        #endregion

        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The setup button is disabled only when the first entry is selected; with no
            // selection (index -1) it stays enabled.
            lstCondition.Properties.Buttons[1].Enabled = (0 != lstCondition.SelectedIndex);
        }

        private void lstCondition_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // The condition text must begin with at least the length of "If field value ",
                // because only the part after that prefix is passed to the dialog. The dialog's
                // result is not checked.
                using (var applyConditionSetupDialog = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring("If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
                {
                    applyConditionSetupDialog.ShowDialog();
                }
            }
        }
    }
}
