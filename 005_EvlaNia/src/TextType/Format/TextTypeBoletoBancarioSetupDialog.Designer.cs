namespace EvlaNia.TextType.Format
{
  partial class TextTypeBoletoBancarioSetupDialog
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.lblFormat = new DevExpress.XtraEditors.LabelControl();
      this.lstFormat = new DevExpress.XtraEditors.RadioGroup();
      ((System.ComponentModel.ISupportInitialize)(this.lstFormat.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(147, 98);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(58, 98);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblFormat
      // 
      this.lblFormat.Location = new System.Drawing.Point(12, 15);
      this.lblFormat.Name = "lblFormat";
      this.lblFormat.Size = new System.Drawing.Size(38, 13);
      this.lblFormat.TabIndex = 0;
      this.lblFormat.Text = "Format:";
      // 
      // lstFormat
      // 
      this.lstFormat.Location = new System.Drawing.Point(70, 5);
      this.lstFormat.Name = "lstFormat";
      this.lstFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.lstFormat.Properties.Appearance.Options.UseBackColor = true;
      this.lstFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.lstFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Manual input"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Barcode"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Both")});
      this.lstFormat.Size = new System.Drawing.Size(152, 86);
      this.lstFormat.TabIndex = 1;
      // 
      // TextTypeBoletoBancarioSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(234, 133);
      this.Controls.Add(this.lstFormat);
      this.Controls.Add(this.lblFormat);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TextTypeBoletoBancarioSetupDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Boleto Bancário - Setup";
      this.Load += new System.EventHandler(this.TextTypeBoletoBancarioSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.lstFormat.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.LabelControl lblFormat;
    private DevExpress.XtraEditors.RadioGroup lstFormat;
  }
}
