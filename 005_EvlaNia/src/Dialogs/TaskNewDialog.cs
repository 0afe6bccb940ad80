using DevExpress.XtraEditors.Controls;
using RaltaVik;
using System;
using System.Linq;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Creates a task on the server, empty or as a copy of an existing one, as WorkflowNewDialog
  /// creates a workflow. NewTaskId holds the created task.
  /// </summary>
  public class TaskNewDialog : WorkflowNewDialog
  {
    public Guid NewTaskId => NewWorkflowId;

    public TaskNewDialog(AppSettings appSettings, string serverUrl, ComboBoxItemCollection tasks)
      : base(appSettings, "Task", tasks.OfType<DisplayTask>().ToArray(), source => ((DisplayTask)source).Name,
          (name, description, source) => MetaServer.Server.CreateTask(serverUrl, name, description, source is DisplayTask task ? task.TaskId : Guid.Empty))
    {
    }
  }
}
