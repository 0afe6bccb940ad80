/*
 * Lets the user set up an action that exports documents to Box, and writes the result back into
 * the ExportToBoxSettings it was given. The constructor wires preview evaluators and calls
 * Display, which copies the settings into the controls and starts a timer; the timer's tick calls
 * Connect. Connect logs in through m_BoxConnection, fills the template list and enables the
 * document group and OK only while connected. Choosing a template rebuilds the field-mapping tree.
 * OK runs CheckSettings and then Save, and Copy and Paste move settings through the clipboard.
 * Checked file sources become bit flags through FileTypes, and GetFileInfo turns those flags into
 * labels and extensions for the document-name preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.ExportToBox
{
    using EvaluateFileFileNamePreview = EvlaNia.Evaluate.Values.EvaluateFileFileNamePreview;
    using EvaluateText = EvlaNia.Evaluate.EvaluateText;

    /// <summary>
    /// Dialog to setup a ExportToBox action.
    /// </summary>
    public class ExportToBoxSetupDialog : XtraForm
    {
        /// <summary>
        /// Supplies the window settings used in the Load handler, the module label used for login
        /// and logging, and the settings handed to child dialogs.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The instance passed in by the caller. Save writes into it only from btnOK_Click, so
        /// Cancel leaves it as it was, and Copy works on a deep copy of it.
        /// </summary>
        public readonly ExportToBoxSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Preview documents are built with a time ten minutes before this moment, so name and
        /// description previews show a plausible document date.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;
        /// <summary>
        /// Working copy of the source labels, edited in place by FileSourceLabelsDialog.
        /// GetFileInfo reads it by fixed index from 0 to 17.
        /// </summary>
        private FileSourceLabelsSettings m_FileSourceLabels = new FileSourceLabelsSettings();
        /// <summary>
        /// The template id from the displayed settings. Connect uses it to reselect the template
        /// after reloading the list, while Save takes the id from lstTemplate instead.
        /// </summary>
        private string m_TemplateId;
        /// <summary>
        /// The mapping from the displayed settings, read only to prefill value cells in
        /// UpdateFieldMapping. Save rebuilds the mapping from the tree through the FieldMapping
        /// property.
        /// </summary>
        private IDictionary<string, string[]> m_FieldMapping;
        /// <summary>
        /// Kept separately so a pasted settings object takes this dialog's instance id rather than
        /// the id of its source.
        /// </summary>
        private Guid m_InstanceId;
        /// <summary>
        /// Key for the stored Box user data on the server. After a successful login it is replaced
        /// with the connected user's name.
        /// </summary>
        private string m_UserName;
        /// <summary>
        /// Captured in the constructor before any preview can turn an editor red, so ShowPreview
        /// can restore the normal colour.
        /// </summary>
        private readonly Color m_ValidForeColor;
        private readonly BoxManager m_BoxManager = new BoxManager();
        /// <summary>
        /// One connection shared by login, template and index-field loading, and
        /// BrowseBoxFolderDialog.
        /// </summary>
        private readonly BoxConnection m_BoxConnection = new BoxConnection();
        private SubfolderSettings m_Subfolder = new SubfolderSettings();
        /// <summary>
        /// Shared by the value cells. Normalize turns cell text into the stored string array,
        /// Localize turns a stored array back into editable text, and it also builds the syntax
        /// popup menu.
        /// </summary>
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();

        /// <summary>
        /// Rebuilt on every Plus-button click in a value cell. m_Field holds the cell editor that
        /// the chosen option is written into.
        /// </summary>
        private PopupMenu m_PopupMenu;
        private DXSubMenuItem m_PopupMenuRightClick;
        private ButtonEdit m_Field;

        /// <summary>
        /// File source flags, in the order of the file source list items.
        /// </summary>
        private readonly int[] FileTypes = new int[]
            {
                16,       // PDF attachment
                512,      // TIF attachment
                1024,     // JPG attachment
                2048,     // PNG attachment
                1048576,  // Excel attachment
                2097152,  // Word attachment
                32,       // Original Body PDF
                64,       // Email PDF
                128,      // Email EML
                256,      // Email MSG
                65536,    // Imported PDF
                4096,     // Imported TIF
                16384,    // Imported JPG
                32768,    // Imported PNG
                4194304,  // Imported Excel
                16777216, // Imported Word
                8192,     // Processed PDF
                131072    // Processed TIF
            };

        /// <summary>
        /// Dialog constructor.
        /// </summary>
        /// <param name="appSettings"></param>
        /// <param name="settings">Export to Box settings.</param>
        /// <param name="actionNumber">Action number (for setup dialog caption).</param>
        /// <param name="serverInfo"></param>
        /// <param name="fields">List of available index fields.</param>
        /// <param name="trace"></param>
        public ExportToBoxSetupDialog(AppSettings appSettings, ExportToBoxSettings settings, string actionNumber,
            ServerInfo serverInfo, Field[] fields, bool trace)
        {
            InitializeComponent();
            Opacity = 0.0;
            // Replaces the designer caption, for example "3 My export - Setup" for action number
            // "3" and label "My export".
            Text = actionNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;
            // Must be read before Display runs, because the value editors may already show red by
            // then.
            m_ValidForeColor = txtValue.Appearance.ForeColor;

            // The document-name preview gets its own file-name evaluator, evaluated once against a
            // preview document built from the available fields. UpdateFileInfo later sets its file
            // label and extension.
            txtDocumentName.Evaluator = new EvaluateFileFileNamePreview(txtDocumentName);
            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).Evaluate(serverInfo,
                WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, 2, "");

            // One document evaluator serves the description, the password and the syntax menu, so
            // previews in all three use the same preview document.
            var englishEvaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            englishEvaluator.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null,
                new SeparatePageInfo { PageIndex = 4, PageSizeCm = new System.Drawing.SizeF(21, 29.7f) });
            txtDocumentDescription.Evaluator = m_Menu.Evaluator = txtPassword.Evaluator = englishEvaluator;

            // The date-format preview is evaluated once with a fixed sample value.
            txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((EvaluateExtractDate)txtDateFormat.Evaluator).Evaluate(654321);

            // Item 0 of both link lists is an empty field, used as the "no link" choice.
            // lstSharedLink_SelectedIndexChanged enables the shared-link options only for indices
            // above 0.
            lstDocumentLink.Properties.Items.Add(new Field()); // Add empty field.
            lstDocumentLink.Properties.Items.AddRange(fields);
            lstSharedLink.Properties.Items.Add(new Field()); // Add empty field.
            lstSharedLink.Properties.Items.AddRange(fields);
            // Runs after both link lists are filled, so SelectTypeId can find the saved fields.
            Display(m_Settings);
        }

        #region Display and return settings

        /// <summary>
        /// Display an ExportToBoxSettings object.
        /// </summary>
        /// <param name="settings">An ExportToBox settings instance.</param>
        private void Display(ExportToBoxSettings settings)
        {
            // Also called from Paste, so it must reset every control, not only the ones that
            // changed.
            m_InstanceId = settings.InstanceId;
            m_UserName = settings.UserName;
            txtDescription.Text = settings.Description;
            txtTimeout.Value = settings.TimeoutSeconds;
            txtRetryDelay.Value = settings.RetryDelaySeconds;
            chkCacheFolders.Checked = settings.CacheFolders;
            // Selects by text, so the saved cache size appears only if it equals one of the list
            // entries, such as "5000".
            lstCacheSize.SelectString(settings.CacheSize.ToString());
            chkLog.Checked = settings.Log;
            // Ticks each item whose flag from FileTypes is present in the saved FileSource value.
            lstFileSource.CheckList(settings.FileSource, FileTypes);
            // A copy, so edits in the labels dialog reach the settings only through Save.
            m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();
            txtFolder.Text = settings.FolderPath;
            // m_Subfolder is a deep copy of settings.Subfolder, so SubfolderDialog edits the copy
            // until Save assigns it back.
            m_Subfolder = settings.Subfolder.DeepCopy<SubfolderSettings>();
            txtDocumentName.Value = settings.DocumentName;
            txtDocumentDescription.Value = settings.DocumentDescription;
            // Clearing the selection empties the mapping tree when the selection actually changes,
            // because lstTemplate_SelectedIndexChanged calls UpdateFieldMapping. Connect reselects
            // the template by m_TemplateId after the list is reloaded.
            lstTemplate.SelectedItem = null;
            m_TemplateId = settings.TemplateId;
            m_FieldMapping = settings.FieldMapping;
            txtDateFormat.Value = settings.DateFormat;
            lstDocumentLink.SelectTypeId(settings.DocumentLink);
            lstSharedLink.SelectTypeId(settings.SharedLink);
            chkCompany.Checked = settings.Company;
            chkDownload.Checked = settings.Download;
            chkExpires.Checked = settings.Expires;
            txtDays.Value = settings.Days;
            txtPassword.Value = settings.Password;
            // Refreshes the document-name preview for the file sources just ticked.
            UpdateFileInfo();
            // Connect runs from the timer's tick rather than here, so the login happens once the
            // form's message loop runs. A Paste therefore reconnects as well.
            timerLoadConnect.Start();
        }

        private void timerLoadConnect_Tick(object sender, EventArgs e)
        {
            // Stopped first so Connect runs once per Display, even if Connect blocks for longer
            // than the timer interval.
            timerLoadConnect.Stop();
            Connect();
        }

        /// <summary>
        /// Save dialog contents to a ExportToBoxSettings object.
        /// </summary>
        /// <param name="settings">An ExportToBox settings instance.</param>
        private void Save(ExportToBoxSettings settings)
        {
            // Writes into whatever instance it is given. mnuCopy_ItemClick passes a deep copy, so
            // copying does not change m_Settings.
            settings.InstanceId = m_InstanceId;
            settings.UserName = m_UserName;
            settings.Description = txtDescription.Text.Trim();
            settings.TimeoutSeconds = TimeoutSeconds;
            settings.RetryDelaySeconds = RetryDelaySeconds;
            settings.CacheFolders = chkCacheFolders.Checked;
            // An empty cache-size selection makes Convert.ToInt32 throw FormatException, which
            // btnOK_Click shows as a message.
            settings.CacheSize = Convert.ToInt32(lstCacheSize.Text);
            settings.Log = chkLog.Checked;
            settings.FileSource = FileSource;
            settings.FileSourceLabels = m_FileSourceLabels;
            settings.FolderPath = txtFolder.Text;
            settings.Subfolder = m_Subfolder;
            settings.DocumentName = txtDocumentName.Value;
            settings.DocumentDescription = txtDocumentDescription.Value;
            // An empty string when no template is selected.
            settings.TemplateId = ((Template)lstTemplate.SelectedItem)?.Id ?? string.Empty;
            settings.FieldMapping = FieldMapping;
            settings.DateFormat = txtDateFormat.Value;
            // Guid.Empty when nothing is selected. SelectTypeId in Display is the reverse lookup.
            settings.DocumentLink = ((Field)lstDocumentLink.SelectedItem)?.Id ?? Guid.Empty;
            settings.SharedLink = ((Field)lstSharedLink.SelectedItem)?.Id ?? Guid.Empty;
            settings.Company = false;
            settings.Download = chkDownload.Checked;
            settings.Expires = chkExpires.Checked;
            // The spin value is decimal. The designer limits it to 1–999.
            settings.Days = Convert.ToInt32(txtDays.Value);
            settings.Password = txtPassword.Value;
        }

        /// <summary>
        /// Get returned file source.
        /// </summary>
        private int FileSource => lstFileSource.ListChecked(FileTypes);

        /// <summary>
        /// Get selected field mapping.
        /// </summary>
        private IDictionary<string, string[]> FieldMapping
        {
            get
            {
                // Rows with an empty value cell are left out, so clearing a cell removes that
                // field from the mapping. Dictionary.Add throws if two rows carry the same field
                // id; UpdateFieldMapping skips any field already in the tree.
                var fieldMapping = new Dictionary<string, string[]>();

                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    var fieldId = ((IndexField)node.GetValue(colField)).Id;
                    var fieldValue = (string)node.GetValue(colValue);

                    if (!string.IsNullOrEmpty(fieldValue))
                    {
                        // Stores the normalised array form of the typed text. UpdateFieldMapping
                        // applies Localize to turn it back into editable text.
                        var fieldValues = m_Menu.Normalize(fieldValue);
                        fieldMapping.Add(fieldId, fieldValues);
                    }
                }

                return fieldMapping;
            }
        }
        #endregion

        #region Event handlers
        private void ExportToBoxSetupDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Resets only the dialog's button and group state.
            Disconnect();
        }

        /// <summary>
        /// Load event handler
        /// </summary>
        private void ExportToBoxSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores the size stored under the form's name and allows resizing in both
            // directions.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 600, 750);
        }

        /// <summary>
        /// Connect to Box and load the available metadata templates.
        /// </summary>
        private void Connect(bool forceLogin = false)
        {
            // The wait cursor covers the whole attempt, including template loading after login.
            using (new WaitCursor(this))
            {
                try
                {
                    // Disables OK and the document group first, so an attempt that throws leaves
                    // them disabled.
                    Disconnect();
                    CheckConnectionSettings();
                    // The Login button (forceLogin) starts from a new BoxUser and ignores stored
                    // credentials. The timer path loads the stored user bytes for m_UserName from
                    // the server.
                    var user = forceLogin ? new BoxUser() :
                        BoxUser.FromBytes(Server.UserInfo(m_ServerInfo.Url, "Box", m_UserName));
                    // With caching on, the size is at least 100, so "1000" gives 1000. With
                    // caching off it is 0.
                    m_BoxConnection.Connect(m_AppSettings.ModuleLabel, Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), false,
                        TimeoutSeconds, RetryDelaySeconds, user, chkCacheFolders.Checked ? Math.Max(100, Convert.ToInt32(lstCacheSize.Text)) : 0);
                    Cursor.Current = Cursors.WaitCursor;
                    m_UserName = m_BoxConnection.User.Name;
                }
                catch (Exception ex)
                {
                    // A missing WebView2 runtime opens the download dialog instead of showing the
                    // raw error.
                    if (ex.AnyMessageStartsWith("Couldn't find a compatible Webview2 Runtime installation to host WebViews."))
                    {
                        new WebView2DownloadDialog().ShowDialog();
                    }
                    else if (forceLogin || !ex.Message.Contains("(400)"))
                    {
                        XtraMessageBox.Show(this, ex.Message, Text);
                    }
                }

                // After any failure, stale templates and mappings from an earlier connection are
                // removed.
                if (!m_BoxConnection.Connected)
                {
                    lstTemplate.Properties.Items.Clear();
                    lstTemplate.SelectedItem = null;
                    lstMapping.Nodes.Clear();
                }

                if (m_BoxConnection.Connected)
                {
                    // Stores the connected user's data on the server, so the next automatic
                    // connect can read it back through Server.UserInfo.
                    Server.SaveUserInfo(m_ServerInfo.Url, "Box", "", m_BoxConnection.User.ToBytes());
                    lstTemplate.Properties.Items.Clear();
                    var templates = BoxConnector.GetTemplates(m_BoxConnection);
                    lstTemplate.Properties.Items.AddRange(templates);
                    // Reselects the saved template by id, or clears the selection if none matches.
                    // A change of selection rebuilds the mapping tree.
                    lstTemplate.SelectedItem = templates.FirstOrDefault(t => t.Id == m_TemplateId);
                    // Enter confirms only while connected. Otherwise it maps to Cancel.
                    AcceptButton = btnOK;
                    grpDocuments.Enabled = true;
                    btnOK.Enabled = true;
                    txtDocumentName.CursorAtEnd();
                }
                else
                {
                    AcceptButton = btnCancel;
                    grpDocuments.Enabled = false;
                    btnOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Selected template changed - update index fields accordingly.
        /// </summary>
        private void lstTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateFieldMapping();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// Update field mapping for the selected template.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try
            {
                // Rebuilds the tree from scratch. Value cells are refilled only from
                // m_FieldMapping, so values typed for a previously selected template are not
                // carried over.
                lstMapping.Nodes.Clear();

                if (lstTemplate.SelectedItem is Template template && !string.IsNullOrEmpty(template.Id))
                {
                    // Index fields are fetched live from Box, so this needs a working
                    // m_BoxConnection. UpdateFieldMapping shows any failure as a message.
                    foreach (var field in BoxConnector.GetIndexFields(m_BoxConnection, template.Id))
                    {
                        // Skips a field whose object is already in the field column, so each field
                        // appears at most once.
                        if (lstMapping.FindNodeByFieldValue(colField.FieldName, field) == null)
                        {
                            // Column order matches the designer: field, type, value. The value
                            // starts empty.
                            var node = lstMapping.AppendNode(new object[] { field, field.Type, "" }, -1);

                            foreach (var entry in m_FieldMapping)
                            {
                                // Case-sensitive, culture-aware comparison of the Box field id
                                // with the stored key. The first matching key wins.
                                if (string.Compare(field.Id, entry.Key) == 0)
                                {
                                    node[colValue] = m_Menu.Localize(entry.Value);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// Disconnect from Box.
        /// </summary>
        private void Disconnect()
        {
            // Enter goes to the Login button while it is enabled, otherwise to Cancel.
            AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
            grpDocuments.Enabled = false;
            btnOK.Enabled = false;
        }

        /// <summary>
        /// Login - connect to Box.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect(true);
        }

        /// <summary>
        /// OK button - save and return DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open unless validation and Save both succeed.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Throw an exception if any setting is invalid.
        /// </summary>
        private void CheckSettings()
        {
            // Checks run in order. The first failure focuses its control and throws a message that
            // btnOK_Click shows, for example an empty folder stops before the name checks.
            CheckConnectionSettings();

            if (FileSource == 0)
            {
                lstFileSource.Focus();
                throw new Exception("Please select a File source.");
            }

            if (string.IsNullOrEmpty(txtFolder.Text))
            {
                txtFolder.Focus();
                throw new Exception("Please select a Folder.");
            }

            if (string.IsNullOrEmpty(txtDocumentName.Text))
            {
                txtDocumentName.Focus();
                throw new Exception("Please provide a Document name.");
            }

            Control control = null;

            try
            {
                // Reading Value makes the formula editor parse its text. A parse error focuses the
                // name field and propagates unchanged.
                control = txtDocumentName;
                var _ = txtDocumentName.Value;
            }
            catch
            {
                control?.Focus();
                throw;
            }
        }

        /// <summary>
        /// Throw an exception if any of the connection settings is invalid.
        /// </summary>
        private void CheckConnectionSettings()
        {
        }

        /// <summary>
        /// Settings menu - before popup event handler.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds an ExportToBoxSettings object.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExportToBoxSettings>();
        }

        /// <summary>
        /// MnuCopy_Click event handler.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Starts from a copy of m_Settings and overlays the dialog's current state, so unsaved
            // edits are copied without touching m_Settings.
            var settings = m_Settings.DeepCopy<ExportToBoxSettings>();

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

        /// <summary>
        /// MnuPaste_Click event handler.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportToBoxSettings settings = ClipBoard.FromClipboard<ExportToBoxSettings>();

            if (settings != null)
            {
                // Keeps this action's own instance id before Display replaces the rest of the
                // dialog state.
                settings.InstanceId = m_InstanceId;
                Display(settings);
            }
        }

        /// <summary>
        /// Help button - show help web page.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.vendor.example/metaserver/help/export/030-090");
        }

        /// <summary>
        /// Browse for folder or configure subfolders - button click event handler.
        /// </summary>
        private void txtFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button 0 is the combo arrow and is not handled. Button 1 opens the folder browser
            // and button 2 opens subfolder setup.
            switch (e.Button.Index)
            {
                case 1: // Browse
                    // Browses the live Box connection, starting from the folder currently shown.
                    using (var dlg = new BrowseBoxFolderDialog(m_BoxConnection, txtFolder.Text))
                    {
                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            txtFolder.Text = dlg.Folder;
                        }
                    }

                    break;

                case 2: // Setup
                    // prefix receives the source label and suffix receives the export extensions,
                    // following the order of GetFileInfo's out parameters.
                    GetFileInfo(out var prefix, out var fileExtensions, out var suffix);

                    using (var dlg = new SubfolderDialog(m_AppSettings, m_Subfolder, m_ServerInfo, m_Fields, prefix, suffix))
                        dlg.ShowDialog();

                    break;
            }
        }

        /// <summary>
        /// File source - closed event handler.
        /// </summary>
        private void lstFileSource_Closed(object sender, ClosedEventArgs e)
        {
            // Update source and export file extensions.
            UpdateFileInfo();
        }

        /// <summary>
        /// Update file source and export file extensions.
        /// </summary>
        private void UpdateFileInfo()
        {
            // FileExtension and PreviewSuffix both get the export extension string. For example,
            // PDF attachment plus Email EML gives ".PDF or .EML".
            GetFileInfo(out var sourceLabel, out var sourceExtensions, out var exportExtensions);
            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).ImportFileLabel = sourceLabel;
            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).FileExtension = exportExtensions;
            ((EvaluateFileFileNamePreview)txtDocumentName.Evaluator).PreviewSuffix = exportExtensions;
        }

        /// <summary>
        /// Get file source and file extension labels based on file source value..
        /// </summary>
        private void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
        {
            // Each list is built in the order of the if-blocks below, not in FileTypes order. An
            // extension is added only once. Some sources, such as Original Body PDF, Email EML,
            // Email MSG and Processed TIF, add an export extension but no source extension.
            var sourceLabels = new List<string>();
            var sourceExtensionList = new List<string>();
            var exportExtensionList = new List<string>();

            if ((1 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[0]);

                if (!sourceExtensionList.Contains(".XML"))
                {
                    sourceExtensionList.Add(".XML");
                }

                if (!exportExtensionList.Contains(".XML"))
                {
                    exportExtensionList.Add(".XML");
                }
            }

            if ((2 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[1]);

                if (!sourceExtensionList.Contains(".PDF"))
                {
                    sourceExtensionList.Add(".PDF");
                }

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((4 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[2]);

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((8 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[3]);

                if (!sourceExtensionList.Contains(".XML"))
                {
                    sourceExtensionList.Add(".XML");
                }

                if (!exportExtensionList.Contains(".XML"))
                {
                    exportExtensionList.Add(".XML");
                }
            }

            if ((512 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[9]);

                if (!sourceExtensionList.Contains(".TIF"))
                {
                    sourceExtensionList.Add(".TIF");
                }

                if (!exportExtensionList.Contains(".TIF"))
                {
                    exportExtensionList.Add(".TIF");
                }
            }

            if ((4096 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[12]);

                if (!sourceExtensionList.Contains(".TIF"))
                {
                    sourceExtensionList.Add(".TIF");
                }

                if (!exportExtensionList.Contains(".TIF"))
                {
                    exportExtensionList.Add(".TIF");
                }
            }

            // Label indices are fixed per flag and do not follow FileTypes positions: flag 16 is
            // FileTypes[0] but reads Labels[4].
            if ((16 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[4]);

                if (!sourceExtensionList.Contains(".PDF"))
                {
                    sourceExtensionList.Add(".PDF");
                }

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((65536 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[16]);

                if (!sourceExtensionList.Contains(".PDF"))
                {
                    sourceExtensionList.Add(".PDF");
                }

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((1024 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[10]);

                if (!sourceExtensionList.Contains(".JPG"))
                {
                    sourceExtensionList.Add(".JPG");
                }

                if (!exportExtensionList.Contains(".JPG"))
                {
                    exportExtensionList.Add(".JPG");
                }
            }

            if ((16384 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[14]);

                if (!sourceExtensionList.Contains(".JPG"))
                {
                    sourceExtensionList.Add(".JPG");
                }

                if (!exportExtensionList.Contains(".JPG"))
                {
                    exportExtensionList.Add(".JPG");
                }
            }

            if ((2048 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[11]);

                if (!sourceExtensionList.Contains(".PNG"))
                {
                    sourceExtensionList.Add(".PNG");
                }

                if (!exportExtensionList.Contains(".PNG"))
                {
                    exportExtensionList.Add(".PNG");
                }
            }

            if ((32768 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[15]);

                if (!sourceExtensionList.Contains(".PNG"))
                {
                    sourceExtensionList.Add(".PNG");
                }

                if (!exportExtensionList.Contains(".PNG"))
                {
                    exportExtensionList.Add(".PNG");
                }
            }

            if ((32 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[5]);

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((64 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[6]);

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((128 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[7]);

                if (!exportExtensionList.Contains(".EML"))
                {
                    exportExtensionList.Add(".EML");
                }
            }

            if ((256 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[8]);

                if (!exportExtensionList.Contains(".MSG"))
                {
                    exportExtensionList.Add(".MSG");
                }
            }

            if ((8192 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[13]);

                if (!sourceExtensionList.Contains(".PDF"))
                {
                    sourceExtensionList.Add(".PDF");
                }

                if (!exportExtensionList.Contains(".PDF"))
                {
                    exportExtensionList.Add(".PDF");
                }
            }

            if ((131072 & FileSource) != 0)
            {
                sourceLabels.Add(m_FileSourceLabels.Labels[17]);

                if (!exportExtensionList.Contains(".TIF"))
                {
                    exportExtensionList.Add(".TIF");
                }
            }

            // Worked case: flags 16, 64 and 8192 give labels Labels[4], Labels[6], Labels[13],
            // joined with " or ". Source extensions and export extensions are both ".PDF". With no
            // flags set, all three outputs are empty strings.
            sourceLabel = string.Join(" or ", sourceLabels);
            sourceExtensions = string.Join(" or ", sourceExtensionList);
            exportExtensions = string.Join(" or ", exportExtensionList);
        }

        /// <summary>
        /// Value edit button clicked - show the syntax popup menu.
        /// </summary>
        private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is the Plus button that opens the syntax menu. The Close button is not
            // handled here.
            if (e.Button.Index == 0)
            {
                CreatePopupMenu();

                if (m_PopupMenu != null)
                {
                    // Remembers which cell editor is active so ApplyMenuOption writes into it. The
                    // menu opens just below the button's lower-left corner, in screen coordinates.
                    m_Field = (ButtonEdit)sender;
                    var info = ((ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new System.Drawing.Point(info.X, info.Bottom)));
                }
            }
        }

        /// <summary>
        /// Create new popup menu.
        /// </summary>
        private void CreatePopupMenu()
        {
            // Recreated on each click with Text syntax and an empty extra list, then its captions
            // are refreshed.
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, menu_Click, menu_RightClick,
                out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
            FilterSyntaxMenu();
        }

        /// <summary>
        /// The user has clicked a menu item.
        /// </summary>
        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        /// <summary>
        /// The user has right clicked a menu item.
        /// </summary>
        public void menu_RightClick(object sender, EventArgs e)
        {
            ApplyMenuOption((EvaluateOption)(sender as DXMenuItem)?.Tag);
        }

        /// <summary>
        /// Apply menu option to field.
        /// </summary>
        /// <param name="option">Menu option.</param>
        private void ApplyMenuOption(EvaluateOption option)
        {
            // Without a ValueName the option's Parameters are inserted as they are. Otherwise the
            // middle of a three-part array is localised, for example Tag "X" with Parameters "2"
            // gives "X,2".
            var text = string.IsNullOrEmpty(option.ValueName) ? option.Parameters :
                m_Menu.Localize(new[]
                    {"", $"{option.Tag}{(string.IsNullOrEmpty(option.Parameters) ? "" : "," + option.Parameters)}", ""});

            // An empty result clears the whole cell instead of inserting at the cursor.
            if (string.IsNullOrEmpty(text))
            {
                m_Field.Text = string.Empty;
            }
            else
            {
                // Paste translated name into field.
                m_Field.SelectedText = new Block(text, null).Text();
            }
        }

        /// <summary>
        /// Refresh the captions of the syntax menu items.
        /// </summary>
        private void FilterSyntaxMenu()
        {
            if (m_PopupMenu != null)
            {
                // Only top-level button links get new captions. Submenu contents are not visited.
                foreach (var link in m_PopupMenu.ItemLinks)
                {
                    if (link is BarButtonItemLink itemLink)
                    {
                        // Refresh caption.
                        itemLink.Caption = new Block(itemLink.Caption).Text();
                    }
                }
            }
        }

        /// <summary>
        /// Value edit changed - show evaluated value preview.
        /// </summary>
        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        /// <summary>
        /// Show evaluated field value preview.
        /// </summary>
        public void ShowPreview(object sender)
        {
            // Used as the value-cell editor's change handler, so the sender is always a
            // ButtonEdit.
            var editor = (ButtonEdit)sender;

            try
            {
                var text = new Block(editor.Text).Text();

                // Replace escaped text.
                if (string.Compare(text, editor.Text.Trim(), StringComparison.CurrentCulture) != 0)
                {
                    editor.Text = text;
                }

                // Evaluate throws on invalid text, which turns the editor red. Valid text restores
                // the colour captured in the constructor.
                m_Menu.Evaluate(editor.Text);
                editor.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                editor.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// FileSource Labels button - show FileSource Labels settings dialog.
        /// </summary>
        private void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            // The labels dialog edits m_FileSourceLabels in place, and the preview is refreshed
            // however the dialog closes.
            using (var dlg = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
            {
                dlg.ShowDialog();
                // Update source and export file extensions.
                UpdateFileInfo();
            }
        }

        /// <summary>
        /// Cache folder structure checkbox state changed - enable cache size if checked.
        /// </summary>
        private void chkCacheFolders_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts both disabled. Connect ignores the size while the box is
            // unchecked.
            lblCacheSize.Enabled = lstCacheSize.Enabled = chkCacheFolders.Checked;
        }

        /// <summary>
        /// Shared link changed - update enabled state of the shared link options.
        /// </summary>
        private void lstSharedLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the empty field added in the constructor, and -1 means no selection. Both
            // disable the shared-link options.
            panelSharedLink.Enabled = 0 < lstSharedLink.SelectedIndex;
        }

        /// <summary>
        /// "Share expires" checkbox changed - update enabled states.
        /// </summary>
        private void chkExpires_CheckedChanged(object sender, EventArgs e)
        {
            // The day count is enabled only while the expiry box is ticked.
            txtDays.Enabled = lblDays.Enabled = chkExpires.Checked;
        }

        /// <summary>
        /// "Share with company only" checkbox changed - update enabled state of password.
        /// </summary>
        private void chkCompany_CheckedChanged(object sender, EventArgs e)
        {
            // The password is enabled only when sharing is not limited to the company.
            lblPassword.Enabled = txtPassword.Enabled = !chkCompany.Checked;
        }

        /// <summary>
        /// Custom TreeList node edit - use ComboBox for index fields with a type of enum.
        /// </summary>
        private void lstMapping_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the type column is switched. Enum fields get the drop-down lstType, and every
            // other type gets the read-only txtType.
            if (e.Column == colFieldType && e.Node != null)
            {
                if (e.Node[e.Column] is string fieldType && "enum" == fieldType)
                {
                    e.RepositoryItem = lstType;
                }
                else
                {
                    e.RepositoryItem = txtType;
                }
            }
        }

        /// <summary>
        /// Show ComboBox editor - fill in Items.
        /// </summary>
        private void lstMapping_ShownEditor(object sender, EventArgs e)
        {
            // The list is informational: a "Valid values:" header followed by each option of the
            // enum field, indented two spaces.
            if (lstMapping.ActiveEditor is ComboBoxEdit combo)
            {
                combo.Properties.Items.Clear();

                if (lstMapping.FocusedNode is TreeListNode node)
                {
                    var fieldType = node[colFieldType] as string;

                    if ("enum" == fieldType)
                    {
                        combo.Properties.Items.Add("Valid values:");
                        var field = (IndexField)node[colField];

                        foreach (var value in field.Options)
                        {
                            combo.Properties.Items.Add($"  {value}");
                        }
                    }
                }
            }
        }

        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstMapping.FocusedNode is TreeListNode node)
            {
                // Sends Escape to the active editor, so picking an entry closes the drop-down
                // without committing it to the type cell.
                System.Windows.Forms.SendKeys.Send("{Esc}");
            }
        }

        private void chkLog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shows the logging warning whenever the box is checked at mouse-up.
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Both spin editors hold decimals limited to 1–999 by the designer. They are converted to
        /// whole seconds for Save and Connect.
        /// </summary>
        private int TimeoutSeconds => Convert.ToInt32(txtTimeout.Value);

        private int RetryDelaySeconds => Convert.ToInt32(txtRetryDelay.Value);

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpConnection;
        private CheckEdit chkLog;
        private SimpleButton btnConnect;
        private SpinEdit txtTimeout;
        private LabelControl lblSeconds;
        private LabelControl lblTimeout;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpDocuments;
        private LabelControl lblTemplate;
        private LabelControl lblDocumentDescription;
        private ComboBoxEdit lstTemplate;
        private LabelControl lblDocumentName;
        private LabelControl lblRepository;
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
        private ComboBoxEdit txtFolder;
        private Formula txtDocumentName;
        private PictureEdit tipDescription;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblFileSource;
        private PictureEdit tipDateFormat;
        private Formula txtDateFormat;
        private LabelControl lblDateFormat;
        private LabelControl labelControl2;
        /// <summary>
        /// Three columns: Box field (not editable), Type, and Value, which uses the txtValue button
        /// editor.
        /// </summary>
        private TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private RepositoryItemButtonEdit txtValue;
        /// <summary>
        /// Its items must stay in the same order as FileTypes.
        /// </summary>
        private CheckedComboBoxEdit lstFileSource;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        /// <summary>
        /// Started by Display and stopped on its first tick. It has no interval set in the
        /// designer.
        /// </summary>
        private System.Windows.Forms.Timer timerLoadConnect;
        private SimpleButton btnFileSourceSetup;
        private PictureEdit tipCache;
        private Formula txtDocumentDescription;
        private SpinEdit txtRetryDelay;
        private LabelControl lblRetrySeconds;
        private LabelControl lblRetryDelay;
        private LabelControl lblCacheSize;
        private CheckEdit chkCacheFolders;
        private ComboBoxEdit lstCacheSize;
        private Formula txtPassword;
        private LabelControl lblPassword;
        private SpinEdit txtDays;
        private CheckEdit chkExpires;
        private LabelControl lblDays;
        private CheckEdit chkDownload;
        private CheckEdit chkCompany;
        private ComboBoxEdit lstSharedLink;
        private LabelControl lblSharedLink;
        private ComboBoxEdit lstDocumentLink;
        private LabelControl lblDocumentLink;
        private GroupControl panelSharedLink;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldType;
        private RepositoryItemComboBox lstType;
        private RepositoryItemComboBox txtType;
        private ComboBoxEdit lstItemsCount;
        private LabelControl lblItemsCount;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tool-tip controllers, the bar
            // manager, the popup menu and the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. grpDocuments and panelSharedLink start disabled, and Connect and
        /// lstSharedLink_SelectedIndexChanged enable them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToBoxSetupDialog));
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            EditorButtonImageOptions editorButtonImageOptions3 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions4 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            EditorButtonImageOptions editorButtonImageOptions5 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            grpConnection = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            txtRetryDelay = new SpinEdit();
            lblRetrySeconds = new LabelControl();
            lblRetryDelay = new LabelControl();
            txtTimeout = new SpinEdit();
            btnConnect = new SimpleButton();
            chkLog = new CheckEdit();
            lblSeconds = new LabelControl();
            lblTimeout = new LabelControl();
            lstCacheSize = new ComboBoxEdit();
            tipCache = new PictureEdit();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            lblCacheSize = new LabelControl();
            chkCacheFolders = new CheckEdit();
            grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            lstItemsCount = new ComboBoxEdit();
            lstSharedLink = new ComboBoxEdit();
            txtDocumentDescription = new Formula();
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            lblSharedLink = new LabelControl();
            lstDocumentLink = new ComboBoxEdit();
            lblDocumentLink = new LabelControl();
            labelControl2 = new LabelControl();
            lstMapping = new TreeList();
            colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colFieldType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            txtType = new RepositoryItemComboBox();
            colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            txtValue = new RepositoryItemButtonEdit();
            lstType = new RepositoryItemComboBox();
            tipDateFormat = new PictureEdit();
            txtDateFormat = new Formula();
            lblDateFormat = new LabelControl();
            txtDocumentName = new Formula();
            txtFolder = new ComboBoxEdit();
            lblTemplate = new LabelControl();
            lblDocumentDescription = new LabelControl();
            lstTemplate = new ComboBoxEdit();
            lblDocumentName = new LabelControl();
            lblRepository = new LabelControl();
            panelSharedLink = new GroupControl();
            txtDays = new SpinEdit();
            chkDownload = new CheckEdit();
            txtPassword = new Formula();
            chkExpires = new CheckEdit();
            lblPassword = new LabelControl();
            lblDays = new LabelControl();
            chkCompany = new CheckEdit();
            lblItemsCount = new LabelControl();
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
            ((ISupportInitialize)grpConnection).BeginInit();
            grpConnection.SuspendLayout();
            ((ISupportInitialize)txtRetryDelay.Properties).BeginInit();
            ((ISupportInitialize)txtTimeout.Properties).BeginInit();
            ((ISupportInitialize)chkLog.Properties).BeginInit();
            ((ISupportInitialize)lstCacheSize.Properties).BeginInit();
            ((ISupportInitialize)tipCache.Properties).BeginInit();
            ((ISupportInitialize)chkCacheFolders.Properties).BeginInit();
            ((ISupportInitialize)grpDocuments).BeginInit();
            grpDocuments.SuspendLayout();
            ((ISupportInitialize)lstItemsCount.Properties).BeginInit();
            ((ISupportInitialize)lstSharedLink.Properties).BeginInit();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((ISupportInitialize)lstDocumentLink.Properties).BeginInit();
            ((ISupportInitialize)lstMapping).BeginInit();
            ((ISupportInitialize)txtType).BeginInit();
            ((ISupportInitialize)txtValue).BeginInit();
            ((ISupportInitialize)lstType).BeginInit();
            ((ISupportInitialize)tipDateFormat.Properties).BeginInit();
            ((ISupportInitialize)txtFolder.Properties).BeginInit();
            ((ISupportInitialize)lstTemplate.Properties).BeginInit();
            ((ISupportInitialize)panelSharedLink).BeginInit();
            panelSharedLink.SuspendLayout();
            ((ISupportInitialize)txtDays.Properties).BeginInit();
            ((ISupportInitialize)chkDownload.Properties).BeginInit();
            ((ISupportInitialize)chkExpires.Properties).BeginInit();
            ((ISupportInitialize)chkCompany.Properties).BeginInit();
            ((ISupportInitialize)lstFileSource.Properties).BeginInit();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            ((ISupportInitialize)tipDescription.Properties).BeginInit();
            ((ISupportInitialize)txtDescription.Properties).BeginInit();
            ((ISupportInitialize)grpSettings).BeginInit();
            grpSettings.SuspendLayout();
            SuspendLayout();
            // 
            // grpConnection
            // 
            grpConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpConnection.Controls.Add(txtRetryDelay);
            grpConnection.Controls.Add(lblRetrySeconds);
            grpConnection.Controls.Add(lblRetryDelay);
            grpConnection.Controls.Add(txtTimeout);
            grpConnection.Controls.Add(btnConnect);
            grpConnection.Controls.Add(chkLog);
            grpConnection.Controls.Add(lblSeconds);
            grpConnection.Controls.Add(lblTimeout);
            grpConnection.Location = new System.Drawing.Point(12, 78);
            grpConnection.Name = "grpConnection";
            grpConnection.Size = new System.Drawing.Size(590, 76);
            grpConnection.TabIndex = 1;
            grpConnection.Text = "Connection";
            // 
            // txtRetryDelay
            // 
            txtRetryDelay.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtRetryDelay.Location = new System.Drawing.Point(110, 46);
            txtRetryDelay.Name = "txtRetryDelay";
            txtRetryDelay.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtRetryDelay.Properties.Mask.EditMask = "##0";
            txtRetryDelay.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            txtRetryDelay.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtRetryDelay.Size = new System.Drawing.Size(75, 20);
            txtRetryDelay.TabIndex = 4;
            // 
            // lblRetrySeconds
            // 
            lblRetrySeconds.Location = new System.Drawing.Point(191, 49);
            lblRetrySeconds.Name = "lblRetrySeconds";
            lblRetrySeconds.Size = new System.Drawing.Size(39, 13);
            lblRetrySeconds.TabIndex = 5;
            lblRetrySeconds.Text = "seconds";
            // 
            // lblRetryDelay
            // 
            lblRetryDelay.Location = new System.Drawing.Point(9, 49);
            lblRetryDelay.Name = "lblRetryDelay";
            lblRetryDelay.Size = new System.Drawing.Size(60, 13);
            lblRetryDelay.TabIndex = 3;
            lblRetryDelay.Text = "Retry delay:";
            // 
            // txtTimeout
            // 
            txtTimeout.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtTimeout.Location = new System.Drawing.Point(110, 20);
            txtTimeout.Name = "txtTimeout";
            txtTimeout.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtTimeout.Properties.Mask.EditMask = "##0";
            txtTimeout.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            txtTimeout.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtTimeout.Size = new System.Drawing.Size(75, 20);
            txtTimeout.TabIndex = 1;
            // 
            // btnConnect
            // 
            btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnConnect.Location = new System.Drawing.Point(506, 44);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new System.Drawing.Size(75, 23);
            btnConnect.TabIndex = 9;
            btnConnect.Text = "Login...";
            btnConnect.Click += new EventHandler(btnConnect_Click);
            // 
            // chkLog
            // 
            chkLog.Location = new System.Drawing.Point(375, 46);
            chkLog.Name = "chkLog";
            chkLog.Properties.Caption = "Log";
            chkLog.Size = new System.Drawing.Size(44, 19);
            chkLog.TabIndex = 8;
            chkLog.MouseUp += new MouseEventHandler(chkLog_MouseUp);
            // 
            // lblSeconds
            // 
            lblSeconds.Location = new System.Drawing.Point(191, 23);
            lblSeconds.Name = "lblSeconds";
            lblSeconds.Size = new System.Drawing.Size(39, 13);
            lblSeconds.TabIndex = 2;
            lblSeconds.Text = "seconds";
            // 
            // lblTimeout
            // 
            lblTimeout.Location = new System.Drawing.Point(9, 23);
            lblTimeout.Name = "lblTimeout";
            lblTimeout.Size = new System.Drawing.Size(42, 13);
            lblTimeout.TabIndex = 0;
            lblTimeout.Text = "Timeout:";
            // 
            // lstCacheSize
            // 
            lstCacheSize.Enabled = false;
            lstCacheSize.Location = new System.Drawing.Point(376, 92);
            lstCacheSize.Name = "lstCacheSize";
            lstCacheSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstCacheSize.Properties.DropDownRows = 15;
            lstCacheSize.Properties.Items.AddRange(new object[] { "1000", "2000", "5000", "10000", "20000", "50000", "100000" });
            lstCacheSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstCacheSize.Size = new System.Drawing.Size(75, 20);
            lstCacheSize.TabIndex = 7;
            // 
            // tipCache
            // 
            tipCache.EditValue = global::EvlaNia.Properties.Resources.Info;
            tipCache.Location = new System.Drawing.Point(80, 90);
            tipCache.Name = "tipCache";
            tipCache.Properties.AllowFocused = false;
            tipCache.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipCache.Properties.Appearance.Options.UseBackColor = true;
            tipCache.Properties.BorderStyle = BorderStyles.NoBorder;
            tipCache.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            tipCache.SuperTip = superToolTip1;
            tipCache.TabIndex = 4;
            tipCache.ToolTipController = toolTipController;
            // 
            // toolTipController
            // 
            toolTipController.AutoPopDelay = 20000;
            // 
            // lblCacheSize
            // 
            lblCacheSize.Enabled = false;
            lblCacheSize.Location = new System.Drawing.Point(275, 95);
            lblCacheSize.Name = "lblCacheSize";
            lblCacheSize.Size = new System.Drawing.Size(55, 13);
            lblCacheSize.TabIndex = 6;
            lblCacheSize.Text = "Cache size:";
            // 
            // chkCacheFolders
            // 
            chkCacheFolders.Location = new System.Drawing.Point(109, 92);
            chkCacheFolders.Name = "chkCacheFolders";
            chkCacheFolders.Properties.Caption = "Cache folder structure";
            chkCacheFolders.Size = new System.Drawing.Size(143, 19);
            chkCacheFolders.TabIndex = 5;
            chkCacheFolders.CheckedChanged += new EventHandler(chkCacheFolders_CheckedChanged);
            // 
            // grpDocuments
            // 
            grpDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpDocuments.Controls.Add(lstItemsCount);
            grpDocuments.Controls.Add(lstSharedLink);
            grpDocuments.Controls.Add(lstCacheSize);
            grpDocuments.Controls.Add(txtDocumentDescription);
            grpDocuments.Controls.Add(lblSharedLink);
            grpDocuments.Controls.Add(tipCache);
            grpDocuments.Controls.Add(lblCacheSize);
            grpDocuments.Controls.Add(lstDocumentLink);
            grpDocuments.Controls.Add(lblDocumentLink);
            grpDocuments.Controls.Add(chkCacheFolders);
            grpDocuments.Controls.Add(labelControl2);
            grpDocuments.Controls.Add(lstMapping);
            grpDocuments.Controls.Add(tipDateFormat);
            grpDocuments.Controls.Add(txtDateFormat);
            grpDocuments.Controls.Add(lblDateFormat);
            grpDocuments.Controls.Add(txtDocumentName);
            grpDocuments.Controls.Add(txtFolder);
            grpDocuments.Controls.Add(lblTemplate);
            grpDocuments.Controls.Add(lblDocumentDescription);
            grpDocuments.Controls.Add(lstTemplate);
            grpDocuments.Controls.Add(lblDocumentName);
            grpDocuments.Controls.Add(lblRepository);
            grpDocuments.Controls.Add(panelSharedLink);
            grpDocuments.Controls.Add(lblItemsCount);
            grpDocuments.Enabled = false;
            grpDocuments.Location = new System.Drawing.Point(12, 155);
            grpDocuments.Name = "grpDocuments";
            grpDocuments.Size = new System.Drawing.Size(590, 429);
            grpDocuments.TabIndex = 2;
            grpDocuments.Text = "Document";
            // 
            // lstItemsCount
            // 
            lstItemsCount.Enabled = false;
            lstItemsCount.Location = new System.Drawing.Point(506, 92);
            lstItemsCount.Name = "lstItemsCount";
            lstItemsCount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstItemsCount.Properties.DropDownRows = 15;
            lstItemsCount.Properties.Items.AddRange(new object[] { "100", "200", "500", "1000", "2000", "5000", "10000", "20000", "50000", "100000" });
            lstItemsCount.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstItemsCount.Size = new System.Drawing.Size(75, 20);
            lstItemsCount.TabIndex = 22;
            lstItemsCount.Visible = false;
            // 
            // lstSharedLink
            // 
            lstSharedLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstSharedLink.Location = new System.Drawing.Point(110, 346);
            lstSharedLink.Name = "lstSharedLink";
            lstSharedLink.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstSharedLink.Properties.DropDownRows = 15;
            lstSharedLink.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstSharedLink.Size = new System.Drawing.Size(471, 20);
            lstSharedLink.TabIndex = 20;
            lstSharedLink.SelectedIndexChanged += new EventHandler(lstSharedLink_SelectedIndexChanged);
            // 
            // txtDocumentDescription
            // 
            txtDocumentDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDocumentDescription.Evaluator = null;
            txtDocumentDescription.Location = new System.Drawing.Point(110, 118);
            txtDocumentDescription.Manager = barManagerPopupMenu;
            txtDocumentDescription.Name = "txtDocumentDescription";
            txtDocumentDescription.PreviewPrefix = "";
            txtDocumentDescription.Size = new System.Drawing.Size(471, 41);
            txtDocumentDescription.Syntax = EvaluateText.SyntaxType.Text;
            txtDocumentDescription.TabIndex = 9;
            txtDocumentDescription.Value = new string[0];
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
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(614, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 631);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(614, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 631);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(614, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 631);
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
            // lblSharedLink
            // 
            lblSharedLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSharedLink.Location = new System.Drawing.Point(9, 349);
            lblSharedLink.Name = "lblSharedLink";
            lblSharedLink.Size = new System.Drawing.Size(56, 13);
            lblSharedLink.TabIndex = 19;
            lblSharedLink.Text = "Shared link:";
            // 
            // lstDocumentLink
            // 
            lstDocumentLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstDocumentLink.Location = new System.Drawing.Point(110, 320);
            lstDocumentLink.Name = "lstDocumentLink";
            lstDocumentLink.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstDocumentLink.Properties.DropDownRows = 15;
            lstDocumentLink.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstDocumentLink.Size = new System.Drawing.Size(471, 20);
            lstDocumentLink.TabIndex = 18;
            // 
            // lblDocumentLink
            // 
            lblDocumentLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDocumentLink.Location = new System.Drawing.Point(9, 323);
            lblDocumentLink.Name = "lblDocumentLink";
            lblDocumentLink.Size = new System.Drawing.Size(70, 13);
            lblDocumentLink.TabIndex = 17;
            lblDocumentLink.Text = "Document link:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(9, 193);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(69, 13);
            labelControl2.TabIndex = 12;
            labelControl2.Text = "Field mapping:";
            // 
            // lstMapping
            // 
            lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colField, colFieldType, colValue });
            lstMapping.Cursor = Cursors.Default;
            lstMapping.Location = new System.Drawing.Point(110, 190);
            lstMapping.Name = "lstMapping";
            lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            lstMapping.OptionsFind.AllowIncrementalSearch = true;
            lstMapping.OptionsMenu.EnableColumnMenu = false;
            lstMapping.OptionsNavigation.UseTabKey = false;
            lstMapping.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            lstMapping.OptionsView.ShowIndicator = false;
            lstMapping.OptionsView.ShowRoot = false;
            lstMapping.RepositoryItems.AddRange(new RepositoryItem[] { txtValue, txtType, lstType });
            lstMapping.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            lstMapping.Size = new System.Drawing.Size(471, 98);
            lstMapping.TabIndex = 13;
            lstMapping.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(lstMapping_CustomNodeCellEdit);
            lstMapping.ShownEditor += new EventHandler(lstMapping_ShownEditor);
            // 
            // colField
            // 
            colField.Caption = "Box field";
            colField.FieldName = "Box field";
            colField.Name = "colField";
            colField.OptionsColumn.AllowEdit = false;
            colField.OptionsColumn.AllowFocus = false;
            colField.OptionsColumn.AllowMove = false;
            colField.OptionsColumn.AllowSort = false;
            colField.OptionsFilter.AllowFilter = false;
            colField.Visible = true;
            colField.VisibleIndex = 0;
            colField.Width = 180;
            // 
            // colFieldType
            // 
            colFieldType.Caption = "Type";
            colFieldType.ColumnEdit = txtType;
            colFieldType.FieldName = "Type";
            colFieldType.Name = "colFieldType";
            colFieldType.Visible = true;
            colFieldType.VisibleIndex = 1;
            colFieldType.Width = 109;
            // 
            // txtType
            // 
            txtType.AutoHeight = false;
            txtType.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1,
                    new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2,
                    serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            txtType.Name = "txtType";
            txtType.ReadOnly = true;
            txtType.TextEditStyle = TextEditStyles.DisableTextEditor;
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
            colValue.VisibleIndex = 2;
            colValue.Width = 180;
            // 
            // txtValue
            // 
            txtValue.AutoHeight = false;
            txtValue.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Plus),
                new EditorButton(ButtonPredefines.Close, "", -1, true, false, false, editorButtonImageOptions2,
                    new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6,
                    serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            txtValue.Name = "txtValue";
            txtValue.ButtonClick += new ButtonPressedEventHandler(txtValue_ButtonClick);
            txtValue.EditValueChanged += new EventHandler(txtValue_EditValueChanged);
            // 
            // lstType
            // 
            lstType.AutoHeight = false;
            lstType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstType.DropDownRows = 15;
            lstType.Name = "lstType";
            lstType.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstType.SelectedIndexChanged += new EventHandler(lstType_SelectedIndexChanged);
            // 
            // tipDateFormat
            // 
            tipDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tipDateFormat.Cursor = Cursors.Default;
            tipDateFormat.EditValue = global::EvlaNia.Properties.Resources.Info;
            tipDateFormat.Location = new System.Drawing.Point(80, 292);
            tipDateFormat.Name = "tipDateFormat";
            tipDateFormat.Properties.AllowFocused = false;
            tipDateFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            tipDateFormat.Properties.BorderStyle = BorderStyles.NoBorder;
            tipDateFormat.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            tipDateFormat.SuperTip = superToolTip3;
            tipDateFormat.TabIndex = 15;
            tipDateFormat.ToolTipController = toolTipControllerPopupMenu;
            // 
            // txtDateFormat
            // 
            txtDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtDateFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
            txtDateFormat.Appearance.Options.UseBackColor = true;
            txtDateFormat.Evaluator = null;
            txtDateFormat.Location = new System.Drawing.Point(110, 294);
            txtDateFormat.Manager = barManagerPopupMenu;
            txtDateFormat.Name = "txtDateFormat";
            txtDateFormat.Preview = false;
            txtDateFormat.Size = new System.Drawing.Size(471, 20);
            txtDateFormat.Syntax = EvaluateText.SyntaxType.Text;
            txtDateFormat.TabIndex = 16;
            txtDateFormat.Value = new string[0];
            // 
            // lblDateFormat
            // 
            lblDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDateFormat.Location = new System.Drawing.Point(9, 297);
            lblDateFormat.Name = "lblDateFormat";
            lblDateFormat.Size = new System.Drawing.Size(62, 13);
            lblDateFormat.TabIndex = 14;
            lblDateFormat.Text = "Date format:";
            // 
            // txtDocumentName
            // 
            txtDocumentName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDocumentName.Evaluator = null;
            txtDocumentName.Location = new System.Drawing.Point(110, 46);
            txtDocumentName.Manager = barManagerPopupMenu;
            txtDocumentName.Name = "txtDocumentName";
            txtDocumentName.PreviewPrefix = "";
            txtDocumentName.Size = new System.Drawing.Size(471, 41);
            txtDocumentName.Syntax = EvaluateText.SyntaxType.UnixPath;
            txtDocumentName.TabIndex = 3;
            txtDocumentName.Value = new string[0];
            // 
            // txtFolder
            // 
            txtFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFolder.Location = new System.Drawing.Point(110, 20);
            txtFolder.Name = "txtFolder";
            toolTipItem4.Text = "Browse";
            superToolTip4.Items.Add(toolTipItem4);
            editorButtonImageOptions5.Image = global::EvlaNia.Properties.Resources.EditSetup_14;
            toolTipItem5.Text = "Subfolder Setup";
            superToolTip5.Items.Add(toolTipItem5);
            txtFolder.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3,
                    new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10,
                    serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
                new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4,
                    new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14,
                    serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default),
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5,
                    new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject17, serializableAppearanceObject18,
                    serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default) });
            txtFolder.Properties.DropDownRows = 15;
            txtFolder.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            txtFolder.Properties.ButtonClick += new ButtonPressedEventHandler(txtFolder_Properties_ButtonClick);
            txtFolder.Size = new System.Drawing.Size(471, 20);
            txtFolder.TabIndex = 1;
            // 
            // lblTemplate
            // 
            lblTemplate.Location = new System.Drawing.Point(9, 167);
            lblTemplate.Name = "lblTemplate";
            lblTemplate.Size = new System.Drawing.Size(48, 13);
            lblTemplate.TabIndex = 10;
            lblTemplate.Text = "Template:";
            // 
            // lblDocumentDescription
            // 
            lblDocumentDescription.Location = new System.Drawing.Point(9, 121);
            lblDocumentDescription.Name = "lblDocumentDescription";
            lblDocumentDescription.Size = new System.Drawing.Size(57, 13);
            lblDocumentDescription.TabIndex = 8;
            lblDocumentDescription.Text = "Description:";
            // 
            // lstTemplate
            // 
            lstTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstTemplate.Location = new System.Drawing.Point(110, 164);
            lstTemplate.Name = "lstTemplate";
            lstTemplate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstTemplate.Properties.DropDownRows = 15;
            lstTemplate.Properties.Sorted = true;
            lstTemplate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstTemplate.Size = new System.Drawing.Size(471, 20);
            lstTemplate.TabIndex = 11;
            lstTemplate.SelectedIndexChanged += new EventHandler(lstTemplate_SelectedIndexChanged);
            // 
            // lblDocumentName
            // 
            lblDocumentName.Location = new System.Drawing.Point(9, 49);
            lblDocumentName.Name = "lblDocumentName";
            lblDocumentName.Size = new System.Drawing.Size(81, 13);
            lblDocumentName.TabIndex = 2;
            lblDocumentName.Text = "Document name:";
            // 
            // lblRepository
            // 
            lblRepository.Location = new System.Drawing.Point(9, 23);
            lblRepository.Name = "lblRepository";
            lblRepository.Size = new System.Drawing.Size(34, 13);
            lblRepository.TabIndex = 0;
            lblRepository.Text = "Folder:";
            // 
            // panelSharedLink
            // 
            panelSharedLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelSharedLink.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelSharedLink.Appearance.Options.UseBackColor = true;
            panelSharedLink.BorderStyle = BorderStyles.NoBorder;
            panelSharedLink.Controls.Add(txtDays);
            panelSharedLink.Controls.Add(chkDownload);
            panelSharedLink.Controls.Add(txtPassword);
            panelSharedLink.Controls.Add(chkExpires);
            panelSharedLink.Controls.Add(lblPassword);
            panelSharedLink.Controls.Add(lblDays);
            panelSharedLink.Controls.Add(chkCompany);
            panelSharedLink.Enabled = false;
            panelSharedLink.Location = new System.Drawing.Point(0, 368);
            panelSharedLink.Name = "panelSharedLink";
            panelSharedLink.Size = new System.Drawing.Size(590, 61);
            panelSharedLink.TabIndex = 20;
            panelSharedLink.Text = "panelEnabled";
            // 
            // txtDays
            // 
            txtDays.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtDays.Enabled = false;
            txtDays.Location = new System.Drawing.Point(194, 31);
            txtDays.Name = "txtDays";
            txtDays.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtDays.Properties.Mask.EditMask = "##0";
            txtDays.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            txtDays.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtDays.Size = new System.Drawing.Size(75, 20);
            txtDays.TabIndex = 5;
            // 
            // chkDownload
            // 
            chkDownload.Location = new System.Drawing.Point(109, 4);
            chkDownload.Name = "chkDownload";
            chkDownload.Properties.Caption = "Allow download";
            chkDownload.Size = new System.Drawing.Size(108, 19);
            chkDownload.TabIndex = 0;
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Evaluator = null;
            txtPassword.Location = new System.Drawing.Point(376, 3);
            txtPassword.Manager = barManagerPopupMenu;
            txtPassword.Name = "txtPassword";
            txtPassword.PreviewPrefix = "";
            txtPassword.Size = new System.Drawing.Size(205, 41);
            txtPassword.Syntax = EvaluateText.SyntaxType.Text;
            txtPassword.TabIndex = 2;
            txtPassword.Value = new string[0];
            // 
            // chkExpires
            // 
            chkExpires.Location = new System.Drawing.Point(109, 31);
            chkExpires.Name = "chkExpires";
            chkExpires.Properties.Caption = "Expires in:";
            chkExpires.Size = new System.Drawing.Size(86, 19);
            chkExpires.TabIndex = 4;
            chkExpires.CheckedChanged += new EventHandler(chkExpires_CheckedChanged);
            // 
            // lblPassword
            // 
            lblPassword.Location = new System.Drawing.Point(280, 7);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(50, 13);
            lblPassword.TabIndex = 1;
            lblPassword.Text = "Password:";
            // 
            // lblDays
            // 
            lblDays.Enabled = false;
            lblDays.Location = new System.Drawing.Point(275, 34);
            lblDays.Name = "lblDays";
            lblDays.Size = new System.Drawing.Size(23, 13);
            lblDays.TabIndex = 6;
            lblDays.Text = "days";
            // 
            // chkCompany
            // 
            chkCompany.Enabled = false;
            chkCompany.Location = new System.Drawing.Point(9, 16);
            chkCompany.Name = "chkCompany";
            chkCompany.Properties.Caption = "Share with company only";
            chkCompany.Size = new System.Drawing.Size(153, 19);
            chkCompany.TabIndex = 3;
            chkCompany.Visible = false;
            chkCompany.CheckedChanged += new EventHandler(chkCompany_CheckedChanged);
            // 
            // lblItemsCount
            // 
            lblItemsCount.Enabled = false;
            lblItemsCount.Location = new System.Drawing.Point(405, 95);
            lblItemsCount.Name = "lblItemsCount";
            lblItemsCount.Size = new System.Drawing.Size(84, 13);
            lblItemsCount.TabIndex = 21;
            lblItemsCount.Text = "Parse item count:";
            lblItemsCount.Visible = false;
            // 
            // lstFileSource
            // 
            lstFileSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstFileSource.EditValue = "";
            lstFileSource.Location = new System.Drawing.Point(110, 46);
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
                new CheckedListBoxItem(null, "Processed PDF"),
                new CheckedListBoxItem(null, "Processed TIF") });
            lstFileSource.Properties.SelectAllItemVisible = false;
            lstFileSource.Size = new System.Drawing.Size(382, 20);
            lstFileSource.TabIndex = 4;
            lstFileSource.Closed += new ClosedEventHandler(lstFileSource_Closed);
            // 
            // lblFileSource
            // 
            lblFileSource.Location = new System.Drawing.Point(9, 49);
            lblFileSource.Name = "lblFileSource";
            lblFileSource.Size = new System.Drawing.Size(55, 13);
            lblFileSource.TabIndex = 3;
            lblFileSource.Text = "File source:";
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(341, 596);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 5;
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new System.Drawing.Point(12, 596);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(75, 23);
            btnSettings.TabIndex = 3;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(mnuCopy),
                new LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += new CancelEventHandler(popupMenuSettings_BeforePopup);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(527, 596);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(434, 596);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // tipDescription
            // 
            tipDescription.Cursor = Cursors.Default;
            tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            tipDescription.Location = new System.Drawing.Point(80, 18);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
            tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip6.Items.Add(toolTipItem6);
            tipDescription.SuperTip = superToolTip6;
            tipDescription.TabIndex = 1;
            tipDescription.ToolTipController = toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(110, 20);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(471, 20);
            txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.Location = new System.Drawing.Point(9, 23);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(57, 13);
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
            grpSettings.Location = new System.Drawing.Point(12, 1);
            grpSettings.Name = "grpSettings";
            grpSettings.Size = new System.Drawing.Size(590, 76);
            grpSettings.TabIndex = 0;
            // 
            // btnFileSourceSetup
            // 
            btnFileSourceSetup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFileSourceSetup.Location = new System.Drawing.Point(506, 44);
            btnFileSourceSetup.Name = "btnFileSourceSetup";
            btnFileSourceSetup.Size = new System.Drawing.Size(75, 23);
            btnFileSourceSetup.TabIndex = 5;
            btnFileSourceSetup.Text = "Labels";
            btnFileSourceSetup.Click += new EventHandler(btnFileSourceSetup_Click);
            // 
            // timerLoadConnect
            // 
            timerLoadConnect.Tick += new EventHandler(timerLoadConnect_Tick);
            // 
            // ExportToBoxSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(614, 631);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(btnSettings);
            Controls.Add(grpDocuments);
            Controls.Add(grpSettings);
            Controls.Add(grpConnection);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportToBoxSetupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export to Box - Setup";
            FormClosed += new FormClosedEventHandler(ExportToBoxSetupDialog_FormClosed);
            Load += new EventHandler(ExportToBoxSetupDialog_Load);
            ((ISupportInitialize)grpConnection).EndInit();
            grpConnection.ResumeLayout(false);
            grpConnection.PerformLayout();
            ((ISupportInitialize)txtRetryDelay.Properties).EndInit();
            ((ISupportInitialize)txtTimeout.Properties).EndInit();
            ((ISupportInitialize)chkLog.Properties).EndInit();
            ((ISupportInitialize)lstCacheSize.Properties).EndInit();
            ((ISupportInitialize)tipCache.Properties).EndInit();
            ((ISupportInitialize)chkCacheFolders.Properties).EndInit();
            ((ISupportInitialize)grpDocuments).EndInit();
            grpDocuments.ResumeLayout(false);
            grpDocuments.PerformLayout();
            ((ISupportInitialize)lstItemsCount.Properties).EndInit();
            ((ISupportInitialize)lstSharedLink.Properties).EndInit();
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ((ISupportInitialize)lstDocumentLink.Properties).EndInit();
            ((ISupportInitialize)lstMapping).EndInit();
            ((ISupportInitialize)txtType).EndInit();
            ((ISupportInitialize)txtValue).EndInit();
            ((ISupportInitialize)lstType).EndInit();
            ((ISupportInitialize)tipDateFormat.Properties).EndInit();
            ((ISupportInitialize)txtFolder.Properties).EndInit();
            ((ISupportInitialize)lstTemplate.Properties).EndInit();
            ((ISupportInitialize)panelSharedLink).EndInit();
            panelSharedLink.ResumeLayout(false);
            panelSharedLink.PerformLayout();
            ((ISupportInitialize)txtDays.Properties).EndInit();
            ((ISupportInitialize)chkDownload.Properties).EndInit();
            ((ISupportInitialize)chkExpires.Properties).EndInit();
            ((ISupportInitialize)chkCompany.Properties).EndInit();
            ((ISupportInitialize)lstFileSource.Properties).EndInit();
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ((ISupportInitialize)tipDescription.Properties).EndInit();
            ((ISupportInitialize)txtDescription.Properties).EndInit();
            ((ISupportInitialize)grpSettings).EndInit();
            grpSettings.ResumeLayout(false);
            grpSettings.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
