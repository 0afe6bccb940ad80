/*
 * Wraps remote tasks and workflows as list items. Each item's text is its name, with " *" appended
 * when it is enabled, and its ObjectTypeId is the remote id. A null workflow yields a separator
 * item instead. Enabled stays settable after construction, while the id and name are fixed by the
 * constructor.
 */
using System;
using EvlaNia.WorkflowService;

namespace EvlaNia
{
    public class DisplayTask : RaltaVik.IObjectTypeId
    {
        public Guid TaskId { get; private set; }
        public string Name { get; private set; }
        public bool Enabled { get; set; }
        public Guid ObjectTypeId
        {
            get
            {
                return TaskId;
            }
        }

        public DisplayTask(RemoteTask task)
        {
            Enabled = task.Enabled;
            TaskId = task.Id;
            Name = task.Name;
        }

        public override string ToString()
        {
            // For a task named "Export" that is enabled this gives "Export *"; when disabled it
            // gives just "Export".
            return Name + (Enabled ? " *" : "");
        }
    }

    public class DisplayWorkflow : RaltaVik.IObjectTypeId
    {
        public bool Separator { get; private set; }
        public Guid WorkflowId { get; private set; }
        public string Name { get; private set; }
        public bool Enabled { get; set; }
        public Guid ObjectTypeId
        {
            get
            {
                return WorkflowId;
            }
        }

        public DisplayWorkflow(RemoteWorkflow workflow)
        {

            // A separator keeps WorkflowId as Guid.Empty and Name as null, so ToString must test
            // Separator before it reads Name.
            if (workflow == null)
            {
                Separator = true;
                return;
            }

            Enabled = workflow.Enabled;
            WorkflowId = workflow.Id;
            Name = workflow.Name;
        }

        public override string ToString()
        {
            if (Separator)
                return "———————————————————————";
            return Name + (Enabled ? " *" : "");
        }

    }
}
