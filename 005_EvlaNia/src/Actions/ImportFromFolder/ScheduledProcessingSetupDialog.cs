using System;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.ImportFromFolder
{
	/// <summary>Plain setup screen of the scheduled processing: a check box and a time a slot.</summary>
	public class ScheduledProcessingSetupDialog : PlainSetupDialog
	{
		public ScheduledProcessingSetupDialog(AppSettings appSettings, ScheduledProcessingSettings settings)
			: base(settings.Label + " - Setup")
		{
			var runs = new CheckBox[settings.Run.Length];
			var times = new DateTimePicker[settings.Run.Length];
			for (var i = 0; i < runs.Length; i++)
			{
				runs[i] = new CheckBox { Text = "Import at", Checked = settings.Run[i] };
				times[i] = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Value = settings.Time[i] };
				AddRow("", runs[i]);
				AddRow("", times[i]);
			}
			Saving = () =>
			{
				for (var i = 0; i < runs.Length; i++)
				{
					settings.Run[i] = runs[i].Checked;
					settings.Time[i] = times[i].Value;
				}
			};
		}
	}
}
