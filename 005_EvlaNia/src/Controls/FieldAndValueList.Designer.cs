using System.Linq;

namespace EvlaNia.Controls {
  public class FieldAndValueList : DevExpress.XtraEditors.XtraUserControl {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null))
      {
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
      this.components = new System.ComponentModel.Container();
      this.btnResultListSetup = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleEditCalcNumber = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleEditCalcTimeSpan = new DevExpress.XtraBars.BarButtonItem();
      this.mnuRuleFind = new DevExpress.XtraBars.BarSubItem();
      this.mnuRuleFindLine = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleFindLineWithLineNumber = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindLineWithMask = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindNumber = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindWithRegEx = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindSelectedText = new DevExpress.XtraBars.BarButtonItem();
      this.mnuRuleFindWord = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleFindWordWithConfidence = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindWordWithMask = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindWordWithType = new DevExpress.XtraBars.BarButtonItem();
      this.mnuRuleFindWordGroup = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleFindWordGroupWithMask = new DevExpress.XtraBars.BarButtonItem();
      this.mnuLookup = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleFindLookupDatabase = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFindProcedure = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleTestToThis = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleTestAll = new DevExpress.XtraBars.BarButtonItem();
      this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
      this.mnuRuleFormat = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleFormatAzureAISummarize = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFormatChangeCase = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFormatCsv = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFormatDateAndTime = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFormatNumber = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleFormatText = new DevExpress.XtraBars.BarButtonItem();
      this.popTestUpTo = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleEditCalcDate = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
      this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
      this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
      this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.btnRuleExtractBarcode = new DevExpress.XtraBars.BarButtonItem();
      this.mnuRuleExtract = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleExtractMark = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleExtractText = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleExtractAzure = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleExtractAzureForm = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleExtractTextHiAcc = new DevExpress.XtraBars.BarButtonItem();
      this.mnuRuleEdit = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleEditRemove = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleEditReplaceText = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleEditReserve = new DevExpress.XtraBars.BarButtonItem();
      this.btnRuleEditSetFieldValue = new DevExpress.XtraBars.BarButtonItem();
      this.mnuRuleCalculate = new DevExpress.XtraBars.BarSubItem();
      this.btnRuleEditCalcTotal = new DevExpress.XtraBars.BarButtonItem();
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
      this.lstLabels = new DevExpress.XtraTreeList.TreeList();
      this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.chkShow = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
      this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
      this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
      this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstLabels)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtText)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkShow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
      this.SuspendLayout();
      // 
      // btnResultListSetup
      // 
      this.btnResultListSetup.Caption = "Result List Setup...";
      this.btnResultListSetup.Id = 90;
      this.btnResultListSetup.Name = "btnResultListSetup";
      // 
      // btnRuleEditCalcNumber
      // 
      this.btnRuleEditCalcNumber.Caption = "Number";
      this.btnRuleEditCalcNumber.Id = 82;
      this.btnRuleEditCalcNumber.Name = "btnRuleEditCalcNumber";
      // 
      // btnRuleEditCalcTimeSpan
      // 
      this.btnRuleEditCalcTimeSpan.Caption = "Time Span";
      this.btnRuleEditCalcTimeSpan.Id = 83;
      this.btnRuleEditCalcTimeSpan.Name = "btnRuleEditCalcTimeSpan";
      // 
      // mnuRuleFind
      // 
      this.mnuRuleFind.Caption = "Find";
      this.mnuRuleFind.Id = 7;
      this.mnuRuleFind.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFindLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWithRegEx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindSelectedText),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFindWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleFindWordGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLookup, true)});
      this.mnuRuleFind.Name = "mnuRuleFind";
      // 
      // mnuRuleFindLine
      // 
      this.mnuRuleFindLine.Caption = "Line";
      this.mnuRuleFindLine.Id = 71;
      this.mnuRuleFindLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindLineWithLineNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindLineWithMask)});
      this.mnuRuleFindLine.Name = "mnuRuleFindLine";
      // 
      // btnRuleFindLineWithLineNumber
      // 
      this.btnRuleFindLineWithLineNumber.Caption = "with Line Number";
      this.btnRuleFindLineWithLineNumber.Id = 75;
      this.btnRuleFindLineWithLineNumber.Name = "btnRuleFindLineWithLineNumber";
      // 
      // btnRuleFindLineWithMask
      // 
      this.btnRuleFindLineWithMask.Caption = "with Mask / Words";
      this.btnRuleFindLineWithMask.Id = 72;
      this.btnRuleFindLineWithMask.Name = "btnRuleFindLineWithMask";
      // 
      // btnRuleFindNumber
      // 
      this.btnRuleFindNumber.Caption = "Number";
      this.btnRuleFindNumber.Id = 65;
      this.btnRuleFindNumber.Name = "btnRuleFindNumber";
      // 
      // btnRuleFindWithRegEx
      // 
      this.btnRuleFindWithRegEx.Caption = "with Regular Expression";
      this.btnRuleFindWithRegEx.Id = 94;
      this.btnRuleFindWithRegEx.Name = "btnRuleFindWithRegEx";
      // 
      // btnRuleFindSelectedText
      // 
      this.btnRuleFindSelectedText.Caption = "Selected Text";
      this.btnRuleFindSelectedText.Id = 88;
      this.btnRuleFindSelectedText.Name = "btnRuleFindSelectedText";
      // 
      // mnuRuleFindWord
      // 
      this.mnuRuleFindWord.Caption = "Word";
      this.mnuRuleFindWord.Id = 62;
      this.mnuRuleFindWord.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordWithConfidence),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordWithMask),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordWithType)});
      this.mnuRuleFindWord.Name = "mnuRuleFindWord";
      // 
      // btnRuleFindWordWithConfidence
      // 
      this.btnRuleFindWordWithConfidence.Caption = "with Confidence";
      this.btnRuleFindWordWithConfidence.Id = 89;
      this.btnRuleFindWordWithConfidence.Name = "btnRuleFindWordWithConfidence";
      // 
      // btnRuleFindWordWithMask
      // 
      this.btnRuleFindWordWithMask.Caption = "with Mask / Words";
      this.btnRuleFindWordWithMask.Id = 63;
      this.btnRuleFindWordWithMask.Name = "btnRuleFindWordWithMask";
      // 
      // btnRuleFindWordWithType
      // 
      this.btnRuleFindWordWithType.Caption = "with Type";
      this.btnRuleFindWordWithType.Id = 64;
      this.btnRuleFindWordWithType.Name = "btnRuleFindWordWithType";
      // 
      // mnuRuleFindWordGroup
      // 
      this.mnuRuleFindWordGroup.Caption = "Word Group";
      this.mnuRuleFindWordGroup.Id = 78;
      this.mnuRuleFindWordGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindWordGroupWithMask)});
      this.mnuRuleFindWordGroup.Name = "mnuRuleFindWordGroup";
      // 
      // btnRuleFindWordGroupWithMask
      // 
      this.btnRuleFindWordGroupWithMask.Caption = "with Mask / Words";
      this.btnRuleFindWordGroupWithMask.Id = 79;
      this.btnRuleFindWordGroupWithMask.Name = "btnRuleFindWordGroupWithMask";
      // 
      // mnuLookup
      // 
      this.mnuLookup.Caption = "Lookup";
      this.mnuLookup.Id = 86;
      this.mnuLookup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindLookupDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFindProcedure)});
      this.mnuLookup.Name = "mnuLookup";
      // 
      // btnRuleFindLookupDatabase
      // 
      this.btnRuleFindLookupDatabase.Caption = "Database";
      this.btnRuleFindLookupDatabase.Id = 91;
      this.btnRuleFindLookupDatabase.Name = "btnRuleFindLookupDatabase";
      // 
      // btnRuleFindProcedure
      // 
      this.btnRuleFindProcedure.Caption = "Stored Procedure";
      this.btnRuleFindProcedure.Id = 85;
      this.btnRuleFindProcedure.Name = "btnRuleFindProcedure";
      // 
      // btnRuleTestToThis
      // 
      this.btnRuleTestToThis.Caption = "Test up to This Rule";
      this.btnRuleTestToThis.Id = 8;
      this.btnRuleTestToThis.Name = "btnRuleTestToThis";
      // 
      // btnRuleTestAll
      // 
      this.btnRuleTestAll.Caption = "Test All Rules";
      this.btnRuleTestAll.Id = 10;
      this.btnRuleTestAll.Name = "btnRuleTestAll";
      // 
      // chkAutoTest
      // 
      this.chkAutoTest.Caption = "Auto Test";
      this.chkAutoTest.Id = 60;
      this.chkAutoTest.Name = "chkAutoTest";
      // 
      // mnuRuleFormat
      // 
      this.mnuRuleFormat.Caption = "Format";
      this.mnuRuleFormat.Id = 66;
      this.mnuRuleFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatAzureAISummarize),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatChangeCase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatDateAndTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleFormatText)});
      this.mnuRuleFormat.Name = "mnuRuleFormat";
      // 
      // btnRuleFormatAzureAISummarize
      // 
      this.btnRuleFormatAzureAISummarize.Caption = "Azure AI Summarize";
      this.btnRuleFormatAzureAISummarize.Id = 95;
      this.btnRuleFormatAzureAISummarize.Name = "btnRuleFormatAzureAISummarize";
      // 
      // btnRuleFormatChangeCase
      // 
      this.btnRuleFormatChangeCase.Caption = "Change Case";
      this.btnRuleFormatChangeCase.Id = 67;
      this.btnRuleFormatChangeCase.Name = "btnRuleFormatChangeCase";
      // 
      // btnRuleFormatCsv
      // 
      this.btnRuleFormatCsv.Caption = "CSV";
      this.btnRuleFormatCsv.Id = 93;
      this.btnRuleFormatCsv.Name = "btnRuleFormatCsv";
      // 
      // btnRuleFormatDateAndTime
      // 
      this.btnRuleFormatDateAndTime.Caption = "Date and Time";
      this.btnRuleFormatDateAndTime.Id = 68;
      this.btnRuleFormatDateAndTime.Name = "btnRuleFormatDateAndTime";
      // 
      // btnRuleFormatNumber
      // 
      this.btnRuleFormatNumber.Caption = "Number";
      this.btnRuleFormatNumber.Id = 69;
      this.btnRuleFormatNumber.Name = "btnRuleFormatNumber";
      // 
      // btnRuleFormatText
      // 
      this.btnRuleFormatText.Caption = "Text";
      this.btnRuleFormatText.Id = 70;
      this.btnRuleFormatText.Name = "btnRuleFormatText";
      // 
      // popTestUpTo
      // 
      this.popTestUpTo.Caption = "Test up to Selected Rule";
      this.popTestUpTo.Id = 74;
      this.popTestUpTo.Name = "popTestUpTo";
      // 
      // btnRuleEditCalcDate
      // 
      this.btnRuleEditCalcDate.Caption = "Date";
      this.btnRuleEditCalcDate.Id = 81;
      this.btnRuleEditCalcDate.Name = "btnRuleEditCalcDate";
      // 
      // popupMenuRightClick
      // 
      this.popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
      this.popupMenuRightClick.Manager = this.barManagerPopupMenu;
      this.popupMenuRightClick.Name = "popupMenuRightClick";
      this.popupMenuRightClick.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuRightClick_BeforePopup);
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
      // barManagerPopupMenu
      // 
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
      this.barManagerPopupMenu.Form = this;
      this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.btnRuleExtractBarcode,
            this.mnuRuleExtract,
            this.mnuRuleEdit,
            this.btnRuleEditSetFieldValue,
            this.mnuRuleFind,
            this.btnRuleTestToThis,
            this.btnRuleExtractText,
            this.btnRuleTestAll,
            this.chkAutoTest,
            this.btnRuleEditReplaceText,
            this.mnuRuleFindWord,
            this.btnRuleFindWordWithMask,
            this.btnRuleFindWordWithType,
            this.btnRuleFindNumber,
            this.mnuRuleFormat,
            this.btnRuleFormatChangeCase,
            this.btnRuleFormatDateAndTime,
            this.btnRuleFormatNumber,
            this.btnRuleFormatText,
            this.mnuRuleFindLine,
            this.btnRuleFindLineWithMask,
            this.btnRuleEditRemove,
            this.popTestUpTo,
            this.btnRuleFindLineWithLineNumber,
            this.btnRuleEditReserve,
            this.mnuRuleFindWordGroup,
            this.btnRuleFindWordGroupWithMask,
            this.mnuRuleCalculate,
            this.btnRuleEditCalcDate,
            this.btnRuleEditCalcNumber,
            this.btnRuleEditCalcTimeSpan,
            this.btnRuleExtractMark,
            this.btnRuleFindProcedure,
            this.mnuLookup,
            this.btnRuleExtractAzure,
            this.btnRuleFindSelectedText,
            this.btnRuleFindWordWithConfidence,
            this.btnResultListSetup,
            this.btnRuleFindLookupDatabase,
            this.btnRuleExtractAzureForm,
            this.btnRuleFormatCsv,
            this.btnRuleFindWithRegEx,
            this.btnRuleFormatAzureAISummarize,
            this.btnRuleExtractTextHiAcc,
            this.btnRuleEditCalcTotal});
      this.barManagerPopupMenu.MaxItemId = 98;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new System.Drawing.Size(250, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 168);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size(250, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 168);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(250, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 168);
      // 
      // btnRuleExtractBarcode
      // 
      this.btnRuleExtractBarcode.Caption = "Barcode";
      this.btnRuleExtractBarcode.Id = 2;
      this.btnRuleExtractBarcode.Name = "btnRuleExtractBarcode";
      // 
      // mnuRuleExtract
      // 
      this.mnuRuleExtract.Caption = "Extract";
      this.mnuRuleExtract.Id = 3;
      this.mnuRuleExtract.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractBarcode),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractMark),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractAzure),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractAzureForm),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleExtractTextHiAcc)});
      this.mnuRuleExtract.Name = "mnuRuleExtract";
      // 
      // btnRuleExtractMark
      // 
      this.btnRuleExtractMark.Caption = "Mark Detection";
      this.btnRuleExtractMark.Id = 84;
      this.btnRuleExtractMark.Name = "btnRuleExtractMark";
      // 
      // btnRuleExtractText
      // 
      this.btnRuleExtractText.Caption = "Text";
      this.btnRuleExtractText.Id = 9;
      this.btnRuleExtractText.Name = "btnRuleExtractText";
      // 
      // btnRuleExtractAzure
      // 
      this.btnRuleExtractAzure.Caption = "Text (Azure AI Vision)";
      this.btnRuleExtractAzure.Id = 87;
      this.btnRuleExtractAzure.Name = "btnRuleExtractAzure";
      // 
      // btnRuleExtractAzureForm
      // 
      this.btnRuleExtractAzureForm.Caption = "Text (Azure AI Document Intelligence)";
      this.btnRuleExtractAzureForm.Id = 92;
      this.btnRuleExtractAzureForm.Name = "btnRuleExtractAzureForm";
      // 
      // btnRuleExtractTextHiAcc
      // 
      this.btnRuleExtractTextHiAcc.Caption = "Text (High-Accuracy OCR)";
      this.btnRuleExtractTextHiAcc.Id = 96;
      this.btnRuleExtractTextHiAcc.Name = "btnRuleExtractTextHiAcc";
      // 
      // mnuRuleEdit
      // 
      this.mnuRuleEdit.Caption = "Edit";
      this.mnuRuleEdit.Id = 4;
      this.mnuRuleEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditReplaceText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditReserve),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditSetFieldValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRuleCalculate)});
      this.mnuRuleEdit.Name = "mnuRuleEdit";
      // 
      // btnRuleEditRemove
      // 
      this.btnRuleEditRemove.Caption = "Remove";
      this.btnRuleEditRemove.Id = 73;
      this.btnRuleEditRemove.Name = "btnRuleEditRemove";
      // 
      // btnRuleEditReplaceText
      // 
      this.btnRuleEditReplaceText.Caption = "Replace Text";
      this.btnRuleEditReplaceText.Id = 61;
      this.btnRuleEditReplaceText.Name = "btnRuleEditReplaceText";
      // 
      // btnRuleEditReserve
      // 
      this.btnRuleEditReserve.Caption = "Reserve";
      this.btnRuleEditReserve.Id = 76;
      this.btnRuleEditReserve.Name = "btnRuleEditReserve";
      // 
      // btnRuleEditSetFieldValue
      // 
      this.btnRuleEditSetFieldValue.Caption = "Set Field Value";
      this.btnRuleEditSetFieldValue.Id = 5;
      this.btnRuleEditSetFieldValue.Name = "btnRuleEditSetFieldValue";
      // 
      // mnuRuleCalculate
      // 
      this.mnuRuleCalculate.Caption = "Calculate";
      this.mnuRuleCalculate.Id = 80;
      this.mnuRuleCalculate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcTotal),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcDate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRuleEditCalcTimeSpan)});
      this.mnuRuleCalculate.Name = "mnuRuleCalculate";
      // 
      // btnRuleEditCalcTotal
      // 
      this.btnRuleEditCalcTotal.Caption = "Column Total";
      this.btnRuleEditCalcTotal.Id = 97;
      this.btnRuleEditCalcTotal.Name = "btnRuleEditCalcTotal";
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
      this.toolTipControllerPopupMenu.KeepWhileHovered = true;
      // 
      // lstLabels
      // 
      this.lstLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstLabels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colText,
            this.colValue});
      this.lstLabels.Location = new System.Drawing.Point(14, 0);
      this.lstLabels.Name = "lstLabels";
      this.lstLabels.OptionsBehavior.EditingMode = DevExpress.XtraTreeList.TreeListEditingMode.Inplace;
      this.lstLabels.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
      this.lstLabels.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
      this.lstLabels.OptionsMenu.EnableColumnMenu = false;
      this.lstLabels.OptionsNavigation.UseTabKey = false;
      this.lstLabels.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstLabels.OptionsSelection.MultiSelect = true;
      this.lstLabels.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
      this.lstLabels.OptionsView.ShowIndicator = false;
      this.lstLabels.OptionsView.ShowRoot = false;
      this.lstLabels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtText,
            this.chkShow,
            this.lblNothing,
            this.txtValue});
      this.lstLabels.Size = new System.Drawing.Size(161, 168);
      this.lstLabels.TabIndex = 5;
      this.lstLabels.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstLabels_GetNodeDisplayValue);
      this.lstLabels.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstLabels_CustomNodeCellEdit);
      this.lstLabels.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstLabels_FocusedNodeChanged);
      this.lstLabels.SelectionChanged += new System.EventHandler(this.lstLabels_SelectionChanged);
      this.lstLabels.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstLabels_MouseUp);
      // 
      // colNumber
      // 
      this.colNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colNumber.Name = "colNumber";
      this.colNumber.OptionsColumn.AllowEdit = false;
      this.colNumber.OptionsColumn.AllowFocus = false;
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
      this.colText.Caption = "Name";
      this.colText.ColumnEdit = this.txtText;
      this.colText.FieldName = "Name";
      this.colText.Name = "colText";
      this.colText.OptionsColumn.AllowMove = false;
      this.colText.OptionsColumn.AllowSort = false;
      this.colText.OptionsFilter.AllowFilter = false;
      this.colText.Visible = true;
      this.colText.VisibleIndex = 1;
      this.colText.Width = 60;
      // 
      // txtText
      // 
      this.txtText.AutoHeight = false;
      this.txtText.Name = "txtText";
      // 
      // colValue
      // 
      this.colValue.Caption = "Value";
      this.colValue.ColumnEdit = this.txtValue;
      this.colValue.FieldName = "Value";
      this.colValue.Name = "colValue";
      this.colValue.OptionsColumn.AllowMove = false;
      this.colValue.OptionsColumn.AllowSort = false;
      this.colValue.OptionsFilter.AllowFilter = false;
      this.colValue.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      this.colValue.Visible = true;
      this.colValue.VisibleIndex = 2;
      this.colValue.Width = 69;
      // 
      // txtValue
      // 
      this.txtValue.AutoHeight = false;
      this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtValue.Name = "txtValue";
      this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
      this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
      // 
      // chkShow
      // 
      this.chkShow.AutoHeight = false;
      this.chkShow.Name = "chkShow";
      // 
      // lblNothing
      // 
      this.lblNothing.Name = "lblNothing";
      this.lblNothing.NullText = " ";
      this.lblNothing.ReadOnly = true;
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAdd.Location = new System.Drawing.Point(175, 0);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(75, 23);
      this.btnAdd.TabIndex = 6;
      this.btnAdd.Text = "Add";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelete.Enabled = false;
      this.btnDelete.Location = new System.Drawing.Point(175, 87);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(75, 23);
      this.btnDelete.TabIndex = 9;
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMoveDown.Enabled = false;
      this.btnMoveDown.Location = new System.Drawing.Point(175, 58);
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
      this.btnMoveDown.TabIndex = 8;
      this.btnMoveDown.Text = "Move Down";
      this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMoveUp.Enabled = false;
      this.btnMoveUp.Location = new System.Drawing.Point(175, 29);
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
      this.btnMoveUp.TabIndex = 7;
      this.btnMoveUp.Text = "Move Up";
      this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
      // 
      // FieldAndValueList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lstLabels);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnMoveDown);
      this.Controls.Add(this.btnMoveUp);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "FieldAndValueList";
      this.Size = new System.Drawing.Size(250, 168);
      this.SizeChanged += new System.EventHandler(this.FieldAndValueList_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstLabels)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtText)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkShow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    [System.ComponentModel.DefaultValue("Label")]
    public string Caption {
      get { return this.lstLabels.Columns[1].Caption; }
      set { this.lstLabels.Columns[1].Caption = value; }
    }

    public event System.ComponentModel.CancelEventHandler BeforePopup;
    public event DevExpress.XtraBars.ItemClickEventHandler CopyClick;
    public event DevExpress.XtraBars.ItemClickEventHandler PasteClick;

    public EvlaNia.Actions.FieldAndValue[] Fields {
      get {
        var fields = new System.Collections.Generic.List<EvlaNia.Actions.FieldAndValue>();
        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.lstLabels.Nodes) {
          var @field = node [this.colText] as string;
          if (!string.IsNullOrEmpty (@field)) {
            var Field = node.Tag as EvlaNia.Actions.FieldAndValue;
            Field.FieldLabel = @field;
            Field.Value = this.m_Menu.Normalize (node [this.colValue] as string);
            fields.Add (Field);
          }
        }
        return fields.ToArray ();
      }
      set {
        int i;
        DevExpress.XtraTreeList.Nodes.TreeListNode node;
        for (i = 0 ; i < value.Length + 1 ; i++) {
          if (i >= this.lstLabels.Nodes.Count) { this.AppendNewNode (this.lstLabels); }
          node = this.lstLabels.Nodes [i];
          if (i < value.Length) {
            node.Tag = value [i];
            node [this.colText] = value [i].FieldLabel;
            node [this.colValue] = this.m_Menu.Localize (value [i].Value, true);
          }
        }
        this.lstLabels.FocusedNode = null;
        for (i = this.lstLabels.AllNodesCount ; --i > value.Length ;) { this.lstLabels.DeleteNode (this.lstLabels.Nodes [value.Length]); }
        if (0 < this.lstLabels.Nodes.Count) { this.lstLabels.FocusedNode = this.lstLabels.Nodes [0]; }
      }
    }

    [System.ComponentModel.Browsable (false)]
    public EvlaNia.Evaluate.EvaluateText Evaluator {
      get { return this.m_Menu.Evaluator; }
      set { if (null != value) { this.m_Menu.Evaluator = value; } }
    }
    private readonly EvaluateMenu m_Menu = new EvaluateMenu ();
    private readonly System.Drawing.Color m_ValidForeColor;
    private DevExpress.XtraBars.PopupMenu m_PopupMenu;
    private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;

    public FieldAndValueList () {
      this.InitializeComponent ();
      this.m_ValidForeColor = this.txtValue.Appearance.ForeColor;
    }

    private void lstLabels_GetNodeDisplayValue (object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e) {
      if (0 == e.Column.VisibleIndex) {
        var tree = e.Column.TreeList;
        var line = tree.GetVisibleIndexByNode (e.Node) + 1;
        if (line < tree.Nodes.Count) { e.Value = System.Convert.ToString (line); }
      }
    }

    private void lstLabels_CustomNodeCellEdit (object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e) {
      if (e.Column == this.colValue) {
        if (this.lstLabels.GetVisibleIndexByNode (e.Node) + 1 == this.lstLabels.Nodes.Count) {
          e.RepositoryItem = this.lblNothing;
        } else {
          e.RepositoryItem = this.txtValue;
        }
      }
    }

    private int m_Gap = -1;

    private void btnAdd_Click (object sender, System.EventArgs e) {
      this.lstLabels.Focus ();
      if (null == this.lstLabels.FocusedNode) { this.lstLabels.FocusedNode = 0 < this.lstLabels.Nodes.Count ? this.lstLabels.Nodes [this.lstLabels.Nodes.Count - 1] : this.AppendNewNode (this.lstLabels); }
      if (!string.IsNullOrEmpty (this.lstLabels.FocusedNode [this.colText] as string)) {
        var focusRow = this.lstLabels.Nodes.IndexOf (this.lstLabels.FocusedNode);
        var node = this.AppendNewNode (this.lstLabels);
        this.lstLabels.SetNodeIndex (node, focusRow + 1);
        this.lstLabels.FocusedNode = node;
      }
      this.MakeFocusedLineVisible ();
      System.Windows.Forms.SendKeys.Send ("{F2}");
    }

    private void btnMoveUp_Click (object sender, System.EventArgs e) {
      if (0 < this.lstLabels.Selection.Count) {
        var selections = this.lstLabels.Selection.OrderBy (node => this.lstLabels.GetVisibleIndexByNode (node)).ToArray ();
        var focus = System.Math.Max (this.lstLabels.GetVisibleIndexByNode (selections [0]) - 1, 0);
        var i = focus;
        var modified = false;
        foreach (var node in selections) {
          if (i != this.lstLabels.GetNodeIndex (node)) {
            modified = true;
            this.lstLabels.SetNodeIndex (node, i);
          }
          i++;
        }
        if (modified) {
          this.lstLabels.FocusedNode = this.lstLabels.Nodes [focus];
          this.MakeFocusedLineVisible ();
          this.lstLabels.Focus ();
        }
      }
    }

    private void btnMoveDown_Click (object sender, System.EventArgs e) {
      if (0 < this.lstLabels.Selection.Count) {
        var selections = this.lstLabels.Selection.OrderByDescending (node => this.lstLabels.GetVisibleIndexByNode (node)).ToArray ();
        var focus = System.Math.Min (this.lstLabels.GetVisibleIndexByNode (selections [0]) + 1, this.lstLabels.Nodes.Count - 1);
        var modified = false;
        var i = focus;
        foreach (var node in selections) {
          if (i != this.lstLabels.GetNodeIndex (node)) {
            modified = true;
            this.lstLabels.SetNodeIndex (node, i);
          }
          i--;
        }
        if (modified) {
          this.lstLabels.FocusedNode = this.lstLabels.Nodes [i + 1];
          this.MakeFocusedLineVisible ();
          this.lstLabels.Focus ();
        }
      }
    }

    private void MakeFocusedLineVisible () {
      this.lstLabels.MakeNodeVisible (this.lstLabels.FocusedNode);
      this.lstLabels.FocusedColumn = this.colText;
      this.lstLabels_FocusedNodeChanged (this.lstLabels, null);
    }

    private void lstLabels_SelectionChanged (object sender, System.EventArgs e) {
      foreach (var button in new[] { this.btnDelete, this.btnMoveUp, this.btnMoveDown }) { button.Enabled = 0 < this.lstLabels.Selection.Count; }
    }

    private void lstLabels_FocusedNodeChanged (object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
      var tree = sender as DevExpress.XtraTreeList.TreeList;
      if (0 < tree.AllNodesCount && tree.AllNodesCount < 999 && tree.FocusedNode == tree.Nodes [tree.AllNodesCount - 1]) { tree.MakeNodeVisible (this.AppendNewNode (tree)); }
      this.lstLabels.FocusedColumn = this.colText;
    }

    private DevExpress.XtraTreeList.Nodes.TreeListNode AppendNewNode (DevExpress.XtraTreeList.TreeList list) {
      System.Guid guid;
      do {
        guid = System.Guid.NewGuid ();
        var exists = false;
        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in list.Nodes) {
          if (guid.Equals ((node.Tag as EvlaNia.Actions.FieldAndValue).Id)) {
            exists = true;
            break;
          }
        }
        if (!exists) { break; }
      } while (true);
      var fieldAndValue = new EvlaNia.Actions.FieldAndValue { Id = guid };
      var newNode = list.AppendNode (null, -1, fieldAndValue);
      newNode [this.colText] = string.Empty;
      newNode [this.colValue] = string.Empty;
      return newNode;
    }

    private void btnDelete_Click (object sender, System.EventArgs e) {
      if (0 < this.lstLabels.Selection.Count) {
        var selections = this.lstLabels.Selection.OrderBy (node => this.lstLabels.GetVisibleIndexByNode (node)).ToArray ();
        foreach (var node in selections) {
          this.lstLabels.Nodes.Remove (node);
        }
        this.MakeFocusedLineVisible ();
      }
    }

    private void FieldAndValueList_SizeChanged (object sender, System.EventArgs e) {
      if (-1 == this.m_Gap) { this.m_Gap = this.lstLabels.Left; }
      foreach (var button in new[] { this.btnAdd, this.btnMoveUp, this.btnMoveDown, this.btnDelete }) { button.Left = this.Width - button.Width; }
      this.lstLabels.Height = this.Height;
      this.lstLabels.Left = 0;
      this.lstLabels.Width = this.btnMoveUp.Left - m_Gap;
    }

    #region Popup Menu

    private void lstLabels_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e) {
      var tree = (DevExpress.XtraTreeList.TreeList) sender;
      if (System.Windows.Forms.MouseButtons.Right == e.Button && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None && tree.State == DevExpress.XtraTreeList.TreeListState.Regular) {
        var hitInfo = tree.CalcHitInfo (e.Location);
        if (DevExpress.XtraTreeList.HitInfoType.Cell == hitInfo.HitInfoType) {
          tree.FocusedNode = hitInfo.Node;
          this.popupMenuRightClick.ShowPopup (System.Windows.Forms.Control.MousePosition);
        }
      }
    }

    private void popupMenuRightClick_BeforePopup (object sender, System.ComponentModel.CancelEventArgs e) {
      if (null != this.BeforePopup) { this.BeforePopup (sender, e); }
    }

    private void mnuCopy_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      if (null != this.CopyClick) { this.CopyClick (sender, e); }
    }

    private void mnuPaste_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      if (null != this.PasteClick) { this.PasteClick (sender, e); }
    }

    #endregion

    #region 수식

    private void txtValue_ButtonClick (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
      if (0 == e.Button.Index) {
        this.CreatePopupMenu ();
        if (null != this.m_PopupMenu) {
          this.m_Field = (DevExpress.XtraEditors.ButtonEdit) sender;
          var bounds = ((DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo) this.m_Field.GetViewInfo ()).RightButtons [0].Bounds;
          this.m_PopupMenu.ShowPopup (this.m_Field.PointToScreen (new System.Drawing.Point (bounds.X, bounds.Bottom)));
        }
      }
    }
    private DevExpress.XtraEditors.ButtonEdit m_Field;

    private void CreatePopupMenu () {
      this.m_PopupMenu = this.m_Menu.CreatePopupMenu (this.barManagerPopupMenu, this.menu_Click, this.menu_RightClick, out this.m_PopupMenuRightClick, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text, new System.Collections.Generic.List<string[]> ());
      this.FilterSyntaxMenu ();
    }

    public void menu_Click (object sender, DevExpress.XtraBars.ItemClickEventArgs e) { this.ApplyMenuOption ((EvlaNia.Evaluate.EvaluateOption) e.Item.Tag); }

    public void menu_RightClick (object sender, System.EventArgs e) { this.ApplyMenuOption ((EvlaNia.Evaluate.EvaluateOption) (sender as DevExpress.Utils.Menu.DXMenuItem)?.Tag); }

    private void ApplyMenuOption (EvlaNia.Evaluate.EvaluateOption option) {
      var formula = string.IsNullOrEmpty (option.ValueName) ? option.Parameters : this.m_Menu.Localize (new string[] { "", string.Format (string.IsNullOrEmpty (option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" }, false);
      if (string.IsNullOrEmpty (formula)) {
        this.m_Field.Text = string.Empty;
        return;
      }
      this.m_Field.SelectedText = new EvlaNia.Text.Block (formula, null).Text (EvlaNia.Evaluate.EvaluateText.SyntaxType.Text, "", "", "");
    }

    private void FilterSyntaxMenu () {
      if (null != this.m_PopupMenu) {
        foreach (object itemObj in this.m_PopupMenu.ItemLinks) {
          var item = itemObj as DevExpress.XtraBars.BarButtonItemLink;
          if (null != item) {
            item.Caption = new EvlaNia.Text.Block (item.Caption, null).Text (EvlaNia.Evaluate.EvaluateText.SyntaxType.Text, "", "", "");
          }
        }
      }
    }

    private void txtValue_EditValueChanged (object sender, System.EventArgs e) { this.ShowPreview (sender); }

    public void ShowPreview (object sender) {
      var field = (DevExpress.XtraEditors.ButtonEdit) sender;

      try {
        var valueString = new EvlaNia.Text.Block (field.Text, null).Text (EvlaNia.Evaluate.EvaluateText.SyntaxType.Text, "", "", "");
        if (string.Compare (valueString, field.Text.Trim (), System.StringComparison.CurrentCulture) != 0) { field.Text = valueString; }
        this.m_Menu.Evaluate (field.Text);
        field.Properties.Appearance.ForeColor = this.m_ValidForeColor;
      } catch (System.Exception) {
        field.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
      }
    }

    #endregion

    private DevExpress.XtraBars.BarButtonItem btnResultListSetup;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcTimeSpan;
    private DevExpress.XtraBars.BarSubItem mnuRuleFind;
    private DevExpress.XtraBars.BarSubItem mnuRuleFindLine;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindLineWithLineNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindLineWithMask;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWithRegEx;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindSelectedText;
    private DevExpress.XtraBars.BarSubItem mnuRuleFindWord;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordWithConfidence;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordWithMask;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordWithType;
    private DevExpress.XtraBars.BarSubItem mnuRuleFindWordGroup;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordGroupWithMask;
    private DevExpress.XtraBars.BarSubItem mnuLookup;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindLookupDatabase;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindProcedure;
    private DevExpress.XtraBars.BarButtonItem btnRuleTestToThis;
    private DevExpress.XtraBars.BarButtonItem btnRuleTestAll;
    private DevExpress.XtraBars.BarCheckItem chkAutoTest;
    private DevExpress.XtraBars.BarSubItem mnuRuleFormat;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatAzureAISummarize;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatChangeCase;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatCsv;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatDateAndTime;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatText;
    private DevExpress.XtraBars.BarButtonItem popTestUpTo;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcDate;
    private DevExpress.XtraBars.PopupMenu popupMenuRightClick;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraTreeList.TreeList lstLabels;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colText;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtText;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkShow;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit lblNothing;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnMoveDown;
    private DevExpress.XtraEditors.SimpleButton btnMoveUp;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractBarcode;
    private DevExpress.XtraBars.BarSubItem mnuRuleExtract;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractMark;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractText;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractAzure;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractAzureForm;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractTextHiAcc;
    private DevExpress.XtraBars.BarSubItem mnuRuleEdit;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditRemove;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditReplaceText;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditReserve;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditSetFieldValue;
    private DevExpress.XtraBars.BarSubItem mnuRuleCalculate;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcTotal;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
  }
}
