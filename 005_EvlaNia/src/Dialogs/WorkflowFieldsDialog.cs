using System;
using System.Collections.Generic;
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
  /// The fields of a workflow: label, value, comment and whether the open dialog shows them. Add
  /// creates a field with a new id, Remove drops the selected one; OK writes the list into the
  /// Fields object the caller passed, after checking that every label is given and unique.
  /// </summary>
  public class WorkflowFieldsDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly Fields m_Fields;
    private readonly List<Field> m_List;

    private ListBoxControl lstFields;
    private TextEdit txtLabel;
    private TextEdit txtValue;
    private TextEdit txtComment;
    private CheckEdit chkShowInOpenDialog;
    private bool m_Loading;

    public WorkflowFieldsDialog(AppSettings appSettings, Fields fields)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_Fields = fields;
      m_List = (fields.AllFields ?? new Field[0]).Select(field => new Field { Id = field.Id, FieldLabel = field.FieldLabel, Value = field.Value, Comment = field.Comment, ShowInOpenDialog = field.ShowInOpenDialog }).ToList();
      RefreshList(0);
    }

    private Field Selected => lstFields.SelectedIndex >= 0 && lstFields.SelectedIndex < m_List.Count ? m_List[lstFields.SelectedIndex] : null;

    private void RefreshList(int index)
    {
      lstFields.Items.Clear();
      lstFields.Items.AddRange(m_List.Select(field => field.FieldLabel).ToArray());
      lstFields.SelectedIndex = Math.Min(index, m_List.Count - 1);
      ShowField();
    }

    private void ShowField()
    {
      Field field = Selected;
      m_Loading = true;
      txtLabel.Text = field?.FieldLabel ?? string.Empty;
      txtValue.Text = field?.Value ?? string.Empty;
      txtComment.Text = field?.Comment ?? string.Empty;
      chkShowInOpenDialog.Checked = field?.ShowInOpenDialog ?? false;
      txtLabel.Enabled = txtValue.Enabled = txtComment.Enabled = chkShowInOpenDialog.Enabled = null != field;
      m_Loading = false;
    }

    private void Field_Changed(object sender, EventArgs e)
    {
      Field field = Selected;
      if (m_Loading || null == field)
        return;
      field.FieldLabel = txtLabel.Text.Trim();
      field.Value = txtValue.Text;
      field.Comment = txtComment.Text;
      field.ShowInOpenDialog = chkShowInOpenDialog.Checked;
      if (sender == txtLabel)
        lstFields.Items[lstFields.SelectedIndex] = field.FieldLabel;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      Field empty = m_List.FirstOrDefault(field => string.IsNullOrEmpty(field.FieldLabel));
      Field twice = m_List.FirstOrDefault(field => m_List.Count(other => string.Equals(other.FieldLabel, field.FieldLabel, StringComparison.CurrentCultureIgnoreCase)) > 1);
      if (null != empty || null != twice)
      {
        lstFields.SelectedIndex = m_List.IndexOf(empty ?? twice);
        txtLabel.Focus();
        XtraMessageBox.Show(this, null != empty ? "Please provide a field label." : "The label '" + twice.FieldLabel + "' is used by more than one field.", Text);
        return;
      }
      m_Fields.AllFields = m_List.ToArray();
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      lstFields = new ListBoxControl { Location = new Point(12, 12), Size = new Size(200, 200), Name = "lstFields" };
      lstFields.SelectedIndexChanged += (sender, e) => ShowField();
      txtLabel = new TextEdit { Location = new Point(300, 12), Size = new Size(200, 20), Name = "txtLabel" };
      txtValue = new TextEdit { Location = new Point(300, 38), Size = new Size(200, 20), Name = "txtValue" };
      txtComment = new TextEdit { Location = new Point(300, 64), Size = new Size(200, 20), Name = "txtComment" };
      chkShowInOpenDialog = new CheckEdit { Location = new Point(298, 90), Size = new Size(200, 19), Name = "chkShowInOpenDialog", Text = "Show in open dialog" };
      txtLabel.EditValueChanged += Field_Changed;
      txtValue.EditValueChanged += Field_Changed;
      txtComment.EditValueChanged += Field_Changed;
      chkShowInOpenDialog.CheckedChanged += Field_Changed;
      var btnAdd = new SimpleButton { Location = new Point(12, 218), Size = new Size(75, 23), Text = "Add" };
      btnAdd.Click += (sender, e) => { m_List.Add(new Field { Id = Guid.NewGuid(), FieldLabel = "Field " + (m_List.Count + 1) }); RefreshList(m_List.Count - 1); txtLabel.Focus(); };
      var btnRemove = new SimpleButton { Location = new Point(93, 218), Size = new Size(75, 23), Text = "Remove" };
      btnRemove.Click += (sender, e) => { if (null != Selected) { int index = lstFields.SelectedIndex; m_List.RemoveAt(index); RefreshList(index); } };
      var btnOK = new SimpleButton { Location = new Point(344, 218), Size = new Size(75, 23), Text = "OK" };
      btnOK.Click += btnOK_Click;
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(425, 218), Size = new Size(75, 23), Text = "Cancel" };
      CancelButton = btnCancel;
      ClientSize = new Size(512, 253);
      Controls.AddRange(new Control[] { lstFields,
        new LabelControl { Text = "Label:", Location = new Point(222, 15) }, txtLabel,
        new LabelControl { Text = "Value:", Location = new Point(222, 41) }, txtValue,
        new LabelControl { Text = "Comment:", Location = new Point(222, 67) }, txtComment,
        chkShowInOpenDialog, btnAdd, btnRemove, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "WorkflowFieldsDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Workflow Fields";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }
  }
}
