/*
 * Holds one task trigger's schedule, computes its next trigger time as five strings, and stores it
 * in a versioned text format. NextTrigger reads only Start, Schedule, Time, ServerUpMinutes and
 * EveryMinutes. Deserialize must read fields in exactly the order Serialize writes them. Setup
 * passes this instance to a setup dialog and reports whether it closed with OK.
 */
using System;
using System.Windows.Forms;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using TextDeserializer = MiroNor.TextDeserializer;
using RaltaVik.Exceptions;

namespace EvlaNia.Tasks.Trigger
{
	public class TaskTriggerSettings : ITaskTriggerSettings
	{
		public enum StartType
		{
			OnSchedule,
			// The server's "run now" trigger (TaskManager.RunTask) starts this way; it must fire as a
			// scheduled RunNow does, so it shares OnSchedule's value.
			Automatic = OnSchedule,
		}

		public enum ScheduleType
		{
			Once,
			Daily,
			Weekly,
			Monthly,
			Yearly,
			RunNow,
			ServerUp,
			EveryMinutes,
		}

		/// <summary>
		/// Each call returns the same fixed value, so all instances share one type id.
		/// </summary>
		public Guid TypeId { get { return new Guid("{418BE901-4E07-46BC-A625-8E841B36D531}"); } }
		public string Label { get { return "Trigger"; } }

		public override string ToString() { return Label; }
		public string Category { get { return "Task"; } }

		public bool Enabled { get; set; }
		public string Description { get; set; }
		public StartType Start;
		public ScheduleType Schedule = ScheduleType.Daily;
		/// <summary>
		/// NextTrigger and Settings use only the hour and minute of Time.
		/// </summary>
		public DateTime Time = DateTime.Now;
		public int ServerUpMinutes = 60;
		public int EveryMinutes = 60;

		/// <summary>
		/// TimeSpan(long) counts ticks, so the default is today's midnight plus 1 and plus 5 ticks;
		/// Serialize writes both entries.
		/// </summary>
		public DateTime[] LaunchWindow = { DateTime.Today + new TimeSpan(1), DateTime.Today + new TimeSpan(5) };

		/// <summary>
		/// Only Daily, ServerUp and EveryMinutes get a summary; any other schedule gives an empty
		/// string.
		/// </summary>
		public string Settings
		{
			get
			{
				switch (Schedule)
				{
					case ScheduleType.Daily: return string.Format("Daily at {0:HH:mm}", Time);
					case ScheduleType.ServerUp: return string.Format("When MetaServer is running for {0} min.", ServerUpMinutes);
					case ScheduleType.EveryMinutes: return string.Format("Every {0} min.", EveryMinutes);
					default: return "";
				}
			}
		}

		/// <summary>
		/// The result holds [0] now as yyyy-MM-dd HH-mm, [1] the trigger in that format, [2] its
		/// date, [3] "on &lt;date&gt; at HH:mm" and [4] "at HH:mm". Schedules with no case below
		/// (Once, Weekly, Monthly, Yearly) return an empty array, as does any Start other than
		/// OnSchedule; onlyOnce becomes true only for ServerUp.
		/// </summary>
		public string[] NextTrigger(DateTime serverStartTime, DateTime now, DateTime lastRunTime, out bool onlyOnce)
		{
			onlyOnce = false;

			if (Start == StartType.OnSchedule)
			{
				// Dropping the seconds makes every comparison below work in whole minutes.
				var runTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);

				switch (Schedule)
				{
					case ScheduleType.RunNow: // Run Now
						return new[] { runTime.ToString("yyyy-MM-dd HH-mm"), runTime.ToString("yyyy-MM-dd HH-mm"), runTime.ToString("yyyy-MM-dd"), string.Format("on {0} at {1:HH:mm}", runTime.ToShortDateString(), runTime), string.Format("at {0:HH:mm}", runTime) };

					case ScheduleType.Daily:
						var prevTrigger = new DateTime(lastRunTime.Year, lastRunTime.Month, lastRunTime.Day, lastRunTime.Hour, lastRunTime.Minute, 0);

						DateTime nextTrigger;
						var trigger = new DateTime(now.Year, now.Month, now.Day, Time.Hour, Time.Minute, 0);
						// The trigger is due now when today's slot falls after the last run and
						// has passed. For example, with Time 08:30, a last run yesterday at 08:30
						// and now 09:15, entry [1] becomes 09:15.
						if (trigger > prevTrigger && runTime > trigger)
						{
							return new[] { runTime.ToString("yyyy-MM-dd HH-mm"), runTime.ToString("yyyy-MM-dd HH-mm"), runTime.ToString("yyyy-MM-dd"), string.Format("on {0} at {1:HH:mm}", runTime.ToShortDateString(), runTime), string.Format("at {0:HH:mm}", runTime) };
						}
						else
						{
							nextTrigger = new DateTime(now.Year, now.Month, now.Day, Time.Hour, Time.Minute, 0);
							// The slot moves to tomorrow if it has already run or has passed. With
							// a last run today at 08:30 and now 09:00, the result is tomorrow at
							// 08:30.
							if (nextTrigger <= prevTrigger || nextTrigger < runTime)
							{
								var tomorrow = now + new TimeSpan(1, 0, 0, 0);
								nextTrigger = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, Time.Hour, Time.Minute, 0);
							}

							return new[] { runTime.ToString("yyyy-MM-dd HH-mm"), nextTrigger.ToString("yyyy-MM-dd HH-mm"), nextTrigger.ToString("yyyy-MM-dd"), string.Format("on {0} at {1:HH:mm}", nextTrigger.ToShortDateString(), nextTrigger), string.Format("at {0:HH:mm}", nextTrigger) };
						}

					case ScheduleType.ServerUp:
						// The server start time is cut to the minute and then ServerUpMinutes are
						// added; a start at 10:07:40 with 60 minutes gives 11:07.
						var serverUpTime = new DateTime(serverStartTime.Year, serverStartTime.Month, serverStartTime.Day, serverStartTime.Hour, serverStartTime.Minute, 0) + new TimeSpan(0, ServerUpMinutes, 0);
						onlyOnce = true;
						return new[] { runTime.ToString("yyyy-MM-dd HH-mm"), serverUpTime.ToString("yyyy-MM-dd HH-mm"), serverUpTime.ToString("yyyy-MM-dd"), string.Format("on {0} at {1:HH:mm}", serverUpTime.ToShortDateString(), serverUpTime), string.Format("at {0:HH:mm}", serverUpTime) };

					case ScheduleType.EveryMinutes:
						// The last run is cut to the minute and then EveryMinutes are added; a run
						// at 14:05:30 with 60 minutes gives 15:05.
						var duration = new DateTime(lastRunTime.Year, lastRunTime.Month, lastRunTime.Day, lastRunTime.Hour, lastRunTime.Minute, 0) + new TimeSpan(0, EveryMinutes, 0);
						return new[] { runTime.ToString("yyyy-MM-dd HH-mm"), duration.ToString("yyyy-MM-dd HH-mm"), duration.ToString("yyyy-MM-dd"), string.Format("on {0} at {1:HH:mm}", duration.ToShortDateString(), duration), string.Format("at {0:HH:mm}", duration) };
				}
			}

			return new string[0];
		}

		#region Serialization

		/// <summary>
		/// Returns a new instance and leaves this one unchanged. Versions 0 and 1 omit the later
		/// fields, which keep their initializer defaults; an unknown version throws
		/// DeserializeException.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var objectVersion = reader.ReadInt32();
			switch (objectVersion)
			{
				case 0://1.1.4

					return new TaskTriggerSettings
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						Start = (StartType)reader.ReadInt32(),
						Schedule = (ScheduleType)reader.ReadInt32(),
						Time = reader.ReadDateTime(),
					};

				case 1://1.4.1

					return new TaskTriggerSettings
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						Start = (StartType)reader.ReadInt32(),
						Schedule = (ScheduleType)reader.ReadInt32(),
						Time = reader.ReadDateTime(),
						ServerUpMinutes = reader.ReadInt32(),
						LaunchWindow = new[] { reader.ReadDateTime(), reader.ReadDateTime() },
					};

				case 2:

					return new TaskTriggerSettings
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						Start = (StartType)reader.ReadInt32(),
						Schedule = (ScheduleType)reader.ReadInt32(),
						Time = reader.ReadDateTime(),
						ServerUpMinutes = reader.ReadInt32(),
						EveryMinutes = reader.ReadInt32(),
						LaunchWindow = new[] { reader.ReadDateTime(), reader.ReadDateTime() },
					};

				default: throw new DeserializeException(GetType(), objectVersion);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// The version 2 layout is always written, so Deserialize's case 2 must read these
			// fields in this order.
			writer.Write(2);//2.0.2

			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write((int)Start);
			writer.Write((int)Schedule);
			writer.Write(Time);
			writer.Write(ServerUpMinutes);

			writer.Write(EveryMinutes);
			writer.Write(LaunchWindow[0]);
			writer.Write(LaunchWindow[1]);
		}

		#endregion

		#region Dialog

		/// <summary>
		/// Returns true only when the dialog closes with OK; the dialog is disposed in either case.
		/// </summary>
		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
		{
			using (var dialog = new TaskTriggerSetupDialog(appSettings, this, actionNumber, serverInfo))
			{
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}

		#endregion
	}
}
