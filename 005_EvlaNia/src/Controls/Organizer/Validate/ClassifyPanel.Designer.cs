namespace EvlaNia.Controls.Organizer.Validate {
	partial class ClassifyPanel {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.panelFields = new EvlaNia.Actions.Validate.Fields.FieldsPanel();
			this.panelDocumentType = new EvlaNia.Actions.Validate.Fields.FieldsPanel();
			this.SuspendLayout();
			// 
			// panelFields
			// 
			this.panelFields.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelFields.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelFields.Appearance.Options.UseBackColor = true;
			this.panelFields.Location = new System.Drawing.Point(0, 60);
			this.panelFields.Name = "panelFields";
			this.panelFields.Size = new System.Drawing.Size(150, 240);
			this.panelFields.TabIndex = 1;
			// 
			// panelDocumentType
			// 
			this.panelDocumentType.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) );
			this.panelDocumentType.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelDocumentType.Appearance.Options.UseBackColor = true;
			this.panelDocumentType.Location = new System.Drawing.Point(0, 0);
			this.panelDocumentType.Name = "panelDocumentType";
			this.panelDocumentType.Size = new System.Drawing.Size(150, 54);
			this.panelDocumentType.TabIndex = 0;
			// 
			// ClassifyPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelDocumentType);
			this.Controls.Add(this.panelFields);
			this.Name = "ClassifyPanel";
			this.Size = new System.Drawing.Size(150, 300);
			this.ResumeLayout(false);
		}

		private EvlaNia.Actions.Validate.Fields.FieldsPanel panelFields;
		private EvlaNia.Actions.Validate.Fields.FieldsPanel panelDocumentType;
	}
}
