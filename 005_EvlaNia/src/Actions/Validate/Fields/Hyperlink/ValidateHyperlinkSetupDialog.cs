/*
 * Edits one ValidateHyperlink rule in a modal form: the target field, label, tooltip, page, zoom,
 * and a zone drawn on a page of a sample document. The constructor loads the rule into the
 * controls through Display, then reopens the latest test folder. Picking a file in lstFile opens
 * it in m_Browser, and SetRulePage and SetPage render the rule's page into imgPage. The zone lives
 * in m_SelectionCm and m_ImageSizeCm, and the ImageSelection property rebuilds it on demand. OK
 * runs CheckSettings and then Save, and the Settings menu copies or pastes a whole rule or only
 * its zone through the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Validate.Fields.Hyperlink
{
    /// <summary>
    /// Results reach the caller only by writing into the ValidateHyperlink passed to the
    /// constructor, and DialogResult becomes OK only after validation and Save both succeed.
    /// </summary>
    public class ValidateHyperlinkSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the "SharedValidateSetup" window settings, which hold the size and splitter
        /// position, and the module label used by the file browser and the go-to dialogs.
        /// </summary>
        readonly AppSettings              m_AppSettings;
        /// <summary>
        /// The rule being edited. Save writes into this same instance on OK, while Copy works on a
        /// deep copy so this object stays untouched.
        /// </summary>
        readonly ValidateHyperlink        m_Settings;
        /// <summary>
        /// Shared test folder state. Directories[0] is the current folder, kept first by
        /// Mru.Refresh, and File is the full path of the last opened document; both change as the
        /// user navigates.
        /// </summary>
        readonly TestFolderSettings       m_TestFolder;
        /// <summary>
        /// Together with the next three fields, passed unchanged to m_Browser.OpenFile each time a
        /// document is opened.
        /// </summary>
        readonly string[]                 m_Passwords;
        readonly int                      m_FitTypes;
        readonly string                   m_PageSize;
        readonly int                      m_JpegQuality;
        /// <summary>
        /// Title prefix built from the rule number and label; SelectDirectory appends the current
        /// folder to it.
        /// </summary>
        readonly string                   m_Caption;
        /// <summary>
        /// Holds the open test document and serves its page count and pages to imgPage. It is
        /// closed when a folder has no files and when the form closes.
        /// </summary>
        readonly Controls.FileBrowser     m_Browser;

        /// <summary>
        /// Zero-based index of the shown page, or -1 for none. SetPage skips rendering when asked
        /// for this same index, so setting it to -1 forces the next call to draw.
        /// </summary>
        int                               m_PageIndex = -1;
        /// <summary>
        /// Set from imgPage when the user draws, and from loaded or pasted settings.
        /// </summary>
        RectangleF                        m_SelectionCm;                // Selection in cm
        /// <summary>
        /// Refreshed from imgPage.ImageSizeCm after each page render, so the saved zone matches the
        /// page it was drawn on.
        /// </summary>
        SizeF                             m_ImageSizeCm;                // Selection canvas size in cm

        /// <summary>
        /// Holds the menus, bar manager, tooltip controller and timer; Dispose releases them.
        /// </summary>
        private IContainer components;
        private Controls.VerticalLine verticalLine3;
        private LabelControl grpZone;
        private LabelControl grpPage;
        private Controls.VerticalLine verticalLine2;
        private SimpleButton btnPageGoTo;
        private SimpleButton btnPageLast;
        private SimpleButton btnPageNext;
        private SimpleButton btnPagePrevious;
        private LabelControl grpDocument;
        private SimpleButton btnPageFirst;
        private Controls.VerticalLine verticalLine1;
        private SimpleButton btnDocumentNext;
        private SimpleButton btnDocumentPrevious;
        private DropDownButton btnSelectionType;
        private DropDownButton btnLassoAlignment;
        private DropDownButton btnSettings;
        private PanelControl panelSetup;
        private PictureEdit tipDescription;
        private SimpleButton btnCancel;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private SimpleButton btnOK;
        private Controls.ImageEditor imgPage;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSelectionType;
        private DevExpress.XtraBars.PopupMenu popupMenuLassoAlignment;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopRight;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomRight;
        private DropDownButton btnDirectory;
        private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
        /// <summary>
        /// Items are tab-separated, and lstMru_MouseClick takes the part after the first tab as the
        /// directory path.
        /// </summary>
        private ListBoxControl lstMru;
        private SimpleButton btnDocumentLast;
        private SimpleButton btnDocumentFirst;
        private LabelControl lblFile;
        private ComboBoxEdit lstFile;
        /// <summary>
        /// Debounce for txtPage: the designer sets a 500 ms interval, and each edit restarts it.
        /// </summary>
        private System.Windows.Forms.Timer timerPageChanged;
        private SimpleButton btnDocumentGoTo;
        private SplitContainerControl splitSettings;
        private XtraScrollableControl xtraScrollableControl1;
        private LabelControl lblFontSizeUnit;
        /// <summary>
        /// The item index is cast directly to Controls.ScaleMode, so item order must follow the
        /// enum; item 4, "Font size", enables the font size editor.
        /// </summary>
        private ComboBoxEdit lstZoom;
        private LabelControl lblZoom;
        /// <summary>
        /// Range -9999 to 9999. Positive values are 1-based page numbers, and negative values count
        /// back from the last page, as SetRulePage shows.
        /// </summary>
        private SpinEdit txtPage;
        private SpinEdit txtFontSize;
        private LabelControl lblView;
        private ComboBoxEdit lstField;
        private LabelControl lblField;
        /// <summary>
        /// A check item that sits outside the four exclusive selection type buttons; only its
        /// Checked state is saved.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem btnSelectionTypeAuto;
        private ComboBoxEdit lstView;
        private LabelControl lblPage;
        private LabelControl lblLabel;
        private TextEdit txtLabel;
        private DevExpress.XtraTab.XtraTabControl grpSettings;
        private DevExpress.XtraTab.XtraTabPage pageDestination;
        private SimpleButton btnHelp;
        private LabelControl lblTooltip;
        private TextEdit txtTooltip;
        private Controls.HorizontalLine horizontalLine3;
        private DevExpress.XtraBars.BarButtonItem mnuCopyZone;
        
        #region Initialization & Termination

        /// <summary>
        /// Order matters here. The fields are assigned before Display, because Display clicks the
        /// selection buttons, whose handlers reach imgPage. SelectDirectory runs last because it
        /// may open a file and render a page using the ImageSelection built from the displayed
        /// settings.
        /// </summary>
        public ValidateHyperlinkSetupDialog(AppSettings appSettings, ValidateHyperlink settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, Field[] freeFields)
        {
            InitializeComponent();
            // The form starts fully transparent.
            Opacity = 0d;

            m_AppSettings                   = appSettings;
            m_Settings                      = settings;
            m_TestFolder                    = testFolder;
            m_Passwords                     = passwords;
            m_FitTypes                      = fitTypes;
            m_PageSize                      = pageSize;
            m_JpegQuality                   = jpegQuality;
            m_Browser                       = new Controls.FileBrowser(m_AppSettings.ModuleLabel);

            // Adds right anchoring so these controls stretch with the settings panel width.
            foreach ( Control control in new Control[] { lstField, txtLabel, lstView, horizontalLine3 } )
                control.Anchor              |= AnchorStyles.Right;

            m_Caption                       = ruleNumber + " " + settings.Label + " - Setup";

            KeyPreview                      = true;

            // Fills the directory drop-down from the stored folders before SelectDirectory
            // refreshes the MRU list.
            Mru.Initialize(btnDirectory, m_TestFolder.Directories);

            imgPage.ToolType                = EvlaNia.Controls.ToolType.SelectSetup;
            // The handler copies each drawn rectangle into m_SelectionCm; FormClosing removes it
            // again.
            imgPage.RectangleChanged        += new Controls.SelectionEventHandler(imgPage_RectangleChanged);

            // Only the free fields are offered, and Display then selects FieldIds[0] among them.
            lstField.Properties.Items.AddRange(freeFields);
            
            Display(m_Settings);
            // Assumes Directories holds at least one entry, and reopens the most recent folder on
            // start.
            SelectDirectory(m_TestFolder.Directories[0]);
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restores the window size from the shared window settings, then the splitter position,
        /// falling back to the designer's position when none is stored.
        /// </summary>
        private void ValidateHyperlinkSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

            int splitSettings = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", this.splitSettings.SplitterPosition);
            this.splitSettings.SplitterPosition = splitSettings;
        }

        /// <summary>
        /// Detaches the selection handler, clears the image and closes the browser, so the open
        /// document is released as the form closes.
        /// </summary>
        private void ValidateHyperlinkSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            imgPage.RectangleChanged        -= new Controls.SelectionEventHandler(imgPage_RectangleChanged);
            imgPage.Clear();
            m_Browser.Close();
        }

        /// <summary>
        /// The first Escape only ends an active mouse capture on imgPage, such as a drag in
        /// progress; a later Escape closes the form. Returning true stops any further handling of
        /// the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ( keyData == Keys.Escape)
            {
                if ( imgPage.Capture )
                    imgPage.Capture         = false;
                else
                    Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// KeyPreview, set in the constructor, lets the form see keys before child controls; Ctrl
        /// and Shift state is passed to imgPage, and KeyUp below releases it.
        /// </summary>
        private void ValidateHyperlinkSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
                imgPage.CtrlDown();
            else if (Keys.ShiftKey == e.KeyCode)
                imgPage.ShiftDown();
        }

        private void ValidateHyperlinkSetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
                imgPage.CtrlUp();
            else if (Keys.ShiftKey == e.KeyCode)
                imgPage.ShiftUp();
        }

        /// <summary>
        /// Only acts while imgPage is enabled. If imgPage reports a Lasso selection while the menu
        /// shows another type, clicking the Lasso button brings the menu, the alignment button and
        /// the tool back in line before the rectangle is stored.
        /// </summary>
        private void imgPage_RectangleChanged(object sender, EventArgs e)
        {
            if ( imgPage.Enabled )
            {
                if ( SelectionType != imgPage.SelectionTyp && EvlaNia.Controls.SelectionType.Lasso == imgPage.SelectionTyp )
                    btnSelectionTypeLasso.PerformClick();

                m_SelectionCm               = imgPage.SelectionCm;
            }
        }
        #endregion

        #region Display & Save

        /// <summary>
        /// FieldIds must hold at least one element. The label, tooltip, view, page, zoom and font
        /// size are loaded only when an ImageSelection exists; otherwise these controls keep their
        /// designer defaults of page 1, "Whole page" and 12 pt.
        /// </summary>
        private void Display(ValidateHyperlink settings)
        {
            txtDescription.Text             = settings.Description;
            lstField.SelectTypeId(settings.FieldIds[0]);

            if ( settings.ImageSelection != null )
            {
                Display(settings.ImageSelection);
                m_SelectionCm               = settings.ImageSelection.SelectionCm.DeepCopy<RectangleF>();
                m_ImageSizeCm               = settings.ImageSelection.ImageSizeCm.DeepCopy<SizeF>();
                // Must come after the field selection above: selecting a field fires
                // lstField_SelectedIndexChanged, which overwrites txtLabel with the field text, so
                // the stored label is restored here.
                txtLabel.Text               = settings.FieldLabel;
                txtTooltip.Text             = settings.Tooltip;
                // Enum values serve as list indices, the reverse of the casts in Save.
                lstView.SelectedIndex       = (int)settings.View;
                txtPage.Value               = settings.PageNumber;
                lstZoom.SelectedIndex       = (int)settings.ZoomType;
                txtFontSize.Value           = settings.FontSize;
            }
        }

        /// <summary>
        /// Uses PerformClick so the same handlers run as for a user click, updating the glyph,
        /// caption, Down states and imgPage tool. Unknown selection types fall back to Lasso, and
        /// unknown alignments to TopLeft.
        /// </summary>
        private void Display(Controls.ImageSelection imageSelection)
        {
            btnSelectionTypeAuto.Checked    = imageSelection.SelectionTypeAuto;

            switch ( imageSelection.SelectionType )
            {
                case EvlaNia.Controls.SelectionType.Page:
                    btnSelectionTypePage.PerformClick();
                    break;
                case EvlaNia.Controls.SelectionType.Top:
                    btnSelectionTypeTop.PerformClick();
                    break;
                case EvlaNia.Controls.SelectionType.Bottom:
                    btnSelectionTypeBottom.PerformClick();
                    break;
                default:
                    btnSelectionTypeLasso.PerformClick();
                    break;
            }

            switch ( imageSelection.Alignment )
            {
                case ContentAlignment.TopRight:
                    btnLassoTopRight.PerformClick();
                    break;
                case ContentAlignment.BottomLeft:
                    btnLassoBottomLeft.PerformClick();
                    break;
                case ContentAlignment.BottomRight:
                    btnLassoBottomRight.PerformClick();
                    break;
                default:
                    btnLassoTopLeft.PerformClick();
                    break;
            }

            m_SelectionCm                   = imageSelection.SelectionCm.DeepCopy<RectangleF>();
            m_ImageSizeCm                   = imageSelection.ImageSizeCm.DeepCopy<SizeF>();
        }

        /// <summary>
        /// Text is trimmed. With no field selected, Name becomes empty and FieldIds holds
        /// Guid.Empty. CheckSettings blocks this case on OK, but mnuCopy calls Save without it.
        /// </summary>
        private void Save(ValidateHyperlink settings)
        {
            settings.Description            = txtDescription.Text.Trim();
            settings.Name                   = ((Field)lstField.SelectedItem)?.FieldLabel ?? string.Empty;
            settings.FieldIds               = new Guid[] { ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty };
            settings.ImageSelection         = ImageSelection;
            settings.FieldLabel             = txtLabel.Text.Trim();
            settings.Tooltip                = txtTooltip.Text.Trim();
            settings.View                   = (FieldView)lstView.SelectedIndex;
            settings.PageNumber             = (int)txtPage.Value;
            settings.ZoomType               = (Controls.ScaleMode)lstZoom.SelectedIndex;
            settings.FontSize               = (int)txtFontSize.Value;
        }

        /// <summary>
        /// Read from whichever exclusive button is down, with Lasso as the fallback, matching
        /// Display's default.
        /// </summary>
        private Controls.SelectionType SelectionType
        {
            get
            {
                if ( btnSelectionTypePage.Down )
                    return EvlaNia.Controls.SelectionType.Page;
                if ( btnSelectionTypeTop.Down )
                    return EvlaNia.Controls.SelectionType.Top;
                if ( btnSelectionTypeBottom.Down )
                    return EvlaNia.Controls.SelectionType.Bottom;
                return EvlaNia.Controls.SelectionType.Lasso;
            }
        }

        /// <summary>
        /// Same pattern for the lasso anchor, with TopLeft as the fallback.
        /// </summary>
        private ContentAlignment Alignment
        {
            get
            {
                if ( btnLassoTopRight.Down )
                    return ContentAlignment.TopRight;
                if ( btnLassoBottomLeft.Down )
                    return ContentAlignment.BottomLeft;
                if ( btnLassoBottomRight.Down )
                    return ContentAlignment.BottomRight;
                return ContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// Builds a new object on each read from the current buttons and the stored cm values, so
        /// it always reflects the latest clicks and drawings.
        /// </summary>
        private Controls.ImageSelection ImageSelection
        {
            get { return new Controls.ImageSelection(btnSelectionTypeAuto.Checked, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm); }
        }
        #endregion

        #region Test Folder

        /// <summary>
        /// Starts browsing at the current folder; a null or empty result changes nothing, because
        /// SelectDirectory returns on it.
        /// </summary>
        private void btnDirectory_Click(object sender, EventArgs e)
        {
            SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
        }

        /// <summary>
        /// Updates the title and MRU, relists the folder, and reselects the last file or else a
        /// default one. A missing folder or one with no files resets the document and page controls
        /// and closes the browser.
        /// </summary>
        private void SelectDirectory(string directory)
        {
            if ( string.IsNullOrEmpty(directory) )
                return;

            Text                            = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);

            m_TestFolder.Directories        = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);

            // Repaints now, so the new title and MRU appear before the file listing runs.
            Update();

            lstFile.Properties.Items.Clear();
            bool page                       = true;

            if ( System.IO.Directory.Exists(directory) )
            {
                Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);

                if ( 0 < lstFile.Properties.Items.Count )
                {
                    // Attempt to select previously selected file

                    Dialogs.NumberedFileName fileBrowser = null;
                    int currentIndex            = -1;
                    string currentFile          = m_TestFolder.File;

                    page                        = false;
                    lstFile.SelectedIndex       = -1;
                    // A case-insensitive match on the full path wins and ends the loop. Until
                    // then, the first entry whose relative name has no backslash, meaning a file
                    // directly in the folder, is remembered. For example, with "sub\a.pdf",
                    // "b.pdf" and no match, index 1 is chosen; with only subfolder files, index 0
                    // is.
                    for ( int index = 0; index < lstFile.Properties.Items.Count; index++ )
                    {
                        Dialogs.NumberedFileName file = (Dialogs.NumberedFileName)lstFile.Properties.Items[index];
                        if ( string.Compare(file.FullFileName, currentFile, StringComparison.CurrentCultureIgnoreCase) == 0 )
                        {
                            fileBrowser         = file;
                            break;
                        }
                        else if ( -1 == file.FileName.IndexOf('\\') && -1 == currentIndex )
                            currentIndex        = index;
                    }

                    // Setting the selection raises lstFile_SelectedIndexChanged, which opens the
                    // document and renders it.
                    if ( null == fileBrowser )
                        lstFile.SelectedIndex   = ( 0 <= currentIndex ) ? currentIndex : 0;
                    else
                        lstFile.SelectedItem    = fileBrowser;
                }
            }

            // Still true only when the folder is missing or lists no files.
            if ( page )
            {
                m_TestFolder.File           = string.Empty;
                lstFile.SelectedIndex       = -1;
                btnDocumentLast.Enabled     = btnDocumentGoTo.Enabled = btnDocumentNext.Enabled = btnDocumentPrevious.Enabled = btnDocumentFirst.Enabled = false;
                grpDocument.Text            = @"Document";
                ClearPage();
                m_Browser.Close();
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
        /// Out-of-range indices are ignored, so First, Previous, Next and Last do nothing at the
        /// ends; loading happens in the selection change handler.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if ( 0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count )
                lstFile.SelectedIndex       = documentIndex;
        }
        #endregion

        #region Setup Page

        /// <summary>
        /// Resetting m_PageIndex to -1 makes the next SetPage render, whatever index it receives.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex                     = -1;
            btnPageLast.Enabled             = btnPageGoTo.Enabled = btnPageNext.Enabled = btnPagePrevious.Enabled = btnPageFirst.Enabled = false;
            grpPage.Text                    = @"Page";
            imgPage.ClearPage();
        }

        /// <summary>
        /// Compares twice: once with the raw index, to skip early, and once after clamping to
        /// 0..PageCount-1. With 10 pages shown at index 9, Next asks for 10, which clamps to 9 and
        /// equals the current index, so nothing redraws. force bypasses both checks, and paste uses
        /// it to redraw with a new zone.
        /// </summary>
        private void SetPage(int pageIndex, bool force = false)
        {
            // If pageIndex is the same as the current page index, just return unless force option enabled

            if ( m_PageIndex != pageIndex || force )
            {
                // If there's no page, clear the page

                if ( 0 == m_Browser.PageCount )
                {
                    ClearPage();
                    return;
                }

                //  Make sure the page index is within the document's range before comparing with the current page

                pageIndex                   = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);

                // Return if the page index is the same as the current page index

                if ( m_PageIndex != pageIndex || force )
                {
                    m_PageIndex                 = pageIndex;

                    // Set navigation buttons

                    btnPageFirst.Enabled        = btnPagePrevious.Enabled = ( 0 < m_PageIndex );
                    // Next and Last need a page after the current one. At index 9 of 10 pages, 10
                    // > 10 is false, so both are disabled.
                    btnPageNext.Enabled         = btnPageLast.Enabled = ( m_Browser.PageCount > ( m_PageIndex + 1 ) );
                    btnPageGoTo.Enabled         = ( 1 < m_Browser.PageCount );
                    grpPage.Text                = string.Format("Page {0} / {1}", ( 1 + m_PageIndex ), m_Browser.PageCount);
                    grpPage.Update();
                    // The page is drawn with the current zone, so switching pages keeps the zone's
                    // settings.
                    imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
                    m_ImageSizeCm               = imgPage.ImageSizeCm;
                }
            }
        }

        private void btnPageFirst_Click(object sender, EventArgs e)
        {
            SetPage(0, false);
        }

        private void btnPagePrevious_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex - 1, false);
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1, false);
        }

        private void btnPageLast_Click(object sender, EventArgs e)
        {
            SetPage(m_Browser.PageCount - 1, false);
        }

        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            // The dialog works with 1-based numbers, so one is added here and subtracted on
            // return.
            using ( Dialogs.PageGoToDialog dialog = new Dialogs.PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = m_PageIndex + 1 } )
            {
                if ( DialogResult.OK == dialog.ShowDialog() )
                    SetPage(dialog.PageNumber - 1, false);
            }
        }

        /// <summary>
        /// Lasso uses the SelectSetup drawing tool. Page, Top and Bottom set the Zoom tool instead,
        /// since their zone comes from the page itself. Down is checked after SetSelectionType has
        /// set it.
        /// </summary>
        private void btnSelectionTypeLasso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if ( btnSelectionTypeLasso.Down )
                imgPage.ToolType                        = EvlaNia.Controls.ToolType.SelectSetup;
        }

        private void btnSelectionTypePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if ( btnSelectionTypePage.Down )
                imgPage.ToolType                        = EvlaNia.Controls.ToolType.Zoom;
        }

        private void btnSelectionTypeTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if ( btnSelectionTypeTop.Down )
                imgPage.ToolType                        = EvlaNia.Controls.ToolType.Zoom;
        }

        private void btnSelectionTypeBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if ( btnSelectionTypeBottom.Down )
                imgPage.ToolType                        = EvlaNia.Controls.ToolType.Zoom;
        }

        /// <summary>
        /// Makes the four type buttons mutually exclusive and enables alignment only for Lasso.
        /// Each button's Tag holds the integer value of its SelectionType ("0" to "3"); the Auto
        /// item has an empty tag and never comes through here.
        /// </summary>
        private void SetSelectionType(DevExpress.XtraBars.BarButtonItem option)
        {
            btnSelectionType.Image                      = option.LargeGlyph;
            btnSelectionType.Text                       = option.Caption;
            btnLassoAlignment.Enabled                   = ( option == btnSelectionTypeLasso );

            foreach ( DevExpress.XtraBars.BarButtonItem button in new DevExpress.XtraBars.BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom } )
                button.Down                             = ( option == button );

            imgPage.SelectionTyp                        = (Controls.SelectionType)Convert.ToInt32(option.Tag);
        }

        private void btnLassoTopLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }

        private void btnLassoTopRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }

        private void btnLassoBottomLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }

        private void btnLassoBottomRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }

        /// <summary>
        /// The caption is split over two lines under the alignment glyph, for example "Align" and
        /// "Top Right".
        /// </summary>
        private void SetAlignment(DevExpress.XtraBars.BarButtonItem option)
        {
            btnLassoAlignment.Image                     = option.LargeGlyph;
            btnLassoAlignment.Text                      = "Align\r\n" + option.Caption;

            foreach ( DevExpress.XtraBars.BarButtonItem button in new DevExpress.XtraBars.BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight } )
                button.Down                             = ( option == button );
        }

        /// <summary>
        /// Returns when nothing is selected, as after the list is cleared. Reselecting the file
        /// that is already open only refreshes the counter. An open failure is shown, with a hint
        /// for PDF password errors, but SetRulePage still runs afterwards.
        /// </summary>
        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstFile.Update();
            if ( null == lstFile.SelectedItem )
                return;
            string name                     = ((Dialogs.NumberedFileName)lstFile.SelectedItem).FullFileName;
            grpDocument.Text                = string.Format("Document {0} / {1}", ( 1 + lstFile.SelectedIndex ), lstFile.Properties.Items.Count);

            if ( string.Compare(name, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase) != 0 )
            {
                m_TestFolder.File                   = name;
                btnDocumentFirst.Enabled            = btnDocumentPrevious.Enabled = ( 0 < lstFile.SelectedIndex );
                btnDocumentNext.Enabled             = btnDocumentLast.Enabled = ( lstFile.Properties.Items.Count > ( lstFile.SelectedIndex + 1 ) );
                btnDocumentGoTo.Enabled             = ( 1 < lstFile.Properties.Items.Count );
                try
                {
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch(Exception ex)
                {
                    string message              = ex.Message;
                    if ( ex is PdfLib.Exceptions.InvalidPasswordException )
                        message                 += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    XtraMessageBox.Show(this, message, Text);
                }
                // Forces a render even if the new document's rule page has the same index as the
                // old one.
                m_PageIndex                         = -1;
                SetRulePage();
            }
        }
        #endregion

        #region OK

        /// <summary>
        /// DialogResult is reset first, so a thrown validation message keeps the form open; OK is
        /// set only after CheckSettings and Save both pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult                    = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult                = DialogResult.OK;
            }
            catch(Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        /// <summary>
        /// Only Lasso needs a drawn rectangle, because the other types take their zone from the
        /// page. Each failure focuses the offending control and throws the message that btnOK_Click
        /// shows.
        /// </summary>
        private void CheckSettings()
        {
            if ( -1 == lstField.SelectedIndex )
            {
                lstField.Focus();
                throw new Exception("Please select a field.");
            }

            if ( EvlaNia.Controls.SelectionType.Lasso == SelectionType && imgPage.IsRectangleValid(false) == false )
            {
                imgPage.Focus();
                throw new Exception("Please draw a selection.");
            }
        }
        #endregion

        #region Settings Popup Menu

        /// <summary>
        /// Index 1 is the ellipsis button, added second to lstFile in the designer.
        /// </summary>
        private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if ( 1 == e.Button.Index )
                GotoDocument();
        }

        /// <summary>
        /// Requires a listed and selected file. The dialog returns a name relative to the current
        /// folder, which is joined to the folder and matched case-insensitively; with no match, the
        /// selection stays as it was.
        /// </summary>
        private void GotoDocument()
        {
            if ( 0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex )
            {
                using ( Dialogs.DocumentGoToDialog dialog = new Dialogs.DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((Dialogs.NumberedFileName)lstFile.SelectedItem).FileName) )
                {
                    if ( DialogResult.OK == dialog.ShowDialog() )
                    {
                        foreach ( Dialogs.NumberedFileName file in lstFile.Properties.Items )
                        {
                            if ( string.Compare(System.IO.Path.Combine(m_TestFolder.Directories[0], dialog.FileName), file.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0 )
                            {
                                lstFile.SelectedItem            = file;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paste is enabled when the clipboard holds either a whole rule or only a zone.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuPaste.Enabled                = ( ClipBoard.FromClipboard<ValidateHyperlink>() != null || ClipBoard.FromClipboard<Controls.ImageSelection>() != null );
        }
        
        /// <summary>
        /// Save fills a deep copy from the controls, so m_Settings changes only on OK. Failures
        /// from Save or the clipboard show a message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ValidateHyperlink settings      = m_Settings.DeepCopy<ValidateHyperlink>();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch(Exception)
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }            
        }

        /// <summary>
        /// Copies only the zone built by ImageSelection, which Paste can apply without touching the
        /// other settings.
        /// </summary>
        private void mnuCopyZone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ClipBoard.ToClipboard(ImageSelection);
            }
            catch(Exception)
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }            
        }

        /// <summary>
        /// A whole rule takes precedence over a zone. Both paths call SetPage with force true,
        /// because the page index does not change; with no page shown (-1), the index clamps to 0,
        /// or the page is cleared if the document has no pages.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ValidateHyperlink settings      = ClipBoard.FromClipboard<ValidateHyperlink>();
            if ( null != settings )
            {
                Display(settings);
                SetPage(m_PageIndex, true);
                return;
            }
            Controls.ImageSelection imageSelection   = ClipBoard.FromClipboard<Controls.ImageSelection>();
            if ( null != imageSelection )
            {
                Display(imageSelection);
                SetPage(m_PageIndex, true);
            }
        }
        #endregion

        #region Mru

        /// <summary>
        /// Hides the popup and repaints before loading, then passes the text after the first tab as
        /// the folder.
        /// </summary>
        private void lstMru_MouseClick(object sender, MouseEventArgs e)
        {
            lstMruContainer.HidePopup();
            Update();
            SelectDirectory((lstMru.SelectedItem as string)?.Split(new char[] { '\t' })[1]);
        }

        #endregion

        #region Rule Page

        /// <summary>
        /// Each edit restarts the 500 ms timer, so fast typing leads to a single render once input
        /// stops.
        /// </summary>
        private void txtPage_EditValueChanged(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            timerPageChanged.Start();
        }

        private void timerPageChanged_Tick(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            SetRulePage();
        }

        /// <summary>
        /// Converts the rule's page to an index. 3 becomes 2; 0 stays 0, the first page; with 10
        /// pages, -1 becomes 9 and -12 becomes -2, which SetPage clamps to 0. A failed conversion
        /// falls back to page 0.
        /// </summary>
        private void SetRulePage()
        {
            try 
            { 
                int pageIndex               = Convert.ToInt32(txtPage.Value);

                // Positive index starts from 1, negative index starts from the last page backwards.

                if ( 0 < pageIndex )
                    pageIndex--;
                else if ( 0 > pageIndex )
                    pageIndex = m_Browser.PageCount + pageIndex;

                SetPage(pageIndex, false);
            }
            catch 
            { 
                SetPage(0, false); 
            }
        }
        #endregion

        #region Page Settings

        /// <summary>
        /// Replaces the label with the field's text each time the field changes, discarding any
        /// typed label.
        /// </summary>
        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLabel.Text                       = lstField.Text;
        }

        /// <summary>
        /// Clears the drawn selection only while btnSelectionType is disabled.
        /// </summary>
        private void lstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ( btnSelectionType.Enabled == false )
                imgPage.ClearSelection();
        }

        /// <summary>
        /// Applies the zoom to imgPage at once; only "Font size", index 4, enables the font size
        /// editor and its unit label.
        /// </summary>
        private void lstZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            imgPage.ScaleMode                       = (Controls.ScaleMode)lstZoom.SelectedIndex;
            bool enabled                            = ( 4 == lstZoom.SelectedIndex );
            foreach ( Control control in new Control[] { txtFontSize, lblFontSizeUnit } )
                control.Enabled                     = enabled;
        }

        /// <summary>
        /// Font size always reaches imgPage. When another zoom mode is active, the combo's mode is
        /// assigned again.
        /// </summary>
        private void txtFontSize_EditValueChanged(object sender, EventArgs e)
        {
            imgPage.FontSize                        = Convert.ToInt32(txtFontSize.Value);
            if ( EvlaNia.Controls.ScaleMode.FontSize != imgPage.ScaleMode )
                imgPage.ScaleMode                   = (Controls.ScaleMode)lstZoom.SelectedIndex;
        }
        #endregion

        #region Splitter

        /// <summary>
        /// Stores the splitter position under the shared key on each move and writes the settings
        /// out at once; Load reads it back.
        /// </summary>
        private void splitSettings_SplitterMoved(object sender, EventArgs e)
        {
            m_AppSettings.WindowSettings("SharedValidateSetup").Write("SplitterSettings", splitSettings.SplitterPosition);
            m_AppSettings.Serialize();
        }
        #endregion

        #region Help

        /// <summary>
        /// Opens the help page with the system's default handler.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            Process.Start("https://www.vendor.example/metaserver/help/validate/040-090");
        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// Keeps imgPage and the tab control as tall as the split area, and sizes the scroll area
        /// to fill the tab control below its top, minus one pixel.
        /// </summary>
        private void ValidateHyperlinkSetupDialog_SizeChanged(object sender, EventArgs e)
        {
            imgPage.Height                  = grpSettings.Height = splitSettings.Height;
            imgPage.Width                   = splitSettings.Panel1.Width - 2;
            xtraScrollableControl1.Height   = grpSettings.Height - xtraScrollableControl1.Top - 1;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires every event handler used above, including the selection type
        /// tags, the txtPage range and the 500 ms timer interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateHyperlinkSetupDialog));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.grpZone = new DevExpress.XtraEditors.LabelControl();
            this.grpPage = new DevExpress.XtraEditors.LabelControl();
            this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
            this.grpDocument = new DevExpress.XtraEditors.LabelControl();
            this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectionType = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSelectionType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSelectionTypeAuto = new DevExpress.XtraBars.BarCheckItem();
            this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
            this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
            this.panelSetup = new DevExpress.XtraEditors.PanelControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.grpSettings = new DevExpress.XtraTab.XtraTabControl();
            this.pageDestination = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblTooltip = new DevExpress.XtraEditors.LabelControl();
            this.txtTooltip = new DevExpress.XtraEditors.TextEdit();
            this.txtPage = new DevExpress.XtraEditors.SpinEdit();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblView = new DevExpress.XtraEditors.LabelControl();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl();
            this.lstZoom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFontSizeUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabel = new DevExpress.XtraEditors.TextEdit();
            this.lblZoom = new DevExpress.XtraEditors.LabelControl();
            this.lblPage = new DevExpress.XtraEditors.LabelControl();
            this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
            this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
            this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
            this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.mnuCopyZone = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSetup)).BeginInit();
            this.panelSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
            this.splitSettings.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
            this.splitSettings.Panel2.SuspendLayout();
            this.splitSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.pageDestination.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTooltip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
            this.lstMruContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpZone
            // 
            this.grpZone.Appearance.Options.UseTextOptions = true;
            this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpZone.Location = new System.Drawing.Point(571, 80);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(142, 13);
            this.grpZone.TabIndex = 16;
            this.grpZone.Text = "Zone";
            // 
            // grpPage
            // 
            this.grpPage.Appearance.Options.UseTextOptions = true;
            this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpPage.Location = new System.Drawing.Point(329, 80);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(233, 13);
            this.grpPage.TabIndex = 9;
            this.grpPage.Text = "Page";
            // 
            // btnPageGoTo
            // 
            this.btnPageGoTo.AllowFocus = false;
            this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageGoTo.Enabled = false;
            this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
            this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageGoTo.Location = new System.Drawing.Point(518, 3);
            this.btnPageGoTo.Name = "btnPageGoTo";
            this.btnPageGoTo.Size = new System.Drawing.Size(44, 74);
            this.btnPageGoTo.TabIndex = 14;
            this.btnPageGoTo.TabStop = false;
            this.btnPageGoTo.Text = "Go To";
            this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
            // 
            // btnPageLast
            // 
            this.btnPageLast.AllowFocus = false;
            this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageLast.Enabled = false;
            this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
            this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageLast.Location = new System.Drawing.Point(473, 3);
            this.btnPageLast.Name = "btnPageLast";
            this.btnPageLast.Size = new System.Drawing.Size(44, 74);
            this.btnPageLast.TabIndex = 13;
            this.btnPageLast.TabStop = false;
            this.btnPageLast.Text = "Last";
            this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.AllowFocus = false;
            this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageNext.Enabled = false;
            this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
            this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageNext.Location = new System.Drawing.Point(428, 3);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(44, 74);
            this.btnPageNext.TabIndex = 12;
            this.btnPageNext.TabStop = false;
            this.btnPageNext.Text = "Next";
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.AllowFocus = false;
            this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPagePrevious.Enabled = false;
            this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
            this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPagePrevious.Location = new System.Drawing.Point(374, 3);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(53, 74);
            this.btnPagePrevious.TabIndex = 11;
            this.btnPagePrevious.TabStop = false;
            this.btnPagePrevious.Text = "Previous";
            this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click);
            // 
            // grpDocument
            // 
            this.grpDocument.Appearance.Options.UseTextOptions = true;
            this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpDocument.Location = new System.Drawing.Point(3, 80);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(317, 13);
            this.grpDocument.TabIndex = 0;
            this.grpDocument.Text = "Document";
            // 
            // btnPageFirst
            // 
            this.btnPageFirst.AllowFocus = false;
            this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPageFirst.Enabled = false;
            this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
            this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
            this.btnPageFirst.Name = "btnPageFirst";
            this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
            this.btnPageFirst.TabIndex = 10;
            this.btnPageFirst.TabStop = false;
            this.btnPageFirst.Text = "First";
            this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
            // 
            // btnDocumentNext
            // 
            this.btnDocumentNext.AllowFocus = false;
            this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentNext.Location = new System.Drawing.Point(186, 3);
            this.btnDocumentNext.Name = "btnDocumentNext";
            this.btnDocumentNext.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentNext.TabIndex = 5;
            this.btnDocumentNext.TabStop = false;
            this.btnDocumentNext.Text = "Next";
            this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
            // 
            // btnDocumentPrevious
            // 
            this.btnDocumentPrevious.AllowFocus = false;
            this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
            this.btnDocumentPrevious.Name = "btnDocumentPrevious";
            this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
            this.btnDocumentPrevious.TabIndex = 4;
            this.btnDocumentPrevious.TabStop = false;
            this.btnDocumentPrevious.Text = "Previous";
            this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
            // 
            // btnSelectionType
            // 
            this.btnSelectionType.AllowFocus = false;
            this.btnSelectionType.Appearance.Options.UseTextOptions = true;
            this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
            this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelectionType.Location = new System.Drawing.Point(571, 3);
            this.btnSelectionType.Name = "btnSelectionType";
            this.btnSelectionType.Size = new System.Drawing.Size(60, 74);
            this.btnSelectionType.TabIndex = 17;
            this.btnSelectionType.TabStop = false;
            this.btnSelectionType.Text = "Lasso";
            // 
            // popupMenuSelectionType
            // 
            this.popupMenuSelectionType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeLasso, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeBottom)});
            this.popupMenuSelectionType.Manager = this.barManagerPopupMenu;
            this.popupMenuSelectionType.Name = "popupMenuSelectionType";
            // 
            // btnSelectionTypeAuto
            // 
            this.btnSelectionTypeAuto.Caption = "Automatic";
            this.btnSelectionTypeAuto.Id = 12;
            this.btnSelectionTypeAuto.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneAutomatic_16;
            this.btnSelectionTypeAuto.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneAutomatic_32;
            this.btnSelectionTypeAuto.Name = "btnSelectionTypeAuto";
            this.btnSelectionTypeAuto.Tag = "";
            // 
            // btnSelectionTypeLasso
            // 
            this.btnSelectionTypeLasso.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeLasso.Caption = "Lasso";
            this.btnSelectionTypeLasso.Id = 2;
            this.btnSelectionTypeLasso.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_16;
            this.btnSelectionTypeLasso.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLasso_32;
            this.btnSelectionTypeLasso.Name = "btnSelectionTypeLasso";
            this.btnSelectionTypeLasso.Tag = "0";
            this.btnSelectionTypeLasso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeLasso_ItemClick);
            // 
            // btnSelectionTypePage
            // 
            this.btnSelectionTypePage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypePage.Caption = "Full Page";
            this.btnSelectionTypePage.Id = 3;
            this.btnSelectionTypePage.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZonePage_16;
            this.btnSelectionTypePage.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZonePage_32;
            this.btnSelectionTypePage.Name = "btnSelectionTypePage";
            this.btnSelectionTypePage.Tag = "1";
            this.btnSelectionTypePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypePage_ItemClick);
            // 
            // btnSelectionTypeTop
            // 
            this.btnSelectionTypeTop.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeTop.Caption = "Top Half";
            this.btnSelectionTypeTop.Id = 4;
            this.btnSelectionTypeTop.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneTop_16;
            this.btnSelectionTypeTop.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneTop_32;
            this.btnSelectionTypeTop.Name = "btnSelectionTypeTop";
            this.btnSelectionTypeTop.Tag = "2";
            this.btnSelectionTypeTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeTop_ItemClick);
            // 
            // btnSelectionTypeBottom
            // 
            this.btnSelectionTypeBottom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnSelectionTypeBottom.Caption = "Bottom Half";
            this.btnSelectionTypeBottom.Id = 5;
            this.btnSelectionTypeBottom.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneBottom_16;
            this.btnSelectionTypeBottom.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneBottom_32;
            this.btnSelectionTypeBottom.Name = "btnSelectionTypeBottom";
            this.btnSelectionTypeBottom.Tag = "3";
            this.btnSelectionTypeBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeBottom_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.btnSelectionTypeLasso,
            this.btnSelectionTypePage,
            this.btnSelectionTypeTop,
            this.btnSelectionTypeBottom,
            this.btnLassoTopLeft,
            this.btnLassoTopRight,
            this.btnLassoBottomLeft,
            this.btnLassoBottomRight,
            this.btnSelectionTypeAuto,
            this.mnuCopyZone});
            this.barManagerPopupMenu.MaxItemId = 14;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(734, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(734, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 461);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(734, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 461);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // btnLassoTopLeft
            // 
            this.btnLassoTopLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopLeft.Caption = "Top Left";
            this.btnLassoTopLeft.Id = 6;
            this.btnLassoTopLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_16;
            this.btnLassoTopLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoTopLeft.Name = "btnLassoTopLeft";
            this.btnLassoTopLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopLeft_ItemClick);
            // 
            // btnLassoTopRight
            // 
            this.btnLassoTopRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoTopRight.Caption = "Top Right";
            this.btnLassoTopRight.Id = 7;
            this.btnLassoTopRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_16;
            this.btnLassoTopRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_32;
            this.btnLassoTopRight.Name = "btnLassoTopRight";
            this.btnLassoTopRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopRight_ItemClick);
            // 
            // btnLassoBottomLeft
            // 
            this.btnLassoBottomLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomLeft.Caption = "Bottom Left";
            this.btnLassoBottomLeft.Id = 8;
            this.btnLassoBottomLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_16;
            this.btnLassoBottomLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_32;
            this.btnLassoBottomLeft.Name = "btnLassoBottomLeft";
            this.btnLassoBottomLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomLeft_ItemClick);
            // 
            // btnLassoBottomRight
            // 
            this.btnLassoBottomRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnLassoBottomRight.Caption = "Bottom Right";
            this.btnLassoBottomRight.Id = 9;
            this.btnLassoBottomRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_16;
            this.btnLassoBottomRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_32;
            this.btnLassoBottomRight.Name = "btnLassoBottomRight";
            this.btnLassoBottomRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomRight_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // btnLassoAlignment
            // 
            this.btnLassoAlignment.AllowFocus = false;
            this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
            this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLassoAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
            this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
            this.btnLassoAlignment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLassoAlignment.Location = new System.Drawing.Point(632, 3);
            this.btnLassoAlignment.Name = "btnLassoAlignment";
            this.btnLassoAlignment.Size = new System.Drawing.Size(82, 74);
            this.btnLassoAlignment.TabIndex = 18;
            this.btnLassoAlignment.TabStop = false;
            this.btnLassoAlignment.Text = "Align Top Left";
            // 
            // popupMenuLassoAlignment
            // 
            this.popupMenuLassoAlignment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomRight)});
            this.popupMenuLassoAlignment.Manager = this.barManagerPopupMenu;
            this.popupMenuLassoAlignment.Name = "popupMenuLassoAlignment";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 426);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 23;
            this.btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyZone),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // verticalLine3
            // 
            this.verticalLine3.Location = new System.Drawing.Point(714, 6);
            this.verticalLine3.Name = "verticalLine3";
            this.verticalLine3.Size = new System.Drawing.Size(7, 85);
            this.verticalLine3.TabIndex = 19;
            this.verticalLine3.TabStop = false;
            // 
            // verticalLine2
            // 
            this.verticalLine2.Location = new System.Drawing.Point(563, 6);
            this.verticalLine2.Name = "verticalLine2";
            this.verticalLine2.Size = new System.Drawing.Size(7, 85);
            this.verticalLine2.TabIndex = 15;
            this.verticalLine2.TabStop = false;
            // 
            // verticalLine1
            // 
            this.verticalLine1.Location = new System.Drawing.Point(321, 6);
            this.verticalLine1.Name = "verticalLine1";
            this.verticalLine1.Size = new System.Drawing.Size(7, 85);
            this.verticalLine1.TabIndex = 8;
            this.verticalLine1.TabStop = false;
            // 
            // panelSetup
            // 
            this.panelSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSetup.Controls.Add(this.tipDescription);
            this.panelSetup.Controls.Add(this.txtDescription);
            this.panelSetup.Controls.Add(this.lblDescription);
            this.panelSetup.Controls.Add(this.splitSettings);
            this.panelSetup.Location = new System.Drawing.Point(0, 120);
            this.panelSetup.Name = "panelSetup";
            this.panelSetup.Size = new System.Drawing.Size(734, 294);
            this.panelSetup.TabIndex = 22;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(75, 2);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(105, 4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(617, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // splitSettings
            // 
            this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitSettings.Location = new System.Drawing.Point(0, 30);
            this.splitSettings.Name = "splitSettings";
            this.splitSettings.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.splitSettings.Panel1.Controls.Add(this.imgPage);
            this.splitSettings.Panel1.Text = "Panel1";
            this.splitSettings.Panel2.Controls.Add(this.grpSettings);
            this.splitSettings.Panel2.Text = "Panel2";
            this.splitSettings.Size = new System.Drawing.Size(734, 264);
            this.splitSettings.SplitterPosition = 375;
            this.splitSettings.TabIndex = 3;
            this.splitSettings.Text = "splitSettings";
            this.splitSettings.SplitterMoved += new System.EventHandler(this.splitSettings_SplitterMoved);
            // 
            // imgPage
            // 
            this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
            this.imgPage.Location = new System.Drawing.Point(0, 0);
            this.imgPage.Name = "imgPage";
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size(343, 260);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Location = new System.Drawing.Point(0, 0);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.SelectedTabPage = this.pageDestination;
            this.grpSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grpSettings.Size = new System.Drawing.Size(370, 264);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDestination});
            this.grpSettings.TabStop = false;
            // 
            // pageDestination
            // 
            this.pageDestination.Controls.Add(this.xtraScrollableControl1);
            this.pageDestination.Name = "pageDestination";
            this.pageDestination.Size = new System.Drawing.Size(368, 262);
            this.pageDestination.Text = "Destination";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.lblTooltip);
            this.xtraScrollableControl1.Controls.Add(this.txtTooltip);
            this.xtraScrollableControl1.Controls.Add(this.txtPage);
            this.xtraScrollableControl1.Controls.Add(this.lblField);
            this.xtraScrollableControl1.Controls.Add(this.lstField);
            this.xtraScrollableControl1.Controls.Add(this.lblView);
            this.xtraScrollableControl1.Controls.Add(this.lblLabel);
            this.xtraScrollableControl1.Controls.Add(this.lstZoom);
            this.xtraScrollableControl1.Controls.Add(this.lblFontSizeUnit);
            this.xtraScrollableControl1.Controls.Add(this.txtFontSize);
            this.xtraScrollableControl1.Controls.Add(this.lstView);
            this.xtraScrollableControl1.Controls.Add(this.txtLabel);
            this.xtraScrollableControl1.Controls.Add(this.lblZoom);
            this.xtraScrollableControl1.Controls.Add(this.lblPage);
            this.xtraScrollableControl1.Controls.Add(this.horizontalLine3);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(368, 262);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // lblTooltip
            // 
            this.lblTooltip.Location = new System.Drawing.Point(11, 61);
            this.lblTooltip.Name = "lblTooltip";
            this.lblTooltip.Size = new System.Drawing.Size(69, 13);
            this.lblTooltip.TabIndex = 4;
            this.lblTooltip.Text = "Button tooltip:";
            // 
            // txtTooltip
            // 
            this.txtTooltip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTooltip.Location = new System.Drawing.Point(99, 58);
            this.txtTooltip.Name = "txtTooltip";
            this.txtTooltip.Size = new System.Drawing.Size(263, 20);
            this.txtTooltip.TabIndex = 5;
            // 
            // txtPage
            // 
            this.txtPage.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPage.Location = new System.Drawing.Point(99, 84);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPage.Properties.Mask.EditMask = "###0";
            this.txtPage.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtPage.Properties.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.txtPage.Size = new System.Drawing.Size(70, 20);
            this.txtPage.TabIndex = 9;
            this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(10, 9);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Field:";
            // 
            // lstField
            // 
            this.lstField.Location = new System.Drawing.Point(99, 6);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(263, 20);
            this.lstField.TabIndex = 1;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // lblView
            // 
            this.lblView.Enabled = false;
            this.lblView.Location = new System.Drawing.Point(10, 87);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(26, 13);
            this.lblView.TabIndex = 6;
            this.lblView.Text = "View:";
            this.lblView.Visible = false;
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(10, 35);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 13);
            this.lblLabel.TabIndex = 2;
            this.lblLabel.Text = "Label:";
            // 
            // lstZoom
            // 
            this.lstZoom.EditValue = "Whole page";
            this.lstZoom.Location = new System.Drawing.Point(99, 110);
            this.lstZoom.Name = "lstZoom";
            this.lstZoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstZoom.Properties.DropDownRows = 15;
            this.lstZoom.Properties.Items.AddRange(new object[] {
            "Whole page",
            "Page width",
            "Page height",
            "100%",
            "Font size",
            "Zone"});
            this.lstZoom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstZoom.Size = new System.Drawing.Size(113, 20);
            this.lstZoom.TabIndex = 11;
            this.lstZoom.SelectedIndexChanged += new System.EventHandler(this.lstZoom_SelectedIndexChanged);
            // 
            // lblFontSizeUnit
            // 
            this.lblFontSizeUnit.Enabled = false;
            this.lblFontSizeUnit.Location = new System.Drawing.Point(269, 113);
            this.lblFontSizeUnit.Name = "lblFontSizeUnit";
            this.lblFontSizeUnit.Size = new System.Drawing.Size(10, 13);
            this.lblFontSizeUnit.TabIndex = 13;
            this.lblFontSizeUnit.Text = "pt";
            // 
            // txtFontSize
            // 
            this.txtFontSize.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.txtFontSize.Enabled = false;
            this.txtFontSize.Location = new System.Drawing.Point(218, 110);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFontSize.Properties.Mask.EditMask = "##0";
            this.txtFontSize.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtFontSize.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtFontSize.Size = new System.Drawing.Size(45, 20);
            this.txtFontSize.TabIndex = 12;
            this.txtFontSize.EditValueChanged += new System.EventHandler(this.txtFontSize_EditValueChanged);
            // 
            // lstView
            // 
            this.lstView.EditValue = "Input";
            this.lstView.Enabled = false;
            this.lstView.Location = new System.Drawing.Point(99, 84);
            this.lstView.Name = "lstView";
            this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstView.Properties.DropDownRows = 15;
            this.lstView.Properties.Items.AddRange(new object[] {
            "Input",
            "Input (manual navigation)",
            "Read only"});
            this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstView.Size = new System.Drawing.Size(263, 20);
            this.lstView.TabIndex = 7;
            this.lstView.Visible = false;
            this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(99, 32);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(263, 20);
            this.txtLabel.TabIndex = 3;
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point(11, 113);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(30, 13);
            this.lblZoom.TabIndex = 10;
            this.lblZoom.Text = "Zoom:";
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(10, 87);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(45, 13);
            this.lblPage.TabIndex = 8;
            this.lblPage.Text = "On page:";
            // 
            // horizontalLine3
            // 
            this.horizontalLine3.Location = new System.Drawing.Point(0, 131);
            this.horizontalLine3.Name = "horizontalLine3";
            this.horizontalLine3.Size = new System.Drawing.Size(368, 10);
            this.horizontalLine3.TabIndex = 14;
            this.horizontalLine3.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(647, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(558, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDirectory.DropDownControl = this.lstMruContainer;
            this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDirectory.Location = new System.Drawing.Point(3, 3);
            this.btnDirectory.MenuManager = this.barManagerPopupMenu;
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size(83, 74);
            this.btnDirectory.TabIndex = 1;
            this.btnDirectory.TabStop = false;
            this.btnDirectory.Text = "Test Folder";
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // lstMruContainer
            // 
            this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMruContainer.Controls.Add(this.lstMru);
            this.lstMruContainer.Location = new System.Drawing.Point(22, 69);
            this.lstMruContainer.Manager = this.barManagerPopupMenu;
            this.lstMruContainer.Name = "lstMruContainer";
            this.lstMruContainer.Size = new System.Drawing.Size(65, 14);
            this.lstMruContainer.TabIndex = 2;
            this.lstMruContainer.Visible = false;
            // 
            // lstMru
            // 
            this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMru.HotTrackItems = true;
            this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrack;
            this.lstMru.Items.AddRange(new object[] {
            "MRU"});
            this.lstMru.Location = new System.Drawing.Point(0, 0);
            this.lstMru.Name = "lstMru";
            this.lstMru.ShowFocusRect = false;
            this.lstMru.Size = new System.Drawing.Size(65, 14);
            this.lstMru.TabIndex = 0;
            this.lstMru.TabStop = false;
            this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMru_MouseClick);
            // 
            // btnDocumentLast
            // 
            this.btnDocumentLast.AllowFocus = false;
            this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
            this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentLast.Location = new System.Drawing.Point(231, 3);
            this.btnDocumentLast.Name = "btnDocumentLast";
            this.btnDocumentLast.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentLast.TabIndex = 6;
            this.btnDocumentLast.TabStop = false;
            this.btnDocumentLast.Text = "Last";
            this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
            // 
            // btnDocumentFirst
            // 
            this.btnDocumentFirst.AllowFocus = false;
            this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirst.Enabled = false;
            this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
            this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
            this.btnDocumentFirst.Name = "btnDocumentFirst";
            this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentFirst.TabIndex = 3;
            this.btnDocumentFirst.TabStop = false;
            this.btnDocumentFirst.Text = "First";
            this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(7, 101);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(20, 13);
            this.lblFile.TabIndex = 20;
            this.lblFile.Text = "File:";
            // 
            // lstFile
            // 
            this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFile.Location = new System.Drawing.Point(105, 98);
            this.lstFile.Name = "lstFile";
            toolTipItem2.Text = "Select file (Go To Document)";
            superToolTip2.Items.Add(toolTipItem2);
            this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size(617, 20);
            this.lstFile.TabIndex = 21;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // timerPageChanged
            // 
            this.timerPageChanged.Interval = 500;
            this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
            // 
            // btnDocumentGoTo
            // 
            this.btnDocumentGoTo.AllowFocus = false;
            this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
            this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
            toolTipItem3.Text = "Select file";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnDocumentGoTo.SuperTip = superToolTip3;
            this.btnDocumentGoTo.TabIndex = 7;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(469, 426);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 24;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // mnuCopyZone
            // 
            this.mnuCopyZone.Caption = "Copy Zone";
            this.mnuCopyZone.Id = 13;
            this.mnuCopyZone.Name = "mnuCopyZone";
            this.mnuCopyZone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyZone_ItemClick);
            // 
            // ValidateHyperlinkSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 461);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnDocumentGoTo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lstMruContainer);
            this.Controls.Add(this.lstFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDocumentLast);
            this.Controls.Add(this.btnDocumentFirst);
            this.Controls.Add(this.btnDirectory);
            this.Controls.Add(this.panelSetup);
            this.Controls.Add(this.btnLassoAlignment);
            this.Controls.Add(this.btnSelectionType);
            this.Controls.Add(this.verticalLine3);
            this.Controls.Add(this.grpZone);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.verticalLine2);
            this.Controls.Add(this.btnPageGoTo);
            this.Controls.Add(this.btnPageLast);
            this.Controls.Add(this.btnPageNext);
            this.Controls.Add(this.btnPagePrevious);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.btnPageFirst);
            this.Controls.Add(this.verticalLine1);
            this.Controls.Add(this.btnDocumentNext);
            this.Controls.Add(this.btnDocumentPrevious);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.SizeChanged += new System.EventHandler(this.ValidateHyperlinkSetupDialog_SizeChanged);
            this.Name = "ValidateHyperlinkSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validate Hyperlink - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateHyperlinkSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ValidateHyperlinkSetupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateHyperlinkSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValidateHyperlinkSetupDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSetup)).EndInit();
            this.panelSetup.ResumeLayout(false);
            this.panelSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
            this.splitSettings.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
            this.splitSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
            this.splitSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.pageDestination.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTooltip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
            this.lstMruContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
