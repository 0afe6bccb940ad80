namespace EvlaNia.TextType.Format
{
    partial class TextTypeMaskSetupDialog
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
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextTypeMaskSetupDialog));
            this.txtAcceptLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblAcceptLength = new DevExpress.XtraEditors.LabelControl();
            this.lblAcceptMask = new DevExpress.XtraEditors.LabelControl();
            this.lblMasks = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtRejectLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblRejectLength = new DevExpress.XtraEditors.LabelControl();
            this.lblRejecMask = new DevExpress.XtraEditors.LabelControl();
            this.lblWords = new DevExpress.XtraEditors.LabelControl();
            this.txtRejectMask = new EvlaNia.Controls.Formula();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.txtAcceptMask = new EvlaNia.Controls.Formula();
            this.splitWords = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstAcceptWords = new EvlaNia.Controls.StringList();
            this.lstRejectWords = new EvlaNia.Controls.StringList();
            this.tipAcceptFromDB = new DevExpress.XtraEditors.PictureEdit();
            this.btnDbSetup = new DevExpress.XtraEditors.SimpleButton();
            this.chkAcceptFromDb = new DevExpress.XtraEditors.CheckEdit();
            this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.tipWord = new DevExpress.XtraEditors.PictureEdit();
            this.tipMask = new DevExpress.XtraEditors.PictureEdit();
            this.tipWholeWord = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords)).BeginInit();
            this.splitWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAcceptLength
            // 
            this.txtAcceptLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAcceptLength.Location = new System.Drawing.Point(170, 90);
            this.txtAcceptLength.Name = "txtAcceptLength";
            this.txtAcceptLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAcceptLength.Properties.Mask.EditMask = "##0";
            this.txtAcceptLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAcceptLength.Size = new System.Drawing.Size(75, 20);
            this.txtAcceptLength.TabIndex = 8;
            // 
            // lblAcceptLength
            // 
            this.lblAcceptLength.Location = new System.Drawing.Point(70, 93);
            this.lblAcceptLength.Name = "lblAcceptLength";
            this.lblAcceptLength.Size = new System.Drawing.Size(77, 13);
            this.lblAcceptLength.TabIndex = 7;
            this.lblAcceptLength.Text = "Minimum length:";
            // 
            // lblAcceptMask
            // 
            this.lblAcceptMask.Location = new System.Drawing.Point(70, 67);
            this.lblAcceptMask.Name = "lblAcceptMask";
            this.lblAcceptMask.Size = new System.Drawing.Size(37, 13);
            this.lblAcceptMask.TabIndex = 5;
            this.lblAcceptMask.Text = "Accept:";
            // 
            // lblMasks
            // 
            this.lblMasks.Location = new System.Drawing.Point(12, 67);
            this.lblMasks.Name = "lblMasks";
            this.lblMasks.Size = new System.Drawing.Size(28, 13);
            this.lblMasks.TabIndex = 3;
            this.lblMasks.Text = "Mask:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(408, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtRejectLength
            // 
            this.txtRejectLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRejectLength.Location = new System.Drawing.Point(170, 142);
            this.txtRejectLength.Name = "txtRejectLength";
            this.txtRejectLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtRejectLength.Properties.Mask.EditMask = "##0";
            this.txtRejectLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtRejectLength.Size = new System.Drawing.Size(75, 20);
            this.txtRejectLength.TabIndex = 12;
            // 
            // lblRejectLength
            // 
            this.lblRejectLength.Location = new System.Drawing.Point(70, 145);
            this.lblRejectLength.Name = "lblRejectLength";
            this.lblRejectLength.Size = new System.Drawing.Size(77, 13);
            this.lblRejectLength.TabIndex = 11;
            this.lblRejectLength.Text = "Minimum length:";
            // 
            // lblRejecMask
            // 
            this.lblRejecMask.Location = new System.Drawing.Point(70, 119);
            this.lblRejecMask.Name = "lblRejecMask";
            this.lblRejecMask.Size = new System.Drawing.Size(35, 13);
            this.lblRejecMask.TabIndex = 9;
            this.lblRejecMask.Text = "Reject:";
            // 
            // lblWords
            // 
            this.lblWords.Location = new System.Drawing.Point(12, 171);
            this.lblWords.Name = "lblWords";
            this.lblWords.Size = new System.Drawing.Size(35, 13);
            this.lblWords.TabIndex = 13;
            this.lblWords.Text = "Words:";
            // 
            // txtRejectMask
            // 
            this.txtRejectMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRejectMask.Evaluator = null;
            this.txtRejectMask.HasSetup = true;
            this.txtRejectMask.Location = new System.Drawing.Point(170, 116);
            this.txtRejectMask.Manager = this.barManagerPopupMenu;
            this.txtRejectMask.Name = "txtRejectMask";
            this.txtRejectMask.Preview = false;
            this.txtRejectMask.PreviewPrefix = "";
            this.txtRejectMask.Size = new System.Drawing.Size(402, 20);
            this.txtRejectMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtRejectMask.TabIndex = 10;
            this.txtRejectMask.Value = new string[0];
            this.txtRejectMask.EditValueChanged += new System.EventHandler(this.txtRejectMask_EditValueChanged);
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
            this.barDockControlTop.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 383);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 383);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 383);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // txtAcceptMask
            // 
            this.txtAcceptMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcceptMask.Evaluator = null;
            this.txtAcceptMask.HasSetup = true;
            this.txtAcceptMask.Location = new System.Drawing.Point(170, 64);
            this.txtAcceptMask.Manager = this.barManagerPopupMenu;
            this.txtAcceptMask.Name = "txtAcceptMask";
            this.txtAcceptMask.Preview = false;
            this.txtAcceptMask.PreviewPrefix = "";
            this.txtAcceptMask.Size = new System.Drawing.Size(402, 20);
            this.txtAcceptMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtAcceptMask.TabIndex = 6;
            this.txtAcceptMask.Value = new string[0];
            this.txtAcceptMask.EditValueChanged += new System.EventHandler(this.txtAcceptMask_EditValueChanged);
            // 
            // splitWords
            // 
            this.splitWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitWords.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitWords.Location = new System.Drawing.Point(170, 168);
            this.splitWords.Name = "splitWords";
            // 
            // splitWords.Panel1
            // 
            this.splitWords.Panel1.Controls.Add(this.lstAcceptWords);
            this.splitWords.Panel1.Text = "Panel1";
            // 
            // splitWords.Panel2
            // 
            this.splitWords.Panel2.Controls.Add(this.lstRejectWords);
            this.splitWords.Panel2.Text = "Panel2";
            this.splitWords.Size = new System.Drawing.Size(402, 140);
            this.splitWords.SplitterPosition = 195;
            this.splitWords.TabIndex = 15;
            this.splitWords.Text = "splitWords";
            // 
            // lstAcceptWords
            // 
            this.lstAcceptWords.AllowEmptyString = false;
            this.lstAcceptWords.Caption = "Accept";
            this.lstAcceptWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAcceptWords.Location = new System.Drawing.Point(0, 0);
            this.lstAcceptWords.Name = "lstAcceptWords";
            this.lstAcceptWords.ShowColumns = true;
            this.lstAcceptWords.Size = new System.Drawing.Size(196, 140);
            this.lstAcceptWords.TabIndex = 0;
            // 
            // lstRejectWords
            // 
            this.lstRejectWords.AllowEmptyString = false;
            this.lstRejectWords.Caption = "Reject";
            this.lstRejectWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRejectWords.Location = new System.Drawing.Point(0, 0);
            this.lstRejectWords.Name = "lstRejectWords";
            this.lstRejectWords.ShowColumns = true;
            this.lstRejectWords.Size = new System.Drawing.Size(194, 140);
            this.lstRejectWords.TabIndex = 0;
            // 
            // tipAcceptFromDB
            // 
            this.tipAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipAcceptFromDB.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipAcceptFromDB.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipAcceptFromDB.Location = new System.Drawing.Point(140, 312);
            this.tipAcceptFromDB.Name = "tipAcceptFromDB";
            this.tipAcceptFromDB.Properties.AllowFocused = false;
            this.tipAcceptFromDB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipAcceptFromDB.Properties.Appearance.Options.UseBackColor = true;
            this.tipAcceptFromDB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipAcceptFromDB.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "This option allows to maintain an external list of \"Accept Words\". Press \"Setup" +
    "\" to select the database, table and column containing the Accept words.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipAcceptFromDB.SuperTip = superToolTip1;
            this.tipAcceptFromDB.TabIndex = 16;
            this.tipAcceptFromDB.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnDbSetup
            // 
            this.btnDbSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDbSetup.Enabled = false;
            this.btnDbSetup.Location = new System.Drawing.Point(359, 312);
            this.btnDbSetup.Name = "btnDbSetup";
            this.btnDbSetup.Size = new System.Drawing.Size(75, 23);
            this.btnDbSetup.TabIndex = 18;
            this.btnDbSetup.Text = "Setup";
            // 
            // chkAcceptFromDb
            // 
            this.chkAcceptFromDb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAcceptFromDb.Location = new System.Drawing.Point(169, 314);
            this.chkAcceptFromDb.Name = "chkAcceptFromDb";
            this.chkAcceptFromDb.Properties.Caption = "Accept words from database";
            this.chkAcceptFromDb.Size = new System.Drawing.Size(161, 19);
            this.chkAcceptFromDb.TabIndex = 17;
            this.chkAcceptFromDb.CheckedChanged += new System.EventHandler(this.chkAcceptFromDB_CheckedChanged);
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Location = new System.Drawing.Point(169, 38);
            this.chkCaseSensitive.MenuManager = this.barManagerPopupMenu;
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Properties.Caption = "Match case";
            this.chkCaseSensitive.Size = new System.Drawing.Size(130, 19);
            this.chkCaseSensitive.TabIndex = 2;
            // 
            // chkWholeWord
            // 
            this.chkWholeWord.Location = new System.Drawing.Point(169, 12);
            this.chkWholeWord.MenuManager = this.barManagerPopupMenu;
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Properties.Caption = "Match whole word";
            this.chkWholeWord.Size = new System.Drawing.Size(130, 19);
            this.chkWholeWord.TabIndex = 1;
            // 
            // tipWord
            // 
            this.tipWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWord.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipWord.Location = new System.Drawing.Point(140, 167);
            this.tipWord.Name = "tipWord";
            this.tipWord.Properties.AllowFocused = false;
            this.tipWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWord.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "First, all words containing any of the Reject words will be removed from the resu" +
    "lt.\r\nNext, from the remaining words, only words containing any of the accept wo" +
    "rds will be kept.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipWord.SuperTip = superToolTip2;
            this.tipWord.TabIndex = 14;
            this.tipWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipMask
            // 
            this.tipMask.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMask.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMask.Location = new System.Drawing.Point(45, 63);
            this.tipMask.Name = "tipMask";
            this.tipMask.Properties.AllowFocused = false;
            this.tipMask.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMask.Properties.Appearance.Options.UseBackColor = true;
            this.tipMask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMask.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "First, all words matching the defined reject mask will be removed from the result" +
    ".\r\nNext, from the remaining words, only words matching the defined accept mask" +
    " will be kept.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipMask.SuperTip = superToolTip3;
            this.tipMask.TabIndex = 4;
            this.tipMask.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipWholeWord
            // 
            this.tipWholeWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWholeWord.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipWholeWord.Location = new System.Drawing.Point(140, 10);
            this.tipWholeWord.Name = "tipWholeWord";
            this.tipWholeWord.Properties.AllowFocused = false;
            this.tipWholeWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWholeWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWholeWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWholeWord.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = resources.GetString("toolTipItem1.Text");
            superToolTip4.Items.Add(toolTipItem4);
            this.tipWholeWord.SuperTip = superToolTip4;
            this.tipWholeWord.TabIndex = 0;
            this.tipWholeWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // TextTypeMaskSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 383);
            this.Controls.Add(this.tipWholeWord);
            this.Controls.Add(this.tipWord);
            this.Controls.Add(this.tipMask);
            this.Controls.Add(this.chkCaseSensitive);
            this.Controls.Add(this.chkWholeWord);
            this.Controls.Add(this.tipAcceptFromDB);
            this.Controls.Add(this.btnDbSetup);
            this.Controls.Add(this.chkAcceptFromDb);
            this.Controls.Add(this.splitWords);
            this.Controls.Add(this.lblWords);
            this.Controls.Add(this.txtRejectLength);
            this.Controls.Add(this.lblRejectLength);
            this.Controls.Add(this.lblRejecMask);
            this.Controls.Add(this.txtRejectMask);
            this.Controls.Add(this.txtAcceptLength);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblAcceptLength);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAcceptMask);
            this.Controls.Add(this.txtAcceptMask);
            this.Controls.Add(this.lblMasks);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextTypeMaskSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mask / Words - Setup";
            this.Load += new System.EventHandler(this.TextTypeMaskSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitWords)).EndInit();
            this.splitWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SpinEdit txtAcceptLength;
        private DevExpress.XtraEditors.LabelControl lblAcceptLength;
        private DevExpress.XtraEditors.LabelControl lblAcceptMask;
        private Controls.Formula txtAcceptMask;
        private DevExpress.XtraEditors.LabelControl lblMasks;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SpinEdit txtRejectLength;
        private DevExpress.XtraEditors.LabelControl lblRejectLength;
        private DevExpress.XtraEditors.LabelControl lblRejecMask;
        private Controls.Formula txtRejectMask;
        private DevExpress.XtraEditors.LabelControl lblWords;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.SplitContainerControl splitWords;
        private Controls.StringList lstAcceptWords;
        private Controls.StringList lstRejectWords;
        private DevExpress.XtraEditors.PictureEdit tipAcceptFromDB;
        private DevExpress.XtraEditors.SimpleButton btnDbSetup;
        private DevExpress.XtraEditors.CheckEdit chkAcceptFromDb;
        private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
        private DevExpress.XtraEditors.CheckEdit chkWholeWord;
        private DevExpress.XtraEditors.PictureEdit tipWord;
        private DevExpress.XtraEditors.PictureEdit tipMask;
        private DevExpress.XtraEditors.PictureEdit tipWholeWord;
    }
}
