using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.AzureLib;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The Azure resources the server holds: New opens the resource setup for a resource of the type
  /// chosen, Edit opens it for the resource selected (downloaded from the server), Delete removes
  /// it from the server. The setup dialog uploads what it saves. The resource the caller names (if any) is
  /// selected when the list is shown.
  /// </summary>
  public class AzureResourcesDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly ServerInfo m_ServerInfo;
    private readonly Guid m_ResourceId;
    private ListBoxControl lstResources;
    private ComboBoxEdit lstType;

    public AzureResourcesDialog(AppSettings appSettings, ServerInfo serverInfo, Guid resourceId = default(Guid))
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_ServerInfo = serverInfo;
      m_ResourceId = resourceId;
      lstType.Properties.Items.AddRange(Enum.GetValues(typeof(AzureResourceSettings.AzureResourceType)).Cast<object>()
        .Where(type => AzureResourceSettings.AzureResourceType.Unavailable != (AzureResourceSettings.AzureResourceType)type).ToArray());
      lstType.SelectedIndex = 0;
    }

    private void AzureResourcesDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
      RefreshList();
    }

    private void RefreshList()
    {
      try
      {
        lstResources.Items.Clear();
        using (new WaitCursor(this))
          lstResources.Items.AddRange(Server.ListAzureResources(m_ServerInfo.Url));
        lstResources.SelectedItem = lstResources.Items.Cast<AzureResource>().FirstOrDefault(resource => m_ResourceId == resource.Id);
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    private void Setup(AzureResourceSettings settings)
    {
      using (var dialog = new AzureResourceDialog(m_AppSettings, settings, m_ServerInfo))
        if (DialogResult.OK == dialog.ShowDialog())
          RefreshList();
    }

    private void btnNew_Click(object sender, EventArgs e)
    {
      Setup(new AzureResourceSettings { ResourceId = Guid.NewGuid(), ResourceType = (AzureResourceSettings.AzureResourceType)lstType.EditValue });
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      if (!(lstResources.SelectedItem is AzureResource resource))
        return;
      string fileName = Path.Combine(Path.GetTempPath(), "AzureResource.ZALSANORResource");
      try
      {
        using (new WaitCursor(this))
          Server.DownloadAzureResource(m_ServerInfo.Url, resource.Id, fileName);
        Setup(TextDeserializer.FromFile<AzureResourceSettings>(fileName));
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
      finally
      {
        Utilities.DeleteFile(fileName);
      }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (!(lstResources.SelectedItem is AzureResource resource)
        || DialogResult.Yes != XtraMessageBox.Show(this, "Do you really want to delete the Azure resource '" + resource.Name + "'?", Text, MessageBoxButtons.YesNo))
        return;
      try
      {
        using (new WaitCursor(this))
          Server.DeleteAzureResource(m_ServerInfo.Url, resource.Id);
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
      RefreshList();
    }

    private void InitializeComponent()
    {
      lstResources = new ListBoxControl { Location = new Point(12, 12), Size = new Size(280, 200), Name = "lstResources" };
      lstResources.DoubleClick += btnEdit_Click;
      lstType = new ComboBoxEdit { Location = new Point(298, 12), Size = new Size(140, 20), Name = "lstType" };
      lstType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      var btnNew = new SimpleButton { Location = new Point(298, 38), Size = new Size(140, 23), Text = "New" };
      btnNew.Click += btnNew_Click;
      var btnEdit = new SimpleButton { Location = new Point(298, 67), Size = new Size(140, 23), Text = "Edit" };
      btnEdit.Click += btnEdit_Click;
      var btnDelete = new SimpleButton { Location = new Point(298, 96), Size = new Size(140, 23), Text = "Delete" };
      btnDelete.Click += btnDelete_Click;
      var btnClose = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(363, 224), Size = new Size(75, 23), Text = "Close" };
      CancelButton = btnClose;
      ClientSize = new Size(450, 259);
      Controls.AddRange(new Control[] { lstResources, lstType, btnNew, btnEdit, btnDelete, btnClose });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "AzureResourcesDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Azure Resources";
      Load += AzureResourcesDialog_Load;
    }
  }
}
