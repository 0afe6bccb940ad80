/*
 * Edits the settings of an ExtractRuleExtractTextHiAcc rule in a dialog and lets the user test
 * them against files in a test folder. The constructor stores the inputs and calls Display, which
 * copies the rule's values into the controls and into deep-copied working objects. Save writes the
 * controls and those working objects back into a settings object. In between, the user picks a
 * test directory, which fills the file list. The user can also move between documents and draw a
 * selection on the page image, and each selection change triggers AutoTest.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.PaddleOcr;
using EvlaNia.Text;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
    public partial class ExtractRuleExtractTextHiAccSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rule object passed in by the caller; Display reads from it, but nothing in this class
        /// writes to it except through Save.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        private readonly ExtractRuleExtractTextHiAcc m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Time the constructor ran.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Guid m_WorkflowId;
        private readonly string[] m_Passwords;
        private readonly int m_FitTypes;
        private readonly string m_PageSize;
        private readonly int m_JpegQuality;
        private readonly Field[] m_Fields;
        private readonly bool m_Extract;
        private readonly TestFolderSettings m_TestFolder;
        private readonly string m_Caption;
        private readonly EvlaNia.Controls.FileBrowser m_Browser;
        /// <summary>
        /// Index of the page shown in imgPage; -1 means no page is loaded, which is the value
        /// ClearPage resets it to.
        /// </summary>
        private int m_PageIndex = -1;
        /// <summary>
        /// Selection rectangle in centimetres, loaded from the rule in Display and replaced on
        /// every RectangleChanged event; ImageSelection reads it when building the result.
        /// </summary>
        private RectangleF m_SelectionCm;
        private SizeF m_ImageSizeCm;
        /// <summary>
        /// Working copies edited by the dialog; Display replaces these defaults with deep copies of
        /// the rule's objects, and Save assigns them back into the rule.
        /// </summary>
        public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();
        public ExtractPaddleTextSettings m_ExtractTextSettings = new ExtractPaddleTextSettings();
        /// <summary>
        /// OCR options and text-edit settings are held separately from m_ExtractTextSettings and
        /// are written back into it at the end of Save.
        /// </summary>
        private HiAccOcrOptions m_HiAccOcrOptions = new HiAccOcrOptions();
        private EditTextSettings m_EditTextSettings = new EditTextSettings();

        private System.ComponentModel.IContainer components;
        private EvlaNia.Controls.VerticalLine verticalLine3;
        private DevExpress.XtraEditors.LabelControl grpZone;
        private DevExpress.XtraEditors.LabelControl grpPage;
        private EvlaNia.Controls.VerticalLine verticalLine2;
        private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
        private DevExpress.XtraEditors.SimpleButton btnPageLast;
        private DevExpress.XtraEditors.SimpleButton btnPageNext;
        private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
        private DevExpress.XtraEditors.LabelControl grpDocument;
        private DevExpress.XtraEditors.SimpleButton btnPageFirst;
        private EvlaNia.Controls.VerticalLine verticalLine1;
        private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
        private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
        private DevExpress.XtraEditors.DropDownButton btnSelectionType;
        private DevExpress.XtraEditors.DropDownButton btnLassoAlignment;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SplitContainerControl splitResult;
        private DevExpress.XtraEditors.SplitContainerControl splitSettings;
        private EvlaNia.Controls.ImageEditor imgPage;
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
        private DevExpress.XtraEditors.DropDownButton btnDirectory;
        private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
        private DevExpress.XtraEditors.ListBoxControl lstMru;
        private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
        private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.ComboBoxEdit lstFile;
        private System.Windows.Forms.Timer timerAutoTest;
        private DevExpress.XtraBars.PopupMenu popupMenuTest;
        private DevExpress.XtraBars.BarCheckItem chkAutoTest;
        private System.Windows.Forms.Timer timerPageChanged;
        private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
        private DevExpress.XtraEditors.TextEdit txtResultFontSizeHigh;
        private DevExpress.XtraEditors.TextEdit txtResultFontSizeLow;
        private DevExpress.XtraEditors.TextEdit txtResultConfidence;
        private DevExpress.XtraEditors.TextEdit txtResultOcr;
        private DevExpress.XtraEditors.LabelControl lblResultFontSizeHigh;
        private DevExpress.XtraEditors.LabelControl lblResultFontSizeLow;
        private DevExpress.XtraEditors.LabelControl lblResultConfidence;
        private DevExpress.XtraEditors.LabelControl lblResultOcr;
        private DevExpress.XtraEditors.DropDownButton btnTest;
        private EvlaNia.Controls.VerticalLine verticalLine4;
        private EvlaNia.Controls.VerticalLine verticalLine5;
        private DevExpress.XtraEditors.LabelControl grpTest;
        private DevExpress.XtraEditors.GroupControl panelPages;
        private DevExpress.XtraEditors.LabelControl lblPages;
        private DevExpress.XtraEditors.TextEdit txtPages;
        private DevExpress.XtraEditors.PictureEdit tipPages;
        private DevExpress.XtraEditors.GroupControl panelSeparate;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.LabelControl lblProcessing;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
        private DevExpress.XtraEditors.PictureEdit tipTabLength;
        private DevExpress.XtraEditors.LabelControl lblTextPdf;
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.LabelControl lblFontSizeHighUnit;
        private DevExpress.XtraEditors.PictureEdit tipTabs;
        private DevExpress.XtraEditors.SpinEdit txtConfidence;
        private DevExpress.XtraEditors.LabelControl lblImagePdf;
        private DevExpress.XtraEditors.PictureEdit tipSpaceLength;
        private DevExpress.XtraEditors.LabelControl lblConfidence;
        private DevExpress.XtraEditors.CheckEdit chkUseTextLayer;
        private DevExpress.XtraEditors.PictureEdit tipConfidence;
        private DevExpress.XtraEditors.PictureEdit tipFontSize;
        private DevExpress.XtraEditors.PictureEdit tipBetweenKeep;
        private DevExpress.XtraEditors.CheckEdit chkOcrTextPdf;
        private DevExpress.XtraEditors.LabelControl lblSpaceLength;
        private DevExpress.XtraEditors.SpinEdit txtFontSizeLow;
        private DevExpress.XtraEditors.LabelControl lblTabs;
        private DevExpress.XtraEditors.ComboBoxEdit lstFontSize;
        private DevExpress.XtraEditors.ComboBoxEdit lstBetweenKeep;
        private DevExpress.XtraEditors.SpinEdit txtTabLength;
        private DevExpress.XtraEditors.LabelControl lblFontSizeHigh;
        private DevExpress.XtraEditors.LabelControl lblTabLength;
        private DevExpress.XtraEditors.LabelControl lblFontSize;
        private DevExpress.XtraEditors.LabelControl lblBetweenKeep;
        private DevExpress.XtraEditors.LabelControl lblFontSizeLowUnit;
        private DevExpress.XtraEditors.SpinEdit txtTextSpaceLength;
        private DevExpress.XtraEditors.SpinEdit txtFontSizeHigh;
        private DevExpress.XtraEditors.ComboBoxEdit lstTabs;
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition;
        private DevExpress.XtraEditors.PictureEdit tipCondition;
        private DevExpress.XtraEditors.LabelControl lblCondition;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
        private DevExpress.XtraEditors.PictureEdit tipOcrTextPdf;
        private DevExpress.XtraEditors.PictureEdit tipUseTextLayer;
        private DevExpress.XtraEditors.TextEdit txtResultDominantLanguage;
        private DevExpress.XtraEditors.LabelControl lblResultDominantLanguage;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SpinEdit txtOcrSpaceLength;
        private DevExpress.XtraEditors.PictureEdit tipOcrSpaceLength;
        private DevExpress.XtraEditors.PictureEdit tipTextSpaceLength;
        private DevExpress.XtraEditors.ComboBoxEdit lstOcrSpaceLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private EvlaNia.Controls.HorizontalLine horizontalLine1;
        private EvlaNia.Controls.HorizontalLine horizontalLine2;
        private EvlaNia.Controls.HorizontalLine horizontalLine8;
        private EvlaNia.Controls.HorizontalLine horizontalLine4;
        private EvlaNia.Controls.HorizontalLine horizontalLine3;
        private EvlaNia.Controls.HorizontalLine horizontalLine5;
        private EvlaNia.Controls.HorizontalLine horizontalLine6;
        private EvlaNia.Controls.HorizontalLine horizontalLine7;
        private DevExpress.XtraEditors.CheckEdit chkAutoRotate;
        private DevExpress.XtraEditors.CheckEdit chkDeskew;
        private DevExpress.XtraEditors.MemoEdit lblBorder;
        private DevExpress.XtraEditors.ComboBoxEdit txtFind;
        private DevExpress.XtraEditors.LabelControl lblFind;
        private DevExpress.XtraEditors.CheckEdit chkInfo;
        private System.Windows.Forms.RichTextBox txtValue;
        private DevExpress.XtraEditors.ComboBoxEdit lstLanguage;
        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private EvlaNia.Controls.HorizontalLine horizontalLine9;
        private DevExpress.XtraEditors.SimpleButton btnOcrOptions;
        private DevExpress.XtraEditors.PictureEdit tipConvertToSearchableSeparate;
        private DevExpress.XtraEditors.CheckEdit chkConvertToSearchable;

        public ExtractRuleExtractTextHiAccSetupDialog(
          AppSettings appSettings,
          ExtractRuleExtractTextHiAcc settings,
          string ruleNumber,
          ServerInfo serverInfo,
          Guid workflowId,
          string[] passwords,
          int fitTypes,
          string pageSize,
          int jpegQuality,
          Field[] fields,
          bool extract,
          int pageIndex)
        {
            // Opacity starts at zero, so the form is not visible until something raises it.
            this.InitializeComponent();
            this.Opacity = 0.0;
            // Window caption prefix; SelectDirectory appends the chosen directory to it.
            this.m_Caption = ruleNumber + " " + settings.Label + " - Setup";
            this.m_AppSettings = appSettings;
            this.m_Settings = settings;
            this.m_ServerInfo = serverInfo;
            this.m_SetupStart = DateTime.Now;
            this.m_WorkflowId = workflowId;
            this.m_Passwords = passwords;
            this.m_FitTypes = fitTypes;
            this.m_PageSize = pageSize;
            this.m_JpegQuality = jpegQuality;
            this.m_Fields = fields;
            this.m_Extract = extract;
            // Single browser instance shared by the dialog; both FormClosing and SelectDirectory
            // close it.
            this.m_Browser = new EvlaNia.Controls.FileBrowser(this.m_AppSettings.ModuleLabel);
            this.m_TestFolder = appSettings.TestFolder(workflowId);
            // Without extraction the page-list panel is hidden and disabled, and the separate
            // panel moves up into its place so no gap is left.
            if (!extract)
            {
                this.panelPages.Enabled = this.panelPages.Visible = false;
                this.panelSeparate.Location = this.panelPages.Location;
            }
            // KeyPreview lets the form's KeyDown and KeyUp handlers see Ctrl and Shift before the
            // focused control does, so the image editor is told about them wherever focus is.
            this.KeyPreview = true;
            // Sets up the directory drop-down from the test folder's recent-directory list.
            RaltaVik.Mru.Initialize(this.btnDirectory, this.m_TestFolder.Directories);
            this.imgPage.ToolType = ToolType.SelectSetup;
            this.imgPage.RectangleChanged += new SelectionEventHandler(this.imgPage_RectangleChanged);
            // The Field array is passed as object[] through array covariance, so the combo items
            // are the Field instances themselves, which Save checks with a type test.
            this.lstField.Properties.Items.AddRange((object[])fields);
            this.lstLanguage.Properties.Items.AddRange(new object[3]
            {
          "English",
          "Tagalog",
          "Urdu"
            });
            // Display must run before SelectDirectory so that the selection buttons and working
            // copies are set before a file, and possibly a page, is loaded.
            this.Display(this.m_Settings);
            // Opens the most recent test directory; this indexes element 0, so Directories must
            // hold at least one entry or the constructor throws.
            this.SelectDirectory(this.m_TestFolder.Directories[0]);
            this.txtValue.BackColor = this.lstFile.BackColor;
            this.txtValue.ForeColor = this.lstFile.ForeColor;
            this.txtValue.Font = this.lstFile.Font;
            // A pageIndex of -1 means the caller asked for no particular page, so none is set
            // here.
            if (-1 == pageIndex)
                return;
            this.SetPage(pageIndex, false);
        }

        private void Display(ExtractRuleExtractTextHiAcc settings)
        {
            this.txtDescription.Text = settings.Description;
            // Selects the field whose id matches; Save turns that selection back into an id.
            this.lstField.SelectTypeId(settings.FieldId);
            // When the rule has no image selection, only the description and field are shown; the
            // selection, condition, text settings and check boxes keep their control defaults, and
            // the working objects stay as freshly constructed instances.
            if (settings.ImageSelection == null)
                return;
            // PerformClick sets the bar buttons' Down state, which the SelectionType property
            // reads back. Any value other than Page, Top or Bottom, including Lasso, falls to the
            // Lasso button.
            switch (settings.ImageSelection.SelectionType)
            {
                case EvlaNia.Controls.SelectionType.Page:
                    this.btnSelectionTypePage.PerformClick();
                    break;
                case EvlaNia.Controls.SelectionType.Top:
                    this.btnSelectionTypeTop.PerformClick();
                    break;
                case EvlaNia.Controls.SelectionType.Bottom:
                    this.btnSelectionTypeBottom.PerformClick();
                    break;
                default:
                    this.btnSelectionTypeLasso.PerformClick();
                    break;
            }
            // Same approach for the lasso anchor: TopRight, BottomLeft and BottomRight map to
            // their buttons, and every other alignment becomes TopLeft, which the Alignment
            // property also returns when no other button is down.
            switch (settings.ImageSelection.Alignment)
            {
                case ContentAlignment.TopRight:
                    this.btnLassoTopRight.PerformClick();
                    break;
                case ContentAlignment.BottomLeft:
                    this.btnLassoBottomLeft.PerformClick();
                    break;
                case ContentAlignment.BottomRight:
                    this.btnLassoBottomRight.PerformClick();
                    break;
                default:
                    this.btnLassoTopLeft.PerformClick();
                    break;
            }
            // Deep copies keep the dialog's edits off the rule's own objects until Save assigns
            // them back.
            this.m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy<RectangleF>();
            this.m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy<SizeF>();
            this.m_ApplyCondition = settings.ApplyCondition.DeepCopy<ApplyConditionSettings>();
            // The combo's item order must match the numeric values of ApplyCondition, because the
            // enum is cast straight to an index here and back again in Save.
            this.lstCondition.SelectedIndex = (int)this.m_ApplyCondition.Condition;
            this.txtPages.Text = settings.PageList.Trim();
            this.m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy<ExtractPaddleTextSettings>();
            this.chkDeskew.Checked = settings.Deskew;
            this.chkAutoRotate.Checked = settings.AutoRotate;
            this.lstLanguage.Text = this.m_ExtractTextSettings.Language;
            this.txtConfidence.Value = this.m_ExtractTextSettings.ConfidenceLevel;
            // Index 1 stands for FontSize true and index 0 for false; Save reverses this with
            // "SelectedIndex != 0".
            this.lstFontSize.SelectedIndex = this.m_ExtractTextSettings.FontSize ? 1 : 0;
            this.txtFontSizeLow.Value = this.m_ExtractTextSettings.FontSizeMinimum;
            this.txtFontSizeHigh.Value = this.m_ExtractTextSettings.FontSizeMaximum;
            // As with the condition list, lstBetweenKeep's item order must match the Matching enum
            // values.
            this.lstBetweenKeep.SelectedIndex = (int)this.m_ExtractTextSettings.FontMatching;
            // The spin editors take decimals, so the stored float lengths are converted here and
            // converted back to float in Save.
            this.txtTextSpaceLength.Value = Convert.ToDecimal(this.m_ExtractTextSettings.TextSpaceLength);
            // This list is inverted compared with the others: index 0 means automatic OCR space
            // length and index 1 means the fixed value in txtOcrSpaceLength.
            this.lstOcrSpaceLength.SelectedIndex = this.m_ExtractTextSettings.OcrAutoSpaceLength ? 0 : 1;
            this.txtOcrSpaceLength.Value = Convert.ToDecimal(this.m_ExtractTextSettings.OcrSpaceLength);
            this.lstTabs.SelectedIndex = this.m_ExtractTextSettings.RemoveTabs ? 1 : 0;
            this.txtTabLength.Value = Convert.ToDecimal(this.m_ExtractTextSettings.TabLength);
            this.chkOcrTextPdf.Checked = this.m_ExtractTextSettings.OcrTextPdf;
            this.chkUseTextLayer.Checked = this.m_ExtractTextSettings.UseTextLayer;
            this.chkOverwrite.Checked = settings.Overwrite;
            this.chkClearIfBlank.Checked = settings.ClearIfBlank;
            this.chkConvertToSearchable.Checked = settings.ConvertToSearchable;
            // Options and edit settings get their own copies, taken from the already-copied text
            // settings, and are put back into m_ExtractTextSettings at the end of Save.
            this.m_HiAccOcrOptions = this.m_ExtractTextSettings.HiAccOcrOptions.DeepCopy<HiAccOcrOptions>();
            this.m_EditTextSettings = this.m_ExtractTextSettings.EditTextSettings.DeepCopy<EditTextSettings>();
        }

        private void Save(ExtractRuleExtractTextHiAcc settings)
        {
            settings.Description = this.txtDescription.Text.Trim();
            // Any selection that is not a Field, including no selection at all, stores Guid.Empty.
            settings.FieldId = this.lstField.SelectedItem is Field selectedItem ? selectedItem.Id : Guid.Empty;
            // Builds a new ImageSelection from the current button states and the stored centimetre
            // values; it is not the object Display read.
            settings.ImageSelection = this.ImageSelection;
            // The rule takes the working object by reference, so setting Condition on the next
            // line still reaches the rule even though it comes after the assignment.
            settings.ApplyCondition = this.m_ApplyCondition;
            this.m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)this.lstCondition.SelectedIndex;
            // The page list text is passed through NumberList.Normalize rather than stored as
            // typed.
            settings.PageList = NumberList.Normalize(this.txtPages.Text);
            // Assigned by reference before the fields below are filled, so every following write
            // to m_ExtractTextSettings lands in the rule's settings.
            settings.ExtractTextSettings = this.m_ExtractTextSettings;
            settings.Deskew = this.chkDeskew.Checked;
            settings.AutoRotate = this.chkAutoRotate.Checked;
            // The decimal spin values are cast to int, which drops the fraction: a confidence of
            // 72.9 is stored as 72.
            this.m_ExtractTextSettings.ConfidenceLevel = (int)this.txtConfidence.Value;
            this.m_ExtractTextSettings.FontSize = this.lstFontSize.SelectedIndex != 0;
            this.m_ExtractTextSettings.FontSizeMinimum = (int)this.txtFontSizeLow.Value;
            this.m_ExtractTextSettings.FontSizeMaximum = (int)this.txtFontSizeHigh.Value;
            this.m_ExtractTextSettings.FontMatching = (ExtractPaddleTextSettings.Matching)this.lstBetweenKeep.SelectedIndex;
            this.m_ExtractTextSettings.TextSpaceLength = Convert.ToSingle(this.txtTextSpaceLength.Value);
            this.m_ExtractTextSettings.OcrAutoSpaceLength = this.lstOcrSpaceLength.SelectedIndex == 0;
            this.m_ExtractTextSettings.OcrSpaceLength = Convert.ToSingle((double)this.txtOcrSpaceLength.Value);
            this.m_ExtractTextSettings.RemoveTabs = this.lstTabs.SelectedIndex != 0;
            this.m_ExtractTextSettings.TabLength = Convert.ToSingle((double)this.txtTabLength.Value);
            // TextLayerOnly is set to false on every save, whatever it held before.
            this.m_ExtractTextSettings.TextLayerOnly = false;
            this.m_ExtractTextSettings.OcrTextPdf = this.chkOcrTextPdf.Checked;
            this.m_ExtractTextSettings.UseTextLayer = this.chkUseTextLayer.Checked;
            settings.Overwrite = this.chkOverwrite.Checked;
            settings.ClearIfBlank = this.chkClearIfBlank.Checked;
            settings.ConvertToSearchable = this.chkConvertToSearchable.Checked;
            // These complete the round trip of the separate copies taken at the end of Display.
            this.m_ExtractTextSettings.HiAccOcrOptions = this.m_HiAccOcrOptions;
            this.m_ExtractTextSettings.EditTextSettings = this.m_EditTextSettings;
        }

        private void ExtractRuleExtractTextHiAccSetupDialog_Load(object sender, EventArgs e)
        {
            // Stretches each group panel to the width of the split panel that holds it; the result
            // group is kept 4 pixels narrower than its panel.
            this.grpViewer.Size = new System.Drawing.Size(this.splitSettings.Panel1.Width, this.grpViewer.Height);
            this.grpSettings.Size = new System.Drawing.Size(this.splitSettings.Panel2.Width, this.grpSettings.Height);
            this.grpResult.Size = new System.Drawing.Size(this.splitResult.Panel2.Width - 4, this.grpResult.Height);
            // Window layout is stored under the key "SharedSetup". The splitters' current
            // positions serve as defaults when nothing is stored.
            WindowSettings window = this.m_AppSettings.WindowSettings("SharedSetup");
            int splitterResult = window.ReadInt32("SplitterResult", this.splitResult.SplitterPosition);
            int splitterSettings = window.ReadInt32("SplitterSettings", this.splitSettings.SplitterPosition);
            // The splitter values are read before AllowResize runs and applied after it, so the
            // stored positions are the ones left in place even if the resize moves the splitters.
            this.AllowResize(this.m_AppSettings.WindowSettings("SharedSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, false);
            this.splitResult.SplitterPosition = splitterResult;
            this.splitSettings.SplitterPosition = splitterSettings;
        }

        private void ExtractRuleExtractTextHiAccSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unhooks the selection handler first, so clearing the image below cannot trigger
            // another auto test on a closing form.
            this.imgPage.RectangleChanged -= new SelectionEventHandler(this.imgPage_RectangleChanged);
            // Saves the window layout, then releases the image and closes the shared browser.
            this.SaveWindowSettings();
            this.imgPage.Clear();
            this.m_Browser.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape first cancels a drag in progress by releasing the image editor's mouse
            // capture; only a second Escape, with no capture active, closes the form. Returning
            // true consumes the key either way.
            if (keyData == Keys.Escape)
            {
                if (this.imgPage.Capture)
                    this.imgPage.Capture = false;
                else
                    this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ExtractRuleExtractTextHiAccSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl and Shift are passed to the image editor so it can change how the selection
            // tool behaves. Ctrl is tested first and returns early, but each key arrives as its
            // own event, so both can still be tracked.
            if (Keys.ControlKey == e.KeyCode)
            {
                this.imgPage.CtrlDown();
                return;
            }
            if (Keys.ShiftKey == e.KeyCode)
                this.imgPage.ShiftDown();
        }

        private void ExtractRuleExtractTextHiAccSetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Mirrors KeyDown, so the editor is told when each modifier is released.
            if (Keys.ControlKey == e.KeyCode)
            {
                this.imgPage.CtrlUp();
                return;
            }
            if (Keys.ShiftKey == e.KeyCode)
                this.imgPage.ShiftUp();
        }

        private void imgPage_RectangleChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored while the image editor is disabled.
            if (!this.imgPage.Enabled)
                return;
            // When the user draws a free lasso while another selection type is active, the lasso
            // menu button is clicked so that the SelectionType property, and therefore Save,
            // matches what is on screen.
            if (this.SelectionType != this.imgPage.SelectionTyp && this.imgPage.SelectionTyp == EvlaNia.Controls.SelectionType.Lasso)
                this.btnSelectionTypeLasso.PerformClick();
            // Copies the editor's rectangle, in centimetres, then calls AutoTest with 500.
            this.m_SelectionCm = this.imgPage.SelectionCm;
            this.AutoTest(500);
        }

        private EvlaNia.Controls.SelectionType SelectionType
        {
            get
            {
                // Buttons are checked in the order Page, Top, Bottom. If none is down, the result
                // is Lasso, matching the default branch in Display.
                if (this.btnSelectionTypePage.Down)
                    return EvlaNia.Controls.SelectionType.Page;
                return this.btnSelectionTypeTop.Down ? EvlaNia.Controls.SelectionType.Top : (this.btnSelectionTypeBottom.Down ? EvlaNia.Controls.SelectionType.Bottom : EvlaNia.Controls.SelectionType.Lasso);
            }
        }

        private ContentAlignment Alignment
        {
            get
            {
                // Checked in the order TopRight, BottomLeft, BottomRight; with none down the
                // anchor is TopLeft.
                return this.btnLassoTopRight.Down ? ContentAlignment.TopRight : (this.btnLassoBottomLeft.Down ? ContentAlignment.BottomLeft : (this.btnLassoBottomRight.Down ? ContentAlignment.BottomRight : ContentAlignment.TopLeft));
            }
        }

        private ImageSelection ImageSelection
        {
            get
            {
                // Combines the current button states with the stored selection and image size; the
                // first argument is always false here.
                return new ImageSelection(false, this.SelectionType, this.m_SelectionCm, this.Alignment, this.m_ImageSizeCm);
            }
        }

        private void btnDirectory_Click(object sender, EventArgs e)
        {
            // Browsing starts at the most recent directory. SelectDirectory ignores a null or
            // empty result, so the current state is kept.
            this.SelectDirectory(RaltaVik.Utilities.BrowseForDirectory(this.m_TestFolder.Directories[0], ""));
        }

        private void SelectDirectory(string directory)
        {
            // Empty input leaves the caption, the recent list and the file list unchanged.
            if (string.IsNullOrEmpty(directory))
                return;
            this.Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", this.m_Caption, directory);
            // Moves the chosen directory into the recent list and stores the refreshed list back,
            // so Directories[0] is now this directory.
            this.m_TestFolder.Directories = RaltaVik.Mru.Refresh(this.btnDirectory, this.m_TestFolder.Directories, directory);
            // Repaints the caption and drop-down before the file listing, which can take a while.
            this.Update();
            this.lstFile.Properties.Items.Clear();
            bool noFiles = true;
            if (System.IO.Directory.Exists(directory))
            {
                // The offset passed is the directory length plus one, for example 8 for
                // "C:\\Tests", the length of the directory and its separator. The loop below
                // treats names without a backslash as top-level files.
                RaltaVik.Utilities.ListFiles(this.lstFile, 0, directory, directory.Length + 1);
                if (0 < this.lstFile.Properties.Items.Count)
                {
                    EvlaNia.Dialogs.NumberedFileName storedFile = null;
                    int firstTopLevelIndex = -1;
                    string file = this.m_TestFolder.File;
                    noFiles = false;
                    this.lstFile.SelectedIndex = -1;
                    // Searches for the previously stored file, comparing case-insensitively. The
                    // first top-level entry is recorded along the way, but only entries before a
                    // match are checked, and the record is used only when no match is found.
                    for (int index = 0; index < this.lstFile.Properties.Items.Count; ++index)
                    {
                        EvlaNia.Dialogs.NumberedFileName numberedFileName = (EvlaNia.Dialogs.NumberedFileName)this.lstFile.Properties.Items[index];
                        if (string.Compare(numberedFileName.FullFileName, file, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            storedFile = numberedFileName;
                            break;
                        }
                        if (-1 == numberedFileName.FileName.IndexOf('\\') && -1 == firstTopLevelIndex)
                            firstTopLevelIndex = index;
                    }
                    // Fallback order: the stored file, then the first top-level file, then the
                    // first entry. For example, with items "sub\\a.pdf" and "b.pdf" and no stored
                    // match, index 1 is selected.
                    if (storedFile == null)
                        this.lstFile.SelectedIndex = 0 <= firstTopLevelIndex ? firstTopLevelIndex : 0;
                    else
                        this.lstFile.SelectedItem = storedFile;
                }
            }
            // noFiles stays true only when the folder is missing or holds no files. In that case the
            // stored file, the document buttons and the page are reset.
            if (!noFiles)
                return;
            // Clearing the stored file stops a later SelectDirectory call from trying to reselect
            // a file that is gone.
            this.m_TestFolder.File = string.Empty;
            this.lstFile.SelectedIndex = -1;
            this.btnDocumentFirst.Enabled = this.btnDocumentPrevious.Enabled = this.btnDocumentNext.Enabled = this.btnDocumentLast.Enabled = this.btnDocumentGoTo.Enabled = false;
            this.grpDocument.Text = "Document";
            this.ClearPage();
            this.m_Browser.Close();
        }

        private void btnDocumentFirst_Click(object sender, EventArgs e)
        {
            // Document navigation changes only lstFile's selection; SetDocument ignores an
            // out-of-range index, so Previous on the first file and Next on the last file do
            // nothing.
            this.SetDocument(0);
        }

        private void btnDocumentPrevious_Click(object sender, EventArgs e)
        {
            this.SetDocument(this.lstFile.SelectedIndex - 1);
        }

        private void btnDocumentNext_Click(object sender, EventArgs e)
        {
            this.SetDocument(this.lstFile.SelectedIndex + 1);
        }

        private void btnDocumentLast_Click(object sender, EventArgs e)
        {
            // On an empty list this passes -1, which SetDocument rejects.
            this.SetDocument(this.lstFile.Properties.Items.Count - 1);
        }

        private void btnDocumentGoTo_Click(object sender, EventArgs e)
        {
            this.GotoDocument();
        }

        private void SetDocument(int documentIndex)
        {
            // Valid indices are 0 to Count-1; anything outside that range leaves the selection as
            // it is.
            if (0 > documentIndex || documentIndex >= this.lstFile.Properties.Items.Count)
                return;
            this.lstFile.SelectedIndex = documentIndex;
        }

        private void ClearPage()
        {
            // Returns the dialog to the "no page" state: the index goes to -1, every page
            // navigation button is disabled, and the group title is reset.
            this.m_PageIndex = -1;
            this.btnPageFirst.Enabled = this.btnPagePrevious.Enabled = this.btnPageNext.Enabled = this.btnPageLast.Enabled = this.btnPageGoTo.Enabled = false;
            this.grpPage.Text = "Page";
            this.imgPage.ClearPage();
            // Clears every result box together, so no result from the previous page stays visible.
            this.txtResultDominantLanguage.Text = this.txtValue.Text = this.txtResultOcr.Text = this.txtResultConfidence.Text = this.txtResultFontSizeLow.Text = this.txtResultFontSizeHigh.Text = string.Empty;
            // txtValue's Tag is given a new, empty Block rather than null.
            this.txtValue.Tag = new Block();
        }

    }
}
