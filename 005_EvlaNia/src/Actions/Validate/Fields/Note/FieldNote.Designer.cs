namespace EvlaNia.Actions.Validate.Fields.Note
{
    partial class FieldNote
    {
        /// <summary> 
        /// Stores components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl txtLabel;
        private System.Windows.Forms.Timer timerEnter;
        private System.Windows.Forms.RichTextBox txtValue;
        private DevExpress.XtraEditors.ComboBoxEdit txtValueCompact;
        private DevExpress.XtraEditors.LabelControl txtLabelCompact;
        private DevExpress.XtraEditors.TextEdit txtBorder;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.timerEnter = new System.Windows.Forms.Timer(this.components);
            this.txtValue = new System.Windows.Forms.RichTextBox();
            this.txtValueCompact = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabelCompact = new DevExpress.XtraEditors.LabelControl();
            this.txtBorder = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(0, 8);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(29, 13);
            this.txtLabel.TabIndex = 0;
            this.txtLabel.Text = "Label:";
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Location = new System.Drawing.Point(3, 27);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(145, 31);
            this.txtValue.TabIndex = 5;
            this.txtValue.Text = "";
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseMove);
            // 
            // txtValueCompact
            // 
            this.txtValueCompact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueCompact.Enabled = false;
            this.txtValueCompact.Location = new System.Drawing.Point(50, 13);
            this.txtValueCompact.Name = "txtValueCompact";
            this.txtValueCompact.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueCompact.Properties.Appearance.Options.UseFont = true;
            this.txtValueCompact.Properties.DropDownRows = 15;
            this.txtValueCompact.Size = new System.Drawing.Size(100, 20);
            this.txtValueCompact.TabIndex = 9;
            this.txtValueCompact.Visible = false;
            // 
            // txtLabelCompact
            // 
            this.txtLabelCompact.Enabled = false;
            this.txtLabelCompact.Location = new System.Drawing.Point(50, -1);
            this.txtLabelCompact.Name = "txtLabelCompact";
            this.txtLabelCompact.Size = new System.Drawing.Size(72, 13);
            this.txtLabelCompact.TabIndex = 8;
            this.txtLabelCompact.Text = "Label compact:";
            this.txtLabelCompact.Visible = false;
            // 
            // txtBorder
            // 
            this.txtBorder.Location = new System.Drawing.Point(0, 26);
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Properties.AutoHeight = false;
            this.txtBorder.Size = new System.Drawing.Size(150, 33);
            this.txtBorder.TabIndex = 2;
            this.txtBorder.TabStop = false;
            this.txtBorder.Enter += new System.EventHandler(this.txtBorder_Enter);
            // 
            // FieldNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValueCompact);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtLabelCompact);
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.txtLabel);
            this.Name = "FieldNote";
            this.Size = new System.Drawing.Size(150, 61);
            this.SizeChanged += new System.EventHandler(this.FieldNote_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
