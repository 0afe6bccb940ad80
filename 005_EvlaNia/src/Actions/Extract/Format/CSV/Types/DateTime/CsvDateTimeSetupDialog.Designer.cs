namespace EvlaNia.Actions.Extract.Format.CSV.Types.DateTime
{
    partial class CsvDateTimeSetupDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.txtInputFormat = new EvlaNia.Controls.Formula();
            this.lblInputFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtOutputFormat = new EvlaNia.Controls.Formula();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.txtExampleSource = new DevExpress.XtraEditors.TextEdit();
            this.lblExample = new DevExpress.XtraEditors.LabelControl();
            this.lblOutputFormat = new DevExpress.XtraEditors.LabelControl();
            this.tipExample = new DevExpress.XtraEditors.PictureEdit();
            this.txtExampleOutput = new DevExpress.XtraEditors.LabelControl();
            this.chkClearInvalid = new DevExpress.XtraEditors.CheckEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExampleSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipExample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearInvalid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.barManagerPopupMenu.MaxItemId = 2;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 229);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(524, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 229);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(524, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 229);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(259, 194);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtInputFormat
            // 
            this.txtInputFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtInputFormat.Appearance.Options.UseBackColor = true;
            this.txtInputFormat.Evaluator = null;
            this.txtInputFormat.Location = new System.Drawing.Point(228, 64);
            this.txtInputFormat.Manager = this.barManagerPopupMenu;
            this.txtInputFormat.Name = "txtInputFormat";
            this.txtInputFormat.Preview = false;
            this.txtInputFormat.Size = new System.Drawing.Size(284, 20);
            this.txtInputFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtInputFormat.TabIndex = 6;
            this.txtInputFormat.Value = new string[0];
            this.txtInputFormat.EditValueChanged += new System.EventHandler(this.txtInputFormat_EditValueChanged);
            // 
            // lblInputFormat
            // 
            this.lblInputFormat.Location = new System.Drawing.Point(120, 67);
            this.lblInputFormat.Name = "lblInputFormat";
            this.lblInputFormat.Size = new System.Drawing.Size(65, 13);
            this.lblInputFormat.TabIndex = 5;
            this.lblInputFormat.Text = "Input format:";
            // 
            // txtOutputFormat
            // 
            this.txtOutputFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutputFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtOutputFormat.Appearance.Options.UseBackColor = true;
            this.txtOutputFormat.Evaluator = null;
            this.txtOutputFormat.Location = new System.Drawing.Point(228, 90);
            this.txtOutputFormat.Manager = this.barManagerPopupMenu;
            this.txtOutputFormat.Name = "txtOutputFormat";
            this.txtOutputFormat.Preview = false;
            this.txtOutputFormat.Size = new System.Drawing.Size(284, 20);
            this.txtOutputFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtOutputFormat.TabIndex = 8;
            this.txtOutputFormat.Value = new string[0];
            this.txtOutputFormat.EditValueChanged += new System.EventHandler(this.txtOutputFormat_EditValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(348, 194);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(120, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(392, 20);
            this.lstField.TabIndex = 4;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(120, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(392, 20);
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
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 3;
            this.lblField.Text = "Field:";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 194);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 15;
            this.btnSettings.Text = "Settings";
            // 
            // txtExampleSource
            // 
            this.txtExampleSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExampleSource.Location = new System.Drawing.Point(120, 116);
            this.txtExampleSource.Name = "txtExampleSource";
            this.txtExampleSource.Size = new System.Drawing.Size(392, 20);
            this.txtExampleSource.TabIndex = 11;
            this.txtExampleSource.EditValueChanged += new System.EventHandler(this.txtExampleSource_EditValueChanged);
            // 
            // lblExample
            // 
            this.lblExample.Location = new System.Drawing.Point(12, 119);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(44, 13);
            this.lblExample.TabIndex = 9;
            this.lblExample.Text = "Example:";
            // 
            // lblOutputFormat
            // 
            this.lblOutputFormat.Location = new System.Drawing.Point(120, 93);
            this.lblOutputFormat.Name = "lblOutputFormat";
            this.lblOutputFormat.Size = new System.Drawing.Size(73, 13);
            this.lblOutputFormat.TabIndex = 7;
            this.lblOutputFormat.Text = "Output format:";
            // 
            // tipExample
            // 
            this.tipExample.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipExample.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipExample.Location = new System.Drawing.Point(90, 114);
            this.tipExample.Name = "tipExample";
            this.tipExample.Properties.AllowFocused = false;
            this.tipExample.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipExample.Properties.Appearance.Options.UseBackColor = true;
            this.tipExample.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipExample.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Enter a date in the source format to test the output format.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipExample.SuperTip = superToolTip2;
            this.tipExample.TabIndex = 10;
            this.tipExample.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtExampleOutput
            // 
            this.txtExampleOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExampleOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtExampleOutput.Location = new System.Drawing.Point(123, 139);
            this.txtExampleOutput.Name = "txtExampleOutput";
            this.txtExampleOutput.Size = new System.Drawing.Size(389, 18);
            this.txtExampleOutput.TabIndex = 12;
            // 
            // chkClearInvalid
            // 
            this.chkClearInvalid.Location = new System.Drawing.Point(119, 166);
            this.chkClearInvalid.Name = "chkClearInvalid";
            this.chkClearInvalid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearInvalid.Properties.Caption = "Clear invalid dates";
            this.chkClearInvalid.Size = new System.Drawing.Size(119, 19);
            this.chkClearInvalid.TabIndex = 14;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(90, 164);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "If the this option is selected, invalid dates become blank cells.\r\nIf it is not selected, original values are preserved and can be corrected during validation.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipOverwrite.SuperTip = superToolTip3;
            this.tipOverwrite.TabIndex = 13;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // CsvDateTimeSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 229);
            this.Controls.Add(this.chkClearInvalid);
            this.Controls.Add(this.tipOverwrite);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.txtInputFormat);
            this.Controls.Add(this.lblInputFormat);
            this.Controls.Add(this.txtOutputFormat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.txtExampleSource);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.lblOutputFormat);
            this.Controls.Add(this.tipExample);
            this.Controls.Add(this.txtExampleOutput);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CsvDateTimeSetupDialog";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Format Date and Time - Setup";
            this.Load += new System.EventHandler(this.CsvDateTimeSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExampleSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipExample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClearInvalid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private EvlaNia.Controls.Formula txtInputFormat;
        private DevExpress.XtraEditors.LabelControl lblInputFormat;
        private EvlaNia.Controls.Formula txtOutputFormat;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.TextEdit txtExampleSource;
        private DevExpress.XtraEditors.LabelControl lblExample;
        private DevExpress.XtraEditors.LabelControl lblOutputFormat;
        private DevExpress.XtraEditors.PictureEdit tipExample;
        private DevExpress.XtraEditors.LabelControl txtExampleOutput;
        private DevExpress.XtraEditors.CheckEdit chkClearInvalid;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
    }
}
