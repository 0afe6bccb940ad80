namespace EvlaNia.Dialogs
{
	partial class DatabaseSelectDialog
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            lblDatabase = new DevExpress.XtraEditors.LabelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            lstDatabase = new DevExpress.XtraTreeList.TreeList();
            colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)lstDatabase).BeginInit();
            SuspendLayout();
            // 
            // lblDatabase
            // 
            lblDatabase.Location = new System.Drawing.Point(12, 15);
            lblDatabase.Name = "lblDatabase";
            lblDatabase.Size = new System.Drawing.Size(50, 13);
            lblDatabase.TabIndex = 0;
            lblDatabase.Text = "Database:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(297, 326);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(208, 326);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // lstDatabase
            // 
            lstDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lstDatabase.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colNumber });
            lstDatabase.Cursor = System.Windows.Forms.Cursors.Default;
            lstDatabase.Location = new System.Drawing.Point(90, 12);
            lstDatabase.Name = "lstDatabase";
            lstDatabase.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            lstDatabase.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.False;
            lstDatabase.OptionsMenu.EnableColumnMenu = false;
            lstDatabase.OptionsNavigation.UseTabKey = false;
            lstDatabase.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstDatabase.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            lstDatabase.OptionsView.ShowColumns = false;
            lstDatabase.OptionsView.ShowHorzLines = false;
            lstDatabase.OptionsView.ShowIndicator = false;
            lstDatabase.OptionsView.ShowRoot = false;
            lstDatabase.Size = new System.Drawing.Size(282, 302);
            lstDatabase.TabIndex = 1;
            lstDatabase.MouseDoubleClick += lstDatabase_MouseDoubleClick;
            // 
            // colNumber
            // 
            colNumber.Name = "colNumber";
            colNumber.OptionsColumn.AllowEdit = false;
            colNumber.OptionsColumn.AllowMove = false;
            colNumber.OptionsColumn.AllowSort = false;
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.OptionsFilter.AllowFilter = false;
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            colNumber.Width = 30;
            // 
            // DatabaseSelectDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 361);
            Controls.Add(lstDatabase);
            Controls.Add(lblDatabase);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DatabaseSelectDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Select Database";
            Load += DatabaseSelectDialog_Load;
            ((System.ComponentModel.ISupportInitialize)lstDatabase).EndInit();
            ResumeLayout(false);
            PerformLayout();

		}

		#endregion
		private DevExpress.XtraEditors.LabelControl lblDatabase;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraTreeList.TreeList lstDatabase;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
	}
}
