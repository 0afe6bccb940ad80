using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.MetaServer;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Lists the groups the user belongs to (MetaServer and domain groups) and, for the group
  /// selected, its members as the server finds them in the domain.
  /// </summary>
  public class DomainGroupsDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly ServerInfo m_ServerInfo;
    private readonly ListBoxControl lstGroups;
    private readonly ListBoxControl lstMembers;

    public DomainGroupsDialog(AppSettings appSettings, ServerInfo serverInfo, string[] groupNames)
    {
      m_AppSettings = appSettings;
      m_ServerInfo = serverInfo;
      lstGroups = new ListBoxControl { Location = new Point(12, 28), Size = new Size(220, 300), Name = "lstGroups" };
      lstGroups.Items.AddRange(groupNames);
      lstGroups.SelectedIndexChanged += lstGroups_SelectedIndexChanged;
      lstMembers = new ListBoxControl { Location = new Point(244, 28), Size = new Size(220, 300), Name = "lstMembers" };
      var btnClose = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(389, 340), Size = new Size(75, 23), Text = "Close" };
      CancelButton = btnClose;
      ClientSize = new Size(476, 375);
      Controls.AddRange(new Control[] { new LabelControl { Text = "Groups:", Location = new Point(12, 9) }, lstGroups,
        new LabelControl { Text = "Members:", Location = new Point(244, 9) }, lstMembers, btnClose });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "DomainGroupsDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Domain Groups";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }

    private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
    {
      lstMembers.Items.Clear();
      if (lstGroups.SelectedItem is string groupName)
      {
        try
        {
          using (new WaitCursor(this))
            lstMembers.Items.AddRange(Server.ADGroupMembers(m_ServerInfo.Url, groupName));
        }
        catch (Exception ex)
        {
          XtraMessageBox.Show(this, ex.Message, Text);
        }
      }
    }
  }
}
