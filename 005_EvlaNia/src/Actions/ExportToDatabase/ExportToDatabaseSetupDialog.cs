/*
 * A setup dialog that edits one ExportToDatabaseSettings object: the constructor fills the type
 * and field lists, prepares a preview evaluator and calls Display to copy the settings into the
 * controls. Picking a database type runs RefreshDatabases, which relabels the connection inputs
 * and shows or hides them. Connect opens the database, lists its tables and enables the table,
 * mapping and OK controls. Any edit to a connection input calls Disconnect, which disables them
 * again. Selecting a table loads query, map and image fields into the lookup list and mapping
 * grid. OK validates, then Save writes the controls back into the same settings object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Odbc;
using RaltaVik.Database.Sql;
using RaltaVik.Extensions;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.Properties;

namespace EvlaNia.Actions.ExportToDatabase
{
    public class ExportToDatabaseSetupDialog : XtraForm
    {
        /// <summary>
        /// Sentinel shown as the first lookup choice; Display turns an empty LookupField into this
        /// text, Save turns it back into empty, and lstLookupField_SelectedIndexChanged compares
        /// against it, so all must see the same string.
        /// </summary>
        private const string StrNoLookup = "{ No lookup, always add records }";

        /// <summary>
        /// Time the dialog opened; the preview document in the constructor is built for ten minutes
        /// before it.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;
        private IDbConnector m_Db;
        /// <summary>
        /// Field id chosen through DataSourceSetupDialog; kept outside the controls so Display and
        /// Save carry it across unchanged.
        /// </summary>
        private Guid m_DbNameByFieldId;
        /// <summary>
        /// Deep copy taken in Display and handed back by Save, so m_Settings keeps its own instance
        /// until OK.
        /// </summary>
        private FilterTableSettings m_FilterTable;
        /// <summary>
        /// Table from the loaded settings, used by Connect to reselect the matching entry after the
        /// table list is refilled.
        /// </summary>
        private DbTableName m_Table;
        /// <summary>
        /// Stored mapping from database field id to normalized value syntax; UpdateFieldMapping
        /// overlays it onto the grid, while Save rebuilds the mapping from the grid through the
        /// FieldMapping property.
        /// </summary>
        private IDictionary<string, string[]> m_FieldMapping;
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The object Save writes into when OK succeeds, so the caller reads its result here.
        /// </summary>
        public readonly ExportToDatabaseSettings m_Settings;
        private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        /// <summary>
        /// Fore colour captured before any preview; ShowPreview restores it when a value evaluates
        /// and uses red when it throws.
        /// </summary>
        private readonly Color m_ValidForeColor;
        private PopupMenu m_PopupMenu;
        private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        /// <summary>
        /// The value editor whose drop-down button opened the popup menu; ApplyMenuOption writes
        /// into it.
        /// </summary>
        private ButtonEdit m_Field;
        /// <summary>
        /// Query fields of the selected table, reset to empty before each load so a failed query
        /// does not leave the previous table's fields.
        /// </summary>
        private DbField[] m_DbQueryFields = new DbField[0];
        private DbField[] m_DbMapFields = new DbField[0];
        private DbTableName[] m_Tables = new DbTableName[0];
        private readonly Controls.EvaluateMenu m_Menu = new Controls.EvaluateMenu();
        /// <summary>
        /// Password as last loaded by Display; txtPassword_EditValueChanging compares against it to
        /// spot a paste over the stored value.
        /// </summary>
        private string m_Password = string.Empty;

        public ExportToDatabaseSetupDialog(AppSettings appSettings, ExportToDatabaseSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields, bool trace)
        {
            InitializeComponent();
            Opacity = 0;
            Text = actionNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            m_ValidForeColor = txtValue.Appearance.ForeColor;

            // Display selects one of these by its type id, so each supported database type must
            // appear here.
            lstDbType.Properties.Items.AddRange(new IDbType[] { new MetaServerDb(), new OdbcDb(), new SqlDb() });
            lstField.Properties.Items.AddRange(fields);

            // Evaluates a preview document dated ten minutes before opening, laid out as page
            // index 4 on a 21 x 29.7 cm page; ShowPreview then evaluates mapping values against
            // this evaluator.
            var evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluateDocument.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, new SeparatePageInfo {PageIndex = 4, PageSizeCm = new SizeF(21, 29.7f)});
            m_Menu.Evaluator = evaluateDocument;

            // The date-format editor gets its own evaluator, primed by evaluating a fixed number.
            txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((EvaluateExtractDate)txtDateFormat.Evaluator).Evaluate(654321);

            // Runs after the lists and evaluators are ready, because Display may call Connect,
            // which fills the table list and mapping grid.
            Display(m_Settings);

            // Setup unmasking tool.
            txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        /// <summary>
        /// Connection values are read trimmed; TimeoutSeconds converts the spin value, which the
        /// designer limits to 1 through 999.
        /// </summary>
        private IDbType DbType => (IDbType)lstDbType.SelectedItem;
        private string ServerUrl => txtServer.Text.Trim();
        private string DbName => lstDbName.Text.Trim();
        private string UserName => txtUserName.Text.Trim();
        private string Password => txtPassword.Text.Trim();
        private string Extra => txtExtra.Text.Trim();
        private int TimeoutSeconds => Convert.ToInt32(txtTimeout.Value);
        private DbTableName Table => (DbTableName)lstTable.SelectedItem;

        /// <summary>
        /// The type is selected first, so any RefreshDatabases it triggers clears the text boxes
        /// before the lines below refill them. Each text assignment fires an EditValueChanged
        /// handler that calls Disconnect, which is why Connect comes last and only when the
        /// settings were saved connected.
        /// </summary>
        private void Display(ExportToDatabaseSettings settings)
        {
            txtDescription.Text = settings.Description;
            lstDbType.SelectTypeId(settings.Db.DbTypeId);
            txtServer.Text = settings.Db.ServerUrl;
            lstDbName.Text = settings.Db.DbName;
            m_DbNameByFieldId = settings.Db.DbNameByFieldId;
            txtUserName.Text = settings.Db.UserName;
            m_Password = settings.Db.Password;
            txtPassword.Text = settings.Db.Password;
            txtExtra.Text = settings.Db.Extra;
            txtTimeout.Value = settings.Db.TimeoutSeconds;
            chkLog.Checked = settings.Db.Log;
            m_Table = settings.Db.Table;
            m_FilterTable = settings.Db.FilterTable.DeepCopy();
            // An empty LookupField is shown as the sentinel so the lookup list has a visible
            // choice for adding records.
            lstLookupField.Text = string.IsNullOrEmpty(settings.Db.LookupField) ? StrNoLookup : settings.Db.LookupField;
            lstField.SelectTypeId(settings.FieldId);
            m_FieldMapping = settings.FieldMapping;
            lstImage.Text = settings.ImageField;
            txtDateFormat.Value = settings.DateFormat;
            if(settings.Db.Connected) {
                Connect();
            }
        }

        /// <summary>
        /// Connection-only overload used by paste; it leaves description, table, filter, lookup
        /// field and mapping as they are.
        /// </summary>
        private void Display(DatabaseConnectionSettings settings)
        {
            lstDbType.SelectTypeId(settings.DbTypeId);
            txtServer.Text = settings.ServerUrl;
            lstDbName.Text = settings.DbName;
            m_DbNameByFieldId = settings.DbNameByFieldId;
            txtUserName.Text = settings.UserName;
            m_Password = settings.Password;
            txtPassword.Text = settings.Password;
            txtExtra.Text = settings.Extra;
            txtTimeout.Value = settings.TimeoutSeconds;
            chkLog.Checked = settings.Log;
        }

        /// <summary>
        /// Called with m_Settings on OK and with a deep copy by the copy menu items, so it must
        /// only read controls and never change dialog state.
        /// </summary>
        private void Save(ExportToDatabaseSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.Db.DbTypeId = ((IDbType)lstDbType.SelectedItem).ObjectTypeId;
            settings.Db.ServerUrl = txtServer.Text.Trim();
            settings.Db.DbName = lstDbName.Text.Trim();
            settings.Db.DbNameByFieldId = m_DbNameByFieldId;
            // OK is enabled only after a successful Connect and disabled by every Disconnect, so
            // this records whether the connection was live; the next Display reconnects when it is
            // true.
            settings.Db.Connected = btnOK.Enabled;
            settings.Db.UserName = txtUserName.Text.Trim();
            settings.Db.Password = txtPassword.Text.Trim();
            settings.Db.Extra = txtExtra.Text.Trim();
            settings.Db.TimeoutSeconds = (int)txtTimeout.Value;
            settings.Db.Log = chkLog.Checked;
            settings.Db.Table = Table;
            settings.Db.FilterTable = m_FilterTable;
            // Turns the sentinel back into an empty LookupField, the form Display expects.
            settings.Db.LookupField = (StrNoLookup == lstLookupField.Text) ? string.Empty : lstLookupField.Text;
            // With no field selected the id is stored as Guid.Empty.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.FieldMapping = FieldMapping;
            settings.ImageField = lstImage.Text;
            settings.DateFormat = txtDateFormat.Value;
        }

        /// <summary>
        /// Rebuilds the mapping from the grid rows, keyed by database field id; rows with empty
        /// values are left out, and Normalize converts the shown text to stored syntax, the reverse
        /// of the Localize call in UpdateFieldMapping. Add throws if two rows share an id.
        /// </summary>
        private IDictionary<string, string[]> FieldMapping
        {
            get
            {
                Dictionary<string, string[]> dictionary = new Dictionary<string, string[]>();
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in lstMapping.Nodes)
                {
                    string database = ((DbField)node.GetValue(colDatabase)).Id;
                    string value = (string)node.GetValue(colValue);
                    if(!string.IsNullOrEmpty(value))
                    {
                        string[] syntax = m_Menu.Normalize(value);
                        dictionary.Add(database, syntax);
                    }
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Every close, OK or Cancel, ends the database connection.
        /// </summary>
        private void ExportToDatabaseSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            Disconnect();
        }

        private void ExportToDatabaseSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores and tracks the window size stored under this form's name in the app
            // settings.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, -1, true);
        }

        /// <summary>
        /// Always starts by disconnecting, then writes the trimmed values back and connects. A
        /// MetaServer database uses the server URL from m_ServerInfo instead of txtServer, and the
        /// log directory depends on the Log box. Any exception is shown as a message and leaves OK
        /// disabled with Cancel as the accept button.
        /// </summary>
        private void Connect()
        {
            using (new WaitCursor(this))
            {
                bool canConnect = false;
                try
                {
                    Disconnect();
                    CheckConnectionSettings();
                    m_Db = DbType.Connect(DebugInfo.Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel),
                        DbType is MetaServerDb ? m_ServerInfo.Url : ServerUrl, new LicenseProxySettings(),
                        DbName, UserName, Password, Extra, TimeoutSeconds);
                    Cursor.Current = Cursors.WaitCursor;
                    m_Tables = m_Db.GetTables(true);
                    canConnect = true;
                } catch (Exception x)
                {
                    XtraMessageBox.Show(this, x.Message, Text);
                }
                // On success the table list is refilled and the remembered table reselected. The
                // handler is called directly so the lookup list and grid refresh even when the
                // selection does not change.
                if(canConnect)
                {
                    lstTable.Properties.Items.Clear();
                    lstTable.Properties.Items.AddRange(m_Tables);
                    SelectTable(lstTable, m_Table);
                    lstTable_SelectedIndexChanged(null, null);
                    AcceptButton = btnOK;
                    foreach(Control item in new Control[]{grpTableAndFields, lstMapping, lblDateFormat, txtDateFormat, btnOK})
                    {
                        item.Enabled = true;
                    }
                } else
                {
                    AcceptButton = btnCancel;
                    btnOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// With exactly one table it is chosen outright; otherwise the entry whose text matches the
        /// given table is selected. With no match, or a null table, the selection is left as it
        /// was.
        /// </summary>
        internal static void SelectTable(ComboBoxEdit list, DbTableName selectedTable)
        {
            if(1 == list.Properties.Items.Count)
            {
                list.SelectedIndex = 0;
            } else if(selectedTable != null)
            {
                foreach(DbTableName table in list.Properties.Items)
                {
                    if(table.ToString() == selectedTable.ToString()) {
                        list.SelectedItem = table;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from m_DbMapFields, leaving out the field currently chosen as lookup
        /// field. The type column shows the last segment of the system type name, for example
        /// System.String becomes String. Saved values are then overlaid by matching field id, and
        /// ids with no row are ignored. Grid edits are not written to m_FieldMapping, so a rebuild
        /// shows the values from the last Display. Errors are shown as a message.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try {
                lstMapping.Nodes.Clear();
                if (null != lstTable.SelectedItem)
                {
                    foreach (var dbField in m_DbMapFields) {
                        if (!dbField.Equals(lstLookupField.SelectedItem)) {
                            lstMapping.AppendNode(
                                new object[] {
                                    dbField, string.Empty, dbField.SystemType.ToString().Split('.').Last()
                                }, -1);
                        }
                    }

                    foreach (var item in m_FieldMapping)
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in lstMapping.Nodes)
                        {
                            if(item.Key.Equals(((DbField)node.GetValue(colDatabase)).Id))
                            {
                                node[colValue] = m_Menu.Localize(item.Value, false);
                                break;
                            }
                        }
                    }
                }
            } catch (System.Exception x) {
                XtraMessageBox.Show(this, x.Message, Text);
            }
        }

        /// <summary>
        /// Enter goes to Connect while it is enabled, else to Cancel; the table, mapping, date
        /// format and OK controls stay disabled until the next successful Connect.
        /// </summary>
        private void Disconnect()
        {
            AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
            foreach (Control item in new Control[] { grpTableAndFields, lstMapping, lblDateFormat, txtDateFormat, btnOK })
            {
                item.Enabled = false;
            }
            m_Db?.Disconnect();
        }

        private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDatabases();
        }

        /// <summary>
        /// Clears the database list and reconfigures every connection input for the chosen type;
        /// nothing happens until a type is selected.
        /// </summary>
        private void RefreshDatabases()
        {
            if (DbType == null)
                return;

            Disconnect();
            lstDbName.Properties.Items.Clear();

            bool hasServer = null != lstDbType.SelectedItem as MetaServerDb || null != lstDbType.SelectedItem as OdbcDb;
            lstDbName.Properties.Buttons[2].Enabled = hasServer;

            // Clears all connection text when the extra box is hidden or the new type has no extra
            // label; each cleared box also triggers Disconnect.
            if (!txtExtra.Visible || string.IsNullOrEmpty(DbType.ExtraLabel))
            {
                txtServer.Text =lstDbName.Text = txtUserName.Text = txtPassword.Text =txtExtra.Text = string.Empty;
            }

            // Labels are normalized to one trailing colon, so Server and Server: both show as
            // Server:.
            lblServer.Text = DbType.ServerLabel.TrimEnd(':') + ":";
            lblDbName.Text = DbType.DatabaseLabel.TrimEnd(':') + ":";
            lblUserName.Text = DbType.UserNameLabel.TrimEnd(':') + ":";
            lblPassword.Text = DbType.PasswordLabel.TrimEnd(':') + ":";
            lblExtra.Text = DbType.ExtraLabel.TrimEnd(':') + ":";
            lblTable.Text = DbType.TableLabel.TrimEnd(':') + ":";

            bool visible;
            // Each label and input pair is shown and enabled only when the type supplies a
            // non-empty label for it.
            foreach (Control item in new Control[] { lblServer, txtServer })
            {
                item.Visible = visible = !string.IsNullOrEmpty(DbType.ServerLabel);
                item.Enabled = visible;
            }

            foreach (Control item in new Control[] { lblDbName, lstDbName })
            {
                item.Visible = visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
                item.Enabled = visible;
            }

            // The tooltip is replaced for each type, and the info icon is hidden when the type
            // gives no tooltip text.
            ToolTipItem tip = new ToolTipItem();
            tip.Text = DbType.DatabaseToolTip;
            tipDbName.SuperTip = new SuperToolTip();
            tipDbName.SuperTip.Items.Add(tip);
            tipDbName.Visible = !string.IsNullOrEmpty(tip.Text);

            foreach (Control item in new Control[] { lblUserName, txtUserName })
            {
                item.Visible = visible = !string.IsNullOrEmpty(DbType.UserNameLabel);
                item.Enabled = visible;
            }

            foreach (Control item in new Control[] { lblPassword, txtPassword })
            {
                item.Visible = visible = !string.IsNullOrEmpty(DbType.PasswordLabel);
                item.Enabled = visible;
            }

            foreach (Control item in new Control[] { lblExtra, txtExtra })
            {
                item.Visible = visible = !string.IsNullOrEmpty(DbType.ExtraLabel);
                item.Enabled = visible;
            }

            // Database names are requested with the MetaServer URL. A null result makes the name a
            // free text entry with all its buttons hidden; a list makes it pick-only with all
            // buttons shown.
            string[] items = DbType.GetDatabaseNames(m_ServerInfo.Url, false);
            if (null == items)
            {
                lstDbName.Properties.TextEditStyle = TextEditStyles.Standard;
                lstDbName.Properties.Items.Clear();
                foreach (var button in lstDbName.Properties.Buttons)
                {
                    DevExpress.XtraEditors.Controls.EditorButton editorButton = (DevExpress.XtraEditors.Controls.EditorButton)button;
                    editorButton.Visible = visible = false;
                    editorButton.Enabled = visible;
                }
            }
            else
            {
                lstDbName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                lstDbName.Properties.Items.AddRange(items);
                foreach (var button in lstDbName.Properties.Buttons)
                {
                    DevExpress.XtraEditors.Controls.EditorButton editorButton = (DevExpress.XtraEditors.Controls.EditorButton)button;
                    editorButton.Visible = visible = true;
                    editorButton.Enabled = visible;
                }
            }
        }

        private void txtServer_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// Connect can be pressed only while the trimmed database name is non-empty.
        /// </summary>
        private void lstDbName_EditValueChanged(object sender, EventArgs e)
        {
            btnConnect.Enabled = 0 < DbName.Length;
            Disconnect();
        }

        private void lstDbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnConnect.Enabled = 0 < DbName.Length;
            Disconnect();
        }

        /// <summary>
        /// Button 1 reloads the database list. Button 2 edits the data source field id in a child
        /// dialog, and only OK there keeps the new id.
        /// </summary>
        private void lstDbName_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 1:
                    RefreshDatabases();
                    break;
                case 2:
                    DataSourceSettings settings = new DataSourceSettings{DbNameByFieldId = m_DbNameByFieldId};
                    using (DataSourceSetupDialog dialog = new DataSourceSetupDialog(m_AppSettings, settings, m_Fields))
                    {
                        if(DialogResult.OK == dialog.ShowDialog())
                        {
                            m_DbNameByFieldId = settings.DbNameByFieldId;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the lookup list, then loads query, map and image fields for the selected table.
        /// The image list always starts with an empty DbField as the no-image choice, and the
        /// filter button is enabled when query fields were returned. The grid is rebuilt
        /// afterwards, even with no table or after an error.
        /// </summary>
        private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstLookupField.Properties.Items.Clear();
            if(null == lstTable.SelectedItem)
            {
                lstLookupField.SelectedItem = null;
            }
            else
            {
                try {
                    m_DbQueryFields = m_DbMapFields = new DbField[0];
                    var images = new DbField[0];
                    if (null != Table) {
                        m_DbQueryFields = m_Db.GetQueryFields(Table);
                        m_DbMapFields = m_Db.GetMapFields(Table);
                        images = m_Db.GetImageFields(Table);
                    }
                    lstImage.Properties.Items.Clear();
                    lstTable.Properties.Buttons[1].Enabled = m_DbQueryFields != null;
                    lstImage.Properties.Items.Add(new DbField());  // none
                    lstImage.Properties.Items.AddRange(images);
                    RefreshFields(lstLookupField, m_DbQueryFields);
                } catch (System.Exception x) {
                    XtraMessageBox.Show(this, x.Message, Text);
                }
            }

            UpdateFieldMapping();
        }

        /// <summary>
        /// Adds the sentinel first, then the fields, and selects the first item whose name matches
        /// the editor's current text ignoring case, so typed customerid selects a field named
        /// CustomerId. Without a match the sentinel is selected.
        /// </summary>
        private static void RefreshFields(ComboBoxEdit list, DbField[] fields)
        {
            DbField item = new DbField(StrNoLookup);
            list.Properties.Items.Add(item);
            list.Properties.Items.AddRange(fields);
            foreach (DbField dbField in list.Properties.Items.Cast<DbField>().Where(field => string.Compare(field.Name, list.Text, StringComparison.CurrentCultureIgnoreCase) == 0)) {
                list.SelectedItem = dbField;
                return;
            }
            list.SelectedItem = item;
        }

        private void txtUserName_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtExtra_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// DialogResult is reset to None so a failed check keeps the dialog open; only a successful
        /// check and Save set OK, which closes it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            } catch (Exception x) {
                XtraMessageBox.Show(this, x.Message, Text);
            }
        }

        /// <summary>
        /// A named table is always required. A field is required only while lstField is enabled,
        /// that is while a lookup field other than the sentinel is chosen. On failure the database
        /// tab is shown, the control focused, and the message thrown to the caller.
        /// </summary>
        private void CheckSettings()
        {
            CheckConnectionSettings();

            if (null == Table || string.IsNullOrEmpty(Table.Name)) {
                tabSettings.SelectedTabPage = tabDatabase;
                lstTable.Focus();
                throw new System.Exception("Please select a table.");
            }

            if (lstField.Enabled && null == lstField.SelectedItem) {
                tabSettings.SelectedTabPage = tabDatabase;
                lstField.Focus();
                throw new System.Exception("Please select a field.");
            }
        }

        /// <summary>
        /// Validates nothing; it writes the trimmed values back into the controls. Any text that
        /// changes fires the EditValueChanged handlers and so Disconnect.
        /// </summary>
        private void CheckConnectionSettings()
        {
            lstDbName.Text = DbName;
            txtUserName.Text = UserName;
            txtPassword.Text = Password;
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds full export settings or connection-only
        /// settings.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExportToDatabaseSettings>()
                || null != ClipBoard.FromClipboard<DatabaseConnectionSettings>();
        }

        /// <summary>
        /// Saves into a deep copy, so m_Settings is unchanged until OK; any failure shows one
        /// generic message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportToDatabaseSettings copy = m_Settings.DeepCopy();
            try {
                Save(copy);
                ClipBoard.ToClipboard(copy);
            } catch {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        /// <summary>
        /// Copies only the database part, wrapped as connection settings, so paste fills just the
        /// connection fields.
        /// </summary>
        private void mnuCopyDb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportToDatabaseSettings copy = m_Settings.DeepCopy();
            try
            {
                Save(copy);
                ClipBoard.ToClipboard(new DatabaseConnectionSettings(copy.Db));
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        /// <summary>
        /// Full export settings win over connection-only settings when the clipboard could yield
        /// both.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportToDatabaseSettings objIn = ClipBoard.FromClipboard<ExportToDatabaseSettings>();
            if (null != objIn) {
                Display(objIn);
            } else {
                DatabaseConnectionSettings objectIn = ClipBoard.FromClipboard<DatabaseConnectionSettings>();
                if (null != objectIn) {
                    Display(objectIn);
                }
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        /// <summary>
        /// Button 0 builds a fresh syntax menu and shows it below the editor's first right-hand
        /// button, remembering the editor in m_Field for ApplyMenuOption. Button 1 clears the
        /// value.
        /// </summary>
        private void txtValue_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0:
                    CreatePopupMenu();
                    if (m_PopupMenu != null)
                    {
                        m_Field = (ButtonEdit)sender;
                        var info = (DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)m_Field.GetViewInfo();
                        Rectangle buttonBounds = info.RightButtons[0].Bounds;
                        m_PopupMenu.ShowPopup(m_Field.PointToScreen(new System.Drawing.Point(buttonBounds.X, buttonBounds.Bottom)));
                    }
                    break;
                case 1:
                    ((ButtonEdit)sender).Text = string.Empty;
                    break;
            }
        }

        private void CreatePopupMenu()
        {
            // The menu is rebuilt on every open with no extra item lists, and its captions are
            // then rewritten in plain text syntax.
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, menu_Click, menu_RightClick, out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
            FilterSyntaxMenu();
        }

        private void FilterSyntaxMenu()
        {
            if(null != m_PopupMenu)
            {
                foreach (var item in m_PopupMenu.ItemLinks)
                {
                    if (item is DevExpress.XtraBars.BarButtonItemLink barButtonItemLink)
                    {
                        // Each button caption is passed through Text.Block in text syntax with
                        // empty decorations, the same conversion ShowPreview and ApplyMenuOption
                        // use.
                        barButtonItemLink.Caption = new Text.Block(barButtonItemLink.Caption, null).Text(EvaluateText.SyntaxType.Text, string.Empty, string.Empty, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Left and right clicks both hand the item's EvaluateOption tag to ApplyMenuOption.
        /// </summary>
        public void menu_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, System.EventArgs e)
        {
            var menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            EvaluateOption option = (EvaluateOption)menuItem?.Tag;
            ApplyMenuOption(option);
        }

        /// <summary>
        /// Without a value name the option's parameters are inserted as they are. With one, a
        /// three-part syntax is built whose middle part is the tag, or tag and parameters, then
        /// localized: tag X with parameters 2 gives X,2. An empty result clears the whole field;
        /// otherwise it replaces the selected text.
        /// </summary>
        private void ApplyMenuOption(EvaluateOption option)
        {
            string text = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new string[] { string.Empty, string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), string.Empty }, false);
            if (string.IsNullOrEmpty(text))
            {
                m_Field.Text = string.Empty;
            }
            else
            {
                m_Field.SelectedText = new Text.Block(text, null).Text(EvaluateText.SyntaxType.Text, string.Empty, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Rewrites the text to its simplified form only when it differs from the trimmed original.
        /// The rewrite raises this event again, and the second pass finds the texts equal and
        /// stops. Evaluation marks the value red when it throws and restores the normal colour when
        /// it succeeds.
        /// </summary>
        public void ShowPreview(object sender)
        {
            var buttonEdit = (ButtonEdit)sender;
            try
            {
                string simplified = new Text.Block(buttonEdit.Text, null).Text(EvaluateText.SyntaxType.Text, string.Empty, string.Empty, string.Empty);
                if (string.Compare(simplified, buttonEdit.Text.Trim()) != 0)
                {
                    buttonEdit.Text = simplified;
                }
                m_Menu.Evaluate(buttonEdit.Text);
                buttonEdit.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                buttonEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Rebuilds the grid so the chosen lookup column is no longer offered for mapping, and
        /// enables the field list only when a real lookup column is chosen.
        /// </summary>
        private void lstLookupField_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFieldMapping();
            lstField.Enabled = lstLookupField.Text != StrNoLookup;
        }

        /// <summary>
        /// Shows the logging warning when the box is checked at mouse-up, not when it is cleared.
        /// </summary>
        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the help page with the shell's default handler.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.docs.example/metaserver/help/export/030-030");
        }

        /// <summary>
        /// Any press on a password button shows the text unmasked; releasing the mouse puts the #
        /// mask back.
        /// </summary>
        private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '\0';
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '#';
        }

        private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Mask a pasted password here. Unmasking display will be handled after the paste. 
            if(!txtPassword.Properties.Buttons[1].Visible)
            {
                // Only while the view button is hidden: if the box still holds the loaded
                // password, any change that is not to a single character is replaced by empty
                // text.
                if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
                {
                    e.NewValue = string.Empty;  // Paste over
                }
                // The first change away from the loaded value shows the view button and clears
                // m_Password, so later edits skip the check above.
                if(m_Password != (string)e.NewValue)
                {
                    txtPassword.Properties.Buttons[1].Visible = true;
                    txtPassword.Text = (string)e.NewValue;
                    m_Password = "";  
                }
            }
        }

        /// <summary>
        /// Designer-created controls; code above relies on their button indexes: lstDbName 1 and 2,
        /// txtPassword 1, lstTable 1 and txtValue 0 and 1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabDatabase;
        private DevExpress.XtraEditors.GroupControl grpTableAndFields;
        private DevExpress.XtraEditors.ComboBoxEdit lstTable;
        private DevExpress.XtraEditors.LabelControl lblTable;
        private DevExpress.XtraEditors.LabelControl lblLookupField;
        private DevExpress.XtraEditors.ComboBoxEdit lstLookupField;
        private DevExpress.XtraEditors.PictureEdit tipDbName;
        private DevExpress.XtraEditors.LabelControl lblDbType;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private DevExpress.XtraEditors.ComboBoxEdit lstDbType;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl lblDbName;
        private DevExpress.XtraEditors.ComboBoxEdit lstDbName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraTab.XtraTabPage tabFieldMapping;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDatabase;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Controls.Formula txtDateFormat;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraEditors.PictureEdit tipDateFormat;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.LabelControl lblExtra;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private DevExpress.XtraEditors.TextEdit txtExtra;
        private DevExpress.XtraBars.BarButtonItem mnuCopyDb;
        private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
        private Controls.HorizontalLine horizontalLine1;
        private DevExpress.XtraEditors.ComboBoxEdit lstImage;
        private DevExpress.XtraEditors.LabelControl lblImage;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip controller, popup menu and bar
        /// manager.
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
        /// Builds the layout and wires the event handlers. The table group, mapping grid and
        /// Connect button start disabled, the password view button starts hidden, and the timeout
        /// starts at 1 within 1 to 999.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToDatabaseSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyDb = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtra = new DevExpress.XtraEditors.LabelControl();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.txtServer = new DevExpress.XtraEditors.TextEdit();
            this.txtExtra = new DevExpress.XtraEditors.TextEdit();
            this.grpTableAndFields = new DevExpress.XtraEditors.GroupControl();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTable = new DevExpress.XtraEditors.LabelControl();
            this.lblLookupField = new DevExpress.XtraEditors.LabelControl();
            this.lstLookupField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDbName = new DevExpress.XtraEditors.PictureEdit();
            this.lblDbType = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.lstDbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblDbName = new DevExpress.XtraEditors.LabelControl();
            this.lstDbName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.horizontalLine1 = new Controls.HorizontalLine();
            this.tabFieldMapping = new DevExpress.XtraTab.XtraTabPage();
            this.lstImage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImage = new DevExpress.XtraEditors.LabelControl();
            this.tipDateFormat = new DevExpress.XtraEditors.PictureEdit();
            this.txtDateFormat = new Controls.Formula();
            this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.lstMapping = new DevExpress.XtraTreeList.TreeList();
            this.colDatabase = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).BeginInit();
            this.grpTableAndFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            this.tabFieldMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyDb),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuCopyDb
            // 
            this.mnuCopyDb.Caption = "Copy Database connection settings";
            this.mnuCopyDb.Id = 2;
            this.mnuCopyDb.Name = "mnuCopyDb";
            this.mnuCopyDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyDb_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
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
            this.mnuCopyDb});
            this.barManagerPopupMenu.MaxItemId = 3;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 383);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 383);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 383);
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Location = new System.Drawing.Point(12, 38);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabDatabase;
            this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabSettings.Size = new System.Drawing.Size(660, 298);
            this.tabSettings.TabIndex = 3;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDatabase,
            this.tabFieldMapping});
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.txtPassword);
            this.tabDatabase.Controls.Add(this.lblExtra);
            this.tabDatabase.Controls.Add(this.lblServer);
            this.tabDatabase.Controls.Add(this.txtServer);
            this.tabDatabase.Controls.Add(this.txtExtra);
            this.tabDatabase.Controls.Add(this.grpTableAndFields);
            this.tabDatabase.Controls.Add(this.tipDbName);
            this.tabDatabase.Controls.Add(this.lblDbType);
            this.tabDatabase.Controls.Add(this.lblTimeout);
            this.tabDatabase.Controls.Add(this.lstDbType);
            this.tabDatabase.Controls.Add(this.chkLog);
            this.tabDatabase.Controls.Add(this.lblUserName);
            this.tabDatabase.Controls.Add(this.btnConnect);
            this.tabDatabase.Controls.Add(this.lblSeconds);
            this.tabDatabase.Controls.Add(this.lblPassword);
            this.tabDatabase.Controls.Add(this.lblDbName);
            this.tabDatabase.Controls.Add(this.lstDbName);
            this.tabDatabase.Controls.Add(this.txtUserName);
            this.tabDatabase.Controls.Add(this.txtTimeout);
            this.tabDatabase.Controls.Add(this.horizontalLine1);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Size = new System.Drawing.Size(658, 273);
            this.tabDatabase.Text = "Database";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(114, 110);
            this.txtPassword.Name = "txtPassword";
            editorButtonImageOptions2.Image = Resources.PasswordView_14;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtPassword.Properties.DropDownRows = 15;
            this.txtPassword.Properties.PasswordChar = '#';
            this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
            this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
            this.txtPassword.Size = new System.Drawing.Size(538, 20);
            this.txtPassword.TabIndex = 10;
            this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
            this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
            // 
            // lblExtra
            // 
            this.lblExtra.Location = new System.Drawing.Point(10, 139);
            this.lblExtra.Name = "lblExtra";
            this.lblExtra.Size = new System.Drawing.Size(30, 13);
            this.lblExtra.TabIndex = 11;
            this.lblExtra.Text = "Extra:";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(10, 35);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(36, 13);
            this.lblServer.TabIndex = 2;
            this.lblServer.Text = "Server:";
            // 
            // txtServer
            // 
            this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServer.Location = new System.Drawing.Point(114, 32);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(538, 20);
            this.txtServer.TabIndex = 3;
            this.txtServer.EditValueChanged += new System.EventHandler(this.txtServer_EditValueChanged);
            // 
            // txtExtra
            // 
            this.txtExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtra.Location = new System.Drawing.Point(114, 136);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Size = new System.Drawing.Size(538, 20);
            this.txtExtra.TabIndex = 12;
            this.txtExtra.EditValueChanged += new System.EventHandler(this.txtExtra_EditValueChanged);
            // 
            // grpTableAndFields
            // 
            this.grpTableAndFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTableAndFields.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpTableAndFields.Appearance.Options.UseBackColor = true;
            this.grpTableAndFields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpTableAndFields.Controls.Add(this.lstField);
            this.grpTableAndFields.Controls.Add(this.lblField);
            this.grpTableAndFields.Controls.Add(this.lstTable);
            this.grpTableAndFields.Controls.Add(this.lblTable);
            this.grpTableAndFields.Controls.Add(this.lblLookupField);
            this.grpTableAndFields.Controls.Add(this.lstLookupField);
            this.grpTableAndFields.Enabled = false;
            this.grpTableAndFields.Location = new System.Drawing.Point(0, 192);
            this.grpTableAndFields.Name = "grpTableAndFields";
            this.grpTableAndFields.Size = new System.Drawing.Size(658, 80);
            this.grpTableAndFields.TabIndex = 19;
            this.grpTableAndFields.Text = "grpTableAndFields";
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(114, 55);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(538, 20);
            this.lstField.TabIndex = 6;
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(10, 58);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 5;
            this.lblField.Text = "Field:";
            // 
            // lstTable
            // 
            this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTable.Location = new System.Drawing.Point(114, 3);
            this.lstTable.Name = "lstTable";
            editorButtonImageOptions3.Image = Resources.EditFilter_14;
            toolTipTitleItem1.Text = "Filter Table";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem3);
            this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, false, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstTable.Properties.DropDownRows = 15;
            this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstTable.Size = new System.Drawing.Size(538, 20);
            this.lstTable.TabIndex = 1;
            this.lstTable.ToolTipController = this.toolTipControllerPopupMenu;
            this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
            // 
            // lblTable
            // 
            this.lblTable.Location = new System.Drawing.Point(10, 6);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(30, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "Table:";
            // 
            // lblLookupField
            // 
            this.lblLookupField.Location = new System.Drawing.Point(10, 32);
            this.lblLookupField.Name = "lblLookupField";
            this.lblLookupField.Size = new System.Drawing.Size(61, 13);
            this.lblLookupField.TabIndex = 2;
            this.lblLookupField.Text = "Lookup field:";
            // 
            // lstLookupField
            // 
            this.lstLookupField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLookupField.Location = new System.Drawing.Point(114, 29);
            this.lstLookupField.Name = "lstLookupField";
            this.lstLookupField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLookupField.Properties.DropDownRows = 15;
            this.lstLookupField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLookupField.Size = new System.Drawing.Size(538, 20);
            this.lstLookupField.TabIndex = 3;
            this.lstLookupField.SelectedIndexChanged += new System.EventHandler(this.lstLookupField_SelectedIndexChanged);
            // 
            // tipDbName
            // 
            this.tipDbName.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDbName.EditValue = Resources.Info;
            this.tipDbName.Location = new System.Drawing.Point(84, 56);
            this.tipDbName.Name = "tipDbName";
            this.tipDbName.Properties.AllowFocused = false;
            this.tipDbName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDbName.Properties.Appearance.Options.UseBackColor = true;
            this.tipDbName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDbName.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Set dynamically at run time";
            superToolTip3.Items.Add(toolTipItem2);
            this.tipDbName.SuperTip = superToolTip3;
            this.tipDbName.TabIndex = 5;
            this.tipDbName.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipDbName.Visible = false;
            // 
            // lblDbType
            // 
            this.lblDbType.Location = new System.Drawing.Point(10, 9);
            this.lblDbType.Name = "lblDbType";
            this.lblDbType.Size = new System.Drawing.Size(28, 13);
            this.lblDbType.TabIndex = 0;
            this.lblDbType.Text = "Type:";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(10, 165);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 13;
            this.lblTimeout.Text = "Timeout:";
            // 
            // lstDbType
            // 
            this.lstDbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDbType.Location = new System.Drawing.Point(114, 6);
            this.lstDbType.Name = "lstDbType";
            this.lstDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDbType.Properties.DropDownRows = 15;
            this.lstDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDbType.Size = new System.Drawing.Size(538, 20);
            this.lstDbType.TabIndex = 1;
            this.lstDbType.SelectedIndexChanged += new System.EventHandler(this.lstDbType_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point(312, 162);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 16;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(10, 87);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 7;
            this.lblUserName.Text = "User name:";
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(577, 160);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 17;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(195, 165);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 15;
            this.lblSeconds.Text = "seconds";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(10, 113);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password:";
            // 
            // lblDbName
            // 
            this.lblDbName.Location = new System.Drawing.Point(10, 61);
            this.lblDbName.Name = "lblDbName";
            this.lblDbName.Size = new System.Drawing.Size(50, 13);
            this.lblDbName.TabIndex = 4;
            this.lblDbName.Text = "Database:";
            // 
            // lstDbName
            // 
            this.lstDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDbName.Location = new System.Drawing.Point(114, 58);
            this.lstDbName.Name = "lstDbName";
            toolTipItem4.Text = "Refresh";
            superToolTip4.Items.Add(toolTipItem4);
            toolTipItem5.Text = "Allows to switch database dynamically";
            superToolTip5.Items.Add(toolTipItem5);
            this.lstDbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDbName.Properties.DropDownRows = 15;
            this.lstDbName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDbName_Properties_ButtonClick);
            this.lstDbName.Size = new System.Drawing.Size(538, 20);
            this.lstDbName.TabIndex = 6;
            this.lstDbName.SelectedIndexChanged += new System.EventHandler(this.lstDbName_SelectedIndexChanged);
            this.lstDbName.EditValueChanged += new System.EventHandler(this.lstDbName_EditValueChanged);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(114, 84);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(538, 20);
            this.txtUserName.TabIndex = 8;
            this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
            // 
            // txtTimeout
            // 
            this.txtTimeout.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Location = new System.Drawing.Point(114, 162);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTimeout.Properties.Mask.EditMask = "##0";
            this.txtTimeout.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtTimeout.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeout.Size = new System.Drawing.Size(75, 20);
            this.txtTimeout.TabIndex = 14;
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine1.Location = new System.Drawing.Point(0, 183);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(658, 10);
            this.horizontalLine1.TabIndex = 18;
            this.horizontalLine1.TabStop = false;
            // 
            // tabFieldMapping
            // 
            this.tabFieldMapping.Controls.Add(this.lstImage);
            this.tabFieldMapping.Controls.Add(this.lblImage);
            this.tabFieldMapping.Controls.Add(this.tipDateFormat);
            this.tabFieldMapping.Controls.Add(this.txtDateFormat);
            this.tabFieldMapping.Controls.Add(this.lblDateFormat);
            this.tabFieldMapping.Controls.Add(this.lstMapping);
            this.tabFieldMapping.Name = "tabFieldMapping";
            this.tabFieldMapping.Size = new System.Drawing.Size(658, 273);
            this.tabFieldMapping.Text = "Field Mapping";
            // 
            // lstImage
            // 
            this.lstImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstImage.Location = new System.Drawing.Point(114, 246);
            this.lstImage.Name = "lstImage";
            this.lstImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstImage.Properties.DropDownRows = 15;
            this.lstImage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstImage.Size = new System.Drawing.Size(538, 20);
            this.lstImage.TabIndex = 5;
            // 
            // lblImage
            // 
            this.lblImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImage.Location = new System.Drawing.Point(10, 249);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(68, 13);
            this.lblImage.TabIndex = 4;
            this.lblImage.Text = "Upload image:";
            // 
            // tipDateFormat
            // 
            this.tipDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDateFormat.EditValue = Resources.Info;
            this.tipDateFormat.Location = new System.Drawing.Point(84, 218);
            this.tipDateFormat.Name = "tipDateFormat";
            this.tipDateFormat.Properties.AllowFocused = false;
            this.tipDateFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            this.tipDateFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDateFormat.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
            superToolTip6.Items.Add(toolTipItem7);
            this.tipDateFormat.SuperTip = superToolTip6;
            this.tipDateFormat.TabIndex = 2;
            this.tipDateFormat.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDateFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDateFormat.Appearance.Options.UseBackColor = true;
            this.txtDateFormat.Evaluator = null;
            this.txtDateFormat.Location = new System.Drawing.Point(114, 220);
            this.txtDateFormat.Manager = this.barManagerPopupMenu;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Preview = false;
            this.txtDateFormat.Size = new System.Drawing.Size(538, 20);
            this.txtDateFormat.Syntax = EvaluateText.SyntaxType.Text;
            this.txtDateFormat.TabIndex = 3;
            this.txtDateFormat.Value = new string[0];
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDateFormat.Location = new System.Drawing.Point(10, 223);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
            this.lblDateFormat.TabIndex = 1;
            this.lblDateFormat.Text = "Date format:";
            // 
            // lstMapping
            // 
            this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDatabase,
            this.colValue,
            this.colType});
            this.lstMapping.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMapping.Enabled = false;
            this.lstMapping.Location = new System.Drawing.Point(6, 6);
            this.lstMapping.Name = "lstMapping";
            this.lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstMapping.OptionsFind.AllowIncrementalSearch = true;
            this.lstMapping.OptionsMenu.EnableColumnMenu = false;
            this.lstMapping.OptionsNavigation.UseTabKey = false;
            this.lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstMapping.OptionsView.ShowIndicator = false;
            this.lstMapping.OptionsView.ShowRoot = false;
            this.lstMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtValue});
            this.lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstMapping.Size = new System.Drawing.Size(646, 208);
            this.lstMapping.TabIndex = 0;
            // 
            // colDatabase
            // 
            this.colDatabase.Caption = "Database field";
            this.colDatabase.FieldName = "Database field";
            this.colDatabase.Name = "colDatabase";
            this.colDatabase.OptionsColumn.AllowEdit = false;
            this.colDatabase.OptionsColumn.AllowFocus = false;
            this.colDatabase.OptionsColumn.AllowMove = false;
            this.colDatabase.OptionsColumn.AllowSort = false;
            this.colDatabase.OptionsFilter.AllowFilter = false;
            this.colDatabase.Visible = true;
            this.colDatabase.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.ColumnEdit = this.txtValue;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 2;
            // 
            // txtValue
            // 
            this.txtValue.AutoHeight = false;
            this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtValue.Name = "txtValue";
            this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowFocus = false;
            this.colType.OptionsColumn.AllowSort = false;
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.OptionsFilter.AllowFilter = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            this.colType.Width = 100;
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 348);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(590, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(501, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(97, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip7.Items.Add(toolTipItem8);
            this.tipDescription.SuperTip = superToolTip7;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(127, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(545, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(412, 348);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExportToDatabaseSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 383);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToDatabaseSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to Database - Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportToDatabaseSetupDialog_FormClosed);
            this.Load += new System.EventHandler(this.ExportToDatabaseSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabDatabase.ResumeLayout(false);
            this.tabDatabase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTableAndFields)).EndInit();
            this.grpTableAndFields.ResumeLayout(false);
            this.grpTableAndFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLookupField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            this.tabFieldMapping.ResumeLayout(false);
            this.tabFieldMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
