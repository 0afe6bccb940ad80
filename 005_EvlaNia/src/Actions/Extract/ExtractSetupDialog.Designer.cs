using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract
{
  public partial class ExtractSetupDialog : XtraForm
  {
    /// <summary>
    /// Designer-built layout; all rule and test handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractSetupDialog));
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      btnCancel = new DevExpress.XtraEditors.SimpleButton();
      btnOK = new DevExpress.XtraEditors.SimpleButton();
      splitResult = new DevExpress.XtraEditors.SplitContainerControl();
      tipDescription = new DevExpress.XtraEditors.PictureEdit();
      toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
      btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
      txtDescription = new DevExpress.XtraEditors.TextEdit();
      lblDescription = new DevExpress.XtraEditors.LabelControl();
      lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(components);
      lstMru = new DevExpress.XtraEditors.ListBoxControl();
      barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
      barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      mnuCopy = new DevExpress.XtraBars.BarButtonItem();
      mnuPaste = new DevExpress.XtraBars.BarButtonItem();
      btnRuleExtractBarcode = new DevExpress.XtraBars.BarButtonItem();
      mnuRuleExtract = new DevExpress.XtraBars.BarSubItem();
      btnRuleExtractMark = new DevExpress.XtraBars.BarButtonItem();
      btnRuleExtractText = new DevExpress.XtraBars.BarButtonItem();
      btnRuleExtractAzure = new DevExpress.XtraBars.BarButtonItem();
      btnRuleExtractAzureForm = new DevExpress.XtraBars.BarButtonItem();
      btnRuleExtractTextHiAcc = new DevExpress.XtraBars.BarButtonItem();
      mnuRuleEdit = new DevExpress.XtraBars.BarSubItem();
      btnRuleEditRemove = new DevExpress.XtraBars.BarButtonItem();
      btnRuleEditReplaceText = new DevExpress.XtraBars.BarButtonItem();
      btnRuleEditReserve = new DevExpress.XtraBars.BarButtonItem();
      btnRuleEditSetFieldValue = new DevExpress.XtraBars.BarButtonItem();
      mnuRuleCalculate = new DevExpress.XtraBars.BarSubItem();
      btnRuleEditCalcTotal = new DevExpress.XtraBars.BarButtonItem();
      btnRuleEditCalcDate = new DevExpress.XtraBars.BarButtonItem();
      btnRuleEditCalcNumber = new DevExpress.XtraBars.BarButtonItem();
      btnRuleEditCalcTimeSpan = new DevExpress.XtraBars.BarButtonItem();
      mnuRuleFind = new DevExpress.XtraBars.BarSubItem();
      mnuRuleFindLine = new DevExpress.XtraBars.BarSubItem();
      btnRuleFindLineWithLineNumber = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindLineWithMask = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindNumber = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindWithRegEx = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindSelectedText = new DevExpress.XtraBars.BarButtonItem();
      mnuRuleFindWord = new DevExpress.XtraBars.BarSubItem();
      btnRuleFindWordWithConfidence = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindWordWithMask = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindWordWithType = new DevExpress.XtraBars.BarButtonItem();
      mnuRuleFindWordGroup = new DevExpress.XtraBars.BarSubItem();
      btnRuleFindWordGroupWithMask = new DevExpress.XtraBars.BarButtonItem();
      mnuLookup = new DevExpress.XtraBars.BarSubItem();
      btnRuleFindLookupDatabase = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFindProcedure = new DevExpress.XtraBars.BarButtonItem();
      btnRuleTestToThis = new DevExpress.XtraBars.BarButtonItem();
      btnRuleTestAll = new DevExpress.XtraBars.BarButtonItem();
      chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
      mnuRuleFormat = new DevExpress.XtraBars.BarSubItem();
      btnRuleFormatAzureAISummarize = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFormatChangeCase = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFormatCsv = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFormatDateAndTime = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFormatNumber = new DevExpress.XtraBars.BarButtonItem();
      btnRuleFormatText = new DevExpress.XtraBars.BarButtonItem();
      popTestUpTo = new DevExpress.XtraBars.BarButtonItem();
      btnResultListSetup = new DevExpress.XtraBars.BarButtonItem();
      btnDirectory = new DevExpress.XtraEditors.DropDownButton();
      lblFile = new DevExpress.XtraEditors.LabelControl();
      lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
      btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
      btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
      grpPage = new DevExpress.XtraEditors.LabelControl();
      verticalLine2 = new EvlaNia.Controls.VerticalLine();
      btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
      btnPageLast = new DevExpress.XtraEditors.SimpleButton();
      btnPageNext = new DevExpress.XtraEditors.SimpleButton();
      btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
      grpDocument = new DevExpress.XtraEditors.LabelControl();
      btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
      verticalLine1 = new EvlaNia.Controls.VerticalLine();
      btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
      btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
      splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
      grpViewer = new Controls.CbGroupControl.CbGroupControl();
      imgPage = new EvlaNia.Controls.ImageEditor();
      grpRules = new Controls.CbGroupControl.CbGroupControl();
      btnRuleAdd = new DevExpress.XtraEditors.DropDownButton();
      popupMenuAdd = new DevExpress.XtraBars.PopupMenu(components);
      btnRuleEdit = new DevExpress.XtraEditors.SimpleButton();
      btnRuleTestTo = new DevExpress.XtraEditors.SimpleButton();
      btnRuleDelete = new DevExpress.XtraEditors.SimpleButton();
      btnRuleMoveUp = new DevExpress.XtraEditors.SimpleButton();
      btnRuleMoveDown = new DevExpress.XtraEditors.SimpleButton();
      btnRuleDuplicate = new DevExpress.XtraEditors.SimpleButton();
      lstRules = new DevExpress.XtraTreeList.TreeList();
      colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      chkEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colRule = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      btnEditSetup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      btnTest = new DevExpress.XtraEditors.DropDownButton();
      popupMenuTest = new DevExpress.XtraBars.PopupMenu(components);
      verticalLine4 = new EvlaNia.Controls.VerticalLine();
      verticalLine3 = new EvlaNia.Controls.VerticalLine();
      grpTest = new DevExpress.XtraEditors.LabelControl();
      grpResult = new Controls.CbGroupControl.CbGroupControl();
      lstValues = new DevExpress.XtraTreeList.TreeList();
      colFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colOriginalValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colProcessedValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      txtProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      colProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      colShowProcessed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      btnShowProcessed = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      btnHelp = new DevExpress.XtraEditors.SimpleButton();
      popupMenuSettings = new DevExpress.XtraBars.PopupMenu(components);
      popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(components);
      btnSettings = new DevExpress.XtraEditors.DropDownButton();
      timerAutoTest = new System.Windows.Forms.Timer(components);
      ((System.ComponentModel.ISupportInitialize)(splitResult)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(splitResult.Panel1)).BeginInit();
      splitResult.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(splitResult.Panel2)).BeginInit();
      splitResult.Panel2.SuspendLayout();
      splitResult.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lstMruContainer)).BeginInit();
      lstMruContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(lstMru)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lstFile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(splitSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(splitSettings.Panel1)).BeginInit();
      splitSettings.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(splitSettings.Panel2)).BeginInit();
      splitSettings.Panel2.SuspendLayout();
      splitSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(grpViewer)).BeginInit();
      grpViewer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(grpRules)).BeginInit();
      grpRules.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(popupMenuAdd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lstRules)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(chkEnabled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(btnEditSetup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(popupMenuTest)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grpResult)).BeginInit();
      grpResult.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(lstValues)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtProcessed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(btnShowProcessed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lblNothing)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(popupMenuRightClick)).BeginInit();
      SuspendLayout();
      // 
      // btnCancel
      // 
      btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      btnCancel.Location = new System.Drawing.Point(747, 496);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new System.Drawing.Size(75, 23);
      btnCancel.TabIndex = 4;
      btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      btnOK.Location = new System.Drawing.Point(658, 496);
      btnOK.Name = "btnOK";
      btnOK.Size = new System.Drawing.Size(75, 23);
      btnOK.TabIndex = 3;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      // 
      // splitResult
      // 
      splitResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      splitResult.Location = new System.Drawing.Point(0, 0);
      splitResult.Name = "splitResult";
      // 
      // splitResult.Panel1
      // 
      splitResult.Panel1.Controls.Add(tipDescription);
      splitResult.Panel1.Controls.Add(btnDocumentGoTo);
      splitResult.Panel1.Controls.Add(txtDescription);
      splitResult.Panel1.Controls.Add(lblDescription);
      splitResult.Panel1.Controls.Add(lstMruContainer);
      splitResult.Panel1.Controls.Add(btnDirectory);
      splitResult.Panel1.Controls.Add(lblFile);
      splitResult.Panel1.Controls.Add(lstFile);
      splitResult.Panel1.Controls.Add(btnDocumentLast);
      splitResult.Panel1.Controls.Add(btnDocumentFirst);
      splitResult.Panel1.Controls.Add(grpPage);
      splitResult.Panel1.Controls.Add(verticalLine2);
      splitResult.Panel1.Controls.Add(btnPageGoTo);
      splitResult.Panel1.Controls.Add(btnPageLast);
      splitResult.Panel1.Controls.Add(btnPageNext);
      splitResult.Panel1.Controls.Add(btnPagePrevious);
      splitResult.Panel1.Controls.Add(grpDocument);
      splitResult.Panel1.Controls.Add(btnPageFirst);
      splitResult.Panel1.Controls.Add(verticalLine1);
      splitResult.Panel1.Controls.Add(btnDocumentNext);
      splitResult.Panel1.Controls.Add(btnDocumentPrevious);
      splitResult.Panel1.Controls.Add(splitSettings);
      splitResult.Panel1.Text = "Panel1";
      // 
      // splitResult.Panel2
      // 
      splitResult.Panel2.Controls.Add(btnTest);
      splitResult.Panel2.Controls.Add(verticalLine4);
      splitResult.Panel2.Controls.Add(verticalLine3);
      splitResult.Panel2.Controls.Add(grpTest);
      splitResult.Panel2.Controls.Add(grpResult);
      splitResult.Panel2.Text = "Panel2";
      splitResult.Size = new System.Drawing.Size(834, 484);
      splitResult.SplitterPosition = 571;
      splitResult.TabIndex = 0;
      splitResult.Text = "splitResult";
      splitResult.SplitterMoved += splitResult_SplitterMoved;
      // 
      // tipDescription
      // 
      tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
      tipDescription.EditValue = Properties.Resources.Info;
      tipDescription.Location = new System.Drawing.Point(76, 122);
      tipDescription.Name = "tipDescription";
      tipDescription.Properties.AllowFocused = false;
      tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      tipDescription.Properties.Appearance.Options.UseBackColor = true;
      tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      tipDescription.Size = new System.Drawing.Size(24, 24);
      toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
      superToolTip1.Items.Add(toolTipItem1);
      tipDescription.SuperTip = superToolTip1;
      tipDescription.TabIndex = 19;
      tipDescription.ToolTipController = toolTipControllerPopupMenu;
      // 
      // toolTipControllerPopupMenu
      // 
      toolTipControllerPopupMenu.AutoPopDelay = 20000;
      // 
      // btnDocumentGoTo
      // 
      btnDocumentGoTo.AllowFocus = false;
      btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnDocumentGoTo.Enabled = false;
      btnDocumentGoTo.ImageOptions.Image = Properties.Resources.DocGoTo_32;
      btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
      btnDocumentGoTo.Name = "btnDocumentGoTo";
      btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
      toolTipItem3.Text = "Select file";
      superToolTip3.Items.Add(toolTipItem3);
      btnDocumentGoTo.SuperTip = superToolTip3;
      btnDocumentGoTo.TabIndex = 7;
      btnDocumentGoTo.TabStop = false;
      btnDocumentGoTo.Text = "Go To";
      btnDocumentGoTo.Click += btnDocumentGoTo_Click;
      // 
      // txtDescription
      // 
      txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txtDescription.Location = new System.Drawing.Point(106, 124);
      txtDescription.Name = "txtDescription";
      txtDescription.Size = new System.Drawing.Size(464, 20);
      txtDescription.TabIndex = 20;
      // 
      // lblDescription
      // 
      lblDescription.Location = new System.Drawing.Point(8, 127);
      lblDescription.Name = "lblDescription";
      lblDescription.Size = new System.Drawing.Size(57, 13);
      lblDescription.TabIndex = 18;
      lblDescription.Text = "Description:";
      // 
      // lstMruContainer
      // 
      lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      lstMruContainer.Controls.Add(lstMru);
      lstMruContainer.Location = new System.Drawing.Point(22, 69);
      lstMruContainer.Manager = barManagerPopupMenu;
      lstMruContainer.Name = "lstMruContainer";
      lstMruContainer.Size = new System.Drawing.Size(65, 14);
      lstMruContainer.TabIndex = 2;
      lstMruContainer.Visible = false;
      // 
      // lstMru
      // 
      lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
      lstMru.HotTrackItems = true;
      lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
      lstMru.Items.AddRange(new object[] { "MRU" });
      lstMru.Location = new System.Drawing.Point(0, 0);
      lstMru.Name = "lstMru";
      lstMru.ShowFocusRect = false;
      lstMru.Size = new System.Drawing.Size(65, 14);
      lstMru.TabIndex = 0;
      lstMru.TabStop = false;
      lstMru.MouseClick += lstMru_MouseClick;
      // 
      // barManagerPopupMenu
      // 
      barManagerPopupMenu.DockControls.Add(barDockControlTop);
      barManagerPopupMenu.DockControls.Add(barDockControlBottom);
      barManagerPopupMenu.DockControls.Add(barDockControlLeft);
      barManagerPopupMenu.DockControls.Add(barDockControlRight);
      barManagerPopupMenu.Form = this;
      barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuCopy, mnuPaste, btnRuleExtractBarcode, mnuRuleExtract, mnuRuleEdit, btnRuleEditSetFieldValue, mnuRuleFind, btnRuleTestToThis, btnRuleExtractText, btnRuleTestAll, chkAutoTest, btnRuleEditReplaceText, mnuRuleFindWord, btnRuleFindWordWithMask, btnRuleFindWordWithType, btnRuleFindNumber, mnuRuleFormat, btnRuleFormatChangeCase, btnRuleFormatDateAndTime, btnRuleFormatNumber, btnRuleFormatText, mnuRuleFindLine, btnRuleFindLineWithMask, btnRuleEditRemove, popTestUpTo, btnRuleFindLineWithLineNumber, btnRuleEditReserve, mnuRuleFindWordGroup, btnRuleFindWordGroupWithMask, mnuRuleCalculate, btnRuleEditCalcDate, btnRuleEditCalcNumber, btnRuleEditCalcTimeSpan, btnRuleExtractMark, btnRuleFindProcedure, mnuLookup, btnRuleExtractAzure, btnRuleFindSelectedText, btnRuleFindWordWithConfidence, btnResultListSetup, btnRuleFindLookupDatabase, btnRuleExtractAzureForm, btnRuleFormatCsv, btnRuleFindWithRegEx, btnRuleFormatAzureAISummarize, btnRuleExtractTextHiAcc, btnRuleEditCalcTotal });
      barManagerPopupMenu.MaxItemId = 98;
      barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      barDockControlTop.CausesValidation = false;
      barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      barDockControlTop.Location = new System.Drawing.Point(0, 0);
      barDockControlTop.Manager = barManagerPopupMenu;
      barDockControlTop.Size = new System.Drawing.Size(834, 0);
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.CausesValidation = false;
      barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      barDockControlBottom.Location = new System.Drawing.Point(0, 531);
      barDockControlBottom.Manager = barManagerPopupMenu;
      barDockControlBottom.Size = new System.Drawing.Size(834, 0);
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      barDockControlLeft.Manager = barManagerPopupMenu;
      barDockControlLeft.Size = new System.Drawing.Size(0, 531);
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      barDockControlRight.Location = new System.Drawing.Point(834, 0);
      barDockControlRight.Manager = barManagerPopupMenu;
      barDockControlRight.Size = new System.Drawing.Size(0, 531);
      // 
      // mnuCopy
      // 
      mnuCopy.Caption = "Copy";
      mnuCopy.Id = 0;
      mnuCopy.Name = "mnuCopy";
      mnuCopy.ItemClick += mnuCopy_ItemClick;
      // 
      // mnuPaste
      // 
      mnuPaste.Caption = "Paste";
      mnuPaste.Id = 1;
      mnuPaste.Name = "mnuPaste";
      mnuPaste.ItemClick += mnuPaste_ItemClick;
      // 
      // btnRuleExtractBarcode
      // 
      btnRuleExtractBarcode.Caption = "Barcode";
      btnRuleExtractBarcode.Id = 2;
      btnRuleExtractBarcode.Name = "btnRuleExtractBarcode";
      btnRuleExtractBarcode.ItemClick += btnRuleExtractBarcode_ItemClick;
      // 
      // mnuRuleExtract
      // 
      mnuRuleExtract.Caption = "Extract";
      mnuRuleExtract.Id = 3;
      mnuRuleExtract.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleExtractBarcode), new DevExpress.XtraBars.LinkPersistInfo(btnRuleExtractMark), new DevExpress.XtraBars.LinkPersistInfo(btnRuleExtractText), new DevExpress.XtraBars.LinkPersistInfo(btnRuleExtractAzure), new DevExpress.XtraBars.LinkPersistInfo(btnRuleExtractAzureForm), new DevExpress.XtraBars.LinkPersistInfo(btnRuleExtractTextHiAcc) });
      mnuRuleExtract.Name = "mnuRuleExtract";
      // 
      // btnRuleExtractMark
      // 
      btnRuleExtractMark.Caption = "Mark Detection";
      btnRuleExtractMark.Id = 84;
      btnRuleExtractMark.Name = "btnRuleExtractMark";
      btnRuleExtractMark.ItemClick += btnRuleExtractMark_ItemClick;
      // 
      // btnRuleExtractText
      // 
      btnRuleExtractText.Caption = "Text";
      btnRuleExtractText.Id = 9;
      btnRuleExtractText.Name = "btnRuleExtractText";
      btnRuleExtractText.ItemClick += btnRuleExtractText_ItemClick;
      // 
      // btnRuleExtractAzure
      // 
      btnRuleExtractAzure.Caption = "Text (Azure AI Vision)";
      btnRuleExtractAzure.Id = 87;
      btnRuleExtractAzure.Name = "btnRuleExtractAzure";
      btnRuleExtractAzure.ItemClick += btnRuleExtractAzure_ItemClick;
      // 
      // btnRuleExtractAzureForm
      // 
      btnRuleExtractAzureForm.Caption = "Text (Azure AI Document Intelligence)";
      btnRuleExtractAzureForm.Id = 92;
      btnRuleExtractAzureForm.Name = "btnRuleExtractAzureForm";
      btnRuleExtractAzureForm.ItemClick += btnRuleExtractAzureForm_ItemClick;
      // 
      // btnRuleExtractTextHiAcc
      // 
      btnRuleExtractTextHiAcc.Caption = "Text (High-Accuracy OCR)";
      btnRuleExtractTextHiAcc.Id = 96;
      btnRuleExtractTextHiAcc.Name = "btnRuleExtractTextHiAcc";
      btnRuleExtractTextHiAcc.ItemClick += btnRuleExtractTextHiAcc_ItemClick;
      // 
      // mnuRuleEdit
      // 
      mnuRuleEdit.Caption = "Edit";
      mnuRuleEdit.Id = 4;
      mnuRuleEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditRemove), new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditReplaceText), new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditReserve), new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditSetFieldValue, true), new DevExpress.XtraBars.LinkPersistInfo(mnuRuleCalculate) });
      mnuRuleEdit.Name = "mnuRuleEdit";
      // 
      // btnRuleEditRemove
      // 
      btnRuleEditRemove.Caption = "Remove";
      btnRuleEditRemove.Id = 73;
      btnRuleEditRemove.Name = "btnRuleEditRemove";
      btnRuleEditRemove.ItemClick += btnRuleEditRemove_ItemClick;
      // 
      // btnRuleEditReplaceText
      // 
      btnRuleEditReplaceText.Caption = "Replace Text";
      btnRuleEditReplaceText.Id = 61;
      btnRuleEditReplaceText.Name = "btnRuleEditReplaceText";
      btnRuleEditReplaceText.ItemClick += btnRuleEditReplaceText_ItemClick;
      // 
      // btnRuleEditReserve
      // 
      btnRuleEditReserve.Caption = "Reserve";
      btnRuleEditReserve.Id = 76;
      btnRuleEditReserve.Name = "btnRuleEditReserve";
      btnRuleEditReserve.ItemClick += btnRuleEditReserve_ItemClick;
      // 
      // btnRuleEditSetFieldValue
      // 
      btnRuleEditSetFieldValue.Caption = "Set Field Value";
      btnRuleEditSetFieldValue.Id = 5;
      btnRuleEditSetFieldValue.Name = "btnRuleEditSetFieldValue";
      btnRuleEditSetFieldValue.ItemClick += btnRuleEditSetFieldValue_ItemClick;
      // 
      // mnuRuleCalculate
      // 
      mnuRuleCalculate.Caption = "Calculate";
      mnuRuleCalculate.Id = 80;
      mnuRuleCalculate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditCalcTotal), new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditCalcDate), new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditCalcNumber), new DevExpress.XtraBars.LinkPersistInfo(btnRuleEditCalcTimeSpan) });
      mnuRuleCalculate.Name = "mnuRuleCalculate";
      // 
      // btnRuleEditCalcTotal
      // 
      btnRuleEditCalcTotal.Caption = "Column Total";
      btnRuleEditCalcTotal.Id = 97;
      btnRuleEditCalcTotal.Name = "btnRuleEditCalcTotal";
      btnRuleEditCalcTotal.ItemClick += btnRuleEditCalcTotal_ItemClick;
      // 
      // btnRuleEditCalcDate
      // 
      btnRuleEditCalcDate.Caption = "Date";
      btnRuleEditCalcDate.Id = 81;
      btnRuleEditCalcDate.Name = "btnRuleEditCalcDate";
      btnRuleEditCalcDate.ItemClick += btnRuleEditCalcDate_ItemClick;
      // 
      // btnRuleEditCalcNumber
      // 
      btnRuleEditCalcNumber.Caption = "Number";
      btnRuleEditCalcNumber.Id = 82;
      btnRuleEditCalcNumber.Name = "btnRuleEditCalcNumber";
      btnRuleEditCalcNumber.ItemClick += btnRuleEditCalcNumber_ItemClick;
      // 
      // btnRuleEditCalcTimeSpan
      // 
      btnRuleEditCalcTimeSpan.Caption = "Time Span";
      btnRuleEditCalcTimeSpan.Id = 83;
      btnRuleEditCalcTimeSpan.Name = "btnRuleEditCalcTimeSpan";
      btnRuleEditCalcTimeSpan.ItemClick += btnRuleEditCalcTimeSpan_ItemClick;
      // 
      // mnuRuleFind
      // 
      mnuRuleFind.Caption = "Find";
      mnuRuleFind.Id = 7;
      mnuRuleFind.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuRuleFindLine), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindNumber), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindWithRegEx), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindSelectedText), new DevExpress.XtraBars.LinkPersistInfo(mnuRuleFindWord), new DevExpress.XtraBars.LinkPersistInfo(mnuRuleFindWordGroup), new DevExpress.XtraBars.LinkPersistInfo(mnuLookup, true) });
      mnuRuleFind.Name = "mnuRuleFind";
      // 
      // mnuRuleFindLine
      // 
      mnuRuleFindLine.Caption = "Line";
      mnuRuleFindLine.Id = 71;
      mnuRuleFindLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindLineWithLineNumber), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindLineWithMask) });
      mnuRuleFindLine.Name = "mnuRuleFindLine";
      // 
      // btnRuleFindLineWithLineNumber
      // 
      btnRuleFindLineWithLineNumber.Caption = "with Line Number";
      btnRuleFindLineWithLineNumber.Id = 75;
      btnRuleFindLineWithLineNumber.Name = "btnRuleFindLineWithLineNumber";
      btnRuleFindLineWithLineNumber.ItemClick += btnRuleFindLineWithLineNumber_ItemClick;
      // 
      // btnRuleFindLineWithMask
      // 
      btnRuleFindLineWithMask.Caption = "with Mask / Words";
      btnRuleFindLineWithMask.Id = 72;
      btnRuleFindLineWithMask.Name = "btnRuleFindLineWithMask";
      btnRuleFindLineWithMask.ItemClick += btnRuleFindLineWithMask_ItemClick;
      // 
      // btnRuleFindNumber
      // 
      btnRuleFindNumber.Caption = "Number";
      btnRuleFindNumber.Id = 65;
      btnRuleFindNumber.Name = "btnRuleFindNumber";
      btnRuleFindNumber.ItemClick += btnRuleFindNumber_ItemClick;
      // 
      // btnRuleFindWithRegEx
      // 
      btnRuleFindWithRegEx.Caption = "with Regular Expression";
      btnRuleFindWithRegEx.Id = 94;
      btnRuleFindWithRegEx.Name = "btnRuleFindWithRegEx";
      btnRuleFindWithRegEx.ItemClick += btnRuleFindWithRegEx_ItemClick;
      // 
      // btnRuleFindSelectedText
      // 
      btnRuleFindSelectedText.Caption = "Selected Text";
      btnRuleFindSelectedText.Id = 88;
      btnRuleFindSelectedText.Name = "btnRuleFindSelectedText";
      btnRuleFindSelectedText.ItemClick += btnRuleFindSelectedText_ItemClick;
      // 
      // mnuRuleFindWord
      // 
      mnuRuleFindWord.Caption = "Word";
      mnuRuleFindWord.Id = 62;
      mnuRuleFindWord.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindWordWithConfidence), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindWordWithMask), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindWordWithType) });
      mnuRuleFindWord.Name = "mnuRuleFindWord";
      // 
      // btnRuleFindWordWithConfidence
      // 
      btnRuleFindWordWithConfidence.Caption = "with Confidence";
      btnRuleFindWordWithConfidence.Id = 89;
      btnRuleFindWordWithConfidence.Name = "btnRuleFindWordWithConfidence";
      btnRuleFindWordWithConfidence.ItemClick += btnRuleFindWordWithConfidence_ItemClick;
      // 
      // btnRuleFindWordWithMask
      // 
      btnRuleFindWordWithMask.Caption = "with Mask / Words";
      btnRuleFindWordWithMask.Id = 63;
      btnRuleFindWordWithMask.Name = "btnRuleFindWordWithMask";
      btnRuleFindWordWithMask.ItemClick += btnRuleFindWordWithMask_ItemClick;
      // 
      // btnRuleFindWordWithType
      // 
      btnRuleFindWordWithType.Caption = "with Type";
      btnRuleFindWordWithType.Id = 64;
      btnRuleFindWordWithType.Name = "btnRuleFindWordWithType";
      btnRuleFindWordWithType.ItemClick += btnRuleFindWordWithType_ItemClick;
      // 
      // mnuRuleFindWordGroup
      // 
      mnuRuleFindWordGroup.Caption = "Word Group";
      mnuRuleFindWordGroup.Id = 78;
      mnuRuleFindWordGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindWordGroupWithMask) });
      mnuRuleFindWordGroup.Name = "mnuRuleFindWordGroup";
      // 
      // btnRuleFindWordGroupWithMask
      // 
      btnRuleFindWordGroupWithMask.Caption = "with Mask / Words";
      btnRuleFindWordGroupWithMask.Id = 79;
      btnRuleFindWordGroupWithMask.Name = "btnRuleFindWordGroupWithMask";
      btnRuleFindWordGroupWithMask.ItemClick += btnRuleFindWordGroupWithMask_ItemClick;
      // 
      // mnuLookup
      // 
      mnuLookup.Caption = "Lookup";
      mnuLookup.Id = 86;
      mnuLookup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindLookupDatabase), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFindProcedure) });
      mnuLookup.Name = "mnuLookup";
      // 
      // btnRuleFindLookupDatabase
      // 
      btnRuleFindLookupDatabase.Caption = "Database";
      btnRuleFindLookupDatabase.Id = 91;
      btnRuleFindLookupDatabase.Name = "btnRuleFindLookupDatabase";
      btnRuleFindLookupDatabase.ItemClick += btnRuleFindLookupDatabase_ItemClick;
      // 
      // btnRuleFindProcedure
      // 
      btnRuleFindProcedure.Caption = "Stored Procedure";
      btnRuleFindProcedure.Id = 85;
      btnRuleFindProcedure.Name = "btnRuleFindProcedure";
      btnRuleFindProcedure.ItemClick += btnRuleFindProcedure_ItemClick;
      // 
      // btnRuleTestToThis
      // 
      btnRuleTestToThis.Caption = "Test up to This Rule";
      btnRuleTestToThis.Id = 8;
      btnRuleTestToThis.Name = "btnRuleTestToThis";
      btnRuleTestToThis.ItemClick += btnRuleTestToThis_ItemClick;
      // 
      // btnRuleTestAll
      // 
      btnRuleTestAll.Caption = "Test All Rules";
      btnRuleTestAll.Id = 10;
      btnRuleTestAll.Name = "btnRuleTestAll";
      btnRuleTestAll.ItemClick += btnRuleTestAll_ItemClick;
      // 
      // chkAutoTest
      // 
      chkAutoTest.Caption = "Auto Test";
      chkAutoTest.Id = 60;
      chkAutoTest.Name = "chkAutoTest";
      chkAutoTest.CheckedChanged += chkAutoTest_CheckedChanged;
      // 
      // mnuRuleFormat
      // 
      mnuRuleFormat.Caption = "Format";
      mnuRuleFormat.Id = 66;
      mnuRuleFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleFormatAzureAISummarize), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFormatChangeCase), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFormatCsv), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFormatDateAndTime), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFormatNumber), new DevExpress.XtraBars.LinkPersistInfo(btnRuleFormatText) });
      mnuRuleFormat.Name = "mnuRuleFormat";
      // 
      // btnRuleFormatAzureAISummarize
      // 
      btnRuleFormatAzureAISummarize.Caption = "Azure AI Summarize";
      btnRuleFormatAzureAISummarize.Id = 95;
      btnRuleFormatAzureAISummarize.Name = "btnRuleFormatAzureAISummarize";
      btnRuleFormatAzureAISummarize.ItemClick += btnRuleFormatAzureAISummarize_ItemClick;
      // 
      // btnRuleFormatChangeCase
      // 
      btnRuleFormatChangeCase.Caption = "Change Case";
      btnRuleFormatChangeCase.Id = 67;
      btnRuleFormatChangeCase.Name = "btnRuleFormatChangeCase";
      btnRuleFormatChangeCase.ItemClick += btnRuleFormatChangeCase_ItemClick;
      // 
      // btnRuleFormatCsv
      // 
      btnRuleFormatCsv.Caption = "CSV";
      btnRuleFormatCsv.Id = 93;
      btnRuleFormatCsv.Name = "btnRuleFormatCsv";
      btnRuleFormatCsv.ItemClick += btnRuleFormatCsv_ItemClick;
      // 
      // btnRuleFormatDateAndTime
      // 
      btnRuleFormatDateAndTime.Caption = "Date and Time";
      btnRuleFormatDateAndTime.Id = 68;
      btnRuleFormatDateAndTime.Name = "btnRuleFormatDateAndTime";
      btnRuleFormatDateAndTime.ItemClick += btnRuleFormatDateAndTime_ItemClick;
      // 
      // btnRuleFormatNumber
      // 
      btnRuleFormatNumber.Caption = "Number";
      btnRuleFormatNumber.Id = 69;
      btnRuleFormatNumber.Name = "btnRuleFormatNumber";
      btnRuleFormatNumber.ItemClick += btnRuleFormatNumber_ItemClick;
      // 
      // btnRuleFormatText
      // 
      btnRuleFormatText.Caption = "Text";
      btnRuleFormatText.Id = 70;
      btnRuleFormatText.Name = "btnRuleFormatText";
      btnRuleFormatText.ItemClick += btnRuleFormatText_ItemClick;
      // 
      // popTestUpTo
      // 
      popTestUpTo.Caption = "Test up to Selected Rule";
      popTestUpTo.Id = 74;
      popTestUpTo.Name = "popTestUpTo";
      popTestUpTo.ItemClick += popTestUpTo_ItemClick;
      // 
      // btnResultListSetup
      // 
      btnResultListSetup.Caption = "Result List Setup...";
      btnResultListSetup.Id = 90;
      btnResultListSetup.Name = "btnResultListSetup";
      btnResultListSetup.ItemClick += btnResultListSetup_ItemClick;
      // 
      // btnDirectory
      // 
      btnDirectory.AllowFocus = false;
      btnDirectory.Appearance.Options.UseTextOptions = true;
      btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnDirectory.DropDownControl = lstMruContainer;
      btnDirectory.ImageOptions.Image = Properties.Resources.DocOpen_32;
      btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnDirectory.Location = new System.Drawing.Point(3, 3);
      btnDirectory.MenuManager = barManagerPopupMenu;
      btnDirectory.Name = "btnDirectory";
      btnDirectory.Size = new System.Drawing.Size(83, 74);
      btnDirectory.TabIndex = 1;
      btnDirectory.TabStop = false;
      btnDirectory.Text = "Test Folder";
      btnDirectory.Click += btnDirectory_Click;
      // 
      // lblFile
      // 
      lblFile.Location = new System.Drawing.Point(8, 101);
      lblFile.Name = "lblFile";
      lblFile.Size = new System.Drawing.Size(20, 13);
      lblFile.TabIndex = 16;
      lblFile.Text = "File:";
      // 
      // lstFile
      // 
      lstFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lstFile.Location = new System.Drawing.Point(106, 98);
      lstFile.Name = "lstFile";
      toolTipItem2.Text = "Select file (Go To Document)";
      superToolTip2.Items.Add(toolTipItem2);
      lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default) });
      lstFile.Properties.DropDownRows = 30;
      lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      lstFile.Properties.ButtonClick += lstFile_Properties_ButtonClick;
      lstFile.Size = new System.Drawing.Size(464, 20);
      lstFile.TabIndex = 17;
      lstFile.SelectedIndexChanged += lstFile_SelectedIndexChanged;
      // 
      // btnDocumentLast
      // 
      btnDocumentLast.AllowFocus = false;
      btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnDocumentLast.Enabled = false;
      btnDocumentLast.ImageOptions.Image = Properties.Resources.DocLast_32;
      btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnDocumentLast.Location = new System.Drawing.Point(231, 3);
      btnDocumentLast.Name = "btnDocumentLast";
      btnDocumentLast.Size = new System.Drawing.Size(44, 74);
      btnDocumentLast.TabIndex = 6;
      btnDocumentLast.TabStop = false;
      btnDocumentLast.Text = "Last";
      btnDocumentLast.Click += btnDocumentLast_Click;
      // 
      // btnDocumentFirst
      // 
      btnDocumentFirst.AllowFocus = false;
      btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnDocumentFirst.Enabled = false;
      btnDocumentFirst.ImageOptions.Image = Properties.Resources.DocFirst_32;
      btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
      btnDocumentFirst.Name = "btnDocumentFirst";
      btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
      btnDocumentFirst.TabIndex = 3;
      btnDocumentFirst.TabStop = false;
      btnDocumentFirst.Text = "First";
      btnDocumentFirst.Click += btnDocumentFirst_Click;
      // 
      // grpPage
      // 
      grpPage.Appearance.Options.UseTextOptions = true;
      grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      grpPage.Location = new System.Drawing.Point(329, 80);
      grpPage.Name = "grpPage";
      grpPage.Size = new System.Drawing.Size(233, 13);
      grpPage.TabIndex = 9;
      grpPage.Text = "Page";
      // 
      // verticalLine2
      // 
      verticalLine2.Location = new System.Drawing.Point(563, 6);
      verticalLine2.Name = "verticalLine2";
      verticalLine2.Size = new System.Drawing.Size(7, 85);
      verticalLine2.TabIndex = 15;
      verticalLine2.TabStop = false;
      // 
      // btnPageGoTo
      // 
      btnPageGoTo.AllowFocus = false;
      btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnPageGoTo.Enabled = false;
      btnPageGoTo.ImageOptions.Image = Properties.Resources.PageGoTo_32;
      btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnPageGoTo.Location = new System.Drawing.Point(518, 3);
      btnPageGoTo.Name = "btnPageGoTo";
      btnPageGoTo.Size = new System.Drawing.Size(44, 74);
      btnPageGoTo.TabIndex = 14;
      btnPageGoTo.TabStop = false;
      btnPageGoTo.Text = "Go To";
      btnPageGoTo.Click += btnPageGoTo_Click;
      // 
      // btnPageLast
      // 
      btnPageLast.AllowFocus = false;
      btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnPageLast.Enabled = false;
      btnPageLast.ImageOptions.Image = Properties.Resources.PageLast_32;
      btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnPageLast.Location = new System.Drawing.Point(473, 3);
      btnPageLast.Name = "btnPageLast";
      btnPageLast.Size = new System.Drawing.Size(44, 74);
      btnPageLast.TabIndex = 13;
      btnPageLast.TabStop = false;
      btnPageLast.Text = "Last";
      btnPageLast.Click += btnPageLast_Click;
      // 
      // btnPageNext
      // 
      btnPageNext.AllowFocus = false;
      btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnPageNext.Enabled = false;
      btnPageNext.ImageOptions.Image = Properties.Resources.PageNext_32;
      btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnPageNext.Location = new System.Drawing.Point(428, 3);
      btnPageNext.Name = "btnPageNext";
      btnPageNext.Size = new System.Drawing.Size(44, 74);
      btnPageNext.TabIndex = 12;
      btnPageNext.TabStop = false;
      btnPageNext.Text = "Next";
      btnPageNext.Click += btnPageNext_Click;
      // 
      // btnPagePrevious
      // 
      btnPagePrevious.AllowFocus = false;
      btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnPagePrevious.Enabled = false;
      btnPagePrevious.ImageOptions.Image = Properties.Resources.PagePrevious_32;
      btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnPagePrevious.Location = new System.Drawing.Point(374, 3);
      btnPagePrevious.Name = "btnPagePrevious";
      btnPagePrevious.Size = new System.Drawing.Size(53, 74);
      btnPagePrevious.TabIndex = 11;
      btnPagePrevious.TabStop = false;
      btnPagePrevious.Text = "Previous";
      btnPagePrevious.Click += btnPagePrevious_Click;
      // 
      // grpDocument
      // 
      grpDocument.Appearance.Options.UseTextOptions = true;
      grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      grpDocument.Location = new System.Drawing.Point(3, 80);
      grpDocument.Name = "grpDocument";
      grpDocument.Size = new System.Drawing.Size(317, 13);
      grpDocument.TabIndex = 0;
      grpDocument.Text = "Document";
      // 
      // btnPageFirst
      // 
      btnPageFirst.AllowFocus = false;
      btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnPageFirst.Enabled = false;
      btnPageFirst.ImageOptions.Image = Properties.Resources.PageFirst_32;
      btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnPageFirst.Location = new System.Drawing.Point(329, 3);
      btnPageFirst.Name = "btnPageFirst";
      btnPageFirst.Size = new System.Drawing.Size(44, 74);
      btnPageFirst.TabIndex = 10;
      btnPageFirst.TabStop = false;
      btnPageFirst.Text = "First";
      btnPageFirst.Click += btnPageFirst_Click;
      // 
      // verticalLine1
      // 
      verticalLine1.Location = new System.Drawing.Point(321, 6);
      verticalLine1.Name = "verticalLine1";
      verticalLine1.Size = new System.Drawing.Size(7, 85);
      verticalLine1.TabIndex = 8;
      verticalLine1.TabStop = false;
      // 
      // btnDocumentNext
      // 
      btnDocumentNext.AllowFocus = false;
      btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnDocumentNext.Enabled = false;
      btnDocumentNext.ImageOptions.Image = Properties.Resources.DocNext_32;
      btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnDocumentNext.Location = new System.Drawing.Point(186, 3);
      btnDocumentNext.Name = "btnDocumentNext";
      btnDocumentNext.Size = new System.Drawing.Size(44, 74);
      btnDocumentNext.TabIndex = 5;
      btnDocumentNext.TabStop = false;
      btnDocumentNext.Text = "Next";
      btnDocumentNext.Click += btnDocumentNext_Click;
      // 
      // btnDocumentPrevious
      // 
      btnDocumentPrevious.AllowFocus = false;
      btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnDocumentPrevious.Enabled = false;
      btnDocumentPrevious.ImageOptions.Image = Properties.Resources.DocPrevious_32;
      btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
      btnDocumentPrevious.Name = "btnDocumentPrevious";
      btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
      btnDocumentPrevious.TabIndex = 4;
      btnDocumentPrevious.TabStop = false;
      btnDocumentPrevious.Text = "Previous";
      btnDocumentPrevious.Click += btnDocumentPrevious_Click;
      // 
      // splitSettings
      // 
      splitSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
      splitSettings.Location = new System.Drawing.Point(0, 150);
      splitSettings.Name = "splitSettings";
      // 
      // splitSettings.Panel1
      // 
      splitSettings.Panel1.Controls.Add(grpViewer);
      splitSettings.Panel1.Text = "Panel1";
      // 
      // splitSettings.Panel2
      // 
      splitSettings.Panel2.Controls.Add(grpRules);
      splitSettings.Panel2.Text = "Panel2";
      splitSettings.Size = new System.Drawing.Size(570, 334);
      splitSettings.SplitterPosition = 279;
      splitSettings.TabIndex = 21;
      splitSettings.Text = "splitSettings";
      splitSettings.SplitterMoved += splitSettings_SplitterMoved;
      // 
      // grpViewer
      // 
      grpViewer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      grpViewer.Controls.Add(imgPage);
      grpViewer.Location = new System.Drawing.Point(-1, -6);
      grpViewer.Name = "grpViewer";
      grpViewer.Size = new System.Drawing.Size(280, 340);
      grpViewer.TabIndex = 5;
      // 
      // imgPage
      // 
      imgPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      imgPage.EditMode = EvlaNia.Controls.EditMode.View;
      imgPage.Location = new System.Drawing.Point(1, 11);
      imgPage.Name = "imgPage";
      imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
      imgPage.SelectionCm = (System.Drawing.RectangleF)resources.GetObject("imgPage.SelectionCm");
      imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
      imgPage.ShowPreview = false;
      imgPage.Size = new System.Drawing.Size(278, 328);
      imgPage.TabIndex = 0;
      imgPage.TabStop = false;
      // 
      // grpRules
      // 
      grpRules.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      grpRules.Controls.Add(btnRuleAdd);
      grpRules.Controls.Add(btnRuleEdit);
      grpRules.Controls.Add(btnRuleTestTo);
      grpRules.Controls.Add(btnRuleDelete);
      grpRules.Controls.Add(btnRuleMoveUp);
      grpRules.Controls.Add(btnRuleMoveDown);
      grpRules.Controls.Add(btnRuleDuplicate);
      grpRules.Controls.Add(lstRules);
      grpRules.Location = new System.Drawing.Point(0, -6);
      grpRules.Name = "grpRules";
      grpRules.Size = new System.Drawing.Size(279, 340);
      grpRules.TabIndex = 2;
      grpRules.Text = "Rules";
      // 
      // btnRuleAdd
      // 
      btnRuleAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleAdd.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
      btnRuleAdd.DropDownControl = popupMenuAdd;
      btnRuleAdd.Location = new System.Drawing.Point(198, 21);
      btnRuleAdd.Name = "btnRuleAdd";
      btnRuleAdd.Size = new System.Drawing.Size(75, 23);
      btnRuleAdd.TabIndex = 1;
      btnRuleAdd.Text = "Add";
      // 
      // popupMenuAdd
      // 
      popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuRuleExtract), new DevExpress.XtraBars.LinkPersistInfo(mnuRuleFind), new DevExpress.XtraBars.LinkPersistInfo(mnuRuleEdit), new DevExpress.XtraBars.LinkPersistInfo(mnuRuleFormat) });
      popupMenuAdd.Manager = barManagerPopupMenu;
      popupMenuAdd.Name = "popupMenuAdd";
      // 
      // btnRuleEdit
      // 
      btnRuleEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleEdit.Enabled = false;
      btnRuleEdit.Location = new System.Drawing.Point(198, 79);
      btnRuleEdit.Name = "btnRuleEdit";
      btnRuleEdit.Size = new System.Drawing.Size(75, 23);
      btnRuleEdit.TabIndex = 3;
      btnRuleEdit.Text = "Edit";
      btnRuleEdit.Click += btnRuleEdit_Click;
      // 
      // btnRuleTestTo
      // 
      btnRuleTestTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleTestTo.Appearance.Options.UseTextOptions = true;
      btnRuleTestTo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      btnRuleTestTo.Enabled = false;
      btnRuleTestTo.Location = new System.Drawing.Point(198, 137);
      btnRuleTestTo.Name = "btnRuleTestTo";
      btnRuleTestTo.Size = new System.Drawing.Size(75, 36);
      btnRuleTestTo.TabIndex = 4;
      btnRuleTestTo.Text = "Test up to Selected Rule";
      btnRuleTestTo.Click += btnRuleTestTo_Click;
      // 
      // btnRuleDelete
      // 
      btnRuleDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleDelete.Enabled = false;
      btnRuleDelete.Location = new System.Drawing.Point(198, 295);
      btnRuleDelete.Name = "btnRuleDelete";
      btnRuleDelete.Size = new System.Drawing.Size(75, 23);
      btnRuleDelete.TabIndex = 7;
      btnRuleDelete.Text = "Delete";
      btnRuleDelete.Click += btnRuleDelete_Click;
      // 
      // btnRuleMoveUp
      // 
      btnRuleMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleMoveUp.Enabled = false;
      btnRuleMoveUp.Location = new System.Drawing.Point(198, 208);
      btnRuleMoveUp.Name = "btnRuleMoveUp";
      btnRuleMoveUp.Size = new System.Drawing.Size(75, 23);
      btnRuleMoveUp.TabIndex = 5;
      btnRuleMoveUp.Text = "Move Up";
      btnRuleMoveUp.Click += btnRuleMoveUp_Click;
      // 
      // btnRuleMoveDown
      // 
      btnRuleMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleMoveDown.Enabled = false;
      btnRuleMoveDown.Location = new System.Drawing.Point(198, 237);
      btnRuleMoveDown.Name = "btnRuleMoveDown";
      btnRuleMoveDown.Size = new System.Drawing.Size(75, 23);
      btnRuleMoveDown.TabIndex = 6;
      btnRuleMoveDown.Text = "Move Down";
      btnRuleMoveDown.Click += btnRuleMoveDown_Click;
      // 
      // btnRuleDuplicate
      // 
      btnRuleDuplicate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      btnRuleDuplicate.Enabled = false;
      btnRuleDuplicate.Location = new System.Drawing.Point(198, 50);
      btnRuleDuplicate.Name = "btnRuleDuplicate";
      btnRuleDuplicate.Size = new System.Drawing.Size(75, 23);
      btnRuleDuplicate.TabIndex = 2;
      btnRuleDuplicate.Text = "Duplicate";
      btnRuleDuplicate.Click += btnRuleDuplicate_Click;
      // 
      // lstRules
      // 
      lstRules.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lstRules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colNumber, colEnabled, colDescription, colRule, colSettings, colSetup });
      lstRules.Cursor = System.Windows.Forms.Cursors.Default;
      lstRules.Location = new System.Drawing.Point(6, 21);
      lstRules.Name = "lstRules";
      lstRules.OptionsMenu.EnableColumnMenu = false;
      lstRules.OptionsNavigation.UseTabKey = false;
      lstRules.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstRules.OptionsSelection.MultiSelect = true;
      lstRules.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
      lstRules.OptionsView.ShowIndicator = false;
      lstRules.OptionsView.ShowRoot = false;
      lstRules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { chkEnabled, btnEditSetup });
      lstRules.Size = new System.Drawing.Size(187, 313);
      lstRules.TabIndex = 0;
      lstRules.GetNodeDisplayValue += lstRules_GetNodeDisplayValue;
      lstRules.FocusedNodeChanged += lstRules_FocusedNodeChanged;
      lstRules.SelectionChanged += lstRules_SelectionChanged;
      lstRules.MouseDoubleClick += lstRules_MouseDoubleClick;
      lstRules.MouseUp += lstRules_MouseUp;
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
      // colEnabled
      // 
      colEnabled.Caption = "Apply";
      colEnabled.ColumnEdit = chkEnabled;
      colEnabled.FieldName = "Apply";
      colEnabled.Name = "colEnabled";
      colEnabled.OptionsColumn.AllowMove = false;
      colEnabled.OptionsColumn.AllowSort = false;
      colEnabled.OptionsColumn.FixedWidth = true;
      colEnabled.OptionsFilter.AllowFilter = false;
      colEnabled.ToolTip = "Apply";
      colEnabled.Visible = true;
      colEnabled.VisibleIndex = 1;
      colEnabled.Width = 20;
      // 
      // chkEnabled
      // 
      chkEnabled.AutoHeight = false;
      chkEnabled.Caption = "Check";
      chkEnabled.Name = "chkEnabled";
      chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
      // 
      // colDescription
      // 
      colDescription.Caption = "Description";
      colDescription.FieldName = "Description";
      colDescription.Name = "colDescription";
      colDescription.OptionsColumn.AllowEdit = false;
      colDescription.OptionsColumn.AllowMove = false;
      colDescription.OptionsColumn.AllowSort = false;
      colDescription.OptionsColumn.FixedWidth = true;
      colDescription.OptionsColumn.ReadOnly = true;
      colDescription.OptionsFilter.AllowFilter = false;
      colDescription.ToolTip = "Description";
      colDescription.Visible = true;
      colDescription.VisibleIndex = 2;
      colDescription.Width = 40;
      // 
      // colRule
      // 
      colRule.Caption = "Rule";
      colRule.FieldName = "Rule";
      colRule.Name = "colRule";
      colRule.OptionsColumn.AllowEdit = false;
      colRule.OptionsColumn.AllowMove = false;
      colRule.OptionsColumn.AllowSort = false;
      colRule.OptionsColumn.ReadOnly = true;
      colRule.OptionsFilter.AllowFilter = false;
      colRule.Visible = true;
      colRule.VisibleIndex = 3;
      colRule.Width = 35;
      // 
      // colSettings
      // 
      colSettings.Caption = "Settings";
      colSettings.FieldName = "Settings";
      colSettings.Name = "colSettings";
      colSettings.OptionsColumn.AllowEdit = false;
      colSettings.OptionsColumn.AllowMove = false;
      colSettings.OptionsColumn.AllowSort = false;
      colSettings.OptionsColumn.ReadOnly = true;
      colSettings.OptionsFilter.AllowFilter = false;
      colSettings.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
      colSettings.Visible = true;
      colSettings.VisibleIndex = 4;
      colSettings.Width = 36;
      // 
      // colSetup
      // 
      colSetup.ColumnEdit = btnEditSetup;
      colSetup.Name = "colSetup";
      colSetup.OptionsColumn.AllowMove = false;
      colSetup.OptionsColumn.AllowSort = false;
      colSetup.OptionsColumn.FixedWidth = true;
      colSetup.OptionsFilter.AllowFilter = false;
      colSetup.ToolTip = "Setup";
      colSetup.Visible = true;
      colSetup.VisibleIndex = 5;
      colSetup.Width = 24;
      // 
      // btnEditSetup
      // 
      btnEditSetup.AutoHeight = false;
      btnEditSetup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
      btnEditSetup.Name = "btnEditSetup";
      btnEditSetup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      btnEditSetup.ButtonClick += btnEditSetup_ButtonClick;
      // 
      // btnTest
      // 
      btnTest.AllowFocus = false;
      btnTest.Appearance.Options.UseTextOptions = true;
      btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
      btnTest.DropDownControl = popupMenuTest;
      btnTest.ImageOptions.Image = Properties.Resources.Test_32;
      btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      btnTest.Location = new System.Drawing.Point(5, 3);
      btnTest.MenuManager = barManagerPopupMenu;
      btnTest.Name = "btnTest";
      btnTest.Size = new System.Drawing.Size(76, 74);
      btnTest.TabIndex = 2;
      btnTest.TabStop = false;
      btnTest.Tag = "Test";
      btnTest.Text = "Test";
      btnTest.Click += btnTest_Click;
      // 
      // popupMenuTest
      // 
      popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(chkAutoTest), new DevExpress.XtraBars.LinkPersistInfo(popTestUpTo), new DevExpress.XtraBars.LinkPersistInfo(btnResultListSetup, true) });
      popupMenuTest.Manager = barManagerPopupMenu;
      popupMenuTest.Name = "popupMenuTest";
      // 
      // verticalLine4
      // 
      verticalLine4.Location = new System.Drawing.Point(81, 6);
      verticalLine4.Name = "verticalLine4";
      verticalLine4.Size = new System.Drawing.Size(7, 85);
      verticalLine4.TabIndex = 3;
      verticalLine4.TabStop = false;
      // 
      // verticalLine3
      // 
      verticalLine3.Location = new System.Drawing.Point(-3, 6);
      verticalLine3.Name = "verticalLine3";
      verticalLine3.Size = new System.Drawing.Size(7, 85);
      verticalLine3.TabIndex = 0;
      verticalLine3.TabStop = false;
      // 
      // grpTest
      // 
      grpTest.Appearance.Options.UseTextOptions = true;
      grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      grpTest.Location = new System.Drawing.Point(5, 80);
      grpTest.Name = "grpTest";
      grpTest.Size = new System.Drawing.Size(75, 13);
      grpTest.TabIndex = 1;
      grpTest.Text = "Test";
      // 
      // grpResult
      // 
      grpResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      grpResult.Controls.Add(lstValues);
      grpResult.Location = new System.Drawing.Point(0, 92);
      grpResult.Name = "grpResult";
      grpResult.Size = new System.Drawing.Size(247, 392);
      grpResult.TabIndex = 4;
      grpResult.Text = "Result";
      // 
      // lstValues
      // 
      lstValues.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lstValues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colFieldName, colOriginalValue, colProcessedValue, colProcessed, colShowProcessed });
      lstValues.Cursor = System.Windows.Forms.Cursors.Default;
      lstValues.Location = new System.Drawing.Point(6, 20);
      lstValues.Name = "lstValues";
      lstValues.OptionsFind.AllowIncrementalSearch = true;
      lstValues.OptionsMenu.EnableColumnMenu = false;
      lstValues.OptionsNavigation.UseTabKey = false;
      lstValues.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstValues.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
      lstValues.OptionsView.ShowIndicator = false;
      lstValues.OptionsView.ShowRoot = false;
      lstValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { lblNothing, btnShowProcessed, txtProcessed });
      lstValues.Size = new System.Drawing.Size(235, 366);
      lstValues.TabIndex = 0;
      lstValues.CustomNodeCellEdit += lstValues_CustomNodeCellEdit;
      lstValues.FocusedNodeChanged += lstValues_FocusedNodeChanged;
      lstValues.MouseDoubleClick += lstValues_MouseDoubleClick;
      // 
      // colFieldName
      // 
      colFieldName.AppearanceCell.Options.UseTextOptions = true;
      colFieldName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      colFieldName.Caption = "Field";
      colFieldName.FieldName = "Field";
      colFieldName.MinWidth = 100;
      colFieldName.Name = "colFieldName";
      colFieldName.OptionsColumn.AllowEdit = false;
      colFieldName.OptionsColumn.AllowMove = false;
      colFieldName.OptionsColumn.AllowMoveToCustomizationForm = false;
      colFieldName.OptionsColumn.AllowSort = false;
      colFieldName.OptionsColumn.FixedWidth = true;
      colFieldName.OptionsColumn.ReadOnly = true;
      colFieldName.OptionsFilter.AllowFilter = false;
      colFieldName.Visible = true;
      colFieldName.VisibleIndex = 0;
      colFieldName.Width = 100;
      // 
      // colOriginalValue
      // 
      colOriginalValue.AppearanceCell.Options.UseTextOptions = true;
      colOriginalValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      colOriginalValue.Caption = "Original Value";
      colOriginalValue.FieldName = "Original Value";
      colOriginalValue.MinWidth = 100;
      colOriginalValue.Name = "colOriginalValue";
      colOriginalValue.OptionsColumn.AllowEdit = false;
      colOriginalValue.OptionsColumn.AllowMove = false;
      colOriginalValue.OptionsColumn.AllowMoveToCustomizationForm = false;
      colOriginalValue.OptionsColumn.AllowSort = false;
      colOriginalValue.OptionsColumn.FixedWidth = true;
      colOriginalValue.OptionsColumn.ReadOnly = true;
      colOriginalValue.OptionsFilter.AllowFilter = false;
      colOriginalValue.Width = 100;
      // 
      // colProcessedValue
      // 
      colProcessedValue.AppearanceCell.Options.UseTextOptions = true;
      colProcessedValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      colProcessedValue.Caption = "Processed Value";
      colProcessedValue.ColumnEdit = txtProcessed;
      colProcessedValue.FieldName = "Processed Value";
      colProcessedValue.MinWidth = 120;
      colProcessedValue.Name = "colProcessedValue";
      colProcessedValue.OptionsColumn.AllowEdit = false;
      colProcessedValue.OptionsColumn.AllowMove = false;
      colProcessedValue.OptionsColumn.AllowSort = false;
      colProcessedValue.OptionsFilter.AllowFilter = false;
      colProcessedValue.Visible = true;
      colProcessedValue.VisibleIndex = 1;
      colProcessedValue.Width = 500;
      // 
      // txtProcessed
      // 
      txtProcessed.Name = "txtProcessed";
      txtProcessed.ReadOnly = true;
      // 
      // colProcessed
      // 
      colProcessed.Name = "colProcessed";
      colProcessed.OptionsColumn.AllowSort = false;
      colProcessed.OptionsFilter.AllowFilter = false;
      // 
      // colShowProcessed
      // 
      colShowProcessed.ColumnEdit = btnShowProcessed;
      colShowProcessed.Name = "colShowProcessed";
      colShowProcessed.OptionsColumn.AllowMove = false;
      colShowProcessed.OptionsColumn.AllowSort = false;
      colShowProcessed.OptionsColumn.FixedWidth = true;
      colShowProcessed.OptionsFilter.AllowFilter = false;
      colShowProcessed.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
      colShowProcessed.Visible = true;
      colShowProcessed.VisibleIndex = 2;
      colShowProcessed.Width = 20;
      // 
      // btnShowProcessed
      // 
      btnShowProcessed.AutoHeight = false;
      btnShowProcessed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      btnShowProcessed.Name = "btnShowProcessed";
      btnShowProcessed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      btnShowProcessed.ButtonClick += btnShowProcessed_ButtonClick;
      // 
      // lblNothing
      // 
      lblNothing.Name = "lblNothing";
      lblNothing.NullText = " ";
      // 
      // btnHelp
      // 
      btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      btnHelp.Location = new System.Drawing.Point(569, 496);
      btnHelp.Name = "btnHelp";
      btnHelp.Size = new System.Drawing.Size(75, 23);
      btnHelp.TabIndex = 2;
      btnHelp.Text = "Help";
      btnHelp.Click += btnHelp_Click;
      // 
      // popupMenuSettings
      // 
      popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuCopy), new DevExpress.XtraBars.LinkPersistInfo(mnuPaste) });
      popupMenuSettings.Manager = barManagerPopupMenu;
      popupMenuSettings.Name = "popupMenuSettings";
      popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
      // 
      // popupMenuRightClick
      // 
      popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnRuleTestAll), new DevExpress.XtraBars.LinkPersistInfo(btnRuleTestToThis), new DevExpress.XtraBars.LinkPersistInfo(mnuCopy, true), new DevExpress.XtraBars.LinkPersistInfo(mnuPaste) });
      popupMenuRightClick.Manager = barManagerPopupMenu;
      popupMenuRightClick.Name = "popupMenuRightClick";
      popupMenuRightClick.BeforePopup += popupMenuRightClick_BeforePopup;
      // 
      // btnSettings
      // 
      btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
      btnSettings.DropDownControl = popupMenuSettings;
      btnSettings.Location = new System.Drawing.Point(12, 496);
      btnSettings.Name = "btnSettings";
      btnSettings.Size = new System.Drawing.Size(75, 23);
      btnSettings.TabIndex = 1;
      btnSettings.Text = "Settings";
      // 
      // timerAutoTest
      // 
      timerAutoTest.Tick += timerAutoTest_Tick;
      // 
      // ExtractSetupDialog
      // 
      AcceptButton = btnOK;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new System.Drawing.Size(834, 531);
      Controls.Add(btnHelp);
      Controls.Add(btnSettings);
      Controls.Add(btnCancel);
      Controls.Add(btnOK);
      Controls.Add(splitResult);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      IconOptions.ShowIcon = false;
      MinimizeBox = false;
      Name = "ExtractSetupDialog";
      ShowInTaskbar = false;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "Extract - Setup";
      FormClosing += ExtractSetupDialog_FormClosing;
      Load += ExtractSetupDialog_Load;
      SizeChanged += ExtractSetupDialog_SizeChanged;
      KeyDown += ExtractSetupDialog_KeyDown;
      KeyUp += ExtractSetupDialog_KeyUp;
      Layout += ExtractSetupDialog_Layout;
      ((System.ComponentModel.ISupportInitialize)(splitResult.Panel1)).EndInit();
      splitResult.Panel1.ResumeLayout(false);
      splitResult.Panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(splitResult.Panel2)).EndInit();
      splitResult.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(splitResult)).EndInit();
      splitResult.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lstMruContainer)).EndInit();
      lstMruContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(lstMru)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lstFile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(splitSettings.Panel1)).EndInit();
      splitSettings.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(splitSettings.Panel2)).EndInit();
      splitSettings.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(splitSettings)).EndInit();
      splitSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(grpViewer)).EndInit();
      grpViewer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(grpRules)).EndInit();
      grpRules.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(popupMenuAdd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lstRules)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(chkEnabled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(btnEditSetup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(popupMenuTest)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grpResult)).EndInit();
      grpResult.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(lstValues)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtProcessed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(btnShowProcessed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lblNothing)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(popupMenuRightClick)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
