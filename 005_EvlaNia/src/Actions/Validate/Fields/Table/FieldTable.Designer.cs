namespace EvlaNia.Actions.Validate.Fields.Table
{
    partial class FieldTable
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtLineNumber = new DevExpress.XtraEditors.LabelControl();
            this.fieldText1 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.fieldText2 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.colEditButtons = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.lstLines = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.colEditButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLines)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLineNumber
            // 
            this.txtLineNumber.Appearance.Options.UseTextOptions = true;
            this.txtLineNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtLineNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtLineNumber.Location = new System.Drawing.Point(1, 25);
            this.txtLineNumber.Name = "txtLineNumber";
            this.txtLineNumber.Size = new System.Drawing.Size(30, 20);
            this.txtLineNumber.TabIndex = 10001;
            // 
            // fieldText1
            // 
            this.fieldText1.Location = new System.Drawing.Point(30, 0);
            this.fieldText1.Name = "fieldText1";
            this.fieldText1.Size = new System.Drawing.Size(57, 46);
            this.fieldText1.TabIndex = 0;
            // 
            // fieldText2
            // 
            this.fieldText2.Location = new System.Drawing.Point(93, 0);
            this.fieldText2.Name = "fieldText2";
            this.fieldText2.Size = new System.Drawing.Size(57, 46);
            this.fieldText2.TabIndex = 1;
            // 
            // colEditButtons
            // 
            this.colEditButtons.AutoHeight = false;
            this.colEditButtons.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", 12, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 12, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", 12, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", 12, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 12, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.colEditButtons.Name = "colEditButtons";
            this.colEditButtons.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.colEditButtons.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colEditButtons_ButtonClick);
            // 
            // lstLines
            // 
            this.lstLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLines.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber});
            this.lstLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstLines.Location = new System.Drawing.Point(0, 45);
            this.lstLines.Name = "lstLines";
            this.lstLines.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstLines.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstLines.OptionsMenu.EnableColumnMenu = false;
            this.lstLines.OptionsNavigation.UseTabKey = false;
            this.lstLines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstLines.OptionsView.AutoWidth = false;
            this.lstLines.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstLines.OptionsView.ShowColumns = false;
            this.lstLines.OptionsView.ShowIndicator = false;
            this.lstLines.OptionsView.ShowRoot = false;
            this.lstLines.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colEditButtons});
            this.lstLines.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.lstLines.Size = new System.Drawing.Size(150, 105);
            this.lstLines.TabIndex = 1100;
            this.lstLines.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstText_GetNodeDisplayValue);
            this.lstLines.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.lstLines_ColumnWidthChanged);
            this.lstLines.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstLines_FocusedNodeChanged);
            this.lstLines.Enter += new System.EventHandler(this.lstLines_Enter);
            // 
            // colNumber
            // 
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSize = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // FieldTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fieldText2);
            this.Controls.Add(this.fieldText1);
            this.Controls.Add(this.txtLineNumber);
            this.Controls.Add(this.lstLines);
            this.Name = "FieldTable";
            this.SizeChanged += new System.EventHandler(this.FieldTable_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.colEditButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLines)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraEditors.LabelControl txtLineNumber;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText fieldText1;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText fieldText2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox colEditButtons;
        private DevExpress.XtraTreeList.TreeList lstLines;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
    }
}
