namespace EvlaNia.Controls.Backstage
{
    partial class LicenseControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseControl));
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colModule = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colModules = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstModules = new DevExpress.XtraTreeList.TreeList();
            this.colPreviousValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEmpty = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtServerName = new DevExpress.XtraEditors.LabelControl();
            this.txtError = new DevExpress.XtraEditors.TextEdit();
            this.btnPasteSerialNumber = new DevExpress.XtraEditors.SimpleButton();
            this.lblServerName = new DevExpress.XtraEditors.LabelControl();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblCompany = new DevExpress.XtraEditors.LabelControl();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
            this.lstManual = new DevExpress.XtraEditors.RadioGroup();
            this.lblConnection = new DevExpress.XtraEditors.LabelControl();
            this.btnLoadLicenseFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnProxy = new DevExpress.XtraEditors.SimpleButton();
            this.tipSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.tipCompany = new DevExpress.XtraEditors.LabelControl();
            this.tipCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.tipEmail = new DevExpress.XtraEditors.LabelControl();
            this.panelControls = new DevExpress.XtraEditors.PanelControl();
            this.txtSupportExpiration = new DevExpress.XtraEditors.TextEdit();
            this.lblSupportExpiration = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControls)).BeginInit();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupportExpiration.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.OptionsColumn.FixedWidth = true;
            this.colValue.OptionsColumn.ReadOnly = true;
            this.colValue.OptionsFilter.AllowFilter = false;
            // 
            // colModule
            // 
            resources.ApplyResources(this.colModule, "colModule");
            this.colModule.FieldName = "Module";
            this.colModule.Name = "colModule";
            this.colModule.OptionsColumn.AllowEdit = false;
            this.colModule.OptionsColumn.AllowMove = false;
            this.colModule.OptionsColumn.AllowSort = false;
            this.colModule.OptionsColumn.FixedWidth = true;
            this.colModule.OptionsColumn.ReadOnly = true;
            this.colModule.OptionsFilter.AllowFilter = false;
            // 
            // colModules
            // 
            this.colModules.Name = "colModules";
            this.colModules.OptionsColumn.AllowEdit = false;
            this.colModules.OptionsColumn.AllowMove = false;
            this.colModules.OptionsColumn.AllowSort = false;
            this.colModules.OptionsColumn.ReadOnly = true;
            this.colModules.OptionsFilter.AllowFilter = false;
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colNumber, "colNumber");
            // 
            // lstModules
            // 
            resources.ApplyResources(this.lstModules, "lstModules");
            this.lstModules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colModules,
            this.colModule,
            this.colValue,
            this.colPreviousValue,
            this.colEmpty});
            this.lstModules.Name = "lstModules";
            this.lstModules.OptionsMenu.EnableColumnMenu = false;
            this.lstModules.OptionsNavigation.UseTabKey = false;
            this.lstModules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstModules.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.lstModules.OptionsView.ShowIndicator = false;
            this.lstModules.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstModules_NodeCellStyle);
            // 
            // colPreviousValue
            // 
            resources.ApplyResources(this.colPreviousValue, "colPreviousValue");
            this.colPreviousValue.FieldName = "Previous value";
            this.colPreviousValue.Name = "colPreviousValue";
            this.colPreviousValue.OptionsColumn.AllowEdit = false;
            this.colPreviousValue.OptionsColumn.AllowMove = false;
            this.colPreviousValue.OptionsColumn.AllowSort = false;
            this.colPreviousValue.OptionsColumn.FixedWidth = true;
            this.colPreviousValue.OptionsColumn.ReadOnly = true;
            this.colPreviousValue.OptionsFilter.AllowFilter = false;
            // 
            // colEmpty
            // 
            this.colEmpty.Name = "colEmpty";
            this.colEmpty.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colEmpty, "colEmpty");
            // 
            // txtServerName
            // 
            resources.ApplyResources(this.txtServerName, "txtServerName");
            this.txtServerName.Name = "txtServerName";
            // 
            // txtError
            // 
            resources.ApplyResources(this.txtError, "txtError");
            this.txtError.Name = "txtError";
            this.txtError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtError.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtError.Properties.Appearance.Font")));
            this.txtError.Properties.Appearance.Options.UseBackColor = true;
            this.txtError.Properties.Appearance.Options.UseFont = true;
            this.txtError.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtError.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtError.Properties.ReadOnly = true;
            this.txtError.TabStop = false;
            // 
            // btnPasteSerialNumber
            // 
            resources.ApplyResources(this.btnPasteSerialNumber, "btnPasteSerialNumber");
            this.btnPasteSerialNumber.Name = "btnPasteSerialNumber";
            this.btnPasteSerialNumber.Click += new System.EventHandler(this.btnPasteSerialNumber_Click);
            // 
            // lblServerName
            // 
            resources.ApplyResources(this.lblServerName, "lblServerName");
            this.lblServerName.Name = "lblServerName";
            // 
            // btnActivate
            // 
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCaption.Appearance.Font")));
            this.lblCaption.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // txtSerialNumber
            // 
            resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Properties.MaxLength = 39;
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            // 
            // lblCustomerName
            // 
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // txtCustomerName
            // 
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.MaxLength = 50;
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Properties.MaxLength = 50;
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDeactivate
            // 
            resources.ApplyResources(this.btnDeactivate, "btnDeactivate");
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // lstManual
            // 
            resources.ApplyResources(this.lstManual, "lstManual");
            this.lstManual.Name = "lstManual";
            this.lstManual.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstManual.Properties.Appearance.Options.UseBackColor = true;
            this.lstManual.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstManual.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("lstManual.Properties.Items"), resources.GetString("lstManual.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("lstManual.Properties.Items2"), resources.GetString("lstManual.Properties.Items3"))});
            this.lstManual.SelectedIndexChanged += new System.EventHandler(this.lstManual_SelectedIndexChanged);
            // 
            // lblConnection
            // 
            resources.ApplyResources(this.lblConnection, "lblConnection");
            this.lblConnection.Name = "lblConnection";
            // 
            // btnLoadLicenseFile
            // 
            resources.ApplyResources(this.btnLoadLicenseFile, "btnLoadLicenseFile");
            this.btnLoadLicenseFile.Name = "btnLoadLicenseFile";
            this.btnLoadLicenseFile.Click += new System.EventHandler(this.btnLoadLicenseFile_Click);
            // 
            // btnProxy
            // 
            resources.ApplyResources(this.btnProxy, "btnProxy");
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            // 
            // tipSerialNumber
            // 
            resources.ApplyResources(this.tipSerialNumber, "tipSerialNumber");
            this.tipSerialNumber.Name = "tipSerialNumber";
            // 
            // tipCompany
            // 
            resources.ApplyResources(this.tipCompany, "tipCompany");
            this.tipCompany.Name = "tipCompany";
            // 
            // tipCustomerName
            // 
            resources.ApplyResources(this.tipCustomerName, "tipCustomerName");
            this.tipCustomerName.Name = "tipCustomerName";
            // 
            // tipEmail
            // 
            resources.ApplyResources(this.tipEmail, "tipEmail");
            this.tipEmail.Name = "tipEmail";
            // 
            // panelControls
            // 
            resources.ApplyResources(this.panelControls, "panelControls");
            this.panelControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControls.Controls.Add(this.txtSupportExpiration);
            this.panelControls.Controls.Add(this.lblSupportExpiration);
            this.panelControls.Controls.Add(this.tipSerialNumber);
            this.panelControls.Controls.Add(this.txtServerName);
            this.panelControls.Controls.Add(this.tipEmail);
            this.panelControls.Controls.Add(this.lblServerName);
            this.panelControls.Controls.Add(this.tipCustomerName);
            this.panelControls.Controls.Add(this.lstModules);
            this.panelControls.Controls.Add(this.tipCompany);
            this.panelControls.Controls.Add(this.btnRefresh);
            this.panelControls.Controls.Add(this.btnDeactivate);
            this.panelControls.Controls.Add(this.btnProxy);
            this.panelControls.Controls.Add(this.txtSerialNumber);
            this.panelControls.Controls.Add(this.btnLoadLicenseFile);
            this.panelControls.Controls.Add(this.lblSerialNumber);
            this.panelControls.Controls.Add(this.lblConnection);
            this.panelControls.Controls.Add(this.btnActivate);
            this.panelControls.Controls.Add(this.lblCompany);
            this.panelControls.Controls.Add(this.btnPasteSerialNumber);
            this.panelControls.Controls.Add(this.txtCompany);
            this.panelControls.Controls.Add(this.txtEmail);
            this.panelControls.Controls.Add(this.lblCustomerName);
            this.panelControls.Controls.Add(this.lblEmail);
            this.panelControls.Controls.Add(this.txtCustomerName);
            this.panelControls.Controls.Add(this.lstManual);
            this.panelControls.Name = "panelControls";
            this.panelControls.SizeChanged += new System.EventHandler(this.panelControls_SizeChanged);
            // 
            // txtSupportExpiration
            // 
            resources.ApplyResources(this.txtSupportExpiration, "txtSupportExpiration");
            this.txtSupportExpiration.Name = "txtSupportExpiration";
            this.txtSupportExpiration.Properties.MaxLength = 50;
            this.txtSupportExpiration.Properties.ReadOnly = true;
            this.txtSupportExpiration.TabStop = false;
            // 
            // lblSupportExpiration
            // 
            resources.ApplyResources(this.lblSupportExpiration, "lblSupportExpiration");
            this.lblSupportExpiration.Name = "lblSupportExpiration";
            // 
            // LicenseControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.lblCaption);
            this.Name = "LicenseControl";
            this.SizeChanged += new System.EventHandler(this.LicenseControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.lstModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControls)).EndInit();
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupportExpiration.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colModule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colModules;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.TreeList lstModules;
        private DevExpress.XtraEditors.LabelControl txtServerName;
        private DevExpress.XtraEditors.TextEdit txtError;
        private DevExpress.XtraEditors.SimpleButton btnPasteSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblServerName;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.LabelControl lblSerialNumber;
        private DevExpress.XtraEditors.TextEdit txtSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.LabelControl lblCompany;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnDeactivate;
        private DevExpress.XtraEditors.RadioGroup lstManual;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPreviousValue;
        private DevExpress.XtraEditors.LabelControl lblConnection;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEmpty;
        private DevExpress.XtraEditors.SimpleButton btnLoadLicenseFile;
        private DevExpress.XtraEditors.SimpleButton btnProxy;
        private DevExpress.XtraEditors.LabelControl tipSerialNumber;
        private DevExpress.XtraEditors.LabelControl tipCompany;
        private DevExpress.XtraEditors.LabelControl tipCustomerName;
        private DevExpress.XtraEditors.LabelControl tipEmail;
        private DevExpress.XtraEditors.PanelControl panelControls;
        private DevExpress.XtraEditors.TextEdit txtSupportExpiration;
        private DevExpress.XtraEditors.LabelControl lblSupportExpiration;
    }
}
