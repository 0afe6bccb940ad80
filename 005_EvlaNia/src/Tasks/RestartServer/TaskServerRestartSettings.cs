/*
 * Holds the settings of the Restart MetaServer action, which has no options beyond Enabled and
 * Description. Setup opens TaskServerRestartSetupDialog and reports whether it closed with OK,
 * while Serialize and Deserialize store the two properties after a version number of 0.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using MiroNor;

namespace EvlaNia.Tasks.RestartServer
{
	public class TaskServerRestartSettings:ITaskActionSettings,ITaskSettings,ISerializable
	{
		public Guid TypeId
		{
			get { return new Guid("{30C80FA4-97AD-48BF-B0E3-B33B04764694}"); }
		}
		public string Label
		{
			get { return "Restart MetaServer"; }
		}
		public override string ToString()
		{
			return Label;
		}
		public string Category
		{
			get { return "Task"; }
		}
		public bool Enabled { get; set; }
		public string Description{ get; set; }
		public string Settings
		{
			// There are no configurable values, so the summary string is empty.
			get { return ""; }
		}
		public TaskServerRestartSettings()
		{
			Enabled = true;
			Description = "";
		}
		public ISerializable Deserialize(TextDeserializer reader)
		{
			// Only version 0 is read and any other version throws; the result is a new instance
			// rather than this one.
			int majorClassVersion = reader.ReadInt32();
			if(majorClassVersion==0)
			{
			var descriptor = new TaskServerRestartSettings();
			descriptor.Enabled = reader.ReadBoolean();
			descriptor.Description = reader.ReadString();
			return descriptor;
			}
			throw new DeserializeException(this.GetType(),majorClassVersion);
		}
		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(Description);
		}
		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId,
			string taskName, bool trace)
		{
			// The using block disposes the dialog once the modal call returns, and true means the
			// user confirmed with OK.
			using (var dialog = new TaskServerRestartSetupDialog(appSettings, this, actionNumber, serverInfo))
			{
				return (DialogResult.OK == dialog.ShowDialog(parent));
			}
		}
		public void Apply(ServerInfo serverInfo, string taskTempDirectory,TaskDefinition task)
		{
		}
	}
}
