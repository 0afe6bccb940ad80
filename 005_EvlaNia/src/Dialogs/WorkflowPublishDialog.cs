/*
 * Asks whether to publish changes to a named workflow and how to treat documents already imported
 * under it. The caller reads the choice from ExistingDocuments after a Yes (OK) or No (Cancel)
 * result. The constructor puts the workflow name into the question and preselects the Continue
 * option. Load applies stored window settings without resizing, and Help opens an online help
 * page.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
    public class WorkflowPublishDialog : XtraForm
    {
        #region Fields

        private readonly AppSettings m_AppSettings;

        private System.ComponentModel.IContainer components;
        private LabelControl lblQuestion;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private RadioGroup lstExistingDocuments;
        private LabelControl lblExistingDocuments;
        private SimpleButton btnHelp;

        #endregion

        #region Properties

        public UploadWorkflow.ExistingDocuments ExistingDocuments
        {
            // Casts the radio group's selected index straight to the enum, so the item order (use
            // new workflow, don't update, delete) must line up with the enum's numeric values.
            get { return (UploadWorkflow.ExistingDocuments)lstExistingDocuments.SelectedIndex; }
        }

        public string Question
        {
            // Returns the text after the constructor has formatted it, so it already contains the
            // workflow name.
            get { return lblQuestion.Text; }
        }

        #endregion

        #region Constructors

        public WorkflowPublishDialog(AppSettings appSettings, string workflowName)
        {
            InitializeComponent();
            Opacity = 0.0;

            m_AppSettings = appSettings;

            lblQuestion.Text = string.Format(lblQuestion.Text, workflowName);
            // Uses the same index-to-enum mapping in reverse to choose the preselected item.
            lstExistingDocuments.SelectedIndex = (int)UploadWorkflow.ExistingDocuments.Continue;
        }

        #endregion

        #region Methods

        private void WorkflowPublishDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://help.vendor.example/metaserver/help/workflows/#01");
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
            btnOK = new SimpleButton();
            lstExistingDocuments = new RadioGroup();
            lblExistingDocuments = new LabelControl();
            btnHelp = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)lstExistingDocuments.Properties).BeginInit();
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
            lblQuestion.Text = "Do you want to publish the changes to '{0}'?";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(397, 124);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "No";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(308, 124);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "Yes";
            // 
            // lstExistingDocuments
            // 
            lstExistingDocuments.Location = new System.Drawing.Point(172, 31);
            lstExistingDocuments.Name = "lstExistingDocuments";
            lstExistingDocuments.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            lstExistingDocuments.Properties.Appearance.Options.UseBackColor = true;
            lstExistingDocuments.Properties.BorderStyle = BorderStyles.NoBorder;
            lstExistingDocuments.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, "Use new workflow"),
                new RadioGroupItem(null, "Don't update workflow"),
                new RadioGroupItem(null, "Delete")});
            lstExistingDocuments.Size = new System.Drawing.Size(203, 86);
            lstExistingDocuments.TabIndex = 2;
            // 
            // lblExistingDocuments
            // 
            lblExistingDocuments.Location = new System.Drawing.Point(12, 41);
            lblExistingDocuments.Name = "lblExistingDocuments";
            lblExistingDocuments.Size = new System.Drawing.Size(141, 13);
            lblExistingDocuments.TabIndex = 1;
            lblExistingDocuments.Text = "Documents already imported:";
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnHelp.Location = new System.Drawing.Point(12, 124);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 3;
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // WorkflowPublishDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(484, 159);
            Controls.Add(btnHelp);
            Controls.Add(lblExistingDocuments);
            Controls.Add(lblQuestion);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lstExistingDocuments);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WorkflowPublishDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Publish Workflow";
            Load += new EventHandler(WorkflowPublishDialog_Load);
            ((System.ComponentModel.ISupportInitialize)lstExistingDocuments.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
