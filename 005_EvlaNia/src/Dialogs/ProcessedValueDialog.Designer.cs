namespace EvlaNia.Dialogs
{
    partial class ProcessedValueDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessedValueDialog));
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblFind = new DevExpress.XtraEditors.LabelControl();
            this.txtFind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtOccurence = new DevExpress.XtraEditors.LabelControl();
            this.lblCase = new DevExpress.XtraEditors.LabelControl();
            this.radCase = new DevExpress.XtraEditors.RadioGroup();
            this.chkInfo = new DevExpress.XtraEditors.CheckEdit();
            this.lblBorder = new DevExpress.XtraEditors.MemoEdit();
            this.txtValue = new System.Windows.Forms.RichTextBox();
            this.lblLineCount = new DevExpress.XtraEditors.LabelControl();
            this.txtLineCount = new DevExpress.XtraEditors.TextEdit();
            this.chkTableView = new DevExpress.XtraEditors.CheckEdit();
            this.lstTable = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTableView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtText)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // lblFind
            // 
            resources.ApplyResources(this.lblFind, "lblFind");
            this.lblFind.Name = "lblFind";
            // 
            // txtFind
            // 
            resources.ApplyResources(this.txtFind, "txtFind");
            this.txtFind.Name = "txtFind";
            this.txtFind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFind.Properties.Buttons"))), resources.GetString("txtFind.Properties.Buttons1"), ((int)(resources.GetObject("txtFind.Properties.Buttons2"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons3"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons4"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("txtFind.Properties.Buttons6"), resources.GetObject("txtFind.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtFind.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtFind.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFind.Properties.Buttons10"))), resources.GetString("txtFind.Properties.Buttons11"), ((int)(resources.GetObject("txtFind.Properties.Buttons12"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons13"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons14"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons15"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("txtFind.Properties.Buttons16"), resources.GetObject("txtFind.Properties.Buttons17"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtFind.Properties.Buttons18"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtFind.Properties.Buttons19")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFind.Properties.Buttons20"))), resources.GetString("txtFind.Properties.Buttons21"), ((int)(resources.GetObject("txtFind.Properties.Buttons22"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons23"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons24"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons25"))), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("txtFind.Properties.Buttons26"), resources.GetObject("txtFind.Properties.Buttons27"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtFind.Properties.Buttons28"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtFind.Properties.Buttons29")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFind.Properties.Buttons30"))), resources.GetString("txtFind.Properties.Buttons31"), ((int)(resources.GetObject("txtFind.Properties.Buttons32"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons33"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons34"))), ((bool)(resources.GetObject("txtFind.Properties.Buttons35"))), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("txtFind.Properties.Buttons36"), resources.GetObject("txtFind.Properties.Buttons37"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtFind.Properties.Buttons38"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtFind.Properties.Buttons39"))))});
            this.txtFind.ShowToolTips = false;
            this.txtFind.EditValueChanged += new System.EventHandler(this.txtFind_EditValueChanged);
            // 
            // txtOccurence
            // 
            resources.ApplyResources(this.txtOccurence, "txtOccurence");
            this.txtOccurence.Name = "txtOccurence";
            // 
            // lblCase
            // 
            resources.ApplyResources(this.lblCase, "lblCase");
            this.lblCase.Name = "lblCase";
            // 
            // radCase
            // 
            resources.ApplyResources(this.radCase, "radCase");
            this.radCase.Name = "radCase";
            this.radCase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radCase.Properties.Appearance.Options.UseBackColor = true;
            this.radCase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radCase.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radCase.Properties.Items"), resources.GetString("radCase.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radCase.Properties.Items2"), resources.GetString("radCase.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radCase.Properties.Items4"), resources.GetString("radCase.Properties.Items5"))});
            this.radCase.SelectedIndexChanged += new System.EventHandler(this.radCase_SelectedIndexChanged);
            // 
            // chkInfo
            // 
            resources.ApplyResources(this.chkInfo, "chkInfo");
            this.chkInfo.Name = "chkInfo";
            this.chkInfo.Properties.Caption = resources.GetString("chkInfo.Properties.Caption");
            this.chkInfo.CheckedChanged += new System.EventHandler(this.chkInfo_CheckedChanged);
            // 
            // lblBorder
            // 
            resources.ApplyResources(this.lblBorder, "lblBorder");
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.lblBorder.TabStop = false;
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.DetectUrls = false;
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.TabStop = false;
            // 
            // lblLineCount
            // 
            resources.ApplyResources(this.lblLineCount, "lblLineCount");
            this.lblLineCount.Name = "lblLineCount";
            // 
            // txtLineCount
            // 
            resources.ApplyResources(this.txtLineCount, "txtLineCount");
            this.txtLineCount.Name = "txtLineCount";
            this.txtLineCount.Properties.ReadOnly = true;
            this.txtLineCount.TabStop = false;
            // 
            // chkTableView
            // 
            resources.ApplyResources(this.chkTableView, "chkTableView");
            this.chkTableView.Name = "chkTableView";
            this.chkTableView.Properties.Caption = resources.GetString("chkTableView.Properties.Caption");
            this.chkTableView.CheckedChanged += new System.EventHandler(this.chkTableView_CheckedChanged);
            // 
            // lstTable
            // 
            resources.ApplyResources(this.lstTable, "lstTable");
            this.lstTable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstTable.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber});
            this.lstTable.Name = "lstTable";
            this.lstTable.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstTable.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstTable.OptionsMenu.EnableColumnMenu = false;
            this.lstTable.OptionsNavigation.UseTabKey = false;
            this.lstTable.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstTable.OptionsView.AutoWidth = false;
            this.lstTable.OptionsView.BestFitMode = DevExpress.XtraTreeList.TreeListBestFitMode.Full;
            this.lstTable.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.Display;
            this.lstTable.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.lstTable.OptionsView.ShowColumns = false;
            this.lstTable.OptionsView.ShowIndicator = false;
            this.lstTable.OptionsView.ShowRoot = false;
            this.lstTable.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtText});
            this.lstTable.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstTable_GetNodeDisplayValue);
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
            // txtText
            // 
            resources.ApplyResources(this.txtText, "txtText");
            this.txtText.Name = "txtText";
            // 
            // ProcessedValueDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lstTable);
            this.Controls.Add(this.chkTableView);
            this.Controls.Add(this.txtLineCount);
            this.Controls.Add(this.lblLineCount);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.chkInfo);
            this.Controls.Add(this.radCase);
            this.Controls.Add(this.lblCase);
            this.Controls.Add(this.txtOccurence);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblBorder);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "ProcessedValueDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ProcessedValueDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTableView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblFind;
        private DevExpress.XtraEditors.ComboBoxEdit txtFind;
        private DevExpress.XtraEditors.LabelControl txtOccurence;
        private DevExpress.XtraEditors.LabelControl lblCase;
        private DevExpress.XtraEditors.RadioGroup radCase;
        private DevExpress.XtraEditors.CheckEdit chkInfo;
        private DevExpress.XtraEditors.MemoEdit lblBorder;
        private System.Windows.Forms.RichTextBox txtValue;
        private DevExpress.XtraEditors.LabelControl lblLineCount;
        private DevExpress.XtraEditors.TextEdit txtLineCount;
        private DevExpress.XtraEditors.CheckEdit chkTableView;
        private DevExpress.XtraTreeList.TreeList lstTable;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtText;
    }
}
