using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Creates a task on the server, empty or as a copy of an existing one; the name is checked
  /// as TaskRenameDialog checks it. NewTaskId holds the created task.
  /// </summary>
  public class TaskNewDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly string m_ServerUrl;
    private readonly DisplayTask[] m_Tasks;

    private TextEdit txtName;
    private TextEdit txtDescription;
    private ComboBoxEdit lstSource;
    private SimpleButton btnOK;
    private SimpleButton btnCancel;

    public Guid NewTaskId { get; private set; }

    public TaskNewDialog(AppSettings appSettings, string serverUrl, ComboBoxItemCollection tasks)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_ServerUrl = serverUrl;
      m_Tasks = tasks.OfType<DisplayTask>().ToArray();
      lstSource.Properties.Items.Add("(none)");
      lstSource.Properties.Items.AddRange(m_Tasks);
      lstSource.SelectedIndex = 0;
    }

    private void TaskNewDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.None;
      try
      {
        string name = txtName.Text.Trim();
        if (string.IsNullOrEmpty(name))
          throw new Exception("Please provide a task Name.");
        int index = name.IndexOfAny(Path.GetInvalidFileNameChars());
        if (-1 != index)
          throw new Exception(string.Format("{0} may not be used in the name.", name[index]));
        if (m_Tasks.Any(task => task.Name == name))
          throw new Exception("This name is already assigned to an existing task.");
        Guid sourceTaskId = lstSource.EditValue is DisplayTask source ? source.TaskId : Guid.Empty;
        using (new WaitCursor(this))
        {
          NewTaskId = MetaServer.Server.CreateTask(m_ServerUrl, name, txtDescription.Text.Trim(), sourceTaskId);
        }
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        txtName.Focus();
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    private void InitializeComponent()
    {
      txtName = new TextEdit();
      txtDescription = new TextEdit();
      lstSource = new ComboBoxEdit();
      btnOK = new SimpleButton();
      btnCancel = new SimpleButton();
      SuspendLayout();
      txtName.Anchor = txtDescription.Anchor = lstSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtName.Location = new Point(100, 12);
      txtName.Name = "txtName";
      txtName.Size = new Size(272, 20);
      txtName.TabIndex = 1;
      txtDescription.Location = new Point(100, 38);
      txtDescription.Name = "txtDescription";
      txtDescription.Size = new Size(272, 20);
      txtDescription.TabIndex = 2;
      lstSource.Location = new Point(100, 64);
      lstSource.Name = "lstSource";
      lstSource.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstSource.Size = new Size(272, 20);
      lstSource.TabIndex = 3;
      btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnOK.Location = new Point(216, 96);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 4;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(297, 96);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 5;
      btnCancel.Text = "Cancel";
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 131);
      Controls.AddRange(new Control[] { new LabelControl { Text = "Name:", Location = new Point(12, 15) }, txtName,
        new LabelControl { Text = "Description:", Location = new Point(12, 41) }, txtDescription,
        new LabelControl { Text = "Copy of:", Location = new Point(12, 67) }, lstSource, btnOK, btnCancel });
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "TaskNewDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "New Task";
      Load += TaskNewDialog_Load;
      ResumeLayout(false);
    }
  }
}
