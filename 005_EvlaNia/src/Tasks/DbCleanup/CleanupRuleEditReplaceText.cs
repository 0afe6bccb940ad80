using System;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Tasks.DbCleanup
{
	/// <summary>
	/// Writes the source field's value into the field (added after the source when missing) with each
	/// text replaced by its "by", as the extract rule ReplaceText does on a value.
	/// </summary>
	public class CleanupRuleEditReplaceText : CleanupRule
	{
		public override Guid TypeId => new Guid("{91F5A2D8-4E3C-4B7A-9C16-3A8E2D5F7B40}");
		public override string Label => "Replace Text";
		public string SourceFieldName = string.Empty;
		public bool WholeWord = false;
		public bool CaseSensitive = false;
		public TextBy[] TextBy = new TextBy[0];

		public override string Settings() => SourceFieldName + " => " + FieldName;

		protected override void Read(TextDeserializer reader)
		{
			SourceFieldName = reader.ReadString();
			WholeWord = reader.ReadBoolean();
			CaseSensitive = reader.ReadBoolean();
			TextBy = reader.ReadArray<TextBy>();
		}

		protected override void Write(TextSerializer writer)
		{
			writer.Write(SourceFieldName);
			writer.Write(WholeWord);
			writer.Write(CaseSensitive);
			writer.Write(TextBy);
		}

		protected override Action AddRows(PlainSetupDialog dialog, string[] fields)
		{
			var source = FieldList(fields, SourceFieldName);
			var wholeWord = new CheckBox { Text = "Whole word", Checked = WholeWord };
			var caseSensitive = new CheckBox { Text = "Case sensitive", Checked = CaseSensitive };
			var pairs = new TextBox { Multiline = true, Height = 80, Text = string.Join(System.Environment.NewLine, TextBy.Select(textBy => textBy.Text.FirstOrDefault() + "=" + textBy.By.FirstOrDefault())) };
			dialog.AddRow("Source field:", source);
			dialog.AddRow("", wholeWord);
			dialog.AddRow("", caseSensitive);
			dialog.AddRow("Text=by (one a line):", pairs);
			return () =>
			{
				SourceFieldName = source.Text.Trim();
				WholeWord = wholeWord.Checked;
				CaseSensitive = caseSensitive.Checked;
				TextBy = pairs.Lines.Where(line => line.Contains("=")).Select(line => new TextBy
				{
					Text = new[] { line.Substring(0, line.IndexOf('=')) },
					By = new[] { line.Substring(line.IndexOf('=') + 1) },
				}).ToArray();
			};
		}

		public override void Apply(ServerInfo serverInfo, bool setup, string taskTempDirectory, TaskDefinition task, string fileCsv)
		{
			new CsvDatabase(fileCsv).ReplaceText(FieldName, SourceFieldName, WholeWord, CaseSensitive,
				TextBy.Select(textBy => textBy.TextSettings).ToArray(),
				TextBy.Select(textBy => new[] { textBy.Text.FirstOrDefault() ?? "", textBy.By.FirstOrDefault() ?? "" }).ToArray());
		}
	}
}
