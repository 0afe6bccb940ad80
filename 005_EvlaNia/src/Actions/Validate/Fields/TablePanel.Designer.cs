namespace EvlaNia.Actions.Validate.Fields {
    partial class TablePanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            EvlaNia.Document.FieldValue fieldValue1 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue2 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue3 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue4 = new EvlaNia.Document.FieldValue();
            EvlaNia.Document.FieldValue fieldValue5 = new EvlaNia.Document.FieldValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TablePanel));
            this.fields = new DevExpress.XtraEditors.XtraScrollableControl();
            this.field1 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field5 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field4 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field3 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.field2 = new EvlaNia.Actions.Validate.Fields.Text.FieldText();
            this.tabPrevDoc = new DevExpress.XtraEditors.XtraUserControl();
            this.tabNextDoc = new DevExpress.XtraEditors.XtraUserControl();
            this.timerNext = new System.Windows.Forms.Timer(this.components);
            this.timerPrevious = new System.Windows.Forms.Timer(this.components);
            this.tabExitFocus = new DevExpress.XtraEditors.XtraUserControl();
            this.grpLine = new DevExpress.XtraEditors.LabelControl();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnDuplicate = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lstLines = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLines)).BeginInit();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.fields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fields.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.fields.Appearance.Options.UseBackColor = true;
            this.fields.Controls.Add(this.field1);
            this.fields.Controls.Add(this.field5);
            this.fields.Controls.Add(this.field4);
            this.fields.Controls.Add(this.field3);
            this.fields.Controls.Add(this.field2);
            this.fields.Location = new System.Drawing.Point(0, 93);
            this.fields.Name = "fields";
            this.fields.Size = new System.Drawing.Size(250, 47);
            this.fields.TabIndex = 8;
            this.fields.TabStop = false;
            // 
            // field1
            // 
            this.field1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field1.Enabled = false;
            this.field1.Location = new System.Drawing.Point(30, 0);
            this.field1.Name = "field1";
            this.field1.Size = new System.Drawing.Size(48, 46);
            this.field1.TabIndex = 1;
            this.field1.Value = fieldValue1;
            this.field1.Visible = false;
            // 
            // field5
            // 
            this.field5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field5.Enabled = false;
            this.field5.Location = new System.Drawing.Point(213, 0);
            this.field5.Name = "field5";
            this.field5.Size = new System.Drawing.Size(25, 46);
            this.field5.TabIndex = 5;
            this.field5.Value = fieldValue2;
            this.field5.Visible = false;
            // 
            // field4
            // 
            this.field4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field4.Enabled = false;
            this.field4.Location = new System.Drawing.Point(171, 0);
            this.field4.Name = "field4";
            this.field4.Size = new System.Drawing.Size(36, 46);
            this.field4.TabIndex = 4;
            this.field4.Value = fieldValue3;
            this.field4.Visible = false;
            // 
            // field3
            // 
            this.field3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field3.Enabled = false;
            this.field3.Location = new System.Drawing.Point(130, 0);
            this.field3.Name = "field3";
            this.field3.Size = new System.Drawing.Size(35, 46);
            this.field3.TabIndex = 3;
            this.field3.Value = fieldValue4;
            this.field3.Visible = false;
            // 
            // field2
            // 
            this.field2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.field2.Enabled = false;
            this.field2.Location = new System.Drawing.Point(84, 0);
            this.field2.Name = "field2";
            this.field2.Size = new System.Drawing.Size(40, 46);
            this.field2.TabIndex = 2;
            this.field2.Value = fieldValue5;
            this.field2.Visible = false;
            // 
            // tabPrevDoc
            // 
            this.tabPrevDoc.Location = new System.Drawing.Point(0, 85);
            this.tabPrevDoc.Name = "tabPrevDoc";
            this.tabPrevDoc.Size = new System.Drawing.Size(35, 12);
            this.tabPrevDoc.TabIndex = 7;
            this.tabPrevDoc.Enter += new System.EventHandler(this.tabPrevDoc_Enter);
            // 
            // tabNextDoc
            // 
            this.tabNextDoc.Location = new System.Drawing.Point(170, 85);
            this.tabNextDoc.Name = "tabNextDoc";
            this.tabNextDoc.Size = new System.Drawing.Size(35, 12);
            this.tabNextDoc.TabIndex = 9;
            this.tabNextDoc.Enter += new System.EventHandler(this.tabNextDoc_Enter);
            // 
            // timerNext
            // 
            this.timerNext.Tick += new System.EventHandler(this.timerNext_Tick);
            // 
            // timerPrevious
            // 
            this.timerPrevious.Tick += new System.EventHandler(this.timerPrevious_Tick);
            // 
            // tabExitFocus
            // 
            this.tabExitFocus.Location = new System.Drawing.Point(210, 85);
            this.tabExitFocus.Name = "tabExitFocus";
            this.tabExitFocus.Size = new System.Drawing.Size(35, 12);
            this.tabExitFocus.TabIndex = 10;
            this.tabExitFocus.TabStop = false;
            // 
            // grpLine
            // 
            this.grpLine.Appearance.Options.UseTextOptions = true;
            this.grpLine.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpLine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpLine.Location = new System.Drawing.Point(3, 79);
            this.grpLine.Name = "grpLine";
            this.grpLine.Size = new System.Drawing.Size(234, 13);
            this.grpLine.TabIndex = 0;
            this.grpLine.Text = "Line";
            // 
            // verticalLine2
            // 
            this.verticalLine2.Location = new System.Drawing.Point(238, 6);
            this.verticalLine2.Name = "verticalLine2";
            this.verticalLine2.Size = new System.Drawing.Size(7, 85);
            this.verticalLine2.TabIndex = 6;
            this.verticalLine2.TabStop = false;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AllowFocus = false;
            this.btnMoveDown.Appearance.Options.UseTextOptions = true;
            this.btnMoveDown.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.ImageOptions.Image")));
            this.btnMoveDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnMoveDown.Location = new System.Drawing.Point(193, 3);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(44, 73);
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.TabStop = false;
            this.btnMoveDown.Text = "Move Down";
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AllowFocus = false;
            this.btnMoveUp.Appearance.Options.UseTextOptions = true;
            this.btnMoveUp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.ImageOptions.Image")));
            this.btnMoveUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnMoveUp.Location = new System.Drawing.Point(148, 3);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(44, 73);
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.TabStop = false;
            this.btnMoveUp.Text = "Move Up";
            // 
            // btnDelete
            // 
            this.btnDelete.AllowFocus = false;
            this.btnDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(103, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(44, 73);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.AllowFocus = false;
            this.btnDuplicate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDuplicate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.ImageOptions.Image")));
            this.btnDuplicate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDuplicate.Location = new System.Drawing.Point(48, 3);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(54, 73);
            this.btnDuplicate.TabIndex = 2;
            this.btnDuplicate.TabStop = false;
            this.btnDuplicate.Text = "Duplicate";
            // 
            // btnAdd
            // 
            this.btnAdd.AllowFocus = false;
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(44, 73);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "Add";
            // 
            // lstLines
            // 
            this.lstLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLines.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colText});
            this.lstLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstLines.Location = new System.Drawing.Point(0, 139);
            this.lstLines.Name = "lstLines";
            this.lstLines.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstLines.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstLines.OptionsMenu.EnableColumnMenu = false;
            this.lstLines.OptionsNavigation.UseTabKey = false;
            this.lstLines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstLines.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstLines.OptionsView.ShowColumns = false;
            this.lstLines.OptionsView.ShowIndicator = false;
            this.lstLines.OptionsView.ShowRoot = false;
            this.lstLines.Size = new System.Drawing.Size(250, 111);
            this.lstLines.TabIndex = 11;
            this.lstLines.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstText_GetNodeDisplayValue);
            this.lstLines.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.lstLines_ColumnWidthChanged);
            this.lstLines.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstText_FocusedNodeChanged);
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
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // colText
            // 
            this.colText.Caption = "Text";
            this.colText.FieldName = "Text";
            this.colText.Name = "colText";
            this.colText.OptionsColumn.AllowMove = false;
            this.colText.OptionsColumn.AllowSort = false;
            this.colText.OptionsFilter.AllowFilter = false;
            this.colText.Visible = true;
            this.colText.VisibleIndex = 1;
            this.colText.Width = 194;
            // 
            // TablePanel
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstLines);
            this.Controls.Add(this.grpLine);
            this.Controls.Add(this.verticalLine2);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDuplicate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.fields);
            this.Controls.Add(this.tabExitFocus);
            this.Controls.Add(this.tabPrevDoc);
            this.Controls.Add(this.tabNextDoc);
            this.Name = "TablePanel";
            this.Size = new System.Drawing.Size(250, 250);
            this.SizeChanged += new System.EventHandler(this.TablePanel_SizeChanged);
            this.fields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstLines)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraScrollableControl fields;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field5;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field4;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field3;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field2;
        private EvlaNia.Actions.Validate.Fields.Text.FieldText field1;
        private DevExpress.XtraEditors.XtraUserControl tabPrevDoc;
        private DevExpress.XtraEditors.XtraUserControl tabNextDoc;
        private System.Windows.Forms.Timer timerNext;
        private System.Windows.Forms.Timer timerPrevious;
        private DevExpress.XtraEditors.XtraUserControl tabExitFocus;
        private DevExpress.XtraEditors.LabelControl grpLine;
        private EvlaNia.Controls.VerticalLine verticalLine2;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnDuplicate;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraTreeList.TreeList lstLines;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colText;
    }
}
