/*
 * Modal dialog that edits a TextTypeVatBe's Format through a three-item radio group. The
 * constructor shows the current value, and only the OK click writes the choice back, so Cancel
 * leaves the settings unchanged.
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

namespace EvlaNia.TextType.Format;

public class TextTypeVatBeSetupDialog : XtraForm
{
	private readonly AppSettings m_AppSettings;

	/// <summary>
	/// This is the caller's own instance, and Save changes it directly.
	/// </summary>
	private readonly TextTypeVatBe m_Settings;

	private IContainer components;

	private SimpleButton btnCancel;

	private SimpleButton btnOK;

	private LabelControl lblFormat;

	private RadioGroup lstFormat;

	private void Display(TextTypeVatBe settings)
	{
		lstFormat.SelectedIndex = settings.Format;
	}

	private void Save(TextTypeVatBe settings)
	{
		settings.Format = lstFormat.SelectedIndex;
	}

	public TextTypeVatBeSetupDialog(AppSettings appSettings, TextTypeVatBe settings)
	{
		InitializeComponent();
		// The form starts fully transparent. The Load handler applies the window settings stored
		// under this form's Name.
		Opacity = 0.0;
		m_AppSettings = appSettings;
		m_Settings = settings;
		Display(m_Settings);
	}

	private void TextTypeVatBeSetupDialog_Load(object sender, EventArgs e)
	{
		this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		Save(m_Settings);
		DialogResult = DialogResult.OK;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The radio items must stay in Format order: 0 for bare digits, 1 for prefixed, 2 for both.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.btnOK = new DevExpress.XtraEditors.SimpleButton();
		this.lblFormat = new DevExpress.XtraEditors.LabelControl();
		this.lstFormat = new DevExpress.XtraEditors.RadioGroup();
		((ISupportInitialize)this.lstFormat.Properties).BeginInit();
		this.SuspendLayout();
		this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.Location = new Point(147, 98);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new Size(75, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "Cancel";
		this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btnOK.DialogResult = DialogResult.OK;
		this.btnOK.Location = new Point(58, 98);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new Size(75, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new EventHandler(btnOK_Click);
		this.lblFormat.Location = new Point(12, 15);
		this.lblFormat.Name = "lblFormat";
		this.lblFormat.Size = new Size(38, 13);
		this.lblFormat.TabIndex = 0;
		this.lblFormat.Text = "Format:";
		this.lstFormat.Location = new Point(70, 5);
		this.lstFormat.Name = "lstFormat";
		this.lstFormat.Properties.Appearance.BackColor = Color.Transparent;
		this.lstFormat.Properties.Appearance.Options.UseBackColor = true;
		this.lstFormat.Properties.BorderStyle = BorderStyles.NoBorder;
		this.lstFormat.Properties.Items.AddRange(new RadioGroupItem[3]
		{
			new RadioGroupItem(null, "10 digits"),
			new RadioGroupItem(null, "\"BE\" + 10 digits"),
			new RadioGroupItem(null, "Both")
		});
		this.lstFormat.Size = new Size(152, 86);
		this.lstFormat.TabIndex = 1;
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new Size(234, 133);
		this.Controls.Add(this.lstFormat);
		this.Controls.Add(this.lblFormat);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "TextTypeVatBeSetupDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Belgian VAT Number - Setup";
		this.Load += new EventHandler(TextTypeVatBeSetupDialog_Load);
		((ISupportInitialize)this.lstFormat.Properties).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
