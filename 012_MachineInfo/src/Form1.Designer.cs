namespace MachineInfo
{
    partial class Form1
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
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.treeList1 = new DevExpress.XtraTreeList.TreeList();
			this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(11, 11);
			this.simpleButton1.Margin = new System.Windows.Forms.Padding(2);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(139, 22);
			this.simpleButton1.TabIndex = 1;
			this.simpleButton1.Text = "Get Info";
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// treeList1
			// 
			this.treeList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeList1.FixedLineWidth = 1;
			this.treeList1.HorzScrollStep = 2;
			this.treeList1.Location = new System.Drawing.Point(11, 44);
			this.treeList1.Margin = new System.Windows.Forms.Padding(2);
			this.treeList1.MinWidth = 16;
			this.treeList1.Name = "treeList1";
			this.treeList1.OptionsView.ShowIndicator = false;
			this.treeList1.OptionsView.ShowRoot = false;
			this.treeList1.Size = new System.Drawing.Size(511, 443);
			this.treeList1.TabIndex = 2;
			this.treeList1.TreeLevelWidth = 12;
			this.treeList1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList1_ShowingEditor);
			// 
			// simpleButtonSelectAll
			// 
			this.simpleButtonSelectAll.Location = new System.Drawing.Point(162, 11);
			this.simpleButtonSelectAll.Margin = new System.Windows.Forms.Padding(2);
			this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
			this.simpleButtonSelectAll.Size = new System.Drawing.Size(169, 22);
			this.simpleButtonSelectAll.TabIndex = 3;
			this.simpleButtonSelectAll.Text = "Copy Selected to Clipboard";
			this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(533, 498);
			this.Controls.Add(this.simpleButtonSelectAll);
			this.Controls.Add(this.treeList1);
			this.Controls.Add(this.simpleButton1);
			this.IconOptions.ShowIcon = false;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Machine Information";
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
    }
}
