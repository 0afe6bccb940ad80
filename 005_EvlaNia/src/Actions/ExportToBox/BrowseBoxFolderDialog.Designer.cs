namespace EvlaNia.Actions.ExportToBox
{
	partial class BrowseBoxFolderDialog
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
			this.colFolder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lstFolders = new DevExpress.XtraTreeList.TreeList();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.lstFolders)).BeginInit();
			this.SuspendLayout();
			// 
			// colFolder
			// 
			this.colFolder.Caption = "Répertoire";
			this.colFolder.FieldName = "Répertoire";
			this.colFolder.Name = "colFolder";
			this.colFolder.OptionsColumn.AllowEdit = false;
			this.colFolder.OptionsColumn.AllowFocus = false;
			this.colFolder.OptionsColumn.AllowMove = false;
			this.colFolder.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colFolder.OptionsColumn.ReadOnly = true;
			this.colFolder.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.colFolder.Visible = true;
			this.colFolder.VisibleIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(148, 385);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lstFolders
			// 
			this.lstFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstFolders.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFolder});
			this.lstFolders.Location = new System.Drawing.Point(12, 12);
			this.lstFolders.Name = "lstFolders";
			this.lstFolders.OptionsView.ShowIndicator = false;
			this.lstFolders.Size = new System.Drawing.Size(292, 361);
			this.lstFolders.TabIndex = 0;
			this.lstFolders.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.lstFolders_BeforeExpand);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(229, 385);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Annuler";
			// 
			// timerLoad
			// 
			this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
			// 
			// BrowseBoxFolderDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(316, 420);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstFolders);
			this.Controls.Add(this.btnCancel);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BrowseBoxFolderDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sélection du répertoire de destination";
			this.Load += new System.EventHandler(this.BrowseFolderDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.lstFolders)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraTreeList.Columns.TreeListColumn colFolder;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraTreeList.TreeList lstFolders;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.Windows.Forms.Timer timerLoad;
	}
}
