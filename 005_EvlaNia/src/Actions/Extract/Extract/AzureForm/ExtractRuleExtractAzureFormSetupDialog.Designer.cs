namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
	partial class ExtractRuleExtractAzureFormSetupDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleExtractAzureFormSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			this.grpZone = new DevExpress.XtraEditors.LabelControl();
			this.grpPage = new DevExpress.XtraEditors.LabelControl();
			this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
			this.grpDocument = new DevExpress.XtraEditors.LabelControl();
			this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.splitResult = new DevExpress.XtraEditors.SplitContainerControl();
			this.btnFormSetup = new DevExpress.XtraEditors.SimpleButton();
			this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
			this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
			this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.imgPage = new EvlaNia.Controls.ImageEditor();
			this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
			this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.lblFile = new DevExpress.XtraEditors.LabelControl();
			this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
			this.btnFormFields = new DevExpress.XtraEditors.SimpleButton();
			this.verticalLine6 = new EvlaNia.Controls.VerticalLine();
			this.btnMasterForm = new DevExpress.XtraEditors.SimpleButton();
			this.lstMaster = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblMaster = new DevExpress.XtraEditors.LabelControl();
			this.grpTest = new DevExpress.XtraEditors.LabelControl();
			this.btnTest = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuTest = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine4 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine5 = new EvlaNia.Controls.VerticalLine();
			this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.lstValues = new DevExpress.XtraTreeList.TreeList();
			this.colFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colFormFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lstFormFieldName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.colOriginalValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colProcessedValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.txtProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.colProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colShowProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnShowProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colConfidence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.txtConfidence = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.lblResultOcr = new DevExpress.XtraEditors.LabelControl();
			this.txtResultConfidence = new DevExpress.XtraEditors.TextEdit();
			this.lblResultConfidence = new DevExpress.XtraEditors.LabelControl();
			this.txtResultOcr = new DevExpress.XtraEditors.TextEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
			this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).BeginInit();
			this.splitResult.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).BeginInit();
			this.splitResult.Panel2.SuspendLayout();
			this.splitResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
			this.lstMruContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
			this.splitSettings.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
			this.splitSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
			this.grpViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMaster.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
			this.grpResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFormFieldName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfidence)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultOcr.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpZone
			// 
			this.grpZone.Appearance.Options.UseTextOptions = true;
			this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpZone.Location = new System.Drawing.Point(571, 80);
			this.grpZone.Name = "grpZone";
			this.grpZone.Size = new System.Drawing.Size(52, 13);
			this.grpZone.TabIndex = 16;
			this.grpZone.Text = "Azure AI";
			// 
			// grpPage
			// 
			this.grpPage.Appearance.Options.UseTextOptions = true;
			this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpPage.Location = new System.Drawing.Point(329, 80);
			this.grpPage.Name = "grpPage";
			this.grpPage.Size = new System.Drawing.Size(233, 13);
			this.grpPage.TabIndex = 9;
			this.grpPage.Text = "Page";
			// 
			// btnPageGoTo
			// 
			this.btnPageGoTo.AllowFocus = false;
			this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageGoTo.Enabled = false;
			this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
			this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageGoTo.Location = new System.Drawing.Point(518, 3);
			this.btnPageGoTo.Name = "btnPageGoTo";
			this.btnPageGoTo.Size = new System.Drawing.Size(44, 74);
			this.btnPageGoTo.TabIndex = 14;
			this.btnPageGoTo.TabStop = false;
			this.btnPageGoTo.Text = "Go To";
			this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
			// 
			// btnPageLast
			// 
			this.btnPageLast.AllowFocus = false;
			this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageLast.Enabled = false;
			this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
			this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageLast.Location = new System.Drawing.Point(473, 3);
			this.btnPageLast.Name = "btnPageLast";
			this.btnPageLast.Size = new System.Drawing.Size(44, 74);
			this.btnPageLast.TabIndex = 13;
			this.btnPageLast.TabStop = false;
			this.btnPageLast.Text = "Last";
			this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
			// 
			// btnPageNext
			// 
			this.btnPageNext.AllowFocus = false;
			this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageNext.Enabled = false;
			this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
			this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageNext.Location = new System.Drawing.Point(428, 3);
			this.btnPageNext.Name = "btnPageNext";
			this.btnPageNext.Size = new System.Drawing.Size(44, 74);
			this.btnPageNext.TabIndex = 12;
			this.btnPageNext.TabStop = false;
			this.btnPageNext.Text = "Next";
			this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
			// 
			// btnPagePrevious
			// 
			this.btnPagePrevious.AllowFocus = false;
			this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPagePrevious.Enabled = false;
			this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
			this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPagePrevious.Location = new System.Drawing.Point(374, 3);
			this.btnPagePrevious.Name = "btnPagePrevious";
			this.btnPagePrevious.Size = new System.Drawing.Size(53, 74);
			this.btnPagePrevious.TabIndex = 11;
			this.btnPagePrevious.TabStop = false;
			this.btnPagePrevious.Text = "Previous";
			this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click);
			// 
			// grpDocument
			// 
			this.grpDocument.Appearance.Options.UseTextOptions = true;
			this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpDocument.Location = new System.Drawing.Point(3, 80);
			this.grpDocument.Name = "grpDocument";
			this.grpDocument.Size = new System.Drawing.Size(317, 13);
			this.grpDocument.TabIndex = 0;
			this.grpDocument.Text = "Document";
			// 
			// btnPageFirst
			// 
			this.btnPageFirst.AllowFocus = false;
			this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageFirst.Enabled = false;
			this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
			this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
			this.btnPageFirst.Name = "btnPageFirst";
			this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
			this.btnPageFirst.TabIndex = 10;
			this.btnPageFirst.TabStop = false;
			this.btnPageFirst.Text = "First";
			this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
			// 
			// btnDocumentNext
			// 
			this.btnDocumentNext.AllowFocus = false;
			this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
			this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentNext.Location = new System.Drawing.Point(186, 3);
			this.btnDocumentNext.Name = "btnDocumentNext";
			this.btnDocumentNext.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentNext.TabIndex = 5;
			this.btnDocumentNext.TabStop = false;
			this.btnDocumentNext.Text = "Next";
			this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
			// 
			// btnDocumentPrevious
			// 
			this.btnDocumentPrevious.AllowFocus = false;
			this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
			this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
			this.btnDocumentPrevious.Name = "btnDocumentPrevious";
			this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
			this.btnDocumentPrevious.TabIndex = 4;
			this.btnDocumentPrevious.TabStop = false;
			this.btnDocumentPrevious.Text = "Previous";
			this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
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
			this.chkAutoTest});
			this.barManagerPopupMenu.MaxItemId = 11;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(1029, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(1029, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 461);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1029, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 461);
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
			// chkAutoTest
			// 
			this.chkAutoTest.Caption = "Auto Test";
			this.chkAutoTest.Id = 10;
			this.chkAutoTest.Name = "chkAutoTest";
			this.chkAutoTest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoTest_CheckedChanged);
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Enabled = false;
			this.btnSettings.Location = new System.Drawing.Point(12, 426);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 1;
			this.btnSettings.Text = "Settings";
			this.btnSettings.Visible = false;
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
			// verticalLine3
			// 
			this.verticalLine3.Location = new System.Drawing.Point(624, 6);
			this.verticalLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine3.Name = "verticalLine3";
			this.verticalLine3.Size = new System.Drawing.Size(7, 85);
			this.verticalLine3.TabIndex = 18;
			this.verticalLine3.TabStop = false;
			// 
			// verticalLine2
			// 
			this.verticalLine2.Location = new System.Drawing.Point(563, 6);
			this.verticalLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine2.Name = "verticalLine2";
			this.verticalLine2.Size = new System.Drawing.Size(7, 85);
			this.verticalLine2.TabIndex = 15;
			this.verticalLine2.TabStop = false;
			// 
			// verticalLine1
			// 
			this.verticalLine1.Location = new System.Drawing.Point(321, 6);
			this.verticalLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine1.Name = "verticalLine1";
			this.verticalLine1.Size = new System.Drawing.Size(7, 85);
			this.verticalLine1.TabIndex = 8;
			this.verticalLine1.TabStop = false;
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point(75, 122);
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip1.Items.Add(toolTipItem1);
			this.tipDescription.SuperTip = superToolTip1;
			this.tipDescription.TabIndex = 23;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(105, 124);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(562, 20);
			this.txtDescription.TabIndex = 24;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(7, 127);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 22;
			this.lblDescription.Text = "Description:";
			// 
			// splitResult
			// 
			this.splitResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitResult.Location = new System.Drawing.Point(0, 4);
			this.splitResult.Name = "splitResult";
			// 
			// splitResult.Panel1
			// 
			this.splitResult.Panel1.Controls.Add(this.btnFormSetup);
			this.splitResult.Panel1.Controls.Add(this.lstMruContainer);
			this.splitResult.Panel1.Controls.Add(this.tipDescription);
			this.splitResult.Panel1.Controls.Add(this.splitSettings);
			this.splitResult.Panel1.Controls.Add(this.btnDirectory);
			this.splitResult.Panel1.Controls.Add(this.txtDescription);
			this.splitResult.Panel1.Controls.Add(this.lblDescription);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentPrevious);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentNext);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentGoTo);
			this.splitResult.Panel1.Controls.Add(this.verticalLine1);
			this.splitResult.Panel1.Controls.Add(this.btnPageFirst);
			this.splitResult.Panel1.Controls.Add(this.lblFile);
			this.splitResult.Panel1.Controls.Add(this.grpDocument);
			this.splitResult.Panel1.Controls.Add(this.btnPagePrevious);
			this.splitResult.Panel1.Controls.Add(this.lstFile);
			this.splitResult.Panel1.Controls.Add(this.btnPageNext);
			this.splitResult.Panel1.Controls.Add(this.btnPageLast);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentLast);
			this.splitResult.Panel1.Controls.Add(this.btnPageGoTo);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentFirst);
			this.splitResult.Panel1.Controls.Add(this.verticalLine2);
			this.splitResult.Panel1.Controls.Add(this.grpPage);
			this.splitResult.Panel1.Controls.Add(this.grpZone);
			this.splitResult.Panel1.Controls.Add(this.verticalLine3);
			this.splitResult.Panel1.Text = "Panel1";
			// 
			// splitResult.Panel2
			// 
			this.splitResult.Panel2.Controls.Add(this.btnFormFields);
			this.splitResult.Panel2.Controls.Add(this.verticalLine6);
			this.splitResult.Panel2.Controls.Add(this.btnMasterForm);
			this.splitResult.Panel2.Controls.Add(this.lstMaster);
			this.splitResult.Panel2.Controls.Add(this.lblMaster);
			this.splitResult.Panel2.Controls.Add(this.grpTest);
			this.splitResult.Panel2.Controls.Add(this.btnTest);
			this.splitResult.Panel2.Controls.Add(this.verticalLine4);
			this.splitResult.Panel2.Controls.Add(this.verticalLine5);
			this.splitResult.Panel2.Controls.Add(this.grpResult);
			this.splitResult.Panel2.Text = "Panel2";
			this.splitResult.Size = new System.Drawing.Size(1029, 415);
			this.splitResult.SplitterPosition = 668;
			this.splitResult.TabIndex = 0;
			this.splitResult.Text = "splitResult";
			this.splitResult.SplitterMoved += new System.EventHandler(this.splitResult_SplitterMoved);
			// 
			// btnFormSetup
			// 
			this.btnFormSetup.AllowFocus = false;
			this.btnFormSetup.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnFormSetup.Enabled = false;
			this.btnFormSetup.ImageOptions.Image = global::EvlaNia.Properties.Resources.FormSetup_32;
			this.btnFormSetup.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnFormSetup.Location = new System.Drawing.Point(571, 3);
			this.btnFormSetup.Name = "btnFormSetup";
			this.btnFormSetup.Size = new System.Drawing.Size(52, 74);
			this.btnFormSetup.TabIndex = 17;
			this.btnFormSetup.TabStop = false;
			this.btnFormSetup.Text = "Setup";
			this.btnFormSetup.Click += new System.EventHandler(this.btnFormSetup_Click);
			// 
			// lstMruContainer
			// 
			this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstMruContainer.Controls.Add(this.lstMru);
			this.lstMruContainer.Location = new System.Drawing.Point(22, 69);
			this.lstMruContainer.Manager = this.barManagerPopupMenu;
			this.lstMruContainer.Name = "lstMruContainer";
			this.lstMruContainer.Size = new System.Drawing.Size(65, 14);
			this.lstMruContainer.TabIndex = 2;
			this.lstMruContainer.Visible = false;
			// 
			// lstMru
			// 
			this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstMru.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMru.HotTrackItems = true;
			this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
			this.lstMru.Items.AddRange(new object[] {
			"MRU"});
			this.lstMru.Location = new System.Drawing.Point(0, 0);
			this.lstMru.Name = "lstMru";
			this.lstMru.ShowFocusRect = false;
			this.lstMru.Size = new System.Drawing.Size(65, 14);
			this.lstMru.TabIndex = 0;
			this.lstMru.TabStop = false;
			this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMru_MouseClick);
			// 
			// splitSettings
			// 
			this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitSettings.Location = new System.Drawing.Point(0, 150);
			this.splitSettings.Name = "splitSettings";
			// 
			// splitSettings.Panel1
			// 
			this.splitSettings.Panel1.Controls.Add(this.grpViewer);
			this.splitSettings.Panel1.Text = "Panel1";
			// 
			// splitSettings.Panel2
			// 
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			this.splitSettings.Size = new System.Drawing.Size(667, 265);
			this.splitSettings.SplitterPosition = 347;
			this.splitSettings.TabIndex = 25;
			this.splitSettings.Text = "splitSettings";
			// 
			// grpViewer
			// 
			this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpViewer.Controls.Add(this.imgPage);
			this.grpViewer.Location = new System.Drawing.Point(-1, -6);
			this.grpViewer.Name = "grpViewer";
			this.grpViewer.Size = new System.Drawing.Size(668, 270);
			this.grpViewer.TabIndex = 7;
			// 
			// imgPage
			// 
			this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.imgPage.EditMode = EvlaNia.Controls.EditMode.View;
			this.imgPage.Location = new System.Drawing.Point(1, 11);
			this.imgPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.imgPage.Name = "imgPage";
			this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
			this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
			this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
			this.imgPage.ShowPreview = false;
			this.imgPage.Size = new System.Drawing.Size(666, 259);
			this.imgPage.TabIndex = 0;
			this.imgPage.TabStop = false;
			// 
			// btnDirectory
			// 
			this.btnDirectory.AllowFocus = false;
			this.btnDirectory.Appearance.Options.UseTextOptions = true;
			this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDirectory.DropDownControl = this.lstMruContainer;
			this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
			this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDirectory.Location = new System.Drawing.Point(3, 3);
			this.btnDirectory.MenuManager = this.barManagerPopupMenu;
			this.btnDirectory.Name = "btnDirectory";
			this.btnDirectory.Size = new System.Drawing.Size(83, 74);
			this.btnDirectory.TabIndex = 1;
			this.btnDirectory.TabStop = false;
			this.btnDirectory.Text = "Test Folder";
			this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
			// 
			// btnDocumentGoTo
			// 
			this.btnDocumentGoTo.AllowFocus = false;
			this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentGoTo.Enabled = false;
			this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
			this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
			this.btnDocumentGoTo.Name = "btnDocumentGoTo";
			this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
			toolTipItem2.Text = "Select file";
			superToolTip2.Items.Add(toolTipItem2);
			this.btnDocumentGoTo.SuperTip = superToolTip2;
			this.btnDocumentGoTo.TabIndex = 7;
			this.btnDocumentGoTo.TabStop = false;
			this.btnDocumentGoTo.Text = "Go To";
			this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(7, 101);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(20, 13);
			this.lblFile.TabIndex = 20;
			this.lblFile.Text = "File:";
			// 
			// lstFile
			// 
			this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile.Location = new System.Drawing.Point(105, 98);
			this.lstFile.Name = "lstFile";
			toolTipItem3.Text = "Select file (Go To Document)";
			superToolTip3.Items.Add(toolTipItem3);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstFile.Properties.DropDownRows = 30;
			this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
			this.lstFile.Size = new System.Drawing.Size(562, 20);
			this.lstFile.TabIndex = 21;
			this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
			// 
			// btnDocumentLast
			// 
			this.btnDocumentLast.AllowFocus = false;
			this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentLast.Enabled = false;
			this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
			this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentLast.Location = new System.Drawing.Point(231, 3);
			this.btnDocumentLast.Name = "btnDocumentLast";
			this.btnDocumentLast.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentLast.TabIndex = 6;
			this.btnDocumentLast.TabStop = false;
			this.btnDocumentLast.Text = "Last";
			this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
			// 
			// btnDocumentFirst
			// 
			this.btnDocumentFirst.AllowFocus = false;
			this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentFirst.Enabled = false;
			this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
			this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
			this.btnDocumentFirst.Name = "btnDocumentFirst";
			this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentFirst.TabIndex = 3;
			this.btnDocumentFirst.TabStop = false;
			this.btnDocumentFirst.Text = "First";
			this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
			// 
			// btnFormFields
			// 
			this.btnFormFields.AllowFocus = false;
			this.btnFormFields.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnFormFields.Enabled = false;
			this.btnFormFields.ImageOptions.Image = global::EvlaNia.Properties.Resources.FormFields_32;
			this.btnFormFields.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnFormFields.Location = new System.Drawing.Point(89, 6);
			this.btnFormFields.Name = "btnFormFields";
			this.btnFormFields.Size = new System.Drawing.Size(68, 74);
			this.btnFormFields.TabIndex = 2;
			this.btnFormFields.TabStop = false;
			this.btnFormFields.Text = "Form Fields";
			this.btnFormFields.Click += new System.EventHandler(this.btnFormFields_Click);
			// 
			// verticalLine6
			// 
			this.verticalLine6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.verticalLine6.Location = new System.Drawing.Point(264, 6);
			this.verticalLine6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine6.Name = "verticalLine6";
			this.verticalLine6.Size = new System.Drawing.Size(7, 85);
			this.verticalLine6.TabIndex = 4;
			this.verticalLine6.TabStop = false;
			// 
			// btnMasterForm
			// 
			this.btnMasterForm.AllowFocus = false;
			this.btnMasterForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMasterForm.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnMasterForm.Enabled = false;
			this.btnMasterForm.ImageOptions.Image = global::EvlaNia.Properties.Resources.MasterForm_32;
			this.btnMasterForm.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnMasterForm.Location = new System.Drawing.Point(272, 3);
			this.btnMasterForm.Name = "btnMasterForm";
			this.btnMasterForm.Size = new System.Drawing.Size(74, 74);
			toolTipItem4.Text = "Manage Master Forms";
			superToolTip4.Items.Add(toolTipItem4);
			this.btnMasterForm.SuperTip = superToolTip4;
			this.btnMasterForm.TabIndex = 5;
			this.btnMasterForm.TabStop = false;
			this.btnMasterForm.Text = "Master Form";
			this.btnMasterForm.ToolTipController = this.toolTipControllerPopupMenu;
			this.btnMasterForm.Click += new System.EventHandler(this.btnMasterForm_Click);
			// 
			// lstMaster
			// 
			this.lstMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstMaster.Location = new System.Drawing.Point(79, 98);
			this.lstMaster.Name = "lstMaster";
			this.lstMaster.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstMaster.Properties.DropDownRows = 15;
			this.lstMaster.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstMaster.Size = new System.Drawing.Size(265, 20);
			this.lstMaster.TabIndex = 8;
			this.lstMaster.SelectedIndexChanged += new System.EventHandler(this.lstMaster_SelectedIndexChanged);
			// 
			// lblMaster
			// 
			this.lblMaster.Location = new System.Drawing.Point(7, 101);
			this.lblMaster.Name = "lblMaster";
			this.lblMaster.Size = new System.Drawing.Size(37, 13);
			this.lblMaster.TabIndex = 7;
			this.lblMaster.Text = "Master:";
			// 
			// grpTest
			// 
			this.grpTest.Appearance.Options.UseTextOptions = true;
			this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpTest.Location = new System.Drawing.Point(5, 80);
			this.grpTest.Name = "grpTest";
			this.grpTest.Size = new System.Drawing.Size(152, 13);
			this.grpTest.TabIndex = 0;
			this.grpTest.Text = "Test";
			// 
			// btnTest
			// 
			this.btnTest.AllowFocus = false;
			this.btnTest.Appearance.Options.UseTextOptions = true;
			this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
			this.btnTest.DropDownControl = this.popupMenuTest;
			this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
			this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnTest.Location = new System.Drawing.Point(5, 3);
			this.btnTest.MenuManager = this.barManagerPopupMenu;
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(76, 74);
			this.btnTest.TabIndex = 1;
			this.btnTest.TabStop = false;
			this.btnTest.Tag = "Test";
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// popupMenuTest
			// 
			this.popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoTest)});
			this.popupMenuTest.Manager = this.barManagerPopupMenu;
			this.popupMenuTest.Name = "popupMenuTest";
			// 
			// verticalLine4
			// 
			this.verticalLine4.Location = new System.Drawing.Point(158, 6);
			this.verticalLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine4.Name = "verticalLine4";
			this.verticalLine4.Size = new System.Drawing.Size(7, 85);
			this.verticalLine4.TabIndex = 3;
			this.verticalLine4.TabStop = false;
			// 
			// verticalLine5
			// 
			this.verticalLine5.Location = new System.Drawing.Point(-3, 6);
			this.verticalLine5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine5.Name = "verticalLine5";
			this.verticalLine5.Size = new System.Drawing.Size(7, 85);
			this.verticalLine5.TabIndex = 0;
			this.verticalLine5.TabStop = false;
			// 
			// grpResult
			// 
			this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpResult.Controls.Add(this.lstValues);
			this.grpResult.Controls.Add(this.lblResultOcr);
			this.grpResult.Controls.Add(this.txtResultConfidence);
			this.grpResult.Controls.Add(this.lblResultConfidence);
			this.grpResult.Controls.Add(this.txtResultOcr);
			this.grpResult.Location = new System.Drawing.Point(0, 114);
			this.grpResult.Name = "grpResult";
			this.grpResult.Size = new System.Drawing.Size(344, 301);
			this.grpResult.TabIndex = 9;
			this.grpResult.Text = "Result";
			// 
			// lstValues
			// 
			this.lstValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstValues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colFieldName,
			this.colFormFieldName,
			this.colOriginalValue,
			this.colProcessedValue,
			this.colProcessed,
			this.colShowProcessed,
			this.colConfidence});
			this.lstValues.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstValues.Location = new System.Drawing.Point(7, 72);
			this.lstValues.Name = "lstValues";
			this.lstValues.OptionsFind.AllowIncrementalSearch = true;
			this.lstValues.OptionsMenu.EnableColumnMenu = false;
			this.lstValues.OptionsNavigation.UseTabKey = false;
			this.lstValues.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstValues.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.lstValues.OptionsView.ShowIndicator = false;
			this.lstValues.OptionsView.ShowRoot = false;
			this.lstValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.lblNothing,
			this.btnShowProcessed,
			this.txtProcessed,
			this.lstFormFieldName,
			this.txtConfidence});
			this.lstValues.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.lstValues.Size = new System.Drawing.Size(330, 222);
			this.lstValues.TabIndex = 4;
			this.lstValues.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstValues_CustomNodeCellEdit);
			this.lstValues.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstValues_FocusedNodeChanged);
			this.lstValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstValues_MouseDoubleClick);
			// 
			// colFieldName
			// 
			this.colFieldName.AppearanceCell.Options.UseTextOptions = true;
			this.colFieldName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.colFieldName.Caption = "Field";
			this.colFieldName.FieldName = "Field";
			this.colFieldName.MinWidth = 100;
			this.colFieldName.Name = "colFieldName";
			this.colFieldName.OptionsColumn.AllowEdit = false;
			this.colFieldName.OptionsColumn.AllowMove = false;
			this.colFieldName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colFieldName.OptionsColumn.AllowSort = false;
			this.colFieldName.OptionsColumn.ReadOnly = true;
			this.colFieldName.OptionsFilter.AllowFilter = false;
			this.colFieldName.Visible = true;
			this.colFieldName.VisibleIndex = 0;
			this.colFieldName.Width = 150;
			// 
			// colFormFieldName
			// 
			this.colFormFieldName.Caption = "Form Field";
			this.colFormFieldName.ColumnEdit = this.lstFormFieldName;
			this.colFormFieldName.FieldName = "Form Field";
			this.colFormFieldName.MinWidth = 100;
			this.colFormFieldName.Name = "colFormFieldName";
			this.colFormFieldName.OptionsColumn.AllowMove = false;
			this.colFormFieldName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colFormFieldName.OptionsColumn.AllowSort = false;
			this.colFormFieldName.OptionsFilter.AllowFilter = false;
			this.colFormFieldName.Visible = true;
			this.colFormFieldName.VisibleIndex = 1;
			this.colFormFieldName.Width = 299;
			// 
			// lstFormFieldName
			// 
			this.lstFormFieldName.AutoHeight = false;
			this.lstFormFieldName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.lstFormFieldName.DropDownRows = 15;
			this.lstFormFieldName.Name = "lstFormFieldName";
			this.lstFormFieldName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFormFieldName.SelectedIndexChanged += new System.EventHandler(this.lstFormFieldName_SelectedIndexChanged);
			this.lstFormFieldName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFormFieldName_ButtonClick);
			// 
			// colOriginalValue
			// 
			this.colOriginalValue.AppearanceCell.Options.UseTextOptions = true;
			this.colOriginalValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.colOriginalValue.Caption = "Original Value";
			this.colOriginalValue.FieldName = "Original Value";
			this.colOriginalValue.Name = "colOriginalValue";
			this.colOriginalValue.OptionsColumn.AllowEdit = false;
			this.colOriginalValue.OptionsColumn.AllowMove = false;
			this.colOriginalValue.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colOriginalValue.OptionsColumn.AllowSort = false;
			this.colOriginalValue.OptionsColumn.FixedWidth = true;
			this.colOriginalValue.OptionsColumn.ReadOnly = true;
			this.colOriginalValue.OptionsFilter.AllowFilter = false;
			// 
			// colProcessedValue
			// 
			this.colProcessedValue.AppearanceCell.Options.UseTextOptions = true;
			this.colProcessedValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.colProcessedValue.Caption = "Processed Value";
			this.colProcessedValue.ColumnEdit = this.txtProcessed;
			this.colProcessedValue.FieldName = "Processed Value";
			this.colProcessedValue.MinWidth = 120;
			this.colProcessedValue.Name = "colProcessedValue";
			this.colProcessedValue.OptionsColumn.AllowEdit = false;
			this.colProcessedValue.OptionsColumn.AllowMove = false;
			this.colProcessedValue.OptionsColumn.AllowSort = false;
			this.colProcessedValue.OptionsFilter.AllowFilter = false;
			this.colProcessedValue.Visible = true;
			this.colProcessedValue.VisibleIndex = 2;
			this.colProcessedValue.Width = 174;
			// 
			// txtProcessed
			// 
			this.txtProcessed.Name = "txtProcessed";
			this.txtProcessed.ReadOnly = true;
			// 
			// colProcessed
			// 
			this.colProcessed.Name = "colProcessed";
			this.colProcessed.OptionsColumn.AllowSort = false;
			this.colProcessed.OptionsFilter.AllowFilter = false;
			// 
			// colShowProcessed
			// 
			this.colShowProcessed.ColumnEdit = this.btnShowProcessed;
			this.colShowProcessed.Name = "colShowProcessed";
			this.colShowProcessed.OptionsColumn.AllowMove = false;
			this.colShowProcessed.OptionsColumn.AllowSort = false;
			this.colShowProcessed.OptionsColumn.FixedWidth = true;
			this.colShowProcessed.OptionsFilter.AllowFilter = false;
			this.colShowProcessed.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.colShowProcessed.Width = 20;
			// 
			// btnShowProcessed
			// 
			this.btnShowProcessed.AutoHeight = false;
			this.btnShowProcessed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.btnShowProcessed.Name = "btnShowProcessed";
			this.btnShowProcessed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btnShowProcessed.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShowProcessed_ButtonClick);
			// 
			// colConfidence
			// 
			this.colConfidence.Caption = "Conf.";
			this.colConfidence.ColumnEdit = this.txtConfidence;
			this.colConfidence.FieldName = "Conf.";
			this.colConfidence.MinWidth = 50;
			this.colConfidence.Name = "colConfidence";
			this.colConfidence.OptionsColumn.AllowEdit = false;
			this.colConfidence.OptionsColumn.AllowMove = false;
			this.colConfidence.OptionsColumn.AllowSort = false;
			this.colConfidence.OptionsColumn.FixedWidth = true;
			this.colConfidence.OptionsFilter.AllowFilter = false;
			this.colConfidence.Visible = true;
			this.colConfidence.VisibleIndex = 3;
			this.colConfidence.Width = 55;
			// 
			// txtConfidence
			// 
			this.txtConfidence.Name = "txtConfidence";
			// 
			// lblNothing
			// 
			this.lblNothing.Name = "lblNothing";
			this.lblNothing.NullText = " ";
			// 
			// lblResultOcr
			// 
			this.lblResultOcr.Location = new System.Drawing.Point(10, 23);
			this.lblResultOcr.Name = "lblResultOcr";
			this.lblResultOcr.Size = new System.Drawing.Size(26, 13);
			this.lblResultOcr.TabIndex = 0;
			this.lblResultOcr.Text = "OCR:";
			// 
			// txtResultConfidence
			// 
			this.txtResultConfidence.Location = new System.Drawing.Point(79, 46);
			this.txtResultConfidence.Name = "txtResultConfidence";
			this.txtResultConfidence.Properties.ReadOnly = true;
			this.txtResultConfidence.Size = new System.Drawing.Size(60, 20);
			this.txtResultConfidence.TabIndex = 3;
			// 
			// lblResultConfidence
			// 
			this.lblResultConfidence.Location = new System.Drawing.Point(10, 49);
			this.lblResultConfidence.Name = "lblResultConfidence";
			this.lblResultConfidence.Size = new System.Drawing.Size(58, 13);
			this.lblResultConfidence.TabIndex = 2;
			this.lblResultConfidence.Text = "Confidence:";
			// 
			// txtResultOcr
			// 
			this.txtResultOcr.Location = new System.Drawing.Point(79, 20);
			this.txtResultOcr.Name = "txtResultOcr";
			this.txtResultOcr.Properties.ReadOnly = true;
			this.txtResultOcr.Size = new System.Drawing.Size(60, 20);
			this.txtResultOcr.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(942, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(853, 426);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// timerAutoTest
			// 
			this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
			// 
			// timerPageChanged
			// 
			this.timerPageChanged.Interval = 500;
			this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(764, 426);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// ExtractRuleExtractAzureFormSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1029, 461);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.splitResult);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MinimizeBox = false;
			this.Name = "ExtractRuleExtractAzureFormSetupDialog";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Extract Text (Azure AI Document Intelligence) - Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtractRuleExtractAzureFormSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ExtractRuleExtractAzureFormSetupDialog_Load);
			this.SizeChanged += new System.EventHandler(this.ExtractRuleExtractAzureFormSetupDialog_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractAzureFormSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractAzureFormSetupDialog_KeyUp);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ExtractRuleExtractAzureFormSetupDialog_Layout);
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).EndInit();
			this.splitResult.Panel1.ResumeLayout(false);
			this.splitResult.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).EndInit();
			this.splitResult.Panel2.ResumeLayout(false);
			this.splitResult.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
			this.splitResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
			this.lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
			this.splitSettings.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
			this.splitSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
			this.grpViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMaster.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
			this.grpResult.ResumeLayout(false);
			this.grpResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFormFieldName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProcessed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnShowProcessed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfidence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultOcr.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private EvlaNia.Controls.VerticalLine verticalLine3;
		private DevExpress.XtraEditors.LabelControl grpZone;
		private DevExpress.XtraEditors.LabelControl grpPage;
		private EvlaNia.Controls.VerticalLine verticalLine2;
		private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
		private DevExpress.XtraEditors.SimpleButton btnPageLast;
		private DevExpress.XtraEditors.SimpleButton btnPageNext;
		private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
		private DevExpress.XtraEditors.LabelControl grpDocument;
		private DevExpress.XtraEditors.SimpleButton btnPageFirst;
		private EvlaNia.Controls.VerticalLine verticalLine1;
		private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
		private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SplitContainerControl splitResult;
		private DevExpress.XtraEditors.SplitContainerControl splitSettings;
		private EvlaNia.Controls.ImageEditor imgPage;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraEditors.DropDownButton btnDirectory;
		private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
		private DevExpress.XtraEditors.ListBoxControl lstMru;
		private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
		private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
		private DevExpress.XtraEditors.LabelControl lblFile;
		private DevExpress.XtraEditors.ComboBoxEdit lstFile;
		private System.Windows.Forms.Timer timerAutoTest;
		private DevExpress.XtraBars.PopupMenu popupMenuTest;
		private DevExpress.XtraBars.BarCheckItem chkAutoTest;
		private System.Windows.Forms.Timer timerPageChanged;
		private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
		private DevExpress.XtraEditors.TextEdit txtResultConfidence;
		private DevExpress.XtraEditors.TextEdit txtResultOcr;
		private DevExpress.XtraEditors.LabelControl lblResultConfidence;
		private DevExpress.XtraEditors.LabelControl lblResultOcr;
		private DevExpress.XtraEditors.DropDownButton btnTest;
		private EvlaNia.Controls.VerticalLine verticalLine4;
		private EvlaNia.Controls.VerticalLine verticalLine5;
		private DevExpress.XtraEditors.LabelControl grpTest;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraTreeList.TreeList lstValues;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOriginalValue;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colProcessedValue;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit txtProcessed;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colProcessed;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colShowProcessed;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnShowProcessed;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit lblNothing;
		private DevExpress.XtraEditors.SimpleButton btnFormSetup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFormFieldName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colConfidence;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstFormFieldName;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit txtConfidence;
		private DevExpress.XtraEditors.ComboBoxEdit lstMaster;
		private DevExpress.XtraEditors.LabelControl lblMaster;
		private EvlaNia.Controls.VerticalLine verticalLine6;
		private DevExpress.XtraEditors.SimpleButton btnMasterForm;
		private DevExpress.XtraEditors.SimpleButton btnFormFields;
	}
}
