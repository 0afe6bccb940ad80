/*
 * Edits one export-rule settings object in a dialog: Display copies the settings into the
 * controls, the user connects to a document repository through m_Connector, and Save writes the
 * controls back when OK passes CheckSettings. Any edit to address, user name or password calls
 * Disconnect, which disables the document group and OK, so both can only be used after a Connect
 * that matches what is shown. When connected, the content-type list and the field-mapping tree are
 * rebuilt from the server, and saved mapping values are merged into the new rows. The mapping
 * values, the document name and the date format are formula texts, checked through shared
 * evaluators that the constructor sets up before Display runs.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToAlfresco
{
    public partial class ExportToAlfrescoSetupDialog : XtraForm
    {
        #region Fields and Properties

        /// <summary>
        /// Supplies window-size settings, the module label for logging, and is handed on to the
        /// child dialogs.
        /// </summary>
        readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// The rule being edited; Save writes into it only when OK succeeds, while copy works on a
        /// deep copy.
        /// </summary>
        public readonly ExportToAlfrescoSettings m_Settings;
        readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;

        /// <summary>
        /// Fixed at construction; each preview document is built from a time ten minutes before
        /// this.
        /// </summary>
        readonly DateTime m_SetupStart;
        /// <summary>
        /// Fields the user can pick for address, user name and password; also used to turn labels
        /// into tags and back.
        /// </summary>
        readonly Field[] m_Fields;

        /// <summary>
        /// Saved content-type id, used to reselect the matching entry after each successful
        /// Connect.
        /// </summary>
        string m_ContentTypeId;
        string[] m_AspectIds = new string[] { };
        /// <summary>
        /// Saved mapping from index-field id to normalized value parts. Only Display assigns it, so
        /// rebuilding the tree restores these values, not edits made since.
        /// </summary>
        IDictionary<string, string[]> m_FieldMapping;

        readonly AlfrescoConnector m_Connector = new AlfrescoConnector();
        readonly EvaluateMenu m_Menu = new EvaluateMenu();
        /// <summary>
        /// Normal text colour of mapping values, taken from the editor before anything can turn it
        /// red.
        /// </summary>
        readonly Color m_ValidForeColor;

        /// <summary>
        /// Passed to both CheckList and ListChecked, so the same values are used for loading and
        /// for reading the checked file sources.
        /// </summary>
        readonly int[] FileTypes = new int[] { 16, 512, 1024, 2048, 1048576, 2097152, 32, 64, 128, 256, 65536, 4096, 16384, 32768, 4194304, 16777216, 8192, 131072 };

        /// <summary>
        /// Label form of the stored password. It stays masked until the user changes it; an empty
        /// value means there is no stored password left to protect.
        /// </summary>
        string m_Password = string.Empty;

        /// <summary>
        /// The trimmed combo text goes through Field.LabelToTag, the counterpart of the TagToLabel
        /// call in Display.
        /// </summary>
        string ServerUrl { get { return Field.LabelToTag(m_Fields, lstUrl.Text.Trim()); } }

        string UserName { get { return Field.LabelToTag(m_Fields, lstUserName.Text.Trim()); } }

        string Password { get { return Field.LabelToTag(m_Fields, lstPassword.Text.Trim()); } }

        /// <summary>
        /// Credentials used by the last Connect attempt, set even when it fails. A new attempt with
        /// other values clears the content types and mapping.
        /// </summary>
        string m_Connected_Url;
        string m_Connected_UserName;
        string m_Connected_Password;

        /// <summary>
        /// Credentials from ServerConnectDialog. Connect uses them in place of the visible values
        /// when any of those is a GUID.
        /// </summary>
        string m_ConnectServerUrl;
        string m_ConnectUserName;
        string m_ConnectPassword;

        /// <summary>
        /// The spin editor limits this to 1 through 999, so the conversion cannot overflow.
        /// </summary>
        int TimeoutSeconds { get { return Convert.ToInt32(txtTimeout.Value); } }

        FileSourceLabelsSettings m_FileSourceLabels = new FileSourceLabelsSettings();

        PopupMenu m_PopupMenu;
        DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        /// <summary>
        /// The mapping cell editor whose drop-down opened the popup menu; ApplyMenuOption writes
        /// into it.
        /// </summary>
        ButtonEdit m_Field;

        /// <summary>
        /// Stored tags are turned into labels for display. Display needs the evaluators from the
        /// constructor, because UpdateFileInfo casts txtDocumentName.Evaluator.
        /// </summary>
        private void Display(ExportToAlfrescoSettings settings)
        {
            this.txtDescription.Text = settings.Description;
            this.lstUrl.Text = Field.TagToLabel(m_Fields, settings.ServerUrl.Trim());
            this.lstUserName.Text = Field.TagToLabel(m_Fields, settings.UserName.Trim());
            // Kept so that lstPassword_EditValueChanging can tell the stored password from a new
            // one.
            this.m_Password = Field.TagToLabel(m_Fields, settings.Password.Trim());
            this.lstPassword.Text = Field.TagToLabel(m_Fields, settings.Password.Trim());
            m_ConnectServerUrl = settings.ConnectServerUrl;
            m_ConnectUserName = settings.ConnectUserName;
            m_ConnectPassword = settings.ConnectPassword;
            // The enum value is used as the list index, so the order of AuthorizationMode must
            // match the order of the designer items.
            lstAuthorization.SelectedIndex = (int)settings.Authorization;

            // Must stay in the same order as the lstChunkSize items. For example, setting 1048576
            // (1024 * 1024) gives index 4, the "1 MB" entry; a size not in the list gives -1,
            // which clears the selection.
            var ChunkSizes = new List<int> { 64 * 1024, 128 * 1024, 256 * 1024, 512 * 1024, 1024 * 1024, 2048 * 1024, 4096 * 1024 };
            chkChunks.Checked = !settings.NoChunk;
            lstChunkSize.SelectedIndex = ChunkSizes.IndexOf(settings.ChunkSize);

            txtTimeout.Value = settings.TimeoutSeconds;

            chkCheckOut.Checked = settings.CheckOut;
            chkLog.Checked = settings.Log;

            lstFileSource.CheckList(settings.FileSource, FileTypes);
            m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();
            txtRepository.Text = settings.Repository;
            txtDocumentName.Value = settings.DocumentName;
            chkCacheFolders.Checked = settings.CacheFolders;
            txtCleanCache.Value = settings.CleanCacheMinutes;
            txtDocumentDescription.Value = settings.DocumentDescription;

            // Cleared because content types only exist after a Connect; the saved id is kept in
            // m_ContentTypeId for that moment.
            lstContentType.SelectedItem = null;
            m_ContentTypeId = settings.ContentTypeId;
            m_AspectIds = settings.AspectIds;
            m_FieldMapping = settings.FieldMapping;

            txtDateFormat.Value = settings.DateFormat;

            UpdateFileInfo();

            // The connection is deferred to a timer so it runs from the message loop after
            // construction instead of inside it.
            if (settings.Connected)
            {
                timerLoadConnect.Start();
            }
        }

        private void timerLoadConnect_Tick(object sender, EventArgs e)
        {
            // Stopped first so that the timer fires only once per Display.
            timerLoadConnect.Stop();
            Connect();
        }

        /// <summary>
        /// Writes the controls into the given settings. It is used both by OK and by copy, so it
        /// must not change anything outside that object.
        /// </summary>
        private void Save(ExportToAlfrescoSettings settings)
        {
            settings.Description = this.txtDescription.Text.Trim();
            settings.ServerUrl = this.ServerUrl;
            // OK is enabled only while connected, so this records whether Display should reconnect
            // next time.
            settings.Connected = btnOK.Enabled;
            settings.UserName = this.UserName;
            settings.Password = this.Password;
            settings.ConnectServerUrl = m_ConnectServerUrl;
            settings.ConnectUserName = m_ConnectUserName;
            settings.ConnectPassword = m_ConnectPassword;
            settings.Authorization = (AuthorizationMode)lstAuthorization.SelectedIndex;
            var ChunkSizes = new List<int> { 64 * 1024, 128 * 1024, 256 * 1024, 512 * 1024, 1024 * 1024, 2048 * 1024, 4096 * 1024 };
            settings.NoChunk = !chkChunks.Checked;
            // Needs a selected chunk size: with no selection the index is -1 and the list indexer
            // throws.
            settings.ChunkSize = ChunkSizes[lstChunkSize.SelectedIndex];

            settings.TimeoutSeconds = TimeoutSeconds;

            settings.CheckOut = chkCheckOut.Checked;
            settings.Log = chkLog.Checked;
            settings.FileSource = this.FileSource;
            settings.FileSourceLabels = m_FileSourceLabels;

            settings.Repository = this.txtRepository.Text;
            settings.DocumentName = this.txtDocumentName.Value;
            settings.CacheFolders = chkCacheFolders.Checked;
            settings.CleanCacheMinutes = (int)txtCleanCache.Value;
            settings.DocumentDescription = this.txtDocumentDescription.Value;

            // Stays empty when no content type is selected, which CheckSettings rejects before an
            // OK save.
            settings.ContentTypeId = lstContentType.SelectedItem == null ? string.Empty : ((ContentType)lstContentType.SelectedItem).Id;
            settings.AspectIds = m_AspectIds;
            settings.FieldMapping = this.FieldMapping;

            settings.DateFormat = txtDateFormat.Value;
        }

        private int FileSource
        {
            get
            {
                return lstFileSource.ListChecked(FileTypes);
            }
        }

        /// <summary>
        /// Builds the mapping from the tree, one entry per row with a non-empty value, keyed by the
        /// field id. Add throws on a duplicate id, so UpdateFieldMapping must never append the same
        /// field twice.
        /// </summary>
        private IDictionary<string, string[]> FieldMapping
        {
            get
            {
                var collection = new Dictionary<string, string[]>();
                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    var field = (IndexField)node.GetValue(colField);
                    var value = (string)node.GetValue(colValue);
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Normalize turns the displayed text into stored parts; UpdateFieldMapping
                        // reverses this with Localize.
                        var val = m_Menu.Normalize(value);
                        collection.Add(field.Id, val);
                    }
                }
                return collection;
            }
        }
        #endregion Fields and Properties

        /// <summary>
        /// Sets up the preview evaluators and field lists, then shows the settings. The evaluators
        /// must exist before Display, since UpdateFileInfo and the previews depend on them.
        /// </summary>
        public ExportToAlfrescoSetupDialog(RaltaVik.AppSettings appSettings, ExportToAlfrescoSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();

            this.Opacity = 0;
            this.Text = actionNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;

            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            m_ValidForeColor = txtValue.Appearance.ForeColor;

            // Each credential combo lists every field label, so a value can come from a document
            // field instead of literal text.
            foreach (var combo in new ComboBoxEdit[] { lstUrl, lstUserName, lstPassword })
            {
                combo.Properties.Items.AddRange(fields.Select(field => field.FieldLabel).ToArray());
            }
            txtDocumentName.Evaluator = new Evaluate.Values.EvaluateFileFileNamePreview(txtDocumentName);
            ((Evaluate.Values.EvaluateFileFileNamePreview)(txtDocumentName.Evaluator)).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, 2, "");
            txtDocumentDescription.Evaluator = new Evaluate.Values.EvaluateDocument(null, Evaluate.EvaluateText.SyntaxType.Text);
            ((Evaluate.Values.EvaluateDocument)txtDocumentDescription.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, new Evaluate.SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21, 29.7f) });

            var evaluator = new Evaluate.Values.EvaluateDocument(null, Evaluate.EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, new Evaluate.SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21, 29.7f) });
            // A separate evaluator, shared by all mapping values through m_Menu, used for checks
            // and previews.
            m_Menu.Evaluator = evaluator;

            txtDateFormat.Evaluator = new Evaluate.Formats.EvaluateExtractDate(null, Evaluate.EvaluateText.SyntaxType.Text);
            ((Evaluate.Formats.EvaluateExtractDate)txtDateFormat.Evaluator).Evaluate(654321);

            Display(m_Settings);

            // The show-password button is only offered if Ctrl and Shift are both held while the
            // dialog is built.
            lstPassword.Properties.Buttons[0].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        private void ExportToAlfrescoSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the connector on every close, whether through OK, Cancel or the window frame.
            Disconnect();
        }

        private void ExportToAlfrescoSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 600, 750, true);
        }

        /// <summary>
        /// Opens the connection and then updates the dialog either way. Errors are shown, not
        /// thrown, so both the timer and the button can call it safely.
        /// </summary>
        private void Connect()
        {
            string url = string.Empty;
            string userName = string.Empty;
            string password = string.Empty;
            using (new RaltaVik.WaitCursor(this))
            {
                try
                {
                    // The old session is closed first, so a failed attempt leaves the dialog
                    // disconnected.
                    Disconnect();
                    CheckConnectionSettings();

                    url = ServerUrl;
                    userName = UserName;
                    password = Password;

                    // A GUID in any visible credential means the ServerConnectDialog values are
                    // used for all three instead.
                    if (Utilities.IsGuid(url) || Utilities.IsGuid(userName) || Utilities.IsGuid(password))
                    {
                        url = m_ConnectServerUrl;
                        userName = m_ConnectUserName;
                        password = m_ConnectPassword;
                    }
                    // new Uri throws for an empty or relative address; the catch below shows that
                    // as a message.
                    m_Connector.Open(DebugInfo.Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), new Uri(url), userName, password, (AuthorizationMode)lstAuthorization.SelectedIndex, TimeoutSeconds);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                }
                catch (Exception E)
                {
                    XtraMessageBox.Show(this, E.Message, Text);
                }
                // The dialog is not connected, or the credentials differ from the last attempt. On
                // the first call the stored values are null, so only a failed open clears here.
                if (m_Connector.Connected == false || string.Compare(m_Connected_Url, url, StringComparison.CurrentCulture) != 0 || string.Compare(m_Connected_UserName, userName, StringComparison.CurrentCulture) != 0 || string.Compare(m_Connected_Password, password, StringComparison.CurrentCulture) != 0)
                {
                    lstContentType.Properties.Items.Clear();
                    lstContentType.SelectedItem = null;
                    lstMapping.Nodes.Clear();
                }
                m_Connected_Url = url;
                m_Connected_UserName = userName;
                m_Connected_Password = password;

                if (m_Connector.Connected)
                {
                    lstContentType.Properties.Items.Clear();
                    var contentTypes = m_Connector.GetContentTypes();
                    lstContentType.Properties.Items.AddRange(contentTypes);
                    // Returns null when the saved id is not offered by this server, leaving no
                    // content type selected.
                    lstContentType.SelectedItem = contentTypes.FirstOrDefault(ct => ct.Id == m_ContentTypeId);
                    UpdateFieldMapping();
                    // Now that the dialog is connected, Enter confirms with OK instead of
                    // reconnecting.
                    AcceptButton = btnOK;
                    grpDocuments.Enabled = true;
                    btnOK.Enabled = true;
                    txtAlfrescoVersion.Text = m_Connector.ServerName + " " + m_Connector.ServerVersion;
                    txtDocumentName.CursorAtEnd();
                }
                else
                {
                    AcceptButton = btnCancel;
                    grpDocuments.Enabled = false;
                    btnOK.Enabled = false;
                    txtAlfrescoVersion.Text = string.Empty;
                }
            }
        }

        private void lstContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateFieldMapping();
            }
            catch (Exception E)
            {
                XtraMessageBox.Show(E.Message, Text);
            }
        }

        /// <summary>
        /// Rebuilds the tree: fields of the selected content type plus those of each chosen aspect,
        /// sorted by name. Saved values from m_FieldMapping are then filled in by id. Errors,
        /// including server errors, are shown as messages.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try
            {
                lstMapping.Nodes.Clear();

                var contentType = lstContentType.SelectedItem as ContentType;
                if (contentType != null)
                {
                    var indexFields = new List<IndexField>(m_Connector.GetIndexFields(contentType.Xml, true));

                    // The aspect list is only requested from the server when at least one aspect
                    // is chosen.
                    if (m_AspectIds.Length > 0)
                    {
                        var aspects = m_Connector.GetAspects();
                        foreach (var aspect in aspects)
                        {
                            // Every aspect whose id is in m_AspectIds adds its fields to those of
                            // the content type.
                            foreach (var id in m_AspectIds)
                            {
                                if (aspect.Id == id)
                                {
                                    indexFields.AddRange(m_Connector.GetIndexFields(aspect.Xml, true));
                                }
                            }
                        }
                    }

                    foreach (var indexField in indexFields.OrderBy(field => field.Name))
                    {
                        // A field whose value already matches a row in the rebuilt tree is
                        // skipped; Add in FieldMapping depends on this.
                        var node = lstMapping.FindNodeByFieldValue(colField.FieldName, indexField);
                        if (node == null)
                        {
                            var newNode = lstMapping.AppendNode(new object[] { indexField, "" }, -1);
                            foreach (var item in m_FieldMapping)
                            {
                                // The comparison is exact for the current culture. For example, a
                                // saved key must match indexField.Id character for character
                                // before its value is restored.
                                if (string.Compare(indexField.Id, item.Key, StringComparison.CurrentCulture) == 0)
                                {
                                    newNode[colValue] = m_Menu.Localize(item.Value, false);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                XtraMessageBox.Show(E.Message, Text);
            }
        }

        private void Disconnect()
        {
            m_Connector.Close();
            // A cast is needed because the conditional needs one common type. Enter goes to
            // Connect when it can, otherwise to Cancel.
            AcceptButton = btnConnect.Enabled ? btnConnect : (IButtonControl)btnCancel;
            grpDocuments.Enabled = false;
            btnOK.Enabled = false;
            txtAlfrescoVersion.Text = string.Empty;
        }

        /// <summary>
        /// Any change to the address ends the session, so the document settings cannot apply to
        /// another server.
        /// </summary>
        private void lstUrl_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void lstUrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a field label from the list turns the text into a field reference.
            ToTag(sender);
        }

        private void lstUserName_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void lstUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        /// <summary>
        /// Besides disconnecting, this decides masking: text containing "{" is shown in clear and
        /// cannot be revealed further. Other text is masked with '#', and the reveal button appears
        /// only once the text differs from the stored password.
        /// </summary>
        private void lstPassword_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
            if (lstPassword.Text.Contains("{"))
            {
                lstPassword.Properties.Buttons[0].Visible = false;
                lstPassword.Properties.PasswordChar = '\0';
            }
            else
            {
                lstPassword.Properties.Buttons[0].Visible = m_Password != lstPassword.Text;
                lstPassword.Properties.PasswordChar = '#';
            }
        }

        private void lstPassword_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button 0 is the glyph button; ActionButtonIndex 1 leaves the drop-down on the second
            // button.
            if (e.Button.Index == 0)
            {
                lstPassword.Properties.PasswordChar = '\0';
            }
        }

        private void lstPassword_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs the same masking logic after a click. This also calls Disconnect.
            lstPassword_EditValueChanged(null, null);
        }

        /// <summary>
        /// While the reveal button is hidden, the stored password cannot be edited piece by piece.
        /// Any change from it other than a single character or a field label is turned into empty
        /// text. After that, the stored value is forgotten and the reveal button is shown.
        /// </summary>
        private void lstPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!this.lstPassword.Properties.Buttons[0].Visible)
            {
                // For example, with stored "abc", deleting one character gives "ab", which has
                // length 2 and is no field label, so the new value becomes empty.
                if (!string.IsNullOrEmpty(this.m_Password) && (string)e.OldValue == this.m_Password && ((string)e.NewValue).Length != 1 && m_Fields.All(field => field.FieldLabel != (string)e.NewValue))
                {
                    e.NewValue = string.Empty;
                }
                if (m_Password != (string)e.NewValue)
                {
                    this.lstPassword.Properties.Buttons[0].Visible = true;
                    this.lstPassword.Text = (string)e.NewValue;
                    this.m_Password = "";
                }
            }
        }

        private void lstPassword_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        /// <summary>
        /// Wraps the selected item in field-reference syntax; for example, picking "Sender" gives
        /// "{ Field, Sender }". An item that already starts with that syntax is left as it is, so
        /// it is not wrapped twice.
        /// </summary>
        static void ToTag(object sender)
        {
            // Setting Text fires EditValueChanged, so picking an item also disconnects.
            var text = "{ Field, " + ((ComboBoxEdit)sender).SelectedItem + " }";
            if (!text.StartsWith("{ Field, { Field, "))
            {
                ((ComboBoxEdit)sender).Text = text;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // GUID placeholders in the visible credentials need real values first. If the connect
            // dialog is cancelled, no connection is attempted.
            if (Utilities.IsGuid(ServerUrl) || Utilities.IsGuid(UserName) || Utilities.IsGuid(Password))
            {
                using (var dialog = new ServerConnectDialog(m_AppSettings, m_ConnectServerUrl, m_ConnectUserName, m_ConnectPassword))
                {
                    if (DialogResult.OK != dialog.ShowDialog())
                    {
                        return;
                    }
                    m_ConnectServerUrl = dialog.ServerUrl;
                    m_ConnectUserName = dialog.UserName;
                    m_ConnectPassword = dialog.Password;
                }
            }

            Connect();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open unless every check and the save succeed; AcceptButton on its
            // own would not set a result.
            this.DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception E)
            {
                XtraMessageBox.Show(this, E.Message, Text);
            }
        }

        /// <summary>
        /// Each failing check focuses the offending control and throws its message, which
        /// btnOK_Click shows. Checks run in order: connection, file source, repository, document
        /// name and its parse, content type.
        /// </summary>
        void CheckSettings()
        {
            CheckConnectionSettings();

            if (FileSource == 0)
            {
                lstFileSource.Focus();
                throw new Exception("Please select a File source.");
            }

            if (string.IsNullOrEmpty(txtRepository.Text))
            {
                txtRepository.Focus();
                throw new Exception("Please select a Repository.");
            }
            if (string.IsNullOrEmpty(txtDocumentName.Text))
            {
                txtDocumentName.Focus();
                throw new Exception("Please provide a Document name.");
            }
            // The local named Focus hides the method name. Reading Value makes the formula parse,
            // and a parse error focuses the editor and is rethrown.
            Control Focus = null;
            try
            {
                Focus = txtDocumentName;
                _ = txtDocumentName.Value;
            }
            catch
            {
                Focus?.Focus();
                throw;
            }

            if (string.Empty == lstContentType.Text)
            {
                lstContentType.Focus();
                throw new Exception("Please select a Content type.");
            }
        }

        private void CheckConnectionSettings()
        {
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds settings of this type.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExportToAlfrescoSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves into a deep copy, so copying never changes the rule being edited.
            var ruleToCopy = m_Settings.DeepCopy();
            try
            {
                Save(ruleToCopy);
                ClipBoard.ToClipboard(ruleToCopy);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportToAlfrescoSettings clipboard = ClipBoard.FromClipboard<ExportToAlfrescoSettings>();
            if (clipboard != null)
            {
                // Display brings back every value, including Connected, so a pasted rule
                // reconnects through the timer when that flag is set.
                Display(clipboard);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/export/030-060");
        }

        /// <summary>
        /// Button 1 is the ellipsis Browse button, button 0 the drop-down. Browsing uses the live
        /// connector, and the document group it sits in is enabled only while connected.
        /// </summary>
        private void txtRepository_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                using (var dialog = new BrowseAlfrescoRepositoryDialog(m_Connector, txtRepository.Text))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        txtRepository.Text = dialog.Folder;
                    }
                }
            }
        }

        private void lstFileSource_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            UpdateFileInfo();
        }

        /// <summary>
        /// Gives the document-name preview the chosen source labels and export extensions, joined
        /// with " or ".
        /// </summary>
        private void UpdateFileInfo()
        {
            GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions);
            ((Evaluate.Values.EvaluateFileFileNamePreview)txtDocumentName.Evaluator).ImportFileLabel = sourceLabel;
            ((Evaluate.Values.EvaluateFileFileNamePreview)txtDocumentName.Evaluator).FileExtension = exportExtensions;
        }

        /// <summary>
        /// Checks one bit of FileSource at a time. Each set bit adds one label from
        /// m_FileSourceLabels.Labels at a fixed index, and extensions that are not in the lists
        /// yet. For example, 528 (512 | 16) gives labels Labels[9] and Labels[4], then exports
        /// ".TIF or .PDF", because 512 is tested before 16.
        /// </summary>
        private void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
        {
            var labels = new List<string>();
            var sourceList = new List<string>();
            var exportList = new List<string>();
            if ((1 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[0]);
                if (!sourceList.Contains(".XML")) { sourceList.Add(".XML"); }
                if (!exportList.Contains(".XML")) { exportList.Add(".XML"); }
            }
            if ((2 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[1]);
                if (!sourceList.Contains(".PDF")) { sourceList.Add(".PDF"); }
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((4 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[2]);
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((8 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[3]);
                if (!sourceList.Contains(".XML")) { sourceList.Add(".XML"); }
                if (!exportList.Contains(".XML")) { exportList.Add(".XML"); }
            }
            if ((512 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[9]);
                if (!sourceList.Contains(".TIF")) { sourceList.Add(".TIF"); }
                if (!exportList.Contains(".TIF")) { exportList.Add(".TIF"); }
            }
            if ((4096 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[12]);
                if (!sourceList.Contains(".TIF")) { sourceList.Add(".TIF"); }
                if (!exportList.Contains(".TIF")) { exportList.Add(".TIF"); }
            }
            if ((16 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[4]);
                if (!sourceList.Contains(".PDF")) { sourceList.Add(".PDF"); }
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((65536 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[16]);
                if (!sourceList.Contains(".PDF")) { sourceList.Add(".PDF"); }
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((1024 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[10]);
                if (!sourceList.Contains(".JPG")) { sourceList.Add(".JPG"); }
                if (!exportList.Contains(".JPG")) { exportList.Add(".JPG"); }
            }
            if ((16384 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[14]);
                if (!sourceList.Contains(".JPG")) { sourceList.Add(".JPG"); }
                if (!exportList.Contains(".JPG")) { exportList.Add(".JPG"); }
            }
            if ((2048 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[11]);
                if (!sourceList.Contains(".PNG")) { sourceList.Add(".PNG"); }
                if (!exportList.Contains(".PNG")) { exportList.Add(".PNG"); }
            }
            if ((32768 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[15]);
                if (!sourceList.Contains(".PNG")) { sourceList.Add(".PNG"); }
                if (!exportList.Contains(".PNG")) { exportList.Add(".PNG"); }
            }
            if ((32 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[5]);
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((64 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[6]);
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((128 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[7]);
                if (!exportList.Contains(".EML")) { exportList.Add(".EML"); }
            }
            if ((256 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[8]);
                if (!exportList.Contains(".MSG")) { exportList.Add(".MSG"); }
            }
            if ((8192 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[13]);
                if (!sourceList.Contains(".PDF")) { sourceList.Add(".PDF"); }
                if (!exportList.Contains(".PDF")) { exportList.Add(".PDF"); }
            }
            if ((131072 & FileSource) != 0)
            {
                labels.Add(m_FileSourceLabels.Labels[17]);
                if (!exportList.Contains(".TIF")) { exportList.Add(".TIF"); }
            }
            // The order of the tests above, not the bit order, sets the order of the joined text.
            sourceLabel = string.Join(" or ", labels);
            sourceExtensions = string.Join(" or ", sourceList);
            exportExtensions = string.Join(" or ", exportList);
        }

        /// <summary>
        /// Button 0 is the drop-down; it builds a fresh menu and opens it under that button,
        /// remembering which cell editor it belongs to.
        /// </summary>
        private void txtValue_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
            {
                CreatePopupMenu();
                if (m_PopupMenu != null)
                {
                    m_Field = (ButtonEdit)sender;
                    var bounds = ((DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(bounds.X, bounds.Bottom)));
                }
            }
        }

        private void CreatePopupMenu()
        {
            // A new menu is built on every call. Its right-click submenu is returned through
            // m_PopupMenuRightClick.
            m_PopupMenu = m_Menu.CreatePopupMenu(
                barManagerPopupMenu,
                menu_Click,
                menu_RightClick,
                out m_PopupMenuRightClick,
                Evaluate.EvaluateText.SyntaxType.Text,
                new List<string[]> { });
            FilterSyntaxMenu();
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((Evaluate.EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            var option = (Evaluate.EvaluateOption)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            ApplyMenuOption(option);
        }

        private void ApplyMenuOption(Evaluate.EvaluateOption option)
        {
            // Without a value name, the option's parameters are used as they are. Otherwise its
            // tag, plus parameters when there are any, is localized. For example, tag "T" with
            // parameters "p" localizes "T,p", and with no parameters just "T".
            string denormalized = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new string[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" }, false);
            if (string.IsNullOrEmpty(denormalized))
            {
                // An empty result clears the whole cell instead of inserting nothing.
                m_Field.Text = string.Empty;
            }
            else
            {
                m_Field.SelectedText = new Text.Block(denormalized, null).Text(Evaluate.EvaluateText.SyntaxType.Text, "", "", "");
            }
        }

        private void FilterSyntaxMenu()
        {
            if (m_PopupMenu != null)
            {
                foreach (var link in m_PopupMenu.ItemLinks)
                {
                    var thisLink = link as BarButtonItemLink;
                    if (thisLink != null)
                    {
                        // Menu captions are run through the same text-syntax conversion used for
                        // the values.
                        thisLink.Caption = new Text.Block(thisLink.Caption, null).Text(Evaluate.EvaluateText.SyntaxType.Text, "", "", "");
                    }
                }
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        /// <summary>
        /// Rewrites the value into its parsed form, then evaluates it. The text turns red when
        /// parsing or evaluation throws, and back to the normal colour when both succeed.
        /// </summary>
        public void ShowPreview(object sender)
        {
            var control = (DevExpress.XtraEditors.ButtonEdit)sender;
            try
            {
                string parsed = new Text.Block(control.Text, null).Text(Evaluate.EvaluateText.SyntaxType.Text, "", "", "");
                if (string.Compare(parsed, control.Text.Trim(), StringComparison.CurrentCulture) != 0)
                {
                    // Setting Text fires EditValueChanged again, so this runs once more with the
                    // parsed text.
                    control.Text = parsed;
                }
                m_Menu.Evaluate(control.Text);
                control.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                control.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        private void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            using (var dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
            {
                // The labels dialog works on the shared m_FileSourceLabels object, so the preview
                // is refreshed whatever the dialog returns.
                dialog.ShowDialog();
                UpdateFileInfo();
            }
        }

        private void chkCacheFolders_CheckedChanged(object sender, EventArgs e)
        {
            // The clean-cache controls follow the checkbox; the designer leaves all of them
            // disabled and hidden at first.
            foreach (var field in new Control[] { lblCleanCache, txtCleanCache, lblCleanCacheSeconds })
            {
                field.Enabled = chkCacheFolders.Checked;
            }
        }

        private void btnAspects_Click(object sender, EventArgs e)
        {
            using (var dialog = new AspectsDialog(m_AppSettings, m_Connector, m_AspectIds))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // New aspects change which fields exist, so the mapping is rebuilt right away.
                    m_AspectIds = dialog.AspectIds;
                    UpdateFieldMapping();
                }
            }
        }

        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            // The warning is shown only when the box is checked at mouse-up, not when logging is
            // turned off.
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
