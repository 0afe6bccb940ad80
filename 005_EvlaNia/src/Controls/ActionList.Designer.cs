using System.Windows.Forms;

namespace EvlaNia.Controls {
    partial class ActionList {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            lstActions = new DevExpress.XtraTreeList.TreeList();
            colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colCondition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            txtText = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            popupMenuOptions = new DevExpress.XtraBars.PopupMenu(components);
            mnuDocumentSource = new DevExpress.XtraBars.BarSubItem();
            btnDocumentSourceImported = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentSourceBody = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentSourceAttachment = new DevExpress.XtraBars.BarButtonItem();
            mnuDocumentType = new DevExpress.XtraBars.BarSubItem();
            btnDocumentTypeJpg = new DevExpress.XtraBars.BarButtonItem();
            mnuDocumentTypePdf = new DevExpress.XtraBars.BarSubItem();
            btnDocumentTypeAcroForm = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypeImage = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypeImageWithText = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypeText = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypeXfa = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypePdfUnknown = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypePng = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypeTif = new DevExpress.XtraBars.BarButtonItem();
            btnDocumentTypeUnknown = new DevExpress.XtraBars.BarButtonItem();
            barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(lstActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManagerPopupMenu)).BeginInit();
            SuspendLayout();
            // 
            // lstActions
            // 
            lstActions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstActions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colNumber, colCondition });
            lstActions.Location = new System.Drawing.Point(14, 0);
            lstActions.Name = "lstActions";
            lstActions.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            lstActions.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            lstActions.OptionsMenu.EnableColumnMenu = false;
            lstActions.OptionsNavigation.UseTabKey = false;
            lstActions.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstActions.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            lstActions.OptionsView.ShowColumns = false;
            lstActions.OptionsView.ShowIndicator = false;
            lstActions.OptionsView.ShowRoot = false;
            lstActions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { txtText });
            lstActions.Size = new System.Drawing.Size(161, 150);
            lstActions.TabIndex = 1;
            lstActions.GetNodeDisplayValue += lstFields_GetNodeDisplayValue;
            lstActions.FocusedNodeChanged += lstFields_FocusedNodeChanged;
            // 
            // colNumber
            // 
            colNumber.AppearanceCell.Options.UseTextOptions = true;
            colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNumber.Name = "colNumber";
            colNumber.OptionsColumn.AllowEdit = false;
            colNumber.OptionsColumn.AllowMove = false;
            colNumber.OptionsColumn.AllowSort = false;
            colNumber.OptionsColumn.FixedWidth = true;
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.OptionsFilter.AllowFilter = false;
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            colNumber.Width = 30;
            // 
            // colCondition
            // 
            colCondition.Caption = "Condition";
            colCondition.ColumnEdit = txtText;
            colCondition.FieldName = "Label";
            colCondition.Name = "colCondition";
            colCondition.OptionsColumn.AllowMove = false;
            colCondition.OptionsColumn.AllowSort = false;
            colCondition.OptionsFilter.AllowFilter = false;
            colCondition.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            colCondition.Visible = true;
            colCondition.VisibleIndex = 1;
            colCondition.Width = 79;
            // 
            // txtText
            // 
            txtText.AutoHeight = false;
            txtText.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtText.Name = "txtText";
            txtText.ButtonClick += txtText_ButtonClick;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.Enabled = false;
            btnDelete.Location = new System.Drawing.Point(175, 87);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.TabIndex = 6;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnMoveDown
            // 
            btnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMoveDown.Enabled = false;
            btnMoveDown.Location = new System.Drawing.Point(175, 29);
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Size = new System.Drawing.Size(75, 23);
            btnMoveDown.TabIndex = 5;
            btnMoveDown.Text = "Move Down";
            btnMoveDown.Click += btnMoveDown_Click;
            // 
            // btnMoveUp
            // 
            btnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMoveUp.Enabled = false;
            btnMoveUp.Location = new System.Drawing.Point(175, 0);
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Size = new System.Drawing.Size(75, 23);
            btnMoveUp.TabIndex = 4;
            btnMoveUp.Text = "Move Up";
            btnMoveUp.Click += btnMoveUp_Click;
            // 
            // popupMenuOptions
            // 
            popupMenuOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuDocumentSource), new DevExpress.XtraBars.LinkPersistInfo(mnuDocumentType) });
            popupMenuOptions.Manager = barManagerPopupMenu;
            popupMenuOptions.Name = "popupMenuOptions";
            // 
            // mnuDocumentSource
            // 
            mnuDocumentSource.Caption = "Document Source";
            mnuDocumentSource.Id = 13;
            mnuDocumentSource.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnDocumentSourceImported), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentSourceBody), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentSourceAttachment) });
            mnuDocumentSource.Name = "mnuDocumentSource";
            // 
            // btnDocumentSourceImported
            // 
            btnDocumentSourceImported.Caption = "Imported Document";
            btnDocumentSourceImported.Id = 12;
            btnDocumentSourceImported.Name = "btnDocumentSourceImported";
            btnDocumentSourceImported.ItemClick += btnDocumentSourceImported_ItemClick;
            // 
            // btnDocumentSourceBody
            // 
            btnDocumentSourceBody.Caption = "Body";
            btnDocumentSourceBody.Id = 14;
            btnDocumentSourceBody.Name = "btnDocumentSourceBody";
            btnDocumentSourceBody.ItemClick += btnDocumentSourceBody_ItemClick;
            // 
            // btnDocumentSourceAttachment
            // 
            btnDocumentSourceAttachment.Caption = "Attachment";
            btnDocumentSourceAttachment.Id = 15;
            btnDocumentSourceAttachment.Name = "btnDocumentSourceAttachment";
            btnDocumentSourceAttachment.ItemClick += btnDocumentSourceAttachment_ItemClick;
            // 
            // mnuDocumentType
            // 
            mnuDocumentType.Caption = "Imported Document File Type";
            mnuDocumentType.Id = 0;
            mnuDocumentType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeJpg), new DevExpress.XtraBars.LinkPersistInfo(mnuDocumentTypePdf), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypePng), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeTif), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeUnknown) });
            mnuDocumentType.Name = "mnuDocumentType";
            // 
            // btnDocumentTypeJpg
            // 
            btnDocumentTypeJpg.Caption = "JPG";
            btnDocumentTypeJpg.Id = 1;
            btnDocumentTypeJpg.Name = "btnDocumentTypeJpg";
            btnDocumentTypeJpg.ItemClick += btnDocumentTypeJpg_ItemClick;
            // 
            // mnuDocumentTypePdf
            // 
            mnuDocumentTypePdf.Caption = "PDF";
            mnuDocumentTypePdf.Id = 4;
            mnuDocumentTypePdf.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeAcroForm), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeImage), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeImageWithText), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeText), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypeXfa), new DevExpress.XtraBars.LinkPersistInfo(btnDocumentTypePdfUnknown) });
            mnuDocumentTypePdf.Name = "mnuDocumentTypePdf";
            // 
            // btnDocumentTypeAcroForm
            // 
            btnDocumentTypeAcroForm.Caption = "AcroForm";
            btnDocumentTypeAcroForm.Id = 8;
            btnDocumentTypeAcroForm.Name = "btnDocumentTypeAcroForm";
            btnDocumentTypeAcroForm.ItemClick += btnDocumentTypePdfAcroForm_ItemClick;
            // 
            // btnDocumentTypeImage
            // 
            btnDocumentTypeImage.Caption = "Image";
            btnDocumentTypeImage.Id = 5;
            btnDocumentTypeImage.Name = "btnDocumentTypeImage";
            btnDocumentTypeImage.ItemClick += btnDocumentTypePdfImage_ItemClick;
            // 
            // btnDocumentTypeImageWithText
            // 
            btnDocumentTypeImageWithText.Caption = "Image with Text";
            btnDocumentTypeImageWithText.Id = 6;
            btnDocumentTypeImageWithText.Name = "btnDocumentTypeImageWithText";
            btnDocumentTypeImageWithText.ItemClick += btnDocumentTypePdfImageWithText_ItemClick;
            // 
            // btnDocumentTypeText
            // 
            btnDocumentTypeText.Caption = "Text";
            btnDocumentTypeText.Id = 7;
            btnDocumentTypeText.Name = "btnDocumentTypeText";
            btnDocumentTypeText.ItemClick += btnDocumentTypePdfText_ItemClick;
            // 
            // btnDocumentTypeXfa
            // 
            btnDocumentTypeXfa.Caption = "XFA";
            btnDocumentTypeXfa.Id = 9;
            btnDocumentTypeXfa.Name = "btnDocumentTypeXfa";
            btnDocumentTypeXfa.ItemClick += btnDocumentTypePdfXfa_ItemClick;
            // 
            // btnDocumentTypePdfUnknown
            // 
            btnDocumentTypePdfUnknown.Caption = "Unknown";
            btnDocumentTypePdfUnknown.Id = 11;
            btnDocumentTypePdfUnknown.Name = "btnDocumentTypePdfUnknown";
            btnDocumentTypePdfUnknown.ItemClick += btnDocumentTypePdfUnknown_ItemClick;
            // 
            // btnDocumentTypePng
            // 
            btnDocumentTypePng.Caption = "PNG";
            btnDocumentTypePng.Id = 3;
            btnDocumentTypePng.Name = "btnDocumentTypePng";
            btnDocumentTypePng.ItemClick += btnDocumentTypePng_ItemClick;
            // 
            // btnDocumentTypeTif
            // 
            btnDocumentTypeTif.Caption = "TIF";
            btnDocumentTypeTif.Id = 2;
            btnDocumentTypeTif.Name = "btnDocumentTypeTif";
            btnDocumentTypeTif.ItemClick += btnDocumentTypeTif_ItemClick;
            // 
            // btnDocumentTypeUnknown
            // 
            btnDocumentTypeUnknown.Caption = "Unknown";
            btnDocumentTypeUnknown.Id = 10;
            btnDocumentTypeUnknown.Name = "btnDocumentTypeUnknown";
            btnDocumentTypeUnknown.ItemClick += btnDocumentTypeUnknown_ItemClick;
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuDocumentType, btnDocumentTypeJpg, btnDocumentTypeTif, btnDocumentTypePng, mnuDocumentTypePdf, btnDocumentTypeImage, btnDocumentTypeImageWithText, btnDocumentTypeText, btnDocumentTypeAcroForm, btnDocumentTypeXfa, btnDocumentTypeUnknown, btnDocumentTypePdfUnknown, btnDocumentSourceImported, mnuDocumentSource, btnDocumentSourceBody, btnDocumentSourceAttachment });
            barManagerPopupMenu.MaxItemId = 16;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(250, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 150);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(250, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 150);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(250, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 150);
            // 
            // ActionList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnDelete);
            Controls.Add(btnMoveDown);
            Controls.Add(btnMoveUp);
            Controls.Add(lstActions);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            SizeChanged += ActionList_SizeChanged;
            Name = "ActionList";
            Size = new System.Drawing.Size(250, 150);
            ((System.ComponentModel.ISupportInitialize)(lstActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManagerPopupMenu)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private DevExpress.XtraTreeList.TreeList lstActions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCondition;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox txtText;
        private DevExpress.XtraBars.PopupMenu popupMenuOptions;
        private DevExpress.XtraBars.BarSubItem mnuDocumentType;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeJpg;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mnuDocumentTypePdf;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeAcroForm;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeImage;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeImageWithText;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeText;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeXfa;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypePng;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeTif;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypePdfUnknown;
        private DevExpress.XtraBars.BarButtonItem btnDocumentTypeUnknown;
        private DevExpress.XtraBars.BarSubItem mnuDocumentSource;
        private DevExpress.XtraBars.BarButtonItem btnDocumentSourceImported;
        private DevExpress.XtraBars.BarButtonItem btnDocumentSourceBody;
        private DevExpress.XtraBars.BarButtonItem btnDocumentSourceAttachment;
    }
}
