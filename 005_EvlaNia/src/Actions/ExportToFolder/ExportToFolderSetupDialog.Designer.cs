using System;

namespace EvlaNia.Actions.ExportToFolder
{
    public partial class ExportToFolderSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Windows-Formularvom Designer generierter Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToFolderSetupDialog));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject41 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject42 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject43 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject44 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject45 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject46 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
            this.lblFileDiskDirectory = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnFtpTest = new DevExpress.XtraEditors.SimpleButton();
            this.lblFtpPort = new DevExpress.XtraEditors.LabelControl();
            this.lstFtpSecurity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtFtpPort = new DevExpress.XtraEditors.TextEdit();
            this.lblFtpSecurity = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpServerUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblFtpServerUrl = new DevExpress.XtraEditors.LabelControl();
            this.lblFtpUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblFileFtpDirectory = new DevExpress.XtraEditors.LabelControl();
            this.lstDestination = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileFileName = new DevExpress.XtraEditors.LabelControl();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
            this.chkDCreateIndex = new DevExpress.XtraEditors.CheckEdit();
            this.tabFiles = new DevExpress.XtraTab.XtraTabControl();
            this.pageFiles = new DevExpress.XtraTab.XtraTabPage();
            this.panelFile2 = new DevExpress.XtraEditors.PanelControl();
            this.tipFileDiskExists = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.chkFileFtpDownload = new DevExpress.XtraEditors.CheckEdit();
            this.lstFileFtpExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFileDiskExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileExists = new DevExpress.XtraEditors.LabelControl();
            this.chkFileExport = new DevExpress.XtraEditors.CheckEdit();
            this.panelFile = new DevExpress.XtraEditors.PanelControl();
            this.txtFileFileName = new EvlaNia.Controls.Formula();
            this.panelFileDisk = new DevExpress.XtraEditors.PanelControl();
            this.lstFileDiskDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelFileFtp = new DevExpress.XtraEditors.PanelControl();
            this.lstFileFtpDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pageEmailIndex = new DevExpress.XtraTab.XtraTabPage();
            this.panelDIndexFile = new DevExpress.XtraEditors.PanelControl();
            this.lstDIndexFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtDIndexFileName = new EvlaNia.Controls.Formula();
            this.lblDIndexFormat = new DevExpress.XtraEditors.LabelControl();
            this.lblDIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.panelDIndexFileFtp = new DevExpress.XtraEditors.PanelControl();
            this.lstDIndexFtpDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDIndexFtpDirectory = new DevExpress.XtraEditors.LabelControl();
            this.panelDIndexFileDisk = new DevExpress.XtraEditors.PanelControl();
            this.lstDIndexDiskDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDIndexDiskDirectory = new DevExpress.XtraEditors.LabelControl();
            this.pageFileIndex = new DevExpress.XtraTab.XtraTabPage();
            this.panelFIndexFile2 = new DevExpress.XtraEditors.PanelControl();
            this.lstFFtpExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFDiskExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFExists = new DevExpress.XtraEditors.LabelControl();
            this.panelFNew = new DevExpress.XtraEditors.PanelControl();
            this.lstFNewCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFNewCount = new DevExpress.XtraEditors.LabelControl();
            this.chkFNew = new DevExpress.XtraEditors.CheckEdit();
            this.chkFCreateIndex = new DevExpress.XtraEditors.CheckEdit();
            this.panelFIndexFile = new DevExpress.XtraEditors.PanelControl();
            this.lstFIndexFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtFIndexFileName = new EvlaNia.Controls.Formula();
            this.lblFIndexFormat = new DevExpress.XtraEditors.LabelControl();
            this.lblFIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.panelFIndexFileFtp = new DevExpress.XtraEditors.PanelControl();
            this.lstFIndexFtpDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFIndexFtpDirectory = new DevExpress.XtraEditors.LabelControl();
            this.panelFIndexFileDisk = new DevExpress.XtraEditors.PanelControl();
            this.lstFIndexDiskDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFIndexDiskDirectory = new DevExpress.XtraEditors.LabelControl();
            this.lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tabDestination = new DevExpress.XtraTab.XtraTabControl();
            this.pageDestination = new DevExpress.XtraTab.XtraTabPage();
            this.panelBackDestination = new DevExpress.XtraEditors.PanelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.panelSettingsFtp = new DevExpress.XtraEditors.PanelControl();
            this.lstFtpTlsVersions = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.txtFtpTlsVersions = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpKeyFileName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFtpPassword = new DevExpress.XtraEditors.RadioGroup();
            this.txtFtpPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDontCreatePath = new DevExpress.XtraEditors.PictureEdit();
            this.chkDontCreatePath = new DevExpress.XtraEditors.CheckEdit();
            this.chkHighSpeed = new DevExpress.XtraEditors.CheckEdit();
            this.lblMinutes = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.txtInternetTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.btnProxy = new DevExpress.XtraEditors.SimpleButton();
            this.panelSettingsDisk = new DevExpress.XtraEditors.PanelControl();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tabFileSource = new DevExpress.XtraTab.XtraTabControl();
            this.pageFileSource = new DevExpress.XtraTab.XtraTabPage();
            this.panelBackFileSource = new DevExpress.XtraEditors.PanelControl();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnNetworkFolders = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpServerUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDCreateIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFiles)).BeginInit();
            this.tabFiles.SuspendLayout();
            this.pageFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFile2)).BeginInit();
            this.panelFile2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipFileDiskExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileFtpDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileFtpExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileDiskExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFile)).BeginInit();
            this.panelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFileDisk)).BeginInit();
            this.panelFileDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileDiskDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFileFtp)).BeginInit();
            this.panelFileFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileFtpDirectory.Properties)).BeginInit();
            this.pageEmailIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDIndexFile)).BeginInit();
            this.panelDIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDIndexFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDIndexFileFtp)).BeginInit();
            this.panelDIndexFileFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDIndexFtpDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDIndexFileDisk)).BeginInit();
            this.panelDIndexFileDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDIndexDiskDirectory.Properties)).BeginInit();
            this.pageFileIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile2)).BeginInit();
            this.panelFIndexFile2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFFtpExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFDiskExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFNew)).BeginInit();
            this.panelFNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFNewCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFCreateIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile)).BeginInit();
            this.panelFIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileFtp)).BeginInit();
            this.panelFIndexFileFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFtpDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileDisk)).BeginInit();
            this.panelFIndexFileDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexDiskDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDestination)).BeginInit();
            this.tabDestination.SuspendLayout();
            this.pageDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBackDestination)).BeginInit();
            this.panelBackDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettingsFtp)).BeginInit();
            this.panelSettingsFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpTlsVersions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpKeyFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDontCreatePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDontCreatePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternetTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettingsDisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFileSource)).BeginInit();
            this.tabFileSource.SuspendLayout();
            this.pageFileSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBackFileSource)).BeginInit();
            this.panelBackFileSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileSource
            // 
            this.lblFileSource.Location = new System.Drawing.Point(9, 38);
            this.lblFileSource.Name = "lblFileSource";
            this.lblFileSource.Size = new System.Drawing.Size(55, 13);
            this.lblFileSource.TabIndex = 3;
            this.lblFileSource.Text = "File source:";
            // 
            // lblFileDiskDirectory
            // 
            this.lblFileDiskDirectory.Location = new System.Drawing.Point(3, 8);
            this.lblFileDiskDirectory.Name = "lblFileDiskDirectory";
            this.lblFileDiskDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblFileDiskDirectory.TabIndex = 0;
            this.lblFileDiskDirectory.Text = "Folder:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(608, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(519, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnFtpTest
            // 
            this.btnFtpTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFtpTest.Location = new System.Drawing.Point(593, 105);
            this.btnFtpTest.Name = "btnFtpTest";
            this.btnFtpTest.Size = new System.Drawing.Size(75, 23);
            this.btnFtpTest.TabIndex = 20;
            this.btnFtpTest.Text = "Test";
            this.btnFtpTest.Click += new System.EventHandler(this.btnFtpTest_Click);
            // 
            // lblFtpPort
            // 
            this.lblFtpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFtpPort.Location = new System.Drawing.Point(584, 6);
            this.lblFtpPort.Name = "lblFtpPort";
            this.lblFtpPort.Size = new System.Drawing.Size(24, 13);
            this.lblFtpPort.TabIndex = 4;
            this.lblFtpPort.Text = "Port:";
            // 
            // lstFtpSecurity
            // 
            this.lstFtpSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFtpSecurity.Location = new System.Drawing.Point(473, 3);
            this.lstFtpSecurity.Name = "lstFtpSecurity";
            this.lstFtpSecurity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFtpSecurity.Properties.Items.AddRange(new object[] {
            "FTP",
            "FTPS Explicit",
            "FTPS Implicit",
            "SFTP"});
            this.lstFtpSecurity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFtpSecurity.Size = new System.Drawing.Size(90, 20);
            this.lstFtpSecurity.TabIndex = 3;
            this.lstFtpSecurity.SelectedIndexChanged += new System.EventHandler(this.lstFtpSecurity_SelectedIndexChanged);
            // 
            // txtFtpPort
            // 
            this.txtFtpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpPort.Location = new System.Drawing.Point(623, 3);
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpPort.Properties.Appearance.Options.UseTextOptions = true;
            this.txtFtpPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtFtpPort.Properties.Mask.EditMask = "#####";
            this.txtFtpPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtFtpPort.Size = new System.Drawing.Size(45, 20);
            this.txtFtpPort.TabIndex = 5;
            // 
            // lblFtpSecurity
            // 
            this.lblFtpSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFtpSecurity.Location = new System.Drawing.Point(420, 6);
            this.lblFtpSecurity.Name = "lblFtpSecurity";
            this.lblFtpSecurity.Size = new System.Drawing.Size(43, 13);
            this.lblFtpSecurity.TabIndex = 2;
            this.lblFtpSecurity.Text = "Protocol:";
            // 
            // txtFtpServerUrl
            // 
            this.txtFtpServerUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpServerUrl.Location = new System.Drawing.Point(127, 3);
            this.txtFtpServerUrl.Name = "txtFtpServerUrl";
            this.txtFtpServerUrl.Size = new System.Drawing.Size(273, 20);
            this.txtFtpServerUrl.TabIndex = 1;
            // 
            // lblFtpServerUrl
            // 
            this.lblFtpServerUrl.Location = new System.Drawing.Point(7, 6);
            this.lblFtpServerUrl.Name = "lblFtpServerUrl";
            this.lblFtpServerUrl.Size = new System.Drawing.Size(43, 13);
            this.lblFtpServerUrl.TabIndex = 0;
            this.lblFtpServerUrl.Text = "Address:";
            // 
            // lblFtpUserName
            // 
            this.lblFtpUserName.Location = new System.Drawing.Point(7, 32);
            this.lblFtpUserName.Name = "lblFtpUserName";
            this.lblFtpUserName.Size = new System.Drawing.Size(55, 13);
            this.lblFtpUserName.TabIndex = 6;
            this.lblFtpUserName.Text = "User name:";
            // 
            // txtFtpUserName
            // 
            this.txtFtpUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpUserName.Location = new System.Drawing.Point(127, 29);
            this.txtFtpUserName.Name = "txtFtpUserName";
            this.txtFtpUserName.Size = new System.Drawing.Size(273, 20);
            this.txtFtpUserName.TabIndex = 7;
            // 
            // lblFileFtpDirectory
            // 
            this.lblFileFtpDirectory.Location = new System.Drawing.Point(7, 6);
            this.lblFileFtpDirectory.Name = "lblFileFtpDirectory";
            this.lblFileFtpDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblFileFtpDirectory.TabIndex = 0;
            this.lblFileFtpDirectory.Text = "Folder:";
            // 
            // lstDestination
            // 
            this.lstDestination.Location = new System.Drawing.Point(129, 9);
            this.lstDestination.Name = "lstDestination";
            this.lstDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDestination.Properties.Items.AddRange(new object[] {
            "Disk",
            "FTP"});
            this.lstDestination.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDestination.Size = new System.Drawing.Size(60, 20);
            this.lstDestination.TabIndex = 1;
            this.lstDestination.SelectedIndexChanged += new System.EventHandler(this.lstDestination_SelectedIndexChanged);
            // 
            // lblFileFileName
            // 
            this.lblFileFileName.Location = new System.Drawing.Point(7, 34);
            this.lblFileFileName.Name = "lblFileFileName";
            this.lblFileFileName.Size = new System.Drawing.Size(49, 13);
            this.lblFileFileName.TabIndex = 2;
            this.lblFileFileName.Text = "File name:";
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
            this.barDockControlTop.Size = new System.Drawing.Size(704, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 465);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(704, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 465);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(704, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 465);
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
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // btnFileSourceSetup
            // 
            this.btnFileSourceSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSourceSetup.Location = new System.Drawing.Point(595, 33);
            this.btnFileSourceSetup.Name = "btnFileSourceSetup";
            this.btnFileSourceSetup.Size = new System.Drawing.Size(75, 23);
            this.btnFileSourceSetup.TabIndex = 5;
            this.btnFileSourceSetup.Text = "Labels";
            this.btnFileSourceSetup.Click += new System.EventHandler(this.btnFileSourceSetup_Click);
            // 
            // chkDCreateIndex
            // 
            this.chkDCreateIndex.Location = new System.Drawing.Point(8, 9);
            this.chkDCreateIndex.Name = "chkDCreateIndex";
            this.chkDCreateIndex.Properties.Caption = "Create index file";
            this.chkDCreateIndex.Size = new System.Drawing.Size(116, 19);
            this.chkDCreateIndex.TabIndex = 0;
            this.chkDCreateIndex.CheckedChanged += new System.EventHandler(this.chkDCreateIndex_CheckedChanged);
            // 
            // tabFiles
            // 
            this.tabFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFiles.Location = new System.Drawing.Point(12, 263);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.SelectedTabPage = this.pageFiles;
            this.tabFiles.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabFiles.Size = new System.Drawing.Size(680, 155);
            this.tabFiles.TabIndex = 2;
            this.tabFiles.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageFiles,
            this.pageEmailIndex,
            this.pageFileIndex});
            // 
            // pageFiles
            // 
            this.pageFiles.Controls.Add(this.panelFile2);
            this.pageFiles.Controls.Add(this.chkFileExport);
            this.pageFiles.Controls.Add(this.panelFile);
            this.pageFiles.Name = "pageFiles";
            this.pageFiles.Size = new System.Drawing.Size(678, 130);
            this.pageFiles.Text = "Files";
            // 
            // panelFile2
            // 
            this.panelFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFile2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFile2.Controls.Add(this.tipFileDiskExists);
            this.panelFile2.Controls.Add(this.chkFileFtpDownload);
            this.panelFile2.Controls.Add(this.lstFileFtpExists);
            this.panelFile2.Controls.Add(this.lstFileDiskExists);
            this.panelFile2.Controls.Add(this.lblFileExists);
            this.panelFile2.Enabled = false;
            this.panelFile2.Location = new System.Drawing.Point(120, 6);
            this.panelFile2.Name = "panelFile2";
            this.panelFile2.Size = new System.Drawing.Size(556, 25);
            this.panelFile2.TabIndex = 1;
            // 
            // tipFileDiskExists
            // 
            this.tipFileDiskExists.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipFileDiskExists.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipFileDiskExists.Location = new System.Drawing.Point(76, 1);
            this.tipFileDiskExists.Name = "tipFileDiskExists";
            this.tipFileDiskExists.Properties.AllowFocused = false;
            this.tipFileDiskExists.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipFileDiskExists.Properties.Appearance.Options.UseBackColor = true;
            this.tipFileDiskExists.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipFileDiskExists.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem5.Text");
            superToolTip1.Items.Add(toolTipItem1);
            this.tipFileDiskExists.SuperTip = superToolTip1;
            this.tipFileDiskExists.TabIndex = 1;
            this.tipFileDiskExists.ToolTipController = this.toolTipController;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // chkFileFtpDownload
            // 
            this.chkFileFtpDownload.Location = new System.Drawing.Point(302, 3);
            this.chkFileFtpDownload.Name = "chkFileFtpDownload";
            this.chkFileFtpDownload.Properties.Caption = "Download and compare files after upload";
            this.chkFileFtpDownload.Size = new System.Drawing.Size(227, 19);
            this.chkFileFtpDownload.TabIndex = 4;
            // 
            // lstFileFtpExists
            // 
            this.lstFileFtpExists.Location = new System.Drawing.Point(102, 3);
            this.lstFileFtpExists.Name = "lstFileFtpExists";
            this.lstFileFtpExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileFtpExists.Properties.Items.AddRange(new object[] {
            "Use sequence number",
            "Overwrite",
            "Overwrite if size has changed"});
            this.lstFileFtpExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFileFtpExists.Size = new System.Drawing.Size(180, 20);
            this.lstFileFtpExists.TabIndex = 3;
            // 
            // lstFileDiskExists
            // 
            this.lstFileDiskExists.Location = new System.Drawing.Point(102, 3);
            this.lstFileDiskExists.Name = "lstFileDiskExists";
            this.lstFileDiskExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileDiskExists.Properties.Items.AddRange(new object[] {
            "Use sequence number",
            "Overwrite",
            "Append",
            "Prepend",
            "Skip"});
            this.lstFileDiskExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFileDiskExists.Size = new System.Drawing.Size(180, 20);
            this.lstFileDiskExists.TabIndex = 2;
            // 
            // lblFileExists
            // 
            this.lblFileExists.Location = new System.Drawing.Point(9, 6);
            this.lblFileExists.Name = "lblFileExists";
            this.lblFileExists.Size = new System.Drawing.Size(60, 13);
            this.lblFileExists.TabIndex = 0;
            this.lblFileExists.Text = "If file exists:";
            // 
            // chkFileExport
            // 
            this.chkFileExport.Location = new System.Drawing.Point(8, 9);
            this.chkFileExport.Name = "chkFileExport";
            this.chkFileExport.Properties.Caption = "Export files";
            this.chkFileExport.Size = new System.Drawing.Size(116, 19);
            this.chkFileExport.TabIndex = 0;
            this.chkFileExport.CheckedChanged += new System.EventHandler(this.chkFileExport_CheckedChanged);
            // 
            // panelFile
            // 
            this.panelFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFile.Controls.Add(this.txtFileFileName);
            this.panelFile.Controls.Add(this.lblFileFileName);
            this.panelFile.Controls.Add(this.panelFileDisk);
            this.panelFile.Controls.Add(this.panelFileFtp);
            this.panelFile.Enabled = false;
            this.panelFile.Location = new System.Drawing.Point(2, 30);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(674, 98);
            this.panelFile.TabIndex = 2;
            // 
            // txtFileFileName
            // 
            this.txtFileFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileFileName.Evaluator = null;
            this.txtFileFileName.Location = new System.Drawing.Point(127, 31);
            this.txtFileFileName.Manager = this.barManagerPopupMenu;
            this.txtFileFileName.Name = "txtFileFileName";
            this.txtFileFileName.PreviewPrefix = "...\\";
            this.txtFileFileName.Size = new System.Drawing.Size(541, 41);
            this.txtFileFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtFileFileName.TabIndex = 3;
            this.txtFileFileName.Value = new string[0];
            // 
            // panelFileDisk
            // 
            this.panelFileDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFileDisk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFileDisk.Controls.Add(this.lstFileDiskDirectory);
            this.panelFileDisk.Controls.Add(this.lblFileDiskDirectory);
            this.panelFileDisk.Enabled = false;
            this.panelFileDisk.Location = new System.Drawing.Point(4, 0);
            this.panelFileDisk.Name = "panelFileDisk";
            this.panelFileDisk.Size = new System.Drawing.Size(670, 26);
            this.panelFileDisk.TabIndex = 0;
            this.panelFileDisk.Visible = false;
            // 
            // lstFileDiskDirectory
            // 
            this.lstFileDiskDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileDiskDirectory.Location = new System.Drawing.Point(123, 4);
            this.lstFileDiskDirectory.Name = "lstFileDiskDirectory";
            toolTipItem2.Text = "Browse";
            superToolTip2.Items.Add(toolTipItem2);
            this.lstFileDiskDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFileDiskDirectory.Properties.DropDownRows = 15;
            this.lstFileDiskDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFileDiskDirectory_Properties_ButtonClick);
            this.lstFileDiskDirectory.Size = new System.Drawing.Size(541, 20);
            this.lstFileDiskDirectory.TabIndex = 1;
            this.lstFileDiskDirectory.SelectedIndexChanged += new System.EventHandler(this.lstFileDiskDirectory_SelectedIndexChanged);
            // 
            // panelFileFtp
            // 
            this.panelFileFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFileFtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFileFtp.Controls.Add(this.lstFileFtpDirectory);
            this.panelFileFtp.Controls.Add(this.lblFileFtpDirectory);
            this.panelFileFtp.Enabled = false;
            this.panelFileFtp.Location = new System.Drawing.Point(0, 2);
            this.panelFileFtp.Name = "panelFileFtp";
            this.panelFileFtp.Size = new System.Drawing.Size(674, 25);
            this.panelFileFtp.TabIndex = 1;
            this.panelFileFtp.Visible = false;
            // 
            // lstFileFtpDirectory
            // 
            this.lstFileFtpDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileFtpDirectory.Location = new System.Drawing.Point(127, 3);
            this.lstFileFtpDirectory.Name = "lstFileFtpDirectory";
            toolTipItem3.Text = "Browse";
            superToolTip3.Items.Add(toolTipItem3);
            this.lstFileFtpDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFileFtpDirectory.Properties.DropDownRows = 15;
            this.lstFileFtpDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFileFtpDirectory_Properties_ButtonClick);
            this.lstFileFtpDirectory.Size = new System.Drawing.Size(541, 20);
            this.lstFileFtpDirectory.TabIndex = 1;
            this.lstFileFtpDirectory.SelectedIndexChanged += new System.EventHandler(this.lstFileFtpDirectory_SelectedIndexChanged);
            // 
            // pageEmailIndex
            // 
            this.pageEmailIndex.Controls.Add(this.chkDCreateIndex);
            this.pageEmailIndex.Controls.Add(this.panelDIndexFile);
            this.pageEmailIndex.Name = "pageEmailIndex";
            this.pageEmailIndex.Size = new System.Drawing.Size(678, 130);
            this.pageEmailIndex.Text = "Email Index";
            // 
            // panelDIndexFile
            // 
            this.panelDIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDIndexFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDIndexFile.Controls.Add(this.lstDIndexFormat);
            this.panelDIndexFile.Controls.Add(this.txtDIndexFileName);
            this.panelDIndexFile.Controls.Add(this.lblDIndexFormat);
            this.panelDIndexFile.Controls.Add(this.lblDIndexFileName);
            this.panelDIndexFile.Controls.Add(this.panelDIndexFileFtp);
            this.panelDIndexFile.Controls.Add(this.panelDIndexFileDisk);
            this.panelDIndexFile.Enabled = false;
            this.panelDIndexFile.Location = new System.Drawing.Point(2, 30);
            this.panelDIndexFile.Name = "panelDIndexFile";
            this.panelDIndexFile.Size = new System.Drawing.Size(674, 98);
            this.panelDIndexFile.TabIndex = 1;
            // 
            // lstDIndexFormat
            // 
            this.lstDIndexFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDIndexFormat.Location = new System.Drawing.Point(127, 5);
            this.lstDIndexFormat.Name = "lstDIndexFormat";
            toolTipItem4.Text = "Setup";
            superToolTip4.Items.Add(toolTipItem4);
            this.lstDIndexFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDIndexFormat.Properties.DropDownRows = 15;
            this.lstDIndexFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDIndexFormat.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDIndexFormat_Properties_ButtonClick);
            this.lstDIndexFormat.Size = new System.Drawing.Size(541, 20);
            this.lstDIndexFormat.TabIndex = 1;
            this.lstDIndexFormat.SelectedIndexChanged += new System.EventHandler(this.lstDIndexFormat_SelectedIndexChanged);
            // 
            // txtDIndexFileName
            // 
            this.txtDIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDIndexFileName.Evaluator = null;
            this.txtDIndexFileName.Location = new System.Drawing.Point(127, 57);
            this.txtDIndexFileName.Manager = this.barManagerPopupMenu;
            this.txtDIndexFileName.Name = "txtDIndexFileName";
            this.txtDIndexFileName.PreviewPrefix = "...\\";
            this.txtDIndexFileName.Size = new System.Drawing.Size(541, 41);
            this.txtDIndexFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtDIndexFileName.TabIndex = 5;
            this.txtDIndexFileName.Value = new string[0];
            // 
            // lblDIndexFormat
            // 
            this.lblDIndexFormat.Location = new System.Drawing.Point(7, 8);
            this.lblDIndexFormat.Name = "lblDIndexFormat";
            this.lblDIndexFormat.Size = new System.Drawing.Size(38, 13);
            this.lblDIndexFormat.TabIndex = 0;
            this.lblDIndexFormat.Text = "Format:";
            // 
            // lblDIndexFileName
            // 
            this.lblDIndexFileName.Location = new System.Drawing.Point(7, 60);
            this.lblDIndexFileName.Name = "lblDIndexFileName";
            this.lblDIndexFileName.Size = new System.Drawing.Size(49, 13);
            this.lblDIndexFileName.TabIndex = 4;
            this.lblDIndexFileName.Text = "File name:";
            // 
            // panelDIndexFileFtp
            // 
            this.panelDIndexFileFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDIndexFileFtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDIndexFileFtp.Controls.Add(this.lstDIndexFtpDirectory);
            this.panelDIndexFileFtp.Controls.Add(this.lblDIndexFtpDirectory);
            this.panelDIndexFileFtp.Enabled = false;
            this.panelDIndexFileFtp.Location = new System.Drawing.Point(0, 28);
            this.panelDIndexFileFtp.Name = "panelDIndexFileFtp";
            this.panelDIndexFileFtp.Size = new System.Drawing.Size(674, 25);
            this.panelDIndexFileFtp.TabIndex = 3;
            this.panelDIndexFileFtp.Visible = false;
            // 
            // lstDIndexFtpDirectory
            // 
            this.lstDIndexFtpDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDIndexFtpDirectory.Location = new System.Drawing.Point(127, 3);
            this.lstDIndexFtpDirectory.Name = "lstDIndexFtpDirectory";
            toolTipItem5.Text = "Browse";
            superToolTip5.Items.Add(toolTipItem5);
            this.lstDIndexFtpDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDIndexFtpDirectory.Properties.DropDownRows = 15;
            this.lstDIndexFtpDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDIndexFtpDirectory_Properties_ButtonClick);
            this.lstDIndexFtpDirectory.Size = new System.Drawing.Size(541, 20);
            this.lstDIndexFtpDirectory.TabIndex = 1;
            this.lstDIndexFtpDirectory.SelectedIndexChanged += new System.EventHandler(this.lstDIndexFtpDirectory_SelectedIndexChanged);
            // 
            // lblDIndexFtpDirectory
            // 
            this.lblDIndexFtpDirectory.Location = new System.Drawing.Point(7, 6);
            this.lblDIndexFtpDirectory.Name = "lblDIndexFtpDirectory";
            this.lblDIndexFtpDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblDIndexFtpDirectory.TabIndex = 0;
            this.lblDIndexFtpDirectory.Text = "Folder:";
            // 
            // panelDIndexFileDisk
            // 
            this.panelDIndexFileDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDIndexFileDisk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDIndexFileDisk.Controls.Add(this.lstDIndexDiskDirectory);
            this.panelDIndexFileDisk.Controls.Add(this.lblDIndexDiskDirectory);
            this.panelDIndexFileDisk.Enabled = false;
            this.panelDIndexFileDisk.Location = new System.Drawing.Point(4, 26);
            this.panelDIndexFileDisk.Name = "panelDIndexFileDisk";
            this.panelDIndexFileDisk.Size = new System.Drawing.Size(670, 27);
            this.panelDIndexFileDisk.TabIndex = 2;
            this.panelDIndexFileDisk.Visible = false;
            // 
            // lstDIndexDiskDirectory
            // 
            this.lstDIndexDiskDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDIndexDiskDirectory.Location = new System.Drawing.Point(123, 5);
            this.lstDIndexDiskDirectory.Name = "lstDIndexDiskDirectory";
            toolTipItem6.Text = "Browse";
            superToolTip6.Items.Add(toolTipItem6);
            this.lstDIndexDiskDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip6, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstDIndexDiskDirectory.Properties.DropDownRows = 15;
            this.lstDIndexDiskDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDIndexDiskDirectory_Properties_ButtonClick);
            this.lstDIndexDiskDirectory.Size = new System.Drawing.Size(541, 20);
            this.lstDIndexDiskDirectory.TabIndex = 1;
            this.lstDIndexDiskDirectory.SelectedIndexChanged += new System.EventHandler(this.lstDIndexDiskDirectory_SelectedIndexChanged);
            // 
            // lblDIndexDiskDirectory
            // 
            this.lblDIndexDiskDirectory.Location = new System.Drawing.Point(3, 8);
            this.lblDIndexDiskDirectory.Name = "lblDIndexDiskDirectory";
            this.lblDIndexDiskDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblDIndexDiskDirectory.TabIndex = 0;
            this.lblDIndexDiskDirectory.Text = "Folder:";
            // 
            // pageFileIndex
            // 
            this.pageFileIndex.Controls.Add(this.panelFIndexFile2);
            this.pageFileIndex.Controls.Add(this.chkFCreateIndex);
            this.pageFileIndex.Controls.Add(this.panelFIndexFile);
            this.pageFileIndex.Name = "pageFileIndex";
            this.pageFileIndex.Size = new System.Drawing.Size(678, 130);
            this.pageFileIndex.Text = "File Index";
            // 
            // panelFIndexFile2
            // 
            this.panelFIndexFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFile2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFile2.Controls.Add(this.lstFFtpExists);
            this.panelFIndexFile2.Controls.Add(this.lstFDiskExists);
            this.panelFIndexFile2.Controls.Add(this.lblFExists);
            this.panelFIndexFile2.Controls.Add(this.panelFNew);
            this.panelFIndexFile2.Enabled = false;
            this.panelFIndexFile2.Location = new System.Drawing.Point(120, 6);
            this.panelFIndexFile2.Name = "panelFIndexFile2";
            this.panelFIndexFile2.Size = new System.Drawing.Size(556, 25);
            this.panelFIndexFile2.TabIndex = 4;
            // 
            // lstFFtpExists
            // 
            this.lstFFtpExists.Location = new System.Drawing.Point(93, 3);
            this.lstFFtpExists.Name = "lstFFtpExists";
            this.lstFFtpExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFFtpExists.Properties.Items.AddRange(new object[] {
            "Use sequence number",
            "Overwrite",
            "Overwrite if size has changed",
            "Update"});
            this.lstFFtpExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFFtpExists.Size = new System.Drawing.Size(189, 20);
            this.lstFFtpExists.TabIndex = 2;
            // 
            // lstFDiskExists
            // 
            this.lstFDiskExists.Location = new System.Drawing.Point(93, 3);
            this.lstFDiskExists.Name = "lstFDiskExists";
            this.lstFDiskExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFDiskExists.Properties.Items.AddRange(new object[] {
            "Use sequence number",
            "Overwrite",
            "Update",
            "Skip"});
            this.lstFDiskExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFDiskExists.Size = new System.Drawing.Size(189, 20);
            this.lstFDiskExists.TabIndex = 1;
            this.lstFDiskExists.SelectedIndexChanged += new System.EventHandler(this.lstFDiskExists_SelectedIndexChanged);
            // 
            // lblFExists
            // 
            this.lblFExists.Location = new System.Drawing.Point(9, 6);
            this.lblFExists.Name = "lblFExists";
            this.lblFExists.Size = new System.Drawing.Size(60, 13);
            this.lblFExists.TabIndex = 0;
            this.lblFExists.Text = "If file exists:";
            // 
            // panelFNew
            // 
            this.panelFNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFNew.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFNew.Controls.Add(this.lstFNewCount);
            this.panelFNew.Controls.Add(this.lblFNewCount);
            this.panelFNew.Controls.Add(this.chkFNew);
            this.panelFNew.Enabled = false;
            this.panelFNew.Location = new System.Drawing.Point(285, 0);
            this.panelFNew.Name = "panelFNew";
            this.panelFNew.Size = new System.Drawing.Size(255, 25);
            this.panelFNew.TabIndex = 6;
            this.panelFNew.Visible = false;
            // 
            // lstFNewCount
            // 
            this.lstFNewCount.Enabled = false;
            this.lstFNewCount.Location = new System.Drawing.Point(157, 3);
            this.lstFNewCount.Name = "lstFNewCount";
            this.lstFNewCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFNewCount.Properties.DropDownRows = 15;
            this.lstFNewCount.Size = new System.Drawing.Size(31, 20);
            this.lstFNewCount.TabIndex = 4;
            this.lstFNewCount.SelectedIndexChanged += new System.EventHandler(this.lstCount_SelectedIndexChanged);
            // 
            // lblFNewCount
            // 
            this.lblFNewCount.Enabled = false;
            this.lblFNewCount.Location = new System.Drawing.Point(194, 6);
            this.lblFNewCount.Name = "lblFNewCount";
            this.lblFNewCount.Size = new System.Drawing.Size(52, 13);
            this.lblFNewCount.TabIndex = 5;
            this.lblFNewCount.Text = "documents";
            // 
            // chkFNew
            // 
            this.chkFNew.Location = new System.Drawing.Point(8, 3);
            this.chkFNew.Name = "chkFNew";
            this.chkFNew.Properties.Caption = "Create new file after:";
            this.chkFNew.Size = new System.Drawing.Size(144, 19);
            this.chkFNew.TabIndex = 3;
            this.chkFNew.CheckedChanged += new System.EventHandler(this.chkFNewAfter_CheckedChanged);
            // 
            // chkFCreateIndex
            // 
            this.chkFCreateIndex.Location = new System.Drawing.Point(8, 9);
            this.chkFCreateIndex.Name = "chkFCreateIndex";
            this.chkFCreateIndex.Properties.Caption = "Create index file";
            this.chkFCreateIndex.Size = new System.Drawing.Size(120, 19);
            this.chkFCreateIndex.TabIndex = 0;
            this.chkFCreateIndex.CheckedChanged += new System.EventHandler(this.chkFCreateIndex_CheckedChanged);
            // 
            // panelFIndexFile
            // 
            this.panelFIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFile.Controls.Add(this.lstFIndexFormat);
            this.panelFIndexFile.Controls.Add(this.txtFIndexFileName);
            this.panelFIndexFile.Controls.Add(this.lblFIndexFormat);
            this.panelFIndexFile.Controls.Add(this.lblFIndexFileName);
            this.panelFIndexFile.Controls.Add(this.panelFIndexFileFtp);
            this.panelFIndexFile.Controls.Add(this.panelFIndexFileDisk);
            this.panelFIndexFile.Enabled = false;
            this.panelFIndexFile.Location = new System.Drawing.Point(2, 30);
            this.panelFIndexFile.Name = "panelFIndexFile";
            this.panelFIndexFile.Size = new System.Drawing.Size(674, 98);
            this.panelFIndexFile.TabIndex = 6;
            // 
            // lstFIndexFormat
            // 
            this.lstFIndexFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFIndexFormat.Location = new System.Drawing.Point(127, 5);
            this.lstFIndexFormat.Name = "lstFIndexFormat";
            toolTipItem7.Text = "Setup";
            superToolTip7.Items.Add(toolTipItem7);
            this.lstFIndexFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFIndexFormat.Properties.DropDownRows = 15;
            this.lstFIndexFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFIndexFormat.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFIndexFormat_Properties_ButtonClick);
            this.lstFIndexFormat.Size = new System.Drawing.Size(541, 20);
            this.lstFIndexFormat.TabIndex = 1;
            this.lstFIndexFormat.SelectedIndexChanged += new System.EventHandler(this.lstFIndexFormat_SelectedIndexChanged);
            // 
            // txtFIndexFileName
            // 
            this.txtFIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFIndexFileName.Evaluator = null;
            this.txtFIndexFileName.Location = new System.Drawing.Point(127, 57);
            this.txtFIndexFileName.Manager = this.barManagerPopupMenu;
            this.txtFIndexFileName.Name = "txtFIndexFileName";
            this.txtFIndexFileName.PreviewPrefix = "...\\";
            this.txtFIndexFileName.Size = new System.Drawing.Size(541, 41);
            this.txtFIndexFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtFIndexFileName.TabIndex = 5;
            this.txtFIndexFileName.Value = new string[0];
            // 
            // lblFIndexFormat
            // 
            this.lblFIndexFormat.Location = new System.Drawing.Point(7, 8);
            this.lblFIndexFormat.Name = "lblFIndexFormat";
            this.lblFIndexFormat.Size = new System.Drawing.Size(38, 13);
            this.lblFIndexFormat.TabIndex = 0;
            this.lblFIndexFormat.Text = "Format:";
            // 
            // lblFIndexFileName
            // 
            this.lblFIndexFileName.Location = new System.Drawing.Point(7, 60);
            this.lblFIndexFileName.Name = "lblFIndexFileName";
            this.lblFIndexFileName.Size = new System.Drawing.Size(49, 13);
            this.lblFIndexFileName.TabIndex = 4;
            this.lblFIndexFileName.Text = "File name:";
            // 
            // panelFIndexFileFtp
            // 
            this.panelFIndexFileFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFileFtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFileFtp.Controls.Add(this.lstFIndexFtpDirectory);
            this.panelFIndexFileFtp.Controls.Add(this.lblFIndexFtpDirectory);
            this.panelFIndexFileFtp.Enabled = false;
            this.panelFIndexFileFtp.Location = new System.Drawing.Point(0, 28);
            this.panelFIndexFileFtp.Name = "panelFIndexFileFtp";
            this.panelFIndexFileFtp.Size = new System.Drawing.Size(674, 25);
            this.panelFIndexFileFtp.TabIndex = 3;
            this.panelFIndexFileFtp.Visible = false;
            // 
            // lstFIndexFtpDirectory
            // 
            this.lstFIndexFtpDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFIndexFtpDirectory.Location = new System.Drawing.Point(127, 3);
            this.lstFIndexFtpDirectory.Name = "lstFIndexFtpDirectory";
            toolTipItem8.Text = "Browse";
            superToolTip8.Items.Add(toolTipItem8);
            this.lstFIndexFtpDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, superToolTip8, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFIndexFtpDirectory.Properties.DropDownRows = 15;
            this.lstFIndexFtpDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFIndexFtpDirectory_Properties_ButtonClick);
            this.lstFIndexFtpDirectory.Size = new System.Drawing.Size(541, 20);
            this.lstFIndexFtpDirectory.TabIndex = 1;
            this.lstFIndexFtpDirectory.SelectedIndexChanged += new System.EventHandler(this.lstFIndexFtpDirectory_SelectedIndexChanged);
            // 
            // lblFIndexFtpDirectory
            // 
            this.lblFIndexFtpDirectory.Location = new System.Drawing.Point(7, 6);
            this.lblFIndexFtpDirectory.Name = "lblFIndexFtpDirectory";
            this.lblFIndexFtpDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblFIndexFtpDirectory.TabIndex = 0;
            this.lblFIndexFtpDirectory.Text = "Folder:";
            // 
            // panelFIndexFileDisk
            // 
            this.panelFIndexFileDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFIndexFileDisk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFIndexFileDisk.Controls.Add(this.lstFIndexDiskDirectory);
            this.panelFIndexFileDisk.Controls.Add(this.lblFIndexDiskDirectory);
            this.panelFIndexFileDisk.Enabled = false;
            this.panelFIndexFileDisk.Location = new System.Drawing.Point(4, 26);
            this.panelFIndexFileDisk.Name = "panelFIndexFileDisk";
            this.panelFIndexFileDisk.Size = new System.Drawing.Size(670, 27);
            this.panelFIndexFileDisk.TabIndex = 2;
            this.panelFIndexFileDisk.Visible = false;
            // 
            // lstFIndexDiskDirectory
            // 
            this.lstFIndexDiskDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFIndexDiskDirectory.Location = new System.Drawing.Point(123, 5);
            this.lstFIndexDiskDirectory.Name = "lstFIndexDiskDirectory";
            toolTipItem9.Text = "Browse";
            superToolTip9.Items.Add(toolTipItem9);
            this.lstFIndexDiskDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, superToolTip9, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFIndexDiskDirectory.Properties.DropDownRows = 15;
            this.lstFIndexDiskDirectory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFIndexDiskDirectory_Properties_ButtonClick);
            this.lstFIndexDiskDirectory.Size = new System.Drawing.Size(541, 20);
            this.lstFIndexDiskDirectory.TabIndex = 1;
            this.lstFIndexDiskDirectory.SelectedIndexChanged += new System.EventHandler(this.lstFIndexDiskDirectory_SelectedIndexChanged);
            // 
            // lblFIndexDiskDirectory
            // 
            this.lblFIndexDiskDirectory.Location = new System.Drawing.Point(3, 8);
            this.lblFIndexDiskDirectory.Name = "lblFIndexDiskDirectory";
            this.lblFIndexDiskDirectory.Size = new System.Drawing.Size(34, 13);
            this.lblFIndexDiskDirectory.TabIndex = 0;
            this.lblFIndexDiskDirectory.Text = "Folder:";
            // 
            // lstFileSource
            // 
            this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileSource.EditValue = "";
            this.lstFileSource.Location = new System.Drawing.Point(129, 35);
            this.lstFileSource.Name = "lstFileSource";
            this.lstFileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileSource.Properties.DropDownRows = 20;
            this.lstFileSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TIF attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "JPG attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PNG attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Excel attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Word attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Text attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Original Body PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email EML"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email MSG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported JPG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PNG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Excel"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Word"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Text"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed JPG")});
            this.lstFileSource.Properties.SelectAllItemVisible = false;
            this.lstFileSource.Size = new System.Drawing.Size(452, 20);
            this.lstFileSource.TabIndex = 4;
            this.lstFileSource.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lstFileSource_Closed);
            // 
            // tabDestination
            // 
            this.tabDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDestination.Location = new System.Drawing.Point(12, 87);
            this.tabDestination.Name = "tabDestination";
            this.tabDestination.SelectedTabPage = this.pageDestination;
            this.tabDestination.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabDestination.Size = new System.Drawing.Size(680, 170);
            this.tabDestination.TabIndex = 1;
            this.tabDestination.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDestination});
            this.tabDestination.TabStop = false;
            // 
            // pageDestination
            // 
            this.pageDestination.Controls.Add(this.panelBackDestination);
            this.pageDestination.Name = "pageDestination";
            this.pageDestination.Size = new System.Drawing.Size(678, 168);
            this.pageDestination.Text = "²";
            // 
            // panelBackDestination
            // 
            this.panelBackDestination.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBackDestination.Controls.Add(this.lblDestination);
            this.panelBackDestination.Controls.Add(this.lstDestination);
            this.panelBackDestination.Controls.Add(this.panelSettingsFtp);
            this.panelBackDestination.Controls.Add(this.panelSettingsDisk);
            this.panelBackDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackDestination.Location = new System.Drawing.Point(0, 0);
            this.panelBackDestination.Name = "panelBackDestination";
            this.panelBackDestination.Size = new System.Drawing.Size(678, 168);
            this.panelBackDestination.TabIndex = 5;
            // 
            // lblDestination
            // 
            this.lblDestination.Location = new System.Drawing.Point(9, 12);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(58, 13);
            this.lblDestination.TabIndex = 0;
            this.lblDestination.Text = "Destination:";
            // 
            // panelSettingsFtp
            // 
            this.panelSettingsFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettingsFtp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSettingsFtp.Controls.Add(this.lstFtpTlsVersions);
            this.panelSettingsFtp.Controls.Add(this.txtFtpTlsVersions);
            this.panelSettingsFtp.Controls.Add(this.txtFtpKeyFileName);
            this.panelSettingsFtp.Controls.Add(this.lstFtpPassword);
            this.panelSettingsFtp.Controls.Add(this.txtFtpPassword);
            this.panelSettingsFtp.Controls.Add(this.tipDontCreatePath);
            this.panelSettingsFtp.Controls.Add(this.chkDontCreatePath);
            this.panelSettingsFtp.Controls.Add(this.chkHighSpeed);
            this.panelSettingsFtp.Controls.Add(this.lblMinutes);
            this.panelSettingsFtp.Controls.Add(this.lblTimeout);
            this.panelSettingsFtp.Controls.Add(this.txtInternetTimeout);
            this.panelSettingsFtp.Controls.Add(this.btnProxy);
            this.panelSettingsFtp.Controls.Add(this.txtFtpServerUrl);
            this.panelSettingsFtp.Controls.Add(this.lblFtpServerUrl);
            this.panelSettingsFtp.Controls.Add(this.txtFtpUserName);
            this.panelSettingsFtp.Controls.Add(this.txtFtpPort);
            this.panelSettingsFtp.Controls.Add(this.lstFtpSecurity);
            this.panelSettingsFtp.Controls.Add(this.lblFtpSecurity);
            this.panelSettingsFtp.Controls.Add(this.lblFtpUserName);
            this.panelSettingsFtp.Controls.Add(this.lblFtpPort);
            this.panelSettingsFtp.Controls.Add(this.btnFtpTest);
            this.panelSettingsFtp.Enabled = false;
            this.panelSettingsFtp.Location = new System.Drawing.Point(2, 32);
            this.panelSettingsFtp.Name = "panelSettingsFtp";
            this.panelSettingsFtp.Size = new System.Drawing.Size(674, 134);
            this.panelSettingsFtp.TabIndex = 2;
            this.panelSettingsFtp.Visible = false;
            // 
            // lstFtpTlsVersions
            // 
            this.lstFtpTlsVersions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFtpTlsVersions.EditValue = "";
            this.lstFtpTlsVersions.Location = new System.Drawing.Point(473, 29);
            this.lstFtpTlsVersions.Name = "lstFtpTlsVersions";
            this.lstFtpTlsVersions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFtpTlsVersions.Properties.DropDownRows = 20;
            this.lstFtpTlsVersions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "SSL 3.0"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "1.0"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "1.1"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "1.2"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "1.3")});
            this.lstFtpTlsVersions.Size = new System.Drawing.Size(195, 20);
            this.lstFtpTlsVersions.TabIndex = 9;
            // 
            // txtFtpTlsVersions
            // 
            this.txtFtpTlsVersions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpTlsVersions.Location = new System.Drawing.Point(420, 32);
            this.txtFtpTlsVersions.Name = "txtFtpTlsVersions";
            this.txtFtpTlsVersions.Size = new System.Drawing.Size(21, 13);
            this.txtFtpTlsVersions.TabIndex = 8;
            this.txtFtpTlsVersions.Text = "TLS:";
            // 
            // txtFtpKeyFileName
            // 
            this.txtFtpKeyFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpKeyFileName.Enabled = false;
            this.txtFtpKeyFileName.Location = new System.Drawing.Point(127, 82);
            this.txtFtpKeyFileName.Name = "txtFtpKeyFileName";
            toolTipItem10.Text = "Browse";
            superToolTip10.Items.Add(toolTipItem10);
            this.txtFtpKeyFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, superToolTip10, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtFtpKeyFileName.Properties.DropDownRows = 15;
            this.txtFtpKeyFileName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtFtpKeyFileName.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFtpKeyFileName_Properties_ButtonClick);
            this.txtFtpKeyFileName.Size = new System.Drawing.Size(273, 20);
            this.txtFtpKeyFileName.TabIndex = 12;
            // 
            // lstFtpPassword
            // 
            this.lstFtpPassword.Enabled = false;
            this.lstFtpPassword.Location = new System.Drawing.Point(2, 49);
            this.lstFtpPassword.Name = "lstFtpPassword";
            this.lstFtpPassword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstFtpPassword.Properties.Appearance.Options.UseBackColor = true;
            this.lstFtpPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstFtpPassword.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Password:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Key file:")});
            this.lstFtpPassword.Size = new System.Drawing.Size(100, 60);
            this.lstFtpPassword.TabIndex = 10;
            this.lstFtpPassword.SelectedIndexChanged += new System.EventHandler(this.lstFtpPassword_SelectedIndexChanged);
            // 
            // txtFtpPassword
            // 
            this.txtFtpPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpPassword.Location = new System.Drawing.Point(127, 56);
            this.txtFtpPassword.Name = "txtFtpPassword";
            editorButtonImageOptions12.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem11.Text = "Show password";
            superToolTip11.Items.Add(toolTipItem11);
            this.txtFtpPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject45, serializableAppearanceObject46, serializableAppearanceObject47, serializableAppearanceObject48, "", null, superToolTip11, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtFtpPassword.Properties.DropDownRows = 15;
            this.txtFtpPassword.Properties.PasswordChar = '#';
            this.txtFtpPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFtpPassword_Properties_ButtonPressed);
            this.txtFtpPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtFtpPassword_Properties_MouseUp);
            this.txtFtpPassword.Size = new System.Drawing.Size(273, 20);
            this.txtFtpPassword.TabIndex = 11;
            this.txtFtpPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtFtpPassword_EditValueChanging);
            // 
            // tipDontCreatePath
            // 
            this.tipDontCreatePath.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDontCreatePath.EditValue = ((object)(global::EvlaNia.Properties.Resources.Info));
            this.tipDontCreatePath.Location = new System.Drawing.Point(390, 105);
            this.tipDontCreatePath.Name = "tipDontCreatePath";
            this.tipDontCreatePath.Properties.AllowFocused = false;
            this.tipDontCreatePath.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDontCreatePath.Properties.Appearance.Options.UseBackColor = true;
            this.tipDontCreatePath.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDontCreatePath.Size = new System.Drawing.Size(24, 24);
            toolTipItem12.Text = "Select this option when the FTP servers doesn't allow to create folders";
            superToolTip12.Items.Add(toolTipItem12);
            this.tipDontCreatePath.SuperTip = superToolTip12;
            this.tipDontCreatePath.TabIndex = 18;
            this.tipDontCreatePath.ToolTipController = this.toolTipController;
            // 
            // chkDontCreatePath
            // 
            this.chkDontCreatePath.Location = new System.Drawing.Point(420, 107);
            this.chkDontCreatePath.Name = "chkDontCreatePath";
            this.chkDontCreatePath.Properties.Caption = "Destination folders exist";
            this.chkDontCreatePath.Size = new System.Drawing.Size(146, 19);
            this.chkDontCreatePath.TabIndex = 19;
            // 
            // chkHighSpeed
            // 
            this.chkHighSpeed.Location = new System.Drawing.Point(252, 107);
            this.chkHighSpeed.Name = "chkHighSpeed";
            this.chkHighSpeed.Properties.Caption = "High speed transfer";
            this.chkHighSpeed.Size = new System.Drawing.Size(121, 19);
            this.chkHighSpeed.TabIndex = 17;
            // 
            // lblMinutes
            // 
            this.lblMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMinutes.Location = new System.Drawing.Point(193, 110);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(39, 13);
            this.lblMinutes.TabIndex = 16;
            this.lblMinutes.Text = "seconds";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTimeout.Location = new System.Drawing.Point(7, 110);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(42, 13);
            this.lblTimeout.TabIndex = 14;
            this.lblTimeout.Text = "Timeout:";
            // 
            // txtInternetTimeout
            // 
            this.txtInternetTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtInternetTimeout.EditValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.txtInternetTimeout.Location = new System.Drawing.Point(127, 107);
            this.txtInternetTimeout.Name = "txtInternetTimeout";
            this.txtInternetTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtInternetTimeout.Properties.Mask.EditMask = "###0";
            this.txtInternetTimeout.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.txtInternetTimeout.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtInternetTimeout.Size = new System.Drawing.Size(60, 20);
            this.txtInternetTimeout.TabIndex = 15;
            // 
            // btnProxy
            // 
            this.btnProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProxy.Location = new System.Drawing.Point(593, 79);
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Size = new System.Drawing.Size(75, 23);
            this.btnProxy.TabIndex = 13;
            this.btnProxy.Text = "Proxy";
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            // 
            // panelSettingsDisk
            // 
            this.panelSettingsDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettingsDisk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSettingsDisk.Enabled = false;
            this.panelSettingsDisk.Location = new System.Drawing.Point(6, 30);
            this.panelSettingsDisk.Name = "panelSettingsDisk";
            this.panelSettingsDisk.Size = new System.Drawing.Size(670, 136);
            this.panelSettingsDisk.TabIndex = 3;
            this.panelSettingsDisk.Visible = false;
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 430);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 3;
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
            // tabFileSource
            // 
            this.tabFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFileSource.Location = new System.Drawing.Point(12, 12);
            this.tabFileSource.Name = "tabFileSource";
            this.tabFileSource.SelectedTabPage = this.pageFileSource;
            this.tabFileSource.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabFileSource.Size = new System.Drawing.Size(680, 66);
            this.tabFileSource.TabIndex = 0;
            this.tabFileSource.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageFileSource});
            this.tabFileSource.TabStop = false;
            // 
            // pageFileSource
            // 
            this.pageFileSource.Controls.Add(this.panelBackFileSource);
            this.pageFileSource.Name = "pageFileSource";
            this.pageFileSource.Size = new System.Drawing.Size(678, 64);
            this.pageFileSource.Text = "²";
            // 
            // panelBackFileSource
            // 
            this.panelBackFileSource.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBackFileSource.Controls.Add(this.tipDescription);
            this.panelBackFileSource.Controls.Add(this.txtDescription);
            this.panelBackFileSource.Controls.Add(this.lblDescription);
            this.panelBackFileSource.Controls.Add(this.lblFileSource);
            this.panelBackFileSource.Controls.Add(this.btnFileSourceSetup);
            this.panelBackFileSource.Controls.Add(this.lstFileSource);
            this.panelBackFileSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackFileSource.Location = new System.Drawing.Point(0, 0);
            this.panelBackFileSource.Name = "panelBackFileSource";
            this.panelBackFileSource.Size = new System.Drawing.Size(678, 64);
            this.panelBackFileSource.TabIndex = 4;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(99, 7);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem13.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip13.Items.Add(toolTipItem13);
            this.tipDescription.SuperTip = superToolTip13;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(129, 9);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(541, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(9, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(430, 430);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNetworkFolders
            // 
            this.btnNetworkFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNetworkFolders.Location = new System.Drawing.Point(316, 430);
            this.btnNetworkFolders.Name = "btnNetworkFolders";
            this.btnNetworkFolders.Size = new System.Drawing.Size(100, 23);
            this.btnNetworkFolders.TabIndex = 4;
            this.btnNetworkFolders.Text = "Network Folders";
            this.btnNetworkFolders.Click += new System.EventHandler(this.btnNetworkFolders_Click);
            // 
            // ExportToFolderSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(704, 465);
            this.Controls.Add(this.btnNetworkFolders);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabFileSource);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.tabDestination);
            this.Controls.Add(this.tabFiles);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToFolderSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export To Folder - Setup";
            this.Load += new System.EventHandler(this.ExportToFolderSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpServerUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDCreateIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFiles)).EndInit();
            this.tabFiles.ResumeLayout(false);
            this.pageFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFile2)).EndInit();
            this.panelFile2.ResumeLayout(false);
            this.panelFile2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipFileDiskExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileFtpDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileFtpExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileDiskExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFile)).EndInit();
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFileDisk)).EndInit();
            this.panelFileDisk.ResumeLayout(false);
            this.panelFileDisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileDiskDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFileFtp)).EndInit();
            this.panelFileFtp.ResumeLayout(false);
            this.panelFileFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileFtpDirectory.Properties)).EndInit();
            this.pageEmailIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDIndexFile)).EndInit();
            this.panelDIndexFile.ResumeLayout(false);
            this.panelDIndexFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDIndexFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDIndexFileFtp)).EndInit();
            this.panelDIndexFileFtp.ResumeLayout(false);
            this.panelDIndexFileFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDIndexFtpDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDIndexFileDisk)).EndInit();
            this.panelDIndexFileDisk.ResumeLayout(false);
            this.panelDIndexFileDisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDIndexDiskDirectory.Properties)).EndInit();
            this.pageFileIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile2)).EndInit();
            this.panelFIndexFile2.ResumeLayout(false);
            this.panelFIndexFile2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFFtpExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFDiskExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFNew)).EndInit();
            this.panelFNew.ResumeLayout(false);
            this.panelFNew.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFNewCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFCreateIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFile)).EndInit();
            this.panelFIndexFile.ResumeLayout(false);
            this.panelFIndexFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileFtp)).EndInit();
            this.panelFIndexFileFtp.ResumeLayout(false);
            this.panelFIndexFileFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexFtpDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFIndexFileDisk)).EndInit();
            this.panelFIndexFileDisk.ResumeLayout(false);
            this.panelFIndexFileDisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFIndexDiskDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDestination)).EndInit();
            this.tabDestination.ResumeLayout(false);
            this.pageDestination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBackDestination)).EndInit();
            this.panelBackDestination.ResumeLayout(false);
            this.panelBackDestination.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettingsFtp)).EndInit();
            this.panelSettingsFtp.ResumeLayout(false);
            this.panelSettingsFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpTlsVersions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpKeyFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDontCreatePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDontCreatePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternetTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSettingsDisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFileSource)).EndInit();
            this.tabFileSource.ResumeLayout(false);
            this.pageFileSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBackFileSource)).EndInit();
            this.panelBackFileSource.ResumeLayout(false);
            this.panelBackFileSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
