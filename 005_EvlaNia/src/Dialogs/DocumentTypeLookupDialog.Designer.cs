namespace EvlaNia.Dialogs
{
    partial class DocumentTypeLookupDialog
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.lblSourceDatabase = new DevExpress.XtraEditors.LabelControl();
            this.lstSourceDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelAzure = new DevExpress.XtraEditors.PanelControl();
            this.lstModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblModel = new DevExpress.XtraEditors.LabelControl();
            this.tipResource = new DevExpress.XtraEditors.PictureEdit();
            this.lblResource = new DevExpress.XtraEditors.LabelControl();
            this.lstResource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipEndPoint = new DevExpress.XtraEditors.PictureEdit();
            this.lblEndpoint = new DevExpress.XtraEditors.LabelControl();
            this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
            this.lstMode = new DevExpress.XtraEditors.RadioGroup();
            this.panelMetaServerDb = new DevExpress.XtraEditors.PanelControl();
            this.timerOpenModelPopup = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAzure)).BeginInit();
            this.panelAzure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMetaServerDb)).BeginInit();
            this.panelMetaServerDb.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSourceDatabase
            // 
            this.lblSourceDatabase.Location = new System.Drawing.Point(68, 6);
            this.lblSourceDatabase.Name = "lblSourceDatabase";
            this.lblSourceDatabase.Size = new System.Drawing.Size(50, 13);
            this.lblSourceDatabase.TabIndex = 0;
            this.lblSourceDatabase.Text = "Database:";
            // 
            // lstSourceDatabase
            // 
            this.lstSourceDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSourceDatabase.Location = new System.Drawing.Point(173, 3);
            this.lstSourceDatabase.Name = "lstSourceDatabase";
            this.lstSourceDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSourceDatabase.Properties.DropDownRows = 15;
            this.lstSourceDatabase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSourceDatabase.Size = new System.Drawing.Size(338, 20);
            this.lstSourceDatabase.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 171);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(348, 171);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelAzure
            // 
            this.panelAzure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAzure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAzure.Controls.Add(this.lstModel);
            this.panelAzure.Controls.Add(this.lblModel);
            this.panelAzure.Controls.Add(this.tipResource);
            this.panelAzure.Controls.Add(this.lblResource);
            this.panelAzure.Controls.Add(this.lstResource);
            this.panelAzure.Controls.Add(this.tipEndPoint);
            this.panelAzure.Controls.Add(this.lblEndpoint);
            this.panelAzure.Controls.Add(this.txtEndpoint);
            this.panelAzure.Location = new System.Drawing.Point(0, 32);
            this.panelAzure.Name = "panelAzure";
            this.panelAzure.Size = new System.Drawing.Size(524, 79);
            this.panelAzure.TabIndex = 1;
            // 
            // lstModel
            // 
            this.lstModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstModel.Location = new System.Drawing.Point(173, 55);
            this.lstModel.Name = "lstModel";
            this.lstModel.Properties.AutoComplete = false;
            this.lstModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstModel.Properties.DropDownRows = 15;
            this.lstModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstModel.Size = new System.Drawing.Size(338, 20);
            this.lstModel.TabIndex = 7;
            this.lstModel.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lstModel_QueryPopUp);
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(68, 58);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(32, 13);
            this.lblModel.TabIndex = 6;
            this.lblModel.Text = "Model:";
            // 
            // tipResource
            // 
            this.tipResource.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipResource.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipResource.Location = new System.Drawing.Point(144, 1);
            this.tipResource.Name = "tipResource";
            this.tipResource.Properties.AllowFocused = false;
            this.tipResource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipResource.Properties.Appearance.Options.UseBackColor = true;
            this.tipResource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipResource.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Select the Azure Document Intelligence Resource where you generated your custom classification model";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipResource.SuperTip = superToolTip1;
            this.tipResource.TabIndex = 1;
            // 
            // lblResource
            // 
            this.lblResource.Location = new System.Drawing.Point(68, 6);
            this.lblResource.Name = "lblResource";
            this.lblResource.Size = new System.Drawing.Size(49, 13);
            this.lblResource.TabIndex = 0;
            this.lblResource.Text = "Resource:";
            // 
            // lstResource
            // 
            this.lstResource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResource.Location = new System.Drawing.Point(173, 3);
            this.lstResource.Name = "lstResource";
            toolTipItem2.Text = "Azure resources";
            superToolTip2.Items.Add(toolTipItem2);
            this.lstResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstResource.Properties.DropDownRows = 30;
            this.lstResource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstResource.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstResource_Properties_ButtonClick);
            this.lstResource.Size = new System.Drawing.Size(338, 20);
            this.lstResource.TabIndex = 2;
            this.lstResource.SelectedIndexChanged += new System.EventHandler(this.lstResource_SelectedIndexChanged);
            // 
            // tipEndPoint
            // 
            this.tipEndPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipEndPoint.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipEndPoint.Location = new System.Drawing.Point(144, 27);
            this.tipEndPoint.Name = "tipEndPoint";
            this.tipEndPoint.Properties.AllowFocused = false;
            this.tipEndPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEndPoint.Properties.Appearance.Options.UseBackColor = true;
            this.tipEndPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEndPoint.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "This is the endpoint of your Azure Document Intelligence Resource as displayed in the Azure Portal";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipEndPoint.SuperTip = superToolTip3;
            this.tipEndPoint.TabIndex = 4;
            // 
            // lblEndpoint
            // 
            this.lblEndpoint.Location = new System.Drawing.Point(68, 32);
            this.lblEndpoint.Name = "lblEndpoint";
            this.lblEndpoint.Size = new System.Drawing.Size(46, 13);
            this.lblEndpoint.TabIndex = 3;
            this.lblEndpoint.Text = "Endpoint:";
            // 
            // txtEndpoint
            // 
            this.txtEndpoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEndpoint.Location = new System.Drawing.Point(173, 29);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Properties.ReadOnly = true;
            this.txtEndpoint.Size = new System.Drawing.Size(338, 20);
            this.txtEndpoint.TabIndex = 5;
            // 
            // lstMode
            // 
            this.lstMode.Location = new System.Drawing.Point(7, -37);
            this.lstMode.Name = "lstMode";
            this.lstMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstMode.Properties.Appearance.Options.UseBackColor = true;
            this.lstMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Direct lookup in Azure classification model"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Lookup in MetaServer database")});
            this.lstMode.Size = new System.Drawing.Size(234, 216);
            this.lstMode.TabIndex = 0;
            this.lstMode.SelectedIndexChanged += new System.EventHandler(this.lstMode_SelectedIndexChanged);
            // 
            // panelMetaServerDb
            // 
            this.panelMetaServerDb.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMetaServerDb.Controls.Add(this.lstSourceDatabase);
            this.panelMetaServerDb.Controls.Add(this.lblSourceDatabase);
            this.panelMetaServerDb.Enabled = false;
            this.panelMetaServerDb.Location = new System.Drawing.Point(0, 136);
            this.panelMetaServerDb.Name = "panelMetaServerDb";
            this.panelMetaServerDb.Size = new System.Drawing.Size(524, 27);
            this.panelMetaServerDb.TabIndex = 2;
            // 
            // timerOpenModelPopup
            // 
            this.timerOpenModelPopup.Interval = 10;
            this.timerOpenModelPopup.Tick += new System.EventHandler(this.timerOpenModelPopup_Tick);
            // 
            // DocumentTypeLookupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 206);
            this.Controls.Add(this.panelMetaServerDb);
            this.Controls.Add(this.panelAzure);
            this.Controls.Add(this.lstMode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentTypeLookupDialog";
            this.Text = "Document Type Lookup";
            this.Load += new System.EventHandler(this.DocumentTypeLookupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAzure)).EndInit();
            this.panelAzure.ResumeLayout(false);
            this.panelAzure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMetaServerDb)).EndInit();
            this.panelMetaServerDb.ResumeLayout(false);
            this.panelMetaServerDb.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblSourceDatabase;
        private DevExpress.XtraEditors.ComboBoxEdit lstSourceDatabase;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.PanelControl panelAzure;
        private DevExpress.XtraEditors.PictureEdit tipResource;
        private DevExpress.XtraEditors.LabelControl lblResource;
        private DevExpress.XtraEditors.ComboBoxEdit lstResource;
        private DevExpress.XtraEditors.PictureEdit tipEndPoint;
        private DevExpress.XtraEditors.LabelControl lblEndpoint;
        private DevExpress.XtraEditors.TextEdit txtEndpoint;
        private DevExpress.XtraEditors.RadioGroup lstMode;
        private DevExpress.XtraEditors.PanelControl panelMetaServerDb;
        private DevExpress.XtraEditors.ComboBoxEdit lstModel;
        private DevExpress.XtraEditors.LabelControl lblModel;
        private System.Windows.Forms.Timer timerOpenModelPopup;
    }
}
