/*
 * Moves settings between the dialog's controls and a RunTaskSettings object, trimming the
 * description both ways; Save needs a selected task.
 */
using RaltaVik.Extensions;

namespace EvlaNia.Actions.RunTask
{
	partial class RunTaskSetupDialog
	{
		void Display(RunTaskSettings settings)
		{
			txtDescription.Text = settings.Description.Trim();
			lstTasks.SelectTypeId(settings.TaskId);
		}

		void Save(RunTaskSettings settings)
		{
			settings.Description = txtDescription.Text.Trim();
			settings.TaskId = ((DisplayTask)lstTasks.SelectedItem).TaskId;
		}
	}
}
