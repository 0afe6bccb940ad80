/*
 * Runs the document validation tab. It fetches one document at a time from a server queue, shows
 * its page image or e-mail beside a panel of editable fields, and returns it to the server as
 * validated, rejected, skipped or deleted. Ribbon buttons and keys wired in Initialize lead into a
 * few core paths. NextDocument, PrevDocument and OpenDocument fetch a document; LoadDocument
 * deserializes its settings; DisplayDocument builds the fields; CloseDocument saves UI state and
 * field values back to the server before any other document can load. Validate runs ValidateFields
 * and closes the document only when no field fails. Panel events and page selections keep
 * FieldValues, the page shown and the error tooltip in step with the focused field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraTab;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract.Edit.ReplaceText;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Conditions;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.Validate.Fields.Csv;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.WorkflowService;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Text;
using Block = EvlaNia.Text.Block;
using RaltaVik;
using EvlaNia.OcrLib;
using EvlaNia.OcrLib.Format;
using ValidateSettings = EvlaNia.Actions.Validate.ValidateSettings;

namespace EvlaNia.Controls.MainView
{
    public partial class ValidationControl : DevExpress.XtraEditors.XtraUserControl, ITabControl
    {
        #region Public properties

        /// <summary>
        /// Server address passed to every server call in this control. Like the three properties
        /// below, it can only be set from outside, and the constructor gives it a non-null default.
        /// </summary>
        public string ServerUrl { private get; set; }

        /// <summary>
        /// Server options are read from its Info dictionary by key:
        /// "SI.ClientValidateReservedOnly", "SI.ClientUnreserve", "SI.ClientOkSelected" and
        /// "SI.ClientOkAll". Each value is turned into a flag with Convert.ToBoolean.
        /// </summary>
        public EvlaNia.MetaServer.ServerInfo ServerInfo { private get; set; }

        /// <summary>
        /// Passed to Server.IsConnected before every fetch; a false result raises the
        /// too-many-users error instead of opening a document.
        /// </summary>
        public EvlaNia.LicenseService.RemoteUserInfo ConnectedUserInfo { private get; set; }

        /// <summary>
        /// Workflow selection that limits which queues the server lists and opens documents from,
        /// for both the filtered fetch and the end-of-list checks.
        /// </summary>
        public SelectedWorkflows SelectedWorkflows { private get; set; }

        /// <summary>
        /// Always true: this tab never refuses to be closed.
        /// </summary>
        public bool CanClose => true;

        #endregion

        #region Private fields

        /// <summary>
        /// Host form. It supplies the ribbon, the reject menus and the tab title, and it owns the
        /// caption that the Text property below reads and writes.
        /// </summary>
        private MainForm m_Main;

        /// <summary>
        /// Program mode; an admin mode turns on the unreserve and OK-selected options of the open
        /// dialog whatever the server flags say.
        /// </summary>
        private IProgramMode m_ProgramMode;

        /// <summary>
        /// Application settings: the "Main" window settings hold splitters, compact view and font
        /// size, "DocumentOpenDialog" feeds the field filter, and ModuleLabel names the log module
        /// and temp folder.
        /// </summary>
        private AppSettings m_AppSettings;

        /// <summary>
        /// Field filter sent with every queue fetch. It is rebuilt from the open dialog's window
        /// settings each time that dialog closes, so a filter chosen there also narrows Next and
        /// Previous.
        /// </summary>
        private FieldFilter m_Filter;

        /// <summary>
        /// Opens the downloaded PDF and provides page count, page rendering, barcode reading and
        /// text extraction for the image editor.
        /// </summary>
        private FileBrowser m_FileBrowser;

        /// <summary>
        /// Compact-view toggle; its Down state is written to the "CompactView" setting and copied
        /// to the field panel.
        /// </summary>
        private BarButtonItem chkCompact;

        private BarButtonItem btnBookmarks;

        /// <summary>
        /// Bookmarks dropdown, rebuilt for each document from m_SeparateDocuments; each item's Tag
        /// holds the 0-based first page of a sub-document.
        /// </summary>
        private PopupMenu mnuBookmarks;

        /// <summary>
        /// Only its caption is used, as the label of the e-mail body bookmark.
        /// </summary>
        private BarButtonItem btnEmailBody;

        private RibbonPageGroup grpPage;

        /// <summary>
        /// Caption the page group had when Initialize ran; ClearDocument puts it back when no page
        /// is shown.
        /// </summary>
        private string m_PageNoNumberText;

        /// <summary>
        /// Its visibility decides whether NextDocument looks in the other queue when one queue runs
        /// out.
        /// </summary>
        private RibbonPageGroup grpSkipped;

        /// <summary>
        /// The three font size check items, in the order standard, medium, large, matching the 0,
        /// 1, 2 index that FontSize takes.
        /// </summary>
        private BarCheckItem[] mnuFontSize;

        /// <summary>
        /// Id of the last document closed by validate, reject or delete. It is null before that,
        /// and again after the server reports it gone; it lets the last-validated button reopen the
        /// document.
        /// </summary>
        private RemoteDocumentId m_LastDocumentId;

        /// <summary>
        /// Document now shown, or null. LoadDocument requires null and CloseDocument sets it back,
        /// so at most one document is open at a time.
        /// </summary>
        private RemoteDocument m_Document;

        /// <summary>
        /// Chooses the e-mail tab and the .eml download instead of the PDF path. It also skips the
        /// PDF-only button setup in DisplayDocument.
        /// </summary>
        private bool m_DocumentIsEmail;

        /// <summary>
        /// Settings deserialized from the document's action settings. LoadDocument closes the
        /// document at once when they come back null.
        /// </summary>
        private EvlaNia.Actions.Validate.Fields.ValidationSettings ValidationSettings;

        /// <summary>
        /// Sub-documents with their first page indexes; they drive the bookmark menu and the
        /// caption shown per page.
        /// </summary>
        private SeparateDocuments m_SeparateDocuments;

        private Classified Classified;

        /// <summary>
        /// Imported document description; whether its DiskFiles list is empty decides the download
        /// path and the caption's first part.
        /// </summary>
        private DiskDocument DiskDocument;

        /// <summary>
        /// Skipped state read by lookAndFeel_StyleChanged to choose the background colour; set only
        /// through DocumentWasSkipped.
        /// </summary>
        private bool m_Skipped;

        /// <summary>
        /// Error text last handed to ShowErrorMessage, so the tooltip is hidden and reshown only
        /// when the text changes.
        /// </summary>
        private string m_LastMessage;

        /// <summary>
        /// Group names sent with each open request: the user's groups loaded in Enable, then
        /// m_ADGroupNames. Only OpenDocument fills that second list, so before it runs the list is
        /// empty.
        /// </summary>
        private string[] GroupNames()
        {
            var myGroupNames = new List<string>(m_UserGroupNames);
            myGroupNames.AddRange(m_ADGroupNames);
            return myGroupNames.ToArray();
        }

        /// <summary>
        /// Redirects to the host form's caption; used as the title of messages and to show the
        /// document name or current bookmark.
        /// </summary>
        private string Text
        {
            get => m_Main.Text;
            set => m_Main.Text = value;
        }

        /// <summary>
        /// Type ids taken from fresh settings instances. They identify which queue a document id
        /// belongs to, and GetValidationSettings uses them to pick the settings type to
        /// deserialize.
        /// </summary>
        private readonly Guid ValidateActionId = new ValidateSettings().TypeId;

        private readonly Guid ValidateSkippedActionId =
            new EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings().TypeId;

        private readonly Guid DelayedApplyActionId =
            new EvlaNia.Actions.DelayedApply.DelayedApplySettings().TypeId;

        /// <summary>
        /// Shared state handed to fields for validity checks and preprocessing. Initialize replaces
        /// it with the host's dictionary, and DisplayDocument stores the server address in it.
        /// </summary>
        private IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

        /// <summary>
        /// Scratch folder for the open document, set in LoadDocument and deleted by ClearDocument.
        /// It holds the download and the OCR working image.
        /// </summary>
        private string m_DocumentTempDirectory = string.Empty;

        /// <summary>
        /// Set only when an e-mail was downloaded for the current document; otherwise empty.
        /// </summary>
        private string m_EmlFileName = string.Empty;

        /// <summary>
        /// Set only when a PDF was downloaded; DisplayDocument opens it in the file browser for
        /// non-e-mail documents.
        /// </summary>
        private string m_PdfFileName = string.Empty;

        /// <summary>
        /// Enabled fields of the current document in panel order. The panel's CurrentFieldIndex and
        /// the field indexes in its event args are used directly as indexes into this array.
        /// </summary>
        private IValidateField[] Fields = new IValidateField[] { };

        /// <summary>
        /// Current values keyed by field id. SaveFieldValue and MapFields write into it, field
        /// checks read it, and SetDocumentActionSettings sends it back to the server.
        /// </summary>
        private IDictionary<Guid, FieldValue> FieldValues = new Dictionary<Guid, FieldValue>();

        /// <summary>
        /// Index of the field that carries a document-level mismatch, or -1 for none.
        /// ValidateFields sets it; any value change and each new document reset it.
        /// </summary>
        private int m_DocumentErrorFieldIndex = -1;

        /// <summary>
        /// Text of the pending mismatch; an empty value means none is pending, which ValidateFields
        /// checks to tell a first attempt from a second.
        /// </summary>
        private FieldValue m_DocumentErrorMessage = new FieldValue();

        /// <summary>
        /// Page shown, 0-based, or -1 when none. SetPage's rule for initial focus and the button
        /// states depend on the -1.
        /// </summary>
        private int m_PageIndex = -1;

        /// <summary>
        /// User groups loaded from the server by Enable.
        /// </summary>
        private string[] m_UserGroupNames = new string[] { };

        private string[] m_ADGroupNames = new string[] { };

        /// <summary>
        /// Three shades from darkest to lightest, indexed by SkippedColor. Example: form brightness
        /// 0.5 gives 1.5, truncated to 1, the middle shade; brightness 1.0 gives 3, capped at 2.
        /// </summary>
        private readonly Color[] m_SkippedColors = new[]
        {
            Color.FromArgb(200, 84, 0), Color.FromArgb(227, 157, 80), Color.FromArgb(255, 231, 190)
        };

        /// <summary>
        /// The skipped colour that suits the skin: the dark one on a dark form, the light one on a light form.
        /// </summary>
        private Color SkippedColor => m_SkippedColors[Math.Min(2, (int)(new XtraForm().BackColor.GetBrightness() * 3))];

        #endregion

        #region Events

        /// <summary>
        /// Sets the outward properties to empty defaults before the designer code runs, then
        /// follows skin changes.
        /// </summary>
        public ValidationControl()
        {
            ServerUrl = string.Empty;
            ServerInfo = new EvlaNia.MetaServer.ServerInfo();
            ConnectedUserInfo = new EvlaNia.LicenseService.RemoteUserInfo();
            SelectedWorkflows = new SelectedWorkflows();
            InitializeComponent();
            // Style changes repaint the background through lookAndFeel_StyleChanged so the skipped
            // tint stays right on any skin.
            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
        }

        /// <summary>
        /// Must run once before the control is used; RibbonItem and every handler depend on the
        /// host form, settings and file browser stored here. Every ribbon item named below must
        /// exist on the host ribbon.
        /// </summary>
        public void Initialize(MainForm mainForm, IProgramMode programMode, AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share)
        {
            m_Main = mainForm;
            m_ProgramMode = programMode;
            m_AppSettings = appSettings;
            m_Filter = new FieldFilter(m_AppSettings.WindowSettings("DocumentOpenDialog"));
            m_FileBrowser = fileBrowser;
            m_Share = share;
            // ribbon buttons
            btnBookmarks = (BarButtonItem)RibbonItem("btnValidationBookmarks");
            mnuBookmarks = mainForm.MnuValidationBookmarks;
            btnEmailBody = (BarButtonItem)RibbonItem("btnValidationEmailBody");
            grpPage = mainForm.Ribbon.GetGroupByName("grpValidationPage");
            grpSkipped = mainForm.Ribbon.GetGroupByName("grpValidationSkipped");
            m_PageNoNumberText = grpPage.Text;
            chkCompact = (BarButtonItem)RibbonItem("chkValidationCompact");
            mnuFontSize = new[]{(DevExpress.XtraBars.BarCheckItem)RibbonItem("btnFontSizeStandard"),
                (DevExpress.XtraBars.BarCheckItem)RibbonItem("btnFontSizeMedium"),
                (DevExpress.XtraBars.BarCheckItem)RibbonItem("btnFontSizeLarge")};
            // Handler attached before Down is set, so the two assignments below raise it.
            chkCompact.DownChanged += chkCompact_DownChanged;
            var windowSettings = m_AppSettings.WindowSettings("Main");
            // Sets the opposite of the stored value, then flips it back, so the last DownChanged
            // run sees the stored value. That applies CompactView to the panel and writes the same
            // value back. Example: stored true sets Down false, then true.
            chkCompact.Down = !windowSettings.ReadBoolean("CompactView", false);
            chkCompact.Down = !chkCompact.Down; //refresh menu ribbon
            // Applies the stored size (0 when absent) to the check items, field panel and tooltip
            // font. FontSize indexes three-element arrays, so the value must be 0, 1 or 2.
            FontSize(windowSettings.ReadInt32("FontSize", 0));
            // images
            foreach (var tabs in new[] { tabMode })
            {
                tabs.PaintStyleName = "TabWithoutBorder";
                tabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }
            imgPage.RectangleChanged += imgValidation_RectangleChanged;
            // Restores the four splitter positions that SaveWindowSettings stores, with fixed
            // defaults for a first run.
            splitValidation.SplitterPosition = windowSettings.ReadInt32("SplitterFieldsPosition", 300);
            splitEmail.SplitterPosition = windowSettings.ReadInt32("SplitterEmailPosition", 370);
            splitHeader.SplitterPosition = windowSettings.ReadInt32("SplitterHeaderPosition", 89);
            splitDocuments.SplitterPosition = windowSettings.ReadInt32("SplitterDocumentsPosition", 211);
            // The splitter handlers are attached only after the positions are restored, so the
            // assignments above don't save settings or hide tooltips.
            splitValidation.SplitterMoved += splitValidation_SplitterMoved;
            splitValidation.SplitterPositionChanged += splitValidation_SplitterPositionChanged;
            //
            panelFields.FocusChanged += field_FocusChanged;
            panelFields.ColumnChanged += field_ColumnChanged;
            panelFields.ValueChanged += field_ValueChanged;
            panelFields.HighlightChanged += field_HighlightChanged;
            panelFields.DocPrevious += btnValidationDocPrevious_Click;
            // The panel's next-document request behaves like the ribbon Next button: it continues
            // from the current document in the validate queue.
            panelFields.DocNext += btnValidationDocNext_Click;
            RibbonItem("btnValidationDocPrevious").ItemClick += btnValidationDocPrevious_ItemClick;
            RibbonItem("btnValidationDocOpen").ItemClick += btnValidationDocOpen_ItemClick;
            RibbonItem("btnValidationDocNext").ItemClick += btnValidationDocNext_ItemClick;
            RibbonItem("btnValidationDocClose").ItemClick += btnValidationDocClose_ItemClick;
            RibbonItem("btnValidationDocLastValidated").ItemClick += btnValidationDocLastValidated_ItemClick;
            RibbonItem("btnValidationDocValidate").ItemClick += btnValidationDocValidate_ItemClick;
            RibbonItem("btnValidationDocValidateAll").ItemClick += btnValidationDocValidateAll_ItemClick;
            RibbonItem("btnValidationDocValidateMultiple").ItemClick += btnValidationDocValidateMultiple_ItemClick;
            // Two sets of ten reject buttons, plain and "_2", share the same handlers, so a button
            // in either set rejects with the same reason index.
            RibbonItem("btnValidationDocReject1").ItemClick += btnValidationDocRejectNumber1_ItemClick;
            RibbonItem("btnValidationDocReject2").ItemClick += btnValidationDocRejectNumber2_ItemClick;
            RibbonItem("btnValidationDocReject3").ItemClick += btnValidationDocRejectNumber3_ItemClick;
            RibbonItem("btnValidationDocReject4").ItemClick += btnValidationDocRejectNumber4_ItemClick;
            RibbonItem("btnValidationDocReject5").ItemClick += btnValidationDocRejectNumber5_ItemClick;
            RibbonItem("btnValidationDocReject6").ItemClick += btnValidationDocRejectNumber6_ItemClick;
            RibbonItem("btnValidationDocReject7").ItemClick += btnValidationDocRejectNumber7_ItemClick;
            RibbonItem("btnValidationDocReject8").ItemClick += btnValidationDocRejectNumber8_ItemClick;
            RibbonItem("btnValidationDocReject9").ItemClick += btnValidationDocRejectNumber9_ItemClick;
            RibbonItem("btnValidationDocReject10").ItemClick += btnValidationDocRejectNumber10_ItemClick;
            RibbonItem("btnValidationDocReject1_2").ItemClick += btnValidationDocRejectNumber1_ItemClick;
            RibbonItem("btnValidationDocReject2_2").ItemClick += btnValidationDocRejectNumber2_ItemClick;
            RibbonItem("btnValidationDocReject3_2").ItemClick += btnValidationDocRejectNumber3_ItemClick;
            RibbonItem("btnValidationDocReject4_2").ItemClick += btnValidationDocRejectNumber4_ItemClick;
            RibbonItem("btnValidationDocReject5_2").ItemClick += btnValidationDocRejectNumber5_ItemClick;
            RibbonItem("btnValidationDocReject6_2").ItemClick += btnValidationDocRejectNumber6_ItemClick;
            RibbonItem("btnValidationDocReject7_2").ItemClick += btnValidationDocRejectNumber7_ItemClick;
            RibbonItem("btnValidationDocReject8_2").ItemClick += btnValidationDocRejectNumber8_ItemClick;
            RibbonItem("btnValidationDocReject9_2").ItemClick += btnValidationDocRejectNumber9_ItemClick;
            RibbonItem("btnValidationDocReject10_2").ItemClick += btnValidationDocRejectNumber10_ItemClick;
            RibbonItem("btnValidationDocDelete").ItemClick += btnValidationDocDelete_ItemClick;
            RibbonItem("btnValidationDocSkip").ItemClick += btnValidationDocSkip_ItemClick;
            RibbonItem("btnValidationDocSkippedPrevious").ItemClick += btnValidationDocSkippedPrevious_ItemClick;
            RibbonItem("btnValidationDocSkippedOpen").ItemClick += btnValidationDocSkippedOpen_ItemClick;
            RibbonItem("btnValidationDocSkippedNext").ItemClick += btnValidationDocSkippedNext_ItemClick;
            RibbonItem("btnValidationPageFirst").ItemClick += btnValidationPageFirst_ItemClick;
            RibbonItem("btnValidationPagePrevious").ItemClick += btnValidationPagePrevious_ItemClick;
            RibbonItem("btnValidationPageNext").ItemClick += btnValidationPageNext_ItemClick;
            RibbonItem("btnValidationPageLast").ItemClick += btnValidationPageLast_ItemClick;
            RibbonItem("btnValidationPageGoTo").ItemClick += btnValidationPageGoTo_ItemClick;
            RibbonItem("btnValidationHelp").ItemClick += btnValidationHelp_ItemClick;
            RibbonItem("btnFontSizeLarge").ItemClick += btnFontSizeLarge_ItemClick;
            RibbonItem("btnFontSizeMedium").ItemClick += btnFontSizeMedium_ItemClick;
            RibbonItem("btnFontSizeStandard").ItemClick += btnFontSizeStandard_ItemClick;
        }

        /// <summary>
        /// Returns true when the key is handled here. Return, Shift+Enter and Alt+Enter all
        /// validate. ValidateFields reads the held modifier later to settle a document mismatch:
        /// Alt copies the primary value, Shift accepts the field's own.
        /// </summary>
        public bool CmdKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                case Keys.Shift | Keys.Enter:
                case Keys.Alt | Keys.Enter:
                    Validate(false);
                    return true;
                case Keys.Escape:
                    // clear an active rectangle...
                    if (imgPage.Capture)
                    {
                        imgPage.Capture = false;
                    }
                    // ...otherwise, allow the key to cascade to closing the dialogs.
                    return true;
                // F5 fetches the next document from the current one without the end-of-list
                // prompts, because continueAfterEoList is false.
                case Keys.F5:
                    NextDocument(CurrentDocumentId(ValidateActionId), false);
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Modifier key presses and releases are passed straight to the image editor, which uses
        /// them while a selection is drawn.
        /// </summary>
        public void CtrlDown()
        {
            imgPage.CtrlDown();
        }

        public void ShiftDown()
        {
            imgPage.ShiftDown();
        }

        public void CtrlUp()
        {
            imgPage.CtrlUp();
        }

        public void ShiftUp()
        {
            imgPage.ShiftUp();
        }
       
        /// <summary>
        /// Detaches the handlers that Initialize attached and clears the image editor.
        /// </summary>
        public void Close()
        {
            chkCompact.DownChanged -= chkCompact_DownChanged;
            imgPage.RectangleChanged -= imgValidation_RectangleChanged;
            imgPage.Clear();
            splitValidation.SplitterMoved -= splitValidation_SplitterMoved;
            splitValidation.SplitterPositionChanged -= splitValidation_SplitterPositionChanged;
            panelFields.FocusChanged -= field_FocusChanged;
            panelFields.ValueChanged -= field_ValueChanged;
            panelFields.HighlightChanged -= field_HighlightChanged;
            panelFields.DocPrevious -= btnValidationDocPrevious_Click;
            panelFields.DocNext -= btnValidationDocNext_Click;
            RibbonItem("btnValidationDocPrevious").ItemClick -= btnValidationDocPrevious_ItemClick;
            RibbonItem("btnValidationDocOpen").ItemClick -= btnValidationDocOpen_ItemClick;
            RibbonItem("btnValidationDocNext").ItemClick -= btnValidationDocNext_ItemClick;
            RibbonItem("btnValidationDocClose").ItemClick -= btnValidationDocClose_ItemClick;
            RibbonItem("btnValidationDocLastValidated").ItemClick -= btnValidationDocLastValidated_ItemClick;
            RibbonItem("btnValidationDocValidate").ItemClick -= btnValidationDocValidate_ItemClick;
            RibbonItem("btnValidationDocValidateAll").ItemClick -= btnValidationDocValidateAll_ItemClick;
            RibbonItem("btnValidationDocValidateMultiple").ItemClick -= btnValidationDocValidateMultiple_ItemClick;
            RibbonItem("btnValidationDocReject1").ItemClick -= btnValidationDocRejectNumber1_ItemClick;
            RibbonItem("btnValidationDocReject2").ItemClick -= btnValidationDocRejectNumber2_ItemClick;
            RibbonItem("btnValidationDocReject3").ItemClick -= btnValidationDocRejectNumber3_ItemClick;
            RibbonItem("btnValidationDocReject4").ItemClick -= btnValidationDocRejectNumber4_ItemClick;
            RibbonItem("btnValidationDocReject5").ItemClick -= btnValidationDocRejectNumber5_ItemClick;
            RibbonItem("btnValidationDocReject6").ItemClick -= btnValidationDocRejectNumber6_ItemClick;
            RibbonItem("btnValidationDocReject7").ItemClick -= btnValidationDocRejectNumber7_ItemClick;
            RibbonItem("btnValidationDocReject8").ItemClick -= btnValidationDocRejectNumber8_ItemClick;
            RibbonItem("btnValidationDocReject9").ItemClick -= btnValidationDocRejectNumber9_ItemClick;
            RibbonItem("btnValidationDocReject10").ItemClick -= btnValidationDocRejectNumber10_ItemClick;
            RibbonItem("btnValidationDocReject1_2").ItemClick -= btnValidationDocRejectNumber1_ItemClick;
            RibbonItem("btnValidationDocReject2_2").ItemClick -= btnValidationDocRejectNumber2_ItemClick;
            RibbonItem("btnValidationDocReject3_2").ItemClick -= btnValidationDocRejectNumber3_ItemClick;
            RibbonItem("btnValidationDocReject4_2").ItemClick -= btnValidationDocRejectNumber4_ItemClick;
            RibbonItem("btnValidationDocReject5_2").ItemClick -= btnValidationDocRejectNumber5_ItemClick;
            RibbonItem("btnValidationDocReject6_2").ItemClick -= btnValidationDocRejectNumber6_ItemClick;
            RibbonItem("btnValidationDocReject7_2").ItemClick -= btnValidationDocRejectNumber7_ItemClick;
            RibbonItem("btnValidationDocReject8_2").ItemClick -= btnValidationDocRejectNumber8_ItemClick;
            RibbonItem("btnValidationDocReject9_2").ItemClick -= btnValidationDocRejectNumber9_ItemClick;
            RibbonItem("btnValidationDocReject10_2").ItemClick -= btnValidationDocRejectNumber10_ItemClick;
            RibbonItem("btnValidationDocDelete").ItemClick -= btnValidationDocDelete_ItemClick;
            RibbonItem("btnValidationDocSkip").ItemClick -= btnValidationDocSkip_ItemClick;
            RibbonItem("btnValidationDocSkippedPrevious").ItemClick -= btnValidationDocSkippedPrevious_ItemClick;
            RibbonItem("btnValidationDocSkippedOpen").ItemClick -= btnValidationDocSkippedOpen_ItemClick;
            RibbonItem("btnValidationDocSkippedNext").ItemClick -= btnValidationDocSkippedNext_ItemClick;
            RibbonItem("btnValidationPageFirst").ItemClick -= btnValidationPageFirst_ItemClick;
            RibbonItem("btnValidationPagePrevious").ItemClick -= btnValidationPagePrevious_ItemClick;
            RibbonItem("btnValidationPageNext").ItemClick -= btnValidationPageNext_ItemClick;
            RibbonItem("btnValidationPageLast").ItemClick -= btnValidationPageLast_ItemClick;
            RibbonItem("btnValidationPageGoTo").ItemClick -= btnValidationPageGoTo_ItemClick;
            RibbonItem("btnValidationHelp").ItemClick -= btnValidationHelp_ItemClick;
            RibbonItem("btnFontSizeLarge").ItemClick -= btnFontSizeLarge_ItemClick;
            RibbonItem("btnFontSizeMedium").ItemClick -= btnFontSizeMedium_ItemClick;
            RibbonItem("btnFontSizeStandard").ItemClick -= btnFontSizeStandard_ItemClick;
        }

        /// <summary>
        /// Opens the validation help page through the shell's default handler for web addresses.
        /// </summary>
        private void btnValidationHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start("https://www.dorrenia.com/metaserver/help/validate/#01");
        }

        #endregion

        #region ITabControl Members

        /// <summary>
        /// Called when the tab loses focus; only the error tooltip is hidden, and the open document
        /// stays open.
        /// </summary>
        public void Deactivate()
        {
            HideErrorMessage();
        }

        /// <summary>
        /// Re-enables navigation and reloads the user's groups. It then opens the validate queue
        /// from its start (Id DateTime.MinValue) with reservedFirst true; the end-of-list prompts
        /// appear only when init is true.
        /// </summary>
        public void Enable(bool init)
        {
            EnableItems(new[]{ "btnValidationDocPrevious", "btnValidationDocOpen", "btnValidationDocNext",
                    "btnValidationDocClose", "btnValidationDocSkippedPrevious", "btnValidationDocSkippedOpen",
                    "btnValidationDocSkippedNext" }, true);
            m_UserGroupNames = Server.UserMetaServerGroups(ServerUrl, MsEnvironment.UserName);
            NextDocument(new RemoteDocumentId { ActionId = ValidateActionId, Id = DateTime.MinValue }, init, true);
        }

        /// <summary>
        /// Closes the open document, which saves it to the server, before navigation is disabled.
        /// </summary>
        public void Disable()
        {
            CloseDocument();
            EnableItems(new[]{"btnValidationDocPrevious", "btnValidationDocOpen", "btnValidationDocNext",
                "btnValidationDocClose", "btnValidationDocSkippedPrevious", "btnValidationDocSkippedOpen",
                "btnValidationDocSkippedNext" }, false);
        }

        #region Private caption support

        /// <summary>
        /// Sets Enabled on each named ribbon item in turn.
        /// </summary>
        private void EnableItems(string[] itemNames, bool enable)
        {
            foreach (var itemName in itemNames)
            {
                EnableItem(itemName, enable);
            }
        }

        private void EnableItem(string buttonName, bool enable)
        {
            RibbonItem(buttonName).Enabled = enable;
        }

        /// <summary>
        /// Every ribbon lookup in this control goes through the host ribbon's Items collection by
        /// item name.
        /// </summary>
        private DevExpress.XtraBars.BarItem RibbonItem(string buttonName)
        {
            return m_Main.Ribbon.Items[buttonName];
        }

        #endregion

        #endregion

        #region Top level

        /// <summary>
        /// Serves both skin changes and DocumentWasSkipped. It paints the image editor, field panel
        /// and splitters either with the skipped shade or with the skin's default form colour,
        /// taken from a new XtraForm.
        /// </summary>
        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            var color = m_Skipped ? SkippedColor : new XtraForm().BackColor;
            imgPage.BackColor = panelFields.BackColor = splitValidation.BackColor = splitHeader.BackColor =
                splitEmail.BackColor = splitDocuments.BackColor = color;
        }

        /// <summary>
        /// Acts only when the mouse button is released on a selection; then it extracts text from
        /// the selected area of the current page into the focused field.
        /// </summary>
        private void imgValidation_RectangleChanged(object sender, EvlaNia.Controls.Events.SelectionEventArgs e)
        {
            if (e.ButtonUp)
            {
                var field = Fields[panelFields.CurrentFieldIndex];
                var rectangleCm = imgPage.SelectionCm;
                // A zero width or height means a click, not a drag. A 5 × 3 cm box anchored at the
                // click is searched instead, and later only the nearest line's first word is kept.
                var isClick = 0f == rectangleCm.Width || 0f == rectangleCm.Height;
                if (isClick)
                {
                    rectangleCm.Size = new SizeF(5f, 3f);
                }
                var selection = new ImageSelection
                {
                    SelectionType = SelectionType.Lasso,
                    SelectionCm = rectangleCm
                };
                var block = new Block();
                var extractTextSettings = field.ExtractTextSettings;
                // Barcodes are tried first when the field reads them; OCR text is the fallback
                // whenever no barcode line came back.
                if (extractTextSettings.ReadBarcodes)
                {
                    block = m_FileBrowser.Barcodes(m_PageIndex, selection, m_DocumentTempDirectory);
                }
                if (0 == block.LineCount)
                {
                    // OCR writes its working image into the document's temp folder, which
                    // ClearDocument deletes with everything else.
                    var tempTextFileName = Path.Combine(m_DocumentTempDirectory,"TextExtraction.tif");
                    block = m_FileBrowser.Text(m_PageIndex, tempTextFileName, extractTextSettings, null,
                        selection).Text;
                }
                // Runs the field's replace-text rules on a copy of the block, using a workflow
                // document built from the current field values and workflow name.
                if (extractTextSettings.EditText)
                {
                    var editTextSettings = extractTextSettings.EditTextSettings;
                    var comparisonType = editTextSettings.CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
                    block = ExtractRuleEditReplaceText.Replace(ServerInfo,
                        new WfDocument { FieldValues = FieldValues, WorkflowDefinition = new WorkflowDefinition(m_Document.WorkflowName) },
                        new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) },
                        block.DeepCopy(), null, editTextSettings.WholeWord, comparisonType, editTextSettings.TextBy, true, false);
                }
                GC.Collect();//clean up the raw text to try to conserve unmanaged memory
                // The field's format is applied to every word group's text; it is read from the
                // edit settings whether or not EditText is on.
                var formatText = extractTextSettings.EditTextSettings.FormatText;
                if (null != formatText)
                {
                    foreach (var wordGroup in block.Lines.SelectMany(line => line.WordGroups))
                    {
                        wordGroup.SetText(formatText.Apply(wordGroup.Text(""), false));
                    }
                }
                // For a click that found text, keeps the line whose first word group has its
                // vertical middle nearest the click's top edge, in points, and keeps that line's
                // first space-separated word. Example: middles at 100 and 140 pt with the click at
                // 130 give deltas 30 and 10, so the second line wins. Empty lines are skipped, and
                // a tie keeps the earlier line.
                if (isClick && 0 < block.LineCount && 0 < block.Lines[0].WordGroupCount)
                {
                    var selectionPoint = rectangleCm.CmToPt();
                    var compare = selectionPoint.Top;
                    var deltaValue = float.MaxValue;
                    var newBlock = new Block();
                    foreach (var line in block.Lines)
                    {
                        if (!string.IsNullOrEmpty(line.Text(true)))
                        {
                            var lineRectangle = line.WordGroups[0].SourceInfo.RectanglePt;
                            var mid = lineRectangle.Top + (lineRectangle.Bottom - lineRectangle.Top) / 2;
                            var deltaTest = Math.Abs(compare - mid);
                            if (deltaValue > deltaTest)
                            {
                                deltaValue = deltaTest;
                                newBlock = new Block((line.Text("", " ", true) + " ").Split(' ')[0], line.SourceInfo());
                            }
                        }
                    }
                    block = newBlock;
                }
                // Hands the result to the field. A non-empty result redraws the page so the new
                // selection shows; the drawn rectangle is then cleared.
                field.ExtractedText(block);
                if (0 < block.LineCount)
                {
                    SetPage(m_PageIndex);
                }
                imgPage.SelectionCm = new RectangleF();
            }
        }

        /// <summary>
        /// The error tooltip sits at screen coordinates beside a field, so it is hidden when the
        /// layout changes size.
        /// </summary>
        private void splitValidation_SizeChanged(object sender, EventArgs e)
        {
            HideErrorMessage();
        }

        /// <summary>
        /// Each finished splitter drag saves all four positions at once.
        /// </summary>
        private void splitValidation_SplitterMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        /// <summary>
        /// Hides the tooltip when the splitter moves, since it would otherwise point at the field's
        /// old place.
        /// </summary>
        private void splitValidation_SplitterPositionChanged(object sender, EventArgs e)
        {
            HideErrorMessage();
        }

        /// <summary>
        /// Writes the four splitter positions and serializes the settings. It does nothing until
        /// Initialize has set m_AppSettings.
        /// </summary>
        private void SaveWindowSettings()
        {
            if (null != m_AppSettings)
            {
                var windowSettings = m_AppSettings.WindowSettings("Main");
                windowSettings.Write("SplitterFieldsPosition", splitValidation.SplitterPosition);
                windowSettings.Write("SplitterEmailPosition", splitEmail.SplitterPosition);
                windowSettings.Write("SplitterHeaderPosition", splitHeader.SplitterPosition);
                windowSettings.Write("SplitterDocumentsPosition", splitDocuments.SplitterPosition);
                m_AppSettings.Serialize();
            }
        }

        #endregion

        #region Document support

        private bool DocumentDisplayed
        {
            get { return (null != m_Document); }
        }
        
        /// <summary>
        /// Returns the shown document's id when it is in the given queue, so navigation continues
        /// from it. Otherwise it returns a DateTime.MinValue id, meaning the start of that queue.
        /// Example: with a skipped document shown, validate Next starts at the top of the validate
        /// queue.
        /// </summary>
        private RemoteDocumentId CurrentDocumentId(Guid actionId)
        {
            return (null != m_Document && actionId.Equals(m_Document.DocumentId.ActionId)) ?
                m_Document.DocumentId : new RemoteDocumentId { ActionId = actionId, Id = DateTime.MinValue };
        }

        private void btnValidationDocPrevious_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Next request from the field panel; continues the validate queue from the current
        /// document.
        /// </summary>
        private void btnValidationDocNext_Click(object sender, EventArgs e)
        {
            NextDocument(CurrentDocumentId(ValidateActionId));
        }

        /// <summary>
        /// Ribbon Previous for the validate queue.
        /// </summary>
        private void btnValidationDocPrevious_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrevDocument(CurrentDocumentId(ValidateActionId));
        }

        /// <summary>
        /// Fetches the document before documentId in its queue. It passes false where NextDocument
        /// passes true after reservedFirst, always uses false for reservedFirst, and has no
        /// end-of-list handling, so finding nothing leaves the view empty.
        /// </summary>
        private void PrevDocument(RemoteDocumentId documentId)
        {
            if (!Visible) return;
            try
            {
                // Nothing is fetched unless CloseDocument succeeded; a failed close has already
                // been reported and the view is cleared either way.
                if (CloseDocument())
                {
                    if (!Server.IsConnected(ServerUrl, ConnectedUserInfo)) throw new Exception(EvlaNia.Properties.Resources.Error_TooManyUsers);
                    // The reserved-only server flag and the current field filter restrict which
                    // documents qualify.
                    var document = Server.OpenFilteredDocument(ServerUrl, SelectedWorkflows, documentId,
                        MsEnvironment.UserName, GroupNames(),
                        Convert.ToBoolean(ServerInfo.Info["SI.ClientValidateReservedOnly"]),
                        false, false, m_Filter.FieldName, m_Filter.Values);
                    if (null != document)
                    {
                        LoadDocument(document);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "PrevDocument", ex);
            }
        }

        /// <summary>
        /// Ribbon Open for the validate queue.
        /// </summary>
        private void btnValidationDocOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Visible)
            {
                OpenDocument(ValidateActionId);
            }
        }

        /// <summary>
        /// Shows the document picker for one queue after closing the current document. The group
        /// names from the server are refreshed first, because the dialog receives GroupNames().
        /// </summary>
        private void OpenDocument(Guid actionId)
        {
            if (!Visible) return;
            try
            {
                if (CloseDocument())
                {
                    m_ADGroupNames = Server.ADGroupNames(ServerUrl, MsEnvironment.UserName);
                    // Admin mode, or the matching server flag, turns on each of the two dialog
                    // options.
                    using (var dlg = new DocumentOpenDialog(m_AppSettings, ServerUrl, actionId, ConnectedUserInfo, GroupNames(), m_ProgramMode, 
                        m_ProgramMode is ProgModeAdmin ||
                        Convert.ToBoolean(ServerInfo.Info["SI.ClientUnreserve"]),
                        m_ProgramMode is ProgModeAdmin ||
                        Convert.ToBoolean(ServerInfo.Info["SI.ClientOkSelected"])))
                    {
                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            LoadDocument(dlg.Document);
                        }
                        // The filter is re-read after the dialog closes, whether or not OK was
                        // pressed, because the dialog keeps its filter in those window settings.
                        m_Filter = new FieldFilter(m_AppSettings.WindowSettings("DocumentOpenDialog"));
                        SaveWindowSettings();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "OpenDocument", ex);
            }
        }

        /// <summary>
        /// Ribbon Next for the validate queue.
        /// </summary>
        private void btnValidationDocNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NextDocument(CurrentDocumentId(ValidateActionId));
        }

        /// <summary>
        /// Fetches the document after documentId, optionally reserved documents first. When none is
        /// left and continueAfterEoList is true, it offers to wrap to the start of the same queue,
        /// then to switch to the other queue, and finally reports that all are validated.
        /// </summary>
        private void NextDocument(RemoteDocumentId documentId, bool continueAfterEoList = true,
            bool reservedFirst = false)
        {
            if (!Visible) return;
            try
            {
                if (CloseDocument())
                {
                    if (!Server.IsConnected(ServerUrl, ConnectedUserInfo)) throw new Exception(EvlaNia.Properties.Resources.Error_TooManyUsers);
                    var document = Server.OpenFilteredDocument(ServerUrl, SelectedWorkflows, documentId, MsEnvironment.UserName, GroupNames(),
                        Convert.ToBoolean(ServerInfo.Info["SI.ClientValidateReservedOnly"]), reservedFirst
                        , true, m_Filter.FieldName, m_Filter.Values);

                    if (null != document)
                    {
                        LoadDocument(document);
                    }
                    else if (continueAfterEoList)
                    {
                        // Asks for the first id of the same queue from its start, at most one. A
                        // result that exists and is not the current document means the queue has
                        // earlier entries, so wrapping is offered.
                        var remainingDocuments = Server.ListDocumentIds(ServerUrl, SelectedWorkflows, new RemoteDocumentId
                        {
                            ActionId = documentId.ActionId,
                            Id = DateTime.MinValue
                        },
                            false, 1);
                        if ((0 != remainingDocuments.Length) && (documentId.Id != remainingDocuments[0]))
                        {
                            if (DialogResult.Yes == XtraMessageBox.Show(EvlaNia.Properties.Resources.Question_ContinueAfterEoList, Text, MessageBoxButtons.YesNo))
                            {
                                // The recursive call passes continueAfterEoList false, so the wrap
                                // prompt appears at most once per request.
                                NextDocument(new RemoteDocumentId
                                {
                                    ActionId = documentId.ActionId,
                                    Id = DateTime.MinValue
                                }, false);
                            }
                        }
                        else
                        {
                            // Otherwise it looks in the other queue (validate to skipped or back),
                            // but only while the skipped group is visible; with that group hidden
                            // the list is empty and the all-validated message is shown.
                            var otherActionId = documentId.ActionId.Equals(ValidateActionId)
                                ? ValidateSkippedActionId
                                : ValidateActionId;
                            remainingDocuments = grpSkipped.Visible ?
                                Server.ListDocumentIds(ServerUrl, SelectedWorkflows, new RemoteDocumentId { ActionId = otherActionId, Id = DateTime.MinValue },
                                    false, 1) : new DateTime[] { };
                            if (0 != remainingDocuments.Length)
                            {
                                if (DialogResult.Yes == XtraMessageBox.Show(documentId.ActionId.Equals(ValidateActionId) ?
                                        EvlaNia.Properties.Resources.Question_ContinueSkippedValidated :
                                        EvlaNia.Properties.Resources.Question_ContinueValidated, Text, MessageBoxButtons.YesNo))
                                {
                                    NextDocument(new RemoteDocumentId
                                    {
                                        ActionId = otherActionId,
                                        Id = DateTime.MinValue
                                    }, false);
                                }
                            }
                            else
                            {
                                XtraMessageBox.Show(this, EvlaNia.Properties.Resources.Message_AllValidated, Text);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "NextDocument", ex);
            }
        }

        /// <summary>
        /// Ribbon Close: saves and closes without fetching another document.
        /// </summary>
        private void btnValidationDocClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseDocument();
        }

        /// <summary>
        /// Loads one fetched document. It requires that none is open, then deserializes its
        /// settings, downloads its content and shows it. If anything throws, the half-loaded
        /// document is closed and the exception passed on to the caller's handler.
        /// </summary>
        private void LoadDocument(RemoteDocument document)
        {
            if (null != m_Document)
                throw new Exception(EvlaNia.Properties.Resources.Error_LastDocumentNotClosed);
            var cursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;
                m_Document = document;
                // Same folder path for every document, under the module temp folder named "MS_"
                // plus the module label, subfolder "Doc".
                m_DocumentTempDirectory = Path.Combine(MsEnvironment.GetSpecialName
                    (MsEnvironment.SpecialName.ModuleTempDirectory,
                        "MS_" + m_AppSettings.ModuleLabel), "Doc");
                RaltaVik.Utilities.CreateDirectory(m_DocumentTempDirectory);
                m_EmlFileName = string.Empty;
                m_PdfFileName = string.Empty;
                // document
                ValidationSettings = GetValidationSettings(m_Document.DocumentId.ActionId, m_Document.ActionSettings);
                FieldValues = GetFieldValues(m_Document.DocumentActionSettings);
                m_SeparateDocuments = GetSeparateDocuments(m_Document.DocumentId.ActionId, m_Document.DocumentActionSettings);
                Classified = GetClassified(m_Document.Classified);
                DiskDocument = GetDiskDocument(m_Document.ImportedDocument);
                m_DocumentIsEmail = 0 == DiskDocument.DiskFiles.Length && 
                    DiskDocument.Source != EvlaNia.Document.DiskDocument.DocumentSource.Email;
                //
                var showBookmarks = 0 < m_SeparateDocuments.Documents.Length;
                // The bookmarks button appears only when the document has sub-documents.
                btnBookmarks.Enabled = showBookmarks;
                btnBookmarks.Visibility = showBookmarks ? BarItemVisibility.Always : BarItemVisibility.Never;
                btnBookmarks.DropDownControl = mnuBookmarks;
                //
                if (m_DocumentIsEmail)
                {
                    // Either the message or the fast PDF is downloaded into the temp folder, never
                    // both.
                    m_EmlFileName = Path.Combine(m_DocumentTempDirectory, "Message.eml");
                    Server.DownloadEml(ServerUrl, m_Document.DocumentId, m_EmlFileName);
                }
                else if (0 != DiskDocument.DiskFiles.Length)
                {
                    m_PdfFileName = Path.Combine(m_DocumentTempDirectory, "Document.pdf");
                    Server.DownloadFastPdf(ServerUrl, m_Document.DocumentId, m_PdfFileName);
                }
                // Fields is emptied before closing so that SetDocumentValidationSettings and
                // ClearDocument work on no fields instead of the previous document's fields.
                if (null == ValidationSettings || null == FieldValues || null == Classified)
                {
                    Fields = new IValidateField[] { };
                    CloseDocument();
                    return;
                }
                // Disabled fields are dropped here, so array positions match what the panel
                // displays.
                Fields = ValidationSettings.Fields.Where(field => field.Enabled).ToArray();
                //
                DisplayDocument();
            }
            catch
            {
                CloseDocument();
                throw;
            }
            finally
            {
                Cursor = cursor;
            }
        }

        /// <summary>
        /// Rebuilds the bookmark menu with one item per sub-document. Each item is labelled with
        /// its 1-based page range; a range ends where the next sub-document begins, or at the page
        /// count. Example: starts at indexes 0 and 3 in a 5-page file give "Pages 1 to 3" and
        /// "Pages 4 to 5".
        /// </summary>
        private void RefreshBookmarksMenu()
        {
            mnuBookmarks.ItemLinks.Clear();
            var hasEmailBody = false;
            for (var documentId = 0; m_SeparateDocuments.Documents.Length > documentId; documentId++)
            {
                var document = m_SeparateDocuments.Documents[documentId];
                // The literal name "{ Email Body }" marks the body part; it is shown with the
                // e-mail body button's caption and its own icon.
                var isEmailBody = ("{ Email Body }" == document.Name);
                var label = isEmailBody ? btnEmailBody.Caption : document.Name;
                // pages
                var firstPage = document.PageIndexes[0] + 1;
                var lastPage = documentId < m_SeparateDocuments.Documents.Length - 1 ?
                    m_SeparateDocuments.Documents[documentId + 1].PageIndexes[0] : m_FileBrowser.PageCount;
                // ", " is added only after a non-empty name, so an unnamed part reads just "Page
                // n".
                label += string.IsNullOrEmpty(label) ? "" : ", ";
                label += firstPage == lastPage ? string.Format("Page {0}", firstPage) :
                    string.Format("Pages {0} to {1}", firstPage, lastPage);
                //
                var subItemButton = new BarButtonItem { Caption = label, Tag = document.PageIndexes[0] };
                subItemButton.ItemClick += mnuBookmarks_ItemClick;
                subItemButton.ImageOptions.Image = isEmailBody ?
                    EvlaNia.Properties.Resources.EmailBody_16 : EvlaNia.Properties.Resources.Bookmarks_16;
                // Begins a new group before the e-mail body item and before the item after it,
                // which sets the body apart.
                mnuBookmarks.ItemLinks.Add(subItemButton, isEmailBody | hasEmailBody);
                hasEmailBody = isEmailBody;
            }
        }

        /// <summary>
        /// The Tag holds the sub-document's first 0-based page index.
        /// </summary>
        public void mnuBookmarks_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetPage((int)e.Item.Tag);
        }

        /// <summary>
        /// Writes the setting and applies the compact view to the field panel on each toggle.
        /// </summary>
        private void chkCompact_DownChanged(object sender, EventArgs e)
        {
            m_AppSettings.WindowSettings("Main").
                Write("CompactView", chkCompact.Down);
            panelFields.CompactView = chkCompact.Down;
        }

        private void btnFontSizeLarge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FontSize(2);
        }

        private void btnFontSizeMedium_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FontSize(1);
        }

        private void btnFontSizeStandard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FontSize(0);
        }

        /// <summary>
        /// Applies a font size index of 0, 1 or 2 to the setting, check item, field panel and
        /// tooltip. The tooltip font is the control's font scaled by 1, 1.25 or 1.5; for example, 8
        /// pt becomes 10 pt at index 1.
        /// </summary>
        private void FontSize(int size)
        {
            m_AppSettings.WindowSettings("Main").Write("FontSize", size);
            mnuFontSize[size].Checked = true;
            panelFields.FontSize = size;
            toolTipError.Appearance.Font = new[]{
                new Font(Font.FontFamily, Font.Size), // Standard Font Size
                new Font(Font.FontFamily, Font.Size * 1.25f), // Medium Font Size
                new Font(Font.FontFamily, Font.Size * 1.5f) // Large Font Size
            }[size];
        }

        /// <summary>
        /// Setting the flag repaints the background immediately through the style handler.
        /// </summary>
        private bool DocumentWasSkipped
        {
            set
            {
                m_Skipped = value;
                lookAndFeel_StyleChanged(null, null);
            }
        }

        /// <summary>
        /// Fills the screen for the loaded document: caption, skipped tint, tab, reject menus,
        /// field panel, PDF and bookmarks, button states, then initial focus and conditions.
        /// </summary>
        private void DisplayDocument()
        {
            // Removed before adding because IDictionary.Add rejects an existing key; this replaces
            // any previous server address.
            m_Share.Remove(EvlaNia.Actions.Validate.Shared.ServerUrl);
            m_Share.Add(EvlaNia.Actions.Validate.Shared.ServerUrl, ServerUrl);
            //
            Text = string.Join(" - ", new[]{
                0 == DiskDocument.DiskFiles.Length ? EvlaNia.Properties.Resources.Error_EmailWithoutAttachment :
                    DiskDocument.DiskFiles[0].DisplayName, m_Document.WorkflowName, m_Main.TabTitle});
            // Documents from the skipped queue get the skipped background tint.
            DocumentWasSkipped = ValidateSkippedActionId.Equals(m_Document.DocumentId.ActionId);
            Update();
            //
            tabMode.SelectedTabPage = m_DocumentIsEmail ? pageEmail : pageDocument;
            // Reject reasons fill the menu items in order, and the extra slots are hidden and
            // disabled. When AllowReject is off the list is empty and the reject button is hidden.
            var rejectReasons = ValidationSettings.AllowReject ? ValidationSettings.RejectReasons : new string[] { };
            foreach (var menu in m_Main.MnuValidationDocReject)
            {
                for (int i = 0; i < menu.ItemLinks.Count; i++)
                {
                    var visible = i < rejectReasons.Length;
                    menu.ItemLinks[i].Visible = visible;
                    menu.ItemLinks[i].Item.Enabled = visible;
                    menu.ItemLinks[i].Caption = visible ? rejectReasons[i] : string.Empty;
                }
            }
            if (0 == rejectReasons.Length)
            {
                RibbonItem("btnValidationDocReject").Enabled = false;
                RibbonItem("btnValidationDocReject").Visibility = BarItemVisibility.Never;
            }
            else
            {
                RibbonItem("btnValidationDocReject").Caption = ValidationSettings.MenuLabel;
                // MenuIcon picks one of ten icons, so it must lie between 0 and 9.
                RibbonItem("btnValidationDocReject").ImageOptions.Image = new[]{
                    EvlaNia.Properties.Resources.Reject_16,
                    EvlaNia.Properties.Resources.RejectClassify_16,
                    EvlaNia.Properties.Resources.RejectSendToFolder_16,
                    EvlaNia.Properties.Resources.RejectOrganizer_16,
                    EvlaNia.Properties.Resources.RejectReprocessLater_16,
                    EvlaNia.Properties.Resources.RejectReroute_16,
                    EvlaNia.Properties.Resources.RejectEmail_16,
                    EvlaNia.Properties.Resources.RejectValidate_16,
                    EvlaNia.Properties.Resources.RejectUnidentified_16,
                    EvlaNia.Properties.Resources.RejectUnidentifiedRed_16
                }[ValidationSettings.MenuIcon];
                RibbonItem("btnValidationDocReject").ImageOptions.LargeImage = new[]{
                    EvlaNia.Properties.Resources.Reject_32,
                    EvlaNia.Properties.Resources.RejectClassify_32,
                    EvlaNia.Properties.Resources.RejectSendToFolder_32,
                    EvlaNia.Properties.Resources.RejectOrganizer_32,
                    EvlaNia.Properties.Resources.RejectReprocessLater_32,
                    EvlaNia.Properties.Resources.RejectReroute_32,
                    EvlaNia.Properties.Resources.RejectEmail_32,
                    EvlaNia.Properties.Resources.RejectValidate_32,
                    EvlaNia.Properties.Resources.RejectUnidentified_32,
                    EvlaNia.Properties.Resources.RejectUnidentifiedRed_32
                }[ValidationSettings.MenuIcon];
                // Icons 0 and 9 use the red numbered images for the ten reject buttons; all others
                // use the green ones.
                var isRed = 0 == ValidationSettings.MenuIcon || 9 == ValidationSettings.MenuIcon;
                for (var rejectPlusIndex = 0; 10 > rejectPlusIndex; rejectPlusIndex++)
                {
                    RibbonItem(string.Format("btnValidationDocReject{0}",
                        rejectPlusIndex + 1)).ImageOptions.Image = isRed ?
                        new[]
                        {
                            EvlaNia.Properties.Resources.DocReject1_16, EvlaNia.Properties.Resources.DocReject2_16,
                            EvlaNia.Properties.Resources.DocReject3_16, EvlaNia.Properties.Resources.DocReject4_16,
                            EvlaNia.Properties.Resources.DocReject5_16, EvlaNia.Properties.Resources.DocReject6_16,
                            EvlaNia.Properties.Resources.DocReject7_16, EvlaNia.Properties.Resources.DocReject8_16,
                            EvlaNia.Properties.Resources.DocReject9_16, EvlaNia.Properties.Resources.DocReject10_16
                        }[rejectPlusIndex]
                        : new[]{
                            EvlaNia.Properties.Resources.DocReject1Green_16, EvlaNia.Properties.Resources.DocReject2Green_16,
                            EvlaNia.Properties.Resources.DocReject3Green_16, EvlaNia.Properties.Resources.DocReject4Green_16,
                            EvlaNia.Properties.Resources.DocReject5Green_16, EvlaNia.Properties.Resources.DocReject6Green_16,
                            EvlaNia.Properties.Resources.DocReject7Green_16, EvlaNia.Properties.Resources.DocReject8Green_16,
                            EvlaNia.Properties.Resources.DocReject9Green_16, EvlaNia.Properties.Resources.DocReject10Green_16
                        }[rejectPlusIndex];
                }
                RibbonItem("btnValidationDocReject").Enabled = true;
                RibbonItem("btnValidationDocReject").Visibility = BarItemVisibility.Always;
            }
            // UI state saved by SetDocumentValidationSettings at the last close: focused field,
            // validity, field data and HasBeenFocused flags.
            var validateUiSettings = TextDeserializer.FromBytes<EvlaNia.Actions.Validate.ValidateUISettings>(m_Document.ActionStatusSettings);
            // set fields
            panelFields.Visible = false;
            panelFields.Dock = DockStyle.None;
            panelFields.InitializeFields(m_Share, m_AppSettings, ServerInfo, m_Document.WorkflowId,
                FieldValues, Fields, validateUiSettings.Validity, validateUiSettings.Data);
            panelFields.Dock = DockStyle.Fill;
            panelFields.Visible = true;
            // HasBeenFocused is restored by index, so the saved array must not be longer than
            // Fields.
            for (var fieldSettingsIndex = 0; validateUiSettings.HasBeenFocused.Length > fieldSettingsIndex; fieldSettingsIndex++)
            {
                if (validateUiSettings.HasBeenFocused[fieldSettingsIndex])
                {
                    Fields[fieldSettingsIndex].HasBeenFocused = true;
                }
            }

            // Only non-e-mail documents open the PDF, build bookmarks and enable validate, reject,
            // delete and skip; ValidateMultiple stays disabled. HideOk hides both validate
            // buttons, and ValidateAll also needs SI.ClientOkAll.
            if (!m_DocumentIsEmail)
            {
                m_FileBrowser.OpenFile(m_PdfFileName);
                RefreshBookmarksMenu();
                EnableItems(new[] { "btnValidationDocValidate", "btnValidationDocValidateAll", "btnValidationDocReject",
                "btnValidationDocDelete", "btnValidationDocSkip" }, true);
                EnableItems(new[] { "btnValidationDocValidateMultiple"}, false);
                RibbonItem("btnValidationDocValidate").Enabled = !ValidationSettings.HideOk;
                RibbonItem("btnValidationDocValidate").Visibility = RibbonItem("btnValidationDocValidate").Enabled ?
                    BarItemVisibility.Always : BarItemVisibility.Never;
                RibbonItem("btnValidationDocValidateAll").Enabled =
                    Convert.ToBoolean(ServerInfo.Info["SI.ClientOkAll"]) && !ValidationSettings.HideOk;
                RibbonItem("btnValidationDocValidateAll").Visibility = RibbonItem("btnValidationDocValidateAll").Enabled ?
                    BarItemVisibility.Always : BarItemVisibility.Never;
            }
            m_DocumentErrorFieldIndex = -1;
            m_DocumentErrorMessage = new FieldValue();
            // Focus goes to the saved field index; without one, it goes to the first failing
            // field, or to 0 when all pass, or nowhere when there are no fields. Example: three
            // fields with field 1 invalid give focus 1.
            var validateFieldIndex = -1 != validateUiSettings.FieldIndex ? validateUiSettings.FieldIndex :
                (ValidateFields(0 != Fields.Length ? 0 : -1));
            if (0 <= validateFieldIndex)
            {
                panelFields.Focus(validateFieldIndex);
            }
            ApplyConditions();
            panelFields.ResizeFields();
        }

        /// <summary>
        /// Returns the index of the first enabled field that fails, or defaultFieldIndex when all
        /// pass. The first pass starts at startIndex and checks field validity and document-level
        /// cross checks. The second pass runs PostValidate on every field from 0.
        /// </summary>
        private int ValidateFields(int defaultFieldIndex, int startIndex = 0)
        {
            try
            {
                ValidateText.WriteTempLog("VCtrl.ValidateFields\r\n");
                // field validity and document error logic
                for (int fieldOrdinal = startIndex, fieldIndex = startIndex; fieldOrdinal < Fields.Length; fieldOrdinal++)
                {
                    var field = Fields[fieldOrdinal];
                    if (field.Enabled)
                    {
                        // A field that isn't fully valid stops the check here, so focus can move
                        // to it.
                        if (Validity.Valid != field.CheckValidity(m_Share, FieldValues))
                        {
                            ValidateText.WriteTempLog("VCtrl.ValidateFields[" + fieldIndex + "].CVFailed\r\n");
                            return fieldIndex;
                        }
                        var docValidMapping = field.CheckDocumentValidity(m_Share, FieldValues);
                        // One id returned: that field is made visible with DontHide and the check
                        // continues.
                        if (1 == docValidMapping.Count)
                        {
                            foreach (var f in Fields)
                            {
                                if (docValidMapping[0] == f.FieldIds[0])
                                {
                                    f.DontHide();
                                    break;
                                }
                            }
                        }
                        else if (0 < docValidMapping.Count)
                        {
                            var primaryFieldValue = FieldValues.GetValue(docValidMapping[0]);
                            var fieldFieldValue = FieldValues.GetValue(docValidMapping[1]);
                            // On a first attempt no mismatch is pending: it is recorded (unless a
                            // required field is still empty) and the check stops, so the user sees
                            // the mismatch message.
                            if (string.IsNullOrEmpty(m_DocumentErrorMessage.Value.Text(false)))
                            {
                                if (!field.Required || !string.IsNullOrEmpty(fieldFieldValue.Value.Text(false)))
                                {
                                    foreach (var f in Fields)
                                    {
                                        if (docValidMapping[0] == f.FieldIds[0])
                                        {
                                            f.DontHide();
                                            break;
                                        }
                                    }
                                    m_DocumentErrorFieldIndex = fieldIndex;
                                    m_DocumentErrorMessage = new FieldValue(
                                        new Block(EvlaNia.Properties.Resources.Message_Mismatch));
                                }
                                ValidateText.WriteTempLog("VCtrl.ValidateFields[" + fieldIndex + "].ErrorFailed\r\n");
                                return fieldIndex;
                            }
                            // With a mismatch already pending, Alt copies the primary value into
                            // this field and Shift accepts this field's value through
                            // SetDocumentValid. Without either key the mismatch stays and the
                            // check stops here again.
                            if (RaltaVik.KeyBoard.IsAltKeyDown())
                            {
                                m_DocumentErrorFieldIndex = -1;
                                m_DocumentErrorMessage = new FieldValue();
                                FieldValues.SetValue(docValidMapping[1], primaryFieldValue);
                                field.Value = primaryFieldValue;
                            }
                            else if (RaltaVik.KeyBoard.IsShiftKeyDown())
                            {
                                m_DocumentErrorFieldIndex = -1;
                                m_DocumentErrorMessage = new FieldValue();
                                field.SetDocumentValid(fieldFieldValue);
                            }
                            else
                            {
                                m_DocumentErrorFieldIndex = fieldIndex;
                                m_DocumentErrorMessage =
                                    new FieldValue(new Block(EvlaNia.Properties.Resources.Message_Mismatch));
                                return fieldIndex;
                            }
                        }
                        fieldIndex++;
                    }
                }
                // post validate
                for (int fieldOrdinal = 0, fieldIndex = 0; fieldOrdinal < Fields.Length; fieldOrdinal++)
                {
                    var field = Fields[fieldOrdinal];
                    if (field.Enabled)
                    {
                        if (!field.PostValidate(FieldValues))
                        {
                            return fieldIndex;
                        }
                        fieldIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "ValidateFields", ex);
                // On an exception it returns startIndex, which is never negative, so Validate
                // won't close the document and focus stays where checking began.
                return startIndex;
            }
            // Returned when all fields pass, which callers treat as validated.
            return defaultFieldIndex;
        }
        
        /// <summary>
        /// Saves UI state and field values to the server and closes the document; nextActionOffset,
        /// validatedAs and the error fields are passed through as given. Returns true when nothing
        /// was open or the server accepted, false after a failure, so callers don't fetch another
        /// document.
        /// </summary>
        private bool CloseDocument(bool duplicate = false, int nextActionOffset = 1, int validatedAs = -1,
            int errorNumber = 0, string errorMessage = "", bool body = false)
        {
            int[] selectedIds = null;
            string[] businessLineNames = null;
            var returnDisplayActionSettings = true; 
            if (DocumentDisplayed)
            {
                // UI state is captured before the call so that it is stored with the document.
                m_Document.ActionStatusSettings = SetDocumentValidationSettings();
                var cursor = Cursor;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Server.CloseDocument(ServerUrl, m_Document, MsEnvironment.UserName, duplicate, nextActionOffset,
                        validatedAs, MsEnvironment.ComputerName, MsEnvironment.UserName, errorNumber, errorMessage,
                        body, selectedIds, businessLineNames, returnDisplayActionSettings ? SetDocumentActionSettings() : null);
                }
                catch (Exception ex)
                {
                    // A lock-expected exception on a plain close (offset 1) is not shown. Other
                    // failures are shown, and "document not found in queue" is replaced by
                    // ChangesNotSavedException.
                    if (ex.Message != new ExpectingDocumentLockException().Message || 1 != nextActionOffset)
                    {
                        if (ex.Message.Contains("document not found in queue"))
                        {
                            ex = new ChangesNotSavedException();
                        }
                        ex.Show(Text);
                    }
                    return false;
                }
                finally
                {
                    // The document is dropped and the UI cleared even when the server call failed.
                    m_Document = null;
                    ClearDocument();
                    Cursor = cursor;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Deserializes the validation settings with the settings type that matches the document's
        /// queue. Any other action id, or a read failure, is shown, logged and returned as null.
        /// </summary>
        private EvlaNia.Actions.Validate.Fields.ValidationSettings GetValidationSettings(Guid actionId,
            byte[] actionSettings)
        {
            try
            {
                using (var dsn = new TextDeserializer(actionSettings))
                {
                    if (actionId.Equals(ValidateActionId))
                    {
                        return ((EvlaNia.Actions.Validate.ValidateSettings)new
                            EvlaNia.Actions.Validate.ValidateSettings().Deserialize(dsn)).ValidationSettings;
                    }
                    if (actionId.Equals(ValidateSkippedActionId))
                    {
                        return ((EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings)new
                            EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings().Deserialize(dsn)).ValidationSettings;
                    }
                    if (actionId.Equals(DelayedApplyActionId))
                    {
                        return ((EvlaNia.Actions.DelayedApply.DelayedApplySettings)new
                            EvlaNia.Actions.DelayedApply.DelayedApplySettings().Deserialize(dsn)).ValidationSettings;
                    }
                    throw new Exception("Unable to deserialize ValidationSettings from " + actionId);
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "GetValidationSettings", ex);
            }
            return null;
        }

        /// <summary>
        /// Packs the current field index and each field's HasBeenFocused flag, validity and data
        /// for storage with the document. A validity check that throws is stored as Invalid, so
        /// closing never stops on it.
        /// </summary>
        private byte[] SetDocumentValidationSettings()
        {
            var hasBeenFocused = new bool[Fields.Length];
            var valid = new Validity[Fields.Length];
            var fieldsData = new IFieldData[Fields.Length];
            for (var fieldIndex = 0; Fields.Length > fieldIndex; fieldIndex++)
            {
                var field = Fields[fieldIndex];
                hasBeenFocused[fieldIndex] = field.HasBeenFocused;
                try
                {
                    valid[fieldIndex] = field.CheckValidity(m_Share, FieldValues);
                }
                catch
                {
                    valid[fieldIndex] = Validity.Invalid;
                }
                fieldsData[fieldIndex] = field.FieldData;
            }
            return TextSerializer.ToBytes(new ValidateUISettings(panelFields.CurrentFieldIndex,
                hasBeenFocused, valid, fieldsData));
        }

        /// <summary>
        /// Writes the version number 1, then the field values: the layout that GetFieldValues reads
        /// back. It returns null when there are no field values.
        /// </summary>
        private byte[] SetDocumentActionSettings()
        {
            if (null == FieldValues)
                return null;

            using (var memoryStream = new MemoryStream())
            {
                using (var tsn = new TextSerializer(memoryStream))
                {
                    tsn.Write(1);
                    WfDocument.SerializeFieldValues(tsn, FieldValues);
                    // Rewinds the stream and copies everything written so far into the returned
                    // array.
                    memoryStream.Position = 0;
                    var bytes = new byte[memoryStream.Length];
                    memoryStream.Read(bytes, 0, (int)memoryStream.Length);
                    return bytes;
                }
            }
        }

        /// <summary>
        /// Returns the field values, or null when there are no bytes, the version isn't 1, or
        /// reading fails (the error is shown and logged).
        /// </summary>
        private IDictionary<Guid, FieldValue> GetFieldValues(byte[] documentActionSettings)
        {
            if (null != documentActionSettings)
            {
                try
                {
                    using (var dsn = new TextDeserializer(documentActionSettings))
                    {
                        var version = dsn.ReadInt32();
                        if (1 == version)
                        {
                            return WfDocument.DeserializeFieldValues(dsn);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.Show(Text);
                    LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "GetFieldValues", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the same layout as GetFieldValues, skips the field values, then reads the
        /// SeparateDocuments that follow. It returns null on missing bytes, another version or a
        /// failure; that failure is shown but not logged.
        /// </summary>
        public SeparateDocuments GetSeparateDocuments(Guid actionId, byte[] documentActionSettings)
        {
            if (null == documentActionSettings)
            {
                return null;
            }
            try
            {
                using (var binaryReader = new TextDeserializer(documentActionSettings))
                {
                    var version = binaryReader.ReadInt32();
                    if (1 == version)
                    {
                        WfDocument.DeserializeFieldValues(binaryReader);
                        return binaryReader.Read<SeparateDocuments>();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
            }
            return null;
        }

        /// <summary>
        /// Deserializes the classification data, showing, logging and returning null on failure.
        /// </summary>
        public Classified GetClassified(byte[] classified)
        {
            try
            {
                return TextDeserializer.FromBytes<Classified>(classified);
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "GetClassified", ex);
            }
            return null;
        }

        /// <summary>
        /// Deserializes the imported document description, showing, logging and returning null on
        /// failure.
        /// </summary>
        public DiskDocument GetDiskDocument(byte[] diskDocument)
        {
            try
            {
                return TextDeserializer.FromBytes<DiskDocument>(diskDocument);
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "GetDiskDocument", ex);
            }
            return null;
        }

        /// <summary>
        /// Resets the view after a close: caption, document and page buttons, page number, image,
        /// file, tooltip, fields and panel. The file browser is closed before the temp folder
        /// holding its PDF is deleted.
        /// </summary>
        private void ClearDocument()
        {
            m_Main.ResetCaption();
            EnableItems(new[] { "btnValidationDocValidate", "btnValidationDocValidateAll", "btnValidationDocValidateMultiple",
                "btnValidationDocReject", "btnValidationDocReject1", "btnValidationDocReject2", "btnValidationDocReject3",
                "btnValidationDocReject4", "btnValidationDocReject5", "btnValidationDocReject6", "btnValidationDocReject7",
                "btnValidationDocReject8", "btnValidationDocReject9", "btnValidationDocReject10", "btnValidationDocReject1_2",
                "btnValidationDocReject2_2", "btnValidationDocReject3_2", "btnValidationDocReject4_2", "btnValidationDocReject5_2",
                "btnValidationDocReject6_2", "btnValidationDocReject7_2", "btnValidationDocReject8_2", "btnValidationDocReject9_2",
                "btnValidationDocReject10_2", "btnValidationDocDelete", "btnValidationDocSkip", "btnValidationBookmarks",
                "btnValidationPageFirst", "btnValidationPagePrevious", "btnValidationPageNext", "btnValidationPageLast",
                "btnValidationPageGoTo"}, false);
            m_PageIndex = -1;
            grpPage.Text = m_PageNoNumberText;
            imgPage.ClearPage();
            m_FileBrowser.Close();
            HideErrorMessage();
            foreach (var field in Fields)
            {
                field.Close();
            }
            panelFields.ClearFields(m_Share);
            RaltaVik.Utilities.DeleteDirectory(m_DocumentTempDirectory);
        }

        private void HideErrorMessage()
        {
            toolTipError.HideHint();
        }

        /// <summary>
        /// Shows the focused field's error text, or the pending mismatch text when that field holds
        /// it, below and right of the field's label. The hint is placed so its right edge stays on
        /// screen. It is a no-op when the settings turn messages off.
        /// </summary>
        private void ShowErrorMessage(int fieldIndex)
        {
            if (!ValidationSettings.ShowErrorMessage)
                return;
            var errorText = Fields[fieldIndex].ErrorText;
            if (string.IsNullOrEmpty(errorText) && fieldIndex == m_DocumentErrorFieldIndex)
            {
                errorText = m_DocumentErrorMessage.Value.Text(false);
            }
            if (m_LastMessage != errorText)
            {
                HideErrorMessage();
            }
            if (!string.IsNullOrEmpty(errorText) && fieldIndex < panelFields.Fields.Count)
            {
                var fieldControl = panelFields.Fields[fieldIndex];
                var fieldLocation = panelFields.PointToScreen(fieldControl.Location);
                var fieldText = fieldControl.Tag as string;
                var offsetControl = new DevExpress.XtraEditors.LabelControl();
                int errorWidth;
                using (var graphics = CreateGraphics())
                {
                    // Width of the text plus the width of "000" as padding, so the screen-edge
                    // clamp leaves a margin.
                    errorWidth = TextRenderer.MeasureText(graphics, errorText, toolTipError.Appearance.Font).Width
                        + TextRenderer.MeasureText(graphics, "000", toolTipError.Appearance.Font).Width;
                    var tagWidth = TextRenderer.MeasureText(graphics, fieldText, toolTipError.Appearance.Font).Width;
                    // Moves right past the label text and down by a default label's height plus 5
                    // pixels.
                    fieldLocation.Offset(tagWidth, offsetControl.Height + 5);
                }
                if (fieldLocation.X > Screen.FromControl(this).Bounds.Right - errorWidth)
                {
                    fieldLocation.X = Screen.FromControl(this).Bounds.Right - errorWidth;
                }
                toolTipError.ShowHint(errorText, fieldLocation);
            }
            m_LastMessage = errorText;
        }

        /// <summary>
        /// On entering a field it shows the field's error and validity and turns to the right page.
        /// On leaving, it saves the value and re-checks validity. Either way, entering picks the
        /// image tool for the new field.
        /// </summary>
        private void field_FocusChanged(object sender, EventArgs e)
        {
            var args = e as FocusChangedEventArgs;
            if (null != args)
            {
                var fieldIndex = args.FieldIndex;
                var field = Fields[fieldIndex];
                if (args.Enter)
                {
                    ShowErrorMessage(fieldIndex);
                    ValidateText.WriteTempLog("VCtrl.FocusChanged[" + fieldIndex + "] (Enter)\r\n");
                    var valid = field.CheckValidity(m_Share, FieldValues);
                    imgPage.Valid = valid;
                    if (fieldIndex != args.FromFieldIndex)
                    {
                        var fieldValue = field.Value;
                        var pageNumber = field.PageNumber;
                        // PageNumber counts from 1, while 0 or negative counts from the end.
                        // Example with 5 pages: 2 gives index 1, 9 gives 4, -1 gives 4, and 0
                        // gives 5, which SetPage clamps to 4.
                        if (0 < pageNumber)
                        {
                            pageNumber -= 1;
                            pageNumber = Math.Min(m_FileBrowser.PageCount - 1, pageNumber);
                        }
                        else
                        {
                            pageNumber = m_FileBrowser.PageCount + pageNumber;
                            pageNumber = Math.Max(0, pageNumber);
                        }
                        // Stays on the current page if the value appears there, else goes to the
                        // value's first page; a value with no pages uses the configured page.
                        var pageIndexes = fieldValue.Value.PageIndexes();
                        SetPage(0 == pageIndexes.Length ? pageNumber :
                            pageIndexes.Contains(m_PageIndex) ? m_PageIndex : pageIndexes[0], true);
                        if (Validity.Valid != valid)
                        {
                            field.FocusInvalidCell();
                        }
                    }
                }
                else
                {
                    SaveFieldValue(fieldIndex);
                    ValidateText.WriteTempLog("VCtrl.FocusChanged[" + fieldIndex + "] (!Enter)\r\n");
                    imgPage.Valid = field.CheckValidity(m_Share, FieldValues);
                }
                // Text selection is offered only for editable fields that allow extraction;
                // DefaultTool 0 selects it as the active tool, and any other value uses zoom.
                if (args.Enter)
                {
                    var extractText = FieldView.ReadOnly != field.View && field.AllowExtractText;
                    imgPage.ToolSelectText = extractText;
                    imgPage.ToolType = extractText && 0 == field.DefaultTool ? ToolType.SelectText :
                        ToolType.Zoom;
                }
            }
        }

        /// <summary>
        /// On a cell change inside a field, the value is saved on leaving and the error hint
        /// follows the cell's validity: shown when invalid, hidden otherwise. The tool choice then
        /// follows the same rule as on focus.
        /// </summary>
        private void field_ColumnChanged(object sender, EventArgs e)
        {
            var args = e as FieldColumnChangedEventArgs;
            if (null != args)
            {
                var fieldIndex = args.FieldIndex;
                if (!args.Enter)
                {
                    SaveFieldValue(fieldIndex);
                }
                ValidateText.WriteTempLog("VCtrl.ColumnChanged[" + fieldIndex + "]\r\n");
                var field = Fields[fieldIndex];
                var valid = field.CheckCellValidity(m_Share, FieldValues);
                if (Validity.Invalid == valid)
                {
                    ShowErrorMessage(fieldIndex);
                }
                else
                {
                    HideErrorMessage();
                }
                var extractText = FieldView.ReadOnly != field.View && field.AllowExtractText;
                imgPage.ToolSelectText = extractText;
                imgPage.ToolType = extractText && 0 == field.DefaultTool ? ToolType.SelectText :
                    ToolType.Zoom;
            }
        }

        /// <summary>
        /// Any edit clears a pending mismatch, so the next validate starts the mismatch check
        /// afresh. The value is then saved, re-checked and its error shown.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            var args = e as ValueChangedEventArgs;
            if (null != args)
            {
                m_DocumentErrorFieldIndex = -1;
                m_DocumentErrorMessage = new FieldValue();
                var id = args.Id;
                SaveFieldValue(id);
                ValidateText.WriteTempLog("VCtrl.CheckValidity[" + id + "]\r\n");
                imgPage.Valid = Fields[id].CheckValidity(m_Share, FieldValues);
                ShowErrorMessage(id);
            }
        }

        /// <summary>
        /// Moves to the highlighted source page and draws a padded highlight around it. A
        /// zero-height rectangle only changes page, passing initial true so SetPage's keep-page
        /// rule applies.
        /// </summary>
        private void field_HighlightChanged(object sender, EventArgs e)
        {
            var args = (HighlightChangedEventArgs)e;
            var sourceInfo = args.SourceInfo;
            if (sourceInfo.PageIndex != m_PageIndex)
            {
                SetPage(sourceInfo.PageIndex, 0f == sourceInfo.RectanglePt.Height);
            }
            if (0f != sourceInfo.RectanglePt.Height)
            {
                var rectangle = sourceInfo.RectanglePt.PtToCm();
                // Pads 0.25 cm sideways and 0.15 cm vertically, or spans the page width less 0.1
                // cm margins. Example: left 2, top 5, width 4, height 1 gives 1.75, 4.85, 4.5,
                // 1.3.
                imgPage.HighlightCm = new RectangleF(
                    args.PageWidth ? 0.1f : rectangle.Left - 0.25f, rectangle.Top - 0.15f,
                    args.PageWidth ? imgPage.ImageSizeCm.Width - 0.2f : rectangle.Width + 0.5f, rectangle.Height + 0.3f);
                imgPage.WordGroups = new WordGroup[] { };
            }
        }

        /// <summary>
        /// Copies the field's value into FieldValues under the field's first id, overwriting any
        /// earlier entry.
        /// </summary>
        public void SaveFieldValue(int fieldIndex)
        {
            var id = Fields[fieldIndex].FieldIds[0];
            var fieldValue = Fields[fieldIndex].Value;
            FieldValues[id] = fieldValue;
        }

        /// <summary>
        /// Reopens the document recorded in m_LastDocumentId after closing the current one. A
        /// not-found reply clears the record and tells the user.
        /// </summary>
        private void btnValidationDocLastValidated_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Visible) return;
            if (null == m_LastDocumentId) return;
            try
            {
                if (CloseDocument())
                {
                    if (!Server.IsConnected(ServerUrl, ConnectedUserInfo)) throw new Exception(EvlaNia.Properties.Resources.Error_TooManyUsers);
                    try
                    {
                        // The header is looked up in the delayed-apply queue using the last
                        // document's timestamp id.
                        var documentHeader = Server.DocumentHeader(ServerUrl, new RemoteDocumentId
                        {
                            ActionId = DelayedApplyActionId,
                            Id = m_LastDocumentId.Id
                        });
                        var document = Server.OpenDocument(ServerUrl, documentHeader,
                            MsEnvironment.UserName, GroupNames(), true);
                        RibbonItem("btnValidationDocLastValidated").Enabled = false;
                        LoadDocument(document);
                    }
                    catch (Exception ex)
                    {
                        // Only not-found errors are handled here; others go to the outer handler.
                        if (!ex.Message.Contains("document not found")) throw;
                        m_LastDocumentId = null;
                        RibbonItem("btnValidationDocLastValidated").Enabled = false;
                        XtraMessageBox.Show(this, EvlaNia.Properties.Resources.Error_LastDocumentNotAvailable, Text);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Show(Text);
                LogException.WriteException(m_AppSettings.ModuleLabel, null, "Validate", "OpenLastValidated", ex);
            }
        }

        /// <summary>
        /// Sends an Enter keystroke instead of calling Validate directly; CmdKey maps Return to
        /// Validate(false).
        /// </summary>
        private void btnValidationDocValidate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Calls HaveAllBeenFocused on every field before validating.
        /// </summary>
        private void btnValidationDocValidateAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (var validatedField in Fields)
            {
                validatedField.HaveAllBeenFocused();
            }
            Validate(false);
        }

        /// <summary>
        /// Same as validate but passes duplicate true to the server close.
        /// </summary>
        private void btnValidationDocValidateMultiple_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Validate(true);
        }

        /// <summary>
        /// Maps the current field's values into others and applies conditions, then validates. It
        /// focuses the first failing field, or closes the document with the given outcome and opens
        /// the next. A mapping that reports true stops without validating.
        /// </summary>
        private void Validate(bool duplicate, int nextActionOffset = 3, int validatedAs = 1, int errorNumber = 0, string errorMessage = "")
        {
            if (!Visible || null == m_Document) return;
            // setup
            var fieldOrdinal = panelFields.CurrentFieldIndex;
            var field = Fields[fieldOrdinal];
            if (field.Enabled)
            {
                field.HasBeenFocused = true;
                var mapValues = new Dictionary<Guid, FieldValue>();
                // A true result keeps the user on this field after the mapping is applied; if
                // applying moved focus, it is put back.
                if (field.MapFields(mapValues))
                {
                    MapFields(field, mapValues);
                    HideErrorMessage();
                    if (fieldOrdinal != panelFields.CurrentFieldIndex)
                    {
                        panelFields.Focus(fieldOrdinal);
                    }
                    return;
                }
                MapFields(field, mapValues);
                HideErrorMessage();
            }
            // Conditions are applied again before checking when the settings ask for it, so any
            // AlwaysCheck changes they make are set before fields are checked.
            if (ValidationSettings.ApplyConditions)
            {
                ApplyConditions();
            }
            //validate
            var otherIndex = -2;
            // With Cycle, checking starts at the current field and wraps to the top only when
            // nothing fails from there. Example: at field 2 with only field 1 invalid, the first
            // run returns -2 and the second returns 1.
            if (ValidationSettings.Cycle)
            {
                otherIndex = ValidateFields(-2, fieldOrdinal);
            }
            fieldOrdinal = (0 <= otherIndex) ? otherIndex : ValidateFields(-2);
            //
            if (0 <= fieldOrdinal)
            {
                panelFields.Focus(fieldOrdinal);
            }
            else
            {
                // All checks passed. After a successful close the id is recorded for
                // last-validated, and the next document opens from it with reserved ones first,
                // except for delayed-apply documents, which leave the view empty.
                var originalDocument = m_Document.DocumentId;
                if (!CloseDocument(duplicate, nextActionOffset, validatedAs, errorNumber, errorMessage))
                {
                    return;
                }
                m_LastDocumentId = originalDocument;
                RibbonItem("btnValidationDocLastValidated").Enabled = true;
                if (!originalDocument.ActionId.Equals(DelayedApplyActionId))
                {
                    NextDocument(originalDocument, true, true);
                }
            }
        }

        /// <summary>
        /// For each enabled condition, looks for fields at or after the current field whose first
        /// id is the condition's field. When the condition holds on its value, it sets AlwaysCheck
        /// on each target field, true where the matching AlwaysCheck entry is 1.
        /// </summary>
        private void ApplyConditions()
        {
            var currentFieldIndex = panelFields.CurrentFieldIndex;
            foreach (var newLogicCondition in ValidationSettings.Conditions)
            {
                if (newLogicCondition.Enabled)
                {
                    var logicCondition = (LogicCondition)newLogicCondition;
                    for (var fieldIndex = currentFieldIndex; fieldIndex < Fields.Length; fieldIndex++)
                    {
                        if (Fields[fieldIndex].FieldIds[0].Equals(logicCondition.FieldId))
                        {
                            var fieldValue = FieldValues.GetValue(logicCondition.FieldId);
                            if (ApplyCondition(fieldValue.Value.Text(true), logicCondition.Condition,
                                logicCondition.Values))
                            {
                                foreach (var f in logicCondition.FieldIds.Select((fieldId, i) => new
                                {
                                    fieldId,
                                    i
                                }))
                                {
                                    Fields.FirstOrDefault(field => field.FieldIds[0].Equals(f.fieldId))?.
                                        SetAlwaysCheck(1 == logicCondition.AlwaysCheck[f.i], FieldValues);
                                }
                            }
                        }
                    }
                }
            }
        }

        private bool ApplyCondition(string fieldValue, LogicCondition.ApplyCondition condition,
            string[] compareValues)
        {
            switch (condition)
            {
                case LogicCondition.ApplyCondition.Empty:
                    return string.IsNullOrEmpty(fieldValue);
                case LogicCondition.ApplyCondition.NotEmpty:
                    return !string.IsNullOrEmpty(fieldValue);
                case LogicCondition.ApplyCondition.EqualTo:
                    return compareValues.Any(line =>
                        0 == string.Compare(fieldValue, line, StringComparison.CurrentCultureIgnoreCase));
                case LogicCondition.ApplyCondition.DifferentThan:
                    return compareValues.All(line =>
                        0 != string.Compare(fieldValue, line, StringComparison.CurrentCultureIgnoreCase));
                case LogicCondition.ApplyCondition.GreaterThan:
                    return fieldValue.ToDouble() > compareValues[0].ToDouble();
                case LogicCondition.ApplyCondition.GreaterThanOrEqualTo:
                    return fieldValue.ToDouble() >= compareValues[0].ToDouble();
                case LogicCondition.ApplyCondition.LessThan:
                    return fieldValue.ToDouble() < compareValues[0].ToDouble();
                case LogicCondition.ApplyCondition.LessThanOrEqualTo:
                    return fieldValue.ToDouble() <= compareValues[0].ToDouble();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Writes mapped values into FieldValues and matching fields, changing only text that
        /// differs ignoring case. Then it preprocesses the first matching field. If preprocessing
        /// yields only the trigger field or ids already mapped, ValidIfMultipleHits is called;
        /// otherwise each new id is written once, tracked in fieldsSet.
        /// </summary>
        private void MapFields(IValidateField field, IDictionary<Guid, FieldValue> mappedValues)
        {
            var myMappedFieldIds = mappedValues.Keys;
            var fieldsSet = new List<Guid>();
            foreach (var kvp in mappedValues)
            {
                if (0 != string.Compare(FieldValues.GetValue(kvp.Key).Value.Text(false),
                    kvp.Value.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                {
                    FieldValues.SetValue(kvp.Key, kvp.Value);
                }

                foreach (var f in Fields.Where(fld => fld.FieldIds[0].Equals(kvp.Key)))
                {
                    if (0 != string.Compare(f.Value.Value.Text(false), kvp.Value.Value.Text(false),
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        f.Value = kvp.Value;
                    }

                    var preprocessedValues = new Dictionary<Guid, FieldValue>();
                    f.Preprocess(m_Share, ServerInfo, FieldValues, preprocessedValues);
                    if (preprocessedValues.Keys.All(mappedFieldId => mappedFieldId.Equals(field.FieldIds[0]) ||
                        myMappedFieldIds.Contains(mappedFieldId)))
                    {
                        f.ValidIfMultipleHits(kvp.Value);
                        break;
                    }
                    foreach (var subKvp in preprocessedValues)
                    {
                        if (!fieldsSet.Contains(subKvp.Key))
                        {
                            fieldsSet.Add(subKvp.Key);
                            if (0 != string.Compare(FieldValues.GetValue(subKvp.Key).Value.Text(false), subKvp.Value.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                            {
                                FieldValues.SetValue(subKvp.Key, subKvp.Value);
                            }
                            foreach (var g in Fields.Where(fld => fld.FieldIds[0].Equals(subKvp.Key)))
                            {
                                if (0 != string.Compare(g.Value.Value.Text(false), subKvp.Value.Value.Text(false), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    g.Value = subKvp.Value;
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Each numbered handler rejects with the item at the same 0-based position in the first
        /// reject menu.
        /// </summary>
        private void btnValidationDocRejectNumber1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[0]);
        }

        private void btnValidationDocRejectNumber2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[1]);
        }

        private void btnValidationDocRejectNumber3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[2]);
        }

        private void btnValidationDocRejectNumber4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[3]);
        }

        private void btnValidationDocRejectNumber5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[4]);
        }

        private void btnValidationDocRejectNumber6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[5]);
        }

        private void btnValidationDocRejectNumber7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[6]);
        }

        private void btnValidationDocRejectNumber8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[7]);
        }

        private void btnValidationDocRejectNumber9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[8]);
        }

        private void btnValidationDocRejectNumber10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RejectDocument(m_Main.MnuValidationDocReject[0].ItemLinks[9]);
        }

        /// <summary>
        /// Rejects with the reason of the given menu item, only when a document is shown and the
        /// item is enabled and visible. The error number is the item's Tag plus 1.
        /// </summary>
        private void RejectDocument(BarItemLink errorButton)
        {
            if (!Visible)
                return;
            if (DocumentDisplayed && errorButton.Enabled && errorButton.Visible)
            {
                var originalDocument = m_Document.DocumentId;
                var rejectButtonId = (int)errorButton.Item.Tag;
                // When rejecting is allowed and IsWithin(MenuIcon, 1, 8) holds, rejection goes
                // through Validate, so fields must pass first. Otherwise the document is closed
                // directly with no field checks.
                if (ValidationSettings.AllowReject && RaltaVik.Extensions.Int32Extension.IsWithin(ValidationSettings.MenuIcon, 1, 8))
                {
                    Validate(false, 4, 5, rejectButtonId + 1, errorButton.Caption);
                }
                else
                {
                    if (!CloseDocumentOpenNext(4, 5, rejectButtonId + 1, errorButton.Caption))
                    {
                        return;
                    }
                    m_LastDocumentId = originalDocument;
                    RibbonItem("btnValidationDocLastValidated").Enabled = true;
                }
            }
        }

        /// <summary>
        /// After confirmation, closes with offset 6, status 3 and message "Deleted", opens the next
        /// document, and records the deleted one for last-validated.
        /// </summary>
        private void btnValidationDocDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DocumentDisplayed)
            {
                if (DialogResult.Yes == XtraMessageBox.Show(EvlaNia.Properties.Resources.Question_DeleteOneDocument, Text,
                    MessageBoxButtons.YesNo))
                {
                    var originalDocument = m_Document.DocumentId;
                    if (!CloseDocumentOpenNext(6, 3, 0, "Deleted"))
                    {
                        return;
                    }
                    m_LastDocumentId = originalDocument;
                    RibbonItem("btnValidationDocLastValidated").Enabled = true;
                }
            }
        }

        /// <summary>
        /// Skips without recording the document for last-validated.
        /// </summary>
        private void btnValidationDocSkip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseDocumentOpenNext(2, 4, 0, "");
        }

        /// <summary>
        /// Takes the id before closing, because CurrentDocumentId reads m_Document and the close
        /// clears it. Opens the next document only when the close succeeded.
        /// </summary>
        private bool CloseDocumentOpenNext(int nextActionOffset = 1, int validatedAs = -1, int errorNumber = 0, string errorMessage = "")
        {
            if (!Visible)
                return false;
            var originalDocument = CurrentDocumentId(ValidateActionId);
            if (!CloseDocument(false, nextActionOffset, validatedAs, errorNumber, errorMessage))
            {
                return false;
            }
            NextDocument(originalDocument);
            return true;
        }

        /// <summary>
        /// Skipped-queue counterparts of Previous, Open and Next.
        /// </summary>
        private void btnValidationDocSkippedPrevious_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrevDocument(CurrentDocumentId(ValidateSkippedActionId));
        }

        private void btnValidationDocSkippedOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Visible)
            {
                OpenDocument(ValidateSkippedActionId);
            }
        }

        private void btnValidationDocSkippedNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NextDocument(CurrentDocumentId(ValidateSkippedActionId));
        }

        /// <summary>
        /// Shows a page, clamped to the file's range, with the focused field's selection, and
        /// updates page buttons and captions. It returns at once for a file with no pages. With
        /// initial true it may keep the current page (see below).
        /// </summary>
        private void SetPage(int pageIndex, bool initial = false)
        {
            if (0 == m_FileBrowser.PageCount)
                return;
            var fieldIndex = panelFields.CurrentFieldIndex;
            var field = Fields[fieldIndex];
            // pages
            pageIndex = Math.Max(Math.Min(pageIndex, m_FileBrowser.PageCount - 1), 0);
            var fieldText = field.Value.Value;
            var displayInfo = field.DisplayInfo;
            // CSV fields get no selection rectangles.
            var selection = field is ValidateCsv ? new RectangleF[] { } :
                fieldText.SelectionCm(pageIndex);
            if (initial)
            {
                // don't change the page if there's no editing and no rectangle
                if ((FieldView.InputManualNavigation == field.View || FieldView.ReadOnly == field.View) && -1 != m_PageIndex)
                {
                    // For manual-navigation or read-only fields with a page already shown and
                    // nothing of the value on this page, the highlights are cleared and the page
                    // kept.
                    if (0 == selection.Length)
                    {
                        imgPage.WordGroups = new WordGroup[] { };
                        imgPage.HighlightCm = new RectangleF();
                        return;
                    }
                }
            }
            //
            if (displayInfo.ImageSelection.SelectionTypeAuto && 0 != selection.Length && 0 < selection[0].Width)
            {
                // An automatic selection type zooms to the first rectangle grown by 1 cm on every
                // side. Example: 3, 4, 5 × 2 becomes 2, 3, 7 × 4.
                var rect = fieldText.SelectionCm(pageIndex);
                displayInfo = new DisplayInfo(new ImageSelection(false, SelectionType.Lasso,
                    new RectangleF(rect[0].Left - 1f, rect[0].Top - 1f, rect[0].Width + 2f, rect[0].Height + 2f)),
                    displayInfo.ScaleMode, displayInfo.FontSize);
            }
            //
            if (m_PageIndex == pageIndex)
            {
                // On the same page only the selection is redrawn; buttons and captions stay as
                // they are.
                imgPage.SetPage(displayInfo, selection);
                return;
            }
            m_PageIndex = pageIndex;
            // buttons
            EnableItem("btnValidationPageFirst", 0 < m_PageIndex);
            EnableItem("btnValidationPagePrevious", 0 < m_PageIndex);
            EnableItem("btnValidationPageNext", m_FileBrowser.PageCount > m_PageIndex + 1);
            EnableItem("btnValidationPageLast", m_FileBrowser.PageCount > m_PageIndex + 1);
            EnableItem("btnValidationPageGoTo", 1 < m_FileBrowser.PageCount);
            // title
            if (btnBookmarks.Enabled)
            {
                // Caption shows the last bookmark starting at or before this page; the loop relies
                // on menu items being in ascending page order.
                var label = string.Empty;
                foreach (var link in mnuBookmarks.ItemLinks)
                {
                    if (link is BarButtonItemLink barLink)
                    {
                        if ((int)barLink.Item.Tag > pageIndex)
                        {
                            break;
                        }
                        label = barLink.Caption;
                    }
                }
                Text = string.Join(" - ", new[]{label, m_Document.WorkflowName, m_Main.TabTitle});
            }
            //
            grpPage.Text = string.Format(EvlaNia.Properties.Resources.Message_PageOf, 1 + m_PageIndex, m_FileBrowser.PageCount);
            // The page group caption holds the 1-based page and total, and the ribbon is updated
            // so the new caption is drawn.
            grpPage.Ribbon.Update();
            //
            imgPage.SetPage(m_FileBrowser, m_PageIndex, displayInfo, selection);
        }

        /// <summary>
        /// The page buttons pass neighbouring indexes; SetPage clamps any that fall outside the
        /// file.
        /// </summary>
        private void btnValidationPageFirst_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetPage(0);
        }

        private void btnValidationPagePrevious_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetPage(m_PageIndex - 1);
        }

        private void btnValidationPageNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetPage(m_PageIndex + 1);
        }

        private void btnValidationPageLast_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetPage(m_FileBrowser.PageCount - 1);
        }

        private void btnValidationPageGoTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog works in 1-based page numbers, converted to and from m_PageIndex.
            using (var dlg = new PageGoToDialog(m_AppSettings, m_FileBrowser.PageCount) { PageNumber = 1 + m_PageIndex })
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    SetPage(dlg.PageNumber - 1);
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer component container, disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Main split: the document or e-mail tabs on the left, the field panel on the right;
        /// Panel2 is the fixed panel.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitValidation;

        /// <summary>
        /// Its headers are hidden in Initialize; DisplayDocument switches between the document and
        /// e-mail pages.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabMode;

        private DevExpress.XtraTab.XtraTabPage pageDocument;

        /// <summary>
        /// Renders pages, takes selections for text extraction, and shows validity and highlights.
        /// </summary>
        private ImageEditor imgPage;

        private DevExpress.XtraTab.XtraTabPage pageEmail;

        /// <summary>
        /// Nested layout of the e-mail page: splitEmail holds splitHeader, stacked vertically,
        /// which holds splitDocuments; all positions are saved and restored.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitEmail;

        private DevExpress.XtraEditors.SplitContainerControl splitHeader;

        private DevExpress.XtraEditors.SplitContainerControl splitDocuments;

        /// <summary>
        /// Field editor panel; its events drive most of the field handling in this control.
        /// </summary>
        private EvlaNia.Actions.Validate.Fields.FieldsPanel panelFields;

        /// <summary>
        /// Hint used for field errors; its font follows FontSize and it stays for 20 seconds.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipError;

        /// <summary>
        /// Disposes the designer components along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The splitter positions set here are replaced by saved values
        /// in Initialize, and the field panel starts hidden until a document is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationControl));
            this.splitValidation = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabMode = new DevExpress.XtraTab.XtraTabControl();
            this.pageDocument = new DevExpress.XtraTab.XtraTabPage();
            this.imgPage = new EvlaNia.Controls.ImageEditor();
            this.pageEmail = new DevExpress.XtraTab.XtraTabPage();
            this.splitEmail = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitHeader = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitDocuments = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelFields = new EvlaNia.Actions.Validate.Fields.FieldsPanel();
            this.toolTipError = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation)).BeginInit();
            this.splitValidation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMode)).BeginInit();
            this.tabMode.SuspendLayout();
            this.pageDocument.SuspendLayout();
            this.pageEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitEmail)).BeginInit();
            this.splitEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).BeginInit();
            this.splitHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDocuments)).BeginInit();
            this.splitDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitValidation
            // 
            this.splitValidation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitValidation.Appearance.Options.UseBackColor = true;
            this.splitValidation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitValidation.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitValidation.Location = new System.Drawing.Point(0, 0);
            this.splitValidation.Name = "splitValidation";
            // 
            // splitValidation.Panel1
            // 
            this.splitValidation.Panel1.Controls.Add(this.tabMode);
            this.splitValidation.Panel1.Text = "Panel1";
            // 
            // splitValidation.Panel2
            // 
            this.splitValidation.Panel2.Controls.Add(this.panelFields);
            this.splitValidation.Panel2.Text = "Panel2";
            this.splitValidation.Size = new System.Drawing.Size(800, 400);
            this.splitValidation.SplitterPosition = 300;
            this.splitValidation.TabIndex = 1;
            this.splitValidation.Text = "splitFields";
            this.splitValidation.SizeChanged += new System.EventHandler(this.splitValidation_SizeChanged);
            // 
            // tabMode
            // 
            this.tabMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMode.Location = new System.Drawing.Point(0, 0);
            this.tabMode.Name = "tabMode";
            this.tabMode.SelectedTabPage = this.pageDocument;
            this.tabMode.Size = new System.Drawing.Size(488, 400);
            this.tabMode.TabIndex = 2;
            this.tabMode.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDocument,
            this.pageEmail});
            // 
            // pageDocument
            // 
            this.pageDocument.Controls.Add(this.imgPage);
            this.pageDocument.Name = "pageDocument";
            this.pageDocument.Size = new System.Drawing.Size(486, 375);
            this.pageDocument.Text = "Document";
            // 
            // imgPage
            // 
            this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.Validate;
            this.imgPage.Location = new System.Drawing.Point(0, 0);
            this.imgPage.Name = "imgPage";
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = SelectionType.Lasso;
            this.imgPage.ShowPreview = false;
            this.imgPage.Size = new System.Drawing.Size(486, 375);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // pageEmail
            // 
            this.pageEmail.Controls.Add(this.splitEmail);
            this.pageEmail.Name = "pageEmail";
            this.pageEmail.Size = new System.Drawing.Size(486, 375);
            this.pageEmail.Text = "Email";
            // 
            // splitEmail
            // 
            this.splitEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitEmail.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitEmail.Location = new System.Drawing.Point(0, 0);
            this.splitEmail.Name = "splitEmail";
            // 
            // splitEmail.Panel1
            // 
            this.splitEmail.Panel1.Text = "Panel1";
            // 
            // splitEmail.Panel2
            // 
            this.splitEmail.Panel2.Controls.Add(this.splitHeader);
            this.splitEmail.Panel2.Text = "Panel2";
            this.splitEmail.Size = new System.Drawing.Size(486, 375);
            this.splitEmail.SplitterPosition = 243;
            this.splitEmail.TabIndex = 0;
            this.splitEmail.Text = "splitEmail";
            // 
            // splitHeader
            // 
            this.splitHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHeader.Horizontal = false;
            this.splitHeader.Location = new System.Drawing.Point(0, 0);
            this.splitHeader.Name = "splitHeader";
            // 
            // splitHeader.Panel1
            // 
            this.splitHeader.Panel1.Controls.Add(this.splitDocuments);
            this.splitHeader.Panel1.Text = "Panel1";
            // 
            // splitHeader.Panel2
            // 
            this.splitHeader.Panel2.Text = "Panel2";
            this.splitHeader.Size = new System.Drawing.Size(231, 375);
            this.splitHeader.SplitterPosition = 47;
            this.splitHeader.TabIndex = 1;
            this.splitHeader.Text = "splitHeader";
            // 
            // splitDocuments
            // 
            this.splitDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDocuments.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitDocuments.Location = new System.Drawing.Point(0, 0);
            this.splitDocuments.Name = "splitDocuments";
            // 
            // splitDocuments.Panel1
            // 
            this.splitDocuments.Panel1.Text = "Panel1";
            // 
            // splitDocuments.Panel2
            // 
            this.splitDocuments.Panel2.Text = "Panel2";
            this.splitDocuments.Size = new System.Drawing.Size(231, 47);
            this.splitDocuments.SplitterPosition = 94;
            this.splitDocuments.TabIndex = 1;
            this.splitDocuments.Text = "splitDocuments";
            // 
            // panelFields
            // 
            this.panelFields.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelFields.Appearance.Options.UseBackColor = true;
            this.panelFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFields.Location = new System.Drawing.Point(0, 0);
            this.panelFields.Name = "panelFields";
            this.panelFields.Size = new System.Drawing.Size(300, 400);
            this.panelFields.TabIndex = 1;
            this.panelFields.Visible = false;
            // 
            // toolTipError
            // 
            this.toolTipError.AutoPopDelay = 20000;
            this.toolTipError.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter;
            // 
            // ValidationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitValidation);
            this.Name = "ValidationControl";
            this.Size = new System.Drawing.Size(800, 400);
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation)).EndInit();
            this.splitValidation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMode)).EndInit();
            this.tabMode.ResumeLayout(false);
            this.pageDocument.ResumeLayout(false);
            this.pageEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitEmail)).EndInit();
            this.splitEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
            this.splitHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDocuments)).EndInit();
            this.splitDocuments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
