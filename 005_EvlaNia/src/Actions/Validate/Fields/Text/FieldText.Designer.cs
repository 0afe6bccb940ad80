namespace EvlaNia.Actions.Validate.Fields.Text
{
    partial class FieldText
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timerEnter = new System.Windows.Forms.Timer(this.components);
            this.txtValueCompact = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabelCompact = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).BeginInit();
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
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(0, 26);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtValue.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.EditDuplicate_14;
            this.txtValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, false, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtValue.Properties.DropDownRows = 15;
            this.txtValue.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_Properties_ButtonClick);
            this.txtValue.Size = new System.Drawing.Size(150, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseMove);
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
            // 
            // txtValueCompact
            // 
            this.txtValueCompact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueCompact.Enabled = false;
            this.txtValueCompact.Location = new System.Drawing.Point(50, 13);
            this.txtValueCompact.Name = "txtValueCompact";
            this.txtValueCompact.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtValueCompact.Properties.Appearance.Options.UseFont = true;
            this.txtValueCompact.Properties.DropDownRows = 15;
            this.txtValueCompact.Size = new System.Drawing.Size(100, 20);
            this.txtValueCompact.TabIndex = 5;
            this.txtValueCompact.Visible = false;
            // 
            // txtLabelCompact
            // 
            this.txtLabelCompact.Enabled = false;
            this.txtLabelCompact.Location = new System.Drawing.Point(50, -1);
            this.txtLabelCompact.Name = "txtLabelCompact";
            this.txtLabelCompact.Size = new System.Drawing.Size(72, 13);
            this.txtLabelCompact.TabIndex = 4;
            this.txtLabelCompact.Text = "Label compact:";
            this.txtLabelCompact.Visible = false;
            // 
            // FieldText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtValueCompact);
            this.Controls.Add(this.txtLabelCompact);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtLabel);
            this.Name = "FieldText";
            this.Size = new System.Drawing.Size(150, 48);
            this.SizeChanged += new System.EventHandler(this.FieldText_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl txtLabel;
        private DevExpress.XtraEditors.ComboBoxEdit txtValue;
        private System.Windows.Forms.Timer timerEnter;
        private DevExpress.XtraEditors.ComboBoxEdit txtValueCompact;
        private DevExpress.XtraEditors.LabelControl txtLabelCompact;
    }
}
