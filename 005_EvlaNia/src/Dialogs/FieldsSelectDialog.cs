using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Chooses the fields shown: all of them, or those checked. OK writes the choice into the
  /// SelectedFields the caller passed; read-only shows it without a way to change it.
  /// </summary>
  public class FieldsSelectDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly Field[] m_Fields;
    private readonly SelectedFields m_Settings;
    private CheckEdit chkAll;
    private CheckedListBox lstFields;

    public FieldsSelectDialog(AppSettings appSettings, Field[] fields, SelectedFields settings, bool readOnly)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_Fields = fields;
      m_Settings = settings;
      foreach (Field field in fields)
        lstFields.Items.Add(field.FieldLabel, settings.FieldIds.Contains(field.Id));
      chkAll.Checked = settings.All;
      lstFields.Enabled = !settings.All;
      chkAll.Enabled = !readOnly;
      lstFields.Enabled &= !readOnly;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      m_Settings.All = chkAll.Checked;
      m_Settings.FieldIds = lstFields.CheckedIndices.Cast<int>().Select(index => m_Fields[index].Id).ToArray();
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      chkAll = new CheckEdit { Location = new Point(10, 12), Size = new Size(200, 19), Name = "chkAll", Text = "All fields" };
      chkAll.CheckedChanged += (sender, e) => lstFields.Enabled = !chkAll.Checked;
      lstFields = new CheckedListBox { Location = new Point(12, 37), Size = new Size(280, 220), Name = "lstFields", CheckOnClick = true };
      var btnOK = new SimpleButton { Location = new Point(136, 266), Size = new Size(75, 23), Text = "OK" };
      btnOK.Click += btnOK_Click;
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(217, 266), Size = new Size(75, 23), Text = "Cancel" };
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(304, 301);
      Controls.AddRange(new Control[] { chkAll, lstFields, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "FieldsSelectDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Select Fields";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }
  }
}
