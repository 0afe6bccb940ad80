using System;
using System.Linq;
using DevExpress.XtraBars;
using EvlaNia.Actions;
using EvlaNia.Properties;

namespace EvlaNia.Controls.MainView
{
  /// <summary>
  /// The ribbon's workflow settings (on/off, description, logging) and the add-action buttons of
  /// the actions from Apply to MetaServer; the later ones are in WorkflowsControl.ActionList.cs.
  /// </summary>
  public partial class WorkflowsControl
  {
    private void chkEnabled_DownChanged(object sender, EventArgs e)
    {
      EnablePublish();
      chkEnabled.Caption = chkEnabled.Down ? "On" : "Off";
      chkEnabled.ImageOptions.Image = chkEnabled.Down ? Resources.WorkflowOn_16 : Resources.WorkflowOff_16;
      chkEnabled.ImageOptions.LargeImage = chkEnabled.Down ? Resources.WorkflowOn_32 : Resources.WorkflowOff_32;
    }

    private void txtDescription_EditValueChanged(object sender, EventArgs e) => EnablePublish();

    private void chkLogEmail_DownChanged(object sender, EventArgs e) => EnablePublish();

    private void chkLogVrs_DownChanged(object sender, EventArgs e) => EnablePublish();

    /// <summary>
    /// A new action goes back one step on its first outcome (the error), on to the step after it
    /// on the second, and starts unlinked on any further outcome.
    /// </summary>
    private void AddNewAction(IActionSettings action)
    {
      action.NextActionOffsets = action.NextActionLabels.Select((label, index) => 0 == index ? new[] { -1 } : 1 == index ? new[] { 1 } : new int[0]).ToArray();
      AddAction(action);
    }

    void btnActionApplyPageProcessing_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ApplyPageProcessing.ApplyPageProcessingSettings());
    void btnActionApplySeparation_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ApplySeparation.ApplySeparationSettings());
    void btnActionConvertSetPdfProperties_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertSetPdfProperties.ConvertSetPdfPropertiesSettings());
    void btnActionConvertToBw_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToBw.ConvertToBwSettings());
    void btnActionConvertToFormat_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToFormat.ConvertToFormatSettings());
    void btnActionConvertToImagePdf_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToImagePdf.ConvertToImagePdfSettings());
    void btnActionConvertToJpg_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToJpg.ConvertToJpgSettings());
    void btnActionConvertToMultipageTif_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToMultipageTif.ConvertToMultipageTifSettings());
    void btnActionConvertToPdfMrc_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToPdfMrc.ConvertToPdfMrcSettings());
    void btnActionConvertToSearchablePdf_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSetupSettings());
    void btnActionDistribute_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.Distribute.DistributeSettings());
    void btnActionEditAddDocument_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditAddDocument.EditAddDocumentSettings());
    void btnActionEditDigitalImprinter_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditDigitalImprinter.EditDigitalImprinterSettings());
    void btnActionEditRedact_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditRedact.EditRedactSettings());
    void btnActionEditScalePage_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditScalePage.EditScalePageSettings());
    void btnActionEditSplitBooklets_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditSplitBooklet.EditSplitBookletSettings());
    void btnActionEditVrs_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditVrs.EditVrsSettings());
    void btnActionExportToAlfresco_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToAlfresco.ExportToAlfrescoSettings());
    void btnActionExportToBox_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToBox.ExportToBoxSettings());
    void btnActionExportToCotranet_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToCotranet.ExportToCotranetSettings());
    void btnActionExportToDatabase_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToDatabase.ExportToDatabaseSettings());
    void btnActionExportToDocuWare_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToDocuWare.ExportToDocuWareSettings());
    void btnActionExportToEmail_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToEmail.ExportToEmailSettings());
    void btnActionExportToEnadoc_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToEnadoc.ExportToEnadocSettings());
    void btnActionExportToFolder_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToFolder.ExportToFolderSettings());
    void btnActionExportToRestApi_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToRestApi.ExportToRestApiSettings());
    void btnActionExportToSap_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToSap.ExportToSapSettings());
    void btnActionExportToSharePoint_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToSharePoint.ExportToSharePointSettings());
    void btnActionExportToWebServer_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToWebServer.ExportToWebServerSettings());
    void btnActionExportToWorkflow_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ExportToWorkflow.ExportToWorkflowSettings());
    void btnActionExtract_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.Extract.ExtractSettings());
    void btnActionForwardEmail_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ForwardEmail.ForwardEmailSettings());
    void btnActionImportEmail_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ImportEmail.ImportEmailSettings());
    void btnActionImportFromFolder_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ImportFromFolder.ImportFromFolderSettings());
    void btnActionImportFromWebService_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ImportFromWebService.ImportFromWebServiceSettings());
    void btnActionMetaServerDeleteDatabase_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.MetaServer.MSDeleteDatabaseSettings());
  }
}
