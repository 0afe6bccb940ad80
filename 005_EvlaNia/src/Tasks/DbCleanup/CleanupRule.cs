using System;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>
	/// What the five cleanup rules share: enabled, description and the field they work on, written
	/// first by each; the plain setup screen shows the field list of the chosen database.
	/// </summary>
	public abstract class CleanupRule : ICleanupRule
	{
		public abstract Guid TypeId { get; }
		public abstract string Label { get; }
		public override string ToString() => Label;
		public string Category => "Cleanup";

		public bool Enabled { get; set; } = true;
		public string Description { get; set; } = string.Empty;
		public string FieldName = string.Empty;

		public virtual string Settings() => FieldName;

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (version != 0)
				throw new DeserializeException(GetType(), version);
			var rule = (CleanupRule)Activator.CreateInstance(GetType());
			rule.Enabled = reader.ReadBoolean();
			rule.Description = reader.ReadString();
			rule.FieldName = reader.ReadString();
			rule.Read(reader);
			return rule;
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(FieldName);
			Write(writer);
		}

		protected virtual void Read(TextDeserializer reader) { }
		protected virtual void Write(TextSerializer writer) { }

		/// <summary>Adds the rows of the rule's own settings; the returned action saves them.</summary>
		protected virtual Action AddRows(PlainSetupDialog dialog, string[] fields) => () => { };

		public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, Guid taskId, string taskName, string[] fields, ICleanupRule[] rules)
		{
			using (var dialog = new PlainSetupDialog(ruleNumber + " " + Label + " - Setup"))
			{
				var description = new TextBox { Text = Description };
				var field = FieldList(fields, FieldName);
				dialog.AddRow("Description:", description);
				dialog.AddRow("Field:", field);
				var save = AddRows(dialog, fields);
				dialog.Saving = () =>
				{
					if (string.IsNullOrWhiteSpace(field.Text))
						throw new Exception("Select the field.");
					Description = description.Text;
					FieldName = field.Text.Trim();
					save();
				};
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}

		protected static ComboBox FieldList(string[] fields, string fieldName)
		{
			var list = new ComboBox();
			list.Items.AddRange(fields ?? new string[0]);
			list.Text = fieldName;
			return list;
		}

		public abstract void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv);
	}
}
