namespace EvlaNia.Dialogs
{
	partial class ServerDataFolderDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.txtLocation = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lstDrives = new DevExpress.XtraTreeList.TreeList();
			this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDrive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colCapacity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colFree = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			this.btnSize = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.lstDrives)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(12, 226);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// txtLocation
			// 
			this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtLocation.Appearance.Options.UseTextOptions = true;
			this.txtLocation.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.txtLocation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.txtLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.txtLocation.Location = new System.Drawing.Point(12, 12);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(342, 42);
			this.txtLocation.TabIndex = 0;
			this.txtLocation.Text = "The MetaServer data files are stored on {0}. You can change the location where these files are stored to another fixed drive of the same computer.\r\n";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(279, 226);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(190, 226);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "Move...";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lstDrives
			// 
			this.lstDrives.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDrives.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.colNumber,
				this.colDrive,
				this.colCapacity,
				this.colFree});
			this.lstDrives.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstDrives.Location = new System.Drawing.Point(12, 61);
			this.lstDrives.Name = "lstDrives";
			this.lstDrives.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.lstDrives.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
			this.lstDrives.OptionsMenu.EnableColumnMenu = false;
			this.lstDrives.OptionsNavigation.UseTabKey = false;
			this.lstDrives.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstDrives.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
			this.lstDrives.OptionsView.ShowIndicator = false;
			this.lstDrives.OptionsView.ShowRoot = false;
			this.lstDrives.Size = new System.Drawing.Size(342, 153);
			this.lstDrives.TabIndex = 1;
			this.lstDrives.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstDrives_GetNodeDisplayValue);
			this.lstDrives.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstDrives_FocusedNodeChanged);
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
			// colDrive
			// 
			this.colDrive.Caption = "Drive";
			this.colDrive.FieldName = "Drive";
			this.colDrive.Name = "colDrive";
			this.colDrive.OptionsColumn.AllowEdit = false;
			this.colDrive.OptionsColumn.AllowMove = false;
			this.colDrive.OptionsColumn.AllowSort = false;
			this.colDrive.OptionsFilter.AllowFilter = false;
			this.colDrive.Visible = true;
			this.colDrive.VisibleIndex = 1;
			// 
			// colCapacity
			// 
			this.colCapacity.AppearanceCell.Options.UseTextOptions = true;
			this.colCapacity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colCapacity.Caption = "Capacity";
			this.colCapacity.FieldName = "Capacity";
			this.colCapacity.Name = "colCapacity";
			this.colCapacity.OptionsColumn.AllowEdit = false;
			this.colCapacity.OptionsColumn.AllowMove = false;
			this.colCapacity.OptionsColumn.AllowSort = false;
			this.colCapacity.OptionsFilter.AllowFilter = false;
			this.colCapacity.Visible = true;
			this.colCapacity.VisibleIndex = 2;
			// 
			// colFree
			// 
			this.colFree.AppearanceCell.Options.UseTextOptions = true;
			this.colFree.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colFree.Caption = "Free space";
			this.colFree.FieldName = "Free space";
			this.colFree.Name = "colFree";
			this.colFree.OptionsColumn.AllowEdit = false;
			this.colFree.OptionsColumn.AllowMove = false;
			this.colFree.OptionsColumn.AllowSort = false;
			this.colFree.OptionsFilter.AllowFilter = false;
			this.colFree.Visible = true;
			this.colFree.VisibleIndex = 3;
			// 
			// timerLoad
			// 
			this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
			// 
			// btnSize
			// 
			this.btnSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSize.Location = new System.Drawing.Point(101, 226);
			this.btnSize.Name = "btnSize";
			this.btnSize.Size = new System.Drawing.Size(75, 23);
			this.btnSize.TabIndex = 3;
			this.btnSize.Text = "Space Used";
			this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
			// 
			// ServerDataFolderDialog
			// 
			this.AcceptButton = this.btnCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(366, 261);
			this.Controls.Add(this.btnSize);
			this.Controls.Add(this.lstDrives);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerDataFolderDialog";
			this.ShowInTaskbar = false;
			this.Text = "Server Data Drive";
			this.Load += new System.EventHandler(this.ServerDataFolderDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.lstDrives)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.LabelControl txtLocation;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraTreeList.TreeList lstDrives;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDrive;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colCapacity;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFree;
		private System.Windows.Forms.Timer timerLoad;
		private DevExpress.XtraEditors.SimpleButton btnSize;
	}
}
