namespace EvlaNia.Dialogs
{
    partial class FileSourceLabelsDialog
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
            this.grpSources = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lblLabel19 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel19 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel18 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel18 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel17 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel17 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel13 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel16 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel15 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel15 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel14 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel14 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel12 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel12 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel16 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel13 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel11 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel11 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel10 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel10 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel9 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel9 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel8 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel8 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel7 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel7 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel6 = new DevExpress.XtraEditors.LabelControl();
            this.lblLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel6 = new DevExpress.XtraEditors.TextEdit();
            this.txtLabel5 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.lblLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel4 = new DevExpress.XtraEditors.TextEdit();
            this.txtLabel3 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel2 = new DevExpress.XtraEditors.TextEdit();
            this.txtLabel1 = new DevExpress.XtraEditors.TextEdit();
            this.txtLabel0 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel0 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.lblLabel21 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel21 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel20 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel20 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel23 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel23 = new DevExpress.XtraEditors.TextEdit();
            this.lblLabel22 = new DevExpress.XtraEditors.LabelControl();
            this.txtLabel22 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSources)).BeginInit();
            this.grpSources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel22.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSources
            // 
            this.grpSources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSources.Controls.Add(this.lblLabel23);
            this.grpSources.Controls.Add(this.txtLabel23);
            this.grpSources.Controls.Add(this.lblLabel22);
            this.grpSources.Controls.Add(this.txtLabel22);
            this.grpSources.Controls.Add(this.lblLabel21);
            this.grpSources.Controls.Add(this.txtLabel21);
            this.grpSources.Controls.Add(this.lblLabel20);
            this.grpSources.Controls.Add(this.txtLabel20);
            this.grpSources.Controls.Add(this.lblLabel19);
            this.grpSources.Controls.Add(this.txtLabel19);
            this.grpSources.Controls.Add(this.lblLabel18);
            this.grpSources.Controls.Add(this.txtLabel18);
            this.grpSources.Controls.Add(this.lblLabel17);
            this.grpSources.Controls.Add(this.txtLabel17);
            this.grpSources.Controls.Add(this.lblLabel13);
            this.grpSources.Controls.Add(this.txtLabel16);
            this.grpSources.Controls.Add(this.lblLabel15);
            this.grpSources.Controls.Add(this.txtLabel15);
            this.grpSources.Controls.Add(this.lblLabel14);
            this.grpSources.Controls.Add(this.txtLabel14);
            this.grpSources.Controls.Add(this.lblLabel12);
            this.grpSources.Controls.Add(this.txtLabel12);
            this.grpSources.Controls.Add(this.lblLabel16);
            this.grpSources.Controls.Add(this.txtLabel13);
            this.grpSources.Controls.Add(this.lblLabel11);
            this.grpSources.Controls.Add(this.txtLabel11);
            this.grpSources.Controls.Add(this.lblLabel10);
            this.grpSources.Controls.Add(this.txtLabel10);
            this.grpSources.Controls.Add(this.lblLabel9);
            this.grpSources.Controls.Add(this.txtLabel9);
            this.grpSources.Controls.Add(this.lblLabel8);
            this.grpSources.Controls.Add(this.txtLabel8);
            this.grpSources.Controls.Add(this.lblLabel7);
            this.grpSources.Controls.Add(this.txtLabel7);
            this.grpSources.Controls.Add(this.lblLabel6);
            this.grpSources.Controls.Add(this.lblLabel5);
            this.grpSources.Controls.Add(this.txtLabel6);
            this.grpSources.Controls.Add(this.txtLabel5);
            this.grpSources.Controls.Add(this.lblLabel4);
            this.grpSources.Controls.Add(this.lblLabel3);
            this.grpSources.Controls.Add(this.txtLabel4);
            this.grpSources.Controls.Add(this.txtLabel3);
            this.grpSources.Controls.Add(this.lblLabel2);
            this.grpSources.Controls.Add(this.lblLabel1);
            this.grpSources.Controls.Add(this.txtLabel2);
            this.grpSources.Controls.Add(this.txtLabel1);
            this.grpSources.Controls.Add(this.txtLabel0);
            this.grpSources.Controls.Add(this.lblLabel0);
            this.grpSources.Location = new System.Drawing.Point(12, 2);
            this.grpSources.Name = "grpSources";
            this.grpSources.Size = new System.Drawing.Size(350, 545);
            this.grpSources.TabIndex = 0;
            this.grpSources.Text = "Sources";
            // 
            // lblLabel19
            // 
            this.lblLabel19.Location = new System.Drawing.Point(9, 518);
            this.lblLabel19.Name = "lblLabel19";
            this.lblLabel19.Size = new System.Drawing.Size(126, 13);
            this.lblLabel19.TabIndex = 48;
            this.lblLabel19.Text = "All Processed PDFs of Set:";
            // 
            // txtLabel19
            // 
            this.txtLabel19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel19.Location = new System.Drawing.Point(154, 515);
            this.txtLabel19.Name = "txtLabel19";
            this.txtLabel19.Size = new System.Drawing.Size(187, 20);
            this.txtLabel19.TabIndex = 49;
            // 
            // lblLabel18
            // 
            this.lblLabel18.Location = new System.Drawing.Point(9, 492);
            this.lblLabel18.Name = "lblLabel18";
            this.lblLabel18.Size = new System.Drawing.Size(74, 13);
            this.lblLabel18.TabIndex = 46;
            this.lblLabel18.Text = "Processed JPG:";
            // 
            // txtLabel18
            // 
            this.txtLabel18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel18.Location = new System.Drawing.Point(154, 489);
            this.txtLabel18.Name = "txtLabel18";
            this.txtLabel18.Size = new System.Drawing.Size(187, 20);
            this.txtLabel18.TabIndex = 47;
            // 
            // lblLabel17
            // 
            this.lblLabel17.Location = new System.Drawing.Point(9, 466);
            this.lblLabel17.Name = "lblLabel17";
            this.lblLabel17.Size = new System.Drawing.Size(72, 13);
            this.lblLabel17.TabIndex = 44;
            this.lblLabel17.Text = "Processed TIF:";
            // 
            // txtLabel17
            // 
            this.txtLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel17.Location = new System.Drawing.Point(154, 463);
            this.txtLabel17.Name = "txtLabel17";
            this.txtLabel17.Size = new System.Drawing.Size(187, 20);
            this.txtLabel17.TabIndex = 45;
            // 
            // lblLabel13
            // 
            this.lblLabel13.Location = new System.Drawing.Point(9, 440);
            this.lblLabel13.Name = "lblLabel13";
            this.lblLabel13.Size = new System.Drawing.Size(75, 13);
            this.lblLabel13.TabIndex = 42;
            this.lblLabel13.Text = "Processed PDF:";
            // 
            // txtLabel16
            // 
            this.txtLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel16.Location = new System.Drawing.Point(154, 281);
            this.txtLabel16.Name = "txtLabel16";
            this.txtLabel16.Size = new System.Drawing.Size(187, 20);
            this.txtLabel16.TabIndex = 31;
            // 
            // lblLabel15
            // 
            this.lblLabel15.Location = new System.Drawing.Point(9, 362);
            this.lblLabel15.Name = "lblLabel15";
            this.lblLabel15.Size = new System.Drawing.Size(71, 13);
            this.lblLabel15.TabIndex = 36;
            this.lblLabel15.Text = "Imported PNG:";
            // 
            // txtLabel15
            // 
            this.txtLabel15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel15.Location = new System.Drawing.Point(154, 359);
            this.txtLabel15.Name = "txtLabel15";
            this.txtLabel15.Size = new System.Drawing.Size(187, 20);
            this.txtLabel15.TabIndex = 37;
            // 
            // lblLabel14
            // 
            this.lblLabel14.Location = new System.Drawing.Point(9, 336);
            this.lblLabel14.Name = "lblLabel14";
            this.lblLabel14.Size = new System.Drawing.Size(69, 13);
            this.lblLabel14.TabIndex = 34;
            this.lblLabel14.Text = "Imported JPG:";
            // 
            // txtLabel14
            // 
            this.txtLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel14.Location = new System.Drawing.Point(154, 333);
            this.txtLabel14.Name = "txtLabel14";
            this.txtLabel14.Size = new System.Drawing.Size(187, 20);
            this.txtLabel14.TabIndex = 35;
            // 
            // lblLabel12
            // 
            this.lblLabel12.Location = new System.Drawing.Point(9, 310);
            this.lblLabel12.Name = "lblLabel12";
            this.lblLabel12.Size = new System.Drawing.Size(67, 13);
            this.lblLabel12.TabIndex = 32;
            this.lblLabel12.Text = "Imported TIF:";
            // 
            // txtLabel12
            // 
            this.txtLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel12.Location = new System.Drawing.Point(154, 307);
            this.txtLabel12.Name = "txtLabel12";
            this.txtLabel12.Size = new System.Drawing.Size(187, 20);
            this.txtLabel12.TabIndex = 33;
            // 
            // lblLabel16
            // 
            this.lblLabel16.Location = new System.Drawing.Point(9, 284);
            this.lblLabel16.Name = "lblLabel16";
            this.lblLabel16.Size = new System.Drawing.Size(70, 13);
            this.lblLabel16.TabIndex = 30;
            this.lblLabel16.Text = "Imported PDF:";
            // 
            // txtLabel13
            // 
            this.txtLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel13.Location = new System.Drawing.Point(154, 437);
            this.txtLabel13.Name = "txtLabel13";
            this.txtLabel13.Size = new System.Drawing.Size(187, 20);
            this.txtLabel13.TabIndex = 43;
            // 
            // lblLabel11
            // 
            this.lblLabel11.Location = new System.Drawing.Point(9, 102);
            this.lblLabel11.Name = "lblLabel11";
            this.lblLabel11.Size = new System.Drawing.Size(82, 13);
            this.lblLabel11.TabIndex = 16;
            this.lblLabel11.Text = "PNG attachment:";
            // 
            // txtLabel11
            // 
            this.txtLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel11.Location = new System.Drawing.Point(154, 99);
            this.txtLabel11.Name = "txtLabel11";
            this.txtLabel11.Size = new System.Drawing.Size(187, 20);
            this.txtLabel11.TabIndex = 17;
            // 
            // lblLabel10
            // 
            this.lblLabel10.Location = new System.Drawing.Point(9, 76);
            this.lblLabel10.Name = "lblLabel10";
            this.lblLabel10.Size = new System.Drawing.Size(80, 13);
            this.lblLabel10.TabIndex = 14;
            this.lblLabel10.Text = "JPG attachment:";
            // 
            // txtLabel10
            // 
            this.txtLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel10.Location = new System.Drawing.Point(154, 73);
            this.txtLabel10.Name = "txtLabel10";
            this.txtLabel10.Size = new System.Drawing.Size(187, 20);
            this.txtLabel10.TabIndex = 15;
            // 
            // lblLabel9
            // 
            this.lblLabel9.Location = new System.Drawing.Point(9, 50);
            this.lblLabel9.Name = "lblLabel9";
            this.lblLabel9.Size = new System.Drawing.Size(78, 13);
            this.lblLabel9.TabIndex = 12;
            this.lblLabel9.Text = "TIF attachment:";
            // 
            // txtLabel9
            // 
            this.txtLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel9.Location = new System.Drawing.Point(154, 47);
            this.txtLabel9.Name = "txtLabel9";
            this.txtLabel9.Size = new System.Drawing.Size(187, 20);
            this.txtLabel9.TabIndex = 13;
            // 
            // lblLabel8
            // 
            this.lblLabel8.Location = new System.Drawing.Point(9, 258);
            this.lblLabel8.Name = "lblLabel8";
            this.lblLabel8.Size = new System.Drawing.Size(48, 13);
            this.lblLabel8.TabIndex = 28;
            this.lblLabel8.Text = "Email MSG";
            // 
            // txtLabel8
            // 
            this.txtLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel8.Location = new System.Drawing.Point(154, 255);
            this.txtLabel8.Name = "txtLabel8";
            this.txtLabel8.Size = new System.Drawing.Size(187, 20);
            this.txtLabel8.TabIndex = 29;
            // 
            // lblLabel7
            // 
            this.lblLabel7.Location = new System.Drawing.Point(9, 232);
            this.lblLabel7.Name = "lblLabel7";
            this.lblLabel7.Size = new System.Drawing.Size(46, 13);
            this.lblLabel7.TabIndex = 26;
            this.lblLabel7.Text = "Email EML";
            // 
            // txtLabel7
            // 
            this.txtLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel7.Location = new System.Drawing.Point(154, 229);
            this.txtLabel7.Name = "txtLabel7";
            this.txtLabel7.Size = new System.Drawing.Size(187, 20);
            this.txtLabel7.TabIndex = 27;
            // 
            // lblLabel6
            // 
            this.lblLabel6.Location = new System.Drawing.Point(9, 206);
            this.lblLabel6.Name = "lblLabel6";
            this.lblLabel6.Size = new System.Drawing.Size(50, 13);
            this.lblLabel6.TabIndex = 24;
            this.lblLabel6.Text = "Email PDF:";
            // 
            // lblLabel5
            // 
            this.lblLabel5.Location = new System.Drawing.Point(9, 180);
            this.lblLabel5.Name = "lblLabel5";
            this.lblLabel5.Size = new System.Drawing.Size(89, 13);
            this.lblLabel5.TabIndex = 22;
            this.lblLabel5.Text = "Original Body PDF:";
            // 
            // txtLabel6
            // 
            this.txtLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel6.Location = new System.Drawing.Point(154, 203);
            this.txtLabel6.Name = "txtLabel6";
            this.txtLabel6.Size = new System.Drawing.Size(187, 20);
            this.txtLabel6.TabIndex = 25;
            // 
            // txtLabel5
            // 
            this.txtLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel5.Location = new System.Drawing.Point(154, 177);
            this.txtLabel5.Name = "txtLabel5";
            this.txtLabel5.Size = new System.Drawing.Size(187, 20);
            this.txtLabel5.TabIndex = 23;
            // 
            // lblLabel4
            // 
            this.lblLabel4.Location = new System.Drawing.Point(9, 24);
            this.lblLabel4.Name = "lblLabel4";
            this.lblLabel4.Size = new System.Drawing.Size(81, 13);
            this.lblLabel4.TabIndex = 10;
            this.lblLabel4.Text = "PDF attachment:";
            // 
            // lblLabel3
            // 
            this.lblLabel3.Enabled = false;
            this.lblLabel3.Location = new System.Drawing.Point(19, 116);
            this.lblLabel3.Name = "lblLabel3";
            this.lblLabel3.Size = new System.Drawing.Size(81, 13);
            this.lblLabel3.TabIndex = 8;
            this.lblLabel3.Text = "XML attachment:";
            this.lblLabel3.Visible = false;
            // 
            // txtLabel4
            // 
            this.txtLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel4.Location = new System.Drawing.Point(154, 21);
            this.txtLabel4.Name = "txtLabel4";
            this.txtLabel4.Size = new System.Drawing.Size(187, 20);
            this.txtLabel4.TabIndex = 11;
            // 
            // txtLabel3
            // 
            this.txtLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel3.Enabled = false;
            this.txtLabel3.Location = new System.Drawing.Point(164, 113);
            this.txtLabel3.Name = "txtLabel3";
            this.txtLabel3.Size = new System.Drawing.Size(187, 20);
            this.txtLabel3.TabIndex = 9;
            this.txtLabel3.Visible = false;
            // 
            // lblLabel2
            // 
            this.lblLabel2.Enabled = false;
            this.lblLabel2.Location = new System.Drawing.Point(19, 90);
            this.lblLabel2.Name = "lblLabel2";
            this.lblLabel2.Size = new System.Drawing.Size(64, 13);
            this.lblLabel2.TabIndex = 6;
            this.lblLabel2.Text = "Link to HTML:";
            this.lblLabel2.Visible = false;
            // 
            // lblLabel1
            // 
            this.lblLabel1.Enabled = false;
            this.lblLabel1.Location = new System.Drawing.Point(19, 64);
            this.lblLabel1.Name = "lblLabel1";
            this.lblLabel1.Size = new System.Drawing.Size(57, 13);
            this.lblLabel1.TabIndex = 4;
            this.lblLabel1.Text = "Link to PDF:";
            this.lblLabel1.Visible = false;
            // 
            // txtLabel2
            // 
            this.txtLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel2.Enabled = false;
            this.txtLabel2.Location = new System.Drawing.Point(164, 87);
            this.txtLabel2.Name = "txtLabel2";
            this.txtLabel2.Size = new System.Drawing.Size(187, 20);
            this.txtLabel2.TabIndex = 7;
            this.txtLabel2.Visible = false;
            // 
            // txtLabel1
            // 
            this.txtLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel1.Enabled = false;
            this.txtLabel1.Location = new System.Drawing.Point(164, 61);
            this.txtLabel1.Name = "txtLabel1";
            this.txtLabel1.Size = new System.Drawing.Size(187, 20);
            this.txtLabel1.TabIndex = 5;
            this.txtLabel1.Visible = false;
            // 
            // txtLabel0
            // 
            this.txtLabel0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel0.Enabled = false;
            this.txtLabel0.Location = new System.Drawing.Point(164, 35);
            this.txtLabel0.Name = "txtLabel0";
            this.txtLabel0.Size = new System.Drawing.Size(187, 20);
            this.txtLabel0.TabIndex = 3;
            this.txtLabel0.Visible = false;
            // 
            // lblLabel0
            // 
            this.lblLabel0.Enabled = false;
            this.lblLabel0.Location = new System.Drawing.Point(19, 38);
            this.lblLabel0.Name = "lblLabel0";
            this.lblLabel0.Size = new System.Drawing.Size(57, 13);
            this.lblLabel0.TabIndex = 2;
            this.lblLabel0.Text = "Link to XML:";
            this.lblLabel0.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(278, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(189, 559);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.barManagerPopupMenu.MaxItemId = 3;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(374, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 594);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(374, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 594);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(374, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 594);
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
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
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
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 559);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 1;
            this.btnSettings.Text = "Settings";
            // 
            // lblLabel21
            // 
            this.lblLabel21.Location = new System.Drawing.Point(9, 154);
            this.lblLabel21.Name = "lblLabel21";
            this.lblLabel21.Size = new System.Drawing.Size(88, 13);
            this.lblLabel21.TabIndex = 20;
            this.lblLabel21.Text = "Word attachment:";
            // 
            // txtLabel21
            // 
            this.txtLabel21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel21.Location = new System.Drawing.Point(154, 151);
            this.txtLabel21.Name = "txtLabel21";
            this.txtLabel21.Size = new System.Drawing.Size(187, 20);
            this.txtLabel21.TabIndex = 21;
            // 
            // lblLabel20
            // 
            this.lblLabel20.Location = new System.Drawing.Point(9, 128);
            this.lblLabel20.Name = "lblLabel20";
            this.lblLabel20.Size = new System.Drawing.Size(87, 13);
            this.lblLabel20.TabIndex = 18;
            this.lblLabel20.Text = "Excel attachment:";
            // 
            // txtLabel20
            // 
            this.txtLabel20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel20.Location = new System.Drawing.Point(154, 125);
            this.txtLabel20.Name = "txtLabel20";
            this.txtLabel20.Size = new System.Drawing.Size(187, 20);
            this.txtLabel20.TabIndex = 19;
            // 
            // lblLabel23
            // 
            this.lblLabel23.Location = new System.Drawing.Point(9, 414);
            this.lblLabel23.Name = "lblLabel23";
            this.lblLabel23.Size = new System.Drawing.Size(77, 13);
            this.lblLabel23.TabIndex = 40;
            this.lblLabel23.Text = "Imported Word:";
            // 
            // txtLabel23
            // 
            this.txtLabel23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel23.Location = new System.Drawing.Point(154, 411);
            this.txtLabel23.Name = "txtLabel23";
            this.txtLabel23.Size = new System.Drawing.Size(187, 20);
            this.txtLabel23.TabIndex = 41;
            // 
            // lblLabel22
            // 
            this.lblLabel22.Location = new System.Drawing.Point(9, 388);
            this.lblLabel22.Name = "lblLabel22";
            this.lblLabel22.Size = new System.Drawing.Size(76, 13);
            this.lblLabel22.TabIndex = 38;
            this.lblLabel22.Text = "Imported Excel:";
            // 
            // txtLabel22
            // 
            this.txtLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel22.Location = new System.Drawing.Point(154, 385);
            this.txtLabel22.Name = "txtLabel22";
            this.txtLabel22.Size = new System.Drawing.Size(187, 20);
            this.txtLabel22.TabIndex = 39;
            // 
            // FileSourceLabelsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 594);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.grpSources);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileSourceLabelsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Source Labels - Setup";
            this.Load += new System.EventHandler(this.FileSourceLabelsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpSources)).EndInit();
            this.grpSources.ResumeLayout(false);
            this.grpSources.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel22.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSources;
        private DevExpress.XtraEditors.LabelControl lblLabel7;
        private DevExpress.XtraEditors.TextEdit txtLabel7;
        private DevExpress.XtraEditors.LabelControl lblLabel6;
        private DevExpress.XtraEditors.LabelControl lblLabel5;
        private DevExpress.XtraEditors.TextEdit txtLabel6;
        private DevExpress.XtraEditors.TextEdit txtLabel5;
        private DevExpress.XtraEditors.LabelControl lblLabel4;
        private DevExpress.XtraEditors.LabelControl lblLabel3;
        private DevExpress.XtraEditors.TextEdit txtLabel4;
        private DevExpress.XtraEditors.TextEdit txtLabel3;
        private DevExpress.XtraEditors.LabelControl lblLabel2;
        private DevExpress.XtraEditors.LabelControl lblLabel1;
        private DevExpress.XtraEditors.TextEdit txtLabel2;
        private DevExpress.XtraEditors.TextEdit txtLabel1;
        private DevExpress.XtraEditors.TextEdit txtLabel0;
        private DevExpress.XtraEditors.LabelControl lblLabel0;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblLabel8;
        private DevExpress.XtraEditors.TextEdit txtLabel8;
        private DevExpress.XtraEditors.LabelControl lblLabel11;
        private DevExpress.XtraEditors.TextEdit txtLabel11;
        private DevExpress.XtraEditors.LabelControl lblLabel10;
        private DevExpress.XtraEditors.TextEdit txtLabel10;
        private DevExpress.XtraEditors.LabelControl lblLabel9;
        private DevExpress.XtraEditors.TextEdit txtLabel9;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.LabelControl lblLabel15;
        private DevExpress.XtraEditors.TextEdit txtLabel15;
        private DevExpress.XtraEditors.LabelControl lblLabel14;
        private DevExpress.XtraEditors.TextEdit txtLabel14;
        private DevExpress.XtraEditors.LabelControl lblLabel12;
        private DevExpress.XtraEditors.TextEdit txtLabel12;
        private DevExpress.XtraEditors.LabelControl lblLabel16;
        private DevExpress.XtraEditors.TextEdit txtLabel13;
        private DevExpress.XtraEditors.LabelControl lblLabel13;
        private DevExpress.XtraEditors.TextEdit txtLabel16;
        private DevExpress.XtraEditors.LabelControl lblLabel17;
        private DevExpress.XtraEditors.TextEdit txtLabel17;
        private DevExpress.XtraEditors.LabelControl lblLabel18;
        private DevExpress.XtraEditors.TextEdit txtLabel18;
        private DevExpress.XtraEditors.LabelControl lblLabel19;
        private DevExpress.XtraEditors.TextEdit txtLabel19;
        private DevExpress.XtraEditors.LabelControl lblLabel23;
        private DevExpress.XtraEditors.TextEdit txtLabel23;
        private DevExpress.XtraEditors.LabelControl lblLabel22;
        private DevExpress.XtraEditors.TextEdit txtLabel22;
        private DevExpress.XtraEditors.LabelControl lblLabel21;
        private DevExpress.XtraEditors.TextEdit txtLabel21;
        private DevExpress.XtraEditors.LabelControl lblLabel20;
        private DevExpress.XtraEditors.TextEdit txtLabel20;
    }
}
