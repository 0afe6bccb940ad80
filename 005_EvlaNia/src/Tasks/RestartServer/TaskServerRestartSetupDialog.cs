/*
 * Modal setup dialog for the Restart MetaServer action that shows fixed guidance text and has no
 * editable fields. The constructor builds the controls and title, and Load restores stored window
 * settings. OK runs CheckSettings and then Save before closing with OK, while Cancel closes with
 * Cancel through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.RestartServer
{
	public class TaskServerRestartSetupDialog : XtraForm
	{
		#region Private Variables
		private readonly AppSettings m_AppSettings;
		private readonly TaskServerRestartSettings m_Settings;
		#endregion
		#region Private Methods
		private void Display(TaskServerRestartSettings settings)
		{
		}
		private void Save(TaskServerRestartSettings settings)
		{
		}
		#endregion
		#region Constructors
		public TaskServerRestartSetupDialog(AppSettings appSettings,TaskServerRestartSettings settings, string actionNumber, ServerInfo serverInfo)
		{
			InitializeComponent();
			Opacity = 0;
			// The title is built from the action number and label, for example "2 Restart
			// MetaServer - Setup", and replaces the default set in InitializeComponent.
			Text = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			Display(m_Settings);
		}
		#endregion
		#region Private Events
		private void TaskServerRestartSetupDialog_Load(object sender, EventArgs e)
		{
			// Window settings are looked up by the form's Name, and the user may resize only the
			// width.
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
		}
		private void btnOK_Click(object sender,EventArgs e)
		{
			// The result is reset first so that a check or save that throws leaves the modal form
			// open with an error message; only a successful pass sets OK, which closes the form.
			DialogResult=System.Windows.Forms.DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult=System.Windows.Forms.DialogResult.OK;
			}
			catch(Exception exception)
			{
				XtraMessageBox.Show(this,exception.Message,Text);
			}
		}
		void CheckSettings()
		{
		}
		void btnHelp_Click (object sender,EventArgs e)
		{
		}
		#endregion
		#region Designer
		private System.ComponentModel.IContainer components;
		private SimpleButton btnOK;
		private SimpleButton btnHelp;
		private SimpleButton btnCancel;
		private LabelControl lblDescription;
		private LabelControl lblDescription2;
		private LabelControl labelControl1;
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
			btnOK = new SimpleButton();
			btnHelp = new SimpleButton();
			btnCancel = new SimpleButton();
			lblDescription = new LabelControl();
			lblDescription2 = new LabelControl();
			labelControl1 = new LabelControl();
			SuspendLayout();
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(343, 88);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 4;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// btnHelp
			// 
			btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnHelp.Enabled = false;
			btnHelp.Location = new Point(254, 88);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(75, 23);
			btnHelp.TabIndex = 3;
			btnHelp.Text = "Help";
			btnHelp.Visible = false;
			btnHelp.Click += new EventHandler(btnHelp_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new Point(432, 88);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Cancel";
			// 
			// lblDescription
			// 
			lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
			lblDescription.Location = new Point(12, 15);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new Size(515, 13);
			lblDescription.TabIndex = 0;
			lblDescription.Text = "Only run the Restart MetaServer action when no one is Validating or Organizing documents,";
			// 
			// lblDescription2
			// 
			lblDescription2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblDescription2.AutoSizeMode = LabelAutoSizeMode.None;
			lblDescription2.Location = new Point(12, 37);
			lblDescription2.Name = "lblDescription2";
			lblDescription2.Size = new Size(515, 13);
			lblDescription2.TabIndex = 1;
			lblDescription2.Text = "for example every midnight.";
			// 
			// labelControl1
			// 
			labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
			labelControl1.Location = new Point(12, 59);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(515, 13);
			labelControl1.TabIndex = 2;
			labelControl1.Text = "Or run it at any moment when MetaServer is running workflows without Organize or Validate actions.";
			// 
			// TaskServerRestartSetupDialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(539, 123);
			Controls.Add(labelControl1);
			Controls.Add(lblDescription2);
			Controls.Add(lblDescription);
			Controls.Add(btnOK);
			Controls.Add(btnHelp);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TaskServerRestartSetupDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Restart Server - Setup";
			Load += new EventHandler(TaskServerRestartSetupDialog_Load);
			ResumeLayout(false);
		}
		#endregion
	}
}
