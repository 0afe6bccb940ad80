using DevExpress.XtraBars;

namespace EvlaNia.Controls.MainView
{
  /// <summary>
  /// Add-action buttons for converting to PDF/A, deleting pages and importing from another
  /// workflow.
  /// </summary>
  public partial class WorkflowsControl
  {
    void btnActionConvertToPdfA_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ConvertToPdfA.ConvertToPdfASettings());
    void btnActionEditDeletePage_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.EditDeletePage.EditDeletePageSettings());
    void btnActionImportFromWorkflow_ItemClick(object sender, ItemClickEventArgs e) => AddNewAction(new Actions.ImportFromWorkflow.ImportFromWorkflowSettings());
  }
}
