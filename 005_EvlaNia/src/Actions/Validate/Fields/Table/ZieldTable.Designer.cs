using System;
using System.Windows.Forms;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields.Table
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S101:Types should be named in PascalCase", Justification = "<Pending>")]
    partial class ZieldTable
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
            // Releases the components container, which owns the two timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FieldValue fieldValue1 = new FieldValue();
            FieldValue fieldValue2 = new FieldValue();
            FieldValue fieldValue3 = new FieldValue();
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
            this.zields = new DevExpress.XtraEditors.XtraScrollableControl();
            this.field3 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field2 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field1 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.tabPrevDoc = new DevExpress.XtraEditors.XtraUserControl();
            this.tabNextDoc = new DevExpress.XtraEditors.XtraUserControl();
            this.timerNext = new System.Windows.Forms.Timer(this.components);
            this.timerPrevious = new System.Windows.Forms.Timer(this.components);
            this.tabExitFocus = new DevExpress.XtraEditors.XtraUserControl();
            this.lstLines = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEditButtons = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.txtCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEditButtons)).BeginInit();
            this.SuspendLayout();
            // 
            // zields
            // 
            this.zields.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.zields.Appearance.Options.UseBackColor = true;
            this.zields.Location = new System.Drawing.Point(96, 55);
            this.zields.Name = "zields";
            this.zields.Size = new System.Drawing.Size(150, 74);
            this.zields.TabIndex = 100;
            this.zields.TabStop = false;
            // 
            // field3
            // 
            this.field3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field3.Enabled = false;
            this.field3.Location = new System.Drawing.Point(114, 0);
            this.field3.Name = "field3";
            this.field3.Size = new System.Drawing.Size(36, 46);
            this.field3.TabIndex = 2;
            this.field3.Value = fieldValue1;
            this.field3.Visible = false;
            // 
            // field2
            // 
            this.field2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field2.Enabled = false;
            this.field2.Location = new System.Drawing.Point(72, 0);
            this.field2.Name = "field2";
            this.field2.Size = new System.Drawing.Size(37, 46);
            this.field2.TabIndex = 1;
            this.field2.Value = fieldValue2;
            this.field2.Visible = false;
            // 
            // field1
            // 
            this.field1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field1.Enabled = false;
            this.field1.Location = new System.Drawing.Point(30, 0);
            this.field1.Name = "field1";
            this.field1.Size = new System.Drawing.Size(37, 46);
            this.field1.TabIndex = 0;
            this.field1.Value = fieldValue3;
            this.field1.Visible = false;
            // 
            // tabPrevDoc
            // 
            this.tabPrevDoc.Location = new System.Drawing.Point(0, 0);
            this.tabPrevDoc.Name = "tabPrevDoc";
            this.tabPrevDoc.Size = new System.Drawing.Size(35, 12);
            this.tabPrevDoc.TabIndex = 9999;
            this.tabPrevDoc.Enter += new System.EventHandler(this.tabPrevDoc_Enter);
            // 
            // tabNextDoc
            // 
            this.tabNextDoc.Location = new System.Drawing.Point(0, 40);
            this.tabNextDoc.Name = "tabNextDoc";
            this.tabNextDoc.Size = new System.Drawing.Size(35, 12);
            this.tabNextDoc.TabIndex = 1000;
            this.tabNextDoc.Enter += new System.EventHandler(this.tabNextDoc_Enter);
            // 
            // tabExitFocus
            // 
            this.tabExitFocus.Location = new System.Drawing.Point(0, 80);
            this.tabExitFocus.Name = "tabExitFocus";
            this.tabExitFocus.Size = new System.Drawing.Size(35, 12);
            this.tabExitFocus.TabIndex = 1001;
            this.tabExitFocus.TabStop = false;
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
            this.lstLines.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstLines.Size = new System.Drawing.Size(150, 105);
            this.lstLines.TabIndex = 1100;
            this.lstLines.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstText_GetNodeDisplayValue);
            this.lstLines.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.lstLines_ColumnWidthChanged);
            this.lstLines.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstLines_FocusedNodeChanged);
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
            // colEditButtons
            // 
            this.colEditButtons.AutoHeight = false;
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.EditAdd_10;
            editorButtonImageOptions3.Image = global::EvlaNia.Properties.Resources.EditDuplicate_10;
            editorButtonImageOptions4.Image = global::EvlaNia.Properties.Resources.EditDelete_10;
            this.colEditButtons.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", ((int)(12u)), true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", ((int)(12u)), true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", ((int)(12u)), true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", ((int)(12u)), true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", ((int)(12u)), true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.colEditButtons.Name = "colEditButtons";
            this.colEditButtons.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.colEditButtons.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colEditButtons_ButtonClick);
            // 
            // txtCount
            // 
            this.txtCount.Appearance.Options.UseTextOptions = true;
            this.txtCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtCount.Location = new System.Drawing.Point(1, 25);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(30, 20);
            this.txtCount.TabIndex = 10000;
            // 
            // FieldTable
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.field3);
            this.Controls.Add(this.field2);
            this.Controls.Add(this.field1);
            this.Controls.Add(this.lstLines);
            this.Controls.Add(this.tabPrevDoc);
            this.Controls.Add(this.tabExitFocus);
            this.Controls.Add(this.zields);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.tabNextDoc);
            this.Name = "FieldTable";
            this.SizeChanged += new System.EventHandler(this.FieldTable_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.lstLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEditButtons)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl zields;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field3;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field2;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field1;
        private DevExpress.XtraEditors.XtraUserControl tabPrevDoc;
        private DevExpress.XtraEditors.XtraUserControl tabNextDoc;
        private System.Windows.Forms.Timer timerNext;
        private System.Windows.Forms.Timer timerPrevious;
        private DevExpress.XtraEditors.XtraUserControl tabExitFocus;
        private DevExpress.XtraTreeList.TreeList lstLines;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox colEditButtons;
        private DevExpress.XtraEditors.LabelControl txtCount;
    }
}
