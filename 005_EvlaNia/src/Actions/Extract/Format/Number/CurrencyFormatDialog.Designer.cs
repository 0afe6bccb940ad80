using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace EvlaNia.Actions.Extract.Format.Number
{
	public partial class CurrencyFormatDialog : XtraForm
	{
		private System.ComponentModel.IContainer components;
		private TextEdit txtDigitGroupingSymbol;
		private LabelControl lblDigitGroupingSymbol;
		private SpinEdit txtDecimals;
		private LabelControl lblDecimals;
		private TextEdit txtDecimalSeparator;
		private LabelControl lblDecimalSeparator;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private TextEdit txtCurrencySymbol;
		private LabelControl lblCurrencySymbol;
		private LabelControl lblPositiveFormat;
		private ComboBoxEdit lstPositiveFormat;
		private ComboBoxEdit lstNegativeFormat;
		private LabelControl lblNegativeFormat;
		private SimpleButton btnReset;

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);

		}

		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.txtDigitGroupingSymbol = new TextEdit();
			this.lblDigitGroupingSymbol = new LabelControl();
			this.txtDecimals = new SpinEdit();
			this.lblDecimals = new LabelControl();
			this.txtDecimalSeparator = new TextEdit();
			this.lblDecimalSeparator = new LabelControl();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.txtCurrencySymbol = new TextEdit();
			this.lblCurrencySymbol = new LabelControl();
			this.lblPositiveFormat = new LabelControl();
			this.lstPositiveFormat = new ComboBoxEdit();
			this.lstNegativeFormat = new ComboBoxEdit();
			this.lblNegativeFormat = new LabelControl();
			this.btnReset = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtDigitGroupingSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimals.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencySymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPositiveFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNegativeFormat.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtDigitGroupingSymbol
			// 
			this.txtDigitGroupingSymbol.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.txtDigitGroupingSymbol.Location = new System.Drawing.Point(132, 90);
			this.txtDigitGroupingSymbol.Name = "txtDigitGroupingSymbol";
			this.txtDigitGroupingSymbol.Size = new System.Drawing.Size(43, 20);
			this.txtDigitGroupingSymbol.TabIndex = 7;
			// 
			// lblDigitGroupingSymbol
			// 
			
			this.lblDigitGroupingSymbol.Location = new System.Drawing.Point(12, 93);
			this.lblDigitGroupingSymbol.Name = "lblDigitGroupingSymbol";
			this.lblDigitGroupingSymbol.Size = new System.Drawing.Size(106, 13);
			this.lblDigitGroupingSymbol.TabIndex = 6;
			this.lblDigitGroupingSymbol.Text = "Digit grouping symbol:";
			// 
			// txtDecimals
			// 
			this.txtDecimals.EditValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.txtDecimals.Location = new System.Drawing.Point(132, 64);
			this.txtDecimals.Name = "txtDecimals";
			this.txtDecimals.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
			this.txtDecimals.Properties.Mask.EditMask = "0";
			this.txtDecimals.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.txtDecimals.Size = new System.Drawing.Size(43, 20);
			this.txtDecimals.TabIndex = 5;
			// 
			// lblDecimals
			// 
			
			this.lblDecimals.Location = new System.Drawing.Point(12, 67);
			this.lblDecimals.Name = "lblDecimals";
			this.lblDecimals.Size = new System.Drawing.Size(95, 13);
			this.lblDecimals.TabIndex = 4;
			this.lblDecimals.Text = "Digits after decimal:";
			// 
			// txtDecimalSeparator
			// 
			this.txtDecimalSeparator.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.txtDecimalSeparator.Location = new System.Drawing.Point(132, 38);
			this.txtDecimalSeparator.Name = "txtDecimalSeparator";
			this.txtDecimalSeparator.Size = new System.Drawing.Size(43, 20);
			this.txtDecimalSeparator.TabIndex = 3;
			// 
			// lblDecimalSeparator
			// 
			
			this.lblDecimalSeparator.Location = new System.Drawing.Point(12, 41);
			this.lblDecimalSeparator.Name = "lblDecimalSeparator";
			this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
			this.lblDecimalSeparator.TabIndex = 2;
			this.lblDecimalSeparator.Text = "Decimal symbol:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(221, 174);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(132, 174);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 13;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtCurrencySymbol
			// 
			this.txtCurrencySymbol.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.txtCurrencySymbol.Location = new System.Drawing.Point(132, 12);
			this.txtCurrencySymbol.Name = "txtCurrencySymbol";
			this.txtCurrencySymbol.Size = new System.Drawing.Size(43, 20);
			this.txtCurrencySymbol.TabIndex = 1;
			// 
			// lblCurrencySymbol
			// 
			
			this.lblCurrencySymbol.Location = new System.Drawing.Point(12, 15);
			this.lblCurrencySymbol.Name = "lblCurrencySymbol";
			this.lblCurrencySymbol.Size = new System.Drawing.Size(38, 13);
			this.lblCurrencySymbol.TabIndex = 0;
			this.lblCurrencySymbol.Text = "Symbol:";
			// 
			// lblPositiveFormat
			// 
			
			this.lblPositiveFormat.Location = new System.Drawing.Point(12, 119);
			this.lblPositiveFormat.Name = "lblPositiveFormat";
			this.lblPositiveFormat.Size = new System.Drawing.Size(76, 13);
			this.lblPositiveFormat.TabIndex = 8;
			this.lblPositiveFormat.Text = "Positive format:";
			// 
			// lstPositiveFormat
			// 
			this.lstPositiveFormat.Location = new System.Drawing.Point(132, 116);
			this.lstPositiveFormat.Name = "lstPositiveFormat";
			this.lstPositiveFormat.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.lstPositiveFormat.Properties.Items.AddRange(new object[] {
			"$1.1",
			"1.1$",
			"$ 1.1",
			"1.1 $"});
			this.lstPositiveFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstPositiveFormat.Size = new System.Drawing.Size(75, 20);
			this.lstPositiveFormat.TabIndex = 9;
			// 
			// lstNegativeFormat
			// 
			this.lstNegativeFormat.Location = new System.Drawing.Point(132, 142);
			this.lstNegativeFormat.Name = "lstNegativeFormat";
			this.lstNegativeFormat.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.lstNegativeFormat.Properties.Items.AddRange(new object[] {
			"($1.1)",
			"-$1.1",
			"$-1.1",
			"$1.1-",
			"(1.1$)",
			"-1.1$",
			"1.1-$",
			"1.1$-",
			"-1.1 $",
			"-$ 1.1",
			"1.1 $-",
			"$ 1.1-",
			"$ -1.1",
			"1.1- $",
			"($ 1.1)",
			"(1.1 $)"});
			this.lstNegativeFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstNegativeFormat.Size = new System.Drawing.Size(75, 20);
			this.lstNegativeFormat.TabIndex = 11;
			// 
			// lblNegativeFormat
			// 
			
			this.lblNegativeFormat.Location = new System.Drawing.Point(12, 145);
			this.lblNegativeFormat.Name = "lblNegativeFormat";
			this.lblNegativeFormat.Size = new System.Drawing.Size(82, 13);
			this.lblNegativeFormat.TabIndex = 10;
			this.lblNegativeFormat.Text = "Negative format:";
			// 
			// btnReset
			// 
			this.btnReset.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnReset.Location = new System.Drawing.Point(12, 174);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(75, 23);
			this.btnReset.TabIndex = 12;
			this.btnReset.Text = "Reset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// CurrencyFormatDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(308, 209);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lstNegativeFormat);
			this.Controls.Add(this.lblNegativeFormat);
			this.Controls.Add(this.lstPositiveFormat);
			this.Controls.Add(this.lblPositiveFormat);
			this.Controls.Add(this.txtCurrencySymbol);
			this.Controls.Add(this.lblCurrencySymbol);
			this.Controls.Add(this.txtDigitGroupingSymbol);
			this.Controls.Add(this.lblDigitGroupingSymbol);
			this.Controls.Add(this.txtDecimals);
			this.Controls.Add(this.lblDecimals);
			this.Controls.Add(this.txtDecimalSeparator);
			this.Controls.Add(this.lblDecimalSeparator);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "CurrencyFormatDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Currency Format - Setup";
			this.Load += new System.EventHandler(this.CurrencyFormatDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtDigitGroupingSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimals.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrencySymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPositiveFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNegativeFormat.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
