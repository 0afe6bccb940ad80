namespace EvlaNia.Dialogs
{
    partial class AzureResourceDialog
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AzureResourceDialog));
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.btnProxy = new DevExpress.XtraEditors.SimpleButton();
            this.lstApiVersion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblApiVersion = new DevExpress.XtraEditors.LabelControl();
            this.lstKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblKey = new DevExpress.XtraEditors.LabelControl();
            this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
            this.lblEndpoint = new DevExpress.XtraEditors.LabelControl();
            this.btnAzurePortal = new DevExpress.XtraEditors.SimpleButton();
            this.tipKey = new DevExpress.XtraEditors.PictureEdit();
            this.tipEndPoint = new DevExpress.XtraEditors.PictureEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblGetResultDelayUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtGetResultDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lblGetResultDelay = new DevExpress.XtraEditors.LabelControl();
            this.panelApi = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstApiVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGetResultDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelApi)).BeginInit();
            this.panelApi.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLog
            // 
            this.chkLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLog.Location = new System.Drawing.Point(126, 142);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new System.Drawing.Size(44, 19);
            this.chkLog.TabIndex = 17;
            this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
            // 
            // btnProxy
            // 
            this.btnProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProxy.Location = new System.Drawing.Point(547, 36);
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Size = new System.Drawing.Size(75, 23);
            this.btnProxy.TabIndex = 6;
            this.btnProxy.Text = "Proxy";
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            // 
            // lstApiVersion
            // 
            this.lstApiVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstApiVersion.Location = new System.Drawing.Point(127, 3);
            this.lstApiVersion.Name = "lstApiVersion";
            this.lstApiVersion.Properties.AutoComplete = false;
            this.lstApiVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstApiVersion.Properties.DropDownRows = 15;
            this.lstApiVersion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstApiVersion.Size = new System.Drawing.Size(495, 20);
            this.lstApiVersion.TabIndex = 10;
            // 
            // lblApiVersion
            // 
            this.lblApiVersion.Location = new System.Drawing.Point(12, 6);
            this.lblApiVersion.Name = "lblApiVersion";
            this.lblApiVersion.Size = new System.Drawing.Size(57, 13);
            this.lblApiVersion.TabIndex = 9;
            this.lblApiVersion.Text = "Api version:";
            // 
            // lstKey
            // 
            this.lstKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstKey.Location = new System.Drawing.Point(127, 12);
            this.lstKey.Name = "lstKey";
            this.lstKey.Properties.AutoComplete = false;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            this.lstKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstKey.Properties.DropDownRows = 15;
            this.lstKey.Properties.PasswordChar = '#';
            this.lstKey.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstKey_Properties_ButtonPressed);
            this.lstKey.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstKey_Properties_MouseUp);
            this.lstKey.Size = new System.Drawing.Size(495, 20);
            this.lstKey.TabIndex = 2;
            this.lstKey.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lstKey_EditValueChanging);
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 15);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(22, 13);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = "Key:";
            // 
            // txtEndpoint
            // 
            this.txtEndpoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEndpoint.Location = new System.Drawing.Point(127, 38);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Size = new System.Drawing.Size(406, 20);
            this.txtEndpoint.TabIndex = 5;
            this.txtEndpoint.EditValueChanged += new System.EventHandler(this.txtEndpoint_EditValueChanged);
            // 
            // lblEndpoint
            // 
            this.lblEndpoint.Location = new System.Drawing.Point(12, 41);
            this.lblEndpoint.Name = "lblEndpoint";
            this.lblEndpoint.Size = new System.Drawing.Size(46, 13);
            this.lblEndpoint.TabIndex = 3;
            this.lblEndpoint.Text = "Endpoint:";
            // 
            // btnAzurePortal
            // 
            this.btnAzurePortal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAzurePortal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAzurePortal.Location = new System.Drawing.Point(505, 114);
            this.btnAzurePortal.Name = "btnAzurePortal";
            this.btnAzurePortal.Size = new System.Drawing.Size(117, 23);
            this.btnAzurePortal.TabIndex = 16;
            this.btnAzurePortal.Text = "Go to Azure Portal";
            this.btnAzurePortal.Click += new System.EventHandler(this.btnAzurePortal_Click);
            // 
            // tipKey
            // 
            this.tipKey.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipKey.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipKey.Location = new System.Drawing.Point(98, 10);
            this.tipKey.Name = "tipKey";
            this.tipKey.Properties.AllowFocused = false;
            this.tipKey.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipKey.Properties.Appearance.Options.UseBackColor = true;
            this.tipKey.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipKey.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "To find your key, login to portal.azure.com, select your Document Intelligence resource, press the blue link \"Click here to manage keys\", copy one of your keys and paste it here.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipKey.SuperTip = superToolTip2;
            this.tipKey.TabIndex = 1;
            // 
            // tipEndPoint
            // 
            this.tipEndPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipEndPoint.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipEndPoint.Location = new System.Drawing.Point(98, 36);
            this.tipEndPoint.Name = "tipEndPoint";
            this.tipEndPoint.Properties.AllowFocused = false;
            this.tipEndPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEndPoint.Properties.Appearance.Options.UseBackColor = true;
            this.tipEndPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEndPoint.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipEndPoint.SuperTip = superToolTip3;
            this.tipEndPoint.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(458, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 185);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 19;
            this.btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(634, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 220);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(634, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 220);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(634, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 220);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(547, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTest.Location = new System.Drawing.Point(547, 140);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 18;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(369, 185);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(13, 67);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(127, 64);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(495, 20);
            this.txtName.TabIndex = 8;
            // 
            // lblGetResultDelayUnit
            // 
            this.lblGetResultDelayUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGetResultDelayUnit.Location = new System.Drawing.Point(207, 119);
            this.lblGetResultDelayUnit.Name = "lblGetResultDelayUnit";
            this.lblGetResultDelayUnit.Size = new System.Drawing.Size(39, 13);
            this.lblGetResultDelayUnit.TabIndex = 15;
            this.lblGetResultDelayUnit.Text = "seconds";
            // 
            // txtGetResultDelay
            // 
            this.txtGetResultDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGetResultDelay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtGetResultDelay.Location = new System.Drawing.Point(127, 116);
            this.txtGetResultDelay.Name = "txtGetResultDelay";
            this.txtGetResultDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtGetResultDelay.Properties.MaskSettings.Set("mask", "##0");
            this.txtGetResultDelay.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtGetResultDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtGetResultDelay.Size = new System.Drawing.Size(75, 20);
            this.txtGetResultDelay.TabIndex = 14;
            // 
            // lblGetResultDelay
            // 
            this.lblGetResultDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGetResultDelay.Location = new System.Drawing.Point(12, 119);
            this.lblGetResultDelay.Name = "lblGetResultDelay";
            this.lblGetResultDelay.Size = new System.Drawing.Size(78, 13);
            this.lblGetResultDelay.TabIndex = 13;
            this.lblGetResultDelay.Text = "Get result after:";
            // 
            // panelApi
            // 
            this.panelApi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelApi.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelApi.Appearance.Options.UseBackColor = true;
            this.panelApi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelApi.Controls.Add(this.lstApiVersion);
            this.panelApi.Controls.Add(this.lblApiVersion);
            this.panelApi.Location = new System.Drawing.Point(0, 88);
            this.panelApi.Name = "panelApi";
            this.panelApi.Size = new System.Drawing.Size(633, 25);
            this.panelApi.TabIndex = 27;
            // 
            // AzureResourceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(634, 220);
            this.Controls.Add(this.lblGetResultDelayUnit);
            this.Controls.Add(this.txtGetResultDelay);
            this.Controls.Add(this.lblGetResultDelay);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.btnAzurePortal);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnProxy);
            this.Controls.Add(this.lstKey);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtEndpoint);
            this.Controls.Add(this.lblEndpoint);
            this.Controls.Add(this.tipKey);
            this.Controls.Add(this.tipEndPoint);
            this.Controls.Add(this.panelApi);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AzureResourceDialog";
            this.ShowInTaskbar = false;
            this.Text = "Azure Resource - Setup";
            this.Load += new System.EventHandler(this.AzureResourceDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstApiVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGetResultDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelApi)).EndInit();
            this.panelApi.ResumeLayout(false);
            this.panelApi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.SimpleButton btnProxy;
        private DevExpress.XtraEditors.ComboBoxEdit lstApiVersion;
        private DevExpress.XtraEditors.LabelControl lblApiVersion;
        private DevExpress.XtraEditors.ComboBoxEdit lstKey;
        private DevExpress.XtraEditors.LabelControl lblKey;
        private DevExpress.XtraEditors.TextEdit txtEndpoint;
        private DevExpress.XtraEditors.LabelControl lblEndpoint;
        private DevExpress.XtraEditors.SimpleButton btnAzurePortal;
        private DevExpress.XtraEditors.PictureEdit tipKey;
        private DevExpress.XtraEditors.PictureEdit tipEndPoint;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblGetResultDelayUnit;
        private DevExpress.XtraEditors.SpinEdit txtGetResultDelay;
        private DevExpress.XtraEditors.LabelControl lblGetResultDelay;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraEditors.PanelControl panelApi;
    }
}
