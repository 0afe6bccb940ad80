namespace EvlaNia.Actions.ImportFromFolder
{
    partial class ImportFromFolderSetupDialog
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFromFolderSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblWatchedDirectory = new DevExpress.XtraEditors.LabelControl();
            this.txtWatchedDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFileTypes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblFileTypes = new DevExpress.XtraEditors.LabelControl();
            this.lblImportSequence = new DevExpress.XtraEditors.LabelControl();
            this.lstImportSequence = new DevExpress.XtraEditors.RadioGroup();
            this.lstDocCreation = new DevExpress.XtraEditors.RadioGroup();
            this.lblDocCreation = new DevExpress.XtraEditors.LabelControl();
            this.lblSubDirectoryDelay = new DevExpress.XtraEditors.LabelControl();
            this.lblSubDirectoryFileName = new DevExpress.XtraEditors.LabelControl();
            this.txtSubDirectoryFileName = new DevExpress.XtraEditors.TextEdit();
            this.lstMetadataFileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMetadataFileType = new DevExpress.XtraEditors.LabelControl();
            this.chkLogProcessed = new DevExpress.XtraEditors.CheckEdit();
            this.lblAfterImport = new DevExpress.XtraEditors.LabelControl();
            this.txtLogProcessedDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLogProcessedFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.lstLogProcessedFileNameFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstArchiveFile = new DevExpress.XtraEditors.RadioGroup();
            this.chkDeleteEmptyDirectories = new DevExpress.XtraEditors.CheckEdit();
            this.txtArchiveDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipLogProcessed = new DevExpress.XtraEditors.PictureEdit();
            this.txtSubDirectoryDelayS = new DevExpress.XtraEditors.SpinEdit();
            this.panelNotImplemented = new DevExpress.XtraEditors.PanelControl();
            this.lblTemp = new DevExpress.XtraEditors.LabelControl();
            this.lblImport = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnNetworkFolders = new DevExpress.XtraEditors.SimpleButton();
            this.txtImportDelayS = new DevExpress.XtraEditors.SpinEdit();
            this.lblImportDelay = new DevExpress.XtraEditors.LabelControl();
            this.lstPasswords = new EvlaNia.Controls.StringList();
            this.lblPasswords = new DevExpress.XtraEditors.LabelControl();
            this.tipPasswords = new DevExpress.XtraEditors.PictureEdit();
            this.tipPerSubFolder = new DevExpress.XtraEditors.PictureEdit();
            this.chkSubFolders = new DevExpress.XtraEditors.CheckEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.chkProcessPasswordProtectedFiles = new DevExpress.XtraEditors.CheckEdit();
            this.chkProcessInvalidFiles = new DevExpress.XtraEditors.CheckEdit();
            this.txtSubDirectoryDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkScheduledProcessing = new DevExpress.XtraEditors.CheckEdit();
            this.tipScheduledProcessing = new DevExpress.XtraEditors.PictureEdit();
            this.btnScheduledProcessing = new DevExpress.XtraEditors.SimpleButton();
            this.chkConvertToImage = new DevExpress.XtraEditors.CheckEdit();
            this.btnConvertSetup = new DevExpress.XtraEditors.SimpleButton();
            this.txtImportDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipPerFile = new DevExpress.XtraEditors.PictureEdit();
            this.chkPrioritize = new DevExpress.XtraEditors.CheckEdit();
            this.tipPrioritize = new DevExpress.XtraEditors.PictureEdit();
            this.tipInstantImport = new DevExpress.XtraEditors.PictureEdit();
            this.chkInstantImport = new DevExpress.XtraEditors.CheckEdit();
            this.tipLimit = new DevExpress.XtraEditors.PictureEdit();
            this.chkLimit = new DevExpress.XtraEditors.CheckEdit();
            this.lstMaximum = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatchedDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstImportSequence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocCreation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDirectoryFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMetadataFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogProcessed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogProcessedDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogProcessedFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstArchiveFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteEmptyDirectories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArchiveDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLogProcessed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDirectoryDelayS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNotImplemented)).BeginInit();
            this.panelNotImplemented.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportDelayS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPasswords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPerSubFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubFolders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessPasswordProtectedFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessInvalidFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDirectoryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScheduledProcessing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipScheduledProcessing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConvertToImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPerFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrioritize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPrioritize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInstantImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInstantImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMaximum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 540);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 55;
            this.btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste, true)});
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
            this.barManagerPopupMenu.MaxItemId = 2;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 575);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 575);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 575);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 540);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 59;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(508, 540);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 58;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblWatchedDirectory
            // 
            this.lblWatchedDirectory.Location = new System.Drawing.Point(12, 41);
            this.lblWatchedDirectory.Name = "lblWatchedDirectory";
            this.lblWatchedDirectory.Size = new System.Drawing.Size(78, 13);
            this.lblWatchedDirectory.TabIndex = 3;
            this.lblWatchedDirectory.Text = "Watched folder:";
            // 
            // txtWatchedDirectory
            // 
            this.txtWatchedDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWatchedDirectory.Location = new System.Drawing.Point(120, 38);
            this.txtWatchedDirectory.Name = "txtWatchedDirectory";
            toolTipItem9.Text = "Browse";
            superToolTip1.Items.Add(toolTipItem9);
            this.txtWatchedDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtWatchedDirectory.Properties.DropDownRows = 15;
            this.txtWatchedDirectory.Size = new System.Drawing.Size(552, 20);
            this.txtWatchedDirectory.TabIndex = 4;
            this.txtWatchedDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWatchedDirectory_ButtonClick);
            // 
            // lstFileTypes
            // 
            this.lstFileTypes.EditValue = "";
            this.lstFileTypes.Location = new System.Drawing.Point(120, 116);
            this.lstFileTypes.Name = "lstFileTypes";
            toolTipItem10.Text = "Page Setup";
            superToolTip2.Items.Add(toolTipItem10);
            this.lstFileTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFileTypes.Properties.DropDownRows = 20;
            this.lstFileTypes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "JPG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PNG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Word (DOC, DOCX, RTF)"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Excel (XLS, XLSX)"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TXT (TXT, CSV)")});
            this.lstFileTypes.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFileTypes_Properties_ButtonClick);
            this.lstFileTypes.Size = new System.Drawing.Size(200, 20);
            this.lstFileTypes.TabIndex = 16;
            // 
            // lblFileTypes
            // 
            this.lblFileTypes.Location = new System.Drawing.Point(12, 119);
            this.lblFileTypes.Name = "lblFileTypes";
            this.lblFileTypes.Size = new System.Drawing.Size(50, 13);
            this.lblFileTypes.TabIndex = 15;
            this.lblFileTypes.Text = "File types:";
            // 
            // lblImportSequence
            // 
            this.lblImportSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportSequence.Location = new System.Drawing.Point(12, 281);
            this.lblImportSequence.Name = "lblImportSequence";
            this.lblImportSequence.Size = new System.Drawing.Size(85, 13);
            this.lblImportSequence.TabIndex = 32;
            this.lblImportSequence.Text = "Import sequence:";
            // 
            // lstImportSequence
            // 
            this.lstImportSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstImportSequence.Location = new System.Drawing.Point(115, 271);
            this.lstImportSequence.Name = "lstImportSequence";
            this.lstImportSequence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstImportSequence.Properties.Appearance.Options.UseBackColor = true;
            this.lstImportSequence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstImportSequence.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Chronological"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Alphabetical"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Alphabetical (one subfolder level)")});
            this.lstImportSequence.Size = new System.Drawing.Size(203, 86);
            this.lstImportSequence.TabIndex = 33;
            this.lstImportSequence.SelectedIndexChanged += new System.EventHandler(this.lstImportSequence_SelectedIndexChanged);
            // 
            // lstDocCreation
            // 
            this.lstDocCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstDocCreation.Location = new System.Drawing.Point(115, 349);
            this.lstDocCreation.Name = "lstDocCreation";
            this.lstDocCreation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstDocCreation.Properties.Appearance.Options.UseBackColor = true;
            this.lstDocCreation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstDocCreation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "per file"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "per subfolder")});
            this.lstDocCreation.Size = new System.Drawing.Size(94, 60);
            this.lstDocCreation.TabIndex = 36;
            this.lstDocCreation.SelectedIndexChanged += new System.EventHandler(this.lstDocCreation_SelectedIndexChanged);
            // 
            // lblDocCreation
            // 
            this.lblDocCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDocCreation.Location = new System.Drawing.Point(12, 359);
            this.lblDocCreation.Name = "lblDocCreation";
            this.lblDocCreation.Size = new System.Drawing.Size(96, 13);
            this.lblDocCreation.TabIndex = 35;
            this.lblDocCreation.Text = "Create a document:";
            // 
            // lblSubDirectoryDelay
            // 
            this.lblSubDirectoryDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubDirectoryDelay.Location = new System.Drawing.Point(287, 385);
            this.lblSubDirectoryDelay.Name = "lblSubDirectoryDelay";
            this.lblSubDirectoryDelay.Size = new System.Drawing.Size(66, 13);
            this.lblSubDirectoryDelay.TabIndex = 44;
            this.lblSubDirectoryDelay.Text = "seconds after";
            // 
            // lblSubDirectoryFileName
            // 
            this.lblSubDirectoryFileName.Location = new System.Drawing.Point(289, 31);
            this.lblSubDirectoryFileName.Name = "lblSubDirectoryFileName";
            this.lblSubDirectoryFileName.Size = new System.Drawing.Size(53, 13);
            this.lblSubDirectoryFileName.TabIndex = 3;
            this.lblSubDirectoryFileName.Text = "is detected";
            // 
            // txtSubDirectoryFileName
            // 
            this.txtSubDirectoryFileName.Enabled = false;
            this.txtSubDirectoryFileName.Location = new System.Drawing.Point(162, 28);
            this.txtSubDirectoryFileName.Name = "txtSubDirectoryFileName";
            this.txtSubDirectoryFileName.Size = new System.Drawing.Size(121, 20);
            this.txtSubDirectoryFileName.TabIndex = 2;
            // 
            // lstMetadataFileType
            // 
            this.lstMetadataFileType.Location = new System.Drawing.Point(162, 54);
            this.lstMetadataFileType.Name = "lstMetadataFileType";
            this.lstMetadataFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMetadataFileType.Properties.Items.AddRange(new object[] {
            "None",
            "Canon ScanFront (.XML)",
            "Galtarix Express (.XML)",
            "Xerox (.XST)",
            "Cumulus Pro (configuration.xml)"});
            this.lstMetadataFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMetadataFileType.Size = new System.Drawing.Size(200, 20);
            this.lstMetadataFileType.TabIndex = 5;
            // 
            // lblMetadataFileType
            // 
            this.lblMetadataFileType.Location = new System.Drawing.Point(12, 57);
            this.lblMetadataFileType.Name = "lblMetadataFileType";
            this.lblMetadataFileType.Size = new System.Drawing.Size(67, 13);
            this.lblMetadataFileType.TabIndex = 4;
            this.lblMetadataFileType.Text = "Metadata file:";
            // 
            // chkLogProcessed
            // 
            this.chkLogProcessed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLogProcessed.Location = new System.Drawing.Point(119, 408);
            this.chkLogProcessed.Name = "chkLogProcessed";
            this.chkLogProcessed.Properties.Caption = "Log file names:";
            this.chkLogProcessed.Size = new System.Drawing.Size(112, 19);
            this.chkLogProcessed.TabIndex = 48;
            this.chkLogProcessed.CheckedChanged += new System.EventHandler(this.chkLogProcessed_CheckedChanged);
            // 
            // lblAfterImport
            // 
            this.lblAfterImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAfterImport.Location = new System.Drawing.Point(12, 411);
            this.lblAfterImport.Name = "lblAfterImport";
            this.lblAfterImport.Size = new System.Drawing.Size(62, 13);
            this.lblAfterImport.TabIndex = 46;
            this.lblAfterImport.Text = "After import:";
            // 
            // txtLogProcessedDirectory
            // 
            this.txtLogProcessedDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogProcessedDirectory.Enabled = false;
            this.txtLogProcessedDirectory.Location = new System.Drawing.Point(225, 408);
            this.txtLogProcessedDirectory.Name = "txtLogProcessedDirectory";
            toolTipItem11.Text = "Browse";
            superToolTip3.Items.Add(toolTipItem11);
            this.txtLogProcessedDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtLogProcessedDirectory.Properties.DropDownRows = 15;
            this.txtLogProcessedDirectory.Size = new System.Drawing.Size(447, 20);
            this.txtLogProcessedDirectory.TabIndex = 49;
            this.txtLogProcessedDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtLogProcessedDirectory_ButtonClick);
            // 
            // lblLogProcessedFileNameFormat
            // 
            this.lblLogProcessedFileNameFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLogProcessedFileNameFormat.Enabled = false;
            this.lblLogProcessedFileNameFormat.Location = new System.Drawing.Point(160, 437);
            this.lblLogProcessedFileNameFormat.Name = "lblLogProcessedFileNameFormat";
            this.lblLogProcessedFileNameFormat.Size = new System.Drawing.Size(49, 13);
            this.lblLogProcessedFileNameFormat.TabIndex = 50;
            this.lblLogProcessedFileNameFormat.Text = "File name:";
            // 
            // lstLogProcessedFileNameFormat
            // 
            this.lstLogProcessedFileNameFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstLogProcessedFileNameFormat.Enabled = false;
            this.lstLogProcessedFileNameFormat.Location = new System.Drawing.Point(225, 434);
            this.lstLogProcessedFileNameFormat.Name = "lstLogProcessedFileNameFormat";
            this.lstLogProcessedFileNameFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLogProcessedFileNameFormat.Properties.Items.AddRange(new object[] {
            "YYYY\\MM\\DD.txt",
            "YYYY\\MM.txt",
            "YYYY.txt",
            "MetaServer.txt"});
            this.lstLogProcessedFileNameFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLogProcessedFileNameFormat.Size = new System.Drawing.Size(135, 20);
            this.lstLogProcessedFileNameFormat.TabIndex = 51;
            // 
            // lstArchiveFile
            // 
            this.lstArchiveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstArchiveFile.Location = new System.Drawing.Point(115, 453);
            this.lstArchiveFile.Name = "lstArchiveFile";
            this.lstArchiveFile.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstArchiveFile.Properties.Appearance.Options.UseBackColor = true;
            this.lstArchiveFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstArchiveFile.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Delete file"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Move file to:")});
            this.lstArchiveFile.Size = new System.Drawing.Size(109, 60);
            this.lstArchiveFile.TabIndex = 52;
            this.lstArchiveFile.SelectedIndexChanged += new System.EventHandler(this.lstArchiveFile_SelectedIndexChanged);
            // 
            // chkDeleteEmptyDirectories
            // 
            this.chkDeleteEmptyDirectories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDeleteEmptyDirectories.Location = new System.Drawing.Point(119, 512);
            this.chkDeleteEmptyDirectories.Name = "chkDeleteEmptyDirectories";
            this.chkDeleteEmptyDirectories.Properties.Caption = "Remove empty subfolders";
            this.chkDeleteEmptyDirectories.Size = new System.Drawing.Size(182, 19);
            this.chkDeleteEmptyDirectories.TabIndex = 54;
            // 
            // txtArchiveDirectory
            // 
            this.txtArchiveDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArchiveDirectory.Enabled = false;
            this.txtArchiveDirectory.Location = new System.Drawing.Point(225, 486);
            this.txtArchiveDirectory.Name = "txtArchiveDirectory";
            toolTipItem12.Text = "Browse";
            superToolTip4.Items.Add(toolTipItem12);
            this.txtArchiveDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtArchiveDirectory.Properties.DropDownRows = 15;
            this.txtArchiveDirectory.Size = new System.Drawing.Size(447, 20);
            this.txtArchiveDirectory.TabIndex = 53;
            this.txtArchiveDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtArchiveDirectory_ButtonClick);
            // 
            // tipLogProcessed
            // 
            this.tipLogProcessed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipLogProcessed.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipLogProcessed.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipLogProcessed.Location = new System.Drawing.Point(90, 406);
            this.tipLogProcessed.Name = "tipLogProcessed";
            this.tipLogProcessed.Properties.AllowFocused = false;
            this.tipLogProcessed.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLogProcessed.Properties.Appearance.Options.UseBackColor = true;
            this.tipLogProcessed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLogProcessed.Size = new System.Drawing.Size(24, 24);
            toolTipItem13.Text = "Create a log for each imported document.";
            superToolTip5.Items.Add(toolTipItem13);
            this.tipLogProcessed.SuperTip = superToolTip5;
            this.tipLogProcessed.TabIndex = 47;
            this.tipLogProcessed.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtSubDirectoryDelayS
            // 
            this.txtSubDirectoryDelayS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSubDirectoryDelayS.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtSubDirectoryDelayS.Location = new System.Drawing.Point(225, 382);
            this.txtSubDirectoryDelayS.Name = "txtSubDirectoryDelayS";
            this.txtSubDirectoryDelayS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSubDirectoryDelayS.Properties.Mask.EditMask = "###0";
            this.txtSubDirectoryDelayS.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtSubDirectoryDelayS.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtSubDirectoryDelayS.Size = new System.Drawing.Size(56, 20);
            this.txtSubDirectoryDelayS.TabIndex = 43;
            // 
            // panelNotImplemented
            // 
            this.panelNotImplemented.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelNotImplemented.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelNotImplemented.Appearance.Options.UseBackColor = true;
            this.panelNotImplemented.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelNotImplemented.Controls.Add(this.lstMetadataFileType);
            this.panelNotImplemented.Controls.Add(this.lblMetadataFileType);
            this.panelNotImplemented.Controls.Add(this.lblSubDirectoryFileName);
            this.panelNotImplemented.Controls.Add(this.txtSubDirectoryFileName);
            this.panelNotImplemented.Controls.Add(this.lblTemp);
            this.panelNotImplemented.Controls.Add(this.lblImport);
            this.panelNotImplemented.Enabled = false;
            this.panelNotImplemented.Location = new System.Drawing.Point(239, 272);
            this.panelNotImplemented.Name = "panelNotImplemented";
            this.panelNotImplemented.Size = new System.Drawing.Size(433, 78);
            this.panelNotImplemented.TabIndex = 34;
            this.panelNotImplemented.Visible = false;
            // 
            // lblTemp
            // 
            this.lblTemp.Location = new System.Drawing.Point(141, 9);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(128, 13);
            this.lblTemp.TabIndex = 1;
            this.lblTemp.Text = "Create a document per file";
            // 
            // lblImport
            // 
            this.lblImport.Location = new System.Drawing.Point(33, 8);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(36, 13);
            this.lblImport.TabIndex = 0;
            this.lblImport.Text = "Import:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(419, 540);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 57;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNetworkFolders
            // 
            this.btnNetworkFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNetworkFolders.Location = new System.Drawing.Point(305, 540);
            this.btnNetworkFolders.Name = "btnNetworkFolders";
            this.btnNetworkFolders.Size = new System.Drawing.Size(100, 23);
            this.btnNetworkFolders.TabIndex = 56;
            this.btnNetworkFolders.Text = "Network Folders";
            this.btnNetworkFolders.Click += new System.EventHandler(this.btnNetworkFolders_Click);
            // 
            // txtImportDelayS
            // 
            this.txtImportDelayS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtImportDelayS.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtImportDelayS.Location = new System.Drawing.Point(225, 356);
            this.txtImportDelayS.Name = "txtImportDelayS";
            this.txtImportDelayS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtImportDelayS.Properties.Mask.EditMask = "###0";
            this.txtImportDelayS.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtImportDelayS.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtImportDelayS.Size = new System.Drawing.Size(56, 20);
            this.txtImportDelayS.TabIndex = 38;
            // 
            // lblImportDelay
            // 
            this.lblImportDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImportDelay.Location = new System.Drawing.Point(287, 359);
            this.lblImportDelay.Name = "lblImportDelay";
            this.lblImportDelay.Size = new System.Drawing.Size(66, 13);
            this.lblImportDelay.TabIndex = 39;
            this.lblImportDelay.Text = "seconds after";
            // 
            // lstPasswords
            // 
            this.lstPasswords.AllowEmptyString = false;
            this.lstPasswords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstPasswords.Caption = "Passwords";
            this.lstPasswords.Location = new System.Drawing.Point(120, 142);
            this.lstPasswords.Name = "lstPasswords";
            this.lstPasswords.ShowColumns = false;
            this.lstPasswords.Size = new System.Drawing.Size(200, 132);
            this.lstPasswords.TabIndex = 24;
            this.lstPasswords.Value = new string[0];
            // 
            // lblPasswords
            // 
            this.lblPasswords.Location = new System.Drawing.Point(12, 145);
            this.lblPasswords.Name = "lblPasswords";
            this.lblPasswords.Size = new System.Drawing.Size(77, 13);
            this.lblPasswords.TabIndex = 22;
            this.lblPasswords.Text = "PDF passwords:";
            // 
            // tipPasswords
            // 
            this.tipPasswords.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPasswords.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPasswords.Location = new System.Drawing.Point(90, 140);
            this.tipPasswords.Name = "tipPasswords";
            this.tipPasswords.Properties.AllowFocused = false;
            this.tipPasswords.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPasswords.Properties.Appearance.Options.UseBackColor = true;
            this.tipPasswords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPasswords.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = resources.GetString("toolTipItem8.Text");
            superToolTip6.Items.Add(toolTipItem8);
            this.tipPasswords.SuperTip = superToolTip6;
            this.tipPasswords.TabIndex = 23;
            this.tipPasswords.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipPerSubFolder
            // 
            this.tipPerSubFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipPerSubFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPerSubFolder.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPerSubFolder.Location = new System.Drawing.Point(201, 380);
            this.tipPerSubFolder.Name = "tipPerSubFolder";
            this.tipPerSubFolder.Properties.AllowFocused = false;
            this.tipPerSubFolder.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPerSubFolder.Properties.Appearance.Options.UseBackColor = true;
            this.tipPerSubFolder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPerSubFolder.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip7.Items.Add(toolTipItem2);
            this.tipPerSubFolder.SuperTip = superToolTip7;
            this.tipPerSubFolder.TabIndex = 42;
            this.tipPerSubFolder.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkSubFolders
            // 
            this.chkSubFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSubFolders.Location = new System.Drawing.Point(508, 357);
            this.chkSubFolders.Name = "chkSubFolders";
            this.chkSubFolders.Properties.Caption = "Only import from subfolders";
            this.chkSubFolders.Size = new System.Drawing.Size(164, 19);
            this.chkSubFolders.TabIndex = 41;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(90, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem14.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip8.Items.Add(toolTipItem14);
            this.tipDescription.SuperTip = superToolTip8;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(120, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(552, 20);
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
            // chkProcessPasswordProtectedFiles
            // 
            this.chkProcessPasswordProtectedFiles.Location = new System.Drawing.Point(334, 141);
            this.chkProcessPasswordProtectedFiles.Name = "chkProcessPasswordProtectedFiles";
            this.chkProcessPasswordProtectedFiles.Properties.Caption = "Replace password protected files with orange warning image";
            this.chkProcessPasswordProtectedFiles.Size = new System.Drawing.Size(334, 19);
            this.chkProcessPasswordProtectedFiles.TabIndex = 29;
            // 
            // chkProcessInvalidFiles
            // 
            this.chkProcessInvalidFiles.Location = new System.Drawing.Point(334, 116);
            this.chkProcessInvalidFiles.Name = "chkProcessInvalidFiles";
            this.chkProcessInvalidFiles.Properties.Caption = "Replace invalid files with red warning image";
            this.chkProcessInvalidFiles.Size = new System.Drawing.Size(252, 19);
            this.chkProcessInvalidFiles.TabIndex = 28;
            // 
            // txtSubDirectoryDate
            // 
            this.txtSubDirectoryDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubDirectoryDate.Enabled = false;
            this.txtSubDirectoryDate.Location = new System.Drawing.Point(359, 382);
            this.txtSubDirectoryDate.Name = "txtSubDirectoryDate";
            this.txtSubDirectoryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtSubDirectoryDate.Properties.Items.AddRange(new object[] {
            "last file's write time",
            "last file's access time"});
            this.txtSubDirectoryDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtSubDirectoryDate.Size = new System.Drawing.Size(313, 20);
            this.txtSubDirectoryDate.TabIndex = 45;
            // 
            // chkScheduledProcessing
            // 
            this.chkScheduledProcessing.Location = new System.Drawing.Point(119, 64);
            this.chkScheduledProcessing.Name = "chkScheduledProcessing";
            this.chkScheduledProcessing.Properties.Caption = "Scheduled processing:";
            this.chkScheduledProcessing.Size = new System.Drawing.Size(127, 19);
            this.chkScheduledProcessing.TabIndex = 6;
            this.chkScheduledProcessing.CheckedChanged += new System.EventHandler(this.chkScheduledProcessing_CheckedChanged);
            // 
            // tipScheduledProcessing
            // 
            this.tipScheduledProcessing.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipScheduledProcessing.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipScheduledProcessing.Location = new System.Drawing.Point(90, 62);
            this.tipScheduledProcessing.Name = "tipScheduledProcessing";
            this.tipScheduledProcessing.Properties.AllowFocused = false;
            this.tipScheduledProcessing.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipScheduledProcessing.Properties.Appearance.Options.UseBackColor = true;
            this.tipScheduledProcessing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipScheduledProcessing.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip9.Items.Add(toolTipItem6);
            this.tipScheduledProcessing.SuperTip = superToolTip9;
            this.tipScheduledProcessing.TabIndex = 5;
            this.tipScheduledProcessing.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnScheduledProcessing
            // 
            this.btnScheduledProcessing.Enabled = false;
            this.btnScheduledProcessing.Location = new System.Drawing.Point(268, 62);
            this.btnScheduledProcessing.Name = "btnScheduledProcessing";
            this.btnScheduledProcessing.Size = new System.Drawing.Size(75, 23);
            this.btnScheduledProcessing.TabIndex = 7;
            this.btnScheduledProcessing.Text = "Setup";
            this.btnScheduledProcessing.Click += new System.EventHandler(this.btnScheduledProcessing_Click);
            // 
            // chkConvertToImage
            // 
            this.chkConvertToImage.Location = new System.Drawing.Point(334, 167);
            this.chkConvertToImage.Name = "chkConvertToImage";
            this.chkConvertToImage.Properties.Caption = "Convert PDF XFA to Image PDF";
            this.chkConvertToImage.Size = new System.Drawing.Size(186, 19);
            this.chkConvertToImage.TabIndex = 30;
            this.chkConvertToImage.CheckedChanged += new System.EventHandler(this.chkConvertToImage_CheckedChanged);
            // 
            // btnConvertSetup
            // 
            this.btnConvertSetup.Location = new System.Drawing.Point(516, 165);
            this.btnConvertSetup.Name = "btnConvertSetup";
            this.btnConvertSetup.Size = new System.Drawing.Size(75, 23);
            this.btnConvertSetup.TabIndex = 31;
            this.btnConvertSetup.Text = "Setup";
            this.btnConvertSetup.Click += new System.EventHandler(this.btnConvertSetup_Click);
            // 
            // txtImportDate
            // 
            this.txtImportDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtImportDate.Location = new System.Drawing.Point(359, 356);
            this.txtImportDate.Name = "txtImportDate";
            this.txtImportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtImportDate.Properties.Items.AddRange(new object[] {
            "write time",
            "access time"});
            this.txtImportDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtImportDate.Size = new System.Drawing.Size(130, 20);
            this.txtImportDate.TabIndex = 40;
            // 
            // tipPerFile
            // 
            this.tipPerFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipPerFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPerFile.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPerFile.Location = new System.Drawing.Point(201, 354);
            this.tipPerFile.Name = "tipPerFile";
            this.tipPerFile.Properties.AllowFocused = false;
            this.tipPerFile.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPerFile.Properties.Appearance.Options.UseBackColor = true;
            this.tipPerFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPerFile.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip10.Items.Add(toolTipItem1);
            this.tipPerFile.SuperTip = superToolTip10;
            this.tipPerFile.TabIndex = 37;
            this.tipPerFile.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkPrioritize
            // 
            this.chkPrioritize.Location = new System.Drawing.Point(426, 64);
            this.chkPrioritize.Name = "chkPrioritize";
            this.chkPrioritize.Properties.Caption = "Prioritize";
            this.chkPrioritize.Size = new System.Drawing.Size(69, 19);
            this.chkPrioritize.TabIndex = 9;
            // 
            // tipPrioritize
            // 
            this.tipPrioritize.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPrioritize.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPrioritize.Location = new System.Drawing.Point(397, 62);
            this.tipPrioritize.Name = "tipPrioritize";
            this.tipPrioritize.Properties.AllowFocused = false;
            this.tipPrioritize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPrioritize.Properties.Appearance.Options.UseBackColor = true;
            this.tipPrioritize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPrioritize.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip11.Items.Add(toolTipItem5);
            this.tipPrioritize.SuperTip = superToolTip11;
            this.tipPrioritize.TabIndex = 8;
            this.tipPrioritize.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipInstantImport
            // 
            this.tipInstantImport.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipInstantImport.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipInstantImport.Location = new System.Drawing.Point(90, 88);
            this.tipInstantImport.Name = "tipInstantImport";
            this.tipInstantImport.Properties.AllowFocused = false;
            this.tipInstantImport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipInstantImport.Properties.Appearance.Options.UseBackColor = true;
            this.tipInstantImport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipInstantImport.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip12.Items.Add(toolTipItem4);
            this.tipInstantImport.SuperTip = superToolTip12;
            this.tipInstantImport.TabIndex = 10;
            this.tipInstantImport.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkInstantImport
            // 
            this.chkInstantImport.Location = new System.Drawing.Point(119, 90);
            this.chkInstantImport.Name = "chkInstantImport";
            this.chkInstantImport.Properties.Caption = "Instant import";
            this.chkInstantImport.Size = new System.Drawing.Size(96, 19);
            this.chkInstantImport.TabIndex = 11;
            this.chkInstantImport.CheckedChanged += new System.EventHandler(this.chkInstantImport_CheckedChanged);
            // 
            // tipLimit
            // 
            this.tipLimit.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipLimit.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipLimit.Location = new System.Drawing.Point(397, 88);
            this.tipLimit.Name = "tipLimit";
            this.tipLimit.Properties.AllowFocused = false;
            this.tipLimit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLimit.Properties.Appearance.Options.UseBackColor = true;
            this.tipLimit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLimit.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip13.Items.Add(toolTipItem3);
            this.tipLimit.SuperTip = superToolTip13;
            this.tipLimit.TabIndex = 12;
            this.tipLimit.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkLimit
            // 
            this.chkLimit.Location = new System.Drawing.Point(426, 90);
            this.chkLimit.Name = "chkLimit";
            this.chkLimit.Properties.Caption = "Import limit:";
            this.chkLimit.Size = new System.Drawing.Size(84, 19);
            this.chkLimit.TabIndex = 13;
            // 
            // lstMaximum
            // 
            this.lstMaximum.Location = new System.Drawing.Point(516, 90);
            this.lstMaximum.Name = "lstMaximum";
            this.lstMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMaximum.Properties.DropDownRows = 15;
            this.lstMaximum.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "25",
            "50",
            "75",
            "100",
            "250"});
            this.lstMaximum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMaximum.Size = new System.Drawing.Size(75, 20);
            this.lstMaximum.TabIndex = 14;
            // 
            // ImportFromFolderSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 575);
            this.Controls.Add(this.tipPerFile);
            this.Controls.Add(this.tipPerSubFolder);
            this.Controls.Add(this.lstDocCreation);
            this.Controls.Add(this.lstMaximum);
            this.Controls.Add(this.tipLimit);
            this.Controls.Add(this.chkLimit);
            this.Controls.Add(this.tipInstantImport);
            this.Controls.Add(this.chkInstantImport);
            this.Controls.Add(this.tipPrioritize);
            this.Controls.Add(this.chkPrioritize);
            this.Controls.Add(this.txtImportDate);
            this.Controls.Add(this.btnConvertSetup);
            this.Controls.Add(this.chkConvertToImage);
            this.Controls.Add(this.btnScheduledProcessing);
            this.Controls.Add(this.tipScheduledProcessing);
            this.Controls.Add(this.chkScheduledProcessing);
            this.Controls.Add(this.txtSubDirectoryDate);
            this.Controls.Add(this.chkProcessPasswordProtectedFiles);
            this.Controls.Add(this.chkProcessInvalidFiles);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.chkSubFolders);
            this.Controls.Add(this.txtSubDirectoryDelayS);
            this.Controls.Add(this.tipPasswords);
            this.Controls.Add(this.txtImportDelayS);
            this.Controls.Add(this.lblSubDirectoryDelay);
            this.Controls.Add(this.lblPasswords);
            this.Controls.Add(this.btnNetworkFolders);
            this.Controls.Add(this.lblImportDelay);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lstPasswords);
            this.Controls.Add(this.tipLogProcessed);
            this.Controls.Add(this.txtArchiveDirectory);
            this.Controls.Add(this.chkDeleteEmptyDirectories);
            this.Controls.Add(this.lstArchiveFile);
            this.Controls.Add(this.lstLogProcessedFileNameFormat);
            this.Controls.Add(this.lblLogProcessedFileNameFormat);
            this.Controls.Add(this.txtLogProcessedDirectory);
            this.Controls.Add(this.chkLogProcessed);
            this.Controls.Add(this.lblAfterImport);
            this.Controls.Add(this.lblDocCreation);
            this.Controls.Add(this.lblImportSequence);
            this.Controls.Add(this.lstFileTypes);
            this.Controls.Add(this.lblFileTypes);
            this.Controls.Add(this.lblWatchedDirectory);
            this.Controls.Add(this.txtWatchedDirectory);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelNotImplemented);
            this.Controls.Add(this.lstImportSequence);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportFromFolderSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import from Folder - Setup";
            this.Load += new System.EventHandler(this.ImportFromFolderSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatchedDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstImportSequence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocCreation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDirectoryFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMetadataFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogProcessed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogProcessedDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogProcessedFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstArchiveFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteEmptyDirectories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArchiveDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLogProcessed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDirectoryDelayS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNotImplemented)).EndInit();
            this.panelNotImplemented.ResumeLayout(false);
            this.panelNotImplemented.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportDelayS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPasswords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPerSubFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubFolders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessPasswordProtectedFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessInvalidFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubDirectoryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScheduledProcessing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipScheduledProcessing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConvertToImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPerFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrioritize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPrioritize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipInstantImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInstantImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMaximum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.LabelControl lblWatchedDirectory;
        private DevExpress.XtraEditors.ComboBoxEdit txtWatchedDirectory;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileTypes;
        private DevExpress.XtraEditors.LabelControl lblFileTypes;
        private DevExpress.XtraEditors.RadioGroup lstDocCreation;
        private DevExpress.XtraEditors.LabelControl lblImportSequence;
        private DevExpress.XtraEditors.RadioGroup lstImportSequence;
        private DevExpress.XtraEditors.LabelControl lblDocCreation;
        private DevExpress.XtraEditors.LabelControl lblSubDirectoryFileName;
        private DevExpress.XtraEditors.TextEdit txtSubDirectoryFileName;
        private DevExpress.XtraEditors.LabelControl lblSubDirectoryDelay;
        private DevExpress.XtraEditors.ComboBoxEdit lstMetadataFileType;
        private DevExpress.XtraEditors.LabelControl lblMetadataFileType;
        private DevExpress.XtraEditors.ComboBoxEdit txtArchiveDirectory;
        private DevExpress.XtraEditors.CheckEdit chkDeleteEmptyDirectories;
        private DevExpress.XtraEditors.RadioGroup lstArchiveFile;
        private DevExpress.XtraEditors.ComboBoxEdit lstLogProcessedFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblLogProcessedFileNameFormat;
        private DevExpress.XtraEditors.ComboBoxEdit txtLogProcessedDirectory;
        private DevExpress.XtraEditors.CheckEdit chkLogProcessed;
        private DevExpress.XtraEditors.LabelControl lblAfterImport;
        private DevExpress.XtraEditors.PictureEdit tipLogProcessed;
        private DevExpress.XtraEditors.SpinEdit txtSubDirectoryDelayS;
        private DevExpress.XtraEditors.PanelControl panelNotImplemented;
        private DevExpress.XtraEditors.LabelControl lblTemp;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnNetworkFolders;
        private DevExpress.XtraEditors.SpinEdit txtImportDelayS;
        private DevExpress.XtraEditors.LabelControl lblImport;
        private DevExpress.XtraEditors.LabelControl lblImportDelay;
        private DevExpress.XtraEditors.PictureEdit tipPasswords;
        private DevExpress.XtraEditors.LabelControl lblPasswords;
        private EvlaNia.Controls.StringList lstPasswords;
        private DevExpress.XtraEditors.PictureEdit tipPerSubFolder;
        private DevExpress.XtraEditors.CheckEdit chkSubFolders;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.CheckEdit chkProcessPasswordProtectedFiles;
        private DevExpress.XtraEditors.CheckEdit chkProcessInvalidFiles;
        private DevExpress.XtraEditors.ComboBoxEdit txtSubDirectoryDate;
        private DevExpress.XtraEditors.CheckEdit chkScheduledProcessing;
        private DevExpress.XtraEditors.SimpleButton btnScheduledProcessing;
        private DevExpress.XtraEditors.PictureEdit tipScheduledProcessing;
        private DevExpress.XtraEditors.SimpleButton btnConvertSetup;
        private DevExpress.XtraEditors.CheckEdit chkConvertToImage;
        private DevExpress.XtraEditors.ComboBoxEdit txtImportDate;
        private DevExpress.XtraEditors.PictureEdit tipPerFile;
        private DevExpress.XtraEditors.PictureEdit tipPrioritize;
        private DevExpress.XtraEditors.CheckEdit chkPrioritize;
        private DevExpress.XtraEditors.PictureEdit tipInstantImport;
        private DevExpress.XtraEditors.CheckEdit chkInstantImport;
        private DevExpress.XtraEditors.PictureEdit tipLimit;
        private DevExpress.XtraEditors.CheckEdit chkLimit;
        private DevExpress.XtraEditors.ComboBoxEdit lstMaximum;
    }
}
