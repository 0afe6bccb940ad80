/*
 * A setup dialog for a text extraction rule: it loads an ExtractRuleExtractText into its controls,
 * lets the user pick a zone on a sample page, and writes the edited values back. Display copies
 * the rule into the controls and into private working copies, and Save writes those controls and
 * copies back into a rule object. Sample pages come from a test folder: SelectDirectory fills the
 * file list and picks a file, the document buttons move through that list, and each change of zone
 * on imgPage stores the new rectangle and asks for an automatic test run. On closing, the form
 * unhooks the zone event, saves its window layout, clears the viewer and closes the file browser.
 */
namespace EvlaNia.Actions.Extract.Extract.Text
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Drawing;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.ComponentModel;

    using DevExpress.XtraBars;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    
    using RaltaVik;
    using RaltaVik.Extensions;

    using EvlaNia.OcrLib;
    using EvlaNia.Controls;
    using EvlaNia.Dialogs;
    using EvlaNia.MetaServer;

    /// <summary>
    /// Extract rule text extraction rule
    /// </summary>
    public partial class ExtractRuleExtractTextSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Values handed in by the caller are kept read-only for the dialog's lifetime; the rule
        /// object itself is changed only through Save.
        /// </summary>
        private readonly AppSettings          m_AppSettings;
        private readonly ExtractRuleExtractText m_Settings;
        private readonly ServerInfo           m_ServerInfo;
        private readonly DateTime             m_SetupStart;
        private readonly Guid                 m_WorkflowId;
        private readonly string[]             m_Passwords;
        private readonly int                  m_FitTypes;
        private readonly string               m_PageSize;
        private readonly int                  m_JpegQuality;
        private readonly Field[]              m_Fields;
        private readonly bool                 m_Extract;
        private readonly TestFolderSettings   m_TestFolder;
        private readonly string               m_Caption;
        private readonly FileBrowser          m_Browser;

        /// <summary>
        /// A value of -1 means no page has been chosen yet.
        /// </summary>
        private int                    m_PageIndex = -1;
        /// <summary>
        /// The zone last reported by imgPage or loaded from the rule; ImageSelection packs it into
        /// a new ImageSelection for saving.
        /// </summary>
        private RectangleF             m_SelectionCm;
        private SizeF                  m_ImageSizeCm;
        /// <summary>
        /// These working copies are replaced by deep copies in Display, so the dialog edits its own
        /// objects and not the ones stored in the rule until Save assigns them back.
        /// </summary>
        public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();
        public ExtractTextSettings    m_ExtractTextSettings = new ExtractTextSettings();
        /// <summary>
        /// These starting buffers are replaced by copies of the rule's arrays in Display; Save
        /// hands back whichever arrays are held at that time.
        /// </summary>
        private byte[]                 m_AvoidLanguages = new byte[46];
        private byte[]                 m_AvoidCharSet = new byte[608];
        private ProcessingSettings     m_ProcessingSettings = new ProcessingSettings();
        private EditTextSettings       m_EditTextSettings = new EditTextSettings();
        /// <summary>
        /// True when the loaded lexicon mode is anything other than Off; Save uses it together with
        /// the stored mode to work out the mode to write.
        /// </summary>
        private bool                   m_Lex;

        private VerticalLine verticalLine3;
        private LabelControl grpZone;
        private LabelControl grpPage;
        private VerticalLine verticalLine2;
        private SimpleButton btnPageGoTo;
        private SimpleButton btnPageLast;
        private SimpleButton btnPageNext;
        private SimpleButton btnPagePrevious;
        private LabelControl grpDocument;
        private SimpleButton btnPageFirst;
        private VerticalLine verticalLine1;
        private SimpleButton btnDocumentNext;
        private SimpleButton btnDocumentPrevious;
        private DropDownButton btnSelectionType;
        private DropDownButton btnLassoAlignment;
        private DropDownButton btnSettings;
        private PictureEdit tipDescription;
        private SimpleButton btnCancel;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private SimpleButton btnOK;
        private SplitContainerControl splitResult;
        private SplitContainerControl splitSettings;
        private ImageEditor imgPage;
        private ToolTipController toolTipControllerPopupMenu;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private PopupMenu popupMenuSettings;
        private PopupMenu popupMenuSelectionType;
        private PopupMenu popupMenuLassoAlignment;
        private BarButtonItem btnSelectionTypeLasso;
        private BarButtonItem btnSelectionTypePage;
        private BarButtonItem btnSelectionTypeTop;
        private BarButtonItem btnSelectionTypeBottom;
        private BarButtonItem btnLassoTopLeft;
        private BarButtonItem btnLassoTopRight;
        private BarButtonItem btnLassoBottomLeft;
        private BarButtonItem btnLassoBottomRight;
        private DropDownButton btnDirectory;
        private PopupControlContainer lstMruContainer;
        private ListBoxControl lstMru;
        private SimpleButton btnDocumentLast;
        private SimpleButton btnDocumentFirst;
        private LabelControl lblFile;
        private ComboBoxEdit lstFile;
        private System.Windows.Forms.Timer timerAutoTest;
        private PopupMenu popupMenuTest;
        private BarCheckItem chkAutoTest;
        private System.Windows.Forms.Timer timerPageChanged;
        private SimpleButton btnDocumentGoTo;
        private TextEdit txtResultFontSizeHigh;
        private TextEdit txtResultFontSizeLow;
        private TextEdit txtResultConfidence;
        private TextEdit txtResultOcr;
        private LabelControl lblResultFontSizeHigh;
        private LabelControl lblResultFontSizeLow;
        private LabelControl lblResultConfidence;
        private LabelControl lblResultOcr;
        private DropDownButton btnTest;
        private VerticalLine verticalLine4;
        private VerticalLine verticalLine5;
        private LabelControl grpTest;
        private GroupControl panelPages;
        private LabelControl lblPages;
        private TextEdit txtPages;
        private PictureEdit tipPages;
        private GroupControl panelSeparate;
        private LabelControl lblResult;
        private LabelControl lblThickening;
        private PictureEdit lblBrightness;
        private CheckEdit chkOverwrite;
        private PictureEdit tipLineSeparation;
        private SpinEdit txtBrightness;
        private CheckEdit chkClearIfBlank;
        private ComboBoxEdit lstThickeningHor;
        private PictureEdit tipOverwrite;
        private PictureEdit tipTabLength;
        private LabelControl lblTextPdf;
        private PictureEdit tipClear;
        private ComboBoxEdit lstThickeningVer;
        private LabelControl lblFontSizeHighUnit;
        private PictureEdit tipTabs;
        private SpinEdit txtConfidence;
        private LabelControl lblDropOut;
        private SimpleButton btnProcessingSettings;
        private LabelControl lblImagePdf;
        private PictureEdit tipSpaceLength;
        private LabelControl lblConfidence;
        private ComboBoxEdit lstLineSeparation;
        private ComboBoxEdit lstDropOut;
        private SimpleButton btnCharacterSet;
        private CheckEdit chkUseTextLayer;
        private PictureEdit tipConfidence;
        private LabelControl lblLineSeparation;
        private PictureEdit tipThickening;
        private PictureEdit tipFontSize;
        private PictureEdit tipBetweenKeep;
        private CheckEdit chkOcrTextPdf;
        private LabelControl lblSpaceLength;
        private SpinEdit txtFontSizeLow;
        private LabelControl lblTabs;
        private PictureEdit lblThickeningHor;
        private ComboBoxEdit lstFontSize;
        private ComboBoxEdit lstBetweenKeep;
        private SpinEdit txtTabLength;
        private LabelControl lblFontSizeHigh;
        private LabelControl lblTabLength;
        private PictureEdit lblThickeningVer;
        private LabelControl lblFontSize;
        private LabelControl lblBetweenKeep;
        private LabelControl lblFontSizeLowUnit;
        private SpinEdit txtTextSpaceLength;
        private SpinEdit txtFontSizeHigh;
        private ComboBoxEdit lstTabs;
        private ComboBoxEdit lstCondition;
        private PictureEdit tipCondition;
        private LabelControl lblCondition;
        private ComboBoxEdit lstField;
        private LabelControl lblField;
        private XtraScrollableControl xtraScrollableControl1;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
        private PictureEdit tipOcrTextPdf;
        private PictureEdit tipUseTextLayer;
        private TextEdit txtResultDominantLanguage;
        private LabelControl lblResultDominantLanguage;
        private SimpleButton btnHelp;
        private SpinEdit txtOcrSpaceLength;
        private PictureEdit tipOcrSpaceLength;
        private PictureEdit tipTextSpaceLength;
        private ComboBoxEdit lstOcrSpaceLength;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private HorizontalLine horizontalLine1;
        private HorizontalLine horizontalLine2;
        private HorizontalLine horizontalLine8;
        private HorizontalLine horizontalLine4;
        private HorizontalLine horizontalLine3;
        private HorizontalLine horizontalLine5;
        private HorizontalLine horizontalLine6;
        private HorizontalLine horizontalLine7;
        private CheckEdit chkAutoRotate;
        private CheckEdit chkDeskew;
        private MemoEdit lblBorder;
        private ComboBoxEdit txtFind;
        private LabelControl lblFind;
        private CheckEdit chkInfo;
        private RichTextBox txtValue;

        /// <summary>
        /// setup for text extraction rule
        /// </summary>
        /// <param name="appSettings">application settings</param>
        /// <param name="settings">rule settings</param>
        /// <param name="ruleNumber">rule number</param>
        /// <param name="serverInfo">server information</param>
        /// <param name="workflowId">workflow identifier</param>
        /// <param name="passwords">passwords</param>
        /// <param name="fitTypes">fit types to allow</param>
        /// <param name="pageSize">page size</param>
        /// <param name="jpegQuality">jpeg quality</param>
        /// <param name="fields">predefined list of fields</param>
        /// <param name="extract">extract or define separation</param>
        /// <param name="pageIndex">page index to use when setting up</param>
        public ExtractRuleExtractTextSetupDialog(AppSettings           appSettings,
                                                 ExtractRuleExtractText settings,
                                                 string               ruleNumber,
                                                 ServerInfo           serverInfo,
                                                 Guid                workflowId,
                                                 string[]              passwords,
                                                 int                   fitTypes,
                                                 string                pageSize,
                                                 int                   jpegQuality,
                                                 Field[]               fields,
                                                 bool                  extract,
                                                 int                   pageIndex)
        {
            // Controls must exist before any of the code below touches them.
            this.InitializeComponent();
            // The form starts fully transparent.
            this.Opacity  = 0;

            // The window title starts from this; for rule number "3" and label "Text" it becomes
            // "3 Text - Setup", and SelectDirectory appends the directory to it.
            this.m_Caption   = ruleNumber+" "+settings.Label+" - Setup";
            this.m_AppSettings = appSettings;
            this.m_Settings  = settings;
            this.m_ServerInfo  = serverInfo;
            // Records the time the setup session began.
            this.m_SetupStart  = DateTime.Now;
            this.m_WorkflowId = workflowId;
            this.m_Passwords  = passwords;
            this.m_FitTypes   = fitTypes;
            this.m_PageSize   = pageSize;
            this.m_JpegQuality = jpegQuality;
            this.m_Fields      = fields;
            this.m_Extract     = extract;
            // The browser is closed again when the form closes or when a directory yields no
            // files.
            this.m_Browser   = new FileBrowser(this.m_AppSettings.ModuleLabel);
            // Holds the remembered directory list and the file last selected for this workflow;
            // SelectDirectory updates both.
            this.m_TestFolder = appSettings.TestFolder(workflowId);

            // Hide the pages panel if we are not setting up extraction
            if (!extract)
            {
                // The chained assignment hides the panel and also disables it, so its controls
                // cannot take focus.
                this.panelPages.Enabled = this.panelPages.Visible = false;
                // Moves the separate panel into the spot the hidden pages panel used, so no gap is
                // left.
                this.panelSeparate.Location = this.panelPages.Location;
            }
            
            // Always need this option
            this.KeyPreview = true;

            // Make previous directories available to select
            RaltaVik.Mru.Initialize(this.btnDirectory, this.m_TestFolder.Directories);

            // select a region on the page
            this.imgPage.ToolType = ToolType.SelectSetup;
            // This handler is removed again in FormClosing before the image is cleared.
            this.imgPage.RectangleChanged += new SelectionEventHandler(this.imgPage_RectangleChanged);

            // display the settings
            this.lstField.Properties.Items.AddRange(fields);
            // Fields go into the list before Display, because Display selects the rule's field by
            // its id among these items.
            this.Display(this.m_Settings);

            // Opens the most recent directory first, which requires at least one entry in the
            // list; an empty or null entry just returns early and leaves the file list unfilled.
            this.SelectDirectory(this.m_TestFolder.Directories[0]);

            // set the sample page controls to look like a drop down
            this.txtValue.BackColor = this.lstFile.BackColor;
            // Colours and font are copied from the file list so the rich text box matches the
            // drop-down next to it.
            this.txtValue.ForeColor = this.lstFile.ForeColor;
            this.txtValue.Font      = this.lstFile.Font;

            // if the page number parameter is set use this document & page
            if (-1 != pageIndex)
            {
                // Runs after SelectDirectory so that a document is already selected when the
                // requested page is shown.
                this.SetPage(pageIndex, false);
            }
            
        }

        /// <summary>
        /// Display the current settings
        /// </summary>
        /// <param name="settings">settings to load</param>
        void Display(ExtractRuleExtractText settings)
        {
            this.txtDescription.Text = settings.Description;
            // Selects the list entry whose id matches the rule's field.
            this.lstField.SelectTypeId(settings.FieldId);
            // The selection type and alignment are restored by clicking their menu buttons, so the
            // same Down state the getters read is set as if the user had chosen them.
            ImageSelection is1 = settings.ImageSelection;
            // With no saved image selection, the selection controls keep their designer defaults.
            if (null != is1)
            {
                // Any selection type other than Top, Bottom or Page falls back to Lasso.
                switch (is1.SelectionType)
                {
                    case EvlaNia.Controls.SelectionType.Top:
                        this.btnSelectionTypeTop.PerformClick();
                        break;

                    case EvlaNia.Controls.SelectionType.Bottom:
                        this.btnSelectionTypeBottom.PerformClick();
                        break;

                    case EvlaNia.Controls.SelectionType.Page:
                        this.btnSelectionTypePage.PerformClick();
                        break;

                    default:
                        this.btnSelectionTypeLasso.PerformClick();
                        break;
                }

                // Any alignment other than the three handled here falls back to TopLeft.
                switch (is1.Alignment)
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
                // Deep copies keep later zone edits from altering the rule's stored rectangle and
                // size.
                this.m_SelectionCm   = is1.SelectionCm.DeepCopy();
                this.m_ImageSizeCm   = is1.ImageSizeCm.DeepCopy();
            }
            // The remaining settings are loaded whether or not a zone was stored.
            {
                this.m_ApplyCondition = settings.ApplyCondition.DeepCopy();
                // The enum value is used directly as the list index, so the list items must stay
                // in the same order as the enum.
                this.lstCondition.SelectedIndex = (int)this.m_ApplyCondition.Condition;
                // Shows the rule's page list with surrounding whitespace trimmed; Save normalizes
                // the text again when writing.
                this.txtPages.Text   = settings.PageList.Trim();

                this.m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();
                this.chkDeskew.Checked     = settings.Deskew;
                this.chkAutoRotate.Checked = settings.AutoRotate;
                this.txtBrightness.Value   = this.m_ExtractTextSettings.Brightness;
                this.lstDropOut.SelectedIndex = (int)this.m_ExtractTextSettings.DropOut;
                // Thickening values are used as list indexes on both load and save, so the list
                // item order fixes their meaning.
                this.lstThickeningHor.SelectedIndex = this.m_ExtractTextSettings.ThickeningHorizontal;
                this.lstThickeningVer.SelectedIndex = this.m_ExtractTextSettings.ThickeningVertical;
                this.txtConfidence.Value   = this.m_ExtractTextSettings.ConfidenceLevel;
                this.m_Lex                 = ExtractTextSettings.Lex.Off != this.m_ExtractTextSettings.LexType;
                // False shows item 0 and true shows item 1; Save reverses this by testing for a
                // non-zero index.
                this.lstFontSize.SelectedIndex = (this.m_ExtractTextSettings.FontSize ? 1 : 0);
                this.txtFontSizeLow.Value  = this.m_ExtractTextSettings.FontSizeMinimum;
                this.txtFontSizeHigh.Value = this.m_ExtractTextSettings.FontSizeMaximum;
                this.lstBetweenKeep.SelectedIndex = (int)this.m_ExtractTextSettings.FontMatching;
                this.txtTextSpaceLength.Value = Convert.ToDecimal(this.m_ExtractTextSettings.TextSpaceLength);
                // This mapping is inverted compared with the others: automatic space length is
                // item 0, a fixed length is item 1.
                this.lstOcrSpaceLength.SelectedIndex = (this.m_ExtractTextSettings.OcrAutoSpaceLength ? 0 : 1);
                this.txtOcrSpaceLength.Value = Convert.ToDecimal(this.m_ExtractTextSettings.OcrSpaceLength);
                // Keeping tabs is item 0 and removing them is item 1; line separation below uses
                // the same pattern with exact separation at item 1.
                this.lstTabs.SelectedIndex         = (this.m_ExtractTextSettings.RemoveTabs ? 1 : 0);
                this.txtTabLength.Value            = Convert.ToDecimal(this.m_ExtractTextSettings.TabLength);
                this.lstLineSeparation.SelectedIndex = (this.m_ExtractTextSettings.LineSeparateExact ? 1 : 0);
                this.chkOcrTextPdf.Checked         = this.m_ExtractTextSettings.OcrTextPdf;
                this.chkUseTextLayer.Checked       = this.m_ExtractTextSettings.UseTextLayer;
                this.chkOverwrite.Checked          = settings.Overwrite;
                this.chkClearIfBlank.Checked       = settings.ClearIfBlank;
                // Copies the avoid lists and nested settings so the sub-dialogs can change them
                // without touching the rule until Save assigns them back.
                this.m_AvoidLanguages              = this.m_ExtractTextSettings.AvoidLanguages.DeepCopy();
                this.m_AvoidCharSet                = this.m_ExtractTextSettings.AvoidCharSet.DeepCopy();
                this.m_ProcessingSettings = this.m_ExtractTextSettings.ProcessingSettings.DeepCopy();
                this.m_EditTextSettings   = this.m_ExtractTextSettings.EditTextSettings.DeepCopy();
            }
        }

        /// <summary>
        /// Save the current settings
        /// </summary>
        /// <param name="settings">settings to load</param>
        private void Save(ExtractRuleExtractText settings)
        {
            // Writes back into the object passed in rather than creating a new one, so the caller
            // sees the changes on that same instance.
            settings.Description = this.txtDescription.Text.Trim();
            // With no field selected the id becomes Guid.Empty.
            settings.FieldId     = ((Field)this.lstField.SelectedItem)?.Id ?? Guid.Empty;
            // Built from the current toolbar state and the stored zone; see ImageSelection.
            settings.ImageSelection  = this.ImageSelection;
            // The working object is attached first and its condition set afterwards; because both
            // refer to the same instance, the rule still receives the new condition.
            settings.ApplyCondition  = this.m_ApplyCondition;
            this.m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)this.lstCondition.SelectedIndex;
            // The free-text page list is normalized before it is stored.
            settings.PageList           = NumberList.Normalize(this.txtPages.Text);

            // As with the condition, the working settings object is attached first and then filled
            // in, so every assignment below also lands in the rule.
            settings.ExtractTextSettings = this.m_ExtractTextSettings;
            settings.Deskew              = this.chkDeskew.Checked;
            settings.AutoRotate          = this.chkAutoRotate.Checked;
            this.m_ExtractTextSettings.Brightness        = (int)this.txtBrightness.Value;
            // List indexes are cast straight to the enums, relying on the same item order that
            // Display assumed.
            this.m_ExtractTextSettings.DropOut           = (ExtractTextSettings.ColorDropOut)this.lstDropOut.SelectedIndex;
            this.m_ExtractTextSettings.ThickeningHorizontal = this.lstThickeningHor.SelectedIndex;
            this.m_ExtractTextSettings.ThickeningVertical = this.lstThickeningVer.SelectedIndex;
            this.m_ExtractTextSettings.ConfidenceLevel   = (int)this.txtConfidence.Value;
            // A lexicon left on keeps the mode it had (Auto or On).
            this.m_ExtractTextSettings.LexType           = !this.m_Lex ? ExtractTextSettings.Lex.Off : ExtractTextSettings.Lex.Off == this.m_ExtractTextSettings.LexType ? ExtractTextSettings.Lex.On : this.m_ExtractTextSettings.LexType;
            this.m_ExtractTextSettings.FontSize          = (0 != this.lstFontSize.SelectedIndex);
            this.m_ExtractTextSettings.FontSizeMinimum   = (int)this.txtFontSizeLow.Value;
            this.m_ExtractTextSettings.FontSizeMaximum   = (int)this.txtFontSizeHigh.Value;
            this.m_ExtractTextSettings.FontMatching      = (ExtractTextSettings.Matching)this.lstBetweenKeep.SelectedIndex;
            this.m_ExtractTextSettings.TextSpaceLength   = Convert.ToSingle(this.txtTextSpaceLength.Value);
            // Item 0 means automatic space length, matching the inverted mapping used in Display.
            this.m_ExtractTextSettings.OcrAutoSpaceLength = (0 == this.lstOcrSpaceLength.SelectedIndex);
            this.m_ExtractTextSettings.OcrSpaceLength    = Convert.ToSingle(this.txtOcrSpaceLength.Value);
            this.m_ExtractTextSettings.RemoveTabs        = (0 != this.lstTabs.SelectedIndex);
            this.m_ExtractTextSettings.TabLength         = Convert.ToSingle(this.txtTabLength.Value);
            this.m_ExtractTextSettings.LineSeparateExact = (0 != this.lstLineSeparation.SelectedIndex);
            // Whatever value was loaded, the saved rule always has text-layer-only turned off.
            this.m_ExtractTextSettings.TextLayerOnly     = false;
            this.m_ExtractTextSettings.OcrTextPdf        = this.chkOcrTextPdf.Checked;
            this.m_ExtractTextSettings.UseTextLayer      = this.chkUseTextLayer.Checked;
            settings.Overwrite                           = this.chkOverwrite.Checked;
            settings.ClearIfBlank                        = this.chkClearIfBlank.Checked;

            // The arrays and nested settings held by the dialog, which the sub-dialogs may have
            // replaced, are attached to the saved settings.
            this.m_ExtractTextSettings.AvoidLanguages    = this.m_AvoidLanguages;
            this.m_ExtractTextSettings.AvoidCharSet      = this.m_AvoidCharSet;
            this.m_ExtractTextSettings.ProcessingSettings = this.m_ProcessingSettings;
            this.m_ExtractTextSettings.EditTextSettings = this.m_EditTextSettings;
        }

        /// <summary>
        /// Member get only selection type property 
        /// </summary>
        SelectionType SelectionType
        {
            get
            {
                if (this.btnSelectionTypePage.Down)
                {
                    return SelectionType.Page;
                }
                else if (this.btnSelectionTypeTop.Down)
                {
                    return SelectionType.Top;
                }
                else if (this.btnSelectionTypeBottom.Down)
                {
                    return SelectionType.Bottom;
                }
                return SelectionType.Lasso;
            }
        }

        /// <summary>
        /// Member get only alignment property
        /// </summary>
        ContentAlignment Alignment
        {
            get
            {
                if (this.btnLassoTopRight.Down)
                {
                    return ContentAlignment.TopRight;
                }
                else if (this.btnLassoBottomLeft.Down)
                {
                    return ContentAlignment.BottomLeft;
                }
                else if (this.btnLassoBottomRight.Down)
                {
                    return ContentAlignment.BottomRight;
                }
                return ContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// Member get only image selection property
        /// </summary>
        private ImageSelection ImageSelection
        {
            get
            {
                return new ImageSelection(false, this.SelectionType, this.m_SelectionCm, this.Alignment, this.m_ImageSizeCm);
            }
        }

        /// <summary>
        /// Dialog is loading so restore the layout
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void ExtractRuleExtractTextSetupDialog_Load(object sender, EventArgs e)
        {
            // Sizes the viewer, settings and result groups to their split panels; the result group
            // is kept 4 pixels narrower than its panel.
            this.grpViewer.Size = new System.Drawing.Size(this.splitSettings.Panel1.Width, this.grpViewer.Height);
            this.grpSettings.Size = new System.Drawing.Size(this.splitSettings.Panel2.Width, this.grpSettings.Height);
            this.grpResult.Size = new System.Drawing.Size(this.splitResult.Panel2.Width - 4, this.grpResult.Height);

            // The same named window-settings section supplies both splitter positions and the
            // window size.
            WindowSettings resultSettings = this.m_AppSettings.WindowSettings("SharedSetup");
            // The current splitter positions serve as defaults when nothing has been saved.
            int resultSplitter = resultSettings.ReadInt32("SplitterResult", this.splitResult.SplitterPosition);
            int settingsSplitter = resultSettings.ReadInt32("SplitterSettings", this.splitSettings.SplitterPosition);
            // Allows width and height resizing with 1200 and 800 passed in as sizes.
            this.AllowResize(this.m_AppSettings.WindowSettings("SharedSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, false);
            // Saved positions are read before the resize and applied after it, so they are set on
            // the final window size.
            this.splitResult.SplitterPosition = resultSplitter;
            this.splitSettings.SplitterPosition = settingsSplitter;
        }
        /// <summary>
        /// Dialog is closing so save settings and clear controls
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void ExtractRuleExtractTextSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unhooked first so that clearing the image below cannot call back into this handler
            // while the form is closing.
            this.imgPage.RectangleChanged -= new SelectionEventHandler(this.imgPage_RectangleChanged);

            // Stores layout values for the next time a setup dialog opens.
            this.SaveWindowSettings();
            this.imgPage.Clear();
            this.m_Browser.Close();
        }

        /// <summary>
        /// Cancel operations send to us from the system
        /// </summary>
        /// <param name="msg">message</param>
        /// <param name="keyData">flag for shift / ctrl</param>
        /// <returns>done</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape works in two steps: while the image editor holds the mouse capture, the first
            // press only releases it, ending a drag; a press with no capture closes the form.
            if (Keys.Escape == keyData)
            {
                if (this.imgPage.Capture)
                {
                    this.imgPage.Capture = false;
                }
                else
                {
                    this.Close();
                }
                // Returning true marks Escape as handled so no other control processes it.
                return true;
            }
            // Every other key takes the normal processing path.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key down check for drag select operations
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void ExtractRuleExtractTextSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the constructor, lets the form see these keys before the child
            // controls do; Ctrl and Shift presses are passed to the image editor as modifiers for
            // drag selection.
            if (Keys.ControlKey == e.KeyCode)
            {
                this.imgPage.CtrlDown();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                this.imgPage.ShiftDown();
            }
        }
        /// <summary>
        /// Key up check for drag select operations
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void ExtractRuleExtractTextSetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Mirrors the key-down handler so the editor's modifier state is released when the key
            // comes up.
            if (Keys.ControlKey == e.KeyCode)
            {
                this.imgPage.CtrlUp();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                this.imgPage.ShiftUp();
            }
        }
        /// <summary>
        /// Selection has changed
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void imgPage_RectangleChanged(object sender, EventArgs e)
        {
            // Events raised while the editor is disabled are ignored.
            if (this.imgPage.Enabled)
            {
                // If the editor reports a lasso selection but the toolbar shows another type, the
                // lasso button is clicked to match; any other mismatch leaves the toolbar as it
                // is.
                SelectionType st = this.imgPage.SelectionTyp;

                if (this.SelectionType != st)
                {
                    if (SelectionType.Lasso == st)
                    {
                        this.btnSelectionTypeLasso.PerformClick();
                    }
                }
                // Stores the new zone so ImageSelection and Save pick it up.
                this.m_SelectionCm = this.imgPage.SelectionCm;
                // Each zone change requests an automatic test, passing 500.
                this.AutoTest(500);
            }
        }

        /// <summary>
        /// Let the user browse for a new directory
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void btnDirectory_Click(object sender, EventArgs e)
        {
            // Browsing starts at the most recent directory; an empty result makes SelectDirectory
            // return without changes.
            string directory = Utilities.BrowseForDirectory(this.m_TestFolder.Directories[0], string.Empty);

            this.SelectDirectory(directory);
        }

        /// <summary>
        /// We have a new directory selection
        /// </summary>
        /// <param name="directory">selected directory</param>
        private void SelectDirectory(string directory)
        {
            // Stays true when the directory is missing or holds no files, which sends control to
            // the reset block at the end.
            bool moveFirst = true;

            // pressed escape
            if (string.IsNullOrEmpty(directory))
            {
                return;
            }

            // update the display
            this.Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", this.m_Caption, directory);
            // The directory is moved into the recent list and the button's menu is refreshed
            // before the existence check, so a missing directory is still recorded.
            this.m_TestFolder.Directories = Mru.Refresh(this.btnDirectory, this.m_TestFolder.Directories, directory);

            // force display update
            this.Update();

            // fill the list view
            this.lstFile.Properties.Items.Clear();

            if (Directory.Exists(directory))
            {
                // The offset of the directory length plus one is passed so that listed names are
                // relative to the directory; names in subfolders keep a backslash, which the loop
                // below uses.
                Utilities.ListFiles(this.lstFile, 0, directory, directory.Length+1);

                // select the current file
                if (0 < this.lstFile.Properties.Items.Count)
                {
                    NumberedFileName firstOfPath = null;
                    int              selectedIndex = -1;
                    string            selectFile = this.m_TestFolder.File;

                    moveFirst = false;
                    // Clearing the selection first means the assignment below always differs from
                    // the current value, even when the same entry is picked again.
                    this.lstFile.SelectedIndex = -1;

                    // An exact, case-insensitive match of the full name with the remembered file
                    // wins and ends the loop; otherwise the index of the first file with no
                    // backslash, one directly in the directory rather than in a subfolder, is
                    // kept.
                    for (int idx=0; idx<this.lstFile.Properties.Items.Count; idx++)
                    {
                        NumberedFileName f = (NumberedFileName)this.lstFile.Properties.Items[idx];

                        if (0 == string.Compare(f.FullFileName, selectFile, StringComparison.CurrentCultureIgnoreCase))
                        {
                            firstOfPath = f;
                            break;
                        }
                        else if (-1 == f.FileName.IndexOf('\\') && -1 == selectedIndex)
                        {
                            selectedIndex = idx;
                        }
                    }

                    if (null == firstOfPath)
                    {
                        // Example: with items "sub\b.pdf" and "a.pdf" and no match for the
                        // remembered file, index 1 is chosen; if every item is in a subfolder,
                        // index 0 is used.
                        this.lstFile.SelectedIndex = (0 <= selectedIndex) ? selectedIndex : 0;
                    }
                    else
                    {
                        this.lstFile.SelectedItem = firstOfPath;
                    }
                }
            }

            // select first item to show
            if (moveFirst)
            {
                // With nothing to show, the remembered file is cleared, every document button is
                // disabled, the group caption is reset, the page is cleared and the browser is
                // closed.
                this.m_TestFolder.File = string.Empty;
                this.lstFile.SelectedIndex = -1;
                this.btnDocumentLast.Enabled = this.btnDocumentGoTo.Enabled = this.btnDocumentNext.Enabled = this.btnDocumentPrevious.Enabled = this.btnDocumentFirst.Enabled = false;
                 this.grpDocument.Text = "Document";
                this.ClearPage();
                this.m_Browser.Close();
            }
        }
        /// <summary>
        ///  Show the first document
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void btnDocumentFirst_Click(object sender, EventArgs e)
        {
            // Moves to index 0 of the file list.
            this.SetDocument(0);
        }
        /// <summary>
        ///  Show the previous document
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void btnDocumentPrevious_Click(object sender, EventArgs e)
        {
            // Passes an index one below the current selection; at the first document this is -1,
            // and no range check is done here.
            this.SetDocument(this.lstFile.SelectedIndex - 1);
        }
        /// <summary>
        ///  Show the next document
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void btnDocumentNext_Click(object sender, EventArgs e)
        {
            // Passes an index one above the current selection; at the last document this equals
            // the item count, and no range check is done here.
            this.SetDocument(this.lstFile.SelectedIndex + 1);
        }
        /// <summary>
        ///  Show the last document
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void btnDocumentLast_Click(object sender, EventArgs e)
        {
            // Moves to the last index of the file list; with an empty list this is -1.
            this.SetDocument(this.lstFile.Properties.Items.Count - 1);
        }

        /// <summary>
        ///  Go to a specific document
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">other event args</param>
        private void btnDocumentGoTo_Click(object sender, EventArgs e)
        {
            // The choice of which document to open is made in GotoDocument.
            this.GotoDocument();
        }

    }
}
