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
  /// Creates a workflow on the server, empty or as a copy of an existing one; the name is checked
  /// as WorkflowRenameDialog checks it. NewWorkflowId holds the created workflow. TaskNewDialog
  /// does the same for a task.
  /// </summary>
  public class WorkflowNewDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly string m_Kind;
    private readonly object[] m_Sources;
    private readonly Func<object, string> m_NameOf;
    private readonly Func<string, string, object, Guid> m_Create;

    private TextEdit txtName;
    private TextEdit txtDescription;
    private ComboBoxEdit lstSource;
    private SimpleButton btnOK;
    private SimpleButton btnCancel;

    public Guid NewWorkflowId { get; private set; }

    public WorkflowNewDialog(AppSettings appSettings, string serverUrl, ComboBoxItemCollection workflows)
      : this(appSettings, "Workflow", workflows.OfType<DisplayWorkflow>().Where(workflow => !workflow.Separator).ToArray(), source => ((DisplayWorkflow)source).Name,
          (name, description, source) => MetaServer.Server.CreateWorkflow(serverUrl, name, description, source is DisplayWorkflow workflow ? workflow.WorkflowId : Guid.Empty))
    {
    }

    /// <param name="kind">"Workflow" or "Task", in the caption and the messages.</param>
    /// <param name="create">Creates the named item on the server, copying the chosen source (the "(none)" entry for none); gives its id.</param>
    protected WorkflowNewDialog(AppSettings appSettings, string kind, object[] sources, Func<object, string> nameOf, Func<string, string, object, Guid> create)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_Kind = kind;
      m_Sources = sources;
      m_NameOf = nameOf;
      m_Create = create;
      Name = GetType().Name;
      Text = "New " + kind;
      lstSource.Properties.Items.Add("(none)");
      lstSource.Properties.Items.AddRange(sources);
      lstSource.SelectedIndex = 0;
    }

    private void WorkflowNewDialog_Load(object sender, EventArgs e)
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
          throw new Exception("Please provide a " + m_Kind.ToLower() + " Name.");
        int index = name.IndexOfAny(Path.GetInvalidFileNameChars());
        if (-1 != index)
          throw new Exception(string.Format("{0} may not be used in the name.", name[index]));
        if (m_Sources.Any(source => m_NameOf(source) == name))
          throw new Exception("This name is already assigned to an existing " + m_Kind.ToLower() + ".");
        using (new WaitCursor(this))
        {
          NewWorkflowId = m_Create(name, txtDescription.Text.Trim(), lstSource.EditValue);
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
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Load += WorkflowNewDialog_Load;
      ResumeLayout(false);
    }
  }
}
