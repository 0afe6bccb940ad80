/*
 * Event handlers for the mark-extraction setup dialog keep the page preview, the anchor and mark
 * lists and the option controls in step with what the user picks. When an anchor word list asks
 * for registration, RegisterNeeded builds a temporary workflow document from the browsed file and
 * runs the dialog's rules on it in a scratch folder. It then hands back the anchor field's lines
 * on the shown page and the rectangle of the first matching word. ListChanged turns the chosen
 * anchor and mark rectangles into pixel overlays for the page image. It shows them only when the
 * configured page is the displayed one. The remaining handlers toggle controls and lay out the
 * form on resize.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using static EvlaNia.Environment.MsEnvironment;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public partial class ExtractRuleExtractMarkSetupDialog : XtraForm
    {
        #region Event handlers

        private void txtMaster_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the button at index 1 opens the master menu. The menu is placed under the
            // editor's first right-side button, with its bottom-left corner converted to screen
            // coordinates.
            if (1 == e.Button.Index)
            {
                var combobox = (ComboBoxEdit)sender;
                var buttonArgs = (ButtonEditViewInfo)combobox.GetViewInfo();
                var bounds = buttonArgs.RightButtons[0].Bounds;
                popupMenuMaster.ShowPopup(combobox.PointToScreen(new Point(bounds.X, bounds.Bottom)));
            }
        }

        private void lstScaleAnchorWords_RegisterNeeded(object sender, RegisterNeededEventArgs e)
        {
            // Both anchor word lists share RegisterNeeded and differ only in which combo box
            // supplies the anchor field.
            RegisterNeeded(e, lstScaleAnchorField);
        }

        private void lstScaleAnchorWords_ListChanged(object sender, EventArgs e)
        {
            ListChanged();
        }

        private void lstAnchorWords_RegisterNeeded(object sender, RegisterNeededEventArgs e)
        {
            RegisterNeeded(e, lstAnchorField);
        }

        private void RegisterNeeded(RegisterNeededEventArgs e, ComboBoxEdit anchorField)
        {
            try
            {
                using (new WaitCursor(this))
                {
                    var document = new WfDocument(DateTime.Now)
                    {
                        WorkflowDefinition = new WorkflowDefinition(m_WorkflowName) { Fields = m_Fields },
                        JpegQuality = m_JpegQuality
                    };
                    // The scratch folder is named after the document Id formatted as a timestamp
                    // down to sub-second digits, inside the module's temp directory.
                    var tempDirectory = Path.Combine(
                        MsEnvironment.GetSpecialName(
                            SpecialName.ModuleTempDirectory,
                            m_AppSettings.ModuleLabel,
                            ""),
                        document.Id.ToString(
                            "yyyy-MM-dd HH-mm-ss-fffff",
                            CultureInfo.InvariantCulture));
                    // The folder is created here and removed in the finally block below, so a
                    // failing rule run still cleans it up.
                    Utilities.CreateDirectory(tempDirectory);
                    var directory = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
                    var relativePath = Path.GetDirectoryName(m_Browser.FileName);
                    // This assumes the browsed file lies under the first test directory. For
                    // example, root C:\Test and file folder C:\Test\A\B give \A\B, and trimming
                    // backslashes leaves A\B.
                    relativePath = relativePath.Substring(directory.Length).Trim(new char[] { '\\' });
                    var pdfPath = m_Browser.PdfTempFile(tempDirectory, true);
                    document.SetDiskDocument(directory, relativePath, Path.GetFileName(m_Browser.FileName), pdfPath);
                    try
                    {
                        // The rules run against the PDF copy for the current page index and image
                        // size, and they fill document.FieldValues that the next lines read.
                        ApplyRules(
                            document, 
                            Path.GetDirectoryName(pdfPath), 
                            tempDirectory, 
                            new SeparatePageInfo { PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm }, 
                            m_Rules);
                        var anchorFieldId = ((Field)anchorField.SelectedItem).Id;
                        var fieldValue = new EvlaNia.Text.Block();
                        // Only lines whose source page equals the displayed page are kept as the
                        // field value returned to the list.
                        foreach (var line in document.FieldValues.GetValue(anchorFieldId).Value.Lines)
                        {
                            if (m_PageIndex == line.SourceInfo().PageIndex)
                            {
                                fieldValue.AddLine(line);
                            }
                        }
                        e.FieldValue = fieldValue;
                        var anchor = e.Anchor;
                        // The rectangle is reset to empty first, so a width of zero means no word
                        // matched. ListChanged skips anchors whose width is not positive.
                        anchor.WordSelectionCm = new RectangleF();
                        var intersections = from line in fieldValue.Lines
                                            from lineWordGroup in line.WordGroups
                                            select new { line, lineWordGroup };
                        // A word group qualifies when it has a size, lies on this page, intersects
                        // the user's selection converted to points from the page size in cm, and
                        // contains the anchor word. The break keeps only the first such group.
                        foreach (var wordGroup in from a in intersections
                                          where a.lineWordGroup.HasSize
                                                && m_PageIndex == a.lineWordGroup.SourceInfo.PageIndex
                                                && anchor.ImageSelection.ImageSelectionPt(imgPage.ImageSizeCm.CmToPt()).IntersectsWith(a.lineWordGroup.SourceInfo.RectanglePt)
                                                && a.lineWordGroup.Text("").Contains(anchor.Word)
                                          select a.lineWordGroup)
                        {
                            anchor.WordSelectionCm = wordGroup.SourceInfo.RectanglePt.PtToCm();
                            break;
                        }
                    }
                    finally
                    {
                        Utilities.DeleteDirectory(tempDirectory);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including in rule application or path handling, is reported in a
                // message box instead of propagating out of the event.
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void lstAnchorWords_ListChanged(object sender, EventArgs e)
        {
            ListChanged();
        }

        private void lstMarks_ListChanged(object sender, EventArgs e)
        {
            ListChanged();
        }

        /// <summary>
        /// Scale anchors count only when chkScale is checked, and register anchors only when
        /// chkRegister is checked. Entries with a zero-width selection are skipped throughout.
        /// </summary>
        private void ListChanged()
        {
            var extracts = new List<Rectangle>();
            var anchorsCm = new List<RectangleF>();
            if (chkScale.Checked)
            {
                foreach (Anchor anchor in lstScaleAnchorWords.Value)
                {
                    if (0.0 < anchor.WordSelectionCm.Width)
                    {
                        extracts.Add(anchor.WordSelectionCm.CmToPx(imgPage.ImageDpi));
                        anchorsCm.Add(anchor.WordSelectionCm);
                    }
                }
            }

            if (chkRegister.Checked)
            {
                foreach (Anchor anchor in lstAnchorWords.Value)
                {
                    if (0.0 < anchor.WordSelectionCm.Width)
                    {
                        extracts.Add(anchor.WordSelectionCm.CmToPx(imgPage.ImageDpi));
                        anchorsCm.Add(anchor.WordSelectionCm);
                    }
                }
            }

            // The collected anchor rectangles in cm are handed to the marks list before its marks
            // are read.
            lstMarks.AnchorsCm = anchorsCm.ToArray();
            var selection = new List<RectangleF>();
            foreach (Mark p in lstMarks.Value)
            {
                if (0.0 < p.ImageSelection.SelectionCm.Width)
                {
                    extracts.Add(p.ImageSelection.SelectionCm.CmToPx(imgPage.ImageDpi));
                    selection.Add(p.ImageSelection.SelectionCm);
                }
            }

            // A page index of -1 means the field value is not tied to a page. In that case the
            // page number typed in txtPage is normalized against the page count and used only if
            // it matches the displayed page. Any exception leaves -1, so nothing is drawn.
            var pageIndex = m_FieldValue.Value.SourceInfo(null).PageIndex;
            if (-1 == pageIndex)
            {
                try
                {
                    var pgIndex = ExtractRuleExtractMark.NormalizedPageIndex((int)txtPage.Value, m_Browser.PageCount);
                    if (m_PageIndex == pgIndex)
                    {
                        pageIndex = m_PageIndex;
                    }
                }
                catch
                {
                }
            }
            // A mismatched page gets an empty array, which clears the overlays rather than leaving
            // stale ones.
            imgPage.ExtractsPx = m_PageIndex == pageIndex ? extracts.ToArray() : new Rectangle[0];
        }

        private void txtResultPage_Enter(object sender, EventArgs e)
        {
            try
            {
                // The box shows a 1-based page number while SetPage takes a zero-based index. Text
                // that is not a number is ignored.
                SetPage(Convert.ToInt32(txtResultPage.Text) - 1, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mode 0 shows a pixel count, mode 1 a percentage, and mode 2 the min/max difference
        /// fields. The percent label appears for modes 1 and 2.
        /// </summary>
        private void lstBlackLevelMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var mode = lstBlackLevelMode.SelectedIndex;
            lblBlackLevelMinDiff.Visible =
                lblBlackLevelMaxDiff.Enabled = txtBlackLevelMaxDiff.Enabled = lblPercent2.Enabled = 2 == mode;
            txtBlackLevelCount.Visible = txtBlackLevelCount.Enabled = 0 == mode;
            txtBlackLevelPercentage.Visible = txtBlackLevelPercentage.Enabled = 1 == mode;
            txtBlackLevelMinDiff.Visible = txtBlackLevelMinDiff.Enabled = 2 == mode;
            lblPx.Visible = lblPx.Enabled = 0 == mode;
            lblPercent.Visible = lblPercent.Enabled = 0 != mode;
        }

        private void chkScale_CheckedChanged(object sender, EventArgs e)
        {
            panelScale.Enabled = chkScale.Checked;
        }

        private void lstScaleAnchorField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no field is chosen, so the word list stays disabled
            // until one is picked.
            lstScaleAnchorWords.Enabled = 0 <= lstScaleAnchorField.SelectedIndex;
        }

        private void checkRegister_CheckedChanged(object sender, EventArgs e)
        {
            panelAnchor.Enabled = chkRegister.Checked;
            // Deskew and auto-rotate can be set only while registration is off.
            chkDeskew.Enabled = chkAutoRotate.Enabled = !chkRegister.Checked;
        }

        private void lstAnchorField_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstAnchorWords.Enabled = 0 <= lstAnchorField.SelectedIndex;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dorrenia.example/metaserver/help/extract/120-120");
        }

        private void mnuMasterSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The file selected in the list becomes the master.
            SetMaster(((Dialogs.NumberedFileName)lstFile.SelectedItem).FullFileName);
        }

        private void mnuMasterLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The master path kept in txtMaster.Tag is loaded into the test folder, and the
            // browser moves to its directory.
            m_TestFolder.File = (string)txtMaster.Tag;
            SelectDirectory(Path.GetDirectoryName(m_TestFolder.File));
        }

        private void popupMenuMaster_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both menu items are enabled only when the selected file's full path differs from the
            // current master path, compared case-sensitively.
            mnuMasterSet.Enabled =
                mnuMasterLoad.Enabled =
                string.Compare(
                    (string)txtMaster.Tag, 
                    ((Dialogs.NumberedFileName)lstFile.SelectedItem).FullFileName) != 0;
        }

        private void ExtractRuleExtractMarkSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            // The viewer and settings groups take the split's height below the viewer's top. The
            // image is inset by one pixel at each side and two at the bottom.
            grpViewer.Height = grpSettings.Height = splitSettings.Height - grpViewer.Top;
            grpViewer.Width = splitSettings.Panel1.Width;
            imgPage.Height = grpViewer.Height - imgPage.Top - 2;
            imgPage.Left = 1;
            imgPage.Width = grpViewer.Width - 2;
            xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
            // Each list stretches to its panel's bottom, using the field combo's top offset as the
            // margin.
            lstScaleAnchorWords.Height = panelScale.Height - lstScaleAnchorWords.Top - lstScaleAnchorField.Top;
            lstAnchorWords.Height = panelAnchor.Height - lstAnchorWords.Top - lstAnchorField.Top;
            lstMarks.Height = txtDefaultValue.Top - lstMarks.Top - lstAnchorField.Top;
        }
        #endregion

        /// <summary>
        /// Designer components are released before the base form disposes.
        /// </summary>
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
