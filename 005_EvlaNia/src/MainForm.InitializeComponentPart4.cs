using EvlaNia.Controls;

namespace EvlaNia {
	public partial class MainForm : RibbonFormWithStatusBar {

		private void InitializeComponentPart4() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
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
			// 
			// mnuActionConvert
			// 
			resources.ApplyResources(mnuActionConvert, "mnuActionConvert");
			mnuActionConvert.Id = 178;
			mnuActionConvert.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToBw),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToFormat),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToImagePdf),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToJpg),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditVrs),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToMultipageTif),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToPdfA),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToPdfMrc),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditScalePage),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertSetPdfProperties),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionConvertToSearchablePdf)});
			mnuActionConvert.Name = "mnuActionConvert";
			// 
			// btnActionConvertToBw
			// 
			resources.ApplyResources(btnActionConvertToBw, "btnActionConvertToBw");
			btnActionConvertToBw.Id = 300;
			btnActionConvertToBw.Name = "btnActionConvertToBw";
			// 
			// btnActionConvertToFormat
			// 
			resources.ApplyResources(btnActionConvertToFormat, "btnActionConvertToFormat");
			btnActionConvertToFormat.Enabled = false;
			btnActionConvertToFormat.Id = 180;
			btnActionConvertToFormat.Name = "btnActionConvertToFormat";
			btnActionConvertToFormat.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// btnActionConvertToImagePdf
			// 
			resources.ApplyResources(btnActionConvertToImagePdf, "btnActionConvertToImagePdf");
			btnActionConvertToImagePdf.Id = 363;
			btnActionConvertToImagePdf.Name = "btnActionConvertToImagePdf";
			// 
			// btnActionConvertToJpg
			// 
			resources.ApplyResources(btnActionConvertToJpg, "btnActionConvertToJpg");
			btnActionConvertToJpg.Id = 324;
			btnActionConvertToJpg.Name = "btnActionConvertToJpg";
			// 
			// btnActionEditVrs
			// 
			resources.ApplyResources(btnActionEditVrs, "btnActionEditVrs");
			btnActionEditVrs.Id = 296;
			btnActionEditVrs.Name = "btnActionEditVrs";
			// 
			// btnActionConvertToMultipageTif
			// 
			resources.ApplyResources(btnActionConvertToMultipageTif, "btnActionConvertToMultipageTif");
			btnActionConvertToMultipageTif.Id = 299;
			btnActionConvertToMultipageTif.Name = "btnActionConvertToMultipageTif";
			// 
			// btnActionConvertToPdfA
			// 
			resources.ApplyResources(btnActionConvertToPdfA, "btnActionConvertToPdfA");
			btnActionConvertToPdfA.Id = 298;
			btnActionConvertToPdfA.Name = "btnActionConvertToPdfA";
			// 
			// btnActionConvertToPdfMrc
			// 
			resources.ApplyResources(btnActionConvertToPdfMrc, "btnActionConvertToPdfMrc");
			btnActionConvertToPdfMrc.Id = 309;
			btnActionConvertToPdfMrc.Name = "btnActionConvertToPdfMrc";
			// 
			// btnActionEditScalePage
			// 
			resources.ApplyResources(btnActionEditScalePage, "btnActionEditScalePage");
			btnActionEditScalePage.Id = 190;
			btnActionEditScalePage.Name = "btnActionEditScalePage";
			// 
			// btnActionConvertSetPdfProperties
			// 
			resources.ApplyResources(btnActionConvertSetPdfProperties, "btnActionConvertSetPdfProperties");
			btnActionConvertSetPdfProperties.Id = 347;
			btnActionConvertSetPdfProperties.Name = "btnActionConvertSetPdfProperties";
			// 
			// btnActionConvertToSearchablePdf
			// 
			resources.ApplyResources(btnActionConvertToSearchablePdf, "btnActionConvertToSearchablePdf");
			btnActionConvertToSearchablePdf.Id = 181;
			btnActionConvertToSearchablePdf.Name = "btnActionConvertToSearchablePdf";
			// 
			// mnuActionEdit
			// 
			resources.ApplyResources(mnuActionEdit, "mnuActionEdit");
			mnuActionEdit.Id = 182;
			mnuActionEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditAddDocument),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditDeletePage),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditDigitalImprinter),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditRedact),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionEditSplitBooklets)});
			mnuActionEdit.Name = "mnuActionEdit";
			// 
			// btnActionEditAddDocument
			// 
			resources.ApplyResources(btnActionEditAddDocument, "btnActionEditAddDocument");
			btnActionEditAddDocument.Id = 301;
			btnActionEditAddDocument.Name = "btnActionEditAddDocument";
			// 
			// btnActionEditDeletePage
			// 
			resources.ApplyResources(btnActionEditDeletePage, "btnActionEditDeletePage");
			btnActionEditDeletePage.Id = 183;
			btnActionEditDeletePage.Name = "btnActionEditDeletePage";
			// 
			// btnActionEditDigitalImprinter
			// 
			resources.ApplyResources(btnActionEditDigitalImprinter, "btnActionEditDigitalImprinter");
			btnActionEditDigitalImprinter.Id = 373;
			btnActionEditDigitalImprinter.Name = "btnActionEditDigitalImprinter";
			// 
			// btnActionEditRedact
			// 
			resources.ApplyResources(btnActionEditRedact, "btnActionEditRedact");
			btnActionEditRedact.Id = 386;
			btnActionEditRedact.Name = "btnActionEditRedact";
			// 
			// btnActionEditSplitBooklets
			// 
			resources.ApplyResources(btnActionEditSplitBooklets, "btnActionEditSplitBooklets");
			btnActionEditSplitBooklets.Id = 325;
			btnActionEditSplitBooklets.Name = "btnActionEditSplitBooklets";
			// 
			// mnuActionExport
			// 
			resources.ApplyResources(mnuActionExport, "mnuActionExport");
			mnuActionExport.Id = 191;
			mnuActionExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToAlfresco),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToBox),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToCotranet),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToDatabase),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToDocuWare),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToEmail),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToEnadoc),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToFolder),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToRestApi),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToSap),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToSharePoint),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToWebServer),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionExportToWorkflow)});
			mnuActionExport.Name = "mnuActionExport";
			// 
			// btnActionExportToAlfresco
			// 
			resources.ApplyResources(btnActionExportToAlfresco, "btnActionExportToAlfresco");
			btnActionExportToAlfresco.Id = 285;
			btnActionExportToAlfresco.Name = "btnActionExportToAlfresco";
			// 
			// btnActionExportToBox
			// 
			resources.ApplyResources(btnActionExportToBox, "btnActionExportToBox");
			btnActionExportToBox.Id = 303;
			btnActionExportToBox.Name = "btnActionExportToBox";
			// 
			// btnActionExportToCotranet
			// 
			resources.ApplyResources(btnActionExportToCotranet, "btnActionExportToCotranet");
			btnActionExportToCotranet.Id = 379;
			btnActionExportToCotranet.Name = "btnActionExportToCotranet";
			// 
			// btnActionExportToDatabase
			// 
			resources.ApplyResources(btnActionExportToDatabase, "btnActionExportToDatabase");
			btnActionExportToDatabase.Id = 192;
			btnActionExportToDatabase.Name = "btnActionExportToDatabase";
			// 
			// btnActionExportToDocuWare
			// 
			resources.ApplyResources(btnActionExportToDocuWare, "btnActionExportToDocuWare");
			btnActionExportToDocuWare.Id = 295;
			btnActionExportToDocuWare.Name = "btnActionExportToDocuWare";
			// 
			// btnActionExportToEmail
			// 
			resources.ApplyResources(btnActionExportToEmail, "btnActionExportToEmail");
			btnActionExportToEmail.Id = 193;
			btnActionExportToEmail.Name = "btnActionExportToEmail";
			// 
			// btnActionExportToEnadoc
			// 
			resources.ApplyResources(btnActionExportToEnadoc, "btnActionExportToEnadoc");
			btnActionExportToEnadoc.Id = 313;
			btnActionExportToEnadoc.Name = "btnActionExportToEnadoc";
			// 
			// btnActionExportToFolder
			// 
			resources.ApplyResources(btnActionExportToFolder, "btnActionExportToFolder");
			btnActionExportToFolder.Id = 194;
			btnActionExportToFolder.Name = "btnActionExportToFolder";
			// 
			// btnActionExportToRestApi
			// 
			resources.ApplyResources(btnActionExportToRestApi, "btnActionExportToRestApi");
			btnActionExportToRestApi.Id = 385;
			btnActionExportToRestApi.Name = "btnActionExportToRestApi";
			// 
			// btnActionExportToSap
			// 
			resources.ApplyResources(btnActionExportToSap, "btnActionExportToSap");
			btnActionExportToSap.Id = 195;
			btnActionExportToSap.Name = "btnActionExportToSap";
			// 
			// btnActionExportToSharePoint
			// 
			resources.ApplyResources(btnActionExportToSharePoint, "btnActionExportToSharePoint");
			btnActionExportToSharePoint.Id = 289;
			btnActionExportToSharePoint.Name = "btnActionExportToSharePoint";
			// 
			// btnActionExportToWebServer
			// 
			resources.ApplyResources(btnActionExportToWebServer, "btnActionExportToWebServer");
			btnActionExportToWebServer.Id = 352;
			btnActionExportToWebServer.Name = "btnActionExportToWebServer";
			// 
			// btnActionExportToWorkflow
			// 
			resources.ApplyResources(btnActionExportToWorkflow, "btnActionExportToWorkflow");
			btnActionExportToWorkflow.Id = 196;
			btnActionExportToWorkflow.Name = "btnActionExportToWorkflow";
			// 
			// btnActionExtract
			// 
			resources.ApplyResources(btnActionExtract, "btnActionExtract");
			btnActionExtract.Id = 197;
			btnActionExtract.Name = "btnActionExtract";
			// 
			// btnActionForwardEmail
			// 
			resources.ApplyResources(btnActionForwardEmail, "btnActionForwardEmail");
			btnActionForwardEmail.Id = 198;
			btnActionForwardEmail.Name = "btnActionForwardEmail";
			// 
			// mnuActionImport
			// 
			resources.ApplyResources(mnuActionImport, "mnuActionImport");
			mnuActionImport.Id = 199;
			mnuActionImport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnActionImportEmail),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionImportFromFolder),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionImportFromWebService),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionImportFromWorkflow)});
			mnuActionImport.Name = "mnuActionImport";
			// 
			// btnActionImportEmail
			// 
			resources.ApplyResources(btnActionImportEmail, "btnActionImportEmail");
			btnActionImportEmail.Id = 200;
			btnActionImportEmail.Name = "btnActionImportEmail";
			// 
			// btnActionImportFromFolder
			// 
			resources.ApplyResources(btnActionImportFromFolder, "btnActionImportFromFolder");
			btnActionImportFromFolder.Id = 201;
			btnActionImportFromFolder.Name = "btnActionImportFromFolder";
			// 
			// btnActionImportFromWebService
			// 
			resources.ApplyResources(btnActionImportFromWebService, "btnActionImportFromWebService");
			btnActionImportFromWebService.Id = 372;
			btnActionImportFromWebService.Name = "btnActionImportFromWebService";
			// 
			// btnActionImportFromWorkflow
			// 
			resources.ApplyResources(btnActionImportFromWorkflow, "btnActionImportFromWorkflow");
			btnActionImportFromWorkflow.Id = 202;
			btnActionImportFromWorkflow.Name = "btnActionImportFromWorkflow";
			// 
			// btnActionOrganize
			// 
			resources.ApplyResources(btnActionOrganize, "btnActionOrganize");
			btnActionOrganize.Id = 203;
			btnActionOrganize.Name = "btnActionOrganize";
			// 
			// btnActionSeparateDocument
			// 
			resources.ApplyResources(btnActionSeparateDocument, "btnActionSeparateDocument");
			btnActionSeparateDocument.Id = 204;
			btnActionSeparateDocument.Name = "btnActionSeparateDocument";
			// 
			// btnActionValidate
			// 
			resources.ApplyResources(btnActionValidate, "btnActionValidate");
			btnActionValidate.Id = 205;
			btnActionValidate.Name = "btnActionValidate";
			// 
			// btnWorkflowsActionAdd
			// 
			btnWorkflowsActionAdd.ActAsDropDown = true;
			btnWorkflowsActionAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(btnWorkflowsActionAdd, "btnWorkflowsActionAdd");
			btnWorkflowsActionAdd.DropDownControl = mnuWorkflowsActionAdd;
			btnWorkflowsActionAdd.Enabled = false;
			btnWorkflowsActionAdd.Id = 206;
			btnWorkflowsActionAdd.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionAdd_16;
			btnWorkflowsActionAdd.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionAdd_32;
			btnWorkflowsActionAdd.Name = "btnWorkflowsActionAdd";
			// 
			// mnuWorkflowsActionAdd
			// 
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionApplyPageProcessing);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionApplySeparation);
			mnuWorkflowsActionAdd.ItemLinks.Add(mnuActionConvert);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionDistribute);
			mnuWorkflowsActionAdd.ItemLinks.Add(mnuActionEdit);
			mnuWorkflowsActionAdd.ItemLinks.Add(mnuActionExport);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionExtract);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionForwardEmail);
			mnuWorkflowsActionAdd.ItemLinks.Add(mnuActionImport);
			mnuWorkflowsActionAdd.ItemLinks.Add(mnuActionMetaServer);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionOrganize);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionRepeat);
			mnuWorkflowsActionAdd.ItemLinks.Add(mnuActionRun);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionSeparateAndClassify);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionSeparateDocument);
			mnuWorkflowsActionAdd.ItemLinks.Add(btnActionValidate);
			mnuWorkflowsActionAdd.Name = "mnuWorkflowsActionAdd";
			mnuWorkflowsActionAdd.Ribbon = ribbonControl;
			// 
			// btnActionApplyPageProcessing
			// 
			resources.ApplyResources(btnActionApplyPageProcessing, "btnActionApplyPageProcessing");
			btnActionApplyPageProcessing.Id = 361;
			btnActionApplyPageProcessing.Name = "btnActionApplyPageProcessing";
			// 
			// btnActionApplySeparation
			// 
			resources.ApplyResources(btnActionApplySeparation, "btnActionApplySeparation");
			btnActionApplySeparation.Id = 360;
			btnActionApplySeparation.Name = "btnActionApplySeparation";
			// 
			// btnActionDistribute
			// 
			resources.ApplyResources(btnActionDistribute, "btnActionDistribute");
			btnActionDistribute.Id = 207;
			btnActionDistribute.Name = "btnActionDistribute";
			// 
			// mnuActionMetaServer
			// 
			resources.ApplyResources(mnuActionMetaServer, "mnuActionMetaServer");
			mnuActionMetaServer.Id = 383;
			mnuActionMetaServer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnActionMetaServerDeleteDatabase)});
			mnuActionMetaServer.Name = "mnuActionMetaServer";
			// 
			// btnActionMetaServerDeleteDatabase
			// 
			resources.ApplyResources(btnActionMetaServerDeleteDatabase, "btnActionMetaServerDeleteDatabase");
			btnActionMetaServerDeleteDatabase.Id = 384;
			btnActionMetaServerDeleteDatabase.Name = "btnActionMetaServerDeleteDatabase";
			// 
			// btnActionRepeat
			// 
			resources.ApplyResources(btnActionRepeat, "btnActionRepeat");
			btnActionRepeat.Id = 387;
			btnActionRepeat.Name = "btnActionRepeat";
			// 
			// mnuActionRun
			// 
			resources.ApplyResources(mnuActionRun, "mnuActionRun");
			mnuActionRun.Id = 374;
			mnuActionRun.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnActionRunPrograms),
				new DevExpress.XtraBars.LinkPersistInfo(btnActionRunTask)});
			mnuActionRun.Name = "mnuActionRun";
			// 
			// btnActionRunPrograms
			// 
			resources.ApplyResources(btnActionRunPrograms, "btnActionRunPrograms");
			btnActionRunPrograms.Id = 346;
			btnActionRunPrograms.Name = "btnActionRunPrograms";
			// 
			// btnActionRunTask
			// 
			resources.ApplyResources(btnActionRunTask, "btnActionRunTask");
			btnActionRunTask.Id = 375;
			btnActionRunTask.Name = "btnActionRunTask";
			// 
			// btnActionSeparateAndClassify
			// 
			resources.ApplyResources(btnActionSeparateAndClassify, "btnActionSeparateAndClassify");
			btnActionSeparateAndClassify.Id = 381;
			btnActionSeparateAndClassify.Name = "btnActionSeparateAndClassify";
			// 
			// chkWorkflowsOn
			// 
			chkWorkflowsOn.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(chkWorkflowsOn, "chkWorkflowsOn");
			chkWorkflowsOn.Down = true;
			chkWorkflowsOn.Enabled = false;
			chkWorkflowsOn.Id = 208;
			chkWorkflowsOn.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowOn_16;
			chkWorkflowsOn.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.WorkflowOn_32;
			chkWorkflowsOn.Name = "chkWorkflowsOn";
			// 
			// lblWorkflowsDescription
			// 
			resources.ApplyResources(lblWorkflowsDescription, "lblWorkflowsDescription");
			lblWorkflowsDescription.Id = 209;
			lblWorkflowsDescription.Name = "lblWorkflowsDescription";
			// 
			// btnErrorsReprocess
			// 
			resources.ApplyResources(btnErrorsReprocess, "btnErrorsReprocess");
			btnErrorsReprocess.Enabled = false;
			btnErrorsReprocess.Id = 210;
			btnErrorsReprocess.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReprocess_16;
			btnErrorsReprocess.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocReprocess_32;
			btnErrorsReprocess.Name = "btnErrorsReprocess";
			// 
			// btnServerHelp
			// 
			resources.ApplyResources(btnServerHelp, "btnServerHelp");
			btnServerHelp.Id = 211;
			btnServerHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnServerHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnServerHelp.Name = "btnServerHelp";
			// 
			// btnWorkflowsHelp
			// 
			resources.ApplyResources(btnWorkflowsHelp, "btnWorkflowsHelp");
			btnWorkflowsHelp.Id = 212;
			btnWorkflowsHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnWorkflowsHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnWorkflowsHelp.Name = "btnWorkflowsHelp";
			// 
			// btnErrorsHelp
			// 
			resources.ApplyResources(btnErrorsHelp, "btnErrorsHelp");
			btnErrorsHelp.Id = 213;
			btnErrorsHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnErrorsHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnErrorsHelp.Name = "btnErrorsHelp";
			// 
			// btnOrganizerHelp
			// 
			resources.ApplyResources(btnOrganizerHelp, "btnOrganizerHelp");
			btnOrganizerHelp.Id = 214;
			btnOrganizerHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnOrganizerHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnOrganizerHelp.Name = "btnOrganizerHelp";
			// 
			// btnValidationHelp
			// 
			resources.ApplyResources(btnValidationHelp, "btnValidationHelp");
			btnValidationHelp.Id = 215;
			btnValidationHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnValidationHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnValidationHelp.Name = "btnValidationHelp";
			// 
			// btnQueuesHelp
			// 
			resources.ApplyResources(btnQueuesHelp, "btnQueuesHelp");
			btnQueuesHelp.Id = 216;
			btnQueuesHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnQueuesHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnQueuesHelp.Name = "btnQueuesHelp";
			// 
			// btnErrorsSetReprocess
			// 
			resources.ApplyResources(btnErrorsSetReprocess, "btnErrorsSetReprocess");
			btnErrorsSetReprocess.Id = 217;
			btnErrorsSetReprocess.ImageOptions.Image = global::EvlaNia.Properties.Resources.SetReprocess_16;
			btnErrorsSetReprocess.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.SetReprocess_32;
			btnErrorsSetReprocess.Name = "btnErrorsSetReprocess";
			// 
			// btnOrganizerLayoutExtraLarge
			// 
			btnOrganizerLayoutExtraLarge.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(btnOrganizerLayoutExtraLarge, "btnOrganizerLayoutExtraLarge");
			btnOrganizerLayoutExtraLarge.GroupIndex = 3;
			btnOrganizerLayoutExtraLarge.Id = 218;
			btnOrganizerLayoutExtraLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewLarge_16;
			btnOrganizerLayoutExtraLarge.Name = "btnOrganizerLayoutExtraLarge";
			btnOrganizerLayoutExtraLarge.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
			// 
			// chkServerErrorManagement
			// 
			resources.ApplyResources(chkServerErrorManagement, "chkServerErrorManagement");
			chkServerErrorManagement.Edit = chkErrorManagement;
			chkServerErrorManagement.EditValue = false;
			chkServerErrorManagement.Enabled = false;
			chkServerErrorManagement.Id = 219;
			chkServerErrorManagement.Name = "chkServerErrorManagement";
			// 
			// chkErrorManagement
			// 
			resources.ApplyResources(chkErrorManagement, "chkErrorManagement");
			chkErrorManagement.Name = "chkErrorManagement";
			// 
			// chkServerOrganizer
			// 
			resources.ApplyResources(chkServerOrganizer, "chkServerOrganizer");
			chkServerOrganizer.Edit = chkOrganizer;
			chkServerOrganizer.EditValue = false;
			chkServerOrganizer.Enabled = false;
			chkServerOrganizer.Id = 220;
			chkServerOrganizer.Name = "chkServerOrganizer";
			// 
			// chkOrganizer
			// 
			resources.ApplyResources(chkOrganizer, "chkOrganizer");
			chkOrganizer.Name = "chkOrganizer";
			// 
			// chkServerSkipDocuments
			// 
			resources.ApplyResources(chkServerSkipDocuments, "chkServerSkipDocuments");
			chkServerSkipDocuments.Edit = chkSkipDocuments;
			chkServerSkipDocuments.EditValue = false;
			chkServerSkipDocuments.Enabled = false;
			chkServerSkipDocuments.Id = 221;
			chkServerSkipDocuments.Name = "chkServerSkipDocuments";
			// 
			// chkSkipDocuments
			// 
			resources.ApplyResources(chkSkipDocuments, "chkSkipDocuments");
			chkSkipDocuments.Name = "chkSkipDocuments";
			// 
			// btnWorkflowsManagement
			// 
			resources.ApplyResources(btnWorkflowsManagement, "btnWorkflowsManagement");
			btnWorkflowsManagement.Id = 222;
			btnWorkflowsManagement.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowManagement_16;
			btnWorkflowsManagement.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.WorkflowManagement_32;
			btnWorkflowsManagement.Name = "btnWorkflowsManagement";
			// 
			// btnOrganizerDocClose
			// 
			resources.ApplyResources(btnOrganizerDocClose, "btnOrganizerDocClose");
			btnOrganizerDocClose.Enabled = false;
			btnOrganizerDocClose.Id = 223;
			btnOrganizerDocClose.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocClose_16;
			btnOrganizerDocClose.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocClose_32;
			btnOrganizerDocClose.Name = "btnOrganizerDocClose";
			// 
			// btnValidationDocClose
			// 
			resources.ApplyResources(btnValidationDocClose, "btnValidationDocClose");
			btnValidationDocClose.Enabled = false;
			btnValidationDocClose.Id = 224;
			btnValidationDocClose.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocClose_16;
			btnValidationDocClose.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocClose_32;
			btnValidationDocClose.Name = "btnValidationDocClose";
			// 
			// btnOpenDbSetup
			// 
			resources.ApplyResources(btnOpenDbSetup, "btnOpenDbSetup");
			btnOpenDbSetup.Id = 225;
			btnOpenDbSetup.ImageOptions.Image = global::EvlaNia.Properties.Resources.DatabaseSelect_16;
			btnOpenDbSetup.Name = "btnOpenDbSetup";
			btnOpenDbSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOpenDbSetup_ItemClick);
			// 
			// btnErrorsSaveAs
			// 
			resources.ApplyResources(btnErrorsSaveAs, "btnErrorsSaveAs");
			btnErrorsSaveAs.Enabled = false;
			btnErrorsSaveAs.Id = 226;
			btnErrorsSaveAs.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowPublish_16;
			btnErrorsSaveAs.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.WorkflowPublish_32;
			btnErrorsSaveAs.Name = "btnErrorsSaveAs";
			// 
			// chkServerOkAll
			// 
			resources.ApplyResources(chkServerOkAll, "chkServerOkAll");
			chkServerOkAll.Edit = chkOkAll;
			chkServerOkAll.EditValue = false;
			chkServerOkAll.Enabled = false;
			chkServerOkAll.Id = 227;
			chkServerOkAll.Name = "chkServerOkAll";
			// 
			// chkOkAll
			// 
			resources.ApplyResources(chkOkAll, "chkOkAll");
			chkOkAll.Name = "chkOkAll";
			// 
			// btnValidationDocValidateAll
			// 
			resources.ApplyResources(btnValidationDocValidateAll, "btnValidationDocValidateAll");
			btnValidationDocValidateAll.Enabled = false;
			btnValidationDocValidateAll.Id = 228;
			btnValidationDocValidateAll.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocValidateAll_16;
			btnValidationDocValidateAll.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocValidateMultiple_32;
			btnValidationDocValidateAll.Name = "btnValidationDocValidateAll";
			// 
			// btnOrganizerSelectAll
			// 
			resources.ApplyResources(btnOrganizerSelectAll, "btnOrganizerSelectAll");
			btnOrganizerSelectAll.Enabled = false;
			btnOrganizerSelectAll.Id = 229;
			btnOrganizerSelectAll.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSelectAll_16;
			btnOrganizerSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
			btnOrganizerSelectAll.Name = "btnOrganizerSelectAll";
			btnOrganizerSelectAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			// 
			// btnOrganizerSelectNone
			// 
			resources.ApplyResources(btnOrganizerSelectNone, "btnOrganizerSelectNone");
			btnOrganizerSelectNone.Enabled = false;
			btnOrganizerSelectNone.Id = 230;
			btnOrganizerSelectNone.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSelectNone_16;
			btnOrganizerSelectNone.Name = "btnOrganizerSelectNone";
			// 
			// btnErrorsViewDocuments
			// 
			btnErrorsViewDocuments.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(btnErrorsViewDocuments, "btnErrorsViewDocuments");
			btnErrorsViewDocuments.Down = true;
			btnErrorsViewDocuments.Id = 231;
			btnErrorsViewDocuments.Name = "btnErrorsViewDocuments";
			btnErrorsViewDocuments.Tag = "0";
			// 
			// btnErrorsViewExceptions
			// 
			btnErrorsViewExceptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(btnErrorsViewExceptions, "btnErrorsViewExceptions");
			btnErrorsViewExceptions.Id = 232;
			btnErrorsViewExceptions.Name = "btnErrorsViewExceptions";
			btnErrorsViewExceptions.Tag = "1";
			// 
			// btnErrorsViewCheckDb
			// 
			btnErrorsViewCheckDb.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(btnErrorsViewCheckDb, "btnErrorsViewCheckDb");
			btnErrorsViewCheckDb.Id = 233;
			btnErrorsViewCheckDb.Name = "btnErrorsViewCheckDb";
			btnErrorsViewCheckDb.Tag = "2";
			// 
			// lblImportedCount
			// 
			resources.ApplyResources(lblImportedCount, "lblImportedCount");
			lblImportedCount.Id = 244;
			lblImportedCount.Name = "lblImportedCount";
			lblImportedCount.Tag = 95;
			// 
			// txtImportedCount
			// 
			txtImportedCount.Id = 245;
			txtImportedCount.Name = "txtImportedCount";
			txtImportedCount.Tag = 95;
			// 
			// btnTasksHelp
			// 
			resources.ApplyResources(btnTasksHelp, "btnTasksHelp");
			btnTasksHelp.Id = 246;
			btnTasksHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
			btnTasksHelp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Help_32;
			btnTasksHelp.Name = "btnTasksHelp";
			// 
			// btnTasksManagement
			// 
			resources.ApplyResources(btnTasksManagement, "btnTasksManagement");
			btnTasksManagement.Id = 247;
			btnTasksManagement.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskManagement_16;
			btnTasksManagement.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.TaskManagement_32;
			btnTasksManagement.Name = "btnTasksManagement";
			// 
			// lstTasksTasks
			// 
			lstTasksTasks.Edit = txtTasks;
			resources.ApplyResources(lstTasksTasks, "lstTasksTasks");
			lstTasksTasks.Id = 248;
			lstTasksTasks.Name = "lstTasksTasks";
			// 
			// txtTasks
			// 
			resources.ApplyResources(txtTasks, "txtTasks");
			editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.EditAdd_14;
			editorButtonImageOptions3.Image = global::EvlaNia.Properties.Resources.EditRename_16;
			editorButtonImageOptions4.Image = global::EvlaNia.Properties.Resources.EditDelete_16;
			txtTasks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtTasks.Buttons"))), resources.GetString("txtTasks.Buttons1"), ((int)(resources.GetObject("txtTasks.Buttons2"))), ((bool)(resources.GetObject("txtTasks.Buttons3"))), ((bool)(resources.GetObject("txtTasks.Buttons4"))), ((bool)(resources.GetObject("txtTasks.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("txtTasks.Buttons6"), resources.GetObject("txtTasks.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtTasks.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtTasks.Buttons9")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtTasks.Buttons10"))), resources.GetString("txtTasks.Buttons11"), ((int)(resources.GetObject("txtTasks.Buttons12"))), ((bool)(resources.GetObject("txtTasks.Buttons13"))), ((bool)(resources.GetObject("txtTasks.Buttons14"))), ((bool)(resources.GetObject("txtTasks.Buttons15"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("txtTasks.Buttons16"), resources.GetObject("txtTasks.Buttons17"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtTasks.Buttons18"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtTasks.Buttons19")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtTasks.Buttons20"))), resources.GetString("txtTasks.Buttons21"), ((int)(resources.GetObject("txtTasks.Buttons22"))), ((bool)(resources.GetObject("txtTasks.Buttons23"))), ((bool)(resources.GetObject("txtTasks.Buttons24"))), ((bool)(resources.GetObject("txtTasks.Buttons25"))), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("txtTasks.Buttons26"), resources.GetObject("txtTasks.Buttons27"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtTasks.Buttons28"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtTasks.Buttons29")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtTasks.Buttons30"))), resources.GetString("txtTasks.Buttons31"), ((int)(resources.GetObject("txtTasks.Buttons32"))), ((bool)(resources.GetObject("txtTasks.Buttons33"))), ((bool)(resources.GetObject("txtTasks.Buttons34"))), ((bool)(resources.GetObject("txtTasks.Buttons35"))), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("txtTasks.Buttons36"), resources.GetObject("txtTasks.Buttons37"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtTasks.Buttons38"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("txtTasks.Buttons39"))))});
			txtTasks.DropDownRows = 25;
			txtTasks.Name = "txtTasks";
			txtTasks.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// lblTasksDescription
			// 
			resources.ApplyResources(lblTasksDescription, "lblTasksDescription");
			lblTasksDescription.Id = 249;
			lblTasksDescription.Name = "lblTasksDescription";
			// 
			// txtTasksDescription
			// 
			txtTasksDescription.Edit = txtTaskDescription;
			resources.ApplyResources(txtTasksDescription, "txtTasksDescription");
			txtTasksDescription.Id = 250;
			txtTasksDescription.Name = "txtTasksDescription";
			// 
			// txtTaskDescription
			// 
			resources.ApplyResources(txtTaskDescription, "txtTaskDescription");
			txtTaskDescription.Name = "txtTaskDescription";
			// 
			// btnTasksPublish
			// 
			resources.ApplyResources(btnTasksPublish, "btnTasksPublish");
			btnTasksPublish.Enabled = false;
			btnTasksPublish.Id = 251;
			btnTasksPublish.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowPublish_16;
			btnTasksPublish.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.WorkflowPublish_32;
			btnTasksPublish.Name = "btnTasksPublish";
			// 
			// chkTasksOn
			// 
			chkTasksOn.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(chkTasksOn, "chkTasksOn");
			chkTasksOn.Down = true;
			chkTasksOn.Enabled = false;
			chkTasksOn.Id = 252;
			chkTasksOn.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowOn_16;
			chkTasksOn.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.WorkflowOn_32;
			chkTasksOn.Name = "chkTasksOn";
			chkTasksOn.SuperTip = new DevExpress.Utils.SuperToolTip();
			// 
			// btnTasksRun
			// 
			resources.ApplyResources(btnTasksRun, "btnTasksRun");
			btnTasksRun.Enabled = false;
			btnTasksRun.Id = 253;
			btnTasksRun.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskRun_16;
			btnTasksRun.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.TaskRun_32;
			btnTasksRun.Name = "btnTasksRun";
			// 
			// btnTasksTaskAdd
			// 
			btnTasksTaskAdd.ActAsDropDown = true;
			btnTasksTaskAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(btnTasksTaskAdd, "btnTasksTaskAdd");
			btnTasksTaskAdd.DropDownControl = mnuTasksTaskAdd;
			btnTasksTaskAdd.Enabled = false;
			btnTasksTaskAdd.Id = 254;
			btnTasksTaskAdd.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskAdd_16;
			btnTasksTaskAdd.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.TaskAdd_32;
			btnTasksTaskAdd.Name = "btnTasksTaskAdd";
			// 
			// mnuTasksTaskAdd
			// 
			mnuTasksTaskAdd.ItemLinks.Add(btnTaskTrigger);
			mnuTasksTaskAdd.ItemLinks.Add(btnTaskFileDeleteOld, true);
			mnuTasksTaskAdd.ItemLinks.Add(mnuMetaServer);
			mnuTasksTaskAdd.Name = "mnuTasksTaskAdd";
			mnuTasksTaskAdd.Ribbon = ribbonControl;
			// 
			// btnTaskTrigger
			// 
			resources.ApplyResources(btnTaskTrigger, "btnTaskTrigger");
			btnTaskTrigger.Id = 255;
			btnTaskTrigger.Name = "btnTaskTrigger";
			// 
			// btnTaskFileDeleteOld
			// 
			resources.ApplyResources(btnTaskFileDeleteOld, "btnTaskFileDeleteOld");
			btnTaskFileDeleteOld.Id = 272;
			btnTaskFileDeleteOld.Name = "btnTaskFileDeleteOld";
			// 
			// mnuMetaServer
			// 
			resources.ApplyResources(mnuMetaServer, "mnuMetaServer");
			mnuMetaServer.Id = 310;
			mnuMetaServer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(mnuTasksTaskDatabase),
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskMetaServerRestart),
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskActionRestart),
				new DevExpress.XtraBars.LinkPersistInfo(mnuTaksTaskErrors)});
			mnuMetaServer.Name = "mnuMetaServer";
			// 
			// mnuTasksTaskDatabase
			// 
			resources.ApplyResources(mnuTasksTaskDatabase, "mnuTasksTaskDatabase");
			mnuTasksTaskDatabase.Id = 271;
			mnuTasksTaskDatabase.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskDbBackup),
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskDbCleanup),
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskDbImport),
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskDbSync)});
			mnuTasksTaskDatabase.Name = "mnuTasksTaskDatabase";
			// 
			// btnTaskDbBackup
			// 
			resources.ApplyResources(btnTaskDbBackup, "btnTaskDbBackup");
			btnTaskDbBackup.Id = 341;
			btnTaskDbBackup.Name = "btnTaskDbBackup";
			// 
			// btnTaskDbCleanup
			// 
			resources.ApplyResources(btnTaskDbCleanup, "btnTaskDbCleanup");
			btnTaskDbCleanup.Id = 256;
			btnTaskDbCleanup.Name = "btnTaskDbCleanup";
			// 
			// btnTaskDbImport
			// 
			resources.ApplyResources(btnTaskDbImport, "btnTaskDbImport");
			btnTaskDbImport.Id = 342;
			btnTaskDbImport.Name = "btnTaskDbImport";
			// 
			// btnTaskDbSync
			// 
			resources.ApplyResources(btnTaskDbSync, "btnTaskDbSync");
			btnTaskDbSync.Id = 257;
			btnTaskDbSync.Name = "btnTaskDbSync";
			// 
			// btnTaskMetaServerRestart
			// 
			resources.ApplyResources(btnTaskMetaServerRestart, "btnTaskMetaServerRestart");
			btnTaskMetaServerRestart.Id = 311;
			btnTaskMetaServerRestart.Name = "btnTaskMetaServerRestart";
			// 
			// btnTaskActionRestart
			// 
			resources.ApplyResources(btnTaskActionRestart, "btnTaskActionRestart");
			btnTaskActionRestart.Id = 340;
			btnTaskActionRestart.Name = "btnTaskActionRestart";
			// 
			// mnuTaksTaskErrors
			// 
			resources.ApplyResources(mnuTaksTaskErrors, "mnuTaksTaskErrors");
			mnuTaksTaskErrors.Id = 377;
			mnuTaksTaskErrors.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btnTaskActionRetry)});
			mnuTaksTaskErrors.Name = "mnuTaksTaskErrors";
			// 
			// btnTaskActionRetry
			// 
			resources.ApplyResources(btnTaskActionRetry, "btnTaskActionRetry");
			btnTaskActionRetry.Id = 378;
			btnTaskActionRetry.Name = "btnTaskActionRetry";
			// 
			// btnTasksTaskDuplicate
			// 
			resources.ApplyResources(btnTasksTaskDuplicate, "btnTasksTaskDuplicate");
			btnTasksTaskDuplicate.Enabled = false;
			btnTasksTaskDuplicate.Id = 258;
			btnTasksTaskDuplicate.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskDuplicate_16;
			btnTasksTaskDuplicate.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.TaskDuplicate_32;
			btnTasksTaskDuplicate.Name = "btnTasksTaskDuplicate";
			// 
			// btnTasksTaskEdit
			// 
			resources.ApplyResources(btnTasksTaskEdit, "btnTasksTaskEdit");
			btnTasksTaskEdit.Enabled = false;
			btnTasksTaskEdit.Id = 259;
			btnTasksTaskEdit.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionSetup_16;
			btnTasksTaskEdit.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionSetup_32;
			btnTasksTaskEdit.Name = "btnTasksTaskEdit";
			// 
			// btnTasksTaskDelete
			// 
			resources.ApplyResources(btnTasksTaskDelete, "btnTasksTaskDelete");
			btnTasksTaskDelete.Enabled = false;
			btnTasksTaskDelete.Id = 260;
			btnTasksTaskDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.TaskDelete_16;
		}
	}
}
