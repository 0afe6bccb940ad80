namespace EvlaNia.Actions.Validate.Fields
{
    partial class FieldsPanel
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvlaNia.Document.FieldValue fieldValue1 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue2 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue3 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue4 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue5 = new EvlaNia.Document.FieldValue();
            this.tabPrevDoc = new DevExpress.XtraEditors.XtraUserControl();
            this.fields = new DevExpress.XtraEditors.XtraScrollableControl();
            this.field5 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field4 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field3 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field2 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field1 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.tabNextDoc = new DevExpress.XtraEditors.XtraUserControl();
            this.timerNext = new System.Windows.Forms.Timer(this.components);
            this.timerPrevious = new System.Windows.Forms.Timer(this.components);
            this.tabExitFocus = new DevExpress.XtraEditors.XtraUserControl();
            this.fields.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrevDoc
            // 
            this.tabPrevDoc.Location = new System.Drawing.Point(0, 0);
            this.tabPrevDoc.Name = "tabPrevDoc";
            this.tabPrevDoc.Size = new System.Drawing.Size(35, 12);
            this.tabPrevDoc.TabIndex = 0;
            this.tabPrevDoc.Enter += new System.EventHandler(this.tabPrevDoc_Enter);
            // 
            // fields
            // 
            this.fields.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.fields.Appearance.Options.UseBackColor = true;
            this.fields.Controls.Add(this.field5);
            this.fields.Controls.Add(this.field4);
            this.fields.Controls.Add(this.field3);
            this.fields.Controls.Add(this.field2);
            this.fields.Controls.Add(this.field1);
            this.fields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fields.Location = new System.Drawing.Point(0, 0);
            this.fields.Name = "fields";
            this.fields.Size = new System.Drawing.Size(150, 150);
            this.fields.TabIndex = 1;
            this.fields.TabStop = false;
            // 
            // field5
            // 
            this.field5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field5.Enabled = false;
            this.field5.Location = new System.Drawing.Point(10, 197);
            this.field5.Name = "field5";
            this.field5.Size = new System.Drawing.Size(130, 46);
            this.field5.TabIndex = 4;
            this.field5.Value = fieldValue1;
            this.field5.Visible = false;
            // 
            // field4
            // 
            this.field4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field4.Enabled = false;
            this.field4.Location = new System.Drawing.Point(10, 149);
            this.field4.Name = "field4";
            this.field4.Size = new System.Drawing.Size(130, 46);
            this.field4.TabIndex = 3;
            this.field4.Value = fieldValue2;
            this.field4.Visible = false;
            // 
            // field3
            // 
            this.field3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field3.Enabled = false;
            this.field3.Location = new System.Drawing.Point(10, 101);
            this.field3.Name = "field3";
            this.field3.Size = new System.Drawing.Size(130, 46);
            this.field3.TabIndex = 2;
            this.field3.Value = fieldValue3;
            this.field3.Visible = false;
            // 
            // field2
            // 
            this.field2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field2.Enabled = false;
            this.field2.Location = new System.Drawing.Point(10, 53);
            this.field2.Name = "field2";
            this.field2.Size = new System.Drawing.Size(130, 46);
            this.field2.TabIndex = 1;
            this.field2.Value = fieldValue4;
            this.field2.Visible = false;
            // 
            // field1
            // 
            this.field1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field1.Enabled = false;
            this.field1.Location = new System.Drawing.Point(10, 5);
            this.field1.Name = "field1";
            this.field1.Size = new System.Drawing.Size(130, 46);
            this.field1.TabIndex = 0;
            this.field1.Value = fieldValue5;
            this.field1.Visible = false;
            // 
            // tabNextDoc
            // 
            this.tabNextDoc.Location = new System.Drawing.Point(0, 40);
            this.tabNextDoc.Name = "tabNextDoc";
            this.tabNextDoc.Size = new System.Drawing.Size(35, 12);
            this.tabNextDoc.TabIndex = 2;
            this.tabNextDoc.Enter += new System.EventHandler(this.tabNextDoc_Enter);
            // 
            // timerNext
            // 
            this.timerNext.Tick += new System.EventHandler(this.timerNext_Tick);
            // 
            // timerPrevious
            // 
            this.timerPrevious.Tick += new System.EventHandler(this.timerPrevious_Tick);
            // 
            // tabExitFocus
            // 
            this.tabExitFocus.Location = new System.Drawing.Point(0, 80);
            this.tabExitFocus.Name = "tabExitFocus";
            this.tabExitFocus.Size = new System.Drawing.Size(35, 12);
            this.tabExitFocus.TabIndex = 3;
            this.tabExitFocus.TabStop = false;
            this.tabExitFocus.Enter += new System.EventHandler(this.tabExitFocus_Enter);
            this.tabExitFocus.Leave += new System.EventHandler(this.tabExitFocus_Leave);
            // 
            // FieldsPanel
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fields);
            this.Controls.Add(this.tabPrevDoc);
            this.Controls.Add(this.tabNextDoc);
            this.Controls.Add(this.tabExitFocus);
            this.Name = "FieldsPanel";
            this.SizeChanged += new System.EventHandler(this.FieldsPanel_SizeChanged);
            this.fields.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.XtraUserControl tabPrevDoc;
        private DevExpress.XtraEditors.XtraScrollableControl fields;
        private DevExpress.XtraEditors.XtraUserControl tabNextDoc;
        private System.Windows.Forms.Timer timerNext;
        private System.Windows.Forms.Timer timerPrevious;
        private DevExpress.XtraEditors.XtraUserControl tabExitFocus;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field1;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field2;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field4;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field3;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field5;
    }
}
