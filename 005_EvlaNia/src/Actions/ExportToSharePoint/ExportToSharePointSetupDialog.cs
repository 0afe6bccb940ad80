/*
 * Edits an export-to-SharePoint settings object through a form. Display copies the settings into
 * the controls. Connect opens a MsalSharePointConnector or a BasicSharePointConnector and fills
 * the libraries; the chosen library fills the content types, and the chosen content type fills the
 * field-mapping tree. On OK, CheckSettings validates and Save writes the controls back into the
 * settings passed in. Remembered library and content type ids, plus the saved field mapping, let
 * each list reselect and refill after a reload. Any edit to the address, user, password or domain
 * calls Disconnect, which disables the document group and OK until Connect succeeds again.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;                   // For DXMenuItem and other menu classes
using DevExpress.XtraBars;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.SharePoint;
using EvlaNia.SharePoint.Basic;
using EvlaNia.SharePoint.Modern;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using static DevExpress.XtraEditors.XtraMessageBox;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace EvlaNia.Actions.ExportToSharePoint
{
    public class ExportToSharePointSetupDialog : XtraForm
    {
        private readonly AppSettings              m_AppSettings;
        /// <summary>
        /// Public so the caller can read the edited settings after the dialog returns OK; only
        /// btnOK_Click writes into it, through Save.
        /// </summary>
        public readonly  ExportToSharePointSettings m_Settings;
        private readonly ServerInfo               m_ServerInfo;
        /// <summary>
        /// Taken once at construction; the preview documents are dated ten minutes before it.
        /// </summary>
        private readonly DateTime                 m_SetupStart;
        /// <summary>
        /// Passed to the preview documents and to ContentTypeDialog.
        /// </summary>
        private readonly Field[]                  m_Fields;

        /// <summary>
        /// Library id to reselect whenever lstLibrary is refilled; it comes from the settings and
        /// is not updated when the user picks a library, since Save reads the selected item
        /// instead.
        /// </summary>
        private string m_LibraryId;
        /// <summary>
        /// Content type id to reselect when lstContentType is refilled; it is updated on every
        /// non-null selection, so it survives the list being cleared by a disconnect or a failed
        /// connect.
        /// </summary>
        private string m_ContentTypeId;
        /// <summary>
        /// Chosen in ContentTypeDialog and saved as is; Guid.Empty until the settings or that
        /// dialog set it.
        /// </summary>
        private Guid   m_ContentTypeFieldId = Guid.Empty;

        private readonly SharePointManager m_SharePointManager = new SharePointManager();

        /// <summary>
        /// Starts as a basic connector so Close and Connected can be called before any connect;
        /// Connect replaces it with the type matching the chosen authentication.
        /// </summary>
        private ISharePointConnector       m_Connector = new BasicSharePointConnector();
        /// <summary>
        /// Saved mapping from field id to stored value parts, read by UpdateFieldMapping to fill
        /// the Value column; the current mapping is read back from the tree by the FieldMapping
        /// property instead.
        /// </summary>
        private IDictionary<string, string[]> m_FieldMapping;

        /// <summary>
        /// Address used by the last Connect attempt; when a new attempt uses another address,
        /// libraries, content types and mapping are cleared.
        /// </summary>
        private string m_Connected_Url;
        /// <summary>
        /// Address picked in ServerUrlDialog when the address field holds more than one entry.
        /// </summary>
        private string m_ConnectServerUrl;

        /// <summary>
        /// Fore color of the value editor at construction, restored by ShowPreview when an
        /// expression evaluates without error.
        /// </summary>
        private readonly Color m_ValidForeColor;

        /// <summary>
        /// Given to both CheckList in Display and ListChecked in the FileSource property, so the
        /// same array turns the saved FileSource number into checked items and back.
        /// </summary>
        private readonly int[] FileTypes = new int[]
        {
            16,
            512,
            1024,
            2048,
            1048576,
            2097152,
            33554432,
            32,
            64,
            128,
            256,
            65536,
            4096,
            16384,
            32768,
            4194304,
            16777216,
            67108864,
            8192,
            131072,
            262144,
        };

        /// <summary>
        /// Rebuilt on every click of a mapping value's menu button; m_PopupMenuRightClick receives
        /// the out value of the same build.
        /// </summary>
        private PopupMenu                     m_PopupMenu;
        private DXSubMenuItem                 m_PopupMenuRightClick;
        /// <summary>
        /// Value editor whose menu button opened the popup; ApplyMenuOption writes into it.
        /// </summary>
        private ButtonEdit                    m_Field;

        /// <summary>
        /// Replaced by a deep copy in Display, passed to FileSourceLabelsDialog, and saved by
        /// reference.
        /// </summary>
        private FileSourceLabelsSettings      m_FileSourceLabels  = new FileSourceLabelsSettings();

        /// <summary>
        /// Password as loaded by Display; txtPassword_EditValueChanging compares edits against it
        /// and empties it after the first change.
        /// </summary>
        private string                        m_Password          = string.Empty;

        /// <summary>
        /// Builds the value popup menu and converts mapping values between stored parts (Normalize)
        /// and editor text (Localize).
        /// </summary>
        private readonly EvaluateMenu         m_Menu              = new EvaluateMenu();

        private System.ComponentModel.IContainer components;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpServer;
        private ComboBoxEdit lstLibrary;
        private CheckEdit chkLog;
        private SimpleButton btnConnect;
        private SpinEdit txtTimeout;
        private LabelControl lblSeconds;
        private LabelControl lblUrl;
        private LabelControl lblTimeout;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpDocuments;
        private LabelControl lblContentType;
        private ComboBoxEdit lstContentType;
        private LabelControl lblDocumentName;
        private LabelControl lblLibrary;
        private DevExpress.Utils.ToolTipController toolTipController;
        private SimpleButton btnHelp;
        private DropDownButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private Formula txtDocumentName;
        private PictureEdit tipDescription;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblFileSource;
        private PictureEdit tipDateFormat;
        private Formula txtDateFormat;
        private LabelControl lblDateFormat;
        private LabelControl labelControl2;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private RepositoryItemButtonEdit txtValue;
        private CheckedComboBoxEdit lstFileSource;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private System.Windows.Forms.Timer timerLoadConnect;
        private LabelControl txtSharePointVersion;
        private SimpleButton btnFileSourceSetup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLength;
        private Formula txtUrl;
        private LabelControl txtModernUserName;
        private LabelControl lblChunkSize;
        private CheckEdit chkChunks;
        private ComboBoxEdit lstChunkSize;
        private ComboBoxEdit txtPassword;
        private LabelControl lblPassword;
        private LabelControl lblUserName;
        private TextEdit txtUserName;
        private ComboBoxEdit lstAuthentication;
        private LabelControl lblAuthentication;
        private PanelControl panelBasic;
        private PanelControl panelModern;
        private TextEdit txtDomain;
        private LabelControl lblDomain;

        public ExportToSharePointSetupDialog(AppSettings appSettings, ExportToSharePointSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool trace)
        {
            InitializeComponent();
            this.Opacity = 0;

            this.Text            = actionNumber + " " + settings.Label + " - Setup";

            m_AppSettings        = appSettings;
            m_Settings           = settings;
            m_ServerInfo         = serverInfo;
            m_SetupStart         = DateTime.Now;
            m_Fields             = fields;

            m_SharePointManager.MetaServerUrl = m_ServerInfo.Url;

            // Captured before any ShowPreview call can turn the editor text red.
            m_ValidForeColor     = this.txtValue.Appearance.ForeColor;

            // Both formula editors share one preview evaluator, later given its file label and
            // extension by UpdateFileInfo; it is evaluated once here against a preview document.
            txtUrl.Evaluator     = txtDocumentName.Evaluator = new EvaluateFileFileNamePreview(txtDocumentName);
            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, 2, "");

            // Evaluated document given to m_Menu, which uses it to evaluate and build menus for
            // mapping values.
            var evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluateDocument.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), 
                                      null, 
                                      new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21.0f, 29.7f) });
            m_Menu.Evaluator     = evaluateDocument;

            txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((EvaluateExtractDate)txtDateFormat.Evaluator).Evaluate(654321);

            // Display runs while the password reveal button still has its designer visibility
            // (visible), so txtPassword_EditValueChanging leaves the loaded password alone; only
            // afterwards is the button hidden, unless Ctrl and Shift are held as the dialog opens.
            Display(m_Settings);
            txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        /// <summary>
        /// Closes the connector however the form is closed.
        /// </summary>
        private void ExportToSharePointSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            Disconnect();
        }

        #region ' Page '

        private void ExportToSharePointSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 600, 750, true);
            // Both authentication panels sit at the same spot;
            // lstAuthentication_SelectedIndexChanged makes only one of them visible.
            panelModern.Location = panelBasic.Location;
        }

        #endregion ' Page '

        #region ' Authentication '

        /// <summary>
        /// Opens a connection with the current entries and refills the libraries. With init true
        /// (the delayed connect after loading connected settings) the shown modern user name is
        /// kept and an AuthenticationFailedException is rethrown to the caller; otherwise it is
        /// swallowed and the dialog stays disconnected. Other errors are shown in a message box.
        /// The outcome decides the accept button and whether the document group and OK are enabled.
        /// </summary>
        private void Connect(bool init = false)
        {
            using (new WaitCursor(this))
            {
                var label = string.Empty;
                if (!init)
                {
                    txtModernUserName.Text = "";
                }

                try
                {
                    // Disconnect first so that any failure below leaves the dialog in its
                    // disconnected state.
                    Disconnect();

                    // Trims the user name and password in their boxes before they are read.
                    CheckConnectionSettings();

                    // With zero or one address entries the entries are joined, so one entry gives
                    // that address and none gives an empty string (new Uri then throws and the
                    // error is shown); with two or more entries the address picked in
                    // ServerUrlDialog is used.
                    label = ServerUrl.Length <= 1 ? string.Join("", ServerUrl) : m_ConnectServerUrl;

                    var log = new Log(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), "SharePoint");

                    m_Connector.Close();
                    // Item 1 of lstAuthentication is "Basic"; every other index, including -1 for
                    // no selection, takes the modern path.
                    if (1 != lstAuthentication.SelectedIndex)
                    {
                        m_Connector = new MsalSharePointConnector();
                        // With no user yet, SharePointHelper.Login supplies one for this address;
                        // after a successful open the connector's own user name is shown.
                        if (string.IsNullOrEmpty(txtModernUserName.Text))
                        {
                            txtModernUserName.Text = SharePointHelper.Login(label);
                        }

                        m_Connector.Open(log, new Uri(label), txtModernUserName.Text, Password, Domain, TimeoutSeconds);
                        txtModernUserName.Text = m_Connector.UserName;
                    }
                    else
                    {
                        m_Connector = new BasicSharePointConnector();
                        m_Connector.Open(log, new Uri(label), UserName, Password, Domain, TimeoutSeconds);
                    }

                    Cursor.Current = Cursors.WaitCursor;
                }
                catch (AuthenticationFailedException)
                {
                    if (init)
                    {
                        throw;
                    }
                }
                catch (Exception err)
                {
                    err.Show(this.Text);
                }

                // A failed connect, or an address other than last time, drops all lists, since
                // libraries and content types come from the connected address.
                if (!m_Connector.Connected || (string.Compare(m_Connected_Url, label, StringComparison.CurrentCulture) != 0))
                {
                    lstLibrary.Properties.Items.Clear();
                    lstLibrary.SelectedItem           = null;
                    lstContentType.Properties.Items.Clear();
                    lstContentType.SelectedItem       = null;
                    lstMapping.Nodes.Clear();
                }

                m_Connected_Url = label;

                if (m_Connector.Connected)
                {
                    lstLibrary.Properties.Items.Clear();
                    var libraries = m_Connector.GetLibraries();
                    lstLibrary.Properties.Items.AddRange(libraries);
                    // Reselects the remembered library by id; if the selection changes,
                    // lstLibrary_SelectedIndexChanged loads and reselects the content types before
                    // the mapping is rebuilt on the next line.
                    lstLibrary.SelectedItem = libraries.FirstOrDefault(lib => lib.Id == m_LibraryId);
                    UpdateFieldMapping();

                    // Enter now confirms the dialog instead of connecting.
                    AcceptButton = btnOK;

                    grpDocuments.Enabled = true;
                    btnOK.Enabled        = true;

                    txtDocumentName.CursorAtEnd();
                }
                else
                {
                    AcceptButton = btnCancel;

                    grpDocuments.Enabled = false;
                    btnOK.Enabled        = false;
                    txtSharePointVersion.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Item 0 is "Modern" and item 1 "Basic"; exactly one panel is visible and enabled, and the
        /// modern user name label is shown only on the modern side.
        /// </summary>
        private void lstAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelModern.Enabled = panelModern.Visible = txtModernUserName.Visible = 1 != lstAuthentication.SelectedIndex; // Modern
            panelBasic.Enabled  = panelBasic.Visible                              = 1 == lstAuthentication.SelectedIndex; // Basic
        }

        /// <summary>
        /// Each change to a connection field drops the connection, so OK stays disabled until
        /// Connect runs with the new values.
        /// </summary>
        private void txtUrl_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtUserName_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtDomain_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// With two or more address entries, asks which one to connect to; cancelling leaves
        /// everything as it was. The modern user name is cleared so that the modern path asks
        /// SharePointHelper.Login for a user again.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (1 < ServerUrl.Length)
            { 
                using (var dialog = new ServerUrlDialog(m_AppSettings, m_ConnectServerUrl))
                { 
                    if (DialogResult.OK != dialog.ShowDialog())
                    {
                        return;
                    }

                    m_ConnectServerUrl = dialog.ServerUrl;
                }
            }

            txtModernUserName.Text = "";
            Connect();
        }

        #endregion ' Authentication '

        #region ' Settings '

        /// <summary>
        /// Copies settings into the controls; Paste also uses it. Library, content type and mapping
        /// are stored as remembered ids and data rather than selected, since the lists only fill
        /// after a connect. If the settings were saved while connected, the timer starts a connect
        /// once the message loop runs.
        /// </summary>
        private void Display(ExportToSharePointSettings settings)
        {
            txtDescription.Text     = settings.Description;

            txtUrl.Value            = settings.ServerUrl;
            lstAuthentication.SelectedIndex   = settings.Authentication;
            txtModernUserName.Text  = txtUserName.Text = settings.UserName;
            // m_Password is set before the text, so even with the reveal button hidden (as on
            // Paste) txtPassword_EditValueChanging sees the new text equal to m_Password and
            // neither clears it nor shows the button.
            m_Password              = settings.Password;
            txtPassword.Text        = settings.Password;
            m_ConnectServerUrl      = settings.ConnectServerUrl;
            txtDomain.Text          = settings.Domain;
            chkChunks.Checked       = !settings.NoChunk;
            // Maps the byte count to a list position: 256 * 1024 = 262144 gives index 2, "256 KB".
            // A size not in the list gives -1, which leaves nothing selected.
            lstChunkSize.SelectedIndex = new List<int> { 64 * 1024, 128 * 1024, 256 * 1024, 512 * 1024, 1 * 1024 * 1024, 2 * 1024 * 1024, 4 * 1024 * 1024 }.IndexOf(settings.ChunkSize);
            txtTimeout.Value        = settings.TimeoutSeconds;
            chkLog.Checked          = settings.Log;

            lstFileSource.CheckList(settings.FileSource, FileTypes);
            m_FileSourceLabels      = settings.FileSourceLabels.DeepCopy();

            // Clearing a previous selection empties the content types through
            // lstLibrary_SelectedIndexChanged before the new ids are stored.
            lstLibrary.SelectedItem = null;
            m_LibraryId             = settings.LibraryId;
            txtDocumentName.Value   = settings.DocumentName;
            lstContentType.SelectedItem = null;
            m_ContentTypeId         = settings.ContentTypeId;
            m_ContentTypeFieldId    = settings.ContentTypeFieldId;
            m_FieldMapping          = settings.FieldMapping;
            txtDateFormat.Value     = settings.DateFormat;

            // Brings the document name preview's file label and extension in line with the loaded
            // file source and labels.
            UpdateFileInfo();
            if (settings.Connected)
            {
                timerLoadConnect.Start();
            }
        }

        /// <summary>
        /// Stops first so the tick runs only once. A modern attempt that fails authentication with
        /// the kept user name is retried once with init false, which clears the user name so a new
        /// login is asked for; a second failure is swallowed inside Connect.
        /// </summary>
        private void timerLoadConnect_Tick(object sender, EventArgs e)
        {
            timerLoadConnect.Stop();
            try
            {
                Connect(true);
            }
            catch (AuthenticationFailedException)
            {
                Connect();
            }
        }

        /// <summary>
        /// Writes control values into the given settings; btnOK_Click passes m_Settings after
        /// CheckSettings, while mnuCopy_ItemClick passes a deep copy without any checks.
        /// </summary>
        private void Save(ExportToSharePointSettings settings)
        {
            settings.Description          = txtDescription.Text.Trim();

            settings.ServerUrl            = ServerUrl;
            // True only between a successful Connect and the next Disconnect, so only settings
            // saved while connected reconnect on reopening.
            settings.Connected            = btnOK.Enabled;
            settings.Authentication       = lstAuthentication.SelectedIndex;
            // Modern stores the user shown after login; basic stores the typed user.
            settings.UserName             = 1 != lstAuthentication.SelectedIndex ? txtModernUserName.Text : txtUserName.Text;
            // Not passed through the trimming Password property; on the OK path,
            // CheckConnectionSettings has already trimmed the box.
            settings.Password             = txtPassword.Text;

            settings.ConnectServerUrl     = m_ConnectServerUrl;
            settings.Domain               = Domain;
            settings.NoChunk              = !chkChunks.Checked;
            // Must stay in the same order as the list in Display. SelectedIndex is used directly
            // as an index. With no selection (-1) the current chunk size is kept.
            settings.ChunkSize            = -1 == lstChunkSize.SelectedIndex ? settings.ChunkSize : new List<int> { 64 * 1024, 128 * 1024, 256 * 1024, 512 * 1024, 1 * 1024 * 1024, 2 * 1024 * 1024, 4 * 1024 * 1024 } [lstChunkSize.SelectedIndex];
            settings.TimeoutSeconds       = this.TimeoutSeconds;
            settings.Log                  = chkLog.Checked;

            settings.FileSource           = FileSource;
            settings.FileSourceLabels     = m_FileSourceLabels;

            // Empty string when no library is selected; the content type below follows the same
            // rule.
            settings.LibraryId            = null == lstLibrary.SelectedItem ? string.Empty : ((Library)lstLibrary.SelectedItem).Id;
            settings.DocumentName         = txtDocumentName.Value;
            settings.ContentTypeId        = null == lstContentType.SelectedItem ? string.Empty : ((ContentType)lstContentType.SelectedItem).Id;

            settings.ContentTypeFieldId   = m_ContentTypeFieldId;

            // Read back from the tree, not from m_FieldMapping.
            settings.FieldMapping         = FieldMapping;

            settings.DateFormat           = txtDateFormat.Value;
        }

        /// <summary>
        /// Formula entries; more than one entry makes btnConnect_Click ask which address to use.
        /// </summary>
        private string[] ServerUrl => txtUrl.Value;

        private string   UserName  => txtUserName.Text.Trim();

        private string   Password  => txtPassword.Text.Trim();

        private string   Domain    => txtDomain.Text.Trim();

        /// <summary>
        /// The designer limits the spin edit to 1..999.
        /// </summary>
        private int      TimeoutSeconds => Convert.ToInt32(txtTimeout.Value);

        /// <summary>
        /// Zero means no file source is checked, which CheckSettings rejects.
        /// </summary>
        private int FileSource
        {
            get
            {
                return lstFileSource.ListChecked(FileTypes);
            }
        }

        /// <summary>
        /// Builds field id to normalized value parts from the tree, leaving out rows with an empty
        /// value. Dictionary.Add throws if two rows share a field id.
        /// </summary>
        private IDictionary<string, string[]> FieldMapping
        {
            get
            {
                var dict = new Dictionary<string, string[]>();
                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    var field = ((IndexField)node.GetValue(colField)).Id;
                    var value = (string)node.GetValue(colValue);
                    if (!string.IsNullOrEmpty(value))
                    {
                        string [] newValue = m_Menu.Normalize(value);
                        dict.Add(field, newValue);
                    }
                }

                return dict;
            }
        }

        #endregion ' Settings '

        #region ' SharePoint '

        /// <summary>
        /// Content types are cleared first, so no library means an empty list. Reselecting the
        /// remembered content type raises lstContentType_SelectedIndexChanged, which rebuilds the
        /// mapping.
        /// </summary>
        private void lstLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstContentType.Properties.Items.Clear();
            var library = (Library)lstLibrary.SelectedItem;
            if (null != library)
            {
                lstContentType.Properties.Items.Clear();
                var ctypes = m_Connector.GetContentTypes(library);
                lstContentType.Properties.Items.AddRange(ctypes); 
                lstContentType.SelectedItem = ctypes.FirstOrDefault(ct => ct.Id == m_ContentTypeId);
            }
        }

        /// <summary>
        /// A null selection keeps the previous id so it can be reselected after the list reloads.
        /// The mapping is rebuilt either way and stays empty while either list has no selection.
        /// Connector errors are shown, not thrown.
        /// </summary>
        private void lstContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var contentType = (ContentType)lstContentType.SelectedItem;
                if (null != contentType)
                { 
                    m_ContentTypeId = contentType.Id;
                }
                UpdateFieldMapping();
            }
            catch (Exception error)
            {
                XtraMessageBox.Show(error.Message, this.Text);
            }
        }

        /// <summary>
        /// Rebuilds the tree from the connector's index fields for the selected library and content
        /// type, filling each row's value from m_FieldMapping. Fields of type "URL" and fields
        /// already in the tree are skipped. Edits typed into the tree are not kept across a
        /// rebuild, because values are refilled only from m_FieldMapping.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try
            {
                lstMapping.Nodes.Clear();
                var library     = (Library)lstLibrary.SelectedItem;
                var contentType = (ContentType)lstContentType.SelectedItem;
                if (null != library && null != contentType)
                {
                    var indexFields = m_Connector.GetIndexFields(library, contentType);
                    foreach (var field in indexFields)
                    {
                        if (("URL" != field.FieldType) && 
                            (null == lstMapping.FindNodeByFieldValue(colField.FieldName, field)))
                        { 
                            // Cells follow column order: the field object, its type, its max
                            // length (blank when MaxLength is -1, so 255 shows "255"), and an
                            // empty value.
                            var node = lstMapping.AppendNode(new object[] 
                            { 
                                field,
                                field.FieldType, 
                                (-1 == field.MaxLength) ? "" : field.MaxLength.ToString(),
                                "" 
                            }, -1);
                            // Matches on field id with a case-sensitive culture comparison;
                            // Localize turns the stored parts back into editor text.
                            foreach (var kvp in m_FieldMapping)
                            {
                                if (string.Compare(field.Id, kvp.Key, StringComparison.CurrentCulture) == 0) 
                                {
                                    node[colValue] = m_Menu.Localize(kvp.Value, false);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                XtraMessageBox.Show(error.Message, this.Text);
            }
        }

        /// <summary>
        /// Called by the connection edit handlers, by Connect before each attempt, and on close.
        /// Enter goes to Connect when that button is enabled, otherwise to Cancel.
        /// </summary>
        private void Disconnect()
        {
            m_Connector?.Close();

            AcceptButton              = btnConnect.Enabled ? btnConnect : (IButtonControl)btnCancel;
            grpDocuments.Enabled      = false;
            btnOK.Enabled             = false;
            txtSharePointVersion.Text = string.Empty;
        }

        #endregion ' SharePoint '

        #region ' Copy / Paste '

        /// <summary>
        /// Paste is enabled only when the clipboard holds settings of this type.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExportToSharePointSettings>();
        }

        /// <summary>
        /// Works on a deep copy, so copying never changes m_Settings; Save fills the copy from the
        /// controls. A failure in Save or on the clipboard shows the same single message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                settings.ToClipboard();
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        /// <summary>
        /// Pasted settings go through Display, so they replace every control and may start the
        /// delayed connect.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportToSharePointSettings settings = ClipBoard.FromClipboard<ExportToSharePointSettings>();
            if (null != settings)
            {
                Display(settings);
            }
        }

        #endregion ' Copy / Paste '

        #region ' Button '

        /// <summary>
        /// Opens the help page with the shell's default handler.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.help-portal.example/metaserver/help/export/030-070");
        }

        /// <summary>
        /// DialogResult is reset to None so a failed check keeps the dialog open; the settings are
        /// written and OK is set only when CheckSettings passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch(Exception error)
            {
                XtraMessageBox.Show(this, error.Message, this.Text);
            }
        }

        #endregion ' Button '

        #region ' Check '

        /// <summary>
        /// Throws with a message and focuses the offending control at the first problem, checked in
        /// this order: file source, library, document name text, document name formula, content
        /// type.
        /// </summary>
        private void CheckSettings()
        {
            CheckConnectionSettings();

            if (0 == FileSource)
            {
                lstFileSource.Focus();
                throw new Exception("Please select a File source.");
            }

            if (string.IsNullOrEmpty(lstLibrary.Text))
            {
                lstLibrary.Focus();
                throw new Exception("Please select a Library.");
            }

            if (string.IsNullOrEmpty(txtDocumentName.Text))
            {
                txtDocumentName.Focus();
                throw new Exception("Please provide a Document name.");
            }

            // Reading Value evaluates the document name; if that throws, the editor is focused and
            // the original exception is rethrown.
            Control errorControl = null;
            try
            {
                errorControl = txtDocumentName;

                var documentName = txtDocumentName.Value;
            }
            catch
            {
                errorControl?.Focus();
                throw;
            }

            if (string.Empty == lstContentType.Text)
            {
                lstContentType.Focus();
                throw new Exception("Please select a Content type.");
            }
        }

        /// <summary>
        /// Writes the trimmed user name and password back into their boxes; if trimming changes a
        /// value, its change handler calls Disconnect.
        /// </summary>
        private void CheckConnectionSettings()
        {
            // Clean up entries.
            txtUserName.Text = UserName;
            txtPassword.Text = Password;
        }
        #endregion ' Check '


        #region ' Settings '

        /// <summary>
        /// Runs when the file source drop-down closes, after items have been checked or unchecked.
        /// </summary>
        private void lstFileSource_Closed(object sender, ClosedEventArgs e)
        {
            UpdateFileInfo();
        }

        /// <summary>
        /// Pushes the chosen sources' labels and export extensions into the document name preview
        /// evaluator.
        /// </summary>
        private void UpdateFileInfo()
        {
            GetFileInfo(out var sourceLabel, out var sourceExtensions, out var exportExtensions);

            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).ImportFileLabel = sourceLabel;
            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).FileExtension   = exportExtensions;
        }

        /// <summary>
        /// Builds " or "-joined lists from the FileSource flags. Each set flag adds one label from
        /// m_FileSourceLabels.Labels at a fixed index and, for most flags, extensions, skipping any
        /// extension already added. Output follows the order of the tests, not flag value: with 16
        /// and 512 set, 512 is tested first, giving labels Labels[9] then Labels[4] and extensions
        /// ".TIF or .PDF". With no flags set, all three outputs are empty strings.
        /// </summary>
        private void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
        {
            var labels     = new List<string>();
            var srcExts    = new List<string>();
            var exportExts = new List<string>();
            if (0 != (1 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[0]);
                if (!srcExts.Contains(".XML")) 
                {
                    srcExts.Add(".XML");
                }
                if (!exportExts.Contains(".XML"))
                {
                    exportExts.Add(".XML");
                }
            }

            if (0 != (2 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[1]);
                if (!srcExts.Contains(".PDF"))
                {
                    srcExts.Add(".PDF");
                }
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            // Some flags, such as 4, 32 and 64, add an export extension but no source extension.
            if (0 != (4 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[2]);
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            if (0 != (8 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[3]);
                if (!srcExts.Contains(".XML"))
                {
                    srcExts.Add(".XML");
                }
                if (!exportExts.Contains(".XML"))
                {
                    exportExts.Add(".XML");
                }
            }

            if (0 != (512 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[9]);
                if (!srcExts.Contains(".TIF"))
                {
                    srcExts.Add(".TIF");
                }
                if (!exportExts.Contains(".TIF"))
                {
                    exportExts.Add(".TIF");
                }
            }

            if (0 != (4096 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[12]);
                if (!srcExts.Contains(".TIF"))
                {
                    srcExts.Add(".TIF");
                }
                if (!exportExts.Contains(".TIF"))
                {
                    exportExts.Add(".TIF");
                }
            }

            if (0 != (16 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[4]);
                if (!srcExts.Contains(".PDF"))
                {
                    srcExts.Add(".PDF");
                }
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            if (0 != (65536 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[16]);
                if (!srcExts.Contains(".PDF"))
                {
                    srcExts.Add(".PDF");
                }
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            if (0 != (1024 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[10]);
                if (!srcExts.Contains(".JPG"))
                {
                    srcExts.Add(".JPG");
                }
                if (!exportExts.Contains(".JPG"))
                {
                    exportExts.Add(".JPG");
                }
            }

            if (0 != (16384 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[14]);
                if (!srcExts.Contains(".JPG"))
                {
                    srcExts.Add(".JPG");
                }
                if (!exportExts.Contains(".JPG"))
                {
                    exportExts.Add(".JPG");
                }
            }

            if (0 != (2048 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[11]);
                if (!srcExts.Contains(".PNG"))
                {
                    srcExts.Add(".PNG");
                }
                if (!exportExts.Contains(".PNG"))
                {
                    exportExts.Add(".PNG");
                }
            }

            if (0 != (32768 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[15]);
                if (!srcExts.Contains(".PNG"))
                {
                    srcExts.Add(".PNG");
                }
                if (!exportExts.Contains(".PNG"))
                {
                    exportExts.Add(".PNG");
                }
            }

            if (0 != (32 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[5]);
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            if (0 != (64 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[6]);
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            if (0 != (128 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[7]);
                if (!exportExts.Contains(".EML"))
                {
                    exportExts.Add(".EML");
                }
            }

            if (0 != (256 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[8]);
                if (!exportExts.Contains(".MSG"))
                {
                    exportExts.Add(".MSG");
                }
            }

            if (0 != (8192 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[13]);
                if (!srcExts.Contains(".PDF"))
                {
                    srcExts.Add(".PDF");
                }
                if (!exportExts.Contains(".PDF"))
                {
                    exportExts.Add(".PDF");
                }
            }

            if (0 != (131072 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[17]);
                if (!exportExts.Contains(".TIF"))
                {
                    exportExts.Add(".TIF");
                }
            }

            if (0 != (262144 & FileSource))
            {
                labels.Add(m_FileSourceLabels.Labels[18]);
                if (!exportExts.Contains(".JPG"))
                {
                    exportExts.Add(".JPG");
                }
            }

            sourceLabel     = string.Join(" or ", labels);
            sourceExtensions= string.Join(" or ", srcExts);
            exportExtensions=string.Join(" or ", exportExts);
        }

        /// <summary>
        /// m_FileSourceLabels is passed in, and the preview is refreshed however the dialog closes.
        /// </summary>
        private void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            using (var dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
            { 
                dialog.ShowDialog();
                UpdateFileInfo();
            }
        }

        /// <summary>
        /// Pressing a button on the password editor shows the text unmasked ('\0' turns masking
        /// off); MouseUp masks it again with '#'.
        /// </summary>
        private void txtPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '\0';
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '#';
        }

        /// <summary>
        /// Acts only while the reveal button is hidden. Editing a loaded password to anything other
        /// than a single character empties the box: with "abc" loaded, deleting one character gives
        /// "ab", length 2, so the box becomes empty, while overtyping it with "x" keeps "x". The
        /// first change then shows the reveal button and empties m_Password, so later edits skip
        /// this check.
        /// </summary>
        private void txtPassword_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!txtPassword.Properties.Buttons[1].Visible)
            { 
                if (!string.IsNullOrEmpty(m_Password) && ((string)e.OldValue == m_Password) && (1 != ((string)e.NewValue).Length))
                {
                    e.NewValue = string.Empty;
                }

                if (m_Password != (string)e.NewValue)
                {
                    txtPassword.Properties.Buttons[1].Visible = true;
                    txtPassword.Text = (string)e.NewValue;
                    m_Password = string.Empty;
                }
            }
        }

        /// <summary>
        /// Button 1 is the ellipsis button; on OK, the content type field id chosen in
        /// ContentTypeDialog from m_Fields is kept.
        /// </summary>
        private void lstContentType_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            { 
                using (var dialog = new ContentTypeDialog(m_Fields, m_ContentTypeFieldId))
                {
                    if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                    {
                        m_ContentTypeFieldId = dialog.ContentTypeFieldId;
                    }
                }
            }
        }

        #region ' Log '

        /// <summary>
        /// Shows the log warning when the box reads as checked at mouse up.
        /// </summary>
        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion ' Log '
        #endregion ' Settings '

        #region ' Mapping '

        /// <summary>
        /// Button 0 is the drop-down button; the menu is rebuilt each time and shown below the
        /// editor's first right-side button.
        /// </summary>
        private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (0 == e.Button.Index)
            {
                CreatePopupMenu();
                if (null != m_PopupMenu)
                {
                    m_Field = (ButtonEdit)sender;
                    var bounds = ((ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(bounds.X, bounds.Bottom)));
                }
            }
        }

        /// <summary>
        /// Built with Text syntax and an empty list; its captions are then rewritten by
        /// FilterSyntaxMenu.
        /// </summary>
        private void CreatePopupMenu()
        {
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, menu_Click, menu_RightClick,
                                                 out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
            FilterSyntaxMenu();
        }

        /// <summary>
        /// A left click passes the bar item's tag; a right click passes the tag of the DXMenuItem
        /// sender.
        /// </summary>
        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            ApplyMenuOption((EvaluateOption)(sender as DXMenuItem)?.Tag);
        }

        /// <summary>
        /// Without a ValueName, the option's Parameters text is inserted as is. Otherwise the tag,
        /// plus ",Parameters" when there are parameters, is placed between two empty parts and
        /// passed to Localize; tag T with parameters 2 gives the middle part "T,2". An empty result
        /// clears the whole field; otherwise Block converts the text to Text syntax and it replaces
        /// the current selection.
        /// </summary>
        private void ApplyMenuOption(EvaluateOption option)
        {
            string text = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : 
                                              m_Menu.Localize(new string[] { "",
                                                                             string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}"       : "{0},{1}", 
                                                                                           option.Tag,                              option.Parameters), "" },
                                                              false);
            if (string.IsNullOrEmpty(text))
            {
                m_Field.Text = string.Empty;
                return;
            }

            var block = new EvlaNia.Text.Block(text, null);

            m_Field.SelectedText = block.Text(EvaluateText.SyntaxType.Text, "", "", "");
        }

        /// <summary>
        /// Rewrites each button link caption in Text syntax through Block; other link kinds are
        /// left as they are.
        /// </summary>
        private void FilterSyntaxMenu()
        {
            if (null != m_PopupMenu)
            {
                foreach (var item in m_PopupMenu.ItemLinks)
                {
                    if (item is BarButtonItemLink link)
                    {
                        var block   = new EvlaNia.Text.Block(link.Caption, null);

                        link.Caption = block.Text(EvaluateText.SyntaxType.Text, "", "", "");
                    }
                }
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        /// <summary>
        /// Converts the editor text to Text syntax and writes it back only when it differs from the
        /// trimmed text, then evaluates it with m_Menu. Setting Text raises EditValueChanged, which
        /// calls this method again; that second pass finds the text unchanged, which ends the loop.
        /// Any exception turns the text red; success restores the color captured in the
        /// constructor.
        /// </summary>
        public void ShowPreview(object sender)
        {
            var valueEdit = (ButtonEdit)sender;
            try
            {
                var block = new EvlaNia.Text.Block(valueEdit.Text, null);
                var text = block.Text(EvaluateText.SyntaxType.Text, "", "", "");
                if (string.Compare(text, valueEdit.Text.Trim(), StringComparison.CurrentCulture) != 0)
                {
                    valueEdit.Text = text;
                }

                m_Menu.Evaluate(valueEdit.Text);

                valueEdit.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                valueEdit.Properties.Appearance.ForeColor = Color.Red;
            }
        }
        #endregion ' Mapping '

        #region ' Designer '

        /// <summary>
        /// Disposes the designer container, which holds the bar manager, settings popup menu,
        /// tooltip controllers and timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both authentication panels start hidden and disabled, the document
        /// group starts disabled, and the handlers above are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var editorButtonImageOptions1      = new EditorButtonImageOptions();
            var serializableAppearanceObject1  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject2  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject3  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject4  = new DevExpress.Utils.SerializableAppearanceObject();
            var editorButtonImageOptions2      = new EditorButtonImageOptions();
            var serializableAppearanceObject5  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject6  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject7  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject8  = new DevExpress.Utils.SerializableAppearanceObject();
            var superToolTip1                  = new DevExpress.Utils.SuperToolTip();
            var toolTipItem1                   = new DevExpress.Utils.ToolTipItem();
            var editorButtonImageOptions3      = new EditorButtonImageOptions();
            var serializableAppearanceObject9  = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            var superToolTip2                  = new DevExpress.Utils.SuperToolTip();
            var toolTipItem2                   = new DevExpress.Utils.ToolTipItem();
            var resources                      = new System.ComponentModel.ComponentResourceManager(typeof(ExportToSharePointSetupDialog));
            var editorButtonImageOptions4      = new EditorButtonImageOptions();
            var serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            var superToolTip3                  = new DevExpress.Utils.SuperToolTip();
            var toolTipItem3                   = new DevExpress.Utils.ToolTipItem();
            var superToolTip4                  = new DevExpress.Utils.SuperToolTip();
            var toolTipItem4                   = new DevExpress.Utils.ToolTipItem();
            grpServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            panelBasic = new PanelControl();
            txtDomain = new TextEdit();
            lblDomain = new LabelControl();
            txtUserName = new TextEdit();
            txtTimeout = new SpinEdit();
            lblUserName = new LabelControl();
            txtPassword = new ComboBoxEdit();
            lblPassword = new LabelControl();
            lblSeconds = new LabelControl();
            lblTimeout = new LabelControl();
            btnConnect = new SimpleButton();
            lstAuthentication = new ComboBoxEdit();
            txtModernUserName = new LabelControl();
            lblAuthentication = new LabelControl();
            chkLog = new CheckEdit();
            lblUrl = new LabelControl();
            txtUrl = new Formula();
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            panelModern = new PanelControl();
            lblChunkSize = new LabelControl();
            lstChunkSize = new ComboBoxEdit();
            chkChunks = new CheckEdit();
            lstLibrary = new ComboBoxEdit();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            labelControl2 = new LabelControl();
            lstMapping = new DevExpress.XtraTreeList.TreeList();
            colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colFieldType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            txtValue = new RepositoryItemButtonEdit();
            tipDateFormat = new PictureEdit();
            txtDateFormat = new Formula();
            lblDateFormat = new LabelControl();
            txtDocumentName = new Formula();
            lblContentType = new LabelControl();
            lstContentType = new ComboBoxEdit();
            lblDocumentName = new LabelControl();
            lblLibrary = new LabelControl();
            lstFileSource = new CheckedComboBoxEdit();
            lblFileSource = new LabelControl();
            btnHelp = new SimpleButton();
            btnSettings = new DropDownButton();
            popupMenuSettings = new PopupMenu(components);
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            tipDescription = new PictureEdit();
            txtDescription = new TextEdit();
            lblDescription = new LabelControl();
            grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            btnFileSourceSetup = new SimpleButton();
            timerLoadConnect = new System.Windows.Forms.Timer(components);
            txtSharePointVersion = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)grpServer).BeginInit();
            grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelBasic).BeginInit();
            panelBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDomain.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUserName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTimeout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstAuthentication.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkLog.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelModern).BeginInit();
            panelModern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lstChunkSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkChunks.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstLibrary.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpDocuments).BeginInit();
            grpDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lstMapping).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipDateFormat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstContentType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstFileSource.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpSettings).BeginInit();
            grpSettings.SuspendLayout();
            SuspendLayout();
            // 
            // grpServer
            // 
            grpServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpServer.Controls.Add(panelBasic);
            grpServer.Controls.Add(btnConnect);
            grpServer.Controls.Add(lstAuthentication);
            grpServer.Controls.Add(txtModernUserName);
            grpServer.Controls.Add(lblAuthentication);
            grpServer.Controls.Add(chkLog);
            grpServer.Controls.Add(lblUrl);
            grpServer.Controls.Add(txtUrl);
            grpServer.Controls.Add(panelModern);
            grpServer.Location = new Point(12, 78);
            grpServer.Name = "grpServer";
            grpServer.Size = new Size(590, 206);
            grpServer.TabIndex = 1;
            grpServer.Text = "Server";
            // 
            // panelBasic
            // 
            panelBasic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelBasic.BorderStyle = BorderStyles.NoBorder;
            panelBasic.Controls.Add(txtDomain);
            panelBasic.Controls.Add(lblDomain);
            panelBasic.Controls.Add(txtUserName);
            panelBasic.Controls.Add(txtTimeout);
            panelBasic.Controls.Add(lblUserName);
            panelBasic.Controls.Add(txtPassword);
            panelBasic.Controls.Add(lblPassword);
            panelBasic.Controls.Add(lblSeconds);
            panelBasic.Controls.Add(lblTimeout);
            panelBasic.Enabled = false;
            panelBasic.Location = new Point(1, 68);
            panelBasic.Name = "panelBasic";
            panelBasic.Size = new Size(588, 106);
            panelBasic.TabIndex = 5;
            panelBasic.Visible = false;
            // 
            // txtDomain
            // 
            txtDomain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDomain.Location = new Point(109, 56);
            txtDomain.Name = "txtDomain";
            txtDomain.Size = new Size(472, 20);
            txtDomain.TabIndex = 5;
            txtDomain.EditValueChanged += new EventHandler(txtDomain_EditValueChanged);
            // 
            // lblDomain
            // 
            lblDomain.Location = new Point(8, 59);
            lblDomain.Name = "lblDomain";
            lblDomain.Size = new Size(39, 13);
            lblDomain.TabIndex = 4;
            lblDomain.Text = "Domain:";
            // 
            // txtUserName
            // 
            txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUserName.Location = new Point(109, 4);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(472, 20);
            txtUserName.TabIndex = 1;
            txtUserName.EditValueChanged += new EventHandler(txtUserName_EditValueChanged);
            // 
            // txtTimeout
            // 
            txtTimeout.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtTimeout.Location = new Point(109, 82);
            txtTimeout.Name = "txtTimeout";
            txtTimeout.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtTimeout.Properties.Mask.EditMask = "##0";
            txtTimeout.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            txtTimeout.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtTimeout.Size = new Size(75, 20);
            txtTimeout.TabIndex = 7;
            // 
            // lblUserName
            // 
            lblUserName.Location = new Point(8, 7);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new Size(55, 13);
            lblUserName.TabIndex = 0;
            lblUserName.Text = "User name:";
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Location = new Point(109, 30);
            txtPassword.Name = "txtPassword";
            editorButtonImageOptions2.Image = EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            txtPassword.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            txtPassword.Properties.DropDownRows = 15;
            txtPassword.Properties.PasswordChar = '#';
            txtPassword.Properties.ButtonPressed += new ButtonPressedEventHandler(txtPassword_Properties_ButtonPressed);
            txtPassword.Properties.MouseUp += new MouseEventHandler(txtPassword_Properties_MouseUp);
            txtPassword.Size = new Size(472, 20);
            txtPassword.TabIndex = 3;
            txtPassword.EditValueChanged += new EventHandler(txtPassword_EditValueChanged);
            txtPassword.EditValueChanging += new ChangingEventHandler(txtPassword_EditValueChanging);
            // 
            // lblPassword
            // 
            lblPassword.Location = new Point(8, 33);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(50, 13);
            lblPassword.TabIndex = 2;
            lblPassword.Text = "Password:";
            // 
            // lblSeconds
            // 
            lblSeconds.Location = new Point(190, 85);
            lblSeconds.Name = "lblSeconds";
            lblSeconds.Size = new Size(39, 13);
            lblSeconds.TabIndex = 8;
            lblSeconds.Text = "seconds";
            // 
            // lblTimeout
            // 
            lblTimeout.Location = new Point(8, 85);
            lblTimeout.Name = "lblTimeout";
            lblTimeout.Size = new Size(42, 13);
            lblTimeout.TabIndex = 6;
            lblTimeout.Text = "Timeout:";
            // 
            // btnConnect
            // 
            btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnConnect.Location = new Point(506, 174);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(75, 23);
            btnConnect.TabIndex = 8;
            btnConnect.Text = "Connect";
            btnConnect.Click += new EventHandler(btnConnect_Click);
            // 
            // lstAuthentication
            // 
            lstAuthentication.Location = new Point(110, 46);
            lstAuthentication.Name = "lstAuthentication";
            lstAuthentication.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstAuthentication.Properties.DropDownRows = 15;
            lstAuthentication.Properties.Items.AddRange(new object[] { "Modern", "Basic" });
            lstAuthentication.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstAuthentication.Size = new Size(75, 20);
            lstAuthentication.TabIndex = 3;
            lstAuthentication.SelectedIndexChanged += new EventHandler(lstAuthentication_SelectedIndexChanged);
            // 
            // txtModernUserName
            // 
            txtModernUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtModernUserName.Appearance.Options.UseTextOptions = true;
            txtModernUserName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtModernUserName.AutoSizeMode = LabelAutoSizeMode.None;
            txtModernUserName.Location = new Point(191, 179);
            txtModernUserName.Name = "txtModernUserName";
            txtModernUserName.Size = new Size(301, 13);
            txtModernUserName.TabIndex = 7;
            // 
            // lblAuthentication
            // 
            lblAuthentication.Location = new Point(9, 49);
            lblAuthentication.Name = "lblAuthentication";
            lblAuthentication.Size = new Size(74, 13);
            lblAuthentication.TabIndex = 2;
            lblAuthentication.Text = "Authentication:";
            // 
            // chkLog
            // 
            chkLog.Location = new Point(109, 176);
            chkLog.Name = "chkLog";
            chkLog.Properties.Caption = "Log";
            chkLog.Size = new Size(44, 19);
            chkLog.TabIndex = 6;
            chkLog.MouseUp += new MouseEventHandler(chkLog_MouseUp);
            // 
            // lblUrl
            // 
            lblUrl.Location = new Point(9, 23);
            lblUrl.Name = "lblUrl";
            lblUrl.Size = new Size(43, 13);
            lblUrl.TabIndex = 0;
            lblUrl.Text = "Address:";
            // 
            // txtUrl
            // 
            txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUrl.EnableSetup = false;
            txtUrl.Evaluator = null;
            txtUrl.Location = new Point(110, 20);
            txtUrl.Manager = barManagerPopupMenu;
            txtUrl.Name = "txtUrl";
            txtUrl.Preview = false;
            txtUrl.PreviewPrefix = "";
            txtUrl.Size = new Size(471, 20);
            txtUrl.Syntax = EvaluateText.SyntaxType.UnixPath;
            txtUrl.TabIndex = 1;
            txtUrl.Value = new string[0];
            txtUrl.EditValueChanged += new EventHandler(txtUrl_EditValueChanged);
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste });
            barManagerPopupMenu.MaxItemId = 2;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new Size(614, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 561);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new Size(614, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new Size(0, 561);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(614, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new Size(0, 561);
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += new ItemClickEventHandler(mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += new ItemClickEventHandler(mnuPaste_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // panelModern
            // 
            panelModern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelModern.BorderStyle = BorderStyles.NoBorder;
            panelModern.Controls.Add(lblChunkSize);
            panelModern.Controls.Add(lstChunkSize);
            panelModern.Controls.Add(chkChunks);
            panelModern.Enabled = false;
            panelModern.Location = new Point(81, 53);
            panelModern.Name = "panelModern";
            panelModern.Size = new Size(588, 80);
            panelModern.TabIndex = 4;
            panelModern.Visible = false;
            // 
            // lblChunkSize
            // 
            lblChunkSize.Location = new Point(265, 7);
            lblChunkSize.Name = "lblChunkSize";
            lblChunkSize.Size = new Size(55, 13);
            lblChunkSize.TabIndex = 1;
            lblChunkSize.Text = "Chunk size:";
            // 
            // lstChunkSize
            // 
            lstChunkSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstChunkSize.Location = new Point(353, 4);
            lstChunkSize.Name = "lstChunkSize";
            lstChunkSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstChunkSize.Properties.DropDownRows = 15;
            lstChunkSize.Properties.Items.AddRange(new object[] { "64 KB", "128 KB", "256 KB", "512 KB", "1 MB", "2 MB", "4 MB" });
            lstChunkSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstChunkSize.Size = new Size(138, 20);
            lstChunkSize.TabIndex = 2;
            // 
            // chkChunks
            // 
            chkChunks.Location = new Point(108, 4);
            chkChunks.Name = "chkChunks";
            chkChunks.Properties.Caption = "Upload file in chunks";
            chkChunks.Size = new Size(130, 19);
            chkChunks.TabIndex = 0;
            // 
            // lstLibrary
            // 
            lstLibrary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstLibrary.Location = new Point(110, 20);
            lstLibrary.Name = "lstLibrary";
            lstLibrary.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstLibrary.Properties.DropDownRows = 15;
            lstLibrary.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstLibrary.Size = new Size(471, 20);
            lstLibrary.TabIndex = 1;
            lstLibrary.SelectedIndexChanged += new EventHandler(lstLibrary_SelectedIndexChanged);
            // 
            // toolTipController
            // 
            toolTipController.AutoPopDelay = 20000;
            // 
            // grpDocuments
            // 
            grpDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpDocuments.Controls.Add(lstLibrary);
            grpDocuments.Controls.Add(labelControl2);
            grpDocuments.Controls.Add(lstMapping);
            grpDocuments.Controls.Add(tipDateFormat);
            grpDocuments.Controls.Add(txtDateFormat);
            grpDocuments.Controls.Add(lblDateFormat);
            grpDocuments.Controls.Add(txtDocumentName);
            grpDocuments.Controls.Add(lblContentType);
            grpDocuments.Controls.Add(lstContentType);
            grpDocuments.Controls.Add(lblDocumentName);
            grpDocuments.Controls.Add(lblLibrary);
            grpDocuments.Enabled = false;
            grpDocuments.Location = new Point(12, 285);
            grpDocuments.Name = "grpDocuments";
            grpDocuments.Size = new Size(590, 229);
            grpDocuments.TabIndex = 2;
            grpDocuments.Text = "Document";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(9, 121);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(69, 13);
            labelControl2.TabIndex = 7;
            labelControl2.Text = "Field mapping:";
            // 
            // lstMapping
            // 
            lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colField, colFieldType, colLength, colValue });
            lstMapping.Cursor = Cursors.Default;
            lstMapping.Location = new Point(110, 118);
            lstMapping.Name = "lstMapping";
            lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            lstMapping.OptionsFind.AllowIncrementalSearch = true;
            lstMapping.OptionsMenu.EnableColumnMenu = false;
            lstMapping.OptionsNavigation.UseTabKey = false;
            lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            lstMapping.OptionsView.ShowIndicator = false;
            lstMapping.OptionsView.ShowRoot = false;
            lstMapping.RepositoryItems.AddRange(new RepositoryItem[] { txtValue });
            lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            lstMapping.Size = new Size(471, 76);
            lstMapping.TabIndex = 8;
            // 
            // colField
            // 
            colField.Caption = "SharePoint field";
            colField.FieldName = "SharePoint field";
            colField.Name = "colField";
            colField.OptionsColumn.AllowEdit = false;
            colField.OptionsColumn.AllowFocus = false;
            colField.OptionsColumn.AllowMove = false;
            colField.OptionsColumn.AllowSort = false;
            colField.OptionsFilter.AllowFilter = false;
            colField.Visible = true;
            colField.VisibleIndex = 0;
            colField.Width = 155;
            // 
            // colFieldType
            // 
            colFieldType.Caption = "Type";
            colFieldType.FieldName = "Type";
            colFieldType.Name = "colFieldType";
            colFieldType.Visible = true;
            colFieldType.VisibleIndex = 1;
            colFieldType.Width = 87;
            // 
            // colLength
            // 
            colLength.AppearanceCell.Options.UseTextOptions = true;
            colLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colLength.Caption = "Max. Length";
            colLength.FieldName = "Max. Length";
            colLength.Name = "colLength";
            colLength.OptionsColumn.AllowEdit = false;
            colLength.OptionsColumn.AllowMove = false;
            colLength.OptionsColumn.AllowSort = false;
            colLength.OptionsColumn.FixedWidth = true;
            colLength.OptionsColumn.ReadOnly = true;
            colLength.Visible = true;
            colLength.VisibleIndex = 2;
            colLength.Width = 70;
            // 
            // colValue
            // 
            colValue.Caption = "Value";
            colValue.ColumnEdit = txtValue;
            colValue.FieldName = "Value";
            colValue.Name = "colValue";
            colValue.OptionsColumn.AllowMove = false;
            colValue.OptionsColumn.AllowSort = false;
            colValue.OptionsFilter.AllowFilter = false;
            colValue.Visible = true;
            colValue.VisibleIndex = 3;
            colValue.Width = 157;
            // 
            // txtValue
            // 
            txtValue.AutoHeight = false;
            txtValue.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Down),
                new EditorButton(ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            txtValue.Name = "txtValue";
            txtValue.ButtonClick += new ButtonPressedEventHandler(txtValue_ButtonClick);
            txtValue.EditValueChanged += new EventHandler(txtValue_EditValueChanged);
            // 
            // tipDateFormat
            // 
            tipDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tipDateFormat.Cursor = Cursors.Default;
            tipDateFormat.EditValue = EvlaNia.Properties.Resources.Info;
            tipDateFormat.Location = new Point(80, 198);
            tipDateFormat.Name = "tipDateFormat";
            tipDateFormat.Properties.AllowFocused = false;
            tipDateFormat.Properties.Appearance.BackColor = Color.Transparent;
            tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            tipDateFormat.Properties.BorderStyle = BorderStyles.NoBorder;
            tipDateFormat.Size = new Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            tipDateFormat.SuperTip = superToolTip2;
            tipDateFormat.TabIndex = 10;
            tipDateFormat.ToolTipController = toolTipControllerPopupMenu;
            // 
            // txtDateFormat
            // 
            txtDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtDateFormat.Appearance.BackColor = Color.Transparent;
            txtDateFormat.Appearance.Options.UseBackColor = true;
            txtDateFormat.EnableSetup = false;
            txtDateFormat.Evaluator = null;
            txtDateFormat.Location = new Point(110, 200);
            txtDateFormat.Manager = barManagerPopupMenu;
            txtDateFormat.Name = "txtDateFormat";
            txtDateFormat.Preview = false;
            txtDateFormat.Size = new Size(471, 20);
            txtDateFormat.Syntax = EvaluateText.SyntaxType.Text;
            txtDateFormat.TabIndex = 11;
            txtDateFormat.Value = new string[0];
            // 
            // lblDateFormat
            // 
            lblDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDateFormat.Location = new Point(9, 203);
            lblDateFormat.Name = "lblDateFormat";
            lblDateFormat.Size = new Size(62, 13);
            lblDateFormat.TabIndex = 9;
            lblDateFormat.Text = "Date format:";
            // 
            // txtDocumentName
            // 
            txtDocumentName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDocumentName.EnableSetup = false;
            txtDocumentName.Evaluator = null;
            txtDocumentName.Location = new Point(110, 46);
            txtDocumentName.Manager = barManagerPopupMenu;
            txtDocumentName.Name = "txtDocumentName";
            txtDocumentName.PreviewPrefix = "";
            txtDocumentName.Size = new Size(471, 41);
            txtDocumentName.Syntax = EvaluateText.SyntaxType.UnixPath;
            txtDocumentName.TabIndex = 3;
            txtDocumentName.Value = new string[0];
            // 
            // lblContentType
            // 
            lblContentType.Location = new Point(9, 95);
            lblContentType.Name = "lblContentType";
            lblContentType.Size = new Size(68, 13);
            lblContentType.TabIndex = 4;
            lblContentType.Text = "Content type:";
            // 
            // lstContentType
            // 
            lstContentType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstContentType.Location = new Point(110, 92);
            lstContentType.Name = "lstContentType";
            toolTipItem3.Text = "Allows to switch content type dynamically";
            superToolTip3.Items.Add(toolTipItem3);
            lstContentType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
            lstContentType.Properties.DropDownRows = 15;
            lstContentType.Properties.Sorted = true;
            lstContentType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstContentType.Properties.ButtonClick += new ButtonPressedEventHandler(lstContentType_Properties_ButtonClick);
            lstContentType.Size = new Size(471, 20);
            lstContentType.TabIndex = 5;
            lstContentType.SelectedIndexChanged += new EventHandler(lstContentType_SelectedIndexChanged);
            // 
            // lblDocumentName
            // 
            lblDocumentName.Location = new Point(9, 49);
            lblDocumentName.Name = "lblDocumentName";
            lblDocumentName.Size = new Size(81, 13);
            lblDocumentName.TabIndex = 2;
            lblDocumentName.Text = "Document name:";
            // 
            // lblLibrary
            // 
            lblLibrary.Location = new Point(9, 23);
            lblLibrary.Name = "lblLibrary";
            lblLibrary.Size = new Size(37, 13);
            lblLibrary.TabIndex = 0;
            lblLibrary.Text = "Library:";
            // 
            // lstFileSource
            // 
            lstFileSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstFileSource.EditValue = "";
            lstFileSource.Location = new Point(110, 46);
            lstFileSource.Name = "lstFileSource";
            lstFileSource.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstFileSource.Properties.DropDownRows = 20;
            lstFileSource.Properties.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem(null, "PDF attachment"),
                new CheckedListBoxItem(null, "TIF attachment"),
                new CheckedListBoxItem(null, "JPG attachment"),
                new CheckedListBoxItem(null, "PNG attachment"),
                new CheckedListBoxItem(null, "Excel attachment"),
                new CheckedListBoxItem(null, "Word attachment"),
                new CheckedListBoxItem(null, "Text attachment"),
                new CheckedListBoxItem(null, "Original Body PDF"),
                new CheckedListBoxItem(null, "Email PDF"),
                new CheckedListBoxItem(null, "Email EML"),
                new CheckedListBoxItem(null, "Email MSG"),
                new CheckedListBoxItem(null, "Imported PDF"),
                new CheckedListBoxItem(null, "Imported TIF"),
                new CheckedListBoxItem(null, "Imported JPG"),
                new CheckedListBoxItem(null, "Imported PNG"),
                new CheckedListBoxItem(null, "Imported Excel"),
                new CheckedListBoxItem(null, "Imported Word"),
                new CheckedListBoxItem(null, "Imported Text"),
                new CheckedListBoxItem(null, "Processed PDF"),
                new CheckedListBoxItem(null, "Processed TIF"),
                new CheckedListBoxItem(null, "Processed JPG")});
            lstFileSource.Properties.SelectAllItemVisible = false;
            lstFileSource.Size = new Size(382, 20);
            lstFileSource.TabIndex = 4;
            lstFileSource.Closed += new ClosedEventHandler(lstFileSource_Closed);
            // 
            // lblFileSource
            // 
            lblFileSource.Location = new Point(9, 49);
            lblFileSource.Name = "lblFileSource";
            lblFileSource.Size = new Size(55, 13);
            lblFileSource.TabIndex = 3;
            lblFileSource.Text = "File source:";
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new Point(341, 526);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(75, 23);
            btnHelp.TabIndex = 5;
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new Point(12, 526);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(75, 23);
            btnSettings.TabIndex = 3;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(mnuCopy),
                new LinkPersistInfo(mnuPaste)});
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenuSettings_BeforePopup);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(527, 526);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(434, 526);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // tipDescription
            // 
            tipDescription.Cursor = Cursors.Default;
            tipDescription.EditValue = EvlaNia.Properties.Resources.Info;
            tipDescription.Location = new Point(80, 18);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
            tipDescription.Size = new Size(24, 24);
            toolTipItem4.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip4.Items.Add(toolTipItem4);
            tipDescription.SuperTip = superToolTip4;
            tipDescription.TabIndex = 1;
            tipDescription.ToolTipController = toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new Point(110, 20);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(471, 20);
            txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.Location = new Point(9, 23);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(57, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "Description:";
            // 
            // grpSettings
            // 
            grpSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpSettings.Controls.Add(btnFileSourceSetup);
            grpSettings.Controls.Add(lblDescription);
            grpSettings.Controls.Add(txtDescription);
            grpSettings.Controls.Add(tipDescription);
            grpSettings.Controls.Add(lstFileSource);
            grpSettings.Controls.Add(lblFileSource);
            grpSettings.Location = new Point(12, 1);
            grpSettings.Name = "grpSettings";
            grpSettings.Size = new Size(590, 76);
            grpSettings.TabIndex = 0;
            // 
            // btnFileSourceSetup
            // 
            btnFileSourceSetup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFileSourceSetup.Location = new Point(506, 44);
            btnFileSourceSetup.Name = "btnFileSourceSetup";
            btnFileSourceSetup.Size = new Size(75, 23);
            btnFileSourceSetup.TabIndex = 5;
            btnFileSourceSetup.Text = "Labels";
            btnFileSourceSetup.Click += new EventHandler(btnFileSourceSetup_Click);
            // 
            // timerLoadConnect
            // 
            timerLoadConnect.Tick += new EventHandler(timerLoadConnect_Tick);
            // 
            // txtSharePointVersion
            // 
            txtSharePointVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtSharePointVersion.Appearance.Options.UseTextOptions = true;
            txtSharePointVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtSharePointVersion.AutoSizeMode = LabelAutoSizeMode.None;
            txtSharePointVersion.Location = new Point(93, 531);
            txtSharePointVersion.Name = "txtSharePointVersion";
            txtSharePointVersion.Size = new Size(242, 13);
            txtSharePointVersion.TabIndex = 4;
            // 
            // ExportToSharePointSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(614, 561);
            Controls.Add(txtSharePointVersion);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(btnSettings);
            Controls.Add(grpDocuments);
            Controls.Add(grpSettings);
            Controls.Add(grpServer);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportToSharePointSetupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export to SharePoint - Setup";
            FormClosed += new FormClosedEventHandler(ExportToSharePointSetupDialog_FormClosed);
            Load += new EventHandler(ExportToSharePointSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)grpServer).EndInit();
            grpServer.ResumeLayout(false);
            grpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelBasic).EndInit();
            panelBasic.ResumeLayout(false);
            panelBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDomain.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUserName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTimeout.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPassword.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstAuthentication.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkLog.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManagerPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelModern).EndInit();
            panelModern.ResumeLayout(false);
            panelModern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lstChunkSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkChunks.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstLibrary.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpDocuments).EndInit();
            grpDocuments.ResumeLayout(false);
            grpDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lstMapping).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipDateFormat.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstContentType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstFileSource.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpSettings).EndInit();
            grpSettings.ResumeLayout(false);
            grpSettings.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion ' Designer '
    }
}
