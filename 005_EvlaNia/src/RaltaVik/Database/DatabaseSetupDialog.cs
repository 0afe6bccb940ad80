/*
 * Edits a DatabaseSettings object through the dialog's controls. The constructor fills the type
 * list and calls Display, which copies the settings into the controls. Any edit to a connection
 * field calls Disconnect, which disables the table group, the mapping grid and OK. Connect opens
 * the connection and loads the tables, then cascades through lstTable_SelectedIndexChanged and
 * RefreshFields into UpdateFieldMapping. OK runs CheckSettings and then Save into m_Settings. The
 * Settings menu copies a saved deep copy, or only its connection part, to the clipboard, and
 * pastes whichever of the two types it finds there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using System.Linq;
using System.Collections.Generic;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Odbc;
using RaltaVik.Database.SqlMetaServer;
using EvlaNia.MetaServer;
using TreeList = DevExpress.XtraTreeList.TreeList;
using TreeListColumn = DevExpress.XtraTreeList.Columns.TreeListColumn;

namespace RaltaVik.Database
{
	public partial class DatabaseSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		#region Init

		/// <summary>
		/// Holds the current connection, which is null until the first Connect. Disconnect closes
		/// it but leaves the reference in place.
		/// </summary>
		private IDbConnector m_Db;
		private readonly AppSettings m_AppSettings;
		public readonly DatabaseSettings m_Settings;
		/// <summary>
		/// No control shows this value. It comes from the settings, is changed only through
		/// DataSourceSetupDialog (the ellipsis button) and is written back by Save.
		/// </summary>
		private Guid m_DbNameByFieldId;
		private readonly ServerInfo m_ServerInfo;
		private readonly Field[] m_Fields;
		/// <summary>
		/// Display stores a deep copy here, so the caller's filter stays unchanged until Save
		/// assigns this copy back.
		/// </summary>
		private FilterTableSettings m_FilterTable;
		/// <summary>
		/// Starts as an empty array so that RefreshFields and UpdateFieldMapping can run before any
		/// table has been queried.
		/// </summary>
		private DbField[] m_DbQueryFields = new DbField[0];
		private DbField[] m_DbMapFields = new DbField[0];
		private DbTableName[] m_Tables = new DbTableName[0];
		/// <summary>
		/// The table name loaded from the settings. Connect uses it to reselect the same table
		/// after the table list is reloaded.
		/// </summary>
		private DbTableName m_Table;
		/// <summary>
		/// Maps field Id to database field Id as loaded from the settings. UpdateFieldMapping
		/// reapplies it each time the table changes. Save does not write this dictionary back; it
		/// writes the one rebuilt from the grid.
		/// </summary>
		private IDictionary<Guid, string> m_FieldMapping;

		private IDbType DbType
		{
			get { return ((IDbType) lstDbType.SelectedItem); }
		}

		private string ServerUrl
		{
			get { return txtServer.Text.Trim(); }
		}

		private string DbName
		{
			get { return lstDbName.Text.Trim(); }
		}

		private string UserName
		{
			get { return txtUserName.Text.Trim(); }
		}

		/// <summary>
		/// The password as loaded. txtPassword_EditValueChanging compares edits against it and
		/// clears it after the first real change.
		/// </summary>
		private string m_Password = string.Empty;

		private string Password
		{
			get { return txtPassword.Text.Trim(); }
		}

		private string Extra
		{
			get { return txtExtra.Text.Trim(); }
		}

		/// <summary>
		/// The spin edit is limited to 1..999, so the conversion cannot overflow.
		/// </summary>
		private int Timeout
		{
			get { return Convert.ToInt32(txtTimeout.Value); }
		}

		private DbTableName Table
		{
			get { return (DbTableName) lstTable.SelectedItem; }
		}

		/// <summary>
		/// The type is selected first because RefreshDatabases, the type's change handler, can
		/// blank the server, database, user, password and extra boxes; filling them afterwards
		/// keeps the loaded values. Each text assignment fires a change handler that disconnects,
		/// so Connect at the end runs only when the settings were saved as connected.
		/// </summary>
		private void Display(DatabaseSettings settings)
		{
			lstDbType.SelectTypeId(settings.DbTypeId);
			txtServer.Text = settings.ServerUrl;
			lstDbName.Text = settings.DbName;
			m_DbNameByFieldId = settings.DbNameByFieldId;
			txtUserName.Text = settings.UserName;
			// Set before the text so that the changing handler compares the new text against the
			// loaded password.
			m_Password = settings.Password;
			txtPassword.Text = settings.Password;
			txtExtra.Text = settings.Extra;
			txtTimeout.Value = settings.TimeoutSeconds;
			chkLog.Checked = settings.Log;
			m_Table = settings.Table;
			m_FilterTable = settings.FilterTable.DeepCopy();
			lstLookupField.Text = settings.LookupField;
			chkHideDecimals.Checked = settings.HideDecimals;
			// The list holds "0" to "9" in order, so the index equals the digit count: index 3
			// means three decimals.
			lstDigitsAfterDecimal.SelectedIndex = settings.DigitsAfterDecimal;
			chkFuzzy.Checked = settings.FuzzySearch;
			chkExactSearchFirst.Checked = settings.ExactSearchFirst;
			txtMinimumConfidence.Value = settings.MinFuzzy;
			chkNormalizeFuzzy.Checked = settings.NormalizeFuzzy;
			lstWords.SelectedIndex = settings.SelectWords;
			txtMinWords.Value = settings.MinWords;
			txtMaxWords.Value = settings.MaxWords;
			lstMultipleMatches.SelectedIndex = (int) settings.MultipleMatches;
			m_FieldMapping = settings.FieldMapping;
			if (settings.Connected) Connect();
		}

		/// <summary>
		/// Restores only the connection part. Table, lookup, fuzzy and mapping choices stay as they
		/// are, and no connection is attempted.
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
		/// Reads the controls directly rather than the cached fields.
		/// </summary>
		private void Save(DatabaseSettings settings)
		{
			settings.DbTypeId = ((IDbType) lstDbType.SelectedItem).ObjectTypeId;
			settings.ServerUrl = txtServer.Text.Trim();
			settings.DbName = lstDbName.Text.Trim();
			settings.DbNameByFieldId = m_DbNameByFieldId;
			// OK is enabled only by a successful Connect and disabled by every Disconnect, so this
			// records whether the dialog was connected when the settings were saved.
			settings.Connected = btnOK.Enabled;
			settings.UserName = txtUserName.Text.Trim();
			settings.Password = txtPassword.Text.Trim();
			settings.Extra = txtExtra.Text.Trim();
			settings.TimeoutSeconds = (int) txtTimeout.Value;
			settings.Log = chkLog.Checked;
			settings.Table = Table;
			settings.FilterTable = m_FilterTable;
			settings.LookupField = lstLookupField.Text;
			settings.HideDecimals = chkHideDecimals.Checked;
			settings.DigitsAfterDecimal = lstDigitsAfterDecimal.SelectedIndex;
			settings.FuzzySearch = chkFuzzy.Checked;
			settings.ExactSearchFirst = chkExactSearchFirst.Checked;
			settings.MinFuzzy = (int) txtMinimumConfidence.Value;
			settings.NormalizeFuzzy = chkNormalizeFuzzy.Checked;
			settings.SelectWords = lstWords.SelectedIndex;
			settings.MinWords = (int) txtMinWords.Value;
			settings.MaxWords = (int) txtMaxWords.Value;
			settings.MultipleMatches = (DatabaseSettings.Matches) lstMultipleMatches.SelectedIndex;
			settings.FieldMapping = FieldMapping;
		}

		/// <summary>
		/// Builds a fresh dictionary from the grid rows. Rows whose database cell is null or has an
		/// empty Id, such as the blank first entry, are left out. Add throws if two rows share a
		/// field Id.
		/// </summary>
		private IDictionary<Guid, string> FieldMapping
		{
			get
			{
				var fieldMapping = new Dictionary<Guid, string>();
				foreach (TreeListNode node in lstMapping.Nodes)
				{
					var @field = (Field) node.GetValue(colMetaServer);
					var dbField = (DbField) node.GetValue(colDatabase);
					if (dbField != null && !string.IsNullOrEmpty(dbField.Id))
						fieldMapping.Add(@field.Id, dbField.Id);
				}
				return fieldMapping;
			}
		}

		public DatabaseSetupDialog(AppSettings appSettings, DatabaseSettings settings, ServerInfo serverInfo,
															 DateTime setupStart, Field[] fields, bool allowMapping, bool allowFilter)
		{
			InitializeComponent();
			Opacity = 0;
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_Fields = fields;
			// The loaded database types come first and SqlMetaServerDb is appended last.
			lstDbType.Properties.Items.AddRange(DbConnection.LoadDbTypes());
			lstDbType.Properties.Items.Add(new SqlMetaServerDb());

			if (!allowMapping)
			{
				tabFieldMapping.PageEnabled = false;
				tabFieldMapping.PageVisible = false;
			}

			Display(m_Settings);
			// The password reveal button shows at once only if Ctrl and Shift are held while the
			// dialog is built. Otherwise txtPassword_EditValueChanging shows it after the password
			// changes.
			txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
		}

		#endregion

		private void DatabaseSetupDialog_Load(object sender, EventArgs e)
		{
			// Restores the window from the settings stored under the form's Name and allows
			// resizing in both directions.
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 500, true);
		}

		#region Connect

		private void Connect()
		{
			using (new WaitCursor(this))
			{
				var success = false;
				try
				{
					// Disconnecting first means a failure further on leaves the dependent controls
					// disabled.
					Disconnect();
					CheckConnectionSettings();
					// The server argument depends on the type. MetaServerDb ignores the typed
					// server and uses the server info Url. SqlMetaServerDb joins the typed server,
					// that Url and "Setup" with newlines; for example, "srv" and "meta" become
					// "srv\nmeta\nSetup". All other types get the typed server.
					m_Db = DbType.Connect(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel),
																DbType is MetaServerDb ? m_ServerInfo.Url :
																DbType is SqlMetaServerDb ? ServerUrl + "\n" + m_ServerInfo.Url + "\nSetup" :
																ServerUrl,
																new LicenseProxySettings(), DbName, UserName,
																Password, Extra, Timeout);
					Cursor.Current = Cursors.WaitCursor;
					success = true;
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this, ex.Message, Text);
				}
				if (success)
				{
					try
					{
						lstTable.Properties.Items.Clear();
						lstTable.Properties.Items.AddRange(m_Tables = m_Db.GetTables(false));
						ExportToDatabaseSetupDialog.SelectTable(lstTable, m_Table);
						// Called directly so that the field lists and the mapping are rebuilt even
						// if reselecting the table raised no selection event.
						lstTable_SelectedIndexChanged(null, null);
						AcceptButton = btnOK;
						foreach (var control in new Control[] {grpTableAndFields, lstMapping, btnOK})
							control.Enabled = true;
					}
					catch (Exception ex)
					{
						XtraMessageBox.Show(this, ex.Message, Text);
						AcceptButton = btnCancel;
						btnOK.Enabled = false;
					}
				}
				else
				{
					AcceptButton = btnCancel;
					btnOK.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Rebuilds one grid row per entry of m_Fields, in order, with the database cell cleared.
		/// When a table is selected, the cell's choices are a blank entry, the two lookup entries
		/// and then the map fields. Each saved pair is then matched to the row with the same field
		/// Id and to the first choice whose Id is equal ignoring case. A saved Id missing from the
		/// choices leaves the row blank. The mappings come from m_FieldMapping as loaded, not from
		/// the grid's current cells.
		/// </summary>
		private void UpdateFieldMapping()
		{
			try
			{
				lstMapping.Nodes.Clear();
				foreach (var field in m_Fields)
					lstMapping.AppendNode(new object[] {field, ""}, -1);
				lstDbField.Items.Clear();
				foreach (TreeListNode node in lstMapping.Nodes)
					node.SetValue(colDatabase, null);
				if (lstTable.SelectedItem != null)
				{
					lstDbField.Items.Add(new DbField(string.Empty));
					lstDbField.Items.Add(DbConnection.LookupFuzzyConfidence);
					lstDbField.Items.Add(DbConnection.LookupFuzzyLookupValue);
					foreach (DbField dbField in m_DbMapFields)
						lstDbField.Items.Add(dbField);
					foreach (var kvp in m_FieldMapping)
					{
						foreach (TreeListNode node in lstMapping.Nodes)
						{
							if (kvp.Key.Equals(((Field)node.GetValue(colMetaServer)).Id))
							{
								foreach (DbField field in lstDbField.Items.Cast<DbField>().Where(dbField =>
									String.Compare(kvp.Value, dbField.Id, StringComparison.CurrentCultureIgnoreCase) == 0))
								{
									node.SetValue(colDatabase, field);
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		/// <summary>
		/// Every connection-field edit handler calls this, so after any change to server, database,
		/// user, password or extra, the user must connect again before OK is enabled.
		/// </summary>
		private void Disconnect()
		{
			AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
			foreach (var control in new Control[] { grpTableAndFields, lstMapping, btnOK })
				control.Enabled = false;
			if (m_Db != null) m_Db.Disconnect();
		}

		private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshDatabases();
		}

		private void RefreshDatabases()
		{
			// Returns early when no type is selected yet, so the constructor can fill the list
			// without side effects.
			if (DbType == null) return;
			Disconnect();
			lstDbName.Properties.Items.Clear();
			var serverHasFocus = (lstDbType.SelectedItem is MetaServerDb || lstDbType.SelectedItem is OdbcDb);
			lstDbName.Properties.Buttons[2].Enabled = serverHasFocus;
			var visible = txtExtra.Visible;
			var hasExtra = !string.IsNullOrEmpty(DbType.ExtraLabel);
			// The old values survive only when the Extra box is already shown and the new type
			// also has an extra label. In every other case all five boxes are emptied.
			if (!visible || !hasExtra)
			{
				txtServer.Text = lstDbName.Text = txtUserName.Text = txtPassword.Text = txtExtra.Text = string.Empty;
			}

			// Trimming colons and adding one normalizes each label: "Server" and "Server:" both
			// become "Server:", and "Host::" becomes "Host:".
			lblServer.Text = DbType.ServerLabel.TrimEnd(new char[] { ':' }) + ':';
			lblDbName.Text = DbType.DatabaseLabel.TrimEnd(new char[] { ':' }) + ':';
			lblUserName.Text = DbType.UserNameLabel.TrimEnd(new char[] { ':' }) + ':';
			lblPassword.Text = DbType.PasswordLabel.TrimEnd(new char[] { ':' }) + ':';
			lblExtra.Text = DbType.ExtraLabel.TrimEnd(new char[] { ':' }) + ':';
			lblTable.Text = DbType.TableLabel.TrimEnd(new char[] { ':' }) + ':';

			Control[] controls;
			bool has;
			// Each label and its box are shown and enabled only when the type supplies a non-empty
			// label for them. The same rule is repeated for every pair below.
			foreach (Control i in controls = new Control[2] { lblServer, txtServer })
			{
				i.Visible = has = !string.IsNullOrEmpty(DbType.ServerLabel);
				i.Enabled = has;
			}

			foreach (Control i in controls = new Control[2] { lblDbName, lstDbName })
			{
				i.Visible = has = !string.IsNullOrEmpty(DbType.DatabaseLabel);
				i.Enabled = has;
			}

			var dbNameTipItem = new ToolTipItem
			{
				Text = DbType.DatabaseToolTip
			};
			tipDbName.SuperTip = new SuperToolTip
			{
				Items =
			{
				dbNameTipItem
			}
			};
			tipDbName.Visible = !string.IsNullOrEmpty(dbNameTipItem.Text);

			foreach (Control i in controls = new Control[2] { lblUserName, txtUserName })
			{
				i.Visible = has = !string.IsNullOrEmpty(DbType.UserNameLabel);
				i.Enabled = has;
			}

			foreach (Control i in controls = new Control[2] { lblPassword, txtPassword })
			{
				i.Visible = has = !string.IsNullOrEmpty(DbType.PasswordLabel);
				i.Enabled = has;
			}

			foreach (Control i in controls = new Control[2] { lblExtra, txtExtra })
			{
				i.Visible = has = !string.IsNullOrEmpty(DbType.ExtraLabel);
				i.Enabled = has;
			}

			// Database names are asked for using the server info Url, not the typed server.
			var names = DbType.GetDatabaseNames(m_ServerInfo.Url, true);
			// A null list means the type cannot enumerate databases. The name is then typed freely
			// and every button on the box is hidden; otherwise the box becomes pick-only with all
			// its buttons shown.
			if (names is null)
			{
				lstDbName.Properties.TextEditStyle = TextEditStyles.Standard;
				lstDbName.Properties.Items.Clear();
				foreach (EditorButton button in lstDbName.Properties.Buttons)
				{
					button.Visible = has = false;
					button.Enabled = has;
				}
			}
			else
			{
				lstDbName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
				lstDbName.Properties.Items.AddRange(names);
				foreach (EditorButton button in lstDbName.Properties.Buttons)
				{
					button.Visible = has = true;
					button.Enabled = has;
				}
			}

			// Enable/disable fuzzy search depending on whether the db is a MetaServerDb.
			var enabled = lstDbType.SelectedItem is MetaServerDb;
			foreach (var control in new Control[] { tipFuzzy, chkFuzzy, panelFuzzyConfidence })
				control.Enabled = enabled;
		}

		private void txtServer_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void lstDbName_EditValueChanged(object sender, EventArgs e)
		{
			// The name is trimmed, so an input of only spaces has length 0 and leaves Connect
			// disabled.
			btnConnect.Enabled = (0 < DbName.Length);
			Disconnect();
		}

		private void lstDbName_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnConnect.Enabled = (0 < DbName.Length);
			Disconnect();
		}

		private void lstDbName_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The button indexes follow the designer order: 0 is the drop-down, 1 is Refresh and 2
			// opens dynamic database switching.
			switch (e.Button.Index)
			{
				case 1:
					RefreshDatabases();
					break;
				case 2:
					// The sub-dialog edits a temporary object. The Id is copied back only when it
					// closes with OK, so Cancel leaves it unchanged.
					var settings = new DataSourceSettings {DbNameByFieldId = m_DbNameByFieldId};
					using (var dialog = new DataSourceSetupDialog(m_AppSettings, settings, m_Fields))
					{
						if (DialogResult.OK == dialog.ShowDialog())
							m_DbNameByFieldId = settings.DbNameByFieldId;
					}
					break;
			}
		}

		private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			lstLookupField.Properties.Items.Clear();
			if (lstTable.SelectedItem == null)
				lstLookupField.SelectedItem = null;
			else
			{
				try
				{
					// Both arrays are reset before querying. If GetQueryFields throws, both stay
					// empty; if only GetMapFields throws, the query fields are kept and the map
					// fields stay empty.
					m_DbQueryFields = m_DbMapFields = new DbField[0];
					if (Table != null)
					{
						m_DbQueryFields = m_Db.GetQueryFields(Table);
						m_DbMapFields = m_Db.GetMapFields(Table);
					}
					// The filter button is enabled whenever GetQueryFields returned a non-null
					// array.
					lstTable.Properties.Buttons[1].Enabled = (m_DbQueryFields != null);
					RefreshFields(lstLookupField, m_DbQueryFields);
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this, ex.Message, Text);
				}
			}
			// The mapping grid is rebuilt in every case, including when there is no table or the
			// query failed.
			try
			{
				UpdateFieldMapping();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		/// <summary>
		/// Appends the fields, so callers clear the list first. The current text is kept as a
		/// selection if a field has that name ignoring case: "custid" selects a field named
		/// "CustID". Otherwise the text is emptied.
		/// </summary>
		private static void RefreshFields(ComboBoxEdit list, DbField[] fields)
		{
			list.Properties.Items.AddRange(fields);
			foreach (
				DbField field in
					list.Properties.Items.Cast<DbField>()
						.Where(field => String.Compare(field.Name, list.Text, StringComparison.CurrentCultureIgnoreCase) == 0))
			{
				list.SelectedItem = field;
				return;
			}
			list.Text = string.Empty;
		}

		private void lstTable_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
		}

		#endregion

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

		private void chkLog_MouseUp(object sender, MouseEventArgs e)
		{
			// The warning is tied to a mouse release that leaves the box checked. A keyboard
			// toggle does not show it.
			if (chkLog.Checked) XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo,
				m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			Connect();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Set to None first so that a failed check keeps the modal dialog open. Setting OK on
			// success closes it.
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

		private void CheckSettings()
		{
			CheckConnectionSettings();
			if (Table == null || string.IsNullOrEmpty(Table.Name))
			{
				tabSettings.SelectedTabPage = tabDatabase;
				lstTable.Focus();
				throw new Exception("Please select a table.");
			}
			// When lstWords is at any index other than 1, a maximum below the minimum is raised to
			// the minimum: min 3 and max 2 become max 3.
			if (lstWords.SelectedIndex != 1 && txtMaxWords.Value < txtMinWords.Value)
				txtMaxWords.Value = txtMinWords.Value;
		}

		/// <summary>
		/// Writes the trimmed values back into the boxes. If trimming changes any of them, the
		/// change handler disconnects; during OK this disables OK, so Save then records Connected
		/// as false.
		/// </summary>
		private void CheckConnectionSettings()
		{
			lstDbName.Text = DbName;
			txtUserName.Text = UserName;
			txtPassword.Text = Password;
		}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is enabled when the clipboard holds either full settings or connection-only
			// settings.
			mnuPaste.Enabled = (null != ClipBoard.FromClipboard<DatabaseSettings>() ||
			                    null != ClipBoard.FromClipboard<DatabaseConnectionSettings>());
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Saving into a deep copy leaves m_Settings unchanged. A failure in either Save or the
			// clipboard call shows the same message.
			var settings = m_Settings.DeepCopy();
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

		private void mnuCopyDb_ItemClick(object sender, ItemClickEventArgs e)
		{
			var settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);
				ClipBoard.ToClipboard(new DatabaseConnectionSettings(settings));
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Full settings take precedence; connection-only settings are tried only when no full
			// settings are on the clipboard.
			DatabaseSettings settings = ClipBoard.FromClipboard<DatabaseSettings>();
			if (settings != null)
				Display(settings);
			else
			{
				DatabaseConnectionSettings connectionSettings = ClipBoard.FromClipboard<DatabaseConnectionSettings>();
				if (connectionSettings != null)
					Display(connectionSettings);
			}
		}

		private void txtPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			// A zero character removes the masking while the reveal button is pressed. The
			// mouse-up handler below restores '#'.
			txtPassword.Properties.PasswordChar = '\0';
		}

		private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
		{
			txtPassword.Properties.PasswordChar = '#';
		}

		/// <summary>
		/// While the reveal button is hidden, the loaded password cannot be edited in place. If the
		/// old text is the loaded password and the new text is not exactly one character, the text
		/// is emptied: deleting one character from a six-character password gives empty, while
		/// typing one character over the selection keeps it. The first real change shows the button
		/// and clears m_Password, so the rule stops. The nested Text assignment re-enters this
		/// handler with the button already visible, so it passes through.
		/// </summary>
		private void txtPassword_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (!txtPassword.Properties.Buttons[1].Visible)
			{
				if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && 1 != ((string)e.NewValue).Length)
					e.NewValue = string.Empty;
				if (m_Password != (string)e.NewValue)
				{
					txtPassword.Properties.Buttons[1].Visible = true;
					txtPassword.Text = (string)e.NewValue;
					m_Password = "";
				}
			}
		}

		private void chkFuzzy_CheckedChanged(object sender, EventArgs e)
		{
			panelFuzzyConfidence.Enabled = chkFuzzy.Checked;
		}

		private void lstWords_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is "All", so the minimum and maximum word counts can be edited only for
			// "Between".
			panelWords.Enabled = lstWords.SelectedIndex != 0;
		}

	}
}
