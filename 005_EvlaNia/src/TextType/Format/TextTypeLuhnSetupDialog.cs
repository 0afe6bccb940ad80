/*
 * Setup dialog that edits a TextTypeLuhn's code type and length range. Codes lists presets as
 * "name,min,max", and the combo shows only the names. Choosing an entry loads its lengths; the
 * spin editors are enabled only for the first entry, Custom. OK checks the range and then writes
 * the values back into the same TextTypeLuhn object, while Cancel leaves that object untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{
	public class TextTypeLuhnSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly TextTypeLuhn m_Settings;

		private IContainer components;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private LabelControl lblCode;
		private ComboBoxEdit lstCodes;
		private SpinEdit txtMinLength;
		private LabelControl lblMinLength;
		private LabelControl lblMaxLength;
		private SpinEdit txtMaxLength;

		/// <summary>
		/// Setting index 0 fires SelectedIndexChanged and loads preset lengths, so the stored
		/// lengths must be assigned after the selection or they would be overwritten. An unknown
		/// CodeType falls back to Custom.
		/// </summary>
		private void Display(TextTypeLuhn settings)
		{
			this.lstCodes.SelectedIndex = 0;
			for (var i = 0; i < this.lstCodes.Properties.Items.Count; i++)
			{
				if (settings.CodeType == lstCodes.Properties.Items[i].ToString())
				{
					lstCodes.SelectedIndex = i;
					break;
				}
			}

			txtMinLength.Value = (decimal)settings.MinimumLength;
			txtMaxLength.Value = (decimal)settings.MaximumLength;
		}

		private void Save(TextTypeLuhn settings)
		{
			// CodeType stores the displayed preset name, which Display later matches against the
			// combo items.
			settings.CodeType = this.lstCodes.Text;
			settings.MinimumLength = Convert.ToInt32(txtMinLength.Value);
			settings.MaximumLength = Convert.ToInt32(txtMaxLength.Value);
		}

		private readonly string[] Codes = new[]
		{
			"Custom,15,16", "American Express,15,15", "Canadian GST,9,9", "Canadian SIN,9,9", "IMEI,15,15", "Maestro,16,16", "MasterCard,16,16", "VISA,16,16"
		};

		public TextTypeLuhnSetupDialog(AppSettings appSettings, TextTypeLuhn settings)
		{
			InitializeComponent();
			this.Opacity = 0.0;
			m_AppSettings = appSettings;
			m_Settings = settings;

			foreach (var code in Codes)
			{
				lstCodes.Properties.Items.Add(code.Split(',')[0]);
			}

			Display(m_Settings);
		}

		private void TextTypeLuhnSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The OK button's own DialogResult would close the form. Resetting it to None keeps
			// the dialog open when CheckSettings throws, and the settings are saved only after the
			// check passes.
			this.DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		private void CheckSettings()
		{
			if (Convert.ToInt32(txtMaxLength.Value) < Convert.ToInt32(txtMinLength.Value))
			{
				throw new Exception("The minimum length must be less than or equal to the maximum length.");
			}
		}

		private void lstCodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				var i = lstCodes.SelectedIndex;
				if (0 <= i)
				{
					// The length editors are editable only for Custom, at index 0; any preset
					// overwrites both lengths from its entry in Codes.
					txtMinLength.Enabled = txtMaxLength.Enabled = (0 == i);
					txtMinLength.Value = Convert.ToInt32(Codes[i].Split(',')[1]);
					txtMaxLength.Value = Convert.ToInt32(Codes[i].Split(',')[2]);
				}
			}
			catch { }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both spin editors are limited to values from 7 to 40 and start disabled until Custom is
		/// chosen.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lblCode = new DevExpress.XtraEditors.LabelControl();
			this.lstCodes = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtMinLength = new DevExpress.XtraEditors.SpinEdit();
			this.lblMinLength = new DevExpress.XtraEditors.LabelControl();
			this.lblMaxLength = new DevExpress.XtraEditors.LabelControl();
			this.txtMaxLength = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.lstCodes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(147, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(58, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(12, 15);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(28, 13);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "Type:";
			// 
			// lstCodes
			// 
			this.lstCodes.Location = new System.Drawing.Point(58, 12);
			this.lstCodes.Name = "lstCodes";
			this.lstCodes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstCodes.Properties.DropDownRows = 15;
			this.lstCodes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCodes.Size = new System.Drawing.Size(164, 20);
			this.lstCodes.TabIndex = 1;
			this.lstCodes.SelectedIndexChanged += new System.EventHandler(this.lstCodes_SelectedIndexChanged);
			// 
			// txtMinLength
			// 
			this.txtMinLength.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.txtMinLength.Enabled = false;
			this.txtMinLength.Location = new System.Drawing.Point(147, 38);
			this.txtMinLength.Name = "txtMinLength";
			this.txtMinLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMinLength.Properties.Mask.EditMask = "#0";
			this.txtMinLength.Properties.MaxValue = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.txtMinLength.Properties.MinValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.txtMinLength.Size = new System.Drawing.Size(75, 20);
			this.txtMinLength.TabIndex = 3;
			// 
			// lblMinLength
			// 
			this.lblMinLength.Location = new System.Drawing.Point(12, 41);
			this.lblMinLength.Name = "lblMinLength";
			this.lblMinLength.Size = new System.Drawing.Size(77, 13);
			this.lblMinLength.TabIndex = 2;
			this.lblMinLength.Text = "Minimum length:";
			// 
			// lblMaxLength
			// 
			this.lblMaxLength.Location = new System.Drawing.Point(12, 67);
			this.lblMaxLength.Name = "lblMaxLength";
			this.lblMaxLength.Size = new System.Drawing.Size(81, 13);
			this.lblMaxLength.TabIndex = 4;
			this.lblMaxLength.Text = "Maximum length:";
			// 
			// txtMaxLength
			// 
			this.txtMaxLength.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.txtMaxLength.Enabled = false;
			this.txtMaxLength.Location = new System.Drawing.Point(147, 64);
			this.txtMaxLength.Name = "txtMaxLength";
			this.txtMaxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMaxLength.Properties.Mask.EditMask = "#0";
			this.txtMaxLength.Properties.MaxValue = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.txtMaxLength.Properties.MinValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.txtMaxLength.Size = new System.Drawing.Size(75, 20);
			this.txtMaxLength.TabIndex = 5;
			// 
			// TextTypeLuhnSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(234, 133);
			this.Controls.Add(this.lblMaxLength);
			this.Controls.Add(this.txtMaxLength);
			this.Controls.Add(this.lblMinLength);
			this.Controls.Add(this.txtMinLength);
			this.Controls.Add(this.lstCodes);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextTypeLuhnSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Luhn Check - Setup";
			this.Load += new System.EventHandler(this.TextTypeLuhnSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.lstCodes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
