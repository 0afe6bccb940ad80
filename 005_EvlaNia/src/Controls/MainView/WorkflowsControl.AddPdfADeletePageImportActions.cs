using DevExpress.XtraBars;

namespace EvlaNia.Controls.MainView
{
  /// <summary>
  /// Add-action buttons whose settings classes (ConvertToPdfASettings, EditDeletePageSettings,
  /// ImportFromWorkflowSettings) are not written yet.
  /// </summary>
  public partial class WorkflowsControl
  {
    void btnActionConvertToPdfA_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToPdfA.ConvertToPdfASettings());
    void btnActionEditDeletePage_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditDeletePage.EditDeletePageSettings());
    void btnActionImportFromWorkflow_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ImportFromWorkflow.ImportFromWorkflowSettings());
  }
}
