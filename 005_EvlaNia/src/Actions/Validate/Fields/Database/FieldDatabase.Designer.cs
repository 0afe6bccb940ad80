namespace EvlaNia.Actions.Validate.Fields.Database
{
    partial class FieldDatabase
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.timerEnter = new System.Windows.Forms.Timer(this.components);
            this.txtValue = new DevExpress.XtraEditors.PopupContainerEdit();
            this.txtValuePopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.txtCount = new DevExpress.XtraEditors.LabelControl();
            this.txtValuePopup = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSearch = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtValueCompact = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabelCompact = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuePopupContainer)).BeginInit();
            this.txtValuePopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuePopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(0, 8);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(29, 13);
            this.txtLabel.TabIndex = 0;
            this.txtLabel.Text = "Label:";
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(0, 26);
            this.txtValue.Name = "txtValue";
            editorButtonImageOptions1.Image = global::EvlaNia.Properties.Resources.EditDuplicate_14;
            this.txtValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtValue.Properties.PopupControl = this.txtValuePopupContainer;
            this.txtValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtValue.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_Properties_ButtonClick);
            this.txtValue.Size = new System.Drawing.Size(150, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.Popup += new System.EventHandler(this.txtValue_Popup);
            this.txtValue.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.txtValue_Closed);
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            this.txtValue.Paint += new System.Windows.Forms.PaintEventHandler(this.txtValue_Paint);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseMove);
            // 
            // txtValuePopupContainer
            // 
            this.txtValuePopupContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValuePopupContainer.Controls.Add(this.txtCount);
            this.txtValuePopupContainer.Controls.Add(this.txtValuePopup);
            this.txtValuePopupContainer.Location = new System.Drawing.Point(30, 5);
            this.txtValuePopupContainer.Name = "txtValuePopupContainer";
            this.txtValuePopupContainer.Size = new System.Drawing.Size(148, 210);
            this.txtValuePopupContainer.TabIndex = 2;
            // 
            // txtCount
            // 
            this.txtCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtCount.Location = new System.Drawing.Point(4, 197);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(140, 13);
            this.txtCount.TabIndex = 1;
            // 
            // txtValuePopup
            // 
            this.txtValuePopup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValuePopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtValuePopup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colSearch,
            this.colDescription1,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4});
            this.txtValuePopup.Location = new System.Drawing.Point(-1, -2);
            this.txtValuePopup.Name = "txtValuePopup";
            this.txtValuePopup.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.txtValuePopup.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.txtValuePopup.OptionsMenu.EnableColumnMenu = false;
            this.txtValuePopup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.txtValuePopup.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.txtValuePopup.OptionsView.ShowHorzLines = false;
            this.txtValuePopup.OptionsView.ShowIndicator = false;
            this.txtValuePopup.OptionsView.ShowRoot = false;
            this.txtValuePopup.Size = new System.Drawing.Size(150, 193);
            this.txtValuePopup.TabIndex = 0;
            this.txtValuePopup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtValuePopup_MouseUp);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowFocus = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNumber.OptionsColumn.AllowSize = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.Width = 30;
            // 
            // colSearch
            // 
            this.colSearch.Name = "colSearch";
            this.colSearch.OptionsColumn.AllowEdit = false;
            this.colSearch.OptionsColumn.AllowFocus = false;
            this.colSearch.OptionsColumn.AllowMove = false;
            this.colSearch.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSearch.OptionsColumn.AllowSort = false;
            this.colSearch.OptionsColumn.ReadOnly = true;
            this.colSearch.OptionsFilter.AllowFilter = false;
            this.colSearch.Visible = true;
            this.colSearch.VisibleIndex = 0;
            this.colSearch.Width = 24;
            // 
            // colDescription1
            // 
            this.colDescription1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.OptionsColumn.AllowFocus = false;
            this.colDescription1.OptionsColumn.AllowMove = false;
            this.colDescription1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription1.OptionsColumn.AllowSort = false;
            this.colDescription1.OptionsColumn.ReadOnly = true;
            this.colDescription1.OptionsFilter.AllowFilter = false;
            this.colDescription1.Width = 20;
            // 
            // colDescription2
            // 
            this.colDescription2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.OptionsColumn.AllowFocus = false;
            this.colDescription2.OptionsColumn.AllowMove = false;
            this.colDescription2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription2.OptionsColumn.AllowSort = false;
            this.colDescription2.OptionsColumn.ReadOnly = true;
            this.colDescription2.OptionsFilter.AllowFilter = false;
            this.colDescription2.Width = 20;
            // 
            // colDescription3
            // 
            this.colDescription3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            this.colDescription3.OptionsColumn.AllowFocus = false;
            this.colDescription3.OptionsColumn.AllowMove = false;
            this.colDescription3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription3.OptionsColumn.AllowSort = false;
            this.colDescription3.OptionsColumn.ReadOnly = true;
            this.colDescription3.OptionsFilter.AllowFilter = false;
            this.colDescription3.Width = 20;
            // 
            // colDescription4
            // 
            this.colDescription4.AppearanceCell.Options.UseTextOptions = true;
            this.colDescription4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.OptionsColumn.AllowFocus = false;
            this.colDescription4.OptionsColumn.AllowMove = false;
            this.colDescription4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription4.OptionsColumn.AllowSort = false;
            this.colDescription4.OptionsColumn.ReadOnly = true;
            this.colDescription4.OptionsFilter.AllowFilter = false;
            // 
            // txtValueCompact
            // 
            this.txtValueCompact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueCompact.Enabled = false;
            this.txtValueCompact.Location = new System.Drawing.Point(50, 13);
            this.txtValueCompact.Name = "txtValueCompact";
            this.txtValueCompact.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueCompact.Properties.Appearance.Options.UseFont = true;
            this.txtValueCompact.Properties.DropDownRows = 15;
            this.txtValueCompact.Size = new System.Drawing.Size(100, 20);
            this.txtValueCompact.TabIndex = 7;
            this.txtValueCompact.Visible = false;
            // 
            // txtLabelCompact
            // 
            this.txtLabelCompact.Enabled = false;
            this.txtLabelCompact.Location = new System.Drawing.Point(50, -1);
            this.txtLabelCompact.Name = "txtLabelCompact";
            this.txtLabelCompact.Size = new System.Drawing.Size(72, 13);
            this.txtLabelCompact.TabIndex = 6;
            this.txtLabelCompact.Text = "Label compact:";
            this.txtLabelCompact.Visible = false;
            // 
            // FieldDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValueCompact);
            this.Controls.Add(this.txtLabelCompact);
            this.Controls.Add(this.txtValuePopupContainer);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtLabel);
            this.Name = "FieldDatabase";
            this.Size = new System.Drawing.Size(150, 48);
            this.SizeChanged += new System.EventHandler(this.FieldDatabase_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuePopupContainer)).EndInit();
            this.txtValuePopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtValuePopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl txtLabel;
        private System.Windows.Forms.Timer timerEnter;
        private DevExpress.XtraEditors.PopupContainerEdit txtValue;
        private DevExpress.XtraEditors.PopupContainerControl txtValuePopupContainer;
        private DevExpress.XtraTreeList.TreeList txtValuePopup;
        private DevExpress.XtraEditors.LabelControl txtCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription3;
        private DevExpress.XtraEditors.ComboBoxEdit txtValueCompact;
        private DevExpress.XtraEditors.LabelControl txtLabelCompact;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription4;
    }
}
