namespace EvlaNia.Actions.ExportToFolder.Formatter.File.Custom
{
    partial class FCustomSetupDialog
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCustomSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lblEncoding = new DevExpress.XtraEditors.LabelControl();
            this.lstExtension = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtension = new DevExpress.XtraEditors.LabelControl();
            this.lstEncoding = new DevExpress.XtraEditors.RadioGroup();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.splitHeader = new DevExpress.XtraEditors.SplitContainerControl();
            this.txtHeader = new EvlaNia.Controls.FormulaMultiLine();
            this.lblHeader = new DevExpress.XtraEditors.LabelControl();
            this.splitFooter = new DevExpress.XtraEditors.SplitContainerControl();
            this.tipContentFormatCsv = new DevExpress.XtraEditors.PictureEdit();
            this.txtContent = new EvlaNia.Controls.FormulaMultiLine();
            this.chkContentFormatCsv = new DevExpress.XtraEditors.CheckEdit();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.txtFooter = new EvlaNia.Controls.FormulaMultiLine();
            this.lblFooter = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.tipHeaderFormatCsv = new DevExpress.XtraEditors.PictureEdit();
            this.chkHeaderFormatCsv = new DevExpress.XtraEditors.CheckEdit();
            this.tipFooterFormatCsv = new DevExpress.XtraEditors.PictureEdit();
            this.chkFooterFormatCsv = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader.Panel1)).BeginInit();
            this.splitHeader.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader.Panel2)).BeginInit();
            this.splitHeader.Panel2.SuspendLayout();
            this.splitHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitFooter.Panel1)).BeginInit();
            this.splitFooter.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitFooter.Panel2)).BeginInit();
            this.splitFooter.Panel2.SuspendLayout();
            this.splitFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipContentFormatCsv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContentFormatCsv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHeaderFormatCsv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeaderFormatCsv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipFooterFormatCsv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooterFormatCsv.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.barDockControlTop.Size = new System.Drawing.Size(734, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 522);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(734, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 522);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(734, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 522);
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
            // lblEncoding
            // 
            this.lblEncoding.Location = new System.Drawing.Point(230, 15);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(47, 13);
            this.lblEncoding.TabIndex = 2;
            this.lblEncoding.Text = "Encoding:";
            // 
            // lstExtension
            // 
            this.lstExtension.Location = new System.Drawing.Point(120, 12);
            this.lstExtension.Name = "lstExtension";
            this.lstExtension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstExtension.Size = new System.Drawing.Size(70, 20);
            this.lstExtension.TabIndex = 1;
            this.lstExtension.EditValueChanged += new System.EventHandler(this.lstExtension_EditValueChanged);
            // 
            // lblExtension
            // 
            this.lblExtension.Location = new System.Drawing.Point(12, 15);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(95, 13);
            this.lblExtension.TabIndex = 0;
            this.lblExtension.Text = "File type extension:";
            // 
            // lstEncoding
            // 
            this.lstEncoding.Location = new System.Drawing.Point(285, 5);
            this.lstEncoding.Name = "lstEncoding";
            this.lstEncoding.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstEncoding.Properties.Appearance.Options.UseBackColor = true;
            this.lstEncoding.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstEncoding.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ANSI"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "UTF-8 with BOM"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "UTF-8"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "UTF-16 / Unicode")});
            this.lstEncoding.Size = new System.Drawing.Size(117, 112);
            this.lstEncoding.TabIndex = 3;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(469, 487);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(647, 487);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(558, 487);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl1.Location = new System.Drawing.Point(734, 0);
            this.barDockControl1.Manager = null;
            this.barDockControl1.Size = new System.Drawing.Size(0, 522);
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
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 487);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 7;
            this.btnSettings.Text = "Settings";
            // 
            // splitHeader
            // 
            this.splitHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitHeader.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitHeader.Horizontal = false;
            this.splitHeader.Location = new System.Drawing.Point(-1, 116);
            this.splitHeader.Name = "splitHeader";
            this.splitHeader.Panel1.Controls.Add(this.tipHeaderFormatCsv);
            this.splitHeader.Panel1.Controls.Add(this.chkHeaderFormatCsv);
            this.splitHeader.Panel1.Controls.Add(this.txtHeader);
            this.splitHeader.Panel1.Controls.Add(this.lblHeader);
            this.splitHeader.Panel1.Text = "Panel1";
            this.splitHeader.Panel2.Controls.Add(this.splitFooter);
            this.splitHeader.Panel2.Text = "Panel2";
            this.splitHeader.Size = new System.Drawing.Size(736, 357);
            this.splitHeader.SplitterPosition = 111;
            this.splitHeader.TabIndex = 3;
            this.splitHeader.Text = "splitHeader";
            // 
            // txtHeader
            // 
            this.txtHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeader.Location = new System.Drawing.Point(121, 0);
            this.txtHeader.Manager = this.barManagerPopupMenu;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.PreviewPrefix = "";
            this.txtHeader.Size = new System.Drawing.Size(602, 111);
            this.txtHeader.TabIndex = 3;
            this.txtHeader.Value = new string[0];
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(13, 2);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(39, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Header:";
            // 
            // splitFooter
            // 
            this.splitFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitFooter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitFooter.Horizontal = false;
            this.splitFooter.Location = new System.Drawing.Point(0, 0);
            this.splitFooter.Name = "splitFooter";
            this.splitFooter.Panel1.Controls.Add(this.tipContentFormatCsv);
            this.splitFooter.Panel1.Controls.Add(this.txtContent);
            this.splitFooter.Panel1.Controls.Add(this.chkContentFormatCsv);
            this.splitFooter.Panel1.Controls.Add(this.lblContent);
            this.splitFooter.Panel1.Text = "Panel1";
            this.splitFooter.Panel2.Controls.Add(this.tipFooterFormatCsv);
            this.splitFooter.Panel2.Controls.Add(this.chkFooterFormatCsv);
            this.splitFooter.Panel2.Controls.Add(this.txtFooter);
            this.splitFooter.Panel2.Controls.Add(this.lblFooter);
            this.splitFooter.Panel2.Text = "Panel2";
            this.splitFooter.Size = new System.Drawing.Size(736, 234);
            this.splitFooter.SplitterPosition = 111;
            this.splitFooter.TabIndex = 0;
            this.splitFooter.Text = "splitContainerControl2";
            // 
            // tipContentFormatCsv
            // 
            this.tipContentFormatCsv.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipContentFormatCsv.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipContentFormatCsv.Location = new System.Drawing.Point(8, 19);
            this.tipContentFormatCsv.Name = "tipContentFormatCsv";
            this.tipContentFormatCsv.Properties.AllowFocused = false;
            this.tipContentFormatCsv.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipContentFormatCsv.Properties.Appearance.Options.UseBackColor = true;
            this.tipContentFormatCsv.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipContentFormatCsv.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipContentFormatCsv.SuperTip = superToolTip2;
            this.tipContentFormatCsv.TabIndex = 1;
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContent.Location = new System.Drawing.Point(121, 0);
            this.txtContent.Manager = this.barManagerPopupMenu;
            this.txtContent.Name = "txtContent";
            this.txtContent.PreviewPrefix = "";
            this.txtContent.Size = new System.Drawing.Size(602, 111);
            this.txtContent.TabIndex = 3;
            this.txtContent.Value = new string[0];
            // 
            // chkContentFormatCsv
            // 
            this.chkContentFormatCsv.Location = new System.Drawing.Point(32, 21);
            this.chkContentFormatCsv.Name = "chkContentFormatCsv";
            this.chkContentFormatCsv.Properties.Caption = "Format CSV";
            this.chkContentFormatCsv.Size = new System.Drawing.Size(83, 19);
            this.chkContentFormatCsv.TabIndex = 2;
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(13, 2);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(43, 13);
            this.lblContent.TabIndex = 0;
            this.lblContent.Text = "Content:";
            // 
            // txtFooter
            // 
            this.txtFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooter.Location = new System.Drawing.Point(121, 0);
            this.txtFooter.Manager = this.barManagerPopupMenu;
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.PreviewPrefix = "";
            this.txtFooter.Size = new System.Drawing.Size(602, 111);
            this.txtFooter.TabIndex = 3;
            this.txtFooter.Value = new string[0];
            // 
            // lblFooter
            // 
            this.lblFooter.Location = new System.Drawing.Point(13, 2);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(36, 13);
            this.lblFooter.TabIndex = 0;
            this.lblFooter.Text = "Footer:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(380, 487);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tipHeaderFormatCsv
            // 
            this.tipHeaderFormatCsv.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipHeaderFormatCsv.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipHeaderFormatCsv.Location = new System.Drawing.Point(8, 19);
            this.tipHeaderFormatCsv.Name = "tipHeaderFormatCsv";
            this.tipHeaderFormatCsv.Properties.AllowFocused = false;
            this.tipHeaderFormatCsv.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipHeaderFormatCsv.Properties.Appearance.Options.UseBackColor = true;
            this.tipHeaderFormatCsv.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipHeaderFormatCsv.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            this.tipHeaderFormatCsv.SuperTip = superToolTip1;
            this.tipHeaderFormatCsv.TabIndex = 1;
            // 
            // chkHeaderFormatCsv
            // 
            this.chkHeaderFormatCsv.Location = new System.Drawing.Point(32, 21);
            this.chkHeaderFormatCsv.Name = "chkHeaderFormatCsv";
            this.chkHeaderFormatCsv.Properties.Caption = "Format CSV";
            this.chkHeaderFormatCsv.Size = new System.Drawing.Size(83, 19);
            this.chkHeaderFormatCsv.TabIndex = 2;
            // 
            // tipFooterFormatCsv
            // 
            this.tipFooterFormatCsv.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipFooterFormatCsv.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipFooterFormatCsv.Location = new System.Drawing.Point(8, 19);
            this.tipFooterFormatCsv.Name = "tipFooterFormatCsv";
            this.tipFooterFormatCsv.Properties.AllowFocused = false;
            this.tipFooterFormatCsv.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipFooterFormatCsv.Properties.Appearance.Options.UseBackColor = true;
            this.tipFooterFormatCsv.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipFooterFormatCsv.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipFooterFormatCsv.SuperTip = superToolTip3;
            this.tipFooterFormatCsv.TabIndex = 1;
            // 
            // chkFooterFormatCsv
            // 
            this.chkFooterFormatCsv.Location = new System.Drawing.Point(32, 21);
            this.chkFooterFormatCsv.Name = "chkFooterFormatCsv";
            this.chkFooterFormatCsv.Properties.Caption = "Format CSV";
            this.chkFooterFormatCsv.Size = new System.Drawing.Size(83, 19);
            this.chkFooterFormatCsv.TabIndex = 2;
            // 
            // FCustomSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 522);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.splitHeader);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblEncoding);
            this.Controls.Add(this.lstExtension);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.lstEncoding);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.SizeChanged += new System.EventHandler(this.FCustomSetupDialog_SizeChanged);
            this.Name = "FCustomSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom - Setup";
            this.Load += new System.EventHandler(this.FCustomSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExtension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader.Panel1)).EndInit();
            this.splitHeader.Panel1.ResumeLayout(false);
            this.splitHeader.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader.Panel2)).EndInit();
            this.splitHeader.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
            this.splitHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitFooter.Panel1)).EndInit();
            this.splitFooter.Panel1.ResumeLayout(false);
            this.splitFooter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitFooter.Panel2)).EndInit();
            this.splitFooter.Panel2.ResumeLayout(false);
            this.splitFooter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitFooter)).EndInit();
            this.splitFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipContentFormatCsv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContentFormatCsv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipHeaderFormatCsv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeaderFormatCsv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipFooterFormatCsv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooterFormatCsv.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.LabelControl lblEncoding;
        private DevExpress.XtraEditors.ComboBoxEdit lstExtension;
        private DevExpress.XtraEditors.LabelControl lblExtension;
        private DevExpress.XtraEditors.RadioGroup lstEncoding;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraEditors.SplitContainerControl splitHeader;
        private EvlaNia.Controls.FormulaMultiLine txtHeader;
        private DevExpress.XtraEditors.LabelControl lblHeader;
        private DevExpress.XtraEditors.SplitContainerControl splitFooter;
        private EvlaNia.Controls.FormulaMultiLine txtContent;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private EvlaNia.Controls.FormulaMultiLine txtFooter;
        private DevExpress.XtraEditors.LabelControl lblFooter;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.PictureEdit tipContentFormatCsv;
        private DevExpress.XtraEditors.CheckEdit chkContentFormatCsv;
        private DevExpress.XtraEditors.PictureEdit tipHeaderFormatCsv;
        private DevExpress.XtraEditors.CheckEdit chkHeaderFormatCsv;
        private DevExpress.XtraEditors.PictureEdit tipFooterFormatCsv;
        private DevExpress.XtraEditors.CheckEdit chkFooterFormatCsv;
    }
}
