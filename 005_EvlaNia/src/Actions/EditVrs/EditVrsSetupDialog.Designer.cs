using System.Windows.Forms;

namespace EvlaNia.Actions.EditVrs
{
    using System;

    public partial class EditVrsSetupDialog:DevExpress.XtraEditors.XtraForm
    {

        #region Windows Form Designer generated code

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditVrsSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            // 
            // btnRotateLeft
            // 
            this.btnRotateLeft.Location = new System.Drawing.Point(716, 3);
            this.btnRotateLeft.Name = "btnRotateLeft";
            this.btnRotateLeft.Size = new System.Drawing.Size(30, 24);
            toolTipItem11.Text = "Rotate all pages 90° left";
            superToolTip11.Items.Add(toolTipItem11);
            this.btnRotateLeft.SuperTip = superToolTip11;
            this.btnRotateLeft.TabIndex = 30;
            this.btnRotateLeft.TabStop = false;
            this.btnRotateLeft.Text = "Rotate 90° Left";
            this.btnRotateLeft.CheckedChanged += new System.EventHandler(this.btnVrsRotateLeft_CheckedChanged);
            // 
            // btnAutoRotate
            // 
            this.btnAutoRotate.AllowFocus = false;
            this.btnAutoRotate.Appearance.Options.UseTextOptions = true;
            this.btnAutoRotate.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAutoRotate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnAutoRotate.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsAutoRotate_32;
            this.btnAutoRotate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAutoRotate.Location = new System.Drawing.Point(671, 3);
            this.btnAutoRotate.Name = "btnAutoRotate";
            this.btnAutoRotate.Size = new System.Drawing.Size(44, 74);
            toolTipItem12.Text = "Rotate pages so the text is upright";
            superToolTip12.Items.Add(toolTipItem12);
            this.btnAutoRotate.SuperTip = superToolTip12;
            this.btnAutoRotate.TabIndex = 29;
            this.btnAutoRotate.TabStop = false;
            this.btnAutoRotate.Text = "Auto Rotate";
            this.btnAutoRotate.CheckedChanged += new System.EventHandler(this.btnVrsAutoRotate_CheckedChanged);
            // 
            // btnHoleFill
            // 
            this.btnHoleFill.AllowFocus = false;
            this.btnHoleFill.Appearance.Options.UseTextOptions = true;
            this.btnHoleFill.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnHoleFill.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnHoleFill.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsHoleFill_32;
            this.btnHoleFill.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnHoleFill.Location = new System.Drawing.Point(549, 3);
            this.btnHoleFill.Name = "btnHoleFill";
            this.btnHoleFill.Size = new System.Drawing.Size(49, 74);
            toolTipItem13.Text = "Use background color to fill holes";
            superToolTip13.Items.Add(toolTipItem13);
            this.btnHoleFill.SuperTip = superToolTip13;
            this.btnHoleFill.TabIndex = 25;
            this.btnHoleFill.TabStop = false;
            this.btnHoleFill.Text = "Hole Fill";
            this.btnHoleFill.CheckedChanged += new System.EventHandler(this.btnHoleFill_CheckedChanged);
            // 
            // btnEdgeCleanup
            // 
            this.btnEdgeCleanup.AllowFocus = false;
            this.btnEdgeCleanup.Appearance.Options.UseTextOptions = true;
            this.btnEdgeCleanup.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnEdgeCleanup.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnEdgeCleanup.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsEdgeCleanup_32;
            this.btnEdgeCleanup.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEdgeCleanup.Location = new System.Drawing.Point(497, 3);
            this.btnEdgeCleanup.Name = "btnEdgeCleanup";
            this.btnEdgeCleanup.Size = new System.Drawing.Size(51, 74);
            toolTipItem14.Text = "Remove thin contour lines around the page edges after a successful crop.";
            superToolTip14.Items.Add(toolTipItem14);
            this.btnEdgeCleanup.SuperTip = superToolTip14;
            this.btnEdgeCleanup.TabIndex = 23;
            this.btnEdgeCleanup.TabStop = false;
            this.btnEdgeCleanup.Text = "Edge Cleanup";
            this.btnEdgeCleanup.CheckedChanged += new System.EventHandler(this.btnEdgeCleanup_CheckedChanged);
            // 
            // btnCrop
            // 
            this.btnCrop.AllowFocus = false;
            this.btnCrop.Appearance.Options.UseTextOptions = true;
            this.btnCrop.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCrop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCrop.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsAutoCrop_32;
            this.btnCrop.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCrop.Location = new System.Drawing.Point(452, 3);
            this.btnCrop.Name = "btnCrop";
            this.btnCrop.Size = new System.Drawing.Size(44, 74);
            toolTipItem15.Text = "Crop to page edge. This requires dark borders around the page. Edge Cleanup requi" +
    "res a successful crop.";
            superToolTip15.Items.Add(toolTipItem15);
            this.btnCrop.SuperTip = superToolTip15;
            this.btnCrop.TabIndex = 22;
            this.btnCrop.TabStop = false;
            this.btnCrop.Text = "Crop";
            this.btnCrop.CheckedChanged += new System.EventHandler(this.btnCrop_CheckedChanged);
            // 
            // grpRotate
            // 
            this.grpRotate.Appearance.Options.UseTextOptions = true;
            this.grpRotate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpRotate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpRotate.Location = new System.Drawing.Point(671, 80);
            this.grpRotate.Name = "grpRotate";
            this.grpRotate.Size = new System.Drawing.Size(75, 13);
            this.grpRotate.TabIndex = 28;
            this.grpRotate.Text = "Rotation";
            // 
            // btnBlankDelete
            // 
            this.btnBlankDelete.AllowFocus = false;
            this.btnBlankDelete.Appearance.Options.UseTextOptions = true;
            this.btnBlankDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnBlankDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnBlankDelete.DropDownControl = this.popupMenuBlankDelete;
            this.btnBlankDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsDeleteBlank_32;
            this.btnBlankDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBlankDelete.Location = new System.Drawing.Point(600, 3);
            this.btnBlankDelete.MenuManager = this.barManagerPopupMenu;
            this.btnBlankDelete.Name = "btnBlankDelete";
            this.btnBlankDelete.Size = new System.Drawing.Size(62, 74);
            toolTipItem16.Text = "Delete blank pages";
            superToolTip16.Items.Add(toolTipItem16);
            this.btnBlankDelete.SuperTip = superToolTip16;
            this.btnBlankDelete.TabIndex = 26;
            this.btnBlankDelete.TabStop = false;
            this.btnBlankDelete.Tag = "0";
            this.btnBlankDelete.Text = "Blank Delete";
            this.btnBlankDelete.Click += new System.EventHandler(this.btnBlankDelete_Click);
            // 
            // popupMenuBlankDelete
            // 
            this.popupMenuBlankDelete.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBlankDeleteLevel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBlankDeleteIgnoreHoles)});
            this.popupMenuBlankDelete.Manager = this.barManagerPopupMenu;
            this.popupMenuBlankDelete.Name = "popupMenuBlankDelete";
            // 
            // grpCorrections
            // 
            this.grpCorrections.Appearance.Options.UseTextOptions = true;
            this.grpCorrections.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpCorrections.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpCorrections.Location = new System.Drawing.Point(386, 80);
            this.grpCorrections.Name = "grpCorrections";
            this.grpCorrections.Size = new System.Drawing.Size(277, 13);
            this.grpCorrections.TabIndex = 20;
            this.grpCorrections.Text = "Corrections";
            // 
            // btnDeskew
            // 
            this.btnDeskew.AllowFocus = false;
            this.btnDeskew.Appearance.Options.UseTextOptions = true;
            this.btnDeskew.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDeskew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDeskew.DropDownControl = this.popupMenuDeskew;
            this.btnDeskew.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsDeskew_32;
            this.btnDeskew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeskew.Location = new System.Drawing.Point(386, 3);
            this.btnDeskew.MenuManager = this.barManagerPopupMenu;
            this.btnDeskew.Name = "btnDeskew";
            this.btnDeskew.Size = new System.Drawing.Size(66, 74);
            toolTipItem17.Text = "Straighten skewed pages";
            superToolTip17.Items.Add(toolTipItem17);
            this.btnDeskew.SuperTip = superToolTip17;
            this.btnDeskew.TabIndex = 21;
            this.btnDeskew.TabStop = false;
            this.btnDeskew.Tag = "0";
            this.btnDeskew.Text = "Deskew";
            this.btnDeskew.Click += new System.EventHandler(this.btnDeskew_Click);
            // 
            // popupMenuDeskew
            // 
            this.popupMenuDeskew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeskewEdges),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeskewContent)});
            this.popupMenuDeskew.Manager = this.barManagerPopupMenu;
            this.popupMenuDeskew.Name = "popupMenuDeskew";
            // 
            // btnColorModeDetect
            // 
            this.btnColorModeDetect.AllowFocus = false;
            this.btnColorModeDetect.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnColorModeDetect.GroupIndex = 0;
            this.btnColorModeDetect.ImageOptions.Image = global::EvlaNia.Properties.Resources.ColorModeDetect_16;
            this.btnColorModeDetect.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnColorModeDetect.Location = new System.Drawing.Point(347, 53);
            this.btnColorModeDetect.Name = "btnColorModeDetect";
            this.btnColorModeDetect.Size = new System.Drawing.Size(30, 24);
            toolTipItem18.Text = "Output pages in black and white or color as detected.";
            superToolTip18.Items.Add(toolTipItem18);
            this.btnColorModeDetect.SuperTip = superToolTip18;
            this.btnColorModeDetect.TabIndex = 18;
            this.btnColorModeDetect.TabStop = false;
            this.btnColorModeDetect.Tag = "2";
            this.btnColorModeDetect.Text = "Detect";
            this.btnColorModeDetect.CheckedChanged += new System.EventHandler(this.btnColorModeDetect_CheckedChanged);
            // 
            // btnColorModeColor
            // 
            this.btnColorModeColor.AllowFocus = false;
            this.btnColorModeColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnColorModeColor.GroupIndex = 0;
            this.btnColorModeColor.ImageOptions.Image = global::EvlaNia.Properties.Resources.ColorModeColor_16;
            this.btnColorModeColor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnColorModeColor.Location = new System.Drawing.Point(347, 28);
            this.btnColorModeColor.Name = "btnColorModeColor";
            this.btnColorModeColor.Size = new System.Drawing.Size(30, 24);
            toolTipItem19.Text = "Output pages in color. Black and white input pages remain black and white.";
            superToolTip19.Items.Add(toolTipItem19);
            this.btnColorModeColor.SuperTip = superToolTip19;
            this.btnColorModeColor.TabIndex = 17;
            this.btnColorModeColor.TabStop = false;
            this.btnColorModeColor.Tag = "1";
            this.btnColorModeColor.Text = "Color";
            this.btnColorModeColor.CheckedChanged += new System.EventHandler(this.btnColorModeColor_CheckedChanged);
            // 
            // btnColorModeBW
            // 
            this.btnColorModeBW.AllowFocus = false;
            this.btnColorModeBW.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnColorModeBW.Checked = true;
            this.btnColorModeBW.GroupIndex = 0;
            this.btnColorModeBW.ImageOptions.Image = global::EvlaNia.Properties.Resources.ColorModeBW_16;
            this.btnColorModeBW.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnColorModeBW.Location = new System.Drawing.Point(347, 3);
            this.btnColorModeBW.Name = "btnColorModeBW";
            this.btnColorModeBW.Size = new System.Drawing.Size(30, 24);
            toolTipItem20.Text = "Output pages in black and white";
            superToolTip20.Items.Add(toolTipItem20);
            this.btnColorModeBW.SuperTip = superToolTip20;
            this.btnColorModeBW.TabIndex = 16;
            this.btnColorModeBW.Tag = "0";
            this.btnColorModeBW.Text = "B&&W";
            this.btnColorModeBW.CheckedChanged += new System.EventHandler(this.btnColorModeBW_CheckedChanged);
            // 
            // grpMode
            // 
            this.grpMode.Appearance.Options.UseTextOptions = true;
            this.grpMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpMode.Location = new System.Drawing.Point(347, 80);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(30, 13);
            this.grpMode.TabIndex = 15;
            this.grpMode.Text = "Mode";
            // 
            // grpViewer
            // 
            this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grpViewer.Controls.Add(this.imgPage);
            this.grpViewer.Location = new System.Drawing.Point(-1, 152);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.Size = new System.Drawing.Size(755, 419);
            this.grpViewer.TabIndex = 39;
            // 
            // imgPage
            // 
            this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPage.EditMode = EvlaNia.Controls.EditMode.View;
            this.imgPage.Location = new System.Drawing.Point(1, 11);
            this.imgPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgPage.Name = "imgPage";
            this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
            this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
            this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
            this.imgPage.ShowPreview = true;
            this.imgPage.Size = new System.Drawing.Size(752, 407);
            this.imgPage.TabIndex = 0;
            this.imgPage.TabStop = false;
            // 
            // lstMruContainer
            // 
            this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMruContainer.Controls.Add(this.lstMru);
            this.lstMruContainer.Location = new System.Drawing.Point(22, 69);
            this.lstMruContainer.Manager = this.barManagerPopupMenu;
            this.lstMruContainer.Name = "lstMruContainer";
            this.lstMruContainer.Size = new System.Drawing.Size(65, 14);
            this.lstMruContainer.TabIndex = 2;
            this.lstMruContainer.Visible = false;
            // 
            // lstMru
            // 
            this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMru.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMru.HotTrackItems = true;
            this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.lstMru.Items.AddRange(new object[] {
            "MRU"});
            this.lstMru.Location = new System.Drawing.Point(0, 0);
            this.lstMru.Name = "lstMru";
            this.lstMru.ShowFocusRect = false;
            this.lstMru.Size = new System.Drawing.Size(65, 14);
            this.lstMru.TabIndex = 0;
            this.lstMru.TabStop = false;
            this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMru_MouseClick);
            // 
            // btnDirectory
            // 
            this.btnDirectory.AllowFocus = false;
            this.btnDirectory.Appearance.Options.UseTextOptions = true;
            this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDirectory.DropDownControl = this.lstMruContainer;
            this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDirectory.Location = new System.Drawing.Point(3, 3);
            this.btnDirectory.MenuManager = this.barManagerPopupMenu;
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size(83, 74);
            this.btnDirectory.TabIndex = 1;
            this.btnDirectory.TabStop = false;
            this.btnDirectory.Text = "Test Folder";
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // lineColorMode
            // 
            this.lineColorMode.Location = new System.Drawing.Point(378, 6);
            this.lineColorMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineColorMode.Name = "lineColorMode";
            this.lineColorMode.Size = new System.Drawing.Size(7, 85);
            this.lineColorMode.TabIndex = 19;
            this.lineColorMode.TabStop = false;
            // 
            // btnDocumentFirst
            // 
            this.btnDocumentFirst.AllowFocus = false;
            this.btnDocumentFirst.Appearance.Options.UseTextOptions = true;
            this.btnDocumentFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirst.Enabled = false;
            this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_16;
            this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentFirst.Location = new System.Drawing.Point(158, 3);
            this.btnDocumentFirst.Name = "btnDocumentFirst";
            this.btnDocumentFirst.Size = new System.Drawing.Size(50, 24);
            this.btnDocumentFirst.TabIndex = 5;
            this.btnDocumentFirst.TabStop = false;
            this.btnDocumentFirst.Text = "First";
            this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
            // 
            // btnDocumentLast
            // 
            this.btnDocumentLast.AllowFocus = false;
            this.btnDocumentLast.Appearance.Options.UseTextOptions = true;
            this.btnDocumentLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentLast.Enabled = false;
            this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_16;
            this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentLast.Location = new System.Drawing.Point(158, 28);
            this.btnDocumentLast.Name = "btnDocumentLast";
            this.btnDocumentLast.Size = new System.Drawing.Size(50, 24);
            this.btnDocumentLast.TabIndex = 6;
            this.btnDocumentLast.TabStop = false;
            this.btnDocumentLast.Text = "Last";
            this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
            // 
            // btnDocumentGoTo
            // 
            this.btnDocumentGoTo.AllowFocus = false;
            this.btnDocumentGoTo.Appearance.Options.UseTextOptions = true;
            this.btnDocumentGoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentGoTo.Enabled = false;
            this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_16;
            this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentGoTo.Location = new System.Drawing.Point(87, 53);
            this.btnDocumentGoTo.Name = "btnDocumentGoTo";
            this.btnDocumentGoTo.Size = new System.Drawing.Size(70, 24);
            toolTipItem21.Text = "Select file";
            superToolTip21.Items.Add(toolTipItem21);
            this.btnDocumentGoTo.SuperTip = superToolTip21;
            this.btnDocumentGoTo.TabIndex = 4;
            this.btnDocumentGoTo.TabStop = false;
            this.btnDocumentGoTo.Text = "Go To";
            this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
            // 
            // lstFile
            // 
            this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFile.Location = new System.Drawing.Point(106, 98);
            this.lstFile.Name = "lstFile";
            toolTipItem22.Text = "Select file (Go To Document)";
            superToolTip22.Items.Add(toolTipItem22);
            this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, serializableAppearanceObject4, serializableAppearanceObject5, serializableAppearanceObject6, "", null, superToolTip22, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstFile.Properties.DropDownRows = 30;
            this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
            this.lstFile.Size = new System.Drawing.Size(648, 20);
            this.lstFile.TabIndex = 35;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(8, 101);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(20, 13);
            this.lblFile.TabIndex = 34;
            this.lblFile.Text = "File:";
            // 
            // lineRotate
            // 
            this.lineRotate.Location = new System.Drawing.Point(747, 6);
            this.lineRotate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineRotate.Name = "lineRotate";
            this.lineRotate.Size = new System.Drawing.Size(7, 85);
            this.lineRotate.TabIndex = 33;
            this.lineRotate.TabStop = false;
            // 
            // lineCorrections
            // 
            this.lineCorrections.Location = new System.Drawing.Point(663, 6);
            this.lineCorrections.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineCorrections.Name = "lineCorrections";
            this.lineCorrections.Size = new System.Drawing.Size(7, 85);
            this.lineCorrections.TabIndex = 27;
            this.lineCorrections.TabStop = false;
            // 
            // btnDocumentFirstLarge
            // 
            this.btnDocumentFirstLarge.AllowFocus = false;
            this.btnDocumentFirstLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentFirstLarge.Enabled = false;
            this.btnDocumentFirstLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
            this.btnDocumentFirstLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentFirstLarge.Location = new System.Drawing.Point(152, 3);
            this.btnDocumentFirstLarge.Name = "btnDocumentFirstLarge";
            this.btnDocumentFirstLarge.Size = new System.Drawing.Size(44, 74);
            this.btnDocumentFirstLarge.TabIndex = 9;
            this.btnDocumentFirstLarge.TabStop = false;
            this.btnDocumentFirstLarge.Text = "First";
            this.btnDocumentFirstLarge.Visible = false;
            // 
            // btnDocumentPreviousLarge
            // 
            this.btnDocumentPreviousLarge.AllowFocus = false;
            this.btnDocumentPreviousLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDocumentPreviousLarge.Enabled = false;
            this.btnDocumentPreviousLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnDocumentPreviousLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocumentPreviousLarge.Location = new System.Drawing.Point(197, 3);
            this.btnDocumentPreviousLarge.Name = "btnDocumentPreviousLarge";
            this.btnDocumentPreviousLarge.Size = new System.Drawing.Size(53, 74);
            this.btnDocumentPreviousLarge.TabIndex = 10;
            this.btnDocumentPreviousLarge.TabStop = false;
            this.btnDocumentPreviousLarge.Text = "Previous";
            this.btnDocumentPreviousLarge.Visible = false;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpSettings.Appearance.Options.UseBackColor = true;
            this.grpSettings.Controls.Add(this.xtraScrollableControl1);
            this.grpSettings.Location = new System.Drawing.Point(0, 118);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(328, 453);
            this.grpSettings.TabIndex = 4;
            this.grpSettings.Text = "Settings";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.groupControl3);
            this.xtraScrollableControl1.Controls.Add(this.grpDetect);
            this.xtraScrollableControl1.Controls.Add(this.grpColor);
            this.xtraScrollableControl1.Controls.Add(this.grpBw);
            this.xtraScrollableControl1.Controls.Add(this.txtPages);
            this.xtraScrollableControl1.Controls.Add(this.lblCondition);
            this.xtraScrollableControl1.Controls.Add(this.lblPages);
            this.xtraScrollableControl1.Controls.Add(this.tipCondition);
            this.xtraScrollableControl1.Controls.Add(this.pictureEdit8);
            this.xtraScrollableControl1.Controls.Add(this.tipPages);
            this.xtraScrollableControl1.Controls.Add(this.lstCondition);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(1, 16);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(326, 436);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl3.Appearance.Options.UseBackColor = true;
            this.groupControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl3.Controls.Add(this.txtPageIsBlank);
            this.groupControl3.Controls.Add(this.lblPageIsBlank);
            this.groupControl3.Controls.Add(this.lblColorDetected);
            this.groupControl3.Controls.Add(this.txtColorDetected);
            this.groupControl3.Controls.Add(this.lblOriginal);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.lblPageCoversPage);
            this.groupControl3.Controls.Add(this.pictureEdit12);
            this.groupControl3.Controls.Add(this.txtBW);
            this.groupControl3.Controls.Add(this.lblConverted);
            this.groupControl3.Controls.Add(this.txtPageCoversPage);
            this.groupControl3.Controls.Add(this.txtConverted);
            this.groupControl3.Controls.Add(this.lblBW);
            this.groupControl3.Location = new System.Drawing.Point(0, 538);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(326, 172);
            this.groupControl3.TabIndex = 12;
            // 
            // txtPageIsBlank
            // 
            this.txtPageIsBlank.Location = new System.Drawing.Point(167, 147);
            this.txtPageIsBlank.Name = "txtPageIsBlank";
            this.txtPageIsBlank.Properties.ReadOnly = true;
            this.txtPageIsBlank.Size = new System.Drawing.Size(46, 20);
            this.txtPageIsBlank.TabIndex = 12;
            // 
            // lblPageIsBlank
            // 
            this.lblPageIsBlank.Location = new System.Drawing.Point(9, 150);
            this.lblPageIsBlank.Name = "lblPageIsBlank";
            this.lblPageIsBlank.Size = new System.Drawing.Size(66, 13);
            this.lblPageIsBlank.TabIndex = 11;
            this.lblPageIsBlank.Text = "Page is blank:";
            // 
            // lblColorDetected
            // 
            this.lblColorDetected.Location = new System.Drawing.Point(9, 124);
            this.lblColorDetected.Name = "lblColorDetected";
            this.lblColorDetected.Size = new System.Drawing.Size(115, 13);
            this.lblColorDetected.TabIndex = 9;
            this.lblColorDetected.Text = "Color content detected:";
            // 
            // txtColorDetected
            // 
            this.txtColorDetected.Location = new System.Drawing.Point(167, 121);
            this.txtColorDetected.Name = "txtColorDetected";
            this.txtColorDetected.Properties.ReadOnly = true;
            this.txtColorDetected.Size = new System.Drawing.Size(46, 20);
            this.txtColorDetected.TabIndex = 10;
            // 
            // lblOriginal
            // 
            this.lblOriginal.Location = new System.Drawing.Point(9, 20);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Size = new System.Drawing.Size(40, 13);
            this.lblOriginal.TabIndex = 2;
            this.lblOriginal.Text = "Original:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(39, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = " Result  ";
            // 
            // lblPageCoversPage
            // 
            this.lblPageCoversPage.Location = new System.Drawing.Point(30, 46);
            this.lblPageCoversPage.Name = "lblPageCoversPage";
            this.lblPageCoversPage.Size = new System.Drawing.Size(116, 13);
            this.lblPageCoversPage.TabIndex = 3;
            this.lblPageCoversPage.Text = "Contains scanned page:";
            // 
            // pictureEdit12
            // 
            this.pictureEdit12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit12.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit12.Location = new System.Drawing.Point(0, 7);
            this.pictureEdit12.MenuManager = this.barManagerPopupMenu;
            this.pictureEdit12.Name = "pictureEdit12";
            this.pictureEdit12.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit12.Size = new System.Drawing.Size(343, 1);
            this.pictureEdit12.TabIndex = 0;
            // 
            // txtBW
            // 
            this.txtBW.Location = new System.Drawing.Point(167, 69);
            this.txtBW.Name = "txtBW";
            this.txtBW.Properties.ReadOnly = true;
            this.txtBW.Size = new System.Drawing.Size(46, 20);
            this.txtBW.TabIndex = 6;
            // 
            // lblConverted
            // 
            this.lblConverted.Location = new System.Drawing.Point(9, 98);
            this.lblConverted.Name = "lblConverted";
            this.lblConverted.Size = new System.Drawing.Size(90, 13);
            this.lblConverted.TabIndex = 7;
            this.lblConverted.Text = "Page is converted:";
            // 
            // txtPageCoversPage
            // 
            this.txtPageCoversPage.Location = new System.Drawing.Point(167, 43);
            this.txtPageCoversPage.Name = "txtPageCoversPage";
            this.txtPageCoversPage.Properties.ReadOnly = true;
            this.txtPageCoversPage.Size = new System.Drawing.Size(46, 20);
            this.txtPageCoversPage.TabIndex = 4;
            // 
            // txtConverted
            // 
            this.txtConverted.Location = new System.Drawing.Point(167, 95);
            this.txtConverted.Name = "txtConverted";
            this.txtConverted.Properties.ReadOnly = true;
            this.txtConverted.Size = new System.Drawing.Size(46, 20);
            this.txtConverted.TabIndex = 8;
            // 
            // lblBW
            // 
            this.lblBW.Location = new System.Drawing.Point(30, 72);
            this.lblBW.Name = "lblBW";
            this.lblBW.Size = new System.Drawing.Size(64, 13);
            this.lblBW.TabIndex = 5;
            this.lblBW.Text = "Page is B&&W:";
            // 
            // grpDetect
            // 
            this.grpDetect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDetect.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpDetect.Appearance.Options.UseBackColor = true;
            this.grpDetect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpDetect.Controls.Add(this.txtColorDetectObjectsLevel);
            this.grpDetect.Controls.Add(this.labelControl2);
            this.grpDetect.Controls.Add(this.chkColorDetectObjects);
            this.grpDetect.Controls.Add(this.pictureEdit13);
            this.grpDetect.Controls.Add(this.tipColorDetectContent);
            this.grpDetect.Controls.Add(this.chkColorIgnoreBgColor);
            this.grpDetect.Controls.Add(this.lblColorDetectContent);
            this.grpDetect.Controls.Add(this.txtColorDetectContentLevel);
            this.grpDetect.Controls.Add(this.tipColorIgnoreBgColor);
            this.grpDetect.Controls.Add(this.tipColorDetectObjects);
            this.grpDetect.Enabled = false;
            this.grpDetect.Location = new System.Drawing.Point(0, 447);
            this.grpDetect.Name = "grpDetect";
            this.grpDetect.Size = new System.Drawing.Size(326, 94);
            this.grpDetect.TabIndex = 11;
            // 
            // txtColorDetectObjectsLevel
            // 
            this.txtColorDetectObjectsLevel.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtColorDetectObjectsLevel.Enabled = false;
            this.txtColorDetectObjectsLevel.Location = new System.Drawing.Point(212, 43);
            this.txtColorDetectObjectsLevel.Name = "txtColorDetectObjectsLevel";
            this.txtColorDetectObjectsLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtColorDetectObjectsLevel.Properties.Mask.EditMask = "##0";
            this.txtColorDetectObjectsLevel.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtColorDetectObjectsLevel.Size = new System.Drawing.Size(46, 20);
            this.txtColorDetectObjectsLevel.TabIndex = 7;
            this.txtColorDetectObjectsLevel.EditValueChanged += new System.EventHandler(this.txtColorDetectObjectsLevel_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(38, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = " Detect ";
            // 
            // chkColorDetectObjects
            // 
            this.chkColorDetectObjects.Location = new System.Drawing.Point(40, 43);
            this.chkColorDetectObjects.Name = "chkColorDetectObjects";
            this.chkColorDetectObjects.Properties.Caption = "Detect small color objects:";
            this.chkColorDetectObjects.Size = new System.Drawing.Size(158, 19);
            this.chkColorDetectObjects.TabIndex = 6;
            this.chkColorDetectObjects.CheckedChanged += new System.EventHandler(this.chkColorDetectObjects_CheckedChanged);
            // 
            // pictureEdit13
            // 
            this.pictureEdit13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit13.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit13.Location = new System.Drawing.Point(0, 7);
            this.pictureEdit13.MenuManager = this.barManagerPopupMenu;
            this.pictureEdit13.Name = "pictureEdit13";
            this.pictureEdit13.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit13.Size = new System.Drawing.Size(343, 1);
            this.pictureEdit13.TabIndex = 0;
            // 
            // tipColorDetectContent
            // 
            this.tipColorDetectContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipColorDetectContent.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipColorDetectContent.Location = new System.Drawing.Point(11, 15);
            this.tipColorDetectContent.Name = "tipColorDetectContent";
            this.tipColorDetectContent.Properties.AllowFocused = false;
            this.tipColorDetectContent.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipColorDetectContent.Properties.Appearance.Options.UseBackColor = true;
            this.tipColorDetectContent.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipColorDetectContent.Size = new System.Drawing.Size(24, 24);
            toolTipItem23.Text = "Overall sensitivity to color content. Increase the level to also detect pages wit" +
    "h few color objects. Range 0-100";
            superToolTip23.Items.Add(toolTipItem23);
            this.tipColorDetectContent.SuperTip = superToolTip23;
            this.tipColorDetectContent.TabIndex = 2;
            this.tipColorDetectContent.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkColorIgnoreBgColor
            // 
            this.chkColorIgnoreBgColor.Location = new System.Drawing.Point(40, 69);
            this.chkColorIgnoreBgColor.Name = "chkColorIgnoreBgColor";
            this.chkColorIgnoreBgColor.Properties.Caption = "Ignore background color";
            this.chkColorIgnoreBgColor.Size = new System.Drawing.Size(159, 19);
            this.chkColorIgnoreBgColor.TabIndex = 9;
            this.chkColorIgnoreBgColor.CheckedChanged += new System.EventHandler(this.chkColorIgnoreBgColor_CheckedChanged);
            // 
            // lblColorDetectContent
            // 
            this.lblColorDetectContent.Location = new System.Drawing.Point(41, 20);
            this.lblColorDetectContent.Name = "lblColorDetectContent";
            this.lblColorDetectContent.Size = new System.Drawing.Size(117, 13);
            this.lblColorDetectContent.TabIndex = 3;
            this.lblColorDetectContent.Text = "Color content detection:";
            // 
            // txtColorDetectContentLevel
            // 
            this.txtColorDetectContentLevel.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtColorDetectContentLevel.Location = new System.Drawing.Point(212, 17);
            this.txtColorDetectContentLevel.Name = "txtColorDetectContentLevel";
            this.txtColorDetectContentLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtColorDetectContentLevel.Properties.Mask.EditMask = "##0";
            this.txtColorDetectContentLevel.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtColorDetectContentLevel.Size = new System.Drawing.Size(46, 20);
            this.txtColorDetectContentLevel.TabIndex = 4;
            this.txtColorDetectContentLevel.EditValueChanged += new System.EventHandler(this.txtColorDetectContentLevel_EditValueChanged);
            // 
            // tipColorIgnoreBgColor
            // 
            this.tipColorIgnoreBgColor.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipColorIgnoreBgColor.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipColorIgnoreBgColor.Location = new System.Drawing.Point(11, 67);
            this.tipColorIgnoreBgColor.Name = "tipColorIgnoreBgColor";
            this.tipColorIgnoreBgColor.Properties.AllowFocused = false;
            this.tipColorIgnoreBgColor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipColorIgnoreBgColor.Properties.Appearance.Options.UseBackColor = true;
            this.tipColorIgnoreBgColor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipColorIgnoreBgColor.Size = new System.Drawing.Size(24, 24);
            toolTipItem24.Text = "Also convert pages with a color background to black and white";
            superToolTip24.Items.Add(toolTipItem24);
            this.tipColorIgnoreBgColor.SuperTip = superToolTip24;
            this.tipColorIgnoreBgColor.TabIndex = 8;
            this.tipColorIgnoreBgColor.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipColorDetectObjects
            // 
            this.tipColorDetectObjects.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipColorDetectObjects.EditValue = global::EvlaNia.Properties.Resources.Info;
        }

        #endregion

    }
}
