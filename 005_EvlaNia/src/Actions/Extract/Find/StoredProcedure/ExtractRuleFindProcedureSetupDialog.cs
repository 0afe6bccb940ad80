/*
 * Lets the user set up a rule that calls a database stored procedure: pick a database type, enter
 * connection values, connect, choose a procedure, map its inputs to evaluated values, map its
 * outputs to fields, and run a test call. Any edit to a connection value calls Disconnect, which
 * disables the Procedure tab and the OK button. Connect reloads the procedure list and enables
 * them again. Choosing a procedure fills the input grid and the output choices from the live
 * connection, using the arguments and return mappings loaded earlier. OK then writes every control
 * back into the settings object passed to the constructor.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.Sql;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Find.StoredProcedure.DbType;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.StoredProcedure
{
  public partial class ExtractRuleFindProcedureSetupDialog : XtraForm
  {
    /// <summary>
    /// Live connection from the last successful Connect; Disconnect is called on it but it is not
    /// cleared, so it may be non-null while disconnected.
    /// </summary>
    private IProcConnector m_Db;
    private readonly RaltaVik.AppSettings m_AppSettings;
    private readonly ExtractRuleFindProcedure m_Settings;
    private readonly EvaluateMenu m_Menu = new EvaluateMenu();
    /// <summary>
    /// Arguments and return mappings from the loaded or pasted settings; they are used only to
    /// prefill the grids when a procedure is selected.
    /// </summary>
    private Argument[] m_Arguments;
    private IDictionary<Guid, string> m_ReturnValues;
    /// <summary>
    /// Password as loaded from settings; txtPassword_EditValueChanging compares edits against it
    /// and sets it to "" once the user has changed the password.
    /// </summary>
    private string m_Password = string.Empty;
    private readonly ServerInfo m_ServerInfo;
    private readonly DateTime m_SetupStart;
    private readonly Field[] m_Fields;
    private PopupMenu m_PopupMenu;
    private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
    /// <summary>
    /// Value editor whose button opened the evaluate menu; ApplyMenuOption writes into it.
    /// </summary>
    private ButtonEdit m_Field;

    /// <summary>
    /// These read the controls live and trim them; Timeout comes from the spin edit, which the
    /// designer limits to 1–999.
    /// </summary>
    private ISpDbType DbType { get { return (ISpDbType)lstDbType.SelectedItem; } }
    private string ServerUrl { get { return txtServer.Text.Trim(); } }
    private string DbName { get { return txtDbName.Text.Trim(); } }
    private string UserName { get { return txtUserName.Text.Trim(); } }
    private string Password { get { return txtPassword.Text.Trim(); } }
    private string Extra { get { return txtExtra.Text.Trim(); } }
    private int Timeout { get { return Convert.ToInt32(txtTimeout.Value); } }

    public ExtractRuleFindProcedureSetupDialog(RaltaVik.AppSettings appSettings, ExtractRuleFindProcedure settings, string ruleNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields)
    {
      InitializeComponent();
      Opacity = 0;
      Text = ruleNumber + " " + settings.Label + " - Setup";
      m_AppSettings = appSettings;
      m_Settings = settings;
      m_ServerInfo = serverInfo;
      m_SetupStart = DateTime.Now;
      m_Fields = fields;

      // lstOut gets one row per field, with the Field object in column 1 (colOutField), so Save
      // and the mapping code can read its Id.
      lstDbType.Properties.Items.AddRange(ExtractRuleFindProcedure.LoadDbTypes());

      foreach (var field in m_Fields) lstOut.AppendNode(new object[] { "", field, "" }, -1);

      // A preview document stamped ten minutes before setup start, on a 21.0×29.7 cm page, is
      // evaluated so the menu's Localize and Normalize have values to work from.
      var textEval = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
      textEval.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null,
        new SeparatePageInfo { PageIndex = 4, PageSizeCm = new System.Drawing.SizeF(21.0f, 29.7f) });
      m_Menu.Evaluator = textEval;

      Display(m_Settings);

      // The show-password button is available only if Ctrl and Shift are held while the dialog is
      // built. Otherwise a stored password cannot be revealed.
      txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
    }

    //=========================================================

    private void Display(ExtractRuleFindProcedure settings)
    {
      // Disconnect first, so a paste onto a live connection does not leave the procedure controls
      // enabled for the old database.
      Disconnect();

      txtDescription.Text = settings.Description;
      lstDbType.SelectTypeId(settings.DbTypeId);
      txtServer.Text = settings.ServerUrl;
      txtDbName.Text = settings.DbName;
      txtUserName.Text = settings.UserName;
      // m_Password is set before the text, so EditValueChanging sees the new value equal to it and
      // does not treat loading as a user edit.
      m_Password = settings.Password;
      txtPassword.Text = settings.Password;
      txtExtra.Text = settings.Extra;
      txtTimeout.Value = (decimal)settings.TimeoutSeconds;
      chkLog.Checked = settings.Log;

      lstProcedure.Text = settings.ProcedureName;
      m_Arguments = settings.Arguments;
      m_ReturnValues = settings.ReturnValues;
      // Reconnects only if the saved rule was connected. Connect then reselects the saved
      // procedure name, which fills the grids from m_Arguments and m_ReturnValues.
      if (settings.Connected) Connect();
    }

    private void Display(DatabaseConnectionSettings settings)
    {
      lstDbType.SelectTypeId(settings.DbTypeId);
      txtServer.Text = settings.ServerUrl;
      txtDbName.Text = settings.DbName;
      txtUserName.Text = settings.UserName;
      m_Password = settings.Password;
      txtPassword.Text = settings.Password;
      txtExtra.Text = settings.Extra;
      txtTimeout.Value = (decimal)settings.TimeoutSeconds;
      chkLog.Checked = settings.Log;
    }

    private void Save(ExtractRuleFindProcedure settings)
    {
      settings.Description = txtDescription.Text.Trim();
      settings.DbTypeId = ((ISpDbType)lstDbType.SelectedItem).ObjectTypeId;
      settings.ServerUrl = txtServer.Text.Trim();
      settings.DbName = txtDbName.Text.Trim();
      settings.Connected = Connected;
      settings.UserName = txtUserName.Text.Trim();
      settings.Password = txtPassword.Text.Trim();
      settings.Extra = txtExtra.Text.Trim();
      settings.TimeoutSeconds = Convert.ToInt32(txtTimeout.Value);
      settings.Log = chkLog.Checked;

      settings.ProcedureName = lstProcedure.Text;
      // Each input row's Argument gets the normalized value-column text and the test value. Output
      // rows with an empty choice are left out of ReturnValues.
      var arguments = new List<Argument>();
      foreach (TreeListNode node in lstIn.Nodes)
      {
        var arg = (Argument)node[colInName];
        arg.Value = m_Menu.Normalize((string)node[colInValue]);
        arg.TestValue = (string)node[colInTest];
        arguments.Add(arg);
      }
      settings.Arguments = arguments.ToArray();

      settings.ReturnValues = new Dictionary<Guid, string>();
      foreach (TreeListNode node in lstOut.Nodes)
      {
        var name = (string)node[colOutValue];
        if (!string.IsNullOrEmpty(name)) settings.ReturnValues.Add(((Field)node[colOutField]).Id, name);
      }
    }

    /// <summary>
    /// grpFields is enabled only after a procedure has been selected on a live connection.
    /// </summary>
    private bool Connected { get { return grpFields.Enabled; } }

    //=========================================================

    private void ExtractRuleFindProcedureSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
      Disconnect();
    }

    private void ExtractRuleFindProcedureSetupDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name));
    }

    private void Connect()
    {
      using (new WaitCursor(this))
      {
        var success = false;

        try
        {
          Disconnect();

          // For SpSqlMetaServerDb the server argument joins ServerUrl, the server info URL and
          // "Setup" with newlines; other types get ServerUrl alone.
          m_Db = DbType.Connect("", DbType is SpSqlMetaServerDb ? ServerUrl + "\n" + m_ServerInfo.Url + "\nSetup" : ServerUrl, 
            DbName, UserName, Password, Extra, Timeout);

          Cursor.Current = Cursors.WaitCursor;
          success = true;
        }
        catch (Exception e)
        {
          XtraMessageBox.Show(this, e.Message, Text);
        }

        // A failed connect leaves the message shown, keeps OK disabled and makes Enter press
        // Cancel.
        if (success)
        {
          // The list is rebuilt with no selection, and the previous name is then looked up in the
          // new list. If that procedure no longer exists, the input rows, output choices and
          // output cells are cleared.
          var oldProc = lstProcedure.Text;
          lstProcedure.SelectedIndex = -1;
          lstProcedure.Properties.Items.Clear();
          lstProcedure.Properties.Items.AddRange(m_Db.GetProcedureNames());

          AcceptButton = btnOK;
          foreach (var m in new Control[] { grpProcedure, btnOK }) m.Enabled = true;

          lstProcedure.SelectString(oldProc);
          if (lstProcedure.SelectedItem == null)
          {
            lstIn.Nodes.Clear();
            lstOutValues.Items.Clear();
            foreach (TreeListNode node in lstOut.Nodes)
            {
              node[colOutValue] = string.Empty;
              node[colOutTest] = string.Empty;
            }
            return;
          }
        }
        else
        {
          AcceptButton = btnCancel;
          btnOK.Enabled = false;
        }
      }
    }

    private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void txtServer_EditValueChanged(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void txtDbName_EditValueChanged(object sender, EventArgs e)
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

    private void txtExtra_EditValueChanged(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void chkLog_CheckedChanged(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void Disconnect()
    {
      // Enter goes to Connect when it is enabled, otherwise to Cancel; OK stays disabled until a
      // connect succeeds.
      AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;

      foreach (var m in new Control[] { grpProcedure, btnOK }) m.Enabled = false;

      if (m_Db != null) m_Db.Disconnect();
    }

    private void btnConnect_Click(object sender, EventArgs e)
    {
      Connect();
      // lstProcedure reports Enabled as false while its parent grpProcedure is disabled, so the
      // tab switches only after a successful connect.
      if (lstProcedure.Enabled)
      {
        tabSettings.SelectedTabPage = tabProcedure;
        lstProcedure.Focus();
      }
    }

    private void lstProcedure_SelectedIndexChanged(object sender, EventArgs e)
    {
      lstIn.Nodes.Clear();
      lstOutValues.Items.Clear();

      if (lstProcedure.SelectedIndex != -1)
      {
        var name = lstProcedure.Text;
        var parameters = m_Db.GetProcedureParams(name);

        // The four fixed choices are: no mapping, the procedure's return value, the column names
        // and the row values. Each INOUT parameter name is added after them.
        var outputValues = new List<string>()
        {
          "", "Return value", "Records affected: columns", "Records affected: values"
        };
        foreach (var parameter in parameters)
        {
          var empty = new Argument(parameter);
          // The name column holds a fresh Argument for the live parameter. Only its value and test
          // value come from a stored argument with the same name, if one exists.
          var arg = m_Arguments.FirstOrDefault(a => a.Parameter.Name == parameter.Name) ?? empty;

          lstIn.AppendNode(new object[] { "", empty, SqlConnector.IntToSqlDbType[empty.Parameter.SqlDbType].ToString(), m_Menu.Localize(arg.Value, false), arg.TestValue }, -1);
          if ("INOUT" == parameter.Mode) outputValues.Add(parameter.Name);
        }

        // Output rows get back their saved choice by matching the field Id, and old test results
        // are cleared.
        foreach (TreeListNode node in lstOut.Nodes)
        {
          node[colOutValue] = string.Empty;
          foreach (var pair in m_ReturnValues)
          {
            if (pair.Key == ((Field)node[colOutField]).Id) node[colOutValue] = pair.Value;
          }
          node[colOutTest] = string.Empty;
        }
        lstOutValues.Items.AddRange(outputValues);

        grpFields.Enabled = true;
      }
    }

    private void lst_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
    {
      if (e.Column.VisibleIndex == 0)
      {
        // Column 0 of both grids shows a 1-based row number; the third visible row shows "3".
        var rowNum = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
        e.Value = System.Convert.ToString(rowNum);
      }
    }

    private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
    {
      // Paste is enabled when the clipboard holds either a whole rule or connection settings
      // alone.
      mnuPaste.Enabled =
        ClipBoard.FromClipboard<ExtractRuleFindProcedure>() != null ||
        ClipBoard.FromClipboard<DatabaseConnectionSettings>() != null;
    }

    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Works on a deep copy so copying never changes m_Settings before OK.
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
        // Only the connection values are kept; the procedure and its mappings are left out.
        var dbSettings = new DatabaseConnectionSettings
        {
          DbTypeId = new SqlDb().ObjectTypeId,
          ServerUrl = settings.ServerUrl,
          DbName = settings.DbName,
          DbNameByFieldId = Guid.Empty,
          UserName = settings.UserName,
          Password = settings.Password,
          Extra = settings.Extra,
          TimeoutSeconds = settings.TimeoutSeconds,
          Log = settings.Log
        };
        ClipBoard.ToClipboard(dbSettings);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
      // A whole rule is tried first. Connection settings alone have their type set to SpSqlDb
      // before they are shown.
      ExtractRuleFindProcedure settings = ClipBoard.FromClipboard<ExtractRuleFindProcedure>();
      if (settings != null)
      {
        Display(settings);
      }
      else
      {
        DatabaseConnectionSettings dbSettings = ClipBoard.FromClipboard<DatabaseConnectionSettings>();
        if (dbSettings != null)
        {
          dbSettings.DbTypeId = new SpSqlDb().ObjectTypeId;
          Display(dbSettings);
        }
      }
    }

    private void btnTest_Click(object sender, EventArgs e)
    {
      if (lstProcedure.SelectedIndex != -1)
      {
        try
        {
          // Each argument is sent as name, test value and system type, in grid order.
          var args = new List<string[]>();
          foreach (TreeListNode node in lstIn.Nodes)
          {
            var param = ((Argument)node[colInName]).Parameter;
            lstIn.Focus();
            lstIn.FocusedNode = node;
            args.Add(new string[]
            {
              param.Name, (string)node[colInTest], param.SystemType
            });
          }

          string[][] outputValues;
          string[] colNames;
          string[][] values;
          var ret = m_Db.Execute(lstProcedure.Text, args.ToArray(), out outputValues, out colNames, out values);

          // Each output row is filled by its chosen source. Column names are joined with "→", so
          // {"Id","Name"} gives "Id→Name". Each record is joined the same way, with one record per
          // line. Otherwise the first output pair whose name matches the row's choice supplies its
          // value.
          foreach (TreeListNode node in lstOut.Nodes)
          {
            var nodeVal = node[colOutValue] as string;
            switch (nodeVal)
            {
              case "Return value":
                node[colOutTest] = ret.ToString();
                break;
              case "Records affected: columns":
                node[colOutTest] = string.Join("→", colNames);
                break;
              case "Records affected: values":
                node[colOutTest] = string.Join("\r\n", values.Select(recordValue => string.Join("→", recordValue)));
                break;
              default:
                foreach (var outputValue in outputValues.Where(outputValue => node[colOutValue] as string == outputValue[0]))
                {
                  node[colOutTest] = outputValue[1];
                  break;
                }
                break;
            }
          }
        }
        catch (Exception ex)
        {
          XtraMessageBox.Show(this, ex.Message, Text);
        }
      }
    }

    public void menu_Click(object sender, ItemClickEventArgs e)
    {
      ApplyMenuOption((EvaluateOption)e.Item.Tag);
    }

    public void menu_RightClick(object sender, EventArgs e)
    {
      ApplyMenuOption((EvaluateOption)(sender as DevExpress.Utils.Menu.DXMenuItem).Tag);
    }

    private void ApplyMenuOption(EvaluateOption option)
    {
      // With no ValueName the option's Parameters are used as is. Otherwise Tag and Parameters are
      // formatted as "Tag" or "Tag,Parameters" and localized; Tag "X" with no Parameters gives
      // "X".
      var fake = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" }, false);

      // An empty result clears the editor; otherwise the text replaces the current selection.
      if (string.IsNullOrEmpty(fake)) m_Field.Text = string.Empty;
      else m_Field.SelectedText = new EvlaNia.Text.Block(fake, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
    }

    private void txtValue_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (e.Button.Index == 0)
      {
        CreatePopupMenu();
        if (m_PopupMenu != null)
        {
          // The menu opens under the editor's first right-hand button, and m_Field keeps the
          // editor for ApplyMenuOption.
          m_Field = (ButtonEdit)sender;
          Rectangle rect = ((DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
          m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(rect.X, rect.Bottom)));
        }
      }
    }

    private void CreatePopupMenu()
    {
      m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, new ItemClickEventHandler(menu_Click),
        new EventHandler(menu_RightClick), out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>
        {
        });
      FilterSyntaxMenu();
    }

    private void FilterSyntaxMenu()
    {
      if (m_PopupMenu != null)
      {
        foreach (var menuLink in m_PopupMenu.ItemLinks)
        {
          var link = menuLink as BarButtonItemLink;
          // Each button caption is rendered as plain text with the same Block conversion used when
          // a value is inserted.
          if (link != null) link.Caption = new EvlaNia.Text.Block(link.Caption, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
        }
      }
    }

    //=========================================================

    private void btnOK_Click(object sender, EventArgs e)
    {
      // DialogResult is reset to None first, so a failure in CheckSettings or Save keeps the
      // dialog open.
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
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-300");
    }

    //=========================================================

    private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // The password stays visible only while the button is held; releasing the mouse masks it
      // again.
      txtPassword.Properties.PasswordChar = (char)0;
    }

    private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
    {
      txtPassword.Properties.PasswordChar = '#';
    }

    private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
      if (!txtPassword.Properties.Buttons[1].Visible)
      {
        // While reveal is unavailable, any edit to the stored password other than typing a single
        // character clears the whole field. With "abc" stored, a backspace gives "" and not "ab".
        // After the first change, reveal is enabled and m_Password is emptied, so later edits pass
        // through.
        if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1) e.NewValue = string.Empty;
        if (m_Password != (string)e.NewValue)
        {
          txtPassword.Properties.Buttons[1].Visible = true;
          txtPassword.Text = (string)e.NewValue;
          m_Password = "";
        }
      }
    }
  }
}
