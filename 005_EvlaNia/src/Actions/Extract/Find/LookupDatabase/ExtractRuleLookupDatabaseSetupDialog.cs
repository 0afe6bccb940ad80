/*
 * Edits one database-lookup extraction rule in a dialog. The constructor loads the rule into the
 * controls through Display, and btnOK_Click writes them back with Save once CheckSettings passes.
 * Connect opens a connection and fills the table list. Each table change loads query fields for
 * the lookup list and map fields for the mapping tree, which UpdateFieldMapping rebuilds. Editing
 * the server, database, user, password or extra box calls Disconnect, which disables the table and
 * mapping groups and OK; Save then records Connected from btnOK.Enabled. The Settings menu copies
 * the whole rule or only its connection to the clipboard and pastes either back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;

using RaltaVik.Database;
using RaltaVik.Extensions;

using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Controls;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Extract.Find.LookupDatabase
{
    public partial class ExtractRuleLookupDatabaseSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// The rule being edited; only Save through a successful OK writes to it, and the clipboard
        /// commands work on deep copies of it.
        /// </summary>
        public readonly ExtractRuleLookupDatabase m_Settings;

        private readonly ServerInfo m_ServerInfo;
        private readonly DateTime m_SetupStart;
        /// <summary>
        /// Document fields; each becomes one row of the mapping tree, and they are also passed to
        /// the preview document and the sub-dialogs.
        /// </summary>
        private readonly Field[] m_Fields;

        private IDbType DbType => lstDbType.SelectedItem as IDbType;
        private string ServerUrl => txtServer.Text.Trim();
        private string DbName => lstDbName.Text.Trim();
        private string UserName => txtUserName.Text.Trim();
        private string Password => txtPassword.Text.Trim();
        private string Extra => txtExtra.Text.Trim();
        private int TimeoutSeconds => Convert.ToInt32(txtTimeout.Value);
        private DbTableName Table => lstTable.SelectedItem as DbTableName;
        /// <summary>
        /// Query fields feed the lookup-field list and the filter dialog, while map fields feed the
        /// mapping dropdown; both are reset to empty before each table load so a failed query
        /// leaves no stale fields.
        /// </summary>
        private DbField[] m_DbQueryFields = [];
        private DbField[] m_DbMapFields = [];
        private DbTableName[] m_Tables = [];
        /// <summary>
        /// Deep copy of the loaded Db settings; Save assigns this object to settings.Db and then
        /// overwrites the connection values, so properties the dialog does not show carry over from
        /// the loaded rule.
        /// </summary>
        private DatabaseSettings m_Database;
        /// <summary>
        /// Changed only by the DataSourceSetupDialog opened from the database-name button at index
        /// 2.
        /// </summary>
        private Guid m_DbNameByFieldId;
        /// <summary>
        /// Deep copy, so the filter dialog works on it without touching the stored rule until Save
        /// stores this same object.
        /// </summary>
        private FilterTableSettings m_FilterTable;
        /// <summary>
        /// Password as loaded from settings; emptied once the user replaces it, which lets
        /// txtPassword_EditValueChanging tell the stored password from typed text.
        /// </summary>
        private string m_Password = string.Empty;
        /// <summary>
        /// Table remembered from the settings and reselected after each successful Connect.
        /// </summary>
        private DbTableName m_Table;
        private IDbConnector m_Db;
        /// <summary>
        /// Saved mapping from field Id to database field Id; UpdateFieldMapping applies it to the
        /// tree, but Save reads the tree through the FieldMapping property instead.
        /// </summary>
        private IDictionary<Guid, string> m_FieldMapping;

        public ExtractRuleLookupDatabaseSetupDialog(RaltaVik.AppSettings appSettings, ExtractRuleLookupDatabase settings, string ruleNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields)
        {
            InitializeComponent();
            
            Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;

            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            // Guarantees the fourth "Fuzzy" search method exists before any database type is
            // chosen; RefreshDatabases later removes it again for types other than MetaServerDb.
            AddFuzzy();

            // Adds right anchoring at run time so these controls stretch when the dialog is
            // widened.
            foreach (var control in new Control[] { lstDbType, lstDbName, txtUserName, txtPassword, horizontalLine1, grpTableAndFields })
            {
                control.Anchor |= AnchorStyles.Right;
            }

            Text = $"{ruleNumber} {settings.Label} - Setup";
            lstDbType.Properties.Items.AddRange(DbConnection.LoadDbTypes());
            lstDbType.Properties.Items.Add(new RaltaVik.Database.SqlMetaServer.SqlMetaServerDb()); // last

            // The formula control previews values against a sample document built from the fields,
            // stamped ten minutes before setup started, on page index 4 of an A4-sized (21 x 29.7
            // cm) page.
            txtValue.Evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            ((EvaluateDocument)txtValue.Evaluator).Evaluate(serverInfo, Document.WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), (SelectedFile)null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21.0F, 29.7F) });

            // May connect at once, because Display reconnects when the stored rule was saved as
            // connected.
            Display(m_Settings);
        }

        private void ExtractRuleLookupDatabaseSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.WidthAndHeight, -1, -1, true);
            // The show-password button (index 1) is visible only if Ctrl and Shift are held while
            // the dialog loads; otherwise it stays hidden until the user replaces the password.
            txtPassword.Properties.Buttons[1].Visible = RaltaVik.KeyBoard.IsControlKeyDown() && RaltaVik.KeyBoard.IsShiftKeyDown();
        }

        private void ExtractRuleLookupDatabaseSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on OK and on Cancel alike, so an open connection is closed either way.
            Disconnect();
        }

        /// <summary>
        /// Disconnects first so controls tied to an earlier connection are disabled. The database
        /// type is selected before the text boxes are filled because its change handler,
        /// RefreshDatabases, may clear those boxes.
        /// </summary>
        private void Display(ExtractRuleLookupDatabase settings)
        {
            Disconnect();

            txtDescription.Text = settings.Description;
            m_Database = settings.Db.DeepCopy();

            lstDbType.SelectTypeId(settings.Db.DbTypeId);
            txtServer.Text = settings.Db.ServerUrl;
            lstDbName.Text = settings.Db.DbName;
            m_DbNameByFieldId = settings.Db.DbNameByFieldId;
            txtUserName.Text = settings.Db.UserName;
            // m_Password must be set before the text. Then EditValueChanging sees the new value
            // equal to m_Password, keeps the show button hidden and leaves m_Password intact; in
            // the reverse order the loaded password would count as a user edit.
            m_Password = settings.Db.Password;
            txtPassword.Text = settings.Db.Password;
            txtExtra.Text = settings.Db.Extra;
            txtTimeout.Value = settings.Db.TimeoutSeconds;
            chkLog.Checked = settings.Db.Log;

            m_Table = settings.Db.Table;
            m_FilterTable = settings.Db.FilterTable.DeepCopy() as FilterTableSettings;

            lstLookupField.Text = settings.Db.LookupField;
            txtValue.Value = settings.LookupValue;
            lstSearchMethod.SelectedIndex = (int)settings.SearchMethod;
            lstMatchType.SelectedIndex = (int)settings.MatchType;
            txtMinimumConfidence.Value = settings.MinFuzzy;
            chkNormalizeFuzzy.Checked = settings.NormalizeFuzzy;
            chkOverwrite.Checked = settings.Overwrite;
            chkClearIfBlank.Checked = settings.ClearIfBlank;
            chkHideDecimals.Checked = settings.HideDecimals;
            lstDigitsAfterDecimal.SelectedIndex = settings.DigitsAfterDecimal;
            // This is the saved dictionary itself, not a copy; it is only read here and in
            // UpdateFieldMapping.
            m_FieldMapping = settings.FieldMapping;
            
            if (settings.Db.Connected)
            {
                Connect();
            }
        }

        /// <summary>
        /// Applies connection values only, for a pasted connection. Table, lookup and mapping
        /// settings stay as they are, and m_Database is not replaced, so Save still writes these
        /// values over it.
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

        private void Save(ExtractRuleLookupDatabase settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.Db = m_Database;
            settings.Db.DbTypeId = DbType.ObjectTypeId;
            settings.Db.ServerUrl = txtServer.Text.Trim();
            settings.Db.DbName = lstDbName.Text.Trim();
            settings.Db.DbNameByFieldId = m_DbNameByFieldId;
            // True only after a Connect succeeded and nothing has called Disconnect since.
            settings.Db.Connected = btnOK.Enabled;
            settings.Db.UserName = txtUserName.Text.Trim();
            settings.Db.Password = txtPassword.Text.Trim();
            settings.Db.Extra = txtExtra.Text.Trim();
            settings.Db.TimeoutSeconds = (int)txtTimeout.Value;
            settings.Db.Log = chkLog.Checked;
            settings.Db.Table = Table;
            settings.Db.FilterTable = m_FilterTable;

            settings.Db.LookupField = lstLookupField.Text;
            settings.LookupValue = txtValue.Value;
            // The combo indexes are cast straight to the enums, so the item order set in the
            // designer must match the enum order.
            settings.SearchMethod = (ExtractRuleLookupDatabase.DbSearchMethod)lstSearchMethod.SelectedIndex;
            settings.MatchType = (ExtractRuleLookupDatabase.Match)lstMatchType.SelectedIndex;
            settings.MinFuzzy = (int) txtMinimumConfidence.Value;
            settings.NormalizeFuzzy = chkNormalizeFuzzy.Checked;
            settings.Overwrite = chkOverwrite.Checked;
            settings.ClearIfBlank = chkClearIfBlank.Checked;
            settings.HideDecimals = chkHideDecimals.Checked;
            // The items are "0" to "9", so the index equals the number of digits.
            settings.DigitsAfterDecimal = lstDigitsAfterDecimal.SelectedIndex;
            settings.FieldMapping = FieldMapping;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Connects with the current inputs, then fills the table list and enables the table,
        /// mapping and OK controls. On any exception it shows the message and leaves those controls
        /// disabled.
        /// </summary>
        private void Connect()
        {
            using (new RaltaVik.WaitCursor(this))
            {
                bool connected = false;

                try
                {
                    // Disconnect runs first so a failed attempt leaves OK and the groups disabled
                    // rather than showing the previous connection.
                    Disconnect();

                    CheckConnectionSettings();

                    var logDirectory = EvlaNia.DebugInfo.Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel);
                    // MetaServerDb connects to the application's own server URL. SqlMetaServerDb
                    // gets the entered server, the application URL and "Setup" joined by newlines,
                    // for example "srv\nurl\nSetup". Every other type uses the entered server
                    // alone.
                    var location = DbType is RaltaVik.Database.MetaServer.MetaServerDb
                        ? m_ServerInfo.Url
                        : DbType is RaltaVik.Database.SqlMetaServer.SqlMetaServerDb
                            ? ServerUrl + "\n" + m_ServerInfo.Url + "\n" + "Setup"
                            : ServerUrl;

                    m_Db = DbType.Connect(logDirectory, location, new Dialogs.LicenseProxySettings(), DbName, UserName, Password, Extra, TimeoutSeconds);
                    Cursor.Current = Cursors.WaitCursor;
                    m_Tables = m_Db.GetTables(false);
                    connected = true;
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
                }

                if (connected)
                {
                    lstTable.Properties.Items.Clear();
                    lstTable.Properties.Items.AddRange(m_Tables);
                    // Reselects the remembered table. The handler is then called directly so
                    // fields and mapping load even when the selection event does not fire; it
                    // ignores its arguments, so nulls are fine.
                    ExportToDatabaseSetupDialog.SelectTable(lstTable, m_Table);
                    lstTable_SelectedIndexChanged(null, null);
                    
                    AcceptButton = btnOK;
                    grpTableAndFields.Enabled = true;
                    grpMapping.Enabled = true;
                    btnOK.Enabled = true;
                }
                else
                {
                    AcceptButton = btnCancel;
                    btnOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the mapping tree with one row per document field. When a table is selected, the
        /// dropdown holds a blank entry, the fuzzy-confidence pseudo-field and the map fields. Each
        /// saved pair is placed on the row with the same field Id and the first dropdown item whose
        /// Id matches ignoring case, so "CUSTNAME" selects an item with Id "CustName". Saved pairs
        /// with no matching row or item are not shown, so the next Save drops them.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try
            {
                lstMapping.Nodes.Clear();
                foreach (Field field in m_Fields)
                {
                    lstMapping.AppendNode(new object[] {field, string.Empty}, -1);
                }

                lstDbField.Items.Clear();
                
                // Clears the Database cell that AppendNode set to an empty string, so rows with no
                // saved match hold null.
                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    node.SetValue(colDatabase, null);
                }

                if (lstTable.SelectedItem != null)
                {
                    lstDbField.Items.Add(new DbField(string.Empty));
                    lstDbField.Items.Add(DbConnection.LookupFuzzyConfidence);
                    
                    foreach (DbField dbField in m_DbMapFields)
                    {
                        lstDbField.Items.Add(dbField);
                    }

                    foreach (var kvp in m_FieldMapping)
                    {
                        foreach (TreeListNode node in lstMapping.Nodes)
                        {
                            if (kvp.Key.Equals(((Field)node.GetValue(colMetaServer)).Id))
                            {
                                foreach (DbField dbField in lstDbField.Items.Cast<DbField>().Where(dbField => string.Compare(kvp.Value, dbField.Id, StringComparison.CurrentCultureIgnoreCase) == 0))
                                {
                                    node.SetValue(colDatabase, dbField);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }
        
        /// <summary>
        /// Builds a fresh dictionary from the tree, one entry per row whose Database cell holds a
        /// DbField with a non-empty Id. Null cells and the blank dropdown entry are left out.
        /// </summary>
        private IDictionary<Guid, string> FieldMapping
        {
            get
            {
                var dictionary = new Dictionary<Guid, string>();

                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    var fieldId = ((Field)node.GetValue(colMetaServer)).Id;
                    var db = (DbField)node.GetValue(colDatabase);

                    if (db is { Id.Length: > 0 })
                    {
                        dictionary.Add(fieldId, db.Id);
                    }
                }

                return dictionary;
            }
        }

        private void Disconnect()
        {
            // Enter triggers Connect when it is available, otherwise Cancel.
            AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;

            grpTableAndFields.Enabled = false;
            grpMapping.Enabled = false;
            btnOK.Enabled = false;

            // m_Db is kept after disconnecting, so later calls disconnect the same object again.
            m_Db?.Disconnect();
        }

        private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDatabases();
        }

        /// <summary>
        /// Reconfigures the dialog for the selected database type: labels, which inputs show, the
        /// database-name list and its buttons, and whether Fuzzy search is offered. It returns
        /// early when no type is selected.
        /// </summary>
        private void RefreshDatabases()
        {
            if (DbType == null)
            {
                return;
            }

            Disconnect();
            lstDbName.Properties.Items.Clear();

            var canRefreshDatabases = lstDbType.SelectedItem is  RaltaVik.Database.MetaServer.MetaServerDb || lstDbType.SelectedItem is RaltaVik.Database.Odbc.OdbcDb;
            lstDbName.Properties.Buttons[2].Enabled = canRefreshDatabases;

            // txtExtra.Visible still reflects the previous type here, so the entered values are
            // kept only when both the old and the new type use the extra field; otherwise all five
            // inputs are cleared.
            if (txtExtra.Visible && !string.IsNullOrEmpty(DbType.ExtraLabel))
            {
                // retain during setup
            }
            else
            {
                txtServer.Text = lstDbName.Text = txtUserName.Text = txtPassword.Text = txtExtra.Text = string.Empty;
            }

            // Trimming and re-adding the colon gives exactly one, so "Server" and "Server:" both
            // become "Server:".
            lblServer.Text = DbType.ServerLabel.TrimEnd(':') + ":";
            lblDbName.Text = DbType.DatabaseLabel.TrimEnd(':') + ":";
            lblUserName.Text = DbType.UserNameLabel.TrimEnd(':') + ":";
            lblPassword.Text = DbType.PasswordLabel.TrimEnd(':') + ":";
            lblExtra.Text = DbType.ExtraLabel.TrimEnd(':') + ":";
            lblTable.Text = DbType.TableLabel.TrimEnd(':') + ":";
            bool visibleAndEnabled;

            // Each label and input pair is shown and enabled only when the type supplies a label
            // for it; an empty label hides the pair.
            foreach (var control in new Control[] { lblServer, txtServer })
            {
                control.Visible = visibleAndEnabled = !string.IsNullOrEmpty(DbType.ServerLabel);
                control.Enabled = visibleAndEnabled;
            }

            foreach (var control in new Control[] { lblDbName, lstDbName })
            {
                control.Visible = visibleAndEnabled = !string.IsNullOrEmpty(DbType.DatabaseLabel);
                control.Enabled = visibleAndEnabled;
            }
            var toolTip = new DevExpress.Utils.ToolTipItem { Text = DbType.DatabaseToolTip };
            
            tipDbName.SuperTip = new DevExpress.Utils.SuperToolTip();
            tipDbName.SuperTip.Items.Add(toolTip);
            tipDbName.Visible = !string.IsNullOrEmpty(toolTip.Text);
            
            foreach (var control in new Control[] { lblUserName, txtUserName })
            {
                control.Visible = visibleAndEnabled = !string.IsNullOrEmpty(DbType.UserNameLabel);
                control.Enabled = visibleAndEnabled;
            }

            foreach (var control in new Control[] { lblPassword, txtPassword })
            {
                control.Visible = visibleAndEnabled = !string.IsNullOrEmpty(DbType.PasswordLabel);
                control.Enabled = visibleAndEnabled;
            }

            foreach (var control in new Control[] { lblExtra, txtExtra })
            {
                control.Visible = visibleAndEnabled = !string.IsNullOrEmpty(DbType.ExtraLabel);
                control.Enabled = visibleAndEnabled;
            }

            var dbNames = DbType.GetDatabaseNames(m_ServerInfo.Url, false);

            // A null list means the type cannot list databases, so the name becomes free text and
            // every button, including the dropdown, is hidden; otherwise the name is picked from
            // the list and all buttons are shown.
            if (dbNames == null)
            {
                lstDbName.Properties.TextEditStyle = TextEditStyles.Standard;
                lstDbName.Properties.Items.Clear();
                
                foreach (EditorButton button in lstDbName.Properties.Buttons)
                {
                    button.Visible = visibleAndEnabled = false;
                    button.Enabled = visibleAndEnabled;
                }
            }
            else
            {
                lstDbName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                lstDbName.Properties.Items.AddRange(dbNames);
                foreach (EditorButton button in lstDbName.Properties.Buttons)
                {
                    button.Visible = visibleAndEnabled = true;
                    button.Enabled = visibleAndEnabled;
                }
            }

            // Fuzzy search is offered only for MetaServerDb. Before index 3 is removed for other
            // types, a Fuzzy selection is moved to index 0 so it never points at a removed item.
            if (lstDbType.SelectedItem is RaltaVik.Database.MetaServer.MetaServerDb)
            {
                if (lstSearchMethod.Properties.Items.Count == 3)
                {
                    lstSearchMethod.Properties.Items.Add("Fuzzy");
                }
            }
            else
            {
                if (lstSearchMethod.Properties.Items.Count == 4)
                {
                    if (lstSearchMethod.SelectedIndex == 3)
                    {
                        lstSearchMethod.SelectedIndex = 0;
                    }

                    lstSearchMethod.Properties.Items.RemoveAt(3);
                }
            }
        }

        private void AddFuzzy()
        {
            if (lstSearchMethod.Properties.Items.Count == 3)
            {
                lstSearchMethod.Properties.Items.Add("Fuzzy");
            }
        }

        private void txtServer_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void lstDbName_EditValueChanged(object sender, EventArgs e)
        {
            // Connect is possible only with a non-empty trimmed database name; both handlers apply
            // the rule because the name can be typed or picked.
            btnConnect.Enabled = 0 < DbName.Length;
            Disconnect();
        }

        private void lstDbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnConnect.Enabled = 0 < DbName.Length;
            Disconnect();
        }

        private void lstDbName_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 0 is the dropdown itself and is ignored. Index 1 reloads the type and its
            // database list. Index 2 keeps the chosen field Id only when that dialog returns OK.
            switch (e.Button.Index)
            {
                case 1:
                {
                    RefreshDatabases();
                    break;
                }

                case 2:
                {
                    var settings = new DataSourceSettings { DbNameByFieldId = m_DbNameByFieldId };
                    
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
        }

        /// <summary>
        /// Loads the selected table's fields and refills the lookup list. The mapping tree is
        /// rebuilt even when no table is selected, which leaves its dropdown empty.
        /// </summary>
        private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstLookupField.Properties.Items.Clear();

            if (lstTable.SelectedItem == null)
            {
                lstLookupField.SelectedItem = null;
            }
            else if (Table != null)
            {
                try
                {
                    m_DbQueryFields = m_DbMapFields = [];

                    if (Table != null)
                    {
                        m_DbQueryFields = m_Db.GetQueryFields(Table);
                        m_DbMapFields = m_Db.GetMapFields(Table);
                    }

                    // The filter button (index 1) is enabled only when query fields were returned.
                    lstTable.Properties.Buttons[1].Enabled = m_DbQueryFields != null;
                    RefreshFields(lstLookupField, m_DbQueryFields);
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
                }
            }

            try
            {
                UpdateFieldMapping();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Keeps the list's current text when it names one of the new fields, ignoring case, for
        /// example "custid" selects "CustId"; otherwise the text is cleared. This is how a saved
        /// lookup field survives a reconnect, since clearing the items does not clear the text.
        /// </summary>
        private static void RefreshFields(DevExpress.XtraEditors.ComboBoxEdit list, DbField[] fields)
        {
            list.Properties.Items.AddRange(fields);

            foreach (DbField field in list.Properties.Items.Cast<DbField>().Where(field => string.Compare(field.Name, list.Text, StringComparison.CurrentCultureIgnoreCase) == 0))
            {
                list.SelectedItem = field;
                return;
            }

            list.Text = string.Empty;
        }

        private void lstTable_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 1:
                {
                    using (var dialog = new FilterTableSetupDialog(m_AppSettings, m_FilterTable, m_ServerInfo, m_SetupStart, m_Fields, m_DbQueryFields))
                    {
                        // The dialog result is not checked; whatever the dialog leaves in
                        // m_FilterTable is what Save stores.
                        dialog.ShowDialog();
                    }
                
                    break;
                }
            }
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

        /// <summary>
        /// A press on any button of the box unmasks the text, and the MouseUp handler below masks
        /// it again with '#'.
        /// </summary>
        private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '\0';
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '#';
        }

        /// <summary>
        /// Works only while the show button is hidden, meaning the loaded password has not been
        /// replaced. An edit of a stored password that leaves other than one character empties the
        /// box: from "abc", Backspace gives "ab", which becomes "". Selecting all and typing "x"
        /// keeps "x". Any real change then shows the button and clears m_Password, so the setter on
        /// the next line re-enters this handler and it does nothing.
        /// </summary>
        private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!txtPassword.Properties.Buttons[1].Visible)
            {
                if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
                {
                    e.NewValue = string.Empty;
                }

                if (m_Password != (string)e.NewValue)
                {
                    txtPassword.Properties.Buttons[1].Visible = true;
                    txtPassword.Text = (string)e.NewValue;
                    m_Password = "";
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is None until validation and saving succeed, so the dialog stays open
            // after an error message.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            CheckConnectionSettings();

            // Switches to the Database tab and focuses the table list before throwing, so the
            // message refers to a visible control.
            if (Table == null || string.IsNullOrEmpty(Table.Name))
            {
                tabSettings.SelectedTabPage = tabDatabase;
                lstTable.Focus();
                throw new Exception("Please select a table.");
            }
        }

        /// <summary>
        /// Does not throw; it only writes the trimmed values back. If trimming changes one, its
        /// change handler runs Disconnect, which also disables OK.
        /// </summary>
        private void CheckConnectionSettings()
        {
            lstDbName.Text = DbName;
            txtUserName.Text = UserName;
            txtPassword.Text = Password;
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled when the clipboard holds either a whole rule or connection settings
            // alone.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExtractRuleLookupDatabase>() != null || ClipBoard.FromClipboard<DatabaseConnectionSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save fills a deep copy, so copying never changes m_Settings; failures in Save or the
            // clipboard both give the same message.
            var value = m_Settings.DeepCopy() as ExtractRuleLookupDatabase;

            try
            {
                Save(value);
                ClipBoard.ToClipboard(value);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuCopyDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            var value = m_Settings.DeepCopy() as ExtractRuleLookupDatabase;

            try
            {
                Save(value);
                ClipBoard.ToClipboard(new DatabaseConnectionSettings(value.Db));
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A whole rule is preferred; connection settings alone are used only when no rule is
            // on the clipboard.
            ExtractRuleLookupDatabase value = ClipBoard.FromClipboard<ExtractRuleLookupDatabase>();

            if (value != null)
            {
                Display(value);
                return;
            }

            DatabaseConnectionSettings db = ClipBoard.FromClipboard<DatabaseConnectionSettings>();
            
            if (db != null)
            {
                Display(db);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-270");
        }

        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            // The log warning appears only on a mouse click that leaves the box checked, not on
            // keyboard toggles.
            if (chkLog.Checked)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, EvlaNia.DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lstSearchMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is Fuzzy: the multiple-hits choice is disabled and the confidence panel
            // enabled.
            lstMatchType.Enabled = lstSearchMethod.SelectedIndex != 3;
            panelFuzzyConfidence.Enabled = lstSearchMethod.SelectedIndex == 3;
        }
    }
}
