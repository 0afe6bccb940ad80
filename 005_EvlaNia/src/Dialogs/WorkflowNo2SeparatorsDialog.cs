/*
 * Tells the user that a workflow cannot hold more than one separation action and points to an
 * online help page; it returns no data. The constructor puts the workflow name into the caption,
 * and Load applies stored window settings with resizing off. The single button, labelled OK, is
 * both the accept and the cancel button and returns DialogResult.Cancel.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
  public class WorkflowNo2SeparatorsDialog : XtraForm
  {
    #region Fields

    private readonly AppSettings m_AppSettings;

    private System.ComponentModel.IContainer components;
    private LabelControl lblQuestion;
    private SimpleButton btnCancel;
    private HyperLinkEdit hyperLink;
    private LabelControl labelControl1;
    private LabelControl labelControl3;
    private LabelControl labelControl4;

    #endregion

    #region Constructors
    public WorkflowNo2SeparatorsDialog(AppSettings appSettings, string workflowName)
    {
      InitializeComponent();
      Opacity = 0.0;

      m_AppSettings = appSettings;

      // The designer caption is "Publish Workflow - {0}", so a workflow named Invoices gives
      // "Publish Workflow - Invoices".
      Text = string.Format(Text, workflowName);
    }

    #endregion

    #region Methods
    
    private void WorkflowNo2SeparatorsDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }

    private void hyperLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
    {
      // Runs when the "our website" link is clicked and hands the help address to Process.Start.
      Process.Start("https://help.vendor.example/metaserver/help/export/030-040");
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
      lblQuestion = new LabelControl();
      btnCancel = new SimpleButton();
      hyperLink = new HyperLinkEdit();
      labelControl1 = new LabelControl();
      labelControl3 = new LabelControl();
      labelControl4 = new LabelControl();
      ((System.ComponentModel.ISupportInitialize)hyperLink.Properties).BeginInit();
      SuspendLayout();
      // 
      // lblQuestion
      // 
      lblQuestion.Appearance.Options.UseTextOptions = true;
      lblQuestion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      lblQuestion.AutoSizeMode = LabelAutoSizeMode.None;
      lblQuestion.Location = new System.Drawing.Point(12, 15);
      lblQuestion.Name = "lblQuestion";
      lblQuestion.Size = new System.Drawing.Size(460, 13);
      lblQuestion.TabIndex = 0;
      lblQuestion.Text = "A workflow may not have multiple separation actions.";
      // 
      // btnCancel
      // 
      btnCancel.Anchor = AnchorStyles.Bottom;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new System.Drawing.Point(205, 98);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new System.Drawing.Size(75, 23);
      btnCancel.TabIndex = 5;
      btnCancel.Text = "OK";
      // 
      // hyperLink
      // 
      hyperLink.EditValue = "our website";
      hyperLink.Location = new System.Drawing.Point(38, 65);
      hyperLink.Name = "hyperLink";
      hyperLink.Properties.AllowFocused = false;
      hyperLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      hyperLink.Properties.Appearance.Options.UseBackColor = true;
      hyperLink.Properties.Appearance.Options.UseTextOptions = true;
      hyperLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      hyperLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      hyperLink.Size = new System.Drawing.Size(62, 18);
      hyperLink.TabIndex = 3;
      hyperLink.TabStop = false;
      hyperLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(hyperLink_OpenLink);
      // 
      // labelControl1
      // 
      labelControl1.Appearance.Options.UseTextOptions = true;
      labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
      labelControl1.Location = new System.Drawing.Point(12, 41);
      labelControl1.Name = "labelControl1";
      labelControl1.Size = new System.Drawing.Size(460, 13);
      labelControl1.TabIndex = 1;
      labelControl1.Text = "You can either simplify your workflow or split it in two separate workflows.";
      // 
      // labelControl3
      // 
      labelControl3.Appearance.Options.UseTextOptions = true;
      labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
      labelControl3.Location = new System.Drawing.Point(12, 67);
      labelControl3.Name = "labelControl3";
      labelControl3.Size = new System.Drawing.Size(26, 13);
      labelControl3.TabIndex = 2;
      labelControl3.Text = "Visit";
      // 
      // labelControl4
      // 
      labelControl4.AutoSizeMode = LabelAutoSizeMode.None;
      labelControl4.Location = new System.Drawing.Point(100, 67);
      labelControl4.Name = "labelControl4";
      labelControl4.Size = new System.Drawing.Size(372, 13);
      labelControl4.TabIndex = 4;
      labelControl4.Text = "for more information how to send documents from one workflow to another.";
      // 
      // WorkflowNo2SeparatorsDialog
      // 
      AcceptButton = btnCancel;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new System.Drawing.Size(484, 133);
      Controls.Add(labelControl4);
      Controls.Add(labelControl3);
      Controls.Add(labelControl1);
      Controls.Add(lblQuestion);
      Controls.Add(btnCancel);
      Controls.Add(hyperLink);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "WorkflowNo2SeparatorsDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      Text = "Publish Workflow - {0}";
      Load += new EventHandler(WorkflowNo2SeparatorsDialog_Load);
      ((System.ComponentModel.ISupportInitialize)hyperLink.Properties).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
