/*
 * Edits one CSV column's database-lookup settings in a dialog with three tabs: column behavior,
 * the database connection with its table and lookup fields, and a mapping of columns to database
 * fields. The constructor fills the type lists and calls Display, which copies the stored settings
 * into the controls and into private working copies. On OK, Save writes the controls and copies
 * back into the settings object, but only after CheckSettings passes. Tables, lookup fields and
 * the mapping can only be filled through Connect, which opens m_Db. Any edit to a connection value
 * calls Disconnect, which disables OK and the table controls until Connect succeeds again.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.Odbc;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.TextType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    public partial class CsvColumnDatabaseSetupDialog : XtraForm
    {
        /// <summary>
        /// Application settings handed to every sub-dialog and used for window sizing, the log
        /// folder and the module label.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// Edited in place: Save writes into this object only when OK passes CheckSettings, so
        /// Cancel leaves it as it was.
        /// </summary>
        private readonly CsvColumnDatabase m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Time the dialog was built; it is handed unchanged to the filter-table dialog.
        /// </summary>
        private readonly DateTime m_SetupStart;
        /// <summary>
        /// m_Fields goes to the data-source and filter dialogs; m_Columns supplies one mapping-tree
        /// row per column and also goes to the blacklist and filter dialogs.
        /// </summary>
        private readonly Field[] m_Fields;
        private readonly Field[] m_Columns;

        /// <summary>
        /// Working copy of the select-text settings; Display replaces it with a deep copy and Save
        /// assigns it back.
        /// </summary>
        private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();

        /// <summary>
        /// Stored settings per text type, keyed by type Id; the text type's Setup button reads its
        /// entry from here and writes it back.
        /// </summary>
        private IDictionary<Guid, byte[]> m_TextTypesSettings;

        /// <summary>
        /// Deep copy made in the constructor, so blacklist edits are dropped on Cancel and reach
        /// the settings only through Save.
        /// </summary>
        private readonly BlacklistSettings m_Blacklist;

        /// <summary>
        /// Working copy of the stored database settings; Save reuses this same instance as
        /// settings.Db and overwrites its connection fields from the controls.
        /// </summary>
        private DatabaseSettings m_Database;

        /// <summary>
        /// Deep copy of the table filter, edited by the filter dialog and assigned back in Save.
        /// </summary>
        private FilterTableSettings m_FilterTable;

        /// <summary>
        /// Fields the connection offers for querying the chosen table; they fill the lookup-field
        /// list and feed the filter dialog.
        /// </summary>
        private DbField[] m_DbQueryFields = new DbField[0];

        /// <summary>
        /// Fields offered for mapping; they fill the three description lists and the Database
        /// column of the mapping tree.
        /// </summary>
        private DbField[] m_DbMapFields = new DbField[0];

        private DbTableName[] m_Tables = new DbTableName[0];

        /// <summary>
        /// Table taken from the stored settings; Connect reselects it in lstTable after each
        /// successful connection.
        /// </summary>
        private DbTableName m_Table;

        /// <summary>
        /// Field Id chosen through the data-source dialog on the database box's third button, kept
        /// apart from the typed database name.
        /// </summary>
        private Guid m_DbNameByFieldId;

        /// <summary>
        /// Live connection, created by Connect and closed by Disconnect; it is not cleared after
        /// disconnecting.
        /// </summary>
        private IDbConnector m_Db;

        /// <summary>
        /// Password as loaded from settings. It stays set until the user changes the password box,
        /// and txtPassword_EditValueChanging uses it to tell the stored value from a new entry.
        /// </summary>
        private string m_Password = String.Empty;

        /// <summary>
        /// Column-Id-to-database-field mapping as loaded; UpdateFieldMapping reapplies it each time
        /// the table changes. Edits made in the tree are read through FieldMapping and are not
        /// stored here.
        /// </summary>
        private IDictionary<Guid, string> m_FieldMapping;


        /// <summary>
        /// columnNumber is used only in the window title; settings is the object Save will later
        /// write into.
        /// </summary>
        public CsvColumnDatabaseSetupDialog(
            AppSettings appSettings, CsvColumnDatabase settings, ServerInfo serverInfo, string columnNumber,
            Field[] fields, Field[] columns)
        {
            this.InitializeComponent();
            this.Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            // Only the blacklist is copied here; the other working copies are made in Display.
            m_Blacklist = settings.Blacklist.DeepCopy();
            m_ServerInfo = serverInfo;
            m_SetupStart = System.DateTime.Now;
            m_Fields = fields;
            m_Columns = columns;
            // For example, column "3" with label "Amount" gives the title "3 Amount - Setup".
            this.Text = columnNumber + " " + settings.Label + " - Setup";
            // Both lists are filled before Display, so that its SelectTypeId calls can find the
            // stored database and text types.
            this.lstDbType.Properties.Items.AddRange(DbConnection.LoadDbTypes());
            this.lstTextType.Properties.Items.AddRange(TextTypes.ForValidate());
            this.Display(m_Settings);
        }


        /// <summary>
        /// Null while no database type is selected; RefreshDatabases returns early in that case.
        /// </summary>
        private IDbType DbType
        {
            get { return (IDbType)this.lstDbType.SelectedItem; }
        }


        private string ServerUrl
        {
            get { return this.txtServer.Text.Trim(); }
        }


        private string DbName
        {
            get { return this.lstDbName.Text.Trim(); }
        }


        private string UserName
        {
            get { return this.txtUserName.Text.Trim(); }
        }


        private string Password
        {
            get { return this.txtPassword.Text.Trim(); }
        }


        private string Extra
        {
            get { return this.txtExtra.Text.Trim(); }
        }


        /// <summary>
        /// The spin box limits the value to 1 through 999 seconds, so the cast cannot overflow.
        /// </summary>
        private int Timeout
        {
            get { return Convert.ToInt32(this.txtTimeout.Value); }
        }


        /// <summary>
        /// Null until a connection has loaded tables and one is selected.
        /// </summary>
        private DbTableName Table
        {
            get { return (DbTableName)this.lstTable.SelectedItem; }
        }


        /// <summary>
        /// Builds a new dictionary on every read, from the tree rows as they currently stand.
        /// </summary>
        private IDictionary<Guid, string> FieldMapping
        {
            get
            {
                var mapping = new Dictionary<Guid, string>();
                foreach (TreeListNode node in this.lstMapping.Nodes)
                {
                    var id = ((Field)node.GetValue(this.colMetaServer)).Id;
                    var dbField = (RaltaVik.Database.DbField)node.GetValue(this.colDatabase);
                    // Rows with no chosen field, or whose field has a null or empty Id, are left
                    // out of the mapping.
                    if ((dbField != null) && !string.IsNullOrEmpty(dbField.Id))
                    {
                        // The Id, not the name, is stored. Add throws if two rows carry the same
                        // column Id.
                        mapping.Add(id, dbField.Id);
                    }
                }
                return mapping;
            }
        }


        /// <summary>
        /// Runs after the constructor, once the form is about to show.
        /// </summary>
        private void CsvColumnDatabaseSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(this.Name));
            // Display runs a second time here. When the stored settings are marked connected, each
            // of the two calls connects.
            this.Display(m_Settings);
            ((RepositoryItemButtonEdit)this.txtPassword.Properties).Buttons[1].Visible =
                                                                       (KeyBoard.IsControlKeyDown()
                                                                        && KeyBoard.IsShiftKeyDown());
        }


        /// <summary>
        /// Copies every stored value into the controls and replaces the working copies. It is also
        /// used to paste whole settings from the clipboard.
        /// </summary>
        private void Display(CsvColumnDatabase settings)
        {
            this.txtLabel.Text = settings.Name;
            this.lstView.SelectedIndex = (int)settings.View;
            this.chkExtractText.Checked = settings.AllowExtractText;
            // The default-tool list holds "Zoom" at index 0 and "Select Text" at index 1, so a
            // stored tool 0 selects index 1 and a stored tool 1 selects index 0. Save applies the
            // same inversion.
            this.lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
            // Deep copies keep sub-dialog edits out of the caller's settings until Save.
            m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();
            this.chkAlwaysCheck.Checked = settings.AlwaysCheck;
            this.chkCheckMultipleHits.Checked = settings.CheckMultipleHits;
            this.chkDbMatchRequired.Checked = settings.DbMatchRequired;
            this.chkUpdateDb.Checked = settings.UpdateDb;
            this.chkRequired.Checked = settings.Required;
            this.chkBlacklist.Checked = settings.Blacklist.Enabled;
            this.chkCheckIfBlank.Checked = settings.CheckIfBlank;
            this.chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;
            this.chkCheckIfNoMatch.Checked = settings.CheckFieldIfNoMatch;
            this.chkUppercase.Checked = settings.Uppercase;
            this.m_TextTypesSettings = settings.TextTypesSettings.DeepCopy();
            this.lstTextType.SelectTypeId(settings.TextTypeId);
            this.lstCursor.SelectedIndex = (int)settings.CursorInfo;
            // Database settings are copied as a whole; the controls below are then filled from the
            // same stored values.
            this.m_Database = settings.Db.DeepCopy();
            this.lstDbType.SelectTypeId(settings.Db.DbTypeId);
            this.txtServer.Text = settings.Db.ServerUrl;
            this.lstDbName.Text = settings.Db.DbName;
            m_DbNameByFieldId = settings.Db.DbNameByFieldId;
            this.txtUserName.Text = settings.Db.UserName;
            // m_Password must be set before the password box, so that
            // txtPassword_EditValueChanging sees the loaded text as the stored password and does
            // not clear it.
            m_Password = settings.Db.Password;
            this.txtPassword.Text = settings.Db.Password;
            this.txtExtra.Text = settings.Db.Extra;
            this.txtTimeout.Value = settings.Db.TimeoutSeconds;
            this.chkLog.Checked = settings.Db.Log;
            // Remembered only; the table list stays empty until Connect succeeds and reselects it.
            m_Table = settings.Db.Table;
            m_FilterTable = settings.Db.FilterTable.DeepCopy();
            this.lstLookupField.Text = settings.Db.LookupField;
            // At most three descriptions are shown; missing entries leave their boxes empty.
            var descriptions = new[] { this.lstDescription1, this.lstDescription2, this.lstDescription3 };
            for (var index = 0; index < descriptions.Length; index++)
            {
                descriptions[index].Text = (index < settings.LookupDescriptions.Length)
                    ? settings.LookupDescriptions[index]
                    : string.Empty;
            }
            this.chkHideDuplicates.Checked = settings.HideDuplicates;
            this.lstSearchMethod.SelectedIndex = (int)settings.SearchSettings.SearchMethod;
            this.chkShowFuzzyConfidence.Checked = settings.SearchSettings.ShowFuzzy;
            this.txtMinimumConfidence.Value = settings.SearchSettings.MinFuzzy;
            this.txtHitLines.Value = settings.SearchSettings.Lines;
            this.chkSearchAsYouType.Checked = settings.SearchAsYouType;
            this.chkHideDecimals.Checked = settings.SearchSettings.HideDecimals;
            this.lstDigitsAfterDecimal.SelectedIndex = settings.SearchSettings.DigitsAfterDecimal;
            this.chkPreload.Checked = settings.Preload;
            this.chkConfirm.Checked = settings.Confirm;
            // The dictionary is kept by reference, not copied; Save later replaces
            // settings.FieldMapping with a new dictionary.
            m_FieldMapping = settings.FieldMapping;
            // Reconnects straight away when the stored settings were saved in a connected state,
            // so the table and mapping controls come back filled.
            if (settings.Db.Connected)
            {
                this.Connect();
            }
        }


        /// <summary>
        /// Used when pasting connection-only settings. It sets just the connection controls; the
        /// table, filter and m_Database stay as they were, and the control changes trigger
        /// Disconnect.
        /// </summary>
        private void Display(DatabaseConnectionSettings settings)
        {
            this.lstDbType.SelectTypeId(settings.DbTypeId);
            this.txtServer.Text = settings.ServerUrl;
            this.lstDbName.Text = settings.DbName;
            m_DbNameByFieldId = settings.DbNameByFieldId;
            this.txtUserName.Text = settings.UserName;
            m_Password = settings.Password;
            this.txtPassword.Text = settings.Password;
            this.txtExtra.Text = settings.Extra;
            this.txtTimeout.Value = settings.TimeoutSeconds;
            this.chkLog.Checked = settings.Log;
        }


        /// <summary>
        /// Writes every control and working copy into settings. It is called for m_Settings on OK
        /// and for a deep copy on Copy.
        /// </summary>
        private void Save(CsvColumnDatabase settings)
        {
            settings.Name = this.txtLabel.Text.Trim();
            settings.View = (FieldView)this.lstView.SelectedIndex;
            settings.AllowExtractText = this.chkExtractText.Checked;
            // Inverse of the mapping in Display: index 0 ("Zoom") stores 1, index 1 stores 0.
            settings.DefaultTool = 1 - this.lstDefaultTool.SelectedIndex;
            settings.ExtractTextSettings = m_ExtractTextSettings;
            settings.AlwaysCheck = this.chkAlwaysCheck.Checked;
            settings.CheckMultipleHits = this.chkCheckMultipleHits.Checked;
            settings.DbMatchRequired = this.chkDbMatchRequired.Checked;
            settings.UpdateDb = this.chkUpdateDb.Checked;
            settings.TextTypesSettings = m_TextTypesSettings;
            // Falls back to Guid.Empty when no text type is selected, which CheckSettings allows
            // only when a database match is required.
            settings.TextTypeId = ((ITextType)this.lstTextType.SelectedItem)?.TypeId ?? Guid.Empty;
            settings.Required = this.chkRequired.Checked;
            settings.Blacklist = m_Blacklist;
            // The copy is assigned first, so the Enabled flag is set on the object that is now
            // stored.
            settings.Blacklist.Enabled = this.chkBlacklist.Checked;
            settings.CheckIfBlank = this.chkCheckIfBlank.Checked;
            settings.CheckIfNotBlank = this.chkCheckIfNotBlank.Checked;
            settings.CheckFieldIfNoMatch = this.chkCheckIfNoMatch.Checked;
            settings.Uppercase = this.chkUppercase.Checked;
            settings.CursorInfo = (FieldCursorInfo)this.lstCursor.SelectedIndex;
            // The working copy becomes settings.Db, and the lines below overwrite its connection
            // fields with the trimmed control values.
            settings.Db = m_Database;
            settings.Db.DbTypeId = this.DbType.ObjectTypeId;
            settings.Db.ServerUrl = this.txtServer.Text.Trim();
            settings.Db.DbName = this.lstDbName.Text.Trim();
            settings.Db.DbNameByFieldId = m_DbNameByFieldId;
            // OK is enabled only after a successful Connect and is disabled again by Disconnect,
            // so this records whether the connection was live. On Copy it can be false.
            settings.Db.Connected = this.btnOK.Enabled;
            settings.Db.UserName = this.txtUserName.Text.Trim();
            settings.Db.Password = this.txtPassword.Text.Trim();
            settings.Db.Extra = this.txtExtra.Text.Trim();
            settings.Db.TimeoutSeconds = (int)this.txtTimeout.Value;
            settings.Db.Log = this.chkLog.Checked;
            settings.Db.Table = this.Table;
            settings.Db.FilterTable = m_FilterTable;
            settings.Db.LookupField = this.lstLookupField.Text;
            // Empty boxes are dropped and the rest close up. For example "Name", "", "City" is
            // saved as two entries, which Display later shows in the first two boxes.
            settings.LookupDescriptions = new[] { this.lstDescription1, this.lstDescription2, this.lstDescription3 }
                .Where(control => !(string.IsNullOrEmpty(control.Text))).Select(control => control.Text).ToArray();
            settings.HideDuplicates = this.chkHideDuplicates.Checked;
            settings.SearchSettings.SearchMethod = (DbSearchMethod)this.lstSearchMethod.SelectedIndex;
            settings.SearchSettings.ShowFuzzy = this.chkShowFuzzyConfidence.Checked;
            settings.SearchSettings.MinFuzzy = (int)this.txtMinimumConfidence.Value;
            settings.SearchSettings.Lines = (int)this.txtHitLines.Value;
            settings.SearchAsYouType = this.chkSearchAsYouType.Checked;
            settings.SearchSettings.HideDecimals = this.chkHideDecimals.Checked;
            settings.SearchSettings.DigitsAfterDecimal = this.lstDigitsAfterDecimal.SelectedIndex;
            // Preload is always saved as off, whatever the hidden check box shows.
            settings.Preload = false;
            settings.Confirm = this.chkConfirm.Checked;
            settings.FieldMapping = this.FieldMapping;
        }


        /// <summary>
        /// Closes the connection on every close, whether by OK, Cancel or the window button.
        /// </summary>
        private void CsvColumnDatabaseSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Disconnect();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first so that a failed check or save keeps the dialog open; OK is set only
            // after both succeed.
            this.DialogResult = DialogResult.None;
            try
            {
                // Any exception from the checks or from Save is shown as a message, and m_Settings
                // may then be partly written.
                this.CheckSettings();
                this.Save(m_Settings);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, this.Text);
            }
        }


        /// <summary>
        /// Runs in this order: trim the connection fields, require a text type when a database
        /// match is not required, then require a table. Each failure switches to the right tab,
        /// focuses the control and throws.
        /// </summary>
        private void CheckSettings()
        {
            this.CheckConnectionSettings();
            // Without a required database match, typed values that are not in the database are
            // checked through the text type, so a type must be chosen.
            if (!this.chkDbMatchRequired.Checked && (this.lstTextType.SelectedItem == null))
            {
                this.tabSettings.SelectedTabPage = this.tabField;
                this.lstTextType.Focus();
                throw new Exception("Please select the field type.");
            }
            // Table is null until a connection has listed tables; an empty name counts as no
            // table.
            if ((this.Table == null) || string.IsNullOrEmpty(this.Table.Name))
            {
                this.tabSettings.SelectedTabPage = this.tabDatabase;
                this.lstTable.Focus();
                throw new Exception("Please select a table.");
            }
        }


        /// <summary>
        /// Writes the trimmed values back into their boxes. If trimming changes a box, its change
        /// handler runs and calls Disconnect.
        /// </summary>
        private void CheckConnectionSettings()
        {
            this.lstDbName.Text = this.DbName;
            this.txtUserName.Text = this.UserName; 
            this.txtPassword.Text = this.Password;
        }


        /// <summary>
        /// Copies the current dialog state, not the stored settings, to the clipboard as a full
        /// settings object.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save runs on a deep copy, so copying never alters m_Settings.
            var settings = m_Settings.DeepCopy();
            try
            {
                if (this.Table == null)
                {
                    this.tabSettings.SelectedTabPage = this.tabDatabase;
                    this.lstTable.Focus();
                    XtraMessageBox.Show(this, "Please select a table.", this.Text);
                }
                else
                {
                    this.Save(settings);
                    // Any failure, including one inside Save, is reported as a single clipboard
                    // message.
                    ClipBoard.ToClipboard(settings);
                }
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }


        /// <summary>
        /// Paste is enabled when the clipboard holds either full column settings or connection-only
        /// settings.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<CsvColumnDatabase>())
                               || (null != ClipBoard.FromClipboard<DatabaseConnectionSettings>());
        }


        /// <summary>
        /// Full column settings take priority; connection-only settings are used only when the
        /// clipboard holds no full settings.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CsvColumnDatabase settings = ClipBoard.FromClipboard<CsvColumnDatabase>();
            if (settings != null)
            {
                this.Display(settings);
            }
            else
            {
                DatabaseConnectionSettings connection = ClipBoard.FromClipboard<DatabaseConnectionSettings>();
                if (connection != null)
                {
                    this.Display(connection);
                }
            }
        }


        private void lstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is "Read only"; the behavior panel is disabled for it and enabled for both
            // input views.
            this.panelSettings.Enabled = (2 != this.lstView.SelectedIndex);
        }


        /// <summary>
        /// The select-text setup, test button and default-tool choice follow the check box.
        /// </summary>
        private void chkExtractText_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (Control c in new Control[]
                     {
                         this.btnExtractText, this.btnTestExtractText, this.lblDefaultTool, this.lstDefaultTool
                     })
            {
                c.Enabled = this.chkExtractText.Checked;
            }
        }


        /// <summary>
        /// The dialog result is not checked; the settings passed in are the working copy from
        /// Display.
        /// </summary>
        private void btnExtractText_Click(object sender, System.EventArgs e)
        {
            using (var setup = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
            {
                setup.ShowDialog();
            }
        }


        /// <summary>
        /// Runs when the match-required box changes, including when
        /// lstSearchMethod_SelectedIndexChanged forces it on.
        /// </summary>
        private void chkDbMatchRequired_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (Control c in new Control[] { this.chkCheckIfNoMatch, this.lblTextType, this.lstTextType })
            {
                // The text type and no-match check are needed when values outside the database are
                // accepted, or when the search method index is 2.
                c.Enabled = 2 == this.lstSearchMethod.SelectedIndex || !this.chkDbMatchRequired.Checked;
            }

            this.RefreshUpdateDb();
        }


        /// <summary>
        /// Update database is offered only for the database type whose ObjectTypeId equals that of
        /// a MetaServerDb, only when no database match is required, and not for search method index
        /// 2.
        /// </summary>
        private void RefreshUpdateDb()
        {
            foreach (Control c in new Control[] { this.tipUpdateDb, this.chkUpdateDb })
            {
                // The type is compared by ObjectTypeId against a new MetaServerDb instance, not by
                // object identity.
                c.Enabled = (2 != this.lstSearchMethod.SelectedIndex)
                            && !this.chkDbMatchRequired.Checked
                            && (this.DbType != null) &&
                            this.DbType.ObjectTypeId.Equals(new RaltaVik.Database.MetaServer.MetaServerDb().ObjectTypeId);
            }
        }


        /// <summary>
        /// Button 1 is the ellipsis "Setup" button; it is enabled only for a selected type that
        /// reports HasSetup.
        /// </summary>
        private void lstTextType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((RepositoryItemButtonEdit)this.lstTextType.Properties).Buttons[1].Enabled =
                (this.lstTextType.SelectedItem != null) && ((ITextType)this.lstTextType.SelectedItem).HasSetup;
        }


        /// <summary>
        /// Button 0 is the drop-down; only button 1 opens the type's setup.
        /// </summary>
        private void lstTextType_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                var textType = (ITextType)TextDeserializer.Deserialize(m_TextTypesSettings,
                    (MiroNor.ISerializable)this.lstTextType.SelectedItem);
                // The type is rebuilt from its stored entry in m_TextTypesSettings, and the entry
                // is replaced only when Setup returns true, so a cancelled setup keeps the old
                // entry.
                if (textType.Setup(m_AppSettings, m_ServerInfo, new Field[] { }, true))
                {
                    TextSerializer.Serialize(m_TextTypesSettings, (MiroNor.ISerializable)textType);
                }
            }
        }


        /// <summary>
        /// The Setup button is usable only while the blacklist is switched on.
        /// </summary>
        private void chkBlacklist_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (Control c in new[] { this.btnBlacklist })
            {
                c.Enabled = this.chkBlacklist.Checked;
            }
        }


        /// <summary>
        /// Edits the blacklist copy against the CSV columns; the copy reaches the settings in Save.
        /// </summary>
        private void btnBlacklist_Click(object sender, System.EventArgs e)
        {
            m_Blacklist.Setup(m_AppSettings, this, m_Columns);
        }


        /// <summary>
        /// Runs on mouse-up, so only a mouse click that leaves logging on shows the warning;
        /// toggling with the keyboard shows nothing.
        /// </summary>
        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.chkLog.Checked)
            {
                XtraMessageBox.Show(
                    this, EvlaNia.DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.Connect();
        }


        /// <summary>
        /// Connects with the current control values and, on success, fills the table list and
        /// enables the table, mapping and OK controls. On failure it reports the error and leaves
        /// OK disabled.
        /// </summary>
        private void Connect()
        {
            using (new WaitCursor(this))
            {
                var connected = false;
                try
                {
                    // Closes any earlier connection first, so only one connection is open at a
                    // time.
                    this.Disconnect();
                    // Trims the boxes before their values are read; a change caused by trimming
                    // calls Disconnect, which is harmless at this point.
                    this.CheckConnectionSettings();
                    // A MetaServer database connects to the server in m_ServerInfo; other types
                    // use the server box.
                    m_Db = this.DbType.Connect(
                        EvlaNia.DebugInfo.Log.DirectoryName(this.chkLog.Checked, m_AppSettings.ModuleLabel),
                        this.DbType is RaltaVik.Database.MetaServer.MetaServerDb ? m_ServerInfo.Url : this.ServerUrl,
                        new LicenseProxySettings(), this.DbName, this.UserName, this.Password, this.Extra, this.Timeout);
                    Cursor.Current = Cursors.WaitCursor;
                    connected = true;
                }
                catch (Exception exception)
                {
                    XtraMessageBox.Show(this, exception.Message, this.Text);
                }

                // The table steps run outside the try, so an error while listing tables is not
                // caught here.
                if (connected)
                {
                    this.lstTable.Properties.Items.Clear();
                    m_Tables = m_Db.GetTables(false);
                    this.lstTable.Properties.Items.AddRange(m_Tables);
                    ExportToDatabaseSetupDialog.SelectTable(this.lstTable, m_Table);
                    // Called directly so that the lookup, description and mapping lists are
                    // rebuilt for the new connection, even when reselecting m_Table raised no
                    // change event.
                    this.lstTable_SelectedIndexChanged(null, null);
                    this.AcceptButton = this.btnOK;
                    // These are the controls Disconnect disables; the two lists must stay in step.
                    foreach (var c in new Control[] { this.grpTableAndFields, this.chkConfirm, this.lstMapping, this.btnOK })
                    {
                        c.Enabled = true;
                    }
                }
                else
                {
                    // With no connection, Enter closes the dialog through Cancel, because OK
                    // cannot be used.
                    this.AcceptButton = this.btnCancel;
                    this.btnOK.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Rebuilds the mapping tree: one row per CSV column with no field chosen, then, when a
        /// table is selected, loads the map fields and reapplies m_FieldMapping. Errors are shown
        /// as a message.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try
            {
                // Rows are rebuilt from m_Columns on every table change, so any tree edit not yet
                // saved is lost.
                this.lstMapping.Nodes.Clear();
                foreach (var field in m_Columns)
                {
                    this.lstMapping.AppendNode(new object[] { field, "" }, -1);
                }
                
                // The field list is emptied before the rows are reset, so no row can refer to a
                // field of the previous table.
                this.lstDbField.Items.Clear();
                foreach (TreeListNode node in this.lstMapping.Nodes)
                {
                    node.SetValue(this.colDatabase, (RaltaVik.Database.DbField)null);
                }
                if (this.lstTable.SelectedItem != null)
                {
                    // A blank entry comes first, so a row can be cleared; FieldMapping skips it
                    // when its Id is empty.
                    this.lstDbField.Items.Add(new RaltaVik.Database.DbField(string.Empty));
                    foreach (var dbField in m_DbMapFields)
                    {
                        this.lstDbField.Items.Add(dbField);
                    }

                    // For each saved pair, the row with that column Id receives the first map
                    // field whose Name equals the saved value, ignoring case.
                    foreach (var kvp in m_FieldMapping)
                    {
                        foreach (TreeListNode node in this.lstMapping.Nodes)
                        {
                            if (kvp.Key.Equals(((Field)node.GetValue(this.colMetaServer)).Id))
                            {
                                foreach (var dbField in this.lstDbField.Items.Cast<RaltaVik.Database.DbField>()
                                             .Where(dbField => string.Compare(kvp.Value, dbField.Name, StringComparison.CurrentCultureIgnoreCase) == 0))
                                {
                                    node.SetValue(this.colDatabase, dbField);
                                    // Only the first matching field is assigned; later fields with
                                    // the same name are ignored.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, this.Text);
            }
        }


        /// <summary>
        /// Disables every control that needs a live connection, then closes m_Db. Any edit to a
        /// connection setting calls this, so OK always requires a fresh Connect.
        /// </summary>
        private void Disconnect()
        {
            // Enter triggers Connect when it is possible, otherwise Cancel.
            this.AcceptButton = this.btnConnect.Enabled ? this.btnConnect : this.btnCancel;
            foreach (var c in new Control[] { this.grpTableAndFields, this.chkConfirm, this.lstMapping, this.btnOK })
            {
                c.Enabled = false;
            }

            // m_Db is null only before the first Connect.
            if (m_Db != null)
            {
                m_Db.Disconnect();
            }
        }


        /// <summary>
        /// Changing the type can change whether Update database applies, and it reshapes the
        /// connection fields.
        /// </summary>
        private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUpdateDb();
            this.RefreshDatabases();
        }


        /// <summary>
        /// Reconfigures the connection boxes for the selected type: labels, which boxes are shown,
        /// and whether the database name is picked from a list or typed.
        /// </summary>
        private void RefreshDatabases()
        {
            if (this.DbType == null)
            {
                return;
            }
            this.Disconnect();
            this.lstDbName.Properties.Items.Clear();
            // MetaServer and ODBC types enable the third database button; the button loop further
            // down sets Enabled on every button again.
            var showReload = this.lstDbType.SelectedItem is RaltaVik.Database.MetaServer.MetaServerDb || (this.lstDbType.SelectedItem is OdbcDb);
            ((RepositoryItemButtonEdit)this.lstDbName.Properties).Buttons[2].Enabled = showReload;
            // Read before the labels change, so this reflects the previous type. The entered
            // values are kept only when the previous type showed Extra and the new type has an
            // Extra label as well.
            bool isExtraVisible = this.txtExtra.Visible;
            bool isExtraLabelSet = !string.IsNullOrEmpty(this.DbType.ExtraLabel);
            if (!isExtraVisible || !isExtraLabelSet)
            {
                this.txtServer.Text = this.lstDbName.Text = this.txtUserName.Text = this.txtPassword.Text = this.txtExtra.Text =
                    string.Empty;
            }
            // Trims any trailing colon and adds exactly one, so "Server" and "Server:" both show
            // as "Server:".
            this.lblServer.Text = this.DbType.ServerLabel.TrimEnd(':') + ":";
            this.lblDbName.Text = this.DbType.DatabaseLabel.TrimEnd(':') + ":";
            this.lblUserName.Text = this.DbType.UserNameLabel.TrimEnd(':') + ":";
            this.lblPassword.Text = this.DbType.PasswordLabel.TrimEnd(':') + ":";
            this.lblExtra.Text = this.DbType.ExtraLabel.TrimEnd(':') + ":";
            this.lblTable.Text = this.DbType.TableLabel.TrimEnd(':') + ":";
            bool visible;
            // A type with an empty label hides and disables its box; for example, a type with no
            // database label hides the name box, so Connect needs no name.
            foreach (Control c in new Control[] { this.lblServer, this.txtServer })
            {
                c.Visible = visible = !string.IsNullOrEmpty(this.DbType.ServerLabel);
                c.Enabled = visible;
            }
            foreach (Control c in new Control[] { this.lblDbName, this.lstDbName })
            {
                c.Visible = visible = !string.IsNullOrEmpty(this.DbType.DatabaseLabel);
                c.Enabled = visible;
            }

            // The info icon beside the database box is shown only when the type supplies a tooltip
            // text.
            var toolTip = new DevExpress.Utils.ToolTipItem { Text = this.DbType.DatabaseToolTip };
            this.tipDbName.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.tipDbName.SuperTip.Items.Add(toolTip);
            this.tipDbName.Visible = !string.IsNullOrEmpty(toolTip.Text);

            foreach (Control c in new Control[] { this.lblUserName, this.txtUserName })
            {
                c.Visible = visible = !string.IsNullOrEmpty(this.DbType.UserNameLabel);
                c.Enabled = visible;
            }
            foreach (Control c in new Control[] { this.lblPassword, this.txtPassword })
            {
                c.Visible = visible = !string.IsNullOrEmpty(this.DbType.PasswordLabel);
                c.Enabled = visible;
            }
            foreach (Control c in new Control[] { this.lblExtra, this.txtExtra })
            {
                c.Visible = visible = !string.IsNullOrEmpty(this.DbType.ExtraLabel);
                c.Enabled = visible;
            }

            // The list of database names is requested with the MetaServer URL from m_ServerInfo,
            // not the server box.
            var databases = this.DbType.GetDatabaseNames(m_ServerInfo.Url, true);
            // Without a name list the box becomes free text, and every button, the drop-down
            // included, is hidden and disabled.
            if (databases == null)
            {
                this.lstDbName.Properties.TextEditStyle = TextEditStyles.Standard;
                this.lstDbName.Properties.Items.Clear();
                foreach (EditorButton button in this.lstDbName.Properties.Buttons)
                {
                    button.Visible = visible = false;
                    button.Enabled = visible;
                }
            }
            else
            {
                // With a name list the box becomes pick-only, and all of its buttons are shown and
                // enabled.
                this.lstDbName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                this.lstDbName.Properties.Items.AddRange(databases);
                foreach (EditorButton button in this.lstDbName.Properties.Buttons)
                {
                    button.Visible = visible = true;
                    button.Enabled = visible;
                }
            }
        }


        /// <summary>
        /// Changing the server, or the database name in either of the next two handlers, drops the
        /// connection and recomputes whether Connect is allowed.
        /// </summary>
        private void txtServer_EditValueChanged(object sender, EventArgs e)
        {
            // Connect needs a non-blank database name only while the name box is visible.
            this.btnConnect.Enabled = !this.lstDbName.Visible || (0 < this.DbName.Length);
            this.Disconnect();
        }


        private void lstDbName_EditValueChanged(object sender, EventArgs e)
        {
            this.btnConnect.Enabled = !this.lstDbName.Visible || (0 < this.DbName.Length);
            this.Disconnect();
        }


        private void lstDbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnConnect.Enabled = !this.lstDbName.Visible || (0 < this.DbName.Length);
            this.Disconnect();
        }


        /// <summary>
        /// Button 1 reloads the database names; button 2 opens the data-source dialog.
        /// </summary>
        private void lstDbName_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 1:
                    this.RefreshDatabases();
                    break;
                // A fresh settings object is used, so m_DbNameByFieldId changes only when that
                // dialog returns OK.
                case 2:
                    var settings = new DataSourceSettings() { DbNameByFieldId = m_DbNameByFieldId };
                    using (var dialog = new DataSourceSetupDialog(m_AppSettings, settings, m_Fields))
                    {
                        if (DialogResult.OK == dialog.ShowDialog())
                        {
                            m_DbNameByFieldId = settings.DbNameByFieldId;
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Refills the lookup and description lists from the selected table and rebuilds the
        /// mapping tree. With no table it clears their selections.
        /// </summary>
        private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lstLookupField.Properties.Items.Clear();
            foreach (ComboBoxEdit list in new[] { this.lstDescription1, this.lstDescription2, this.lstDescription3 })
            {
                list.Properties.Items.Clear();
            }
            // Clearing the selections empties the boxes, so RefreshFields has no old name left to
            // match later.
            if (this.lstTable.SelectedItem == null)
            {
                this.lstLookupField.SelectedItem = null;
                foreach (ComboBoxEdit list in new[] { this.lstDescription1, this.lstDescription2, this.lstDescription3 })
                {
                    list.SelectedItem = null;
                }
            }
            else if (this.Table != null)
            {
                try
                {
                    // Query fields feed the lookup list and the filter dialog; map fields feed the
                    // descriptions and the mapping. The filter button is enabled only when query
                    // fields were returned.
                    m_DbQueryFields = m_Db.GetQueryFields(this.Table);
                    m_DbMapFields = m_Db.GetMapFields(this.Table);
                    ((RepositoryItemButtonEdit)this.lstTable.Properties).Buttons[1].Enabled = (m_DbQueryFields != null);
                    // The preload box stays disabled, as the designer leaves it, so this clears it
                    // on every table change.
                    if (!this.chkPreload.Enabled)
                    {
                        this.chkPreload.Checked = false;
                    }
                    RefreshFields(this.lstLookupField, m_DbQueryFields);
                    foreach (ComboBoxEdit list in new[] { this.lstDescription1, this.lstDescription2, this.lstDescription3 })
                    {
                        // A blank first entry lets the user clear a description box, which Save
                        // then drops.
                        list.Properties.Items.Add(new RaltaVik.Database.DbField(string.Empty));
                        RefreshFields(list, m_DbMapFields);
                    }
                }
                catch (Exception exception)
                {
                    XtraMessageBox.Show(this, exception.Message, this.Text);
                }
            }
            // Runs for both branches, so a table with no selection also clears the mapping tree.
            try
            {
                this.UpdateFieldMapping();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, this.Text);
            }
        }


        /// <summary>
        /// Adds fields to the list, then reselects the entry whose Name equals the box's current
        /// text, ignoring case. For example, text "custno" selects a field named "CustNo". If
        /// nothing matches, the text is cleared.
        /// </summary>
        private static void RefreshFields(ComboBoxEdit list, RaltaVik.Database.DbField[] fields)
        {
            list.Properties.Items.AddRange(fields);
            foreach (var field in list.Properties.Items.Cast<RaltaVik.Database.DbField>()
                         .Where(field => string.Compare(field.Name, list.Text, StringComparison.CurrentCultureIgnoreCase) == 0))
            {
                list.SelectedItem = field;
                return;
            }
            // Reached only when no field name matched, so a stored name missing from the new table
            // is dropped.
            list.Text = string.Empty;
        }


        /// <summary>
        /// Button 1 is the filter glyph; it edits m_FilterTable against the current query fields,
        /// and the dialog result is not checked.
        /// </summary>
        private void lstTable_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                using (var setup = new FilterTableSetupDialog(
                           m_AppSettings, m_FilterTable, m_ServerInfo, m_SetupStart, m_Fields, m_Columns, m_DbQueryFields))
                {
                    setup.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Like the password and extra handlers below, any change to the user name drops the
        /// connection.
        /// </summary>
        private void txtUserName_EditValueChanged(object sender, EventArgs e)
        {
            this.Disconnect();
        }


        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            this.Disconnect();
        }


        private void txtExtra_EditValueChanged(object sender, EventArgs e)
        {
            this.Disconnect();
        }


        /// <summary>
        /// Checking always makes the blank and not-blank options irrelevant, so both are disabled
        /// while it is on.
        /// </summary>
        private void chkAlwaysCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (Control c in new[] { this.chkCheckIfBlank, this.chkCheckIfNotBlank })
            {
                c.Enabled = !this.chkAlwaysCheck.Checked;
            }
        }


        /// <summary>
        /// Pressing any button of the password box shows the text in plain characters; the mouse-up
        /// handler below masks it again, so the text is visible only while the button is held.
        /// </summary>
        private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.txtPassword.Properties).PasswordChar = '\0';
        }


        /// <summary>
        /// Restores the mask character set in the designer.
        /// </summary>
        private void txtPassword_Properties_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.txtPassword.Properties).PasswordChar = '#';
        }


        /// <summary>
        /// Protects a stored password: while the reveal button is hidden, a stored password is
        /// never shown in plain text, and editing it replaces it rather than changing it.
        /// </summary>
        private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The reveal button is visible when Ctrl+Shift was held at load, or once a new
            // password has been entered; in both cases no protection is applied.
            if (!((RepositoryItemButtonEdit)this.txtPassword.Properties).Buttons[1].Visible)
            {
                // An edit of the stored text that does not leave exactly one character clears the
                // box. For example, stored "abc" followed by Backspace ("ab") becomes empty, while
                // selecting all and typing "x" keeps "x".
                if (!string.IsNullOrEmpty(m_Password)
                    && ((string)e.OldValue == m_Password)
                    && (((string)e.NewValue).Length != 1))
                {
                    e.NewValue = string.Empty;
                }
                // Once the value differs from the stored password, the reveal button is shown, the
                // box takes the new value and m_Password is emptied, so later edits pass through
                // unchanged.
                if (m_Password != (string)e.NewValue)
                {
                    ((RepositoryItemButtonEdit)this.txtPassword.Properties).Buttons[1].Visible = true;
                    this.txtPassword.Text = (string)e.NewValue;
                    m_Password = "";
                }
            }
        }

        /// <summary>
        /// Opens the help page in the default browser.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.docs.example/metaserver/help/validate/040-020");
        }

        /// <summary>
        /// Search method index 2 turns on the fuzzy confidence options. It also turns off the
        /// multiple-hit and match-required choices and forces their values.
        /// </summary>
        private void lstSearchMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside index 2 both choices become editable again, but they keep the values forced
            // below.
            this.chkCheckMultipleHits.Enabled =
                this.chkDbMatchRequired.Enabled = 2 != this.lstSearchMethod.SelectedIndex;
            this.chkShowFuzzyConfidence.Enabled = this.panelFuzzyConfidence.Enabled = 2 == lstSearchMethod.SelectedIndex;
            // Forcing match-required on raises its CheckedChanged handler when the value changes,
            // which updates the text type and Update database controls.
            if (2 == lstSearchMethod.SelectedIndex)
            {
                this.chkCheckMultipleHits.Checked = false;
                this.chkDbMatchRequired.Checked = true;
            }
        }
    }
}
