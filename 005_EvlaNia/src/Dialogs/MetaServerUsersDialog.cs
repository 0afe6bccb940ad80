using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.WorkflowService;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Edits one MetaServer user group in place: its name, which no other group may carry, and its
  /// users, one a line; the known users are offered to pick from.
  /// </summary>
  public class MetaServerUsersDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly string[] m_OtherGroups;
    private readonly RemoteMetaServerGroup m_Group;
    private readonly TextEdit txtName;
    private readonly MemoEdit txtUsers;
    private readonly ComboBoxEdit lstSystemUsers;

    public MetaServerUsersDialog(AppSettings appSettings, string[] otherGroups, List<string> systemUsers, RemoteMetaServerGroup group)
    {
      m_AppSettings = appSettings;
      m_OtherGroups = otherGroups;
      m_Group = group;
      txtName = new TextEdit { Location = new Point(80, 12), Size = new Size(292, 20), Name = "txtName", Text = group.Name ?? string.Empty };
      txtUsers = new MemoEdit { Location = new Point(80, 38), Size = new Size(292, 150), Name = "txtUsers" };
      txtUsers.Lines = group.Users ?? new string[0];
      lstSystemUsers = new ComboBoxEdit { Location = new Point(80, 194), Size = new Size(211, 20), Name = "lstSystemUsers" };
      lstSystemUsers.Properties.Items.AddRange(systemUsers.ToArray());
      var btnAdd = new SimpleButton { Location = new Point(297, 192), Size = new Size(75, 23), Text = "Add" };
      btnAdd.Click += (sender, e) => { if (!string.IsNullOrEmpty(lstSystemUsers.Text)) txtUsers.Lines = txtUsers.Lines.Where(line => line.Length != 0).Concat(new[] { lstSystemUsers.Text }).ToArray(); };
      var btnOK = new SimpleButton { Location = new Point(216, 226), Size = new Size(75, 23), Text = "OK" };
      btnOK.Click += btnOK_Click;
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(297, 226), Size = new Size(75, 23), Text = "Cancel" };
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 261);
      Controls.AddRange(new Control[] { new LabelControl { Text = "Name:", Location = new Point(12, 15) }, txtName,
        new LabelControl { Text = "Users:", Location = new Point(12, 41) }, txtUsers, lstSystemUsers, btnAdd, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "MetaServerUsersDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "MetaServer Group";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      string name = txtName.Text.Trim();
      if (string.IsNullOrEmpty(name) || m_OtherGroups.Contains(name, StringComparer.CurrentCultureIgnoreCase))
      {
        txtName.Focus();
        XtraMessageBox.Show(this, string.IsNullOrEmpty(name) ? "Please provide a group name." : "This name is already assigned to another group.", Text);
        return;
      }
      m_Group.Name = name;
      m_Group.Users = txtUsers.Lines.Select(line => line.Trim()).Where(line => line.Length != 0).Distinct(StringComparer.CurrentCultureIgnoreCase).ToArray();
      DialogResult = DialogResult.OK;
    }
  }
}
