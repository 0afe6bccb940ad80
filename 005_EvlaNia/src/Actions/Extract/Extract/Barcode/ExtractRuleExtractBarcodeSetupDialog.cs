/*
 * Lets a user edit one barcode extraction rule: the constructor stores the workflow context, fills
 * the field list and calls Display to copy the rule into the controls, and Save later writes the
 * controls back into a rule object. The zone's selection mode and corner alignment are held as the
 * Down state of bar buttons, and the private properties turn that state, plus the stored
 * centimetre rectangle and page size, into an ImageSelection. Values with no control on this form
 * live in a deep copy of the reader settings and pass through Save unchanged. Load restores
 * splitter positions from the "SharedSetup" window settings, and FormClosing detaches the image
 * handler, closes both browsers and deletes the temporary directory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    public partial class ExtractRuleExtractBarcodeSetupDialog : XtraForm
    {
        /// <summary>
        /// Supplies the module label, the workflow's test folder and the "SharedSetup" window
        /// settings used by the constructor and Load.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The rule passed in, read once by Display in the constructor; Save writes into whatever
        /// object it is given.
        /// </summary>
        private readonly ExtractRuleExtractBarcode m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Records the moment the dialog was constructed.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Guid m_WorkflowId;
        private readonly string[] m_Passwords;
        private readonly int m_FitTypes;
        private readonly string m_PageSize;
        private readonly int m_JpegQuality;
        /// <summary>
        /// The same array is added to lstField, so the field combo holds Field objects and Save can
        /// cast the selected item back.
        /// </summary>
        private readonly Field[] m_Fields;
        /// <summary>
        /// When false, the constructor hides and disables the page-list panel and moves the
        /// separate panel into its place.
        /// </summary>
        private readonly bool m_Extract;
        /// <summary>
        /// Test folder for this workflow; the constructor reads Directories[0], so the list must
        /// hold at least one entry.
        /// </summary>
        private readonly TestFolderSettings m_TestFolder;

        /// <summary>
        /// Built as ruleNumber, a space, the rule label and " - Setup", e.g. "4 " followed by the
        /// label and " - Setup".
        /// </summary>
        private readonly string m_Caption;
        /// <summary>
        /// Both browsers are created with the module label and closed in FormClosing.
        /// </summary>
        private readonly FileBrowser m_Browser;
        private readonly FileBrowser m_TestBrowser;

        /// <summary>
        /// Zone rectangle in centimetres, loaded from the stored selection and passed by value into
        /// ImageSelection.
        /// </summary>
        private RectangleF m_SelectionCm;
        /// <summary>
        /// Page size in centimetres that goes with m_SelectionCm in the stored selection.
        /// </summary>
        private SizeF m_ImageSizeCm;
        /// <summary>
        /// -1 means no page is shown; the constructor calls SetPage only when given another index.
        /// </summary>
        private int m_PageIndex = -1;
        /// <summary>
        /// Deep copy of the rule's reader settings taken by Display; Save copies its advanced
        /// values back, so this must be set before Save runs.
        /// </summary>
        private SoftekSettings m_AdvancedSettings;
        /// <summary>
        /// A "BC" subfolder under the module temp directory, removed with its contents when the
        /// form closes.
        /// </summary>
        private readonly string m_TempDirectory;
        /// <summary>
        /// Replaced by a deep copy in Display; Save hands this same object to the rule and then
        /// sets its Condition.
        /// </summary>
        public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();

        #region Designer Fields
        private IContainer components;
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
        private CheckEdit chkOverwrite;
        private CheckEdit chkClearIfBlank;
        private PictureEdit tipOverwrite;
        private PictureEdit tipClear;
        private ComboBoxEdit lstCondition;
        private PictureEdit tipCondition;
        private LabelControl lblCondition;
        private ComboBoxEdit lstField;
        private LabelControl lblField;
        private XtraScrollableControl xtraScrollableControl1;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
        private PictureEdit tipTextToImageDpi;
        private LabelControl lblDpi;
        private LabelControl lblTextToImageDpi;
        private ComboBoxEdit lstTextToImageDpi;
        private PictureEdit tipConfidence;
        private PictureEdit tipMultipleRead;
        private PictureEdit tipMaxBarcodesPerPage;
        private LabelControl lblMaxBarcodesPerPage;
        private LabelControl lblShortCode128MinLength;
        private LabelControl lblConfidence;
        private LabelControl lblMinOccurrence;
        private LabelControl lblPrefOccurrence;
        /// <summary>
        /// Item positions 0 to 17 map to fixed reader flags, and Display and Save use the same
        /// index for each flag, so reordering the items changes which barcode type a check means.
        /// </summary>
        private CheckedComboBoxEdit lstTypes;
        private SpinEdit txtMaxBarcodesPerPage;
        private SpinEdit txtMinOccurrence;
        private CheckEdit chkCode25Checksum;
        private SpinEdit txtPrefOccurrence;
        private LabelControl lblTypes;
        private CheckEdit chkMultipleRead;
        private SpinEdit txtShortCode128MinLength;
        private CheckEdit chkCode39Checksum;
        private CheckEdit chkCode39NeedStartStop;
        private PictureEdit tipSkewLineJump;
        private PictureEdit tipSkewTolerance;
        private PictureEdit tipColorThreshold;
        private PictureEdit tipColorProcessingLevel;
        private LabelControl lblColorProcessingLevel;
        private SpinEdit txtColorProcessingLevel;
        private LabelControl lblSkewLineJump;
        private SpinEdit txtSkewLineJump;
        private LabelControl lblSkewTolerance;
        private SpinEdit txtColorThreshold;
        private ComboBoxEdit lstSkewTolerance;
        private LabelControl lblColorThreshold;
        private PictureEdit tipEncoding;
        private ComboBoxEdit lstShowCodabarStartStop;
        private CheckEdit chkAllowDuplicateValues;
        private ComboBoxEdit lstEncoding;
        private LabelControl lblReportUnreadBarcodes;
        private LabelControl lblEncoding;
        private LabelControl lblShowCodabarStartStop;
        private CheckEdit chkShowCheckDigit;
        /// <summary>
        /// Read and written as a whole through CheckList and ListChecked rather than item by item.
        /// </summary>
        private CheckedComboBoxEdit lstReportUnreadBarcodes;
        private SimpleButton btnAdvancedBarcode;
        private SimpleButton btnAdvancedImage;
        private TreeList lstValues;
        private TreeListColumn colProcessedValue;
        private RepositoryItemMemoEdit txtProcessed;
        private TreeListColumn colProcessed;
        private TreeListColumn colShowProcessed;
        private RepositoryItemButtonEdit btnShowProcessed;
        private RepositoryItemPictureEdit lblNothing;
        private TreeListColumn colType;
        private SimpleButton btnHelp;
        private HorizontalLine horizontalLine2;
        private HorizontalLine horizontalLine3;
        private HorizontalLine horizontalLine4;
        private HorizontalLine horizontalLine5;
        private HorizontalLine horizontalLine6;
        private HorizontalLine horizontalLine1;
        private HorizontalLine horizontalLine7;
        private CheckEdit chkAutoRotate;
        private CheckEdit chkDeskew;
        private PictureEdit tipDeskewMode;
        private LabelControl lblDeskewMode;
        private ComboBoxEdit lstDeskewMode;
        #endregion

        #region Private Methods
        /// <summary>
        /// Copies the rule into the controls and private fields; it must run after lstField is
        /// filled, so SelectTypeId can find the field, and before Save, which reads
        /// m_AdvancedSettings.
        /// </summary>
        private void Display(ExtractRuleExtractBarcode settings)
        {
            txtDescription.Text = settings.Description;
            lstField.SelectTypeId(settings.FieldId);

            // The zone is loaded only when the settings carry an ImageSelection. Otherwise the
            // selection controls keep their designer defaults.
            if (null != settings.ImageSelection)
            {
                // Selecting by PerformClick runs each button's click handling just as a user click
                // would; an unknown type falls to Lasso, the same fallback the SelectionType
                // property uses.
                switch (settings.ImageSelection.SelectionType)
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
                // An alignment other than the three listed falls to TopLeft, matching the
                // Alignment property's fallback.
                switch (settings.ImageSelection.Alignment)
                {
                    case System.Drawing.ContentAlignment.TopRight:
                        btnLassoTopRight.PerformClick();
                        break;
                    case System.Drawing.ContentAlignment.BottomLeft:
                        btnLassoBottomLeft.PerformClick();
                        break;
                    case System.Drawing.ContentAlignment.BottomRight:
                        btnLassoBottomRight.PerformClick();
                        break;
                    default:
                        btnLassoTopLeft.PerformClick();
                        break;
                }
                // Deep copies keep later zone edits from touching the stored rule before Save.
                m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
                m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();
            }
            // The remaining settings are loaded whether or not a zone was stored.
            {
                m_ApplyCondition = settings.ApplyCondition.DeepCopy();
                // The combo index is the enum's integer value and Save casts it back, so the item
                // order must follow the enum order.
                lstCondition.SelectedIndex = (int)m_ApplyCondition.Condition;
                // PageList must not be null here, since Trim on a null string throws
                // NullReferenceException.
                txtPages.Text = settings.PageList.Trim();

                // Each reader flag becomes the check state of the item at its fixed index.
                lstTypes.CheckListItem(0, settings.ReaderSettings.ReadCodabar);
                lstTypes.CheckListItem(1, settings.ReaderSettings.ReadCode25);
                lstTypes.CheckListItem(2, settings.ReaderSettings.ReadCode25ni);
                lstTypes.CheckListItem(3, settings.ReaderSettings.ReadCode39);
                lstTypes.CheckListItem(4, settings.ReaderSettings.ExtendedCode39);
                lstTypes.CheckListItem(5, settings.ReaderSettings.ReadCode93);
                lstTypes.CheckListItem(6, settings.ReaderSettings.ReadCode128);
                lstTypes.CheckListItem(7, settings.ReaderSettings.ReadShortCode128);
                lstTypes.CheckListItem(8, settings.ReaderSettings.ReadDatabar);
                lstTypes.CheckListItem(9, settings.ReaderSettings.ReadDataMatrix);
                lstTypes.CheckListItem(10, settings.ReaderSettings.ReadEAN8);
                lstTypes.CheckListItem(11, settings.ReaderSettings.ReadEAN13);
                lstTypes.CheckListItem(12, settings.ReaderSettings.ReadMicroPDF417);
                lstTypes.CheckListItem(13, settings.ReaderSettings.ReadPDF417);
                lstTypes.CheckListItem(14, settings.ReaderSettings.ReadQRCode);
                lstTypes.CheckListItem(15, settings.ReaderSettings.ReadUPCA);
                lstTypes.CheckListItem(16, settings.ReaderSettings.ReadUPCE);
                lstTypes.CheckListItem(17, settings.ReaderSettings.ReadPatchCodes);
                chkAllowDuplicateValues.Checked = settings.ReaderSettings.AllowDuplicateValues;
                chkCode25Checksum.Checked = settings.ReaderSettings.Code25Checksum;
                chkCode39Checksum.Checked = settings.ReaderSettings.Code39Checksum;
                chkCode39NeedStartStop.Checked = settings.ReaderSettings.Code39NeedStartStop;
                txtColorProcessingLevel.Value = settings.ReaderSettings.ColorProcessingLevel;
                chkDeskew.Checked = settings.Deskew;
                chkAutoRotate.Checked = settings.AutoRotate;
              
                // Dpi is shown as combo text; Save parses it with Convert.ToInt32, so text that is
                // not a whole number throws FormatException there.
                lstTextToImageDpi.Text = Convert.ToString(settings.Dpi);
                txtColorThreshold.Value = settings.ReaderSettings.ColorThreshold;
                // Encoding, ShowCodabarStartStop, DeskewMode and SkewTolerance are stored as plain
                // indexes, so each list's item order is the meaning of the stored number.
                lstEncoding.SelectedIndex = settings.ReaderSettings.Encoding;
                txtMaxBarcodesPerPage.Value = settings.ReaderSettings.MaxBarcodesPerPage;
                txtMinOccurrence.Value = settings.ReaderSettings.MinOccurrence;
                chkMultipleRead.Checked = settings.ReaderSettings.MultipleRead;
                txtPrefOccurrence.Value = settings.ReaderSettings.PrefOccurrence;
                lstReportUnreadBarcodes.CheckList(settings.ReaderSettings.ReportUnreadBarcodes);
                txtShortCode128MinLength.Value = settings.ReaderSettings.ShortCode128MinLength;
                chkShowCheckDigit.Checked = settings.ReaderSettings.ShowCheckDigit;
                lstShowCodabarStartStop.SelectedIndex = settings.ReaderSettings.ShowCodabarStartStop;
                txtSkewLineJump.Value = settings.ReaderSettings.SkewLineJump;
                lstDeskewMode.SelectedIndex = settings.ReaderSettings.DeskewMode;
                lstSkewTolerance.SelectedIndex = settings.ReaderSettings.SkewTolerance;
                chkOverwrite.Checked = settings.Overwrite;
                chkClearIfBlank.Checked = settings.ClearIfBlank;
                // Holds every reader value, including those with no control here, so Save can
                // restore them.
                m_AdvancedSettings = settings.ReaderSettings.DeepCopy();
            }
        }

        /// <summary>
        /// Writes the controls into the given rule in place, changing its existing ReaderSettings
        /// object rather than assigning a new one.
        /// </summary>
        private void Save(ExtractRuleExtractBarcode settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // With no field selected the cast yields null and FieldId becomes Guid.Empty.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            // The property builds a new selection from the current button states and centimetre
            // values.
            settings.ImageSelection = ImageSelection;
            settings.ApplyCondition = m_ApplyCondition;
            // Setting Condition after the assignment above still reaches the rule, because both
            // refer to the same object.
            m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)lstCondition.SelectedIndex;
            // Display only trims the page list; here the text is passed through
            // NumberList.Normalize before it is stored.
            settings.PageList = NumberList.Normalize(txtPages.Text);

            // A local alias; every assignment below changes the rule's own reader settings object.
            var readerSettings = settings.ReaderSettings;
            readerSettings.ReadCodabar = lstTypes.ListItemChecked(0);
            readerSettings.ReadCode25 = lstTypes.ListItemChecked(1);
            readerSettings.ReadCode25ni = lstTypes.ListItemChecked(2);
            readerSettings.ReadCode39 = lstTypes.ListItemChecked(3);
            readerSettings.ExtendedCode39 = lstTypes.ListItemChecked(4);
            readerSettings.ReadCode93 = lstTypes.ListItemChecked(5);
            readerSettings.ReadCode128 = lstTypes.ListItemChecked(6);
            readerSettings.ReadShortCode128 = lstTypes.ListItemChecked(7);
            readerSettings.ReadDatabar = lstTypes.ListItemChecked(8);
            readerSettings.ReadDataMatrix = lstTypes.ListItemChecked(9);
            readerSettings.ReadEAN8 = lstTypes.ListItemChecked(10);
            readerSettings.ReadEAN13 = lstTypes.ListItemChecked(11);
            readerSettings.ReadMicroPDF417 = lstTypes.ListItemChecked(12);
            readerSettings.ReadPDF417 = lstTypes.ListItemChecked(13);
            readerSettings.ReadQRCode = lstTypes.ListItemChecked(14);
            readerSettings.ReadUPCA = lstTypes.ListItemChecked(15);
            readerSettings.ReadUPCE = lstTypes.ListItemChecked(16);
            readerSettings.ReadPatchCodes = lstTypes.ListItemChecked(17);
            readerSettings.AllowDuplicateValues = chkAllowDuplicateValues.Checked;
            readerSettings.Code25Checksum = chkCode25Checksum.Checked;
            readerSettings.Code39Checksum = chkCode39Checksum.Checked;
            readerSettings.Code39NeedStartStop = chkCode39NeedStartStop.Checked;
            // SpinEdit values are decimals, and Convert.ToInt32 rounds halves to even, e.g. 2.5
            // becomes 2 and 3.5 becomes 4.
            readerSettings.ColorProcessingLevel = Convert.ToInt32(txtColorProcessingLevel.Value);
            settings.Deskew = chkDeskew.Checked;
            settings.AutoRotate = chkAutoRotate.Checked;
            // Throws FormatException if the DPI text is not numeric; empty text also throws, while
            // a null string would give 0.
            settings.Dpi = Convert.ToInt32(lstTextToImageDpi.Text);
            readerSettings.ColorThreshold = Convert.ToInt32(txtColorThreshold.Value);
            readerSettings.Encoding = lstEncoding.SelectedIndex;
            readerSettings.MaxBarcodesPerPage = Convert.ToInt32(txtMaxBarcodesPerPage.Value);
            readerSettings.MinOccurrence = Convert.ToInt32(txtMinOccurrence.Value);
            readerSettings.MultipleRead = chkMultipleRead.Checked;
            readerSettings.PrefOccurrence = Convert.ToInt32(txtPrefOccurrence.Value);
            // The checked items come back as one value, mirroring CheckList in Display.
            readerSettings.ReportUnreadBarcodes = lstReportUnreadBarcodes.ListChecked();
            readerSettings.ShortCode128MinLength = Convert.ToInt32(txtShortCode128MinLength.Value);
            readerSettings.ShowCheckDigit = chkShowCheckDigit.Checked;
            readerSettings.ShowCodabarStartStop = lstShowCodabarStartStop.SelectedIndex;
            readerSettings.SkewLineJump = Convert.ToInt32(txtSkewLineJump.Value);
            readerSettings.DeskewMode = lstDeskewMode.SelectedIndex;
            readerSettings.SkewTolerance = lstSkewTolerance.SelectedIndex;
            settings.Overwrite = chkOverwrite.Checked;
            settings.ClearIfBlank = chkClearIfBlank.Checked;

            // From here on, values come from m_AdvancedSettings, not from controls, so settings
            // without a control on this form survive a save unchanged.
            readerSettings.BarcodesAtTopOfPage = m_AdvancedSettings.BarcodesAtTopOfPage;
            readerSettings.ConvertUPCEToEAN13 = m_AdvancedSettings.ConvertUPCEToEAN13;
            readerSettings.ErrorCorrection = m_AdvancedSettings.ErrorCorrection;
            readerSettings.MaxLength = m_AdvancedSettings.MaxLength;
            readerSettings.MinLength = m_AdvancedSettings.MinLength;
            readerSettings.MinSeparation = m_AdvancedSettings.MinSeparation;
            readerSettings.MinSpaceBarWidth = m_AdvancedSettings.MinSpaceBarWidth;
            readerSettings.Pattern = m_AdvancedSettings.Pattern;
            readerSettings.QuietZoneSize = m_AdvancedSettings.QuietZoneSize;
            readerSettings.ReadNumeric = m_AdvancedSettings.ReadNumeric;
            readerSettings.ScanDirection = m_AdvancedSettings.ScanDirection;
            readerSettings.Despeckle = m_AdvancedSettings.Despeckle;
            readerSettings.FastScanLineJump = m_AdvancedSettings.FastScanLineJump;
            readerSettings.GammaCorrection = m_AdvancedSettings.GammaCorrection;
            readerSettings.LineJump = m_AdvancedSettings.LineJump;
            readerSettings.MedianFilter = m_AdvancedSettings.MedianFilter;
            readerSettings.NoiseReduction = m_AdvancedSettings.NoiseReduction;
            readerSettings.SkewedDatamatrix = m_AdvancedSettings.SkewedDatamatrix;
            readerSettings.SkewedLinear = m_AdvancedSettings.SkewedLinear;
            readerSettings.TimeoutSeconds = m_AdvancedSettings.TimeoutSeconds;
            readerSettings.UseFastScan = m_AdvancedSettings.UseFastScan;
            readerSettings.UseOverSampling = m_AdvancedSettings.UseOverSampling;
            readerSettings.OtherSettings = m_AdvancedSettings.OtherSettings;
        }
       
        #endregion

        #region Private Properties
        /// <summary>
        /// The first pressed button wins in the order Page, Top, Bottom; if none is down the mode
        /// is Lasso, e.g. Top and Bottom both down gives Top.
        /// </summary>
        private EvlaNia.Controls.SelectionType SelectionType => btnSelectionTypePage.Down
                  ? EvlaNia.Controls.SelectionType.Page
                  : btnSelectionTypeTop.Down
                      ? EvlaNia.Controls.SelectionType.Top
                      : btnSelectionTypeBottom.Down
                          ? EvlaNia.Controls.SelectionType.Bottom
                          : EvlaNia.Controls.SelectionType.Lasso;

        /// <summary>
        /// Checked in the order TopRight, BottomLeft, BottomRight, with TopLeft when none is down.
        /// </summary>
        private ContentAlignment Alignment => btnLassoTopRight.Down
                  ? System.Drawing.ContentAlignment.TopRight
                  : btnLassoBottomLeft.Down
                     ? System.Drawing.ContentAlignment.BottomLeft
                     : btnLassoBottomRight.Down
                        ? System.Drawing.ContentAlignment.BottomRight
                        : System.Drawing.ContentAlignment.TopLeft;

        /// <summary>
        /// A new object on each read; RectangleF and SizeF are structs, so it holds copies of the
        /// current zone values.
        /// </summary>
        private EvlaNia.Controls.ImageSelection ImageSelection => new EvlaNia.Controls.ImageSelection(false, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);
        
        #endregion

        #region Public Constructors
        public ExtractRuleExtractBarcodeSetupDialog(AppSettings appSettings, ExtractRuleExtractBarcode settings, string ruleNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, bool extract, int pageIndex)
        {
            // Designer controls must exist before any field below touches them.
            InitializeComponent();

            // The form starts fully transparent.
            Opacity = 0;
            m_Caption = ruleNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_WorkflowId = workflowId;
            m_Passwords = passwords;
            m_FitTypes = fitTypes;
            m_PageSize = pageSize;
            m_JpegQuality = jpegQuality;
            m_Fields = fields;
            m_Extract = extract;

            m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);
            m_TestBrowser = new FileBrowser(m_AppSettings.ModuleLabel);
            m_TestFolder = appSettings.TestFolder(workflowId);
            // The temp path is the module's special temp directory for "MS_" plus the module
            // label, with "BC" appended.
            m_TempDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "BC");

            // The page-list panel applies only when extracting; otherwise the separate panel takes
            // its position so no gap is left.
            if (!m_Extract)
            {
                panelPages.Enabled = panelPages.Visible = false;
                panelSeparate.Location = panelPages.Location;
            }
            // Lets the form see key events before the focused control does.
            KeyPreview = true;

            RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);
            imgPage.ToolType = ToolType.SelectSetup;
            // Subscribed here and removed again in FormClosing.
            imgPage.RectangleChanged += imgPage_RectangleChanged;
            // The fields must be in the combo before Display, which selects one by id.
            lstField.Properties.Items.AddRange(fields);
            // Display runs before the directory and page are chosen, so the zone and reader
            // settings are in place when a page is first shown.
            Display(m_Settings);
            // Opens the first stored test directory.
            SelectDirectory(m_TestFolder.Directories[0]);

            // A pageIndex of -1 means the caller asked for no particular page.
            if (-1 != pageIndex)
            {
                SetPage(pageIndex, false);
            }
        }
        #endregion

        #region Events
        private void ExtractRuleExtractBarcodeSetupDialog_Load(object sender, EventArgs e)
        {
            // Stretches the group controls to fill their split panels before the saved layout is
            // applied.
            grpViewer.Size = new Size(splitSettings.Panel1.Width, grpViewer.Height);
            grpSettings.Size = new Size(splitSettings.Panel2.Width, grpSettings.Height);
            grpResult.Size = new Size(splitResult.Panel2.Width - 4, grpResult.Height);


            // The "SharedSetup" key is used both for the splitters and for the form size.
            WindowSettings windowSettings = m_AppSettings.WindowSettings("SharedSetup");

            // Stored positions are read with the current positions as defaults, and applied only
            // after AllowResize, so any splitter movement caused by the resize is overwritten.
            var splitterResult = windowSettings.ReadInt32("SplitterResult", splitResult.SplitterPosition);
            var splitterSetting = windowSettings.ReadInt32("SplitterSettings", splitSettings.SplitterPosition);

            this.AllowResize(m_AppSettings.WindowSettings("SharedSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, false);

            splitResult.SplitterPosition = splitterResult;
            splitSettings.SplitterPosition = splitterSetting;

        }

        private void ExtractRuleExtractBarcodeSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detached first, so clearing the image below cannot call back into this form's
            // handler.
            imgPage.RectangleChanged -= imgPage_RectangleChanged;
            imgPage.Clear();

            // Both browsers are closed here, since the constructor created them.
            m_Browser.Close();
            m_TestBrowser.Close();

            // Removes the "BC" temp directory built in the constructor.
            RaltaVik.Utilities.DeleteDirectory(m_TempDirectory);
        }
        #endregion
    }
}
