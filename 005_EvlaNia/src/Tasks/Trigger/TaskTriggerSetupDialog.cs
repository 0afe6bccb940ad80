using System;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.Trigger
{
	/// <summary>Plain setup screen of a task trigger: schedule, time of day and the minute counts.</summary>
	public class TaskTriggerSetupDialog : PlainSetupDialog
	{
		public TaskTriggerSetupDialog(AppSettings appSettings, TaskTriggerSettings settings, string actionNumber, ServerInfo serverInfo)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var description = new TextBox { Text = settings.Description };
			var schedule = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			schedule.Items.AddRange(new object[] { TaskTriggerSettings.ScheduleType.Daily, TaskTriggerSettings.ScheduleType.RunNow, TaskTriggerSettings.ScheduleType.ServerUp, TaskTriggerSettings.ScheduleType.EveryMinutes });
			schedule.SelectedItem = settings.Schedule;
			var time = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Value = settings.Time };
			var serverUp = new NumericUpDown { Minimum = 1, Maximum = 100000, Value = Math.Max(1, settings.ServerUpMinutes) };
			var every = new NumericUpDown { Minimum = 1, Maximum = 100000, Value = Math.Max(1, settings.EveryMinutes) };
			AddRow("Description:", description);
			AddRow("Schedule:", schedule);
			AddRow("Daily at:", time);
			AddRow("Server running for (min.):", serverUp);
			AddRow("Every (min.):", every);
			Saving = () =>
			{
				if (schedule.SelectedItem == null)
					throw new Exception("Select a schedule.");
				settings.Description = description.Text;
				settings.Start = TaskTriggerSettings.StartType.OnSchedule;
				settings.Schedule = (TaskTriggerSettings.ScheduleType)schedule.SelectedItem;
				settings.Time = time.Value;
				settings.ServerUpMinutes = (int)serverUp.Value;
				settings.EveryMinutes = (int)every.Value;
			};
		}
	}
}
