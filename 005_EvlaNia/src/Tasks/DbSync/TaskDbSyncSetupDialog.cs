/*
 * Edits a TaskDbSyncSettings object in a modal dialog. It covers the source connection, which is
 * either a standard connector (server, database name, credentials, timeout) or an Azure Document
 * Intelligence resource and model. It also covers the source table, the fields to include and the
 * target database name. The constructor fills the type, resource and target lists, then calls
 * Display, which copies the settings into the controls and reconnects if they were saved as
 * connected. Connect or AzureDbConnect loads tables and the field tree; for non-Azure types, any
 * edit to a connection field calls Disconnect, which disables OK until the user reconnects.
 * btnOK_Click validates with CheckSettings and writes back with Save, and the clipboard menu
 * reuses Save and Display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.Azure;
using RaltaVik.Database.DocuWare;
using RaltaVik.Database.Json;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Odbc;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Actions;
using EvlaNia.MetaServer;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.AzureForm.Classifier;
using EvlaNia.AzureLib;
using AzureResource = EvlaNia.MetaServer.AzureResource;

namespace EvlaNia.Tasks.DbSync
{
   public partial class TaskDbSyncSetupDialog : XtraForm
   {
      private readonly AppSettings m_AppSettings;
      /// <summary>
      /// Filled by Save only when OK passes validation, so the caller can read the result after the
      /// dialog closes.
      /// </summary>
      public readonly TaskDbSyncSettings m_Settings;
      /// <summary>
      /// Setting for dynamic database switching; it is round-tripped through Display/Save and
      /// edited only through the dialog opened from lstDbName's third button.
      /// </summary>
      Guid m_DbNameByFieldId;
      private readonly ServerInfo m_ServerInfo;
      /// <summary>
      /// Always empty here; it is passed to the database-switching dialog as its field list.
      /// </summary>
      private readonly Field[] m_Fields;
      /// <summary>
      /// Live non-Azure connection; set by Connect and closed by Disconnect. Azure connectors are
      /// opened and closed within a single method and never stored here.
      /// </summary>
      private IDbConnector m_Db;
      private DbField[] m_DbMapFields = new DbField[0];
      private DbTableName[] m_Tables = new DbTableName[0];
      /// <summary>
      /// Each of these accessors trims the control text, so stray blanks typed around a value never
      /// reach Connect or the validation checks.
      /// </summary>
      private IDbType DbType { get { return (IDbType)lstDbType.SelectedItem; } }
      private string ServerUrl { get { return txtServer.Text.Trim(); } }
      private string DbName { get { return lstDbName.Text.Trim(); } }
      private string UserName { get { return txtUserName.Text.Trim(); } }
      private string Password { get { return txtPassword.Text.Trim(); } }
      private string Extra { get { return txtExtra.Text.Trim(); } }
      private int Timeout { get { return Convert.ToInt32(txtTimeout.Value); } }
      private DbTableName Table { get { return (DbTableName)lstTable.SelectedItem; } }
      /// <summary>
      /// Password loaded from the settings. It stays set until the user changes the masked
      /// password, and txtPassword_EditValueChanging compares against it.
      /// </summary>
      private string m_Password = string.Empty;
      /// <summary>
      /// Table from the settings; Connect reselects it in lstTable after the table list has been
      /// loaded.
      /// </summary>
      DbTableName m_Table;
      /// <summary>
      /// Fields saved as selected. When m_SelectionV2 is true they are node Ids (Tag); otherwise
      /// they are display names (column 0).
      /// </summary>
      string[] m_FieldSelection;
      bool m_SelectionV2;

      public TaskDbSyncSetupDialog(AppSettings appSettings, TaskDbSyncSettings settings, string actionNumber, ServerInfo serverInfo)
      {
         InitializeComponent();
         Opacity = 0;
         // The title is built from the caller's action number and the task label, e.g. "3 Sync -
         // Setup".
         Text = actionNumber + " " + settings.Label + " - Setup";
         m_AppSettings = appSettings;
         m_Settings = settings;
         m_ServerInfo = serverInfo;
         m_Fields = new Field[0];

         // Three built-in types are added before the externally loaded ones, and the combined list
         // is sorted by StringId so the drop-down order does not depend on load order.
         var dbTypes = new List<IDbType> { new AzureDb(), new DocuWareDb(), new JsonDb() };
         dbTypes.AddRange(DbConnection.LoadDbTypes());
         lstDbType.Properties.Items.AddRange(dbTypes.OrderBy(dbType => dbType.StringId).ToArray());

         ExtractAzureFormSetupDialog.ListResources(m_ServerInfo.Url, lstResource, AzureResourceSettings.AzureResourceType.DocumentIntelligence);

         var provider = new MetaServerDb();
         var databases = provider.GetDatabaseNames(m_ServerInfo.Url, true);
         lstTargetDatabase.Properties.Items.AddRange(databases);
         // Display must run after all lists are filled, because it selects items in lstDbType,
         // lstResource and lstTargetDatabase.
         Display(m_Settings);
         // The show-password button appears only if Ctrl and Shift are both held while the dialog
         // is being constructed; its visibility also controls the password-editing rule in
         // txtPassword_EditValueChanging.
         txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
      }

      private void TaskDbSyncSetupDialog_Load(object sender, EventArgs e)
      {
         // Places the Azure group exactly where the standard group sits, because RefreshDatabases
         // shows only one of the two at a time.
         grpAzure.Location = grpStandard.Location;
         grpAzure.Location = grpStandard.Location;
         // Restores the stored window size for this form name and allows resizing in both
         // directions.
         this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 500, true);
      }

      private void Display(TaskDbSyncSettings settings)
      {
         // The order matters: the connection is shown first, then table, digits, target and field
         // selection are stored, and only then can Connect reselect the table and fields from
         // them.
         txtDescription.Text = settings.Description.Trim();
         Display(settings.Db);
         m_Table = settings.Table;
         lstDigitsAfterDecimal.SelectedIndex = settings.DigitsAfterDecimal;
         lstTargetDatabase.Text = settings.TargetDatabaseName;
         m_FieldSelection = settings.Fields;
         m_SelectionV2 = settings.SelectionV2;
         // Reconnects only when the settings were saved while connected (Save stores
         // btnOK.Enabled), so reopening a saved task restores its table list without a click.
         if (settings.Connected)
            Connect();
      }

      private void Display(DatabaseConnectionSettings settings)
      {
         // Selecting the type fires lstDbType_SelectedIndexChanged, which runs RefreshDatabases
         // and clears the connection fields before they are filled below.
         lstDbType.SelectTypeId(settings.DbTypeId);
         if (lstDbType.SelectedItem is AzureDb)
         {
            // For Azure, ServerUrl holds the resource Guid as text and Extra holds the model name,
            // mirroring Save. A non-Guid string throws here.
            Guid resourceId = new Guid(settings.ServerUrl);
            lstResource.SelectTypeId(resourceId);
            try
            {
               AzureResourceSettings resource = AzureResourceSettings.ResourceSettings(resourceId);
               // A failure to list models is ignored, so the dialog still opens; SelectModel is
               // then applied to whatever the list contains.
               ListModels(resource, settings.Extra);
            }
            catch
            {
            }
            ExtractAzureFormSetupDialog.SelectModel(lstModel, settings.Extra);
            return;
         }

         txtServer.Text = settings.ServerUrl;
         lstDbName.Text = settings.DbName;
         m_DbNameByFieldId = settings.DbNameByFieldId;
         txtUserName.Text = settings.UserName;
         // m_Password is set before txtPassword.Text so that the changing handler sees the new
         // text equal to the stored password and does not treat it as a user edit.
         m_Password = settings.Password;
         txtPassword.Text = settings.Password;
         txtExtra.Text = settings.Extra;
         txtTimeout.Value = settings.TimeoutSeconds;
         chkLog.Checked = settings.Log;
      }

      private void Save(TaskDbSyncSettings settings)
      {
         settings.Description = txtDescription.Text.Trim();
         // The Azure branch keeps only resource and model and leaves the other Db fields as they
         // were.
         settings.Db.DbTypeId = ((IDbType)lstDbType.SelectedItem).ObjectTypeId;
         if (lstDbType.SelectedItem is AzureDb)
         {
            AzureFormConnectSettings azureSettings = new AzureFormConnectSettings();
            Save(azureSettings);
            settings.Db.ServerUrl = azureSettings.AzureResource.ToString();
            settings.Db.Extra = azureSettings.ReadModel;
         }
         else
         {
            settings.Db.ServerUrl = txtServer.Text.Trim();
            settings.Db.DbName = lstDbName.Text.Trim();
            settings.Db.DbNameByFieldId = m_DbNameByFieldId;
            settings.Db.UserName = txtUserName.Text.Trim();
            settings.Db.Password = txtPassword.Text.Trim();
            settings.Db.Extra = txtExtra.Text.Trim();
            settings.Db.TimeoutSeconds = (int)txtTimeout.Value;
            settings.Db.Log = chkLog.Checked;
         }

         // Connected records whether OK was enabled, which for non-Azure types means a live
         // connection; Display uses it to reconnect.
         settings.Connected = btnOK.Enabled;
         settings.Table = Table;
         settings.DigitsAfterDecimal = lstDigitsAfterDecimal.SelectedIndex;
         settings.TargetDatabaseName = lstTargetDatabase.Text.Trim();
         settings.Fields = FieldSelection;
         // Always true, because FieldSelection returns node Tags (Ids), not display names.
         settings.SelectionV2 = true;
      }

      private void Save(AzureFormConnectSettings serverSettings)
      {
         // Guid.Empty is stored when no resource is selected.
         serverSettings.AzureResource = (lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty;
         serverSettings.ReadModel = ModelName(); 
      }

      /// <summary>
      /// Uses the selected model's Azure name when the item is an AzureFormModel; otherwise it
      /// converts the typed or plain-text entry with ToAzureName.
      /// </summary>
      private string ModelName()
      {
         if (lstModel.SelectedItem != null)
         {
            var azureModel = lstModel.SelectedItem as AzureFormModel;
            if (azureModel != null)
               return azureModel.AzureName;
         }

         return ClassifierModelsList.ToAzureName(lstModel.Text);
      }

      private void Connect()
      {
         if (lstDbType.SelectedItem is AzureDb)
         {
            AzureDbConnect();
            return;
         }

         bool connected = false;
         using (new WaitCursor(this))
         {
            try
            {
               // Drops any earlier connection and disables OK before the new attempt, so a failure
               // leaves the dialog disconnected.
               Disconnect();
               CheckConnectionSettings();
               // The log directory depends on chkLog. The types named in the condition connect to
               // m_ServerInfo.Url rather than the typed server.
               m_Db = DbType.Connect(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), DbType is AzureDb || DbType is JsonDb || DbType is MetaServerDb ? m_ServerInfo.Url : ServerUrl, new LicenseProxySettings(), DbName, UserName, Password, Extra, Timeout);
               Cursor.Current = Cursors.WaitCursor;
               // Only reached if Connect did not throw; the flag decides below whether tables are
               // loaded or OK stays disabled.
               connected = true;
            }
            catch (Exception e)
            {
               XtraMessageBox.Show(this, e.Message, Text);
            }

            if (connected)
            {
               lstTable.Properties.Items.Clear();

               m_Tables = m_Db.GetTables(false);
               lstTable.Properties.Items.AddRange(m_Tables);

               // Reselects the table from the settings, then calls the selection handler directly
               // so the field tree is built even if the selection event did not fire.
               ExportToDatabaseSetupDialog.SelectTable(lstTable, m_Table);
               lstTable_SelectedIndexChanged(null, null);
               AcceptButton = btnOK;
               // Enables table selection, the field tree and OK together, undoing the matching
               // step in Disconnect.
               foreach (Control control in new Control[] { grpTableAndFields, lstFields, btnOK })
                  control.Enabled = true;
            }
            else
            {
               // On failure Enter maps to Cancel, because OK is disabled.
               AcceptButton = btnCancel;
               btnOK.Enabled = false;
            }
         }
      }

      /// <summary>
      /// Rebuilds the field tree from the selected Azure model. A connector is opened only for this
      /// call and closed in finally, and any error is shown rather than thrown.
      /// </summary>
      private void AzureDbConnect()
      {
         lstFields.Enabled = true;
         lstFields.Nodes.Clear();

         IDbConnector azureConnector = null;
         try
         {
            AzureFormConnectSettings azureSettings = new AzureFormConnectSettings();
            Save(azureSettings);
            AzureResourceSettings resource = AzureResourceSettings.ResourceSettings(azureSettings.AzureResource);

            IDbType azureDb = new AzureDb();
            azureConnector = azureDb.Connect(Log.DirectoryName(false, m_AppSettings.ModuleLabel), resource.ServerEndpoint,
               resource.Proxy, resource.ApiVersion, string.Empty, resource.ServerKey, azureSettings.ReadModel, Timeout);
            using (new WaitCursor(this))
            {
               m_DbMapFields = azureConnector.GetMapFields(null);
               TreeListNode tableNode = null;
               // Fields with no TableId become top-level nodes and the current parent, and later
               // fields with a TableId attach to the most recent one. For example, Invoice,
               // Total(table), Date(table), Vendor gives Invoice with children Total and Date,
               // plus a top-level Vendor.
               foreach (DbField field in m_DbMapFields)
               {
                  if (string.IsNullOrEmpty(field.TableId))
                  {
                     tableNode = lstFields.AppendNode(new object[] {field.Name}, -1, field.Id);
                  }
                  else
                  {
                     lstFields.AppendNode(new object[] {field.Name}, tableNode, field.Id);
                  }

                  tableNode?.Expand(false);
               }
            }
         }
         catch (Exception e)
         {
            XtraMessageBox.Show(this, e.Message, Text);
         }
         finally
         {
            azureConnector?.Disconnect();
         }

         // Runs even after a failure, so the saved selection is applied to whatever nodes were
         // added.
         UpdateFieldSelection();
      }

      /// <summary>
      /// Checks the tree nodes that match the saved selection, searching two levels only, and lists
      /// by message any saved entries that no longer match a node. Errors are shown, not thrown.
      /// </summary>
      private void UpdateFieldSelection()
      {
         try
         {
            var undefinedSelection = new List<string>(m_FieldSelection);
            foreach (TreeListNode node in lstFields.Nodes)
            {
               // V2 selections match node Ids in Tag; older ones match only top-level display
               // names in column 0.
               if (m_SelectionV2)
               {
                  if (m_FieldSelection.Contains(node.Tag))
                  {
                     node.Checked = true;
                     undefinedSelection.Remove((string)node.Tag);
                  }

                  foreach (TreeListNode childNode in node.Nodes)
                  {
                     if (m_FieldSelection.Contains(childNode.Tag))
                     {
                        childNode.Checked = true;
                        undefinedSelection.Remove((string)childNode.Tag);
                     }
                  }
               }
               else
               {
                  if (m_FieldSelection.Contains(node[0]))
                  {
                     node.Checked = true;
                     undefinedSelection.Remove((string)node[0]);
                  }
               }
            }

            // E.g. if the saved entries are A, B, C and only A and C exist, the message lists B.
            if (0 < undefinedSelection.Count)
               XtraMessageBox.Show(this, "The following field(s) could not be selected:\r\n\r\n    " + String.Join("\r\n    ", undefinedSelection), Text);
         }
         catch (Exception ex)
         {
            XtraMessageBox.Show(this, ex.Message, Text);
         }
      }

      private void Disconnect()
      {
         // Azure keeps no open connection, so nothing is disabled for it.
         if (lstDbType.SelectedItem is AzureDb)
            return;
         // Enter triggers Connect if that button is enabled, otherwise Cancel.
         AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
         foreach (Control control in new Control[] { grpTableAndFields, lstFields, btnOK })
            control.Enabled = false;
         m_Db?.Disconnect();
      }

      private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
      {
         RefreshDatabases();
      }

      /// <summary>
      /// Resets the connection area for the newly selected type: it disconnects, swaps the Azure
      /// and standard groups, clears credentials and relabels or hides each row from the type's
      /// labels.
      /// </summary>
      private void RefreshDatabases()
      {
         if (DbType == null)
            return;

         Disconnect();
         grpStandard.Enabled = grpNotAzure.Enabled = grpStandard.Visible = !(lstDbType.SelectedItem is AzureDb);
         // For Azure, OK is enabled at once, since no connect step is required.
         grpAzure.Enabled = btnOK.Enabled = grpAzure.Visible = lstDbType.SelectedItem is AzureDb;
         AcceptButton = btnOK;
         lstDbName.Properties.Items.Clear();
         bool sqlOking = lstDbType.SelectedItem is MetaServerDb || lstDbType.SelectedItem is OdbcDb;
         lstDbName.Properties.Buttons[2].Enabled = sqlOking;
         txtServer.Text = string.Empty;
         txtUserName.Text = string.Empty;
         txtPassword.Text = string.Empty;
         txtExtra.Text = string.Empty;
         // Normalises every label to end in one colon, e.g. "Server", "Server:" and "Server::" all
         // become "Server:".
         lblServer.Text = DbType.ServerLabel.TrimEnd(':') + ":";
         lblDbName.Text = DbType.DatabaseLabel.TrimEnd(':') + ":";
         lblUserName.Text = DbType.UserNameLabel.TrimEnd(':') + ":";
         lblPassword.Text = DbType.PasswordLabel.TrimEnd(':') + ":";
         lblExtra.Text = DbType.ExtraLabel.TrimEnd(':') + ":";
         lblTable.Text = DbType.TableLabel.TrimEnd(':') + ":";
         foreach (var control in new Control[] { lblServer, txtServer })
         {
            // An empty label from the type hides and disables both the label and its editor.
            control.Visible = control.Enabled = !string.IsNullOrEmpty(DbType.ServerLabel);
         }
         foreach (var control in new Control[] { lblDbName, lstDbName })
         {
            control.Visible = control.Enabled = !string.IsNullOrEmpty(DbType.DatabaseLabel);
         }
         var toolTipItem = new ToolTipItem
         {
            Text = DbType.DatabaseToolTip
         };
         tipDbName.SuperTip = new SuperToolTip();
         tipDbName.SuperTip.Items.Add(toolTipItem);
         // The info icon next to the database name is shown only if the type supplies tooltip
         // text.
         tipDbName.Visible = !string.IsNullOrEmpty(toolTipItem.Text);
         foreach (var control in new Control[] { lblUserName, txtUserName })
         {
            control.Visible = control.Enabled = !string.IsNullOrEmpty(DbType.UserNameLabel);
         }
         foreach (var control in new Control[] { lblPassword, txtPassword })
         {
            control.Visible = control.Enabled = !string.IsNullOrEmpty(DbType.PasswordLabel);
         }
         foreach (var control in new Control[] { lblExtra, txtExtra })
         {
            control.Visible = control.Enabled = !string.IsNullOrEmpty(DbType.ExtraLabel);
         }
         lstDbName.Text = string.Empty;
         var names = DbType.GetDatabaseNames(m_ServerInfo.Url, true);
         // A null list means the type cannot enumerate databases, so the name becomes free text
         // and the drop-down, refresh and switching buttons are hidden.
         if (names == null)
         {
            lstDbName.Properties.TextEditStyle = TextEditStyles.Standard;
            lstDbName.Properties.Items.Clear();
            foreach (EditorButton editorButton in lstDbName.Properties.Buttons)
            {
               editorButton.Visible = editorButton.Enabled = false;
            }
         }
         else
         {
            lstDbName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstDbName.Properties.Items.AddRange(names);
            foreach (EditorButton editorButton in lstDbName.Properties.Buttons)
            {
               editorButton.Visible = editorButton.Enabled = true;
            }
         }
      }

      private void txtServer_EditValueChanged(object sender, EventArgs e)
      {
         // Connect is allowed when the database row is hidden or holds a non-blank name; any
         // change also drops the current connection.
         btnConnect.Enabled = !lstDbName.Visible || 0 < DbName.Length;
         Disconnect();
      }

      private void lstDbName_EditValueChanged(object sender, EventArgs e)
      {
         btnConnect.Enabled = !lstDbName.Visible || 0 < DbName.Length;
         Disconnect();
      }

      private void lstDbName_SelectedIndexChanged(object sender, EventArgs e)
      {
         btnConnect.Enabled = !lstDbName.Visible || 0 < DbName.Length;
         Disconnect();
      }

      private void lstDbName_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
      {
         // Button 0 is the drop-down, 1 is Refresh and 2 opens dynamic database switching setup.
         int i = e.Button.Index;
         switch (i)
         {
            case 1:
            {
               // RefreshDatabases clears these fields, so they are saved first and restored after
               // the list reloads.
               string server = txtServer.Text, userName = txtUserName.Text, password = txtPassword.Text, extra = txtExtra.Text, storedPassword = m_Password;
               bool revealVisible = txtPassword.Properties.Buttons[1].Visible;
               RefreshDatabases();
               txtServer.Text = server;
               txtUserName.Text = userName;
               // The stored password and reveal-button state are restored before the text, so the
               // changing handler treats the restored text as unchanged.
               m_Password = storedPassword;
               txtPassword.Properties.Buttons[1].Visible = revealVisible;
               txtPassword.Text = password;
               txtExtra.Text = extra;
               break;
            }
            case 2:
            {
               var settings = new DataSourceSettings();
               settings.DbNameByFieldId = m_DbNameByFieldId;
               using (var dlg = new DataSourceSetupDialog(m_AppSettings, settings, m_Fields))
               {
                  // The edited value is taken back only if the dialog closes with OK.
                  if (DialogResult.OK == dlg.ShowDialog())
                     m_DbNameByFieldId = settings.DbNameByFieldId;
               }
               break;
            }
         }
      }

      /// <summary>
      /// Rebuilds the field tree for the selected table on the open connection, using the same
      /// parent/child rule as AzureDbConnect, then reapplies the saved selection.
      /// </summary>
      private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
      {
         lstFields.Nodes.Clear();

         if (lstTable.SelectedItem != null)
         {
            try
            {
               m_DbMapFields = m_Db.GetMapFields(Table);
               TreeListNode tableNode = null;
               foreach (DbField field in m_DbMapFields)
               {
                  if (string.IsNullOrEmpty(field.TableId))
                  {
                     tableNode = lstFields.AppendNode(new object[] { field.Name }, -1, field.Id);
                  }
                  else
                  {
                     lstFields.AppendNode(new object[] { field.Name }, tableNode, field.Id);
                  }
                  tableNode?.Expand(false);
               }
            }
            catch (Exception ex)
            {
               XtraMessageBox.Show(this, ex.Message, Text);
            }
         }

         UpdateFieldSelection();
      }

      private void lstTable_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
      {
      }

      /// <summary>
      /// Any credential or extra-parameter edit drops the connection, so OK stays disabled until
      /// the user connects again.
      /// </summary>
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
         // MouseUp runs after the click has toggled the box, so the warning appears only when
         // logging has just been turned on.
         if (chkLog.Checked)
            XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      private void btnConnect_Click(object sender, EventArgs e)
      {
         Connect();
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         // Keeps the dialog open unless validation and saving both succeed.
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
      /// Checks run in order, and the first failure switches to the relevant tab, focuses the
      /// control and throws the message that btnOK_Click shows.
      /// </summary>
      private void CheckSettings()
      {
         CheckConnectionSettings();

         if (!(lstDbType.SelectedItem is AzureDb))
         {
            if (Table == null || string.IsNullOrEmpty(Table.Name))
            {
               tabSettings.SelectedTabPage = tabDatabase;
               lstTable.Focus();
               throw new Exception("Please select a table.");
            }
         }


         if (string.IsNullOrEmpty(lstTargetDatabase.Text))
         {
            tabSettings.SelectedTabPage = tabTarget;
            lstTargetDatabase.Focus();
            throw new Exception("Please enter or select the target database name.");
         }

         string toTest = lstTargetDatabase.Text;
         // Rejects any character from Path.GetInvalidFileNameChars; e.g. "a/b" reports "/ may not
         // be used in the name."
         int invalidNameCharIndex = toTest.IndexOfAny(Path.GetInvalidFileNameChars());
         if (-1 != invalidNameCharIndex)
         {
            tabSettings.SelectedTabPage = tabTarget;
            lstTargetDatabase.Focus();
            throw new Exception(string.Format("{0} may not be used in the name.", toTest[invalidNameCharIndex]));
         }

         if (FieldSelection.Length == 0)
         {
            tabSettings.SelectedTabPage = tabTarget;
            lstFields.Focus();
            throw new Exception("Please select the fields you want to include in the target database.");
         }
      }

      /// <summary>
      /// Writes the trimmed values back into the controls, so what is shown matches what Connect
      /// uses.
      /// </summary>
      private void CheckConnectionSettings()
      {
         lstDbName.Text = DbName;
         txtUserName.Text = UserName;
         txtPassword.Text = Password;
      }

      /// <summary>
      /// Collects the Tags of checked top-level nodes that have no children and of checked child
      /// nodes. With X at top level and Orders holding A and B, checking X and B yields X's and B's
      /// Ids.
      /// </summary>
      private string[] FieldSelection
      {
         get
         {
            List<string> mapFields = new List<string>();
            foreach (TreeListNode node in lstFields.Nodes)
            {
               if (node.Checked && node.Nodes.Count==0)
               {
                  mapFields.Add((string)node.Tag);
               }
               foreach (TreeListNode childNode in node.Nodes)
               {
                  if (childNode.Checked)
                  {
                     mapFields.Add((string)childNode.Tag);
                  }
               }
            }

            return mapFields.ToArray();
         }
      }

      private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
      {
         // Paste is offered only when the clipboard holds TaskDbSyncSettings.
         mnuPaste.Enabled = null != ClipBoard.FromClipboard<TaskDbSyncSettings>();
      }

      private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
      {
         // Saves into a deep copy so that copying never changes m_Settings before OK.
         TaskDbSyncSettings settings = m_Settings.DeepCopy();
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
         TaskDbSyncSettings settings = m_Settings.DeepCopy();
         try
         {
            Save(settings);
            // Only the connection part of the settings is placed on the clipboard.
            ClipBoard.ToClipboard(settings.Db);
         }
         catch
         {
            XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
         }
      }

      private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
      {
         TaskDbSyncSettings settings = ClipBoard.FromClipboard<TaskDbSyncSettings>();
         // Pasted settings go through Display, so they reconnect if they were copied while
         // connected.
         if (settings != null)
            Display(settings);
      }

      private void btnHelp_Click(object sender, EventArgs e)
      {
         System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/tasks/250-140");
      }

      private void txtPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
      {
         // Shows the password only while the reveal button is held; MouseUp masks it again.
         txtPassword.Properties.PasswordChar = '\0';
      }

      private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
      {
         txtPassword.Properties.PasswordChar = '#';
      }

      private void txtPassword_EditValueChanging(object sender, ChangingEventArgs e)
      {
         // Applies only while the reveal button is hidden, i.e. while a stored password may still
         // be masked.
         if (!txtPassword.Properties.Buttons[1].Visible)
         {
            if (!string.IsNullOrEmpty(m_Password))
            {
               // Editing the stored password clears it, except when the edit leaves a single
               // character (typing over a full selection). E.g. stored "abc" plus Backspace gives
               // "ab", which becomes empty.
               if ((string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
               {
                  e.NewValue = string.Empty;
               }
            }

            // Once the text differs from the stored password, the reveal button is shown and the
            // stored value is forgotten, so later edits pass through unchanged.
            if (m_Password != (string)e.NewValue)
            {
               txtPassword.Properties.Buttons[1].Visible = true;
               txtPassword.Text = (string)e.NewValue;
               m_Password = "";
            }
         }
      }

      private void lstFields_BeforeCheckNode(object sender, CheckNodeEventArgs e)
      {
         if (e.Node != null && 0 < e.Node.Nodes.Count)
         {
            // Nodes with children cannot be checked, which keeps FieldSelection to leaf fields
            // only.
            e.CanCheck = false;
         }
      }

      /// <summary>
      /// The first open is cancelled and the timer loads the models; its ShowPopup then passes
      /// through because the flag is false. The flag is reset so the next open refreshes again.
      /// </summary>
      private void lstModel_QueryPopUp(object sender, CancelEventArgs e)
      {
         if (m_RefreshRequired)
         {
            e.Cancel = true;
            timerOpenModelPopup.Start();
         }
         else
         {
            m_RefreshRequired = true;
         }
      }

      /// <summary>
      /// True means the next drop-down open must reload the model list first.
      /// </summary>
      private bool m_RefreshRequired = true;

      private void timerOpenModelPopup_Tick(object sender, EventArgs e)
      {
         timerOpenModelPopup.Stop(); // let the UI finish first, otherwise connecting blocks the drop-down from opening
         try
         {
            var serverSettings = new AzureFormConnectSettings();
            Save(serverSettings);
            AzureResourceSettings resource = AzureResourceSettings.ResourceSettings(serverSettings.AzureResource);
            ListModels(resource, serverSettings.ReadModel);
            // Cleared before ShowPopup so that the QueryPopUp raised by it is not cancelled again.
            m_RefreshRequired = false;
            lstModel.ShowPopup();
         }
         catch (Exception exception)
         {
            XtraMessageBox.Show(this, exception.Message, Text);
         }
      }

      /// <summary>
      /// Replaces lstModel's items with the models read from the resource. The connector is closed
      /// in finally, and errors reach the caller: Display ignores them and the timer shows them.
      /// </summary>
      private void ListModels(AzureResourceSettings resource, string readModel)
      {
         IDbConnector azureConnector = null;
         IDbType azureDb = new AzureDb();
         try
         {
            azureConnector = azureDb.Connect(Log.DirectoryName(resource.Log, m_AppSettings.ModuleLabel), resource.ServerEndpoint, resource.Proxy, resource.ApiVersion, string.Empty, resource.ServerKey, readModel, resource.GetResultDelaySeconds);
            lstModel.Properties.Items.Clear();
            using (new WaitCursor(this))
            {
               lstModel.Properties.Items.AddRange(((AzureConnector)azureConnector).GetModels(true));
            }
         }
         finally
         {
            azureConnector?.Disconnect();
         }
      }

      private void tabSettings_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
      {
         // With Azure, every switch to the Target tab rebuilds the field tree from the current
         // resource and model.
         if (tabTarget == e.Page && lstDbType.SelectedItem is AzureDb)
         {
            AzureDbConnect();
         }
      }

      private void lstResource_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
      {
         // Index 1 is the ellipsis button; it opens resource setup for the selected resource, or
         // for Guid.Empty when none is selected.
         if (1 == e.Button.Index)
         {
            var resource = lstResource.SelectedItem as AzureResource;
            ExtractAzureFormSetupDialog.AzureResourceSetup(m_AppSettings, m_ServerInfo, lstResource, AzureResourceSettings.AzureResourceType.DocumentIntelligence, resource?.Id ?? Guid.Empty);
         }
      }

      private void lstResource_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Keeps the read-only endpoint box in step with the chosen resource.
         txtEndpoint.Text = ExtractAzureFormSetupDialog.EndPoint(m_AppSettings, m_ServerInfo, lstResource);
      }
   }
}
