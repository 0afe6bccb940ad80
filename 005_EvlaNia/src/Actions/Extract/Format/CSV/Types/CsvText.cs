using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Format.CSV.Types
{
	/// <summary>
	/// Text column: each line of the field becomes one quoted cell, its quotes doubled.
	/// </summary>
	public class CsvText : ICsvColumn, ISerializable
	{
		public Guid TypeId => new Guid("{5B0E4C1D-7C2A-4E36-9A43-3D6F2B8E1C57}");
		public string Label => "Text";
		public override string ToString() => Label;
		public string Category => "Csv Column";

		public bool Enabled { get; set; } = true;
		public string Description { get; set; } = string.Empty;
		public Guid FieldId { get; set; } = Guid.Empty;

		public string Settings(Field[] fields) => Field.IdToLabel(fields, FieldId, "Field not found");

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			if (0 == version)
				return new CsvText { Enabled = reader.ReadBoolean(), Description = reader.ReadString(), FieldId = reader.ReadGuid() };
			throw new DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(FieldId);
		}

		public bool Setup(AppSettings appSettings, Control parent, string fieldNumber, Field[] fields)
		{
			using (var dialog = new CsvColumnSetupDialog(this, fieldNumber, fields))
				return DialogResult.OK == dialog.ShowDialog(parent);
		}

		public CsvTable Table(Block fieldValue, string delimiter)
		{
			var lines = new List<CsvTableLine>();
			for (int i = 0; i < fieldValue.LineCount; i++)
			{
				Line line = fieldValue.Lines[i];
				string text = line.Text(false);
				lines.Add(new CsvTableLine { Line = new Line("\"" + text.Replace("\"", "\"\"") + "\"", line.SourceInfo()), IsEmpty = string.IsNullOrEmpty(text) });
			}
			return new CsvTable { Column = this, Lines = lines, Width = 1 };
		}
	}
}
