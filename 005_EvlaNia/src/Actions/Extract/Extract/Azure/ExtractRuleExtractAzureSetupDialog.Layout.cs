/*
 * Builds the dialog's controls, popup menus, tooltips and event handlers, holding layout and
 * initialization until every property is set.
 */
using System;
using System.Drawing;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	public partial class ExtractRuleExtractAzureSetupDialog : XtraForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleExtractAzureSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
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
			DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
			this.grpZone = new DevExpress.XtraEditors.LabelControl();
			this.grpPage = new DevExpress.XtraEditors.LabelControl();
			this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
			this.grpDocument = new DevExpress.XtraEditors.LabelControl();
			this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectionType = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSelectionType = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem();
			this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.splitResult = new DevExpress.XtraEditors.SplitContainerControl();
			this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
			this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
			this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.imgPage = new EvlaNia.Controls.ImageEditor();
			this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.tipResource = new DevExpress.XtraEditors.PictureEdit();
			this.lblResource = new DevExpress.XtraEditors.LabelControl();
			this.lstResource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipEndPoint = new DevExpress.XtraEditors.PictureEdit();
			this.lblEndpoint = new DevExpress.XtraEditors.LabelControl();
			this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
			this.panelPages = new DevExpress.XtraEditors.GroupControl();
			this.lblPages = new DevExpress.XtraEditors.LabelControl();
			this.txtPages = new DevExpress.XtraEditors.TextEdit();
			this.tipPages = new DevExpress.XtraEditors.PictureEdit();
			this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine();
			this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelSeparate = new DevExpress.XtraEditors.GroupControl();
			this.btnColorDropoutSetup = new DevExpress.XtraEditors.SimpleButton();
			this.chkColorDropout = new DevExpress.XtraEditors.CheckEdit();
			this.lblProcessing = new DevExpress.XtraEditors.LabelControl();
			this.tipConvertToSearchableSeparate = new DevExpress.XtraEditors.PictureEdit();
			this.chkConvertToSearchable = new DevExpress.XtraEditors.CheckEdit();
			this.tipConvertToSearchableExtract = new DevExpress.XtraEditors.PictureEdit();
			this.lstReadTextType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblReadTextType = new DevExpress.XtraEditors.LabelControl();
			this.chkAutoRotate = new DevExpress.XtraEditors.CheckEdit();
			this.chkDeskew = new DevExpress.XtraEditors.CheckEdit();
			this.horizontalLine8 = new EvlaNia.Controls.HorizontalLine();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lblResult = new DevExpress.XtraEditors.LabelControl();
			this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
			this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
			this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
			this.tipTabLength = new DevExpress.XtraEditors.PictureEdit();
			this.lblTextPdf = new DevExpress.XtraEditors.LabelControl();
			this.tipClear = new DevExpress.XtraEditors.PictureEdit();
			this.lblFontSizeHighUnit = new DevExpress.XtraEditors.LabelControl();
			this.tipTabs = new DevExpress.XtraEditors.PictureEdit();
			this.txtConfidence = new DevExpress.XtraEditors.SpinEdit();
			this.lblImagePdf = new DevExpress.XtraEditors.LabelControl();
			this.tipSpaceLength = new DevExpress.XtraEditors.PictureEdit();
			this.lblConfidence = new DevExpress.XtraEditors.LabelControl();
			this.chkUseTextLayer = new DevExpress.XtraEditors.CheckEdit();
			this.tipConfidence = new DevExpress.XtraEditors.PictureEdit();
			this.lblLineSeparation = new DevExpress.XtraEditors.LabelControl();
			this.tipFontSize = new DevExpress.XtraEditors.PictureEdit();
			this.tipBetweenKeep = new DevExpress.XtraEditors.PictureEdit();
			this.chkOcrTextPdf = new DevExpress.XtraEditors.CheckEdit();
			this.lblSpaceLength = new DevExpress.XtraEditors.LabelControl();
			this.txtFontSizeLow = new DevExpress.XtraEditors.SpinEdit();
			this.lblTabs = new DevExpress.XtraEditors.LabelControl();
			this.lstFontSize = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstBetweenKeep = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtTabLength = new DevExpress.XtraEditors.SpinEdit();
			this.lblFontSizeHigh = new DevExpress.XtraEditors.LabelControl();
			this.lblTabLength = new DevExpress.XtraEditors.LabelControl();
			this.lblFontSize = new DevExpress.XtraEditors.LabelControl();
			this.lblBetweenKeep = new DevExpress.XtraEditors.LabelControl();
			this.lblFontSizeLowUnit = new DevExpress.XtraEditors.LabelControl();
			this.txtTextSpaceLength = new DevExpress.XtraEditors.SpinEdit();
			this.txtFontSizeHigh = new DevExpress.XtraEditors.SpinEdit();
			this.lstTabs = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipOcrTextPdf = new DevExpress.XtraEditors.PictureEdit();
			this.tipUseTextLayer = new DevExpress.XtraEditors.PictureEdit();
			this.tipTextSpaceLength = new DevExpress.XtraEditors.PictureEdit();
			this.tipLineSeparation = new DevExpress.XtraEditors.PictureEdit();
			this.lstLineSeparation = new DevExpress.XtraEditors.ComboBoxEdit();
			this.horizontalLine4 = new EvlaNia.Controls.HorizontalLine();
			this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
			this.horizontalLine5 = new EvlaNia.Controls.HorizontalLine();
			this.horizontalLine6 = new EvlaNia.Controls.HorizontalLine();
			this.horizontalLine7 = new EvlaNia.Controls.HorizontalLine();
			this.lblField = new DevExpress.XtraEditors.LabelControl();
			this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
			this.lblCondition = new DevExpress.XtraEditors.LabelControl();
			this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
			this.horizontalLine9 = new EvlaNia.Controls.HorizontalLine();
			this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
			this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.lblFile = new DevExpress.XtraEditors.LabelControl();
			this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
			this.grpTest = new DevExpress.XtraEditors.LabelControl();
			this.btnTest = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuTest = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine4 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine5 = new EvlaNia.Controls.VerticalLine();
			this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.txtValue = new System.Windows.Forms.RichTextBox();
			this.chkInfo = new DevExpress.XtraEditors.CheckEdit();
			this.txtFind = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFind = new DevExpress.XtraEditors.LabelControl();
			this.lblBorder = new DevExpress.XtraEditors.MemoEdit();
			this.txtResultFontSizeHigh = new DevExpress.XtraEditors.TextEdit();
			this.txtResultFontSizeLow = new DevExpress.XtraEditors.TextEdit();
			this.lblResultOcr = new DevExpress.XtraEditors.LabelControl();
			this.txtResultConfidence = new DevExpress.XtraEditors.TextEdit();
			this.lblResultConfidence = new DevExpress.XtraEditors.LabelControl();
			this.txtResultOcr = new DevExpress.XtraEditors.TextEdit();
			this.lblResultFontSizeLow = new DevExpress.XtraEditors.LabelControl();
			this.lblResultFontSizeHigh = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
			this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).BeginInit();
			this.splitResult.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).BeginInit();
			this.splitResult.Panel2.SuspendLayout();
			this.splitResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
			this.lstMruContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
			this.splitSettings.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
			this.splitSettings.Panel2.SuspendLayout();
			this.splitSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
			this.grpViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
			this.grpSettings.SuspendLayout();
			this.xtraScrollableControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelPages)).BeginInit();
			this.panelPages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).BeginInit();
			this.panelSeparate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkColorDropout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConvertToSearchableSeparate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertToSearchable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConvertToSearchableExtract.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstReadTextType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipTabLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipTabs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipSpaceLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUseTextLayer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFontSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBetweenKeep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOcrTextPdf.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeLow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFontSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstBetweenKeep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTabLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTextSpaceLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeHigh.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTabs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOcrTextPdf.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipUseTextLayer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipTextSpaceLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLineSeparation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLineSeparation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
			this.grpResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBorder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultFontSizeHigh.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultFontSizeLow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultOcr.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpZone
			// 
			this.grpZone.Appearance.Options.UseTextOptions = true;
			this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpZone.Location = new System.Drawing.Point(571, 80);
			this.grpZone.Name = "grpZone";
			this.grpZone.Size = new System.Drawing.Size(142, 13);
			this.grpZone.TabIndex = 16;
			this.grpZone.Text = "Zone";
			// 
			// grpPage
			// 
			this.grpPage.Appearance.Options.UseTextOptions = true;
			this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpPage.Location = new System.Drawing.Point(329, 80);
			this.grpPage.Name = "grpPage";
			this.grpPage.Size = new System.Drawing.Size(233, 13);
			this.grpPage.TabIndex = 9;
			this.grpPage.Text = "Page";
			// 
			// btnPageGoTo
			// 
			this.btnPageGoTo.AllowFocus = false;
			this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageGoTo.Enabled = false;
			this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
			this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageGoTo.Location = new System.Drawing.Point(518, 3);
			this.btnPageGoTo.Name = "btnPageGoTo";
			this.btnPageGoTo.Size = new System.Drawing.Size(44, 74);
			this.btnPageGoTo.TabIndex = 14;
			this.btnPageGoTo.TabStop = false;
			this.btnPageGoTo.Text = "Go To";
			this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
			// 
			// btnPageLast
			// 
			this.btnPageLast.AllowFocus = false;
			this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageLast.Enabled = false;
			this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
			this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageLast.Location = new System.Drawing.Point(473, 3);
			this.btnPageLast.Name = "btnPageLast";
			this.btnPageLast.Size = new System.Drawing.Size(44, 74);
			this.btnPageLast.TabIndex = 13;
			this.btnPageLast.TabStop = false;
			this.btnPageLast.Text = "Last";
			this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
			// 
			// btnPageNext
			// 
			this.btnPageNext.AllowFocus = false;
			this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageNext.Enabled = false;
			this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
			this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageNext.Location = new System.Drawing.Point(428, 3);
			this.btnPageNext.Name = "btnPageNext";
			this.btnPageNext.Size = new System.Drawing.Size(44, 74);
			this.btnPageNext.TabIndex = 12;
			this.btnPageNext.TabStop = false;
			this.btnPageNext.Text = "Next";
			this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
			// 
			// btnPagePrevious
			// 
			this.btnPagePrevious.AllowFocus = false;
			this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPagePrevious.Enabled = false;
			this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
			this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPagePrevious.Location = new System.Drawing.Point(374, 3);
			this.btnPagePrevious.Name = "btnPagePrevious";
			this.btnPagePrevious.Size = new System.Drawing.Size(53, 74);
			this.btnPagePrevious.TabIndex = 11;
			this.btnPagePrevious.TabStop = false;
			this.btnPagePrevious.Text = "Previous";
			this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click);
			// 
			// grpDocument
			// 
			this.grpDocument.Appearance.Options.UseTextOptions = true;
			this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpDocument.Location = new System.Drawing.Point(3, 80);
			this.grpDocument.Name = "grpDocument";
			this.grpDocument.Size = new System.Drawing.Size(317, 13);
			this.grpDocument.TabIndex = 0;
			this.grpDocument.Text = "Document";
			// 
			// btnPageFirst
			// 
			this.btnPageFirst.AllowFocus = false;
			this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageFirst.Enabled = false;
			this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
			this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
			this.btnPageFirst.Name = "btnPageFirst";
			this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
			this.btnPageFirst.TabIndex = 10;
			this.btnPageFirst.TabStop = false;
			this.btnPageFirst.Text = "First";
			this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
			// 
			// btnDocumentNext
			// 
			this.btnDocumentNext.AllowFocus = false;
			this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
			this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentNext.Location = new System.Drawing.Point(186, 3);
			this.btnDocumentNext.Name = "btnDocumentNext";
			this.btnDocumentNext.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentNext.TabIndex = 5;
			this.btnDocumentNext.TabStop = false;
			this.btnDocumentNext.Text = "Next";
			this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
			// 
			// btnDocumentPrevious
			// 
			this.btnDocumentPrevious.AllowFocus = false;
			this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
			this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
			this.btnDocumentPrevious.Name = "btnDocumentPrevious";
			this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
			this.btnDocumentPrevious.TabIndex = 4;
			this.btnDocumentPrevious.TabStop = false;
			this.btnDocumentPrevious.Text = "Previous";
			this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
			// 
			// btnSelectionType
			// 
			this.btnSelectionType.AllowFocus = false;
			this.btnSelectionType.Appearance.Options.UseTextOptions = true;
			this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
			this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
			this.btnSelectionType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSelectionType.Location = new System.Drawing.Point(571, 3);
			this.btnSelectionType.Name = "btnSelectionType";
			this.btnSelectionType.Size = new System.Drawing.Size(60, 74);
			this.btnSelectionType.TabIndex = 17;
			this.btnSelectionType.TabStop = false;
			this.btnSelectionType.Text = "Lasso";
			// 
			// popupMenuSelectionType
			// 
			this.popupMenuSelectionType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeLasso),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeBottom)});
			this.popupMenuSelectionType.Manager = this.barManagerPopupMenu;
			this.popupMenuSelectionType.Name = "popupMenuSelectionType";
			// 
			// btnSelectionTypeLasso
			// 
			this.btnSelectionTypeLasso.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypeLasso.Caption = "Lasso";
			this.btnSelectionTypeLasso.Id = 2;
			this.btnSelectionTypeLasso.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_16;
			this.btnSelectionTypeLasso.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLasso_32;
			this.btnSelectionTypeLasso.Name = "btnSelectionTypeLasso";
			this.btnSelectionTypeLasso.Tag = "0";
			this.btnSelectionTypeLasso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeLasso_ItemClick);
			// 
			// btnSelectionTypePage
			// 
			this.btnSelectionTypePage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypePage.Caption = "Full Page";
			this.btnSelectionTypePage.Id = 3;
			this.btnSelectionTypePage.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZonePage_16;
			this.btnSelectionTypePage.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZonePage_32;
			this.btnSelectionTypePage.Name = "btnSelectionTypePage";
			this.btnSelectionTypePage.Tag = "1";
			this.btnSelectionTypePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypePage_ItemClick);
			// 
			// btnSelectionTypeTop
			// 
			this.btnSelectionTypeTop.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypeTop.Caption = "Top Half";
			this.btnSelectionTypeTop.Id = 4;
			this.btnSelectionTypeTop.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneTop_16;
			this.btnSelectionTypeTop.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneTop_32;
			this.btnSelectionTypeTop.Name = "btnSelectionTypeTop";
			this.btnSelectionTypeTop.Tag = "2";
			this.btnSelectionTypeTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeTop_ItemCLick);
			// 
			// btnSelectionTypeBottom
			// 
			this.btnSelectionTypeBottom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypeBottom.Caption = "Bottom Half";
			this.btnSelectionTypeBottom.Id = 5;
			this.btnSelectionTypeBottom.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneBottom_16;
			this.btnSelectionTypeBottom.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneBottom_32;
			this.btnSelectionTypeBottom.Name = "btnSelectionTypeBottom";
			this.btnSelectionTypeBottom.Tag = "3";
			this.btnSelectionTypeBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeBottom_ItemClick);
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
            this.btnSelectionTypeLasso,
            this.btnSelectionTypePage,
            this.btnSelectionTypeTop,
            this.btnSelectionTypeBottom,
            this.btnLassoTopLeft,
            this.btnLassoTopRight,
            this.btnLassoBottomLeft,
            this.btnLassoBottomRight,
            this.chkAutoTest});
			this.barManagerPopupMenu.MaxItemId = 11;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(1029, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(1029, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 461);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1029, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 461);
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
			// btnLassoTopLeft
			// 
			this.btnLassoTopLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoTopLeft.Caption = "Top Left";
			this.btnLassoTopLeft.Id = 6;
			this.btnLassoTopLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_16;
			this.btnLassoTopLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
			this.btnLassoTopLeft.Name = "btnLassoTopLeft";
			this.btnLassoTopLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopLeft_ItemClick);
			// 
			// btnLassoTopRight
			// 
			this.btnLassoTopRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoTopRight.Caption = "Top Right";
			this.btnLassoTopRight.Id = 7;
			this.btnLassoTopRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_16;
			this.btnLassoTopRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_32;
			this.btnLassoTopRight.Name = "btnLassoTopRight";
			this.btnLassoTopRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopRight_ItemClick);
			// 
			// btnLassoBottomLeft
			// 
			this.btnLassoBottomLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoBottomLeft.Caption = "Bottom Left";
			this.btnLassoBottomLeft.Id = 8;
			this.btnLassoBottomLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_16;
			this.btnLassoBottomLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_32;
			this.btnLassoBottomLeft.Name = "btnLassoBottomLeft";
			this.btnLassoBottomLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomLeft_ItemClick);
			// 
			// btnLassoBottomRight
			// 
			this.btnLassoBottomRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoBottomRight.Caption = "Bottom Right";
			this.btnLassoBottomRight.Id = 9;
			this.btnLassoBottomRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_16;
			this.btnLassoBottomRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_32;
			this.btnLassoBottomRight.Name = "btnLassoBottomRight";
			this.btnLassoBottomRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomRight_ItemClick);
			// 
			// chkAutoTest
			// 
			this.chkAutoTest.Caption = "Auto Test";
			this.chkAutoTest.Id = 10;
			this.chkAutoTest.Name = "chkAutoTest";
			this.chkAutoTest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoTest_CheckedChanged);
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnLassoAlignment
			// 
			this.btnLassoAlignment.AllowFocus = false;
			this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
			this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnLassoAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
			this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
			this.btnLassoAlignment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnLassoAlignment.Location = new System.Drawing.Point(632, 3);
			this.btnLassoAlignment.Name = "btnLassoAlignment";
			this.btnLassoAlignment.Size = new System.Drawing.Size(82, 74);
			this.btnLassoAlignment.TabIndex = 18;
			this.btnLassoAlignment.TabStop = false;
			this.btnLassoAlignment.Text = "Align Top Left";
			// 
			// popupMenuLassoAlignment
			// 
			this.popupMenuLassoAlignment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomRight)});
			this.popupMenuLassoAlignment.Manager = this.barManagerPopupMenu;
			this.popupMenuLassoAlignment.Name = "popupMenuLassoAlignment";
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 426);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 1;
			this.btnSettings.Text = "Settings";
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
			// verticalLine3
			// 
			this.verticalLine3.Location = new System.Drawing.Point(714, 6);
			this.verticalLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine3.Name = "verticalLine3";
			this.verticalLine3.Size = new System.Drawing.Size(7, 85);
			this.verticalLine3.TabIndex = 19;
			this.verticalLine3.TabStop = false;
			// 
			// verticalLine2
			// 
			this.verticalLine2.Location = new System.Drawing.Point(563, 6);
			this.verticalLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine2.Name = "verticalLine2";
			this.verticalLine2.Size = new System.Drawing.Size(7, 85);
			this.verticalLine2.TabIndex = 15;
			this.verticalLine2.TabStop = false;
			// 
			// verticalLine1
			// 
			this.verticalLine1.Location = new System.Drawing.Point(321, 6);
			this.verticalLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine1.Name = "verticalLine1";
			this.verticalLine1.Size = new System.Drawing.Size(7, 85);
			this.verticalLine1.TabIndex = 8;
			this.verticalLine1.TabStop = false;
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point(75, 122);
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip1.Items.Add(toolTipItem1);
			this.tipDescription.SuperTip = superToolTip1;
			this.tipDescription.TabIndex = 23;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(105, 124);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(614, 20);
			this.txtDescription.TabIndex = 24;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(7, 127);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 22;
			this.lblDescription.Text = "Description:";
			// 
			// splitResult
			// 
			this.splitResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitResult.Location = new System.Drawing.Point(0, 0);
			this.splitResult.Name = "splitResult";
			// 
			// splitResult.Panel1
			// 
			this.splitResult.Panel1.Controls.Add(this.lstMruContainer);
			this.splitResult.Panel1.Controls.Add(this.tipDescription);
			this.splitResult.Panel1.Controls.Add(this.splitSettings);
			this.splitResult.Panel1.Controls.Add(this.btnDirectory);
			this.splitResult.Panel1.Controls.Add(this.txtDescription);
			this.splitResult.Panel1.Controls.Add(this.lblDescription);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentPrevious);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentNext);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentGoTo);
			this.splitResult.Panel1.Controls.Add(this.verticalLine1);
			this.splitResult.Panel1.Controls.Add(this.btnPageFirst);
			this.splitResult.Panel1.Controls.Add(this.lblFile);
			this.splitResult.Panel1.Controls.Add(this.grpDocument);
			this.splitResult.Panel1.Controls.Add(this.btnPagePrevious);
			this.splitResult.Panel1.Controls.Add(this.lstFile);
			this.splitResult.Panel1.Controls.Add(this.btnPageNext);
			this.splitResult.Panel1.Controls.Add(this.btnPageLast);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentLast);
			this.splitResult.Panel1.Controls.Add(this.btnPageGoTo);
			this.splitResult.Panel1.Controls.Add(this.btnDocumentFirst);
			this.splitResult.Panel1.Controls.Add(this.verticalLine2);
			this.splitResult.Panel1.Controls.Add(this.grpPage);
			this.splitResult.Panel1.Controls.Add(this.grpZone);
			this.splitResult.Panel1.Controls.Add(this.btnLassoAlignment);
			this.splitResult.Panel1.Controls.Add(this.verticalLine3);
			this.splitResult.Panel1.Controls.Add(this.btnSelectionType);
			this.splitResult.Panel1.Text = "Panel1";
			// 
			// splitResult.Panel2
			// 
			this.splitResult.Panel2.Controls.Add(this.grpTest);
			this.splitResult.Panel2.Controls.Add(this.btnTest);
			this.splitResult.Panel2.Controls.Add(this.verticalLine4);
			this.splitResult.Panel2.Controls.Add(this.verticalLine5);
			this.splitResult.Panel2.Controls.Add(this.grpResult);
			this.splitResult.Panel2.Text = "Panel2";
			this.splitResult.Size = new System.Drawing.Size(1029, 415);
			this.splitResult.SplitterPosition = 720;
			this.splitResult.TabIndex = 0;
			this.splitResult.Text = "splitResult";
			this.splitResult.SplitterMoved += new System.EventHandler(this.splitResult_SplitterMoved);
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
			this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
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
			// splitSettings
			// 
			this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitSettings.Location = new System.Drawing.Point(0, 150);
			this.splitSettings.Name = "splitSettings";
			// 
			// splitSettings.Panel1
			// 
			this.splitSettings.Panel1.Controls.Add(this.grpViewer);
			this.splitSettings.Panel1.Text = "Panel1";
			// 
			// splitSettings.Panel2
			// 
			this.splitSettings.Panel2.Controls.Add(this.grpSettings);
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.Size = new System.Drawing.Size(719, 265);
			this.splitSettings.SplitterPosition = 347;
			this.splitSettings.TabIndex = 25;
			this.splitSettings.Text = "splitSettings";
			this.splitSettings.SplitterMoved += new System.EventHandler(this.splitSettings_SplitterMoved);
			// 
			// grpViewer
			// 
			this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpViewer.Controls.Add(this.imgPage);
			this.grpViewer.Location = new System.Drawing.Point(-1, -6);
			this.grpViewer.Name = "grpViewer";
			this.grpViewer.Size = new System.Drawing.Size(347, 271);
			this.grpViewer.TabIndex = 7;
			// 
			// imgPage
			// 
			this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
			this.imgPage.Location = new System.Drawing.Point(1, 11);
			this.imgPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.imgPage.Name = "imgPage";
			this.imgPage.ScaleMode = EvlaNia.Controls.ScaleMode.FitPage;
			this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
			this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
			this.imgPage.ShowPreview = false;
			this.imgPage.Size = new System.Drawing.Size(345, 259);
			this.imgPage.TabIndex = 0;
			this.imgPage.TabStop = false;
			// 
			// grpSettings
			// 
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpSettings.Controls.Add(this.xtraScrollableControl1);
			this.grpSettings.Location = new System.Drawing.Point(0, -6);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.Size = new System.Drawing.Size(360, 271);
			this.grpSettings.TabIndex = 0;
			this.grpSettings.Text = "Settings";
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
			this.xtraScrollableControl1.Controls.Add(this.tipResource);
			this.xtraScrollableControl1.Controls.Add(this.lblResource);
			this.xtraScrollableControl1.Controls.Add(this.lstResource);
			this.xtraScrollableControl1.Controls.Add(this.tipEndPoint);
			this.xtraScrollableControl1.Controls.Add(this.lblEndpoint);
			this.xtraScrollableControl1.Controls.Add(this.txtEndpoint);
			this.xtraScrollableControl1.Controls.Add(this.panelPages);
			this.xtraScrollableControl1.Controls.Add(this.lstField);
			this.xtraScrollableControl1.Controls.Add(this.panelSeparate);
			this.xtraScrollableControl1.Controls.Add(this.lblField);
			this.xtraScrollableControl1.Controls.Add(this.lstCondition);
			this.xtraScrollableControl1.Controls.Add(this.tipCondition);
			this.xtraScrollableControl1.Controls.Add(this.lblCondition);
			this.xtraScrollableControl1.Controls.Add(this.horizontalLine1);
			this.xtraScrollableControl1.Controls.Add(this.horizontalLine9);
			this.xtraScrollableControl1.Location = new System.Drawing.Point(1, 17);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(358, 253);
			this.xtraScrollableControl1.TabIndex = 0;
			this.xtraScrollableControl1.TabStop = false;
			// 
			// tipResource
			// 
			this.tipResource.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipResource.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipResource.Location = new System.Drawing.Point(74, 2);
			this.tipResource.Name = "tipResource";
			this.tipResource.Properties.AllowFocused = false;
			this.tipResource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipResource.Properties.Appearance.Options.UseBackColor = true;
			this.tipResource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipResource.Size = new System.Drawing.Size(24, 24);
			toolTipItem2.Text = "Select the Azure Vision Resource where you generated your custom classification m" +
    "odel";
			superToolTip2.Items.Add(toolTipItem2);
			this.tipResource.SuperTip = superToolTip2;
			this.tipResource.TabIndex = 1;
			// 
			// lblResource
			// 
			this.lblResource.Location = new System.Drawing.Point(9, 7);
			this.lblResource.Name = "lblResource";
			this.lblResource.Size = new System.Drawing.Size(49, 13);
			this.lblResource.TabIndex = 0;
			this.lblResource.Text = "Resource:";
			// 
			// lstResource
			// 
			this.lstResource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstResource.Location = new System.Drawing.Point(103, 4);
			this.lstResource.Name = "lstResource";
			toolTipItem3.Text = "Azure resources";
			superToolTip3.Items.Add(toolTipItem3);
			this.lstResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstResource.Properties.DropDownRows = 30;
			this.lstResource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstResource.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstResource_Properties_ButtonClick);
			this.lstResource.Size = new System.Drawing.Size(249, 20);
			this.lstResource.TabIndex = 2;
			this.lstResource.SelectedIndexChanged += new System.EventHandler(this.lstResource_SelectedIndexChanged);
			// 
			// tipEndPoint
			// 
			this.tipEndPoint.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipEndPoint.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipEndPoint.Location = new System.Drawing.Point(74, 28);
			this.tipEndPoint.Name = "tipEndPoint";
			this.tipEndPoint.Properties.AllowFocused = false;
			this.tipEndPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipEndPoint.Properties.Appearance.Options.UseBackColor = true;
			this.tipEndPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipEndPoint.Size = new System.Drawing.Size(24, 24);
			toolTipItem4.Text = "This is the endpoint of your Azure Vision Resource as displayed in the Azure Port" +
    "al";
			superToolTip4.Items.Add(toolTipItem4);
			this.tipEndPoint.SuperTip = superToolTip4;
			this.tipEndPoint.TabIndex = 4;
			this.tipEndPoint.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblEndpoint
			// 
			this.lblEndpoint.Location = new System.Drawing.Point(9, 33);
			this.lblEndpoint.Name = "lblEndpoint";
			this.lblEndpoint.Size = new System.Drawing.Size(46, 13);
			this.lblEndpoint.TabIndex = 3;
			this.lblEndpoint.Text = "Endpoint:";
			// 
			// txtEndpoint
			// 
			this.txtEndpoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEndpoint.Location = new System.Drawing.Point(103, 30);
			this.txtEndpoint.Name = "txtEndpoint";
			this.txtEndpoint.Properties.ReadOnly = true;
			this.txtEndpoint.Size = new System.Drawing.Size(249, 20);
			this.txtEndpoint.TabIndex = 5;
			// 
			// panelPages
			// 
			this.panelPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelPages.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelPages.Appearance.Options.UseBackColor = true;
			this.panelPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelPages.Controls.Add(this.lblPages);
			this.panelPages.Controls.Add(this.txtPages);
			this.panelPages.Controls.Add(this.tipPages);
			this.panelPages.Controls.Add(this.horizontalLine2);
			this.panelPages.Location = new System.Drawing.Point(0, 117);
			this.panelPages.Name = "panelPages";
			this.panelPages.Size = new System.Drawing.Size(358, 31);
			this.panelPages.TabIndex = 25;
			// 
			// lblPages
			// 
			this.lblPages.Location = new System.Drawing.Point(9, 9);
			this.lblPages.Name = "lblPages";
			this.lblPages.Size = new System.Drawing.Size(41, 13);
			this.lblPages.TabIndex = 1;
			this.lblPages.Text = "Page(s):";
			// 
			// txtPages
			// 
			this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPages.Location = new System.Drawing.Point(103, 6);
			this.txtPages.Name = "txtPages";
			this.txtPages.Size = new System.Drawing.Size(249, 20);
			this.txtPages.TabIndex = 3;
			this.txtPages.EditValueChanged += new System.EventHandler(this.txtPages_EditValueChanged);
			// 
			// tipPages
			// 
			this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipPages.Location = new System.Drawing.Point(74, 4);
			this.tipPages.Name = "tipPages";
			this.tipPages.Properties.AllowFocused = false;
			this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipPages.Properties.Appearance.Options.UseBackColor = true;
			this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipPages.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
			superToolTip5.Items.Add(toolTipItem5);
			this.tipPages.SuperTip = superToolTip5;
			this.tipPages.TabIndex = 2;
			this.tipPages.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// horizontalLine2
			// 
			this.horizontalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine2.Location = new System.Drawing.Point(0, -5);
			this.horizontalLine2.Name = "horizontalLine2";
			this.horizontalLine2.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine2.TabIndex = 0;
			this.horizontalLine2.TabStop = false;
			// 
			// lstField
			// 
			this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstField.Location = new System.Drawing.Point(103, 61);
			this.lstField.Name = "lstField";
			this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField.Properties.DropDownRows = 15;
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField.Size = new System.Drawing.Size(249, 20);
			this.lstField.TabIndex = 20;
			// 
			// panelSeparate
			// 
			this.panelSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelSeparate.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelSeparate.Appearance.Options.UseBackColor = true;
			this.panelSeparate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelSeparate.Controls.Add(this.btnColorDropoutSetup);
			this.panelSeparate.Controls.Add(this.chkColorDropout);
			this.panelSeparate.Controls.Add(this.lblProcessing);
			this.panelSeparate.Controls.Add(this.tipConvertToSearchableSeparate);
			this.panelSeparate.Controls.Add(this.chkConvertToSearchable);
			this.panelSeparate.Controls.Add(this.tipConvertToSearchableExtract);
			this.panelSeparate.Controls.Add(this.lstReadTextType);
			this.panelSeparate.Controls.Add(this.lblReadTextType);
			this.panelSeparate.Controls.Add(this.chkAutoRotate);
			this.panelSeparate.Controls.Add(this.chkDeskew);
			this.panelSeparate.Controls.Add(this.horizontalLine8);
			this.panelSeparate.Controls.Add(this.labelControl1);
			this.panelSeparate.Controls.Add(this.lblResult);
			this.panelSeparate.Controls.Add(this.chkOverwrite);
			this.panelSeparate.Controls.Add(this.chkClearIfBlank);
			this.panelSeparate.Controls.Add(this.tipOverwrite);
			this.panelSeparate.Controls.Add(this.tipTabLength);
			this.panelSeparate.Controls.Add(this.lblTextPdf);
			this.panelSeparate.Controls.Add(this.tipClear);
			this.panelSeparate.Controls.Add(this.lblFontSizeHighUnit);
			this.panelSeparate.Controls.Add(this.tipTabs);
			this.panelSeparate.Controls.Add(this.txtConfidence);
			this.panelSeparate.Controls.Add(this.lblImagePdf);
			this.panelSeparate.Controls.Add(this.tipSpaceLength);
			this.panelSeparate.Controls.Add(this.lblConfidence);
			this.panelSeparate.Controls.Add(this.chkUseTextLayer);
			this.panelSeparate.Controls.Add(this.tipConfidence);
			this.panelSeparate.Controls.Add(this.lblLineSeparation);
			this.panelSeparate.Controls.Add(this.tipFontSize);
			this.panelSeparate.Controls.Add(this.tipBetweenKeep);
			this.panelSeparate.Controls.Add(this.chkOcrTextPdf);
			this.panelSeparate.Controls.Add(this.lblSpaceLength);
			this.panelSeparate.Controls.Add(this.txtFontSizeLow);
			this.panelSeparate.Controls.Add(this.lblTabs);
			this.panelSeparate.Controls.Add(this.lstFontSize);
			this.panelSeparate.Controls.Add(this.lstBetweenKeep);
			this.panelSeparate.Controls.Add(this.txtTabLength);
			this.panelSeparate.Controls.Add(this.lblFontSizeHigh);
			this.panelSeparate.Controls.Add(this.lblTabLength);
			this.panelSeparate.Controls.Add(this.lblFontSize);
			this.panelSeparate.Controls.Add(this.lblBetweenKeep);
			this.panelSeparate.Controls.Add(this.lblFontSizeLowUnit);
			this.panelSeparate.Controls.Add(this.txtTextSpaceLength);
			this.panelSeparate.Controls.Add(this.txtFontSizeHigh);
			this.panelSeparate.Controls.Add(this.lstTabs);
			this.panelSeparate.Controls.Add(this.tipOcrTextPdf);
			this.panelSeparate.Controls.Add(this.tipUseTextLayer);
			this.panelSeparate.Controls.Add(this.tipTextSpaceLength);
			this.panelSeparate.Controls.Add(this.tipLineSeparation);
			this.panelSeparate.Controls.Add(this.lstLineSeparation);
			this.panelSeparate.Controls.Add(this.horizontalLine4);
			this.panelSeparate.Controls.Add(this.horizontalLine3);
			this.panelSeparate.Controls.Add(this.horizontalLine5);
			this.panelSeparate.Controls.Add(this.horizontalLine6);
			this.panelSeparate.Controls.Add(this.horizontalLine7);
			this.panelSeparate.Location = new System.Drawing.Point(0, 148);
			this.panelSeparate.Name = "panelSeparate";
			this.panelSeparate.Size = new System.Drawing.Size(358, 414);
			this.panelSeparate.TabIndex = 26;
			// 
			// btnColorDropoutSetup
			// 
			this.btnColorDropoutSetup.Enabled = false;
			this.btnColorDropoutSetup.Location = new System.Drawing.Point(229, 30);
			this.btnColorDropoutSetup.Name = "btnColorDropoutSetup";
			this.btnColorDropoutSetup.Size = new System.Drawing.Size(75, 23);
			this.btnColorDropoutSetup.TabIndex = 5;
			this.btnColorDropoutSetup.Text = "Setup";
			this.btnColorDropoutSetup.Click += new System.EventHandler(this.btnColorDropoutSetup_Click);
			// 
			// chkColorDropout
			// 
			this.chkColorDropout.Location = new System.Drawing.Point(102, 32);
			this.chkColorDropout.Name = "chkColorDropout";
			this.chkColorDropout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkColorDropout.Properties.Caption = "Color dropout";
			this.chkColorDropout.Size = new System.Drawing.Size(100, 19);
			this.chkColorDropout.TabIndex = 4;
			this.chkColorDropout.CheckedChanged += new System.EventHandler(this.chkColorDropout_CheckedChanged);
			// 
			// lblProcessing
			// 
			this.lblProcessing.Location = new System.Drawing.Point(9, 9);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(55, 13);
			this.lblProcessing.TabIndex = 1;
			this.lblProcessing.Text = "Processing:";
			// 
			// tipConvertToSearchableSeparate
			// 
			this.tipConvertToSearchableSeparate.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipConvertToSearchableSeparate.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipConvertToSearchableSeparate.Location = new System.Drawing.Point(74, 387);
			this.tipConvertToSearchableSeparate.Name = "tipConvertToSearchableSeparate";
			this.tipConvertToSearchableSeparate.Properties.AllowFocused = false;
			this.tipConvertToSearchableSeparate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipConvertToSearchableSeparate.Properties.Appearance.Options.UseBackColor = true;
			this.tipConvertToSearchableSeparate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConvertToSearchableSeparate.Size = new System.Drawing.Size(24, 24);
			toolTipItem6.Text = "Enable this option when you want to save the extracted text as a searchable text l" +
    "ayer in the processed PDF.";
			superToolTip6.Items.Add(toolTipItem6);
			this.tipConvertToSearchableSeparate.SuperTip = superToolTip6;
			this.tipConvertToSearchableSeparate.TabIndex = 63;
			this.tipConvertToSearchableSeparate.ToolTipController = this.toolTipControllerPopupMenu;
			this.tipConvertToSearchableSeparate.Visible = false;
			// 
			// chkConvertToSearchable
			// 
			this.chkConvertToSearchable.Location = new System.Drawing.Point(102, 389);
			this.chkConvertToSearchable.Name = "chkConvertToSearchable";
			this.chkConvertToSearchable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkConvertToSearchable.Properties.Caption = "Convert page(s) to searchable PDF";
			this.chkConvertToSearchable.Size = new System.Drawing.Size(204, 19);
			this.chkConvertToSearchable.TabIndex = 64;
			// 
			// tipConvertToSearchableExtract
			// 
			this.tipConvertToSearchableExtract.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipConvertToSearchableExtract.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipConvertToSearchableExtract.Location = new System.Drawing.Point(74, 387);
			this.tipConvertToSearchableExtract.Name = "tipConvertToSearchableExtract";
			this.tipConvertToSearchableExtract.Properties.AllowFocused = false;
			this.tipConvertToSearchableExtract.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipConvertToSearchableExtract.Properties.Appearance.Options.UseBackColor = true;
			this.tipConvertToSearchableExtract.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConvertToSearchableExtract.Size = new System.Drawing.Size(24, 24);
			toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
			superToolTip7.Items.Add(toolTipItem7);
			this.tipConvertToSearchableExtract.SuperTip = superToolTip7;
			this.tipConvertToSearchableExtract.TabIndex = 62;
			this.tipConvertToSearchableExtract.ToolTipController = this.toolTipControllerPopupMenu;
			this.tipConvertToSearchableExtract.Visible = false;
			// 
			// lstReadTextType
			// 
			this.lstReadTextType.EditValue = "Printed and handwritten text";
			this.lstReadTextType.Location = new System.Drawing.Point(103, 63);
			this.lstReadTextType.Name = "lstReadTextType";
			this.lstReadTextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstReadTextType.Properties.DropDownRows = 15;
			this.lstReadTextType.Properties.Items.AddRange(new object[] {
            "Printed and handwritten text",
            "Printed text",
            "Handwritten text"});
			this.lstReadTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstReadTextType.Size = new System.Drawing.Size(203, 20);
			this.lstReadTextType.TabIndex = 8;
			// 
			// lblReadTextType
			// 
			this.lblReadTextType.Location = new System.Drawing.Point(9, 66);
			this.lblReadTextType.Name = "lblReadTextType";
			this.lblReadTextType.Size = new System.Drawing.Size(39, 13);
			this.lblReadTextType.TabIndex = 7;
			this.lblReadTextType.Text = "Extract:";
			// 
			// chkAutoRotate
			// 
			this.chkAutoRotate.Location = new System.Drawing.Point(227, 6);
			this.chkAutoRotate.Name = "chkAutoRotate";
			this.chkAutoRotate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkAutoRotate.Properties.Caption = "Auto rotate";
			this.chkAutoRotate.Size = new System.Drawing.Size(80, 19);
			this.chkAutoRotate.TabIndex = 3;
			// 
			// chkDeskew
			// 
			this.chkDeskew.Location = new System.Drawing.Point(102, 6);
			this.chkDeskew.Name = "chkDeskew";
			this.chkDeskew.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkDeskew.Properties.Caption = "Deskew";
			this.chkDeskew.Size = new System.Drawing.Size(80, 19);
			this.chkDeskew.TabIndex = 2;
			// 
			// horizontalLine8
			// 
			this.horizontalLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine8.Location = new System.Drawing.Point(0, 408);
			this.horizontalLine8.Name = "horizontalLine8";
			this.horizontalLine8.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine8.TabIndex = 65;
			this.horizontalLine8.TabStop = false;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(103, 201);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(69, 13);
			this.labelControl1.TabIndex = 26;
			this.labelControl1.Text = "PDF with text:";
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(9, 340);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(34, 13);
			this.lblResult.TabIndex = 57;
			this.lblResult.Text = "Result:";
			// 
			// chkOverwrite
			// 
			this.chkOverwrite.Location = new System.Drawing.Point(102, 337);
			this.chkOverwrite.Name = "chkOverwrite";
			this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkOverwrite.Properties.Caption = "Overwrite";
			this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
			this.chkOverwrite.TabIndex = 59;
			// 
			// chkClearIfBlank
			// 
			this.chkClearIfBlank.Location = new System.Drawing.Point(102, 363);
			this.chkClearIfBlank.Name = "chkClearIfBlank";
			this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
			this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
			this.chkClearIfBlank.TabIndex = 61;
			// 
			// tipOverwrite
			// 
			this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipOverwrite.Location = new System.Drawing.Point(74, 335);
			this.tipOverwrite.Name = "tipOverwrite";
			this.tipOverwrite.Properties.AllowFocused = false;
			this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
			this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
			toolTipItem8.Text = "Disable the option to append the result to the value \r\nthat is already in the inde" +
    "x field.\r\nOtherwise the result will overwrite the existing data.";
			superToolTip8.Items.Add(toolTipItem8);
			this.tipOverwrite.SuperTip = superToolTip8;
			this.tipOverwrite.TabIndex = 58;
			this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipTabLength
			// 
			this.tipTabLength.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipTabLength.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipTabLength.Location = new System.Drawing.Point(74, 248);
			this.tipTabLength.Name = "tipTabLength";
			this.tipTabLength.Properties.AllowFocused = false;
			this.tipTabLength.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipTabLength.Properties.Appearance.Options.UseBackColor = true;
			this.tipTabLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipTabLength.Size = new System.Drawing.Size(24, 24);
			toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
			superToolTip9.Items.Add(toolTipItem9);
			this.tipTabLength.SuperTip = superToolTip9;
			this.tipTabLength.TabIndex = 33;
			this.tipTabLength.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblTextPdf
			// 
			this.lblTextPdf.Location = new System.Drawing.Point(9, 284);
			this.lblTextPdf.Name = "lblTextPdf";
			this.lblTextPdf.Size = new System.Drawing.Size(80, 13);
			this.lblTextPdf.TabIndex = 36;
			this.lblTextPdf.Text = "Text based PDF:";
			// 
			// tipClear
			// 
			this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipClear.Location = new System.Drawing.Point(74, 361);
			this.tipClear.Name = "tipClear";
			this.tipClear.Properties.AllowFocused = false;
			this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipClear.Properties.Appearance.Options.UseBackColor = true;
			this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipClear.Size = new System.Drawing.Size(24, 24);
			toolTipItem10.Text = "If no text is found, the selected field is cleared.";
			superToolTip10.Items.Add(toolTipItem10);
			this.tipClear.SuperTip = superToolTip10;
			this.tipClear.TabIndex = 60;
			this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblFontSizeHighUnit
			// 
			this.lblFontSizeHighUnit.Enabled = false;
			this.lblFontSizeHighUnit.Location = new System.Drawing.Point(235, 143);
			this.lblFontSizeHighUnit.Name = "lblFontSizeHighUnit";
			this.lblFontSizeHighUnit.Size = new System.Drawing.Size(10, 13);
			this.lblFontSizeHighUnit.TabIndex = 19;
			this.lblFontSizeHighUnit.Text = "pt";
			// 
			// tipTabs
			// 
			this.tipTabs.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipTabs.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipTabs.Location = new System.Drawing.Point(74, 222);
			this.tipTabs.Name = "tipTabs";
			this.tipTabs.Properties.AllowFocused = false;
			this.tipTabs.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipTabs.Properties.Appearance.Options.UseBackColor = true;
			this.tipTabs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipTabs.Size = new System.Drawing.Size(24, 24);
			toolTipItem11.Text = "Select \"Remove\" to remove all tabs from the result.\r\nAll words will be grouped in" +
    " a single word group per line.\r\nSelect \"Keep\" to segment lines in multiple word" +
    " groups\r\nseparated by tabs. ";
			superToolTip11.Items.Add(toolTipItem11);
			this.tipTabs.SuperTip = superToolTip11;
			this.tipTabs.TabIndex = 30;
			this.tipTabs.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtConfidence
			// 
			this.txtConfidence.EditValue = new decimal(new int[] {
            70,
            0,
            0,
            0});
			this.txtConfidence.Location = new System.Drawing.Point(103, 89);
			this.txtConfidence.Name = "txtConfidence";
			this.txtConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtConfidence.Properties.Mask.EditMask = "##0";
			this.txtConfidence.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtConfidence.Size = new System.Drawing.Size(75, 20);
			this.txtConfidence.TabIndex = 11;
			// 
			// lblImagePdf
			// 
			this.lblImagePdf.Location = new System.Drawing.Point(9, 310);
			this.lblImagePdf.Name = "lblImagePdf";
			this.lblImagePdf.Size = new System.Drawing.Size(88, 13);
			this.lblImagePdf.TabIndex = 53;
			this.lblImagePdf.Text = "Image based PDF:";
			// 
			// tipSpaceLength
			// 
			this.tipSpaceLength.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipSpaceLength.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipSpaceLength.Location = new System.Drawing.Point(74, 196);
			this.tipSpaceLength.Name = "tipSpaceLength";
			this.tipSpaceLength.Properties.AllowFocused = false;
			this.tipSpaceLength.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipSpaceLength.Properties.Appearance.Options.UseBackColor = true;
			this.tipSpaceLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipSpaceLength.Size = new System.Drawing.Size(24, 24);
			toolTipItem12.Text = resources.GetString("toolTipItem12.Text");
			superToolTip12.Items.Add(toolTipItem12);
			this.tipSpaceLength.SuperTip = superToolTip12;
			this.tipSpaceLength.TabIndex = 25;
			this.tipSpaceLength.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblConfidence
			// 
			this.lblConfidence.Location = new System.Drawing.Point(9, 92);
			this.lblConfidence.Name = "lblConfidence";
			this.lblConfidence.Size = new System.Drawing.Size(58, 13);
			this.lblConfidence.TabIndex = 9;
			this.lblConfidence.Text = "Confidence:";
			// 
			// chkUseTextLayer
			// 
			this.chkUseTextLayer.Location = new System.Drawing.Point(120, 307);
			this.chkUseTextLayer.Name = "chkUseTextLayer";
			this.chkUseTextLayer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkUseTextLayer.Properties.Caption = "Use searchable text layer if present";
			this.chkUseTextLayer.Size = new System.Drawing.Size(207, 19);
			this.chkUseTextLayer.TabIndex = 55;
			this.chkUseTextLayer.CheckedChanged += new System.EventHandler(this.chkUseTextLayer_CheckedChanged);
			// 
			// tipConfidence
			// 
			this.tipConfidence.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipConfidence.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipConfidence.Location = new System.Drawing.Point(74, 87);
			this.tipConfidence.Name = "tipConfidence";
			this.tipConfidence.Properties.AllowFocused = false;
			this.tipConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipConfidence.Properties.Appearance.Options.UseBackColor = true;
			this.tipConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConfidence.Size = new System.Drawing.Size(24, 24);
			toolTipItem13.Text = "Characters with a confidence level lower than the set confidence level will be ig" +
    "nored.\r\nAt level 0, all characters are accepted";
			superToolTip13.Items.Add(toolTipItem13);
			this.tipConfidence.SuperTip = superToolTip13;
			this.tipConfidence.TabIndex = 10;
			this.tipConfidence.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblLineSeparation
			// 
			this.lblLineSeparation.Enabled = false;
			this.lblLineSeparation.Location = new System.Drawing.Point(9, 304);
			this.lblLineSeparation.Name = "lblLineSeparation";
			this.lblLineSeparation.Size = new System.Drawing.Size(77, 13);
			this.lblLineSeparation.TabIndex = 46;
			this.lblLineSeparation.Text = "Line separation:";
			this.lblLineSeparation.Visible = false;
			// 
			// tipFontSize
			// 
			this.tipFontSize.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFontSize.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFontSize.Location = new System.Drawing.Point(74, 113);
			this.tipFontSize.Name = "tipFontSize";
			this.tipFontSize.Properties.AllowFocused = false;
			this.tipFontSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFontSize.Properties.Appearance.Options.UseBackColor = true;
			this.tipFontSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFontSize.Size = new System.Drawing.Size(24, 24);
			toolTipItem14.Text = "Only lines containing at least one character with a font size in the set range wi" +
    "ll be accepted.";
			superToolTip14.Items.Add(toolTipItem14);
			this.tipFontSize.SuperTip = superToolTip14;
			this.tipFontSize.TabIndex = 13;
			this.tipFontSize.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipBetweenKeep
			// 
			this.tipBetweenKeep.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipBetweenKeep.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipBetweenKeep.Enabled = false;
			this.tipBetweenKeep.Location = new System.Drawing.Point(154, 165);
			this.tipBetweenKeep.Name = "tipBetweenKeep";
			this.tipBetweenKeep.Properties.AllowFocused = false;
			this.tipBetweenKeep.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipBetweenKeep.Properties.Appearance.Options.UseBackColor = true;
			this.tipBetweenKeep.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipBetweenKeep.Size = new System.Drawing.Size(24, 24);
			toolTipItem15.Text = resources.GetString("toolTipItem15.Text");
			superToolTip15.Items.Add(toolTipItem15);
			this.tipBetweenKeep.SuperTip = superToolTip15;
			this.tipBetweenKeep.TabIndex = 21;
			this.tipBetweenKeep.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkOcrTextPdf
			// 
			this.chkOcrTextPdf.Location = new System.Drawing.Point(120, 281);
			this.chkOcrTextPdf.Name = "chkOcrTextPdf";
			this.chkOcrTextPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkOcrTextPdf.Properties.Caption = "Apply OCR if PDF contains images";
			this.chkOcrTextPdf.Size = new System.Drawing.Size(204, 19);
			this.chkOcrTextPdf.TabIndex = 38;
			this.chkOcrTextPdf.CheckedChanged += new System.EventHandler(this.chkOcrTextPdf_CheckedChanged);
			// 
			// lblSpaceLength
			// 
			this.lblSpaceLength.Location = new System.Drawing.Point(9, 201);
			this.lblSpaceLength.Name = "lblSpaceLength";
			this.lblSpaceLength.Size = new System.Drawing.Size(66, 13);
			this.lblSpaceLength.TabIndex = 24;
			this.lblSpaceLength.Text = "Space length:";
			// 
			// txtFontSizeLow
			// 
			this.txtFontSizeLow.EditValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.txtFontSizeLow.Enabled = false;
			this.txtFontSizeLow.Location = new System.Drawing.Point(184, 115);
			this.txtFontSizeLow.Name = "txtFontSizeLow";
			this.txtFontSizeLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFontSizeLow.Properties.Mask.EditMask = "##0";
			this.txtFontSizeLow.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.txtFontSizeLow.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.txtFontSizeLow.Size = new System.Drawing.Size(45, 20);
			this.txtFontSizeLow.TabIndex = 15;
			// 
			// lblTabs
			// 
			this.lblTabs.Location = new System.Drawing.Point(9, 227);
			this.lblTabs.Name = "lblTabs";
			this.lblTabs.Size = new System.Drawing.Size(27, 13);
			this.lblTabs.TabIndex = 29;
			this.lblTabs.Text = "Tabs:";
			// 
			// lstFontSize
			// 
			this.lstFontSize.EditValue = "All";
			this.lstFontSize.Location = new System.Drawing.Point(103, 115);
			this.lstFontSize.Name = "lstFontSize";
			this.lstFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstFontSize.Properties.DropDownRows = 15;
			this.lstFontSize.Properties.Items.AddRange(new object[] {
            "All",
            "Between"});
			this.lstFontSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFontSize.Size = new System.Drawing.Size(75, 20);
			this.lstFontSize.TabIndex = 14;
			this.lstFontSize.SelectedIndexChanged += new System.EventHandler(this.lstFontSize_SelectedIndexChanged);
			// 
			// lstBetweenKeep
			// 
			this.lstBetweenKeep.EditValue = "matching words";
			this.lstBetweenKeep.Enabled = false;
			this.lstBetweenKeep.Location = new System.Drawing.Point(184, 167);
			this.lstBetweenKeep.Name = "lstBetweenKeep";
			this.lstBetweenKeep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstBetweenKeep.Properties.DropDownRows = 15;
			this.lstBetweenKeep.Properties.Items.AddRange(new object[] {
            "matching lines",
            "matching word groups",
            "matching words"});
			this.lstBetweenKeep.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstBetweenKeep.Size = new System.Drawing.Size(122, 20);
			this.lstBetweenKeep.TabIndex = 22;
			// 
			// txtTabLength
			// 
			this.txtTabLength.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtTabLength.Location = new System.Drawing.Point(103, 250);
			this.txtTabLength.Name = "txtTabLength";
			this.txtTabLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtTabLength.Properties.Mask.EditMask = "####0.0";
			this.txtTabLength.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.txtTabLength.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtTabLength.Size = new System.Drawing.Size(75, 20);
			this.txtTabLength.TabIndex = 34;
			this.txtTabLength.EditValueChanged += new System.EventHandler(this.txtTabLength_EditValueChanged);
			// 
			// lblFontSizeHigh
			// 
			this.lblFontSizeHigh.Enabled = false;
			this.lblFontSizeHigh.Location = new System.Drawing.Point(160, 143);
			this.lblFontSizeHigh.Name = "lblFontSizeHigh";
			this.lblFontSizeHigh.Size = new System.Drawing.Size(18, 13);
			this.lblFontSizeHigh.TabIndex = 17;
			this.lblFontSizeHigh.Text = "and";
			// 
			// lblTabLength
			// 
			this.lblTabLength.Location = new System.Drawing.Point(9, 253);
			this.lblTabLength.Name = "lblTabLength";
			this.lblTabLength.Size = new System.Drawing.Size(55, 13);
			this.lblTabLength.TabIndex = 32;
			this.lblTabLength.Text = "Tab length:";
			// 
			// lblFontSize
			// 
			this.lblFontSize.Location = new System.Drawing.Point(9, 118);
			this.lblFontSize.Name = "lblFontSize";
			this.lblFontSize.Size = new System.Drawing.Size(47, 13);
			this.lblFontSize.TabIndex = 12;
			this.lblFontSize.Text = "Font size:";
			// 
			// lblBetweenKeep
			// 
			this.lblBetweenKeep.Enabled = false;
			this.lblBetweenKeep.Location = new System.Drawing.Point(120, 170);
			this.lblBetweenKeep.Name = "lblBetweenKeep";
			this.lblBetweenKeep.Size = new System.Drawing.Size(28, 13);
			this.lblBetweenKeep.TabIndex = 20;
			this.lblBetweenKeep.Text = "Keep:";
			// 
			// lblFontSizeLowUnit
			// 
			this.lblFontSizeLowUnit.Enabled = false;
			this.lblFontSizeLowUnit.Location = new System.Drawing.Point(235, 118);
			this.lblFontSizeLowUnit.Name = "lblFontSizeLowUnit";
			this.lblFontSizeLowUnit.Size = new System.Drawing.Size(10, 13);
			this.lblFontSizeLowUnit.TabIndex = 16;
			this.lblFontSizeLowUnit.Text = "pt";
			// 
			// txtTextSpaceLength
			// 
			this.txtTextSpaceLength.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtTextSpaceLength.Location = new System.Drawing.Point(231, 198);
			this.txtTextSpaceLength.Name = "txtTextSpaceLength";
			this.txtTextSpaceLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtTextSpaceLength.Properties.Mask.EditMask = "##0.0";
			this.txtTextSpaceLength.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtTextSpaceLength.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtTextSpaceLength.Size = new System.Drawing.Size(75, 20);
			this.txtTextSpaceLength.TabIndex = 28;
			this.txtTextSpaceLength.EditValueChanged += new System.EventHandler(this.txtSpaceLength_EditValueChanged);
			// 
			// txtFontSizeHigh
			// 
			this.txtFontSizeHigh.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.txtFontSizeHigh.Enabled = false;
			this.txtFontSizeHigh.Location = new System.Drawing.Point(184, 141);
			this.txtFontSizeHigh.Name = "txtFontSizeHigh";
			this.txtFontSizeHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFontSizeHigh.Properties.Mask.EditMask = "##0";
			this.txtFontSizeHigh.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.txtFontSizeHigh.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.txtFontSizeHigh.Size = new System.Drawing.Size(45, 20);
			this.txtFontSizeHigh.TabIndex = 18;
			// 
			// lstTabs
			// 
			this.lstTabs.Location = new System.Drawing.Point(103, 224);
			this.lstTabs.Name = "lstTabs";
			this.lstTabs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstTabs.Properties.Items.AddRange(new object[] {
            "Keep",
            "Remove"});
			this.lstTabs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstTabs.Size = new System.Drawing.Size(75, 20);
			this.lstTabs.TabIndex = 31;
			this.lstTabs.SelectedIndexChanged += new System.EventHandler(this.lstTabs_SelectedIndexChanged);
			// 
			// tipOcrTextPdf
			// 
			this.tipOcrTextPdf.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipOcrTextPdf.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipOcrTextPdf.Location = new System.Drawing.Point(96, 279);
			this.tipOcrTextPdf.Name = "tipOcrTextPdf";
			this.tipOcrTextPdf.Properties.AllowFocused = false;
			this.tipOcrTextPdf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipOcrTextPdf.Properties.Appearance.Options.UseBackColor = true;
			this.tipOcrTextPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipOcrTextPdf.Size = new System.Drawing.Size(24, 24);
			toolTipItem16.Text = resources.GetString("toolTipItem16.Text");
			superToolTip16.Items.Add(toolTipItem16);
			this.tipOcrTextPdf.SuperTip = superToolTip16;
			this.tipOcrTextPdf.TabIndex = 37;
			this.tipOcrTextPdf.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipUseTextLayer
			// 
			this.tipUseTextLayer.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipUseTextLayer.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipUseTextLayer.Location = new System.Drawing.Point(96, 305);
			this.tipUseTextLayer.Name = "tipUseTextLayer";
			this.tipUseTextLayer.Properties.AllowFocused = false;
			this.tipUseTextLayer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipUseTextLayer.Properties.Appearance.Options.UseBackColor = true;
			this.tipUseTextLayer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipUseTextLayer.Size = new System.Drawing.Size(24, 24);
			toolTipItem17.Text = resources.GetString("toolTipItem17.Text");
			superToolTip17.Items.Add(toolTipItem17);
			this.tipUseTextLayer.SuperTip = superToolTip17;
			this.tipUseTextLayer.TabIndex = 54;
			this.tipUseTextLayer.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipTextSpaceLength
			// 
			this.tipTextSpaceLength.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipTextSpaceLength.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipTextSpaceLength.Location = new System.Drawing.Point(209, 196);
			this.tipTextSpaceLength.Name = "tipTextSpaceLength";
			this.tipTextSpaceLength.Properties.AllowFocused = false;
			this.tipTextSpaceLength.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipTextSpaceLength.Properties.Appearance.Options.UseBackColor = true;
			this.tipTextSpaceLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipTextSpaceLength.Size = new System.Drawing.Size(24, 24);
			toolTipItem18.Text = "This parameter applies to electronic PDFs and PDFs with an existing searchable te" +
    "xt layer.";
			superToolTip18.Items.Add(toolTipItem18);
			this.tipTextSpaceLength.SuperTip = superToolTip18;
			this.tipTextSpaceLength.TabIndex = 27;
			this.tipTextSpaceLength.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipLineSeparation
			// 
			this.tipLineSeparation.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipLineSeparation.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipLineSeparation.Enabled = false;
			this.tipLineSeparation.Location = new System.Drawing.Point(184, 300);
			this.tipLineSeparation.Name = "tipLineSeparation";
			this.tipLineSeparation.Properties.AllowFocused = false;
			this.tipLineSeparation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipLineSeparation.Properties.Appearance.Options.UseBackColor = true;
			this.tipLineSeparation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipLineSeparation.Size = new System.Drawing.Size(24, 24);
			toolTipItem19.Text = "Select \"Normal\" for most cases. It separates lines on how the document looks visu" +
    "ally.\r\nSelect \"Exact\" if you want to separate lines based on the exact word co" +
    "ordinates as defined in the PDF.";
			superToolTip19.Items.Add(toolTipItem19);
			this.tipLineSeparation.SuperTip = superToolTip19;
			this.tipLineSeparation.TabIndex = 48;
			this.tipLineSeparation.ToolTipController = this.toolTipControllerPopupMenu;
			this.tipLineSeparation.Visible = false;
			// 
			// lstLineSeparation
			// 
			this.lstLineSeparation.Enabled = false;
			this.lstLineSeparation.Location = new System.Drawing.Point(103, 302);
			this.lstLineSeparation.Name = "lstLineSeparation";
			this.lstLineSeparation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstLineSeparation.Properties.Items.AddRange(new object[] {
            "Normal",
            "Exact"});
			this.lstLineSeparation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstLineSeparation.Size = new System.Drawing.Size(75, 20);
			this.lstLineSeparation.TabIndex = 47;
			this.lstLineSeparation.Visible = false;
			this.lstLineSeparation.SelectedIndexChanged += new System.EventHandler(this.lstLineSeparation_SelectedIndexChanged);
			// 
			// horizontalLine4
			// 
			this.horizontalLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine4.Location = new System.Drawing.Point(0, 52);
			this.horizontalLine4.Name = "horizontalLine4";
			this.horizontalLine4.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine4.TabIndex = 6;
			this.horizontalLine4.TabStop = false;
			// 
			// horizontalLine3
			// 
			this.horizontalLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine3.Location = new System.Drawing.Point(0, -5);
			this.horizontalLine3.Name = "horizontalLine3";
			this.horizontalLine3.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine3.TabIndex = 0;
			this.horizontalLine3.TabStop = false;
			// 
			// horizontalLine5
			// 
			this.horizontalLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine5.Location = new System.Drawing.Point(1, 187);
			this.horizontalLine5.Name = "horizontalLine5";
			this.horizontalLine5.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine5.TabIndex = 23;
			this.horizontalLine5.TabStop = false;
			// 
			// horizontalLine6
			// 
			this.horizontalLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine6.Location = new System.Drawing.Point(0, 270);
			this.horizontalLine6.Name = "horizontalLine6";
			this.horizontalLine6.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine6.TabIndex = 35;
			this.horizontalLine6.TabStop = false;
			// 
			// horizontalLine7
			// 
			this.horizontalLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine7.Location = new System.Drawing.Point(0, 326);
			this.horizontalLine7.Name = "horizontalLine7";
			this.horizontalLine7.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine7.TabIndex = 56;
			this.horizontalLine7.TabStop = false;
			// 
			// lblField
			// 
			this.lblField.Location = new System.Drawing.Point(9, 64);
			this.lblField.Name = "lblField";
			this.lblField.Size = new System.Drawing.Size(26, 13);
			this.lblField.TabIndex = 19;
			this.lblField.Text = "Field:";
			// 
			// lstCondition
			// 
			this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstCondition.Location = new System.Drawing.Point(103, 92);
			this.lstCondition.Name = "lstCondition";
			toolTipItem20.Text = "Select a field and a value";
			superToolTip20.Items.Add(toolTipItem20);
			this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip20, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstCondition.Properties.DropDownRows = 30;
			this.lstCondition.Properties.Items.AddRange(new object[] {
            "Always",
            "If field value is blank",
            "If field value is not blank",
            "If field value is equal to",
            "If field value is not equal to",
            "If field value is greater than",
            "If field value is greater than or equal to",
            "If field value is less than",
            "If field value is less than or equal to"});
			this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCondition.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCondition_Properties_ButtonClick);
			this.lstCondition.Size = new System.Drawing.Size(249, 20);
			this.lstCondition.TabIndex = 24;
			this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
			// 
			// tipCondition
			// 
			this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipCondition.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipCondition.Location = new System.Drawing.Point(74, 90);
			this.tipCondition.Name = "tipCondition";
			this.tipCondition.Properties.AllowFocused = false;
			this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
			this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCondition.Size = new System.Drawing.Size(24, 24);
			toolTipItem21.Text = "Only extract text if the condition applies. ";
			superToolTip21.Items.Add(toolTipItem21);
			this.tipCondition.SuperTip = superToolTip21;
			this.tipCondition.TabIndex = 23;
			this.tipCondition.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblCondition
			// 
			this.lblCondition.Location = new System.Drawing.Point(9, 95);
			this.lblCondition.Name = "lblCondition";
			this.lblCondition.Size = new System.Drawing.Size(31, 13);
			this.lblCondition.TabIndex = 22;
			this.lblCondition.Text = "Apply:";
			// 
			// horizontalLine1
			// 
			this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine1.Location = new System.Drawing.Point(0, 81);
			this.horizontalLine1.Name = "horizontalLine1";
			this.horizontalLine1.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine1.TabIndex = 21;
			this.horizontalLine1.TabStop = false;
			// 
			// horizontalLine9
			// 
			this.horizontalLine9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine9.Location = new System.Drawing.Point(0, 50);
			this.horizontalLine9.Name = "horizontalLine9";
			this.horizontalLine9.Size = new System.Drawing.Size(358, 10);
			this.horizontalLine9.TabIndex = 18;
			this.horizontalLine9.TabStop = false;
			// 
			// btnDirectory
			// 
			this.btnDirectory.AllowFocus = false;
			this.btnDirectory.Appearance.Options.UseTextOptions = true;
			this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDirectory.DropDownControl = this.lstMruContainer;
			this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
			this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDirectory.Location = new System.Drawing.Point(3, 3);
			this.btnDirectory.MenuManager = this.barManagerPopupMenu;
			this.btnDirectory.Name = "btnDirectory";
			this.btnDirectory.Size = new System.Drawing.Size(83, 74);
			this.btnDirectory.TabIndex = 1;
			this.btnDirectory.TabStop = false;
			this.btnDirectory.Text = "Test Folder";
			this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
			// 
			// btnDocumentGoTo
			// 
			this.btnDocumentGoTo.AllowFocus = false;
			this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentGoTo.Enabled = false;
			this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
			this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
			this.btnDocumentGoTo.Name = "btnDocumentGoTo";
			this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
			toolTipItem22.Text = "Select file";
			superToolTip22.Items.Add(toolTipItem22);
			this.btnDocumentGoTo.SuperTip = superToolTip22;
			this.btnDocumentGoTo.TabIndex = 7;
			this.btnDocumentGoTo.TabStop = false;
			this.btnDocumentGoTo.Text = "Go To";
			this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(7, 101);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(20, 13);
			this.lblFile.TabIndex = 20;
			this.lblFile.Text = "File:";
			// 
			// lstFile
			// 
			this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile.Location = new System.Drawing.Point(105, 98);
			this.lstFile.Name = "lstFile";
			toolTipItem23.Text = "Select file (Go To Document)";
			superToolTip23.Items.Add(toolTipItem23);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip23, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstFile.Properties.DropDownRows = 30;
			this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
			this.lstFile.Size = new System.Drawing.Size(614, 20);
			this.lstFile.TabIndex = 21;
			this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
			// 
			// btnDocumentLast
			// 
			this.btnDocumentLast.AllowFocus = false;
			this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentLast.Enabled = false;
			this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
			this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentLast.Location = new System.Drawing.Point(231, 3);
			this.btnDocumentLast.Name = "btnDocumentLast";
			this.btnDocumentLast.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentLast.TabIndex = 6;
			this.btnDocumentLast.TabStop = false;
			this.btnDocumentLast.Text = "Last";
			this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
			// 
			// btnDocumentFirst
			// 
			this.btnDocumentFirst.AllowFocus = false;
			this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentFirst.Enabled = false;
			this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
			this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
			this.btnDocumentFirst.Name = "btnDocumentFirst";
			this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentFirst.TabIndex = 3;
			this.btnDocumentFirst.TabStop = false;
			this.btnDocumentFirst.Text = "First";
			this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
			// 
			// grpTest
			// 
			this.grpTest.Appearance.Options.UseTextOptions = true;
			this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpTest.Location = new System.Drawing.Point(5, 80);
			this.grpTest.Name = "grpTest";
			this.grpTest.Size = new System.Drawing.Size(75, 13);
			this.grpTest.TabIndex = 3;
			this.grpTest.Text = "Test";
			// 
			// btnTest
			// 
			this.btnTest.AllowFocus = false;
			this.btnTest.Appearance.Options.UseTextOptions = true;
			this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnTest.DropDownControl = this.popupMenuTest;
			this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
			this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnTest.Location = new System.Drawing.Point(5, 3);
			this.btnTest.MenuManager = this.barManagerPopupMenu;
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(76, 74);
			this.btnTest.TabIndex = 1;
			this.btnTest.TabStop = false;
			this.btnTest.Tag = "Test";
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// popupMenuTest
			// 
			this.popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoTest)});
			this.popupMenuTest.Manager = this.barManagerPopupMenu;
			this.popupMenuTest.Name = "popupMenuTest";
			// 
			// verticalLine4
			// 
			this.verticalLine4.Location = new System.Drawing.Point(81, 6);
			this.verticalLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine4.Name = "verticalLine4";
			this.verticalLine4.Size = new System.Drawing.Size(7, 85);
			this.verticalLine4.TabIndex = 2;
			this.verticalLine4.TabStop = false;
			// 
			// verticalLine5
			// 
			this.verticalLine5.Location = new System.Drawing.Point(-3, 6);
			this.verticalLine5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.verticalLine5.Name = "verticalLine5";
			this.verticalLine5.Size = new System.Drawing.Size(7, 85);
			this.verticalLine5.TabIndex = 0;
			this.verticalLine5.TabStop = false;
			// 
			// grpResult
			// 
			this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpResult.Controls.Add(this.txtValue);
			this.grpResult.Controls.Add(this.chkInfo);
			this.grpResult.Controls.Add(this.txtFind);
			this.grpResult.Controls.Add(this.lblFind);
			this.grpResult.Controls.Add(this.lblBorder);
			this.grpResult.Controls.Add(this.txtResultFontSizeHigh);
			this.grpResult.Controls.Add(this.txtResultFontSizeLow);
			this.grpResult.Controls.Add(this.lblResultOcr);
			this.grpResult.Controls.Add(this.txtResultConfidence);
			this.grpResult.Controls.Add(this.lblResultConfidence);
			this.grpResult.Controls.Add(this.txtResultOcr);
			this.grpResult.Controls.Add(this.lblResultFontSizeLow);
			this.grpResult.Controls.Add(this.lblResultFontSizeHigh);
			this.grpResult.Location = new System.Drawing.Point(0, 92);
			this.grpResult.Name = "grpResult";
			this.grpResult.Size = new System.Drawing.Size(292, 323);
			this.grpResult.TabIndex = 4;
			this.grpResult.Text = "Result";
			// 
			// txtValue
			// 
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtValue.DetectUrls = false;
			this.txtValue.Location = new System.Drawing.Point(7, 151);
			this.txtValue.Name = "txtValue";
			this.txtValue.ReadOnly = true;
			this.txtValue.Size = new System.Drawing.Size(278, 139);
			this.txtValue.TabIndex = 11;
			this.txtValue.TabStop = false;
			this.txtValue.Text = "";
			// 
			// chkInfo
			// 
			this.chkInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkInfo.Location = new System.Drawing.Point(5, 296);
			this.chkInfo.Name = "chkInfo";
			this.chkInfo.Properties.Caption = "Show info";
			this.chkInfo.Size = new System.Drawing.Size(75, 19);
			this.chkInfo.TabIndex = 12;
			this.chkInfo.CheckedChanged += new System.EventHandler(this.chkInfo_CheckedChanged);
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(100, 124);
			this.txtFind.Name = "txtFind";
			this.txtFind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinLeft, "", -1, false, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "Previous match (Shift+Enter)", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinRight, "", -1, false, false, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "Next match (Enter)", null, superToolTip25, DevExpress.Utils.ToolTipAnchor.Default)});
			this.txtFind.ShowToolTips = false;
			this.txtFind.Size = new System.Drawing.Size(186, 20);
			this.txtFind.TabIndex = 9;
			this.txtFind.EditValueChanged += new System.EventHandler(this.txtFind_EditValueChanged);
			// 
			// lblFind
			// 
			this.lblFind.Location = new System.Drawing.Point(10, 127);
			this.lblFind.Name = "lblFind";
			this.lblFind.Size = new System.Drawing.Size(24, 13);
			this.lblFind.TabIndex = 8;
			this.lblFind.Text = "Find:";
			// 
			// lblBorder
			// 
			this.lblBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblBorder.Enabled = false;
			this.lblBorder.Location = new System.Drawing.Point(6, 150);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.lblBorder.Size = new System.Drawing.Size(280, 141);
			this.lblBorder.TabIndex = 10;
			this.lblBorder.TabStop = false;
			// 
			// txtResultFontSizeHigh
			// 
			this.txtResultFontSizeHigh.Location = new System.Drawing.Point(100, 98);
			this.txtResultFontSizeHigh.Name = "txtResultFontSizeHigh";
			this.txtResultFontSizeHigh.Properties.ReadOnly = true;
			this.txtResultFontSizeHigh.Size = new System.Drawing.Size(60, 20);
			this.txtResultFontSizeHigh.TabIndex = 7;
			// 
			// txtResultFontSizeLow
			// 
			this.txtResultFontSizeLow.Location = new System.Drawing.Point(100, 72);
			this.txtResultFontSizeLow.Name = "txtResultFontSizeLow";
			this.txtResultFontSizeLow.Properties.ReadOnly = true;
			this.txtResultFontSizeLow.Size = new System.Drawing.Size(60, 20);
			this.txtResultFontSizeLow.TabIndex = 5;
			// 
			// lblResultOcr
			// 
			this.lblResultOcr.Location = new System.Drawing.Point(10, 23);
			this.lblResultOcr.Name = "lblResultOcr";
			this.lblResultOcr.Size = new System.Drawing.Size(26, 13);
			this.lblResultOcr.TabIndex = 0;
			this.lblResultOcr.Text = "OCR:";
			// 
			// txtResultConfidence
			// 
			this.txtResultConfidence.Location = new System.Drawing.Point(100, 46);
			this.txtResultConfidence.Name = "txtResultConfidence";
			this.txtResultConfidence.Properties.ReadOnly = true;
			this.txtResultConfidence.Size = new System.Drawing.Size(60, 20);
			this.txtResultConfidence.TabIndex = 3;
			// 
			// lblResultConfidence
			// 
			this.lblResultConfidence.Location = new System.Drawing.Point(10, 49);
			this.lblResultConfidence.Name = "lblResultConfidence";
			this.lblResultConfidence.Size = new System.Drawing.Size(58, 13);
			this.lblResultConfidence.TabIndex = 2;
			this.lblResultConfidence.Text = "Confidence:";
			// 
			// txtResultOcr
			// 
			this.txtResultOcr.Location = new System.Drawing.Point(100, 20);
			this.txtResultOcr.Name = "txtResultOcr";
			this.txtResultOcr.Properties.ReadOnly = true;
			this.txtResultOcr.Size = new System.Drawing.Size(60, 20);
			this.txtResultOcr.TabIndex = 1;
			// 
			// lblResultFontSizeLow
			// 
			this.lblResultFontSizeLow.Location = new System.Drawing.Point(10, 75);
			this.lblResultFontSizeLow.Name = "lblResultFontSizeLow";
			this.lblResultFontSizeLow.Size = new System.Drawing.Size(66, 13);
			this.lblResultFontSizeLow.TabIndex = 4;
			this.lblResultFontSizeLow.Text = "Smallest font:";
			// 
			// lblResultFontSizeHigh
			// 
			this.lblResultFontSizeHigh.Location = new System.Drawing.Point(10, 101);
			this.lblResultFontSizeHigh.Name = "lblResultFontSizeHigh";
			this.lblResultFontSizeHigh.Size = new System.Drawing.Size(63, 13);
			this.lblResultFontSizeHigh.TabIndex = 6;
			this.lblResultFontSizeHigh.Text = "Largest font:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(942, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(853, 426);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// timerAutoTest
			// 
			this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
			// 
			// timerPageChanged
			// 
			this.timerPageChanged.Interval = 500;
			this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(764, 426);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// ExtractRuleExtractAzureSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1029, 461);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.splitResult);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MinimizeBox = false;
			this.Name = "ExtractRuleExtractAzureSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Extract Text (Azure AI Vision) - Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtractRuleExtractAzureSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ExtractRuleExtractAzureSetupDialog_Load);
			this.SizeChanged += new System.EventHandler(this.ExtractRuleExtractAzureSetupDialog_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractAzureSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtractRuleExtractAzureSetupDialog_KeyUp);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ExtractRuleExtractAzureSetupDialog_Layout);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).EndInit();
			this.splitResult.Panel1.ResumeLayout(false);
			this.splitResult.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).EndInit();
			this.splitResult.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
			this.splitResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
			this.lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
			this.splitSettings.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
			this.splitSettings.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
			this.splitSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
			this.grpViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
			this.grpSettings.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			this.xtraScrollableControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelPages)).EndInit();
			this.panelPages.ResumeLayout(false);
			this.panelPages.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSeparate)).EndInit();
			this.panelSeparate.ResumeLayout(false);
			this.panelSeparate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkColorDropout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConvertToSearchableSeparate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertToSearchable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConvertToSearchableExtract.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstReadTextType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipTabLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipClear.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipTabs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipSpaceLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUseTextLayer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFontSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBetweenKeep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOcrTextPdf.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeLow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFontSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstBetweenKeep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTabLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTextSpaceLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSizeHigh.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTabs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipOcrTextPdf.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipUseTextLayer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipTextSpaceLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLineSeparation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLineSeparation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
			this.grpResult.ResumeLayout(false);
			this.grpResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBorder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultFontSizeHigh.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultFontSizeLow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResultOcr.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
