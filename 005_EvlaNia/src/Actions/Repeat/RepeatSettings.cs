using System;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.Repeat
{
	/// <summary>
	/// Sends a document back through the steps of branch 1 until it has gone round Cycles times (a
	/// number or a formula of the document's fields, 0 to 9999); then it goes on through branch 2.
	/// </summary>
	public class RepeatSettings : IActionSettings
	{
		public Guid TypeId => new Guid("{B7E3C1A9-52D4-4F6E-8A1B-9C0D3E7F2A65}");
		public string Label => "Repeat";
		public string Category => "Action";

		public int EditingActionIndex { get; set; }
		public string[] NextActionLabels => new[] { "Error", "Repeat", "" };
		public int DefaultNextActionIndex => 2;
		public int[][] NextActionOffsets { get; set; } = new int[0][];

		public string[] Cycles = { "3" };

		public string Settings(Field[] fields) => string.Join("", Cycles) + " cycles";

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (version != 0)
				throw new DeserializeException(GetType(), version);
			return new RepeatSettings { Cycles = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Cycles);
			writer.Write(NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames,
			Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool logEmail)
		{
			var cycles = new TextBox { Text = string.Join("", Cycles) };
			using (var dialog = new PlainSetupDialog(actionNumber + " " + Label + " - Setup"))
			{
				dialog.AddRow("Cycles:", cycles);
				dialog.Saving = () =>
				{
					if (string.IsNullOrWhiteSpace(cycles.Text))
						throw new Exception("Enter the number of cycles.");
					Cycles = new[] { cycles.Text.Trim() };
				};
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}
	}
}
