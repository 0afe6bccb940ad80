/*
 * Lets the user set up an image selection zone on one page, either as an anchor zone with an
 * anchor word and a test pane, or as a zone whose marks can be dragged together. Incoming settings
 * go through Display, which clicks the menu buttons so their Down state holds the choice. The
 * SelectionType and Alignment properties read that state back, and Save copies it, plus the drawn
 * rectangle, into an ImageSelection. Rectangle edits schedule a delayed Test that raises
 * RegisterNeeded and shows the result. OK writes the settings into the object passed in and, after
 * a drag, the new mark positions into the caller's marks array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public partial class DrawSelectionSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ImageSelection m_Settings;
        private readonly bool m_DrawAnchor;
        private readonly bool m_Register;
        private readonly Rectangle[] m_AnchorsPx;
        private Rectangle[] m_MarksPx;
        private bool m_Selected;
        private readonly RectangleF[] m_SavedMarksCm;
        private Point m_MoveStart;
        private List<Rectangle> m_MovedMarksPx;
        private bool m_MarksMoved;

        public event RegisterNeededEventHandler RegisterNeeded;

        #region public methods

        public DrawSelectionSetupDialog(AppSettings appSettings, FileBrowser browser, int pageIndex, bool drawAnchor, ImageSelection settings, string value, RectangleF[] anchorsCm, RectangleF[] marksCm, RegisterNeededEventHandler registerNeeded = null)
        {
            InitializeComponent();
            Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_DrawAnchor = drawAnchor;
            // Test only does work when anchor rectangles were passed in; with a null anchorsCm it
            // returns at once.
            m_Register = anchorsCm != null;
            m_SavedMarksCm = marksCm;
            txtValue.Text = value;
            KeyPreview = true;

            Display(m_Settings);
            imgPage.SetPage(browser, pageIndex, settings);
            RegisterNeeded = registerNeeded;

            if (!m_DrawAnchor)
            {
                splitAnchor.PanelVisibility = SplitPanelVisibility.Panel1;
                Text = "Mark - Setup";
                imgPage.ToolType = ToolType.Zoom;
            }
            else
            {
                splitMarks.PanelVisibility = SplitPanelVisibility.Panel1;
                imgPage.ToolType = ToolType.SelectSetup;
                // In anchor mode anchorsCm must be non-null and hold at least one rectangle. A
                // first anchor with positive width counts as a word already found, so OK can pass
                // CheckSettings without a new test.
                m_Selected = 0 < anchorsCm[0].Width;
            }

            // Anchors are converted to pixels at the page image's DPI; a null array becomes an
            // empty one so the list below can always start from it.
            m_AnchorsPx = (anchorsCm ?? new RectangleF[0])
                .Select(anchorCm => anchorCm.CmToPx(imgPage.ImageDpi))
                .ToArray();

            // The control receives anchors first and marks after them, the same order
            // imgPage_Moving rebuilds.
            var extractsPx = new List<Rectangle>(m_AnchorsPx);
            if (marksCm != null)
            {
                m_MarksPx = marksCm
                    .Select(markCm => markCm.CmToPx(imgPage.ImageDpi))
                    .ToArray();
                extractsPx.AddRange(m_MarksPx);
            }

            imgPage.ExtractsPx = extractsPx.ToArray().DeepCopy();

            // Subscribed last, so the selection set by Display and SetPage above does not schedule
            // a test while the dialog is being built.
            imgPage.RectangleChanged += imgPage_RectangleChanged;
        }
        #endregion

        #region Form Events

        private void DrawSelectionSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800);
        }

        private void DrawSelectionSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            imgPage.Clear();
        }
        /// <summary>
        /// KeyPreview is set in the constructor, so Ctrl and Shift presses reach this handler even
        /// when a child control has focus; they are forwarded to the page control.
        /// </summary>
        private void DrawSelectionSetupDialog_KeyDown(object sender, KeyEventArgs e)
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
        private void DrawSelectionSetupDialog_KeyUp(object sender, KeyEventArgs e)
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
        #endregion

        #region Test
        private void btnTest_Click(object sender, EventArgs e)
        {
            Test();
        }
        /// <summary>
        /// Restarting the timer pushes any pending run back. For example, AutoTest(500) at 0 ms and
        /// again at 300 ms gives one Test at about 800 ms. A WinForms timer interval must be at
        /// least 1, so zero or negative delays become 1 ms.
        /// </summary>
        private void AutoTest(int delayMilliseconds = 0)
        {
            timerAutoTest.Stop();
            timerAutoTest.Interval = (0 < delayMilliseconds) ? delayMilliseconds : 1;
            timerAutoTest.Start();
        }
        private void timerAutoTest_Tick(object sender, EventArgs e)
        {
            // Stopped first so each scheduled run calls Test only once.
            timerAutoTest.Stop();
            Test();
        }

        private void Test()
        {
            // Nothing to test when the dialog has no anchors, or in Lasso mode before a zone with
            // width has been drawn.
            if (!m_Register || ((SelectionType.Lasso == SelectionType) && (imgPage.SelectionCm.Width <= 0)))
            {
                return;
            }

            if (RegisterNeeded != null)
            {
                // A fresh ImageSelection is filled instead of m_Settings, so testing never changes
                // what OK will save.
                var settings = new ImageSelection();
                Save(settings);
                var anchor = new Anchor
                {
                    ImageSelection = settings,
                    Word = txtValue.Text
                };
                var args = new RegisterNeededEventArgs(anchor);
                // The handler is expected to fill args.FieldValue and the anchor's
                // WordSelectionCm, which the next lines read.
                RegisterNeeded(this, args);
                lstValues.Text = args.FieldValue.Text("\r\n", "", "→");
                // This flag is what CheckSettings later checks in anchor mode.
                m_Selected = 0 < anchor.WordSelectionCm.Width;
                // After a test the page shows only the found word's rectangle, replacing the
                // anchors and marks drawn so far.
                imgPage.ExtractsPx = new[] { anchor.WordSelectionCm.CmToPx(imgPage.ImageDpi) };
                GC.Collect();
            }
        }
        #endregion

        #region Draw Page Events

        private void imgPage_MoveStarted(object sender, EvlaNia.Controls.Events.ClickEventArgs e)
        {
            // The start point is stored negated, so offsetting it by a later location gives the
            // drag distance. A start at (100, 50) and a current point at (130, 40) give an offset
            // of (30, -10).
            m_MoveStart = new Point(-e.Location.X, -e.Location.Y);
            // Clearing this means a drag in "Current mark" mode leaves no moved list, so
            // imgPage_Moved keeps the marks as they were.
            m_MovedMarksPx = null;
        }
        private void imgPage_Moving(object sender, EvlaNia.Controls.Events.ClickEventArgs e)
        {
            // Only in "All marks" mode (index 1), and only when marks exist. Each call offsets the
            // unchanged m_MarksPx, so the offset is measured from the drag start rather than added
            // up step by step.
            if ((m_MarksPx != null) && (1 == lstMoveAll.SelectedIndex))
            {
                var offset = m_MoveStart;
                offset.Offset(e.Location);
                m_MovedMarksPx = new List<Rectangle>();
                foreach (var rect in m_MarksPx)
                {
                    var movedRect = rect;
                    movedRect.Offset(offset);
                    m_MovedMarksPx.Add(movedRect);
                }

                var extractsPx = new List<Rectangle>(m_AnchorsPx);
                extractsPx.AddRange(m_MovedMarksPx);
                imgPage.ExtractsPx = extractsPx.ToArray().DeepCopy();
            }
        }
        private void imgPage_Moved(object sender, EventArgs e)
        {
            if (m_MovedMarksPx != null)
            {
                // The moved rectangles become the new base for later drags, and the flag tells OK
                // to write positions back.
                m_MarksPx = m_MovedMarksPx.ToArray();
                m_MarksMoved = true;
            }
        }
        private void imgPage_RectangleChanged(object sender, EvlaNia.Controls.Events.SelectionEventArgs e)
        {
            if (imgPage.Enabled)
            {
                // When the control has switched itself to Lasso while the menu shows another type,
                // clicking the Lasso item brings the menu, the alignment button and the tool type
                // back in line.
                if ((SelectionType != imgPage.SelectionTyp) && (imgPage.SelectionTyp == SelectionType.Lasso))
                {
                    btnSelectionTypeLasso.PerformClick();
                }
                AutoTest(500);
            }
        }
        #endregion

        #region OK button event

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set to None first so that a failed check or save keeps the dialog open; OK is set
            // only after every step succeeded.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);

                // m_MarksPx was built from the same array, so the indexes line up. Only X and Y
                // are written back; each mark keeps its saved size.
                if ((m_SavedMarksCm != null) && m_MarksMoved)
                {
                    for (int markIndex = 0; markIndex < m_SavedMarksCm.Length; markIndex++)
                    {
                        var markCm = m_MarksPx[markIndex].PxToCm(imgPage.ImageDpi);
                        m_SavedMarksCm[markIndex].X = markCm.X;
                        m_SavedMarksCm[markIndex].Y = markCm.Y;
                    }
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Applies only in anchor mode. m_Selected comes from the constructor or from the last
            // Test.
            if (m_DrawAnchor && !m_Selected)
            {
                throw new Exception(string.Format("The defined anchor word {0} cannot be found in the anchor zone.\r\nEither adjust the zone or change the anchor word or select another\r\nsample document containing the anchor word.\r\n\r\n" +
                                                  "Note: Anchor words are case sensitive", txtValue.Text));
            }
        }
        #endregion

        #region Popup Menu Setting Event

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds an ImageSelection.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ImageSelection>());
        }
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save writes into the value returned by DeepCopy rather than into m_Settings, so
            // copying does not change the settings OK saves.
            var settings = m_Settings.DeepCopy();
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

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImageSelection settings = ClipBoard.FromClipboard<ImageSelection>();
            if (null != settings)
            {
                // Pasting only updates the controls; m_Settings changes only when OK succeeds.
                Display(settings);
            }
        }
        #endregion

        #region Popup Menu Selection Type Event
        private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeLasso.Down)
            {
                imgPage.ToolType = ToolType.SelectSetup;
            }
        }
        private void btnSelectionTypePage_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypePage.Down)
            {
                imgPage.ToolType = ToolType.Zoom;
            }
        }
        private void btnSelectionTypeTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeTop.Down)
            {
                imgPage.ToolType = ToolType.Zoom;
            }
        }
        private void btnSelectionTypeBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as BarButtonItem);
            if (btnSelectionTypeBottom.Down)
            {
                imgPage.ToolType = ToolType.Zoom;
            }
        }

        /// <summary>
        /// Keeps exactly one type item Down, which the SelectionType property relies on. The item's
        /// Tag string ("0" Lasso, "1" Page, "2" Top, "3" Bottom) is converted to the control's
        /// selection type. Alignment can be chosen only for Lasso.
        /// </summary>
        private void SetSelectionType(BarButtonItem option)
        {
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;
            btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;
            foreach (var button in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            {
                button.Down = option == button;
            }
            imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
        }
        #endregion

        #region Popup Menu Lasso Alignment Event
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
        /// Keeps exactly one alignment item Down and labels the button on two lines, for example
        /// "Align" over "Top Right".
        /// </summary>
        private void SetAlignment(BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            btnLassoAlignment.Text = "Align\r\n" + option.Caption;
            foreach (var button in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            {
                button.Down = option == button;
            }
        }
        #endregion

        #region SizeChanged Event

        private void DrawSelectionSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            // The nested split and the viewer are not docked, so they are resized here to fill the
            // left panel. The page control keeps a 1-pixel margin on each side.
            splitMarks.Width = splitAnchor.Panel1.Width - 1;
            splitMarks.Height = splitAnchor.Panel1.Height - splitMarks.Top - 1;

            grpViewer.Width = splitMarks.Panel1.Width;
            grpViewer.Height = splitMarks.Height - grpViewer.Top;
            imgPage.Height = grpViewer.Height - imgPage.Top - 2;
            imgPage.Left = 1;
            imgPage.Width = grpViewer.Width - 2;
        }
        #endregion

        #region Private Methods
        private void Display(ImageSelection settings)
        {
            // Any type other than Page, Top or Bottom falls back to Lasso, and any other alignment
            // falls back to TopLeft. The type is clicked before SelectionCm is set.
            switch (settings.SelectionType)
            {
                case SelectionType.Page: btnSelectionTypePage.PerformClick(); break;
                case SelectionType.Top: btnSelectionTypeTop.PerformClick(); break;
                case SelectionType.Bottom: btnSelectionTypeBottom.PerformClick(); break;
                default: btnSelectionTypeLasso.PerformClick(); break;
            }
            switch (settings.Alignment)
            {
                case ContentAlignment.TopRight: btnLassoTopRight.PerformClick(); break;
                case ContentAlignment.BottomLeft: btnLassoBottomLeft.PerformClick(); break;
                case ContentAlignment.BottomRight: btnLassoBottomRight.PerformClick(); break;
                default: btnLassoTopLeft.PerformClick(); break;
            }
            imgPage.SelectionCm = settings.SelectionCm;
        }
        private void Save(ImageSelection settings)
        {
            // The stored type is marked as chosen by hand, and the page size in centimetres is
            // saved with the zone.
            settings.SelectionTypeAuto = false;
            settings.SelectionType = SelectionType;
            settings.SelectionCm = imgPage.SelectionCm;
            settings.Alignment = Alignment;
            settings.ImageSizeCm = imgPage.ImageSizeCm;
        }
        private SelectionType SelectionType
        {
            get
            {
                if (btnSelectionTypePage.Down)
                {
                    return SelectionType.Page;
                }
                if (btnSelectionTypeTop.Down)
                {
                    return SelectionType.Top;
                }
                // With no item Down this returns Lasso, the same default Display uses.
                return btnSelectionTypeBottom.Down ? SelectionType.Bottom : SelectionType.Lasso;
            }
        }
        private ContentAlignment Alignment
        {
            get
            {
                if (btnLassoTopRight.Down)
                {
                    return ContentAlignment.TopRight;
                }
                // Checked in order TopRight, BottomLeft, BottomRight; with none Down the result is
                // TopLeft.
                return btnLassoBottomLeft.Down ? ContentAlignment.BottomLeft : (btnLassoBottomRight.Down ? ContentAlignment.BottomRight : ContentAlignment.TopLeft);
            }
        }
        #endregion
    }
}
