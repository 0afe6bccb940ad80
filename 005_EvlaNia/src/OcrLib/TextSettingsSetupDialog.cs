/*
 * Modal dialog that edits the Location of a TextSettings object in place. The constructor selects
 * the combo item whose index equals the current enum value. OK writes the selected index back as a
 * TextLocation. The form starts with Opacity 0, and Load applies the window settings stored under
 * the form's name.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.Utils;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.OcrLib {
	public class TextSettingsSetupDialog : DevExpress.XtraEditors.XtraForm {
		public TextSettingsSetupDialog(RaltaVik.AppSettings appSettings, RaltaVik.TextSettings settings) {
			this.InitializeComponent();
			base.Opacity = 0.0;
			this.m_AppSettings = appSettings;
			this.m_Settings = settings;
			this.lstLocation.SelectedIndex = (int)this.m_Settings.Location;
		}

		private void TextSettingsSetupDialog_Load(object sender, EventArgs e) {
			this.AllowResize(this.m_AppSettings.WindowSettings(base.Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
		}

		private void btnOK_Click(object sender, EventArgs e) {
			try {
				// The index is cast straight to the enum, so the order of the combo items in
				// InitializeComponent must match the order of the TextLocation values.
				this.m_Settings.Location = (RaltaVik.TextSettings.TextLocation)this.lstLocation.SelectedIndex;
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			} catch (Exception ex) {
				// The message box uses the dialog's title as its caption.
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, base.Text);
			}
		}

		private readonly RaltaVik.AppSettings m_AppSettings;

		private readonly RaltaVik.TextSettings m_Settings;

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.lblLocation = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lstLocation = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstLocation.Properties.BeginInit();
			base.SuspendLayout();
			this.lblLocation.Location = new Point(12, 15);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new Size(44, 13);
			this.lblLocation.TabIndex = 0;
			this.lblLocation.Text = "Location:";
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new Point(190, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new Point(101, 46);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += this.btnOK_Click;
			this.lstLocation.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lstLocation.Location = new Point(101, 12);
			this.lstLocation.Name = "lstLocation";
			this.lstLocation.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)
			});
			this.lstLocation.Properties.DropDownRows = 15;
			this.lstLocation.Properties.Items.AddRange(new object[] {
				"Anywhere in the line",
				"Beginning of line",
				"End of line",
				"Beginning of word group",
				"End of word group",
				"Beginning of word",
				"End of word"
			});
			this.lstLocation.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstLocation.Size = new Size(164, 20);
			this.lstLocation.TabIndex = 1;
			base.AcceptButton = this.btnOK;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new Size(277, 81);
			base.Controls.Add(this.lstLocation);
			base.Controls.Add(this.lblLocation);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TextSettingsSetupDialog";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Text - Setup";
			base.Load += this.TextSettingsSetupDialog_Load;
			this.lstLocation.Properties.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		private LabelControl lblLocation;

		private SimpleButton btnCancel;

		private SimpleButton btnOK;

		private ComboBoxEdit lstLocation;
	}
}
