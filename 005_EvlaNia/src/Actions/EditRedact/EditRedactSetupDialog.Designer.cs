namespace EvlaNia.Actions.EditRedact;

partial class EditRedactSetupDialog
{
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>Clean up any resources being used.</summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>Required method for Designer support.</summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
        this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
        this.txtDescription = new DevExpress.XtraEditors.TextEdit();
        this.lblDescription = new DevExpress.XtraEditors.LabelControl();
        this.tipRedactField = new DevExpress.XtraEditors.PictureEdit();
        this.lblRedactField = new DevExpress.XtraEditors.LabelControl();
        this.lstDocumentType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblMarginRight = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginBottom = new DevExpress.XtraEditors.LabelControl();
        this.lblMargin = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginLeft = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginTop = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginLeftUnit = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginTopUnit = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginBottomUnit = new DevExpress.XtraEditors.LabelControl();
        this.lblMarginRightUnit = new DevExpress.XtraEditors.LabelControl();
        this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
        this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
        this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
        this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
        this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
        this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.mnuDefaults = new DevExpress.XtraBars.BarButtonItem();
        this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btnOK = new DevExpress.XtraEditors.SimpleButton();
        this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
        this.txtMarginTop = new DevExpress.XtraEditors.SpinEdit();
        this.txtMarginLeft = new DevExpress.XtraEditors.SpinEdit();
        this.txtMarginRight = new DevExpress.XtraEditors.SpinEdit();
        this.txtMarginBottom = new DevExpress.XtraEditors.SpinEdit();
        ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tipRedactField.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstDocumentType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginTop.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginLeft.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginRight.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginBottom.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // tipDescription
        // 
        this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
        this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
        this.tipDescription.Location = new System.Drawing.Point(108, 10);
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
        // 
        // txtDescription
        // 
        this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtDescription.Location = new System.Drawing.Point(138, 12);
        this.txtDescription.Name = "txtDescription";
        this.txtDescription.Size = new System.Drawing.Size(288, 20);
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
        // tipRedactField
        // 
        this.tipRedactField.Cursor = System.Windows.Forms.Cursors.Default;
        this.tipRedactField.EditValue = global::EvlaNia.Properties.Resources.Info;
        this.tipRedactField.Location = new System.Drawing.Point(108, 36);
        this.tipRedactField.Name = "tipRedactField";
        this.tipRedactField.Properties.AllowFocused = false;
        this.tipRedactField.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.tipRedactField.Properties.Appearance.Options.UseBackColor = true;
        this.tipRedactField.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tipRedactField.Size = new System.Drawing.Size(24, 24);
        toolTipItem2.Text = "Select the field containing the data that needs to be redacted.";
        superToolTip2.Items.Add(toolTipItem2);
        this.tipRedactField.SuperTip = superToolTip2;
        this.tipRedactField.TabIndex = 4;
        // 
        // lblRedactField
        // 
        this.lblRedactField.Location = new System.Drawing.Point(12, 41);
        this.lblRedactField.Name = "lblRedactField";
        this.lblRedactField.Size = new System.Drawing.Size(97, 13);
        this.lblRedactField.TabIndex = 3;
        this.lblRedactField.Text = "Redact data in field:";
        // 
        // lstDocumentType
        // 
        this.lstDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lstDocumentType.Location = new System.Drawing.Point(138, 38);
        this.lstDocumentType.Name = "lstDocumentType";
        this.lstDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lstDocumentType.Properties.DropDownRows = 15;
        this.lstDocumentType.Properties.Sorted = true;
        this.lstDocumentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.lstDocumentType.Size = new System.Drawing.Size(288, 20);
        this.lstDocumentType.TabIndex = 5;
        // 
        // lblMarginRight
        // 
        this.lblMarginRight.Location = new System.Drawing.Point(268, 93);
        this.lblMarginRight.Name = "lblMarginRight";
        this.lblMarginRight.Size = new System.Drawing.Size(29, 13);
        this.lblMarginRight.TabIndex = 13;
        this.lblMarginRight.Text = "Right:";
        // 
        // lblMarginBottom
        // 
        this.lblMarginBottom.Location = new System.Drawing.Point(178, 119);
        this.lblMarginBottom.Name = "lblMarginBottom";
        this.lblMarginBottom.Size = new System.Drawing.Size(38, 13);
        this.lblMarginBottom.TabIndex = 16;
        this.lblMarginBottom.Text = "Bottom:";
        // 
        // lblMargin
        // 
        this.lblMargin.Location = new System.Drawing.Point(12, 67);
        this.lblMargin.Name = "lblMargin";
        this.lblMargin.Size = new System.Drawing.Size(41, 13);
        this.lblMargin.TabIndex = 6;
        this.lblMargin.Text = "Margins:";
        // 
        // lblMarginLeft
        // 
        this.lblMarginLeft.Location = new System.Drawing.Point(88, 93);
        this.lblMarginLeft.Name = "lblMarginLeft";
        this.lblMarginLeft.Size = new System.Drawing.Size(23, 13);
        this.lblMarginLeft.TabIndex = 10;
        this.lblMarginLeft.Text = "Left:";
        // 
        // lblMarginTop
        // 
        this.lblMarginTop.Location = new System.Drawing.Point(178, 67);
        this.lblMarginTop.Name = "lblMarginTop";
        this.lblMarginTop.Size = new System.Drawing.Size(22, 13);
        this.lblMarginTop.TabIndex = 7;
        this.lblMarginTop.Text = "Top:";
        // 
        // lblMarginLeftUnit
        // 
        this.lblMarginLeftUnit.Location = new System.Drawing.Point(219, 93);
        this.lblMarginLeftUnit.Name = "lblMarginLeftUnit";
        this.lblMarginLeftUnit.Size = new System.Drawing.Size(13, 13);
        this.lblMarginLeftUnit.TabIndex = 12;
        this.lblMarginLeftUnit.Text = "cm";
        // 
        // lblMarginTopUnit
        // 
        this.lblMarginTopUnit.Location = new System.Drawing.Point(309, 67);
        this.lblMarginTopUnit.Name = "lblMarginTopUnit";
        this.lblMarginTopUnit.Size = new System.Drawing.Size(13, 13);
        this.lblMarginTopUnit.TabIndex = 9;
        this.lblMarginTopUnit.Text = "cm";
        // 
        // lblMarginBottomUnit
        // 
        this.lblMarginBottomUnit.Location = new System.Drawing.Point(309, 119);
        this.lblMarginBottomUnit.Name = "lblMarginBottomUnit";
        this.lblMarginBottomUnit.Size = new System.Drawing.Size(13, 13);
        this.lblMarginBottomUnit.TabIndex = 18;
        this.lblMarginBottomUnit.Text = "cm";
        // 
        // lblMarginRightUnit
        // 
        this.lblMarginRightUnit.Location = new System.Drawing.Point(399, 93);
        this.lblMarginRightUnit.Name = "lblMarginRightUnit";
        this.lblMarginRightUnit.Size = new System.Drawing.Size(13, 13);
        this.lblMarginRightUnit.TabIndex = 15;
        this.lblMarginRightUnit.Text = "cm";
        // 
        // btnHelp
        // 
        this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnHelp.Location = new System.Drawing.Point(173, 150);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(75, 23);
        this.btnHelp.TabIndex = 20;
        this.btnHelp.Text = "Help";
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // btnSettings
        // 
        this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
        this.btnSettings.DropDownControl = this.popupMenuSettings;
        this.btnSettings.Location = new System.Drawing.Point(12, 150);
        this.btnSettings.Name = "btnSettings";
        this.btnSettings.Size = new System.Drawing.Size(75, 23);
        this.btnSettings.TabIndex = 19;
        this.btnSettings.Text = "Settings";
        // 
        // popupMenuSettings
        // 
        this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy, true),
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
        this.mnuPaste,
        this.mnuDefaults});
        this.barManagerPopupMenu.MaxItemId = 3;
        this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Manager = this.barManagerPopupMenu;
        this.barDockControlTop.Size = new System.Drawing.Size(438, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 185);
        this.barDockControlBottom.Manager = this.barManagerPopupMenu;
        this.barDockControlBottom.Size = new System.Drawing.Size(438, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Manager = this.barManagerPopupMenu;
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 185);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(438, 0);
        this.barDockControlRight.Manager = this.barManagerPopupMenu;
        this.barDockControlRight.Size = new System.Drawing.Size(0, 185);
        // 
        // mnuDefaults
        // 
        this.mnuDefaults.Caption = "Restore defaults";
        this.mnuDefaults.Id = 2;
        this.mnuDefaults.Name = "mnuDefaults";
        // 
        // toolTipControllerPopupMenu
        // 
        this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(351, 150);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 22;
        this.btnCancel.Text = "Cancel";
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.Location = new System.Drawing.Point(262, 150);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 21;
        this.btnOK.Text = "OK";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // toolTipController
        // 
        this.toolTipController.AutoPopDelay = 20000;
        // 
        // txtMarginTop
        // 
        this.txtMarginTop.EditValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginTop.Location = new System.Drawing.Point(228, 64);
        this.txtMarginTop.Name = "txtMarginTop";
        this.txtMarginTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtMarginTop.Properties.MaskSettings.Set("mask", "#.##");
        this.txtMarginTop.Properties.MaxValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginTop.Properties.MinValue = new decimal(new int[] {
        5,
        0,
        0,
        -2147418112});
        this.txtMarginTop.Size = new System.Drawing.Size(75, 20);
        this.txtMarginTop.TabIndex = 8;
        // 
        // txtMarginLeft
        // 
        this.txtMarginLeft.EditValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginLeft.Location = new System.Drawing.Point(138, 90);
        this.txtMarginLeft.Name = "txtMarginLeft";
        this.txtMarginLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtMarginLeft.Properties.MaskSettings.Set("mask", "#.##");
        this.txtMarginLeft.Properties.MaxValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginLeft.Properties.MinValue = new decimal(new int[] {
        5,
        0,
        0,
        -2147418112});
        this.txtMarginLeft.Size = new System.Drawing.Size(75, 20);
        this.txtMarginLeft.TabIndex = 11;
        // 
        // txtMarginRight
        // 
        this.txtMarginRight.EditValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginRight.Location = new System.Drawing.Point(318, 90);
        this.txtMarginRight.Name = "txtMarginRight";
        this.txtMarginRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtMarginRight.Properties.MaskSettings.Set("mask", "#.##");
        this.txtMarginRight.Properties.MaxValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginRight.Properties.MinValue = new decimal(new int[] {
        5,
        0,
        0,
        -2147418112});
        this.txtMarginRight.Size = new System.Drawing.Size(75, 20);
        this.txtMarginRight.TabIndex = 14;
        // 
        // txtMarginBottom
        // 
        this.txtMarginBottom.EditValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginBottom.Location = new System.Drawing.Point(228, 116);
        this.txtMarginBottom.Name = "txtMarginBottom";
        this.txtMarginBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtMarginBottom.Properties.MaskSettings.Set("mask", "#.##");
        this.txtMarginBottom.Properties.MaxValue = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.txtMarginBottom.Properties.MinValue = new decimal(new int[] {
        5,
        0,
        0,
        -2147418112});
        this.txtMarginBottom.Size = new System.Drawing.Size(75, 20);
        this.txtMarginBottom.TabIndex = 17;
        // 
        // EditRedactSetupDialog
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(438, 185);
        this.Controls.Add(this.txtMarginBottom);
        this.Controls.Add(this.txtMarginRight);
        this.Controls.Add(this.txtMarginLeft);
        this.Controls.Add(this.txtMarginTop);
        this.Controls.Add(this.btnHelp);
        this.Controls.Add(this.btnSettings);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lblMarginRightUnit);
        this.Controls.Add(this.lblMarginBottomUnit);
        this.Controls.Add(this.lblMarginTopUnit);
        this.Controls.Add(this.lblMarginLeftUnit);
        this.Controls.Add(this.lblMarginRight);
        this.Controls.Add(this.lblMarginBottom);
        this.Controls.Add(this.lblMargin);
        this.Controls.Add(this.lblMarginLeft);
        this.Controls.Add(this.lblMarginTop);
        this.Controls.Add(this.tipRedactField);
        this.Controls.Add(this.lblRedactField);
        this.Controls.Add(this.lstDocumentType);
        this.Controls.Add(this.tipDescription);
        this.Controls.Add(this.txtDescription);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.IconOptions.ShowIcon = false;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EditRedactSetupDialog";
        this.Opacity = 0D;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Redact - Setup";
        this.Load += new System.EventHandler(this.EditRedactSetupDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tipRedactField.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstDocumentType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginTop.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginLeft.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginRight.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMarginBottom.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.PictureEdit tipRedactField;
    private DevExpress.XtraEditors.LabelControl lblRedactField;
    private DevExpress.XtraEditors.ComboBoxEdit lstDocumentType;
    private DevExpress.XtraEditors.LabelControl lblMarginRight;
    private DevExpress.XtraEditors.LabelControl lblMarginBottom;
    private DevExpress.XtraEditors.LabelControl lblMargin;
    private DevExpress.XtraEditors.LabelControl lblMarginLeft;
    private DevExpress.XtraEditors.LabelControl lblMarginTop;
    private DevExpress.XtraEditors.LabelControl lblMarginLeftUnit;
    private DevExpress.XtraEditors.LabelControl lblMarginTopUnit;
    private DevExpress.XtraEditors.LabelControl lblMarginBottomUnit;
    private DevExpress.XtraEditors.LabelControl lblMarginRightUnit;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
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
    private DevExpress.XtraBars.BarButtonItem mnuDefaults;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.SpinEdit txtMarginBottom;
    private DevExpress.XtraEditors.SpinEdit txtMarginRight;
    private DevExpress.XtraEditors.SpinEdit txtMarginLeft;
    private DevExpress.XtraEditors.SpinEdit txtMarginTop;
}
