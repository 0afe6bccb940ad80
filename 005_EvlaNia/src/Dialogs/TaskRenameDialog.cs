using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Dialogs
{
  public class TaskRenameDialog : XtraForm
  {
    #region Fields

    private readonly AppSettings m_AppSettings;
    private readonly string m_ServerUrl;
    private readonly DisplayTask m_Task;
    private readonly ComboBoxItemCollection m_Tasks;

    private System.ComponentModel.IContainer components;
    private TextEdit txtName;
    private LabelControl lblName;
    private SimpleButton btnCancel;
    private SimpleButton btnOK;

    #endregion

    #region Constructors
    public TaskRenameDialog(AppSettings appSettings, string serverUrl, DisplayTask task,
                              ComboBoxItemCollection tasks)
    {
      InitializeComponent();
      Opacity = 0.0;

      m_AppSettings = appSettings;
      m_ServerUrl = serverUrl;

      txtName.Text = task.Name;
      m_Task = task;
      m_Tasks = tasks;
    }

    #endregion


    #region Methods

    private void TaskRenameDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Cleared first because btnOK has no DialogResult of its own. A validation or server failure
      // then leaves the dialog open for another try.
      DialogResult = DialogResult.None;
      try
      {
        string name = CheckSettings();
        // An unchanged name closes the dialog as Cancel without calling the server.
        if (name == m_Task.Name)
        {
          DialogResult = DialogResult.Cancel;
          return;
        }
        RenameTask(name);
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    /// <summary>
    /// Trims the name, then checks it only when it differs from the current name. Checks run in
    /// order: empty, invalid file name characters, already in use. Each failure focuses the text
    /// box and throws the message to show.
    /// </summary>
    private string CheckSettings()
    {
      string name = txtName.Text.Trim();
      if (name != m_Task.Name)
      {
        if (string.IsNullOrEmpty(name))
        {
          txtName.Focus();
          throw new Exception("Please provide a task Name.");
        }

        int index = name.IndexOfAny(Path.GetInvalidFileNameChars());
        if (-1 != index)
        {
          txtName.Focus();
          throw new Exception(string.Format("{0} may not be used in the name.", name[index]));
        }

        // The comparison is exact and case-sensitive. The task being renamed never matches
        // here, because its own name was excluded above.
        foreach (DisplayTask task in m_Tasks)
        {
          if (task.Name == name)
          {
            txtName.Focus();
            throw new Exception("This name is already assigned to an existing task.");
          }
        }
      }
      return name;
    }

    private void RenameTask(string name)
    {
      try
      {
        using (new WaitCursor(this))
        {
          MetaServer.Server.RenameTask(m_ServerUrl, m_Task.TaskId, name);
        }
      }
      catch (Exception ex)
      {
        // Wraps the server error with the target name; btnOK_Click shows it and keeps the dialog
        // open.
        throw new Exception("Unable to rename task to " + name + ".\r\n\r\n" + ex.Message);
      }
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      txtName = new TextEdit();
      lblName = new LabelControl();
      btnCancel = new SimpleButton();
      btnOK = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)txtName.Properties).BeginInit();
      SuspendLayout();
      // 
      // txtName
      // 
      txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtName.Location = new System.Drawing.Point(90, 12);
      txtName.Name = "txtName";
      txtName.Size = new System.Drawing.Size(282, 20);
      txtName.TabIndex = 1;
      // 
      // lblName
      // 
      lblName.Location = new System.Drawing.Point(12, 15);
      lblName.Name = "lblName";
      lblName.Size = new System.Drawing.Size(31, 13);
      lblName.TabIndex = 0;
      lblName.Text = "Name:";
      // 
      // btnCancel
      // 
      btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new System.Drawing.Point(297, 44);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new System.Drawing.Size(75, 23);
      btnCancel.TabIndex = 3;
      btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnOK.Location = new System.Drawing.Point(208, 44);
      btnOK.Name = "btnOK";
      btnOK.Size = new System.Drawing.Size(75, 23);
      btnOK.TabIndex = 2;
      btnOK.Text = "OK";
      btnOK.Click += new EventHandler(btnOK_Click);
      // 
      // TaskRenameDialog
      // 
      AcceptButton = btnOK;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new System.Drawing.Size(384, 79);
      Controls.Add(txtName);
      Controls.Add(lblName);
      Controls.Add(btnCancel);
      Controls.Add(btnOK);
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "TaskRenameDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Rename Task";
      Load += new EventHandler(TaskRenameDialog_Load);
      ((System.ComponentModel.ISupportInitialize)txtName.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
