using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The network folders the server connects to (folder, user and password, enabled) and whether
  /// it warns when one is unreachable. Test sends the folders for checking only; OK saves them and
  /// shows the errors the server reports. The server's own folders are listed below.
  /// </summary>
  public class NetworkFoldersDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly string m_ServerUrl;
    private readonly List<RemoteNetworkFolder> m_Folders;
    private readonly RemoteSystemFolder[] m_SystemFolders;

    private ListBoxControl lstFolders;
    private CheckEdit chkEnabled;
    private TextEdit txtFolder;
    private TextEdit txtUserName;
    private TextEdit txtPassword;
    private CheckEdit chkMessage;
    private SpinEdit txtTimeout;
    private ListBoxControl lstSystemFolders;
    private bool m_Loading;

    public NetworkFoldersDialog(AppSettings appSettings, string serverUrl)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_ServerUrl = serverUrl;
      RemoteNetworkFolders folders = Server.NetworkFolders(serverUrl);
      m_Folders = (folders.MetaServerFolders ?? new RemoteNetworkFolder[0]).ToList();
      m_SystemFolders = folders.SystemFolders ?? new RemoteSystemFolder[0];
      chkMessage.Checked = folders.FolderMessage;
      txtTimeout.Value = folders.FolderTimeoutMinutes;
      lstSystemFolders.Items.AddRange(m_SystemFolders.Select(folder => folder.DisplayType + ": " + folder.Folder).ToArray());
      RefreshList(0);
    }

    private void RefreshList(int index)
    {
      lstFolders.Items.Clear();
      lstFolders.Items.AddRange(m_Folders.Select(folder => (folder.Enabled ? "" : "(disabled) ") + folder.Folder + (string.IsNullOrEmpty(folder.Error) ? "" : " - " + folder.Error)).ToArray());
      lstFolders.SelectedIndex = Math.Min(index, m_Folders.Count - 1);
      ShowFolder();
    }

    /// <summary>
    /// Lays the folder list out in this many columns.
    /// </summary>
    public int Columns
    {
      set { lstFolders.MultiColumn = 1 < value; }
    }

    private RemoteNetworkFolder Selected => lstFolders.SelectedIndex >= 0 && lstFolders.SelectedIndex < m_Folders.Count ? m_Folders[lstFolders.SelectedIndex] : null;

    private void ShowFolder()
    {
      RemoteNetworkFolder folder = Selected;
      m_Loading = true;
      chkEnabled.Checked = folder?.Enabled ?? false;
      txtFolder.Text = folder?.Folder ?? string.Empty;
      txtUserName.Text = folder?.UserName ?? string.Empty;
      txtPassword.Text = folder?.Password ?? string.Empty;
      chkEnabled.Enabled = txtFolder.Enabled = txtUserName.Enabled = txtPassword.Enabled = null != folder;
      m_Loading = false;
    }

    private void Folder_Changed(object sender, EventArgs e)
    {
      RemoteNetworkFolder folder = Selected;
      if (m_Loading || null == folder)
        return;
      folder.Enabled = chkEnabled.Checked;
      folder.Folder = txtFolder.Text.Trim();
      folder.UserName = txtUserName.Text.Trim();
      folder.Password = txtPassword.Text;
    }

    private RemoteNetworkFolders Settings() => new RemoteNetworkFolders
    {
      FolderMessage = chkMessage.Checked,
      FolderTimeoutMinutes = (int)txtTimeout.Value,
      MetaServerFolders = m_Folders.Where(folder => !string.IsNullOrEmpty(folder.Folder)).ToArray(),
      SystemFolders = m_SystemFolders
    };

    private bool Send(bool test)
    {
      try
      {
        string[] errors;
        using (new WaitCursor(this))
        {
          errors = Server.SetNetworkFolders(m_ServerUrl, Settings(), test);
          if (!test)
            Server.SetNetworkMessage(m_ServerUrl, chkMessage.Checked, (int)txtTimeout.Value);
        }
        errors = errors?.Where(error => !string.IsNullOrEmpty(error)).ToArray() ?? new string[0];
        if (0 != errors.Length || test)
          XtraMessageBox.Show(this, 0 == errors.Length ? "All folders are reachable." : string.Join("\r\n", errors), Text);
        return 0 == errors.Length;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
        return false;
      }
    }

    private void InitializeComponent()
    {
      lstFolders = new ListBoxControl { Location = new Point(12, 12), Size = new Size(360, 120), Name = "lstFolders" };
      lstFolders.SelectedIndexChanged += (sender, e) => ShowFolder();
      var btnAdd = new SimpleButton { Location = new Point(378, 12), Size = new Size(75, 23), Text = "Add" };
      btnAdd.Click += (sender, e) => { m_Folders.Add(new RemoteNetworkFolder { Enabled = true, Folder = @"\\server\share" }); RefreshList(m_Folders.Count - 1); };
      var btnRemove = new SimpleButton { Location = new Point(378, 41), Size = new Size(75, 23), Text = "Remove" };
      btnRemove.Click += (sender, e) => { if (null != Selected) { int index = lstFolders.SelectedIndex; m_Folders.RemoveAt(index); RefreshList(index); } };
      chkEnabled = new CheckEdit { Location = new Point(90, 140), Size = new Size(150, 19), Name = "chkEnabled", Text = "Enabled" };
      txtFolder = new TextEdit { Location = new Point(90, 164), Size = new Size(282, 20), Name = "txtFolder" };
      txtUserName = new TextEdit { Location = new Point(90, 190), Size = new Size(282, 20), Name = "txtUserName" };
      txtPassword = new TextEdit { Location = new Point(90, 216), Size = new Size(282, 20), Name = "txtPassword" };
      txtPassword.Properties.PasswordChar = '*';
      chkEnabled.CheckedChanged += Folder_Changed;
      txtFolder.EditValueChanged += Folder_Changed;
      txtUserName.EditValueChanged += Folder_Changed;
      txtPassword.EditValueChanged += Folder_Changed;
      chkMessage = new CheckEdit { Location = new Point(10, 246), Size = new Size(280, 19), Name = "chkMessage", Text = "Warn when a folder is unreachable for (minutes):" };
      txtTimeout = new SpinEdit { Location = new Point(296, 246), Size = new Size(76, 20), Name = "txtTimeout" };
      lstSystemFolders = new ListBoxControl { Location = new Point(12, 292), Size = new Size(360, 80), Name = "lstSystemFolders" };
      var btnTest = new SimpleButton { Location = new Point(135, 384), Size = new Size(75, 23), Text = "Test" };
      btnTest.Click += (sender, e) => Send(true);
      var btnOK = new SimpleButton { Location = new Point(216, 384), Size = new Size(75, 23), Text = "OK" };
      btnOK.Click += (sender, e) => { if (Send(false)) DialogResult = DialogResult.OK; };
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(297, 384), Size = new Size(75, 23), Text = "Cancel" };
      CancelButton = btnCancel;
      ClientSize = new Size(465, 419);
      Controls.AddRange(new Control[] { lstFolders, btnAdd, btnRemove, chkEnabled,
        new LabelControl { Text = "Folder:", Location = new Point(12, 167) }, txtFolder,
        new LabelControl { Text = "User name:", Location = new Point(12, 193) }, txtUserName,
        new LabelControl { Text = "Password:", Location = new Point(12, 219) }, txtPassword,
        chkMessage, txtTimeout, new LabelControl { Text = "Server folders:", Location = new Point(12, 274) }, lstSystemFolders, btnTest, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "NetworkFoldersDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Network Folders";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }
  }
}
