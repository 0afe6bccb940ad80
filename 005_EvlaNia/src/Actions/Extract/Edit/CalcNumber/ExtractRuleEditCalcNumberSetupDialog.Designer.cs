namespace EvlaNia.Actions.Extract.Edit.CalcNumber
{
    partial class ExtractRuleEditCalcNumberSetupDialog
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleEditCalcNumberSetupDialog));
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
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
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.chkRoundDown = new DevExpress.XtraEditors.CheckEdit();
            this.txtDecimals = new DevExpress.XtraEditors.SpinEdit();
            this.lblDecimals = new DevExpress.XtraEditors.LabelControl();
            this.txtDecimalSeparator = new DevExpress.XtraEditors.TextEdit();
            this.lblDecimalSeparator = new DevExpress.XtraEditors.LabelControl();
            this.tipRoundDown = new DevExpress.XtraEditors.PictureEdit();
            this.lstSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSourceField = new DevExpress.XtraEditors.LabelControl();
            this.lstOperation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOperation = new DevExpress.XtraEditors.LabelControl();
            this.lstValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoundDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRoundDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(130, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(382, 20);
            this.lstField.TabIndex = 4;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(80, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(130, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(382, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(12, 41);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(59, 13);
            this.lblField.TabIndex = 3;
            this.lblField.Text = "Target field:";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 252);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 17;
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
            this.barManagerPopupMenu.MaxItemId = 11;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(524, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 287);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(524, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 287);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(524, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 287);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(348, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkRoundDown
            // 
            this.chkRoundDown.Location = new System.Drawing.Point(247, 116);
            this.chkRoundDown.MenuManager = this.barManagerPopupMenu;
            this.chkRoundDown.Name = "chkRoundDown";
            this.chkRoundDown.Properties.Caption = "Round down";
            this.chkRoundDown.Size = new System.Drawing.Size(97, 19);
            this.chkRoundDown.TabIndex = 10;
            // 
            // txtDecimals
            // 
            this.txtDecimals.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDecimals.Location = new System.Drawing.Point(248, 90);
            this.txtDecimals.Name = "txtDecimals";
            this.txtDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDecimals.Properties.Mask.EditMask = "0";
            this.txtDecimals.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.txtDecimals.Size = new System.Drawing.Size(43, 20);
            this.txtDecimals.TabIndex = 8;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(130, 93);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(95, 13);
            this.lblDecimals.TabIndex = 7;
            this.lblDecimals.Text = "Digits after decimal:";
            // 
            // txtDecimalSeparator
            // 
            this.txtDecimalSeparator.Location = new System.Drawing.Point(248, 64);
            this.txtDecimalSeparator.Name = "txtDecimalSeparator";
            this.txtDecimalSeparator.Size = new System.Drawing.Size(43, 20);
            this.txtDecimalSeparator.TabIndex = 6;
            // 
            // lblDecimalSeparator
            // 
            this.lblDecimalSeparator.Location = new System.Drawing.Point(130, 67);
            this.lblDecimalSeparator.Name = "lblDecimalSeparator";
            this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
            this.lblDecimalSeparator.TabIndex = 5;
            this.lblDecimalSeparator.Text = "Decimal symbol:";
            // 
            // tipRoundDown
            // 
            this.tipRoundDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipRoundDown.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipRoundDown.Location = new System.Drawing.Point(218, 114);
            this.tipRoundDown.Name = "tipRoundDown";
            this.tipRoundDown.Properties.AllowFocused = false;
            this.tipRoundDown.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipRoundDown.Properties.Appearance.Options.UseBackColor = true;
            this.tipRoundDown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipRoundDown.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipRoundDown.SuperTip = superToolTip2;
            this.tipRoundDown.TabIndex = 9;
            this.tipRoundDown.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lstSourceField
            // 
            this.lstSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSourceField.Location = new System.Drawing.Point(130, 168);
            this.lstSourceField.Name = "lstSourceField";
            this.lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSourceField.Properties.DropDownRows = 15;
            this.lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSourceField.Size = new System.Drawing.Size(382, 20);
            this.lstSourceField.TabIndex = 12;
            // 
            // lblSourceField
            // 
            this.lblSourceField.Location = new System.Drawing.Point(12, 171);
            this.lblSourceField.Name = "lblSourceField";
            this.lblSourceField.Size = new System.Drawing.Size(26, 13);
            this.lblSourceField.TabIndex = 11;
            this.lblSourceField.Text = "Field:";
            // 
            // lstOperation
            // 
            this.lstOperation.Location = new System.Drawing.Point(130, 194);
            this.lstOperation.Name = "lstOperation";
            this.lstOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstOperation.Properties.DropDownRows = 15;
            this.lstOperation.Properties.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.lstOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstOperation.Size = new System.Drawing.Size(43, 20);
            this.lstOperation.TabIndex = 14;
            // 
            // lblOperation
            // 
            this.lblOperation.Location = new System.Drawing.Point(12, 197);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(52, 13);
            this.lblOperation.TabIndex = 13;
            this.lblOperation.Text = "Operation:";
            // 
            // lstValue
            // 
            this.lstValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstValue.Location = new System.Drawing.Point(130, 220);
            this.lstValue.Name = "lstValue";
            this.lstValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstValue.Properties.DropDownRows = 15;
            this.lstValue.Size = new System.Drawing.Size(382, 20);
            this.lstValue.TabIndex = 16;
            this.lstValue.SelectedIndexChanged += new System.EventHandler(this.lstValue_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(12, 223);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 15;
            this.lblValue.Text = "Value:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(259, 252);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExtractRuleEditCalcNumberSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 287);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lstValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lstOperation);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lstSourceField);
            this.Controls.Add(this.lblSourceField);
            this.Controls.Add(this.chkRoundDown);
            this.Controls.Add(this.txtDecimals);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.txtDecimalSeparator);
            this.Controls.Add(this.lblDecimalSeparator);
            this.Controls.Add(this.tipRoundDown);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleEditCalcNumberSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calculate Number - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleEditCalcNumberSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoundDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRoundDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.CheckEdit chkRoundDown;
        private DevExpress.XtraEditors.SpinEdit txtDecimals;
        private DevExpress.XtraEditors.LabelControl lblDecimals;
        private DevExpress.XtraEditors.TextEdit txtDecimalSeparator;
        private DevExpress.XtraEditors.LabelControl lblDecimalSeparator;
        private DevExpress.XtraEditors.PictureEdit tipRoundDown;
        private DevExpress.XtraEditors.ComboBoxEdit lstValue;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraEditors.ComboBoxEdit lstOperation;
        private DevExpress.XtraEditors.LabelControl lblOperation;
        private DevExpress.XtraEditors.ComboBoxEdit lstSourceField;
        private DevExpress.XtraEditors.LabelControl lblSourceField;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
