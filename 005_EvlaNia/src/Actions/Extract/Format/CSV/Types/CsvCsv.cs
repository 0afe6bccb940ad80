using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Format.CSV.Types
{
	/// <summary>
	/// CSV column: the field already holds CSV rows. Each line is cut at the delimiter (not inside
	/// quotes) into cells that are kept as they are, one word group each; shorter rows are padded
	/// with empty cells to the widest row.
	/// </summary>
	public class CsvCsv : ICsvColumn, ISerializable
	{
		public Guid TypeId => new Guid("{9E2D7A64-31B8-4F0C-8C5E-6A1F4D2B7E93}");
		public string Label => "CSV";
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
				return new CsvCsv { Enabled = reader.ReadBoolean(), Description = reader.ReadString(), FieldId = reader.ReadGuid() };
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
			var rows = new List<(List<string> Cells, Line Source)>();
			for (int i = 0; i < fieldValue.LineCount; i++)
				rows.Add((Cells(fieldValue.Lines[i].Text(false), delimiter), fieldValue.Lines[i]));
			int width = rows.Select(row => row.Cells.Count).Prepend(1).Max();

			var lines = new List<CsvTableLine>();
			foreach (var (cells, source) in rows)
			{
				var line = new Line();
				foreach (string cell in cells)
					line.AddWordGroup(new WordGroup(cell) { SourceInfo = source.SourceInfo() });
				while (line.WordGroupCount < width)
					line.AddWordGroup(new WordGroup("\"\""));
				lines.Add(new CsvTableLine { Line = line, IsEmpty = cells.All(cell => 0 == cell.Trim('"').Length) });
			}
			return new CsvTable { Column = this, Lines = lines, Width = width };
		}

		/// <summary>The cells of one CSV row; a delimiter inside quotes belongs to its cell.</summary>
		private static List<string> Cells(string row, string delimiter)
		{
			var cells = new List<string>();
			int start = 0;
			bool quoted = false;
			for (int i = 0; i < row.Length; i++)
			{
				if ('"' == row[i])
					quoted = !quoted;
				else if (!quoted && 0 < delimiter.Length && string.CompareOrdinal(row, i, delimiter, 0, delimiter.Length) == 0)
				{
					cells.Add(row.Substring(start, i - start));
					start = i + delimiter.Length;
					i = start - 1;
				}
			}
			cells.Add(row.Substring(start));
			return cells;
		}
	}
}
