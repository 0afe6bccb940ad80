/*
 * Extracts regular expression matches from one document field into another while keeping the page
 * location of each match. The instance Apply reads the source field's Block and passes it to the
 * static Apply, which runs the expression line by line and turns each match into a WordGroup whose
 * source rectangle covers the matched characters. The instance Apply then overwrites or appends to
 * the target field, optionally through NoDuplicates. Serialize and Deserialize keep the settings
 * in a versioned text format, and Setup edits them through a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Text;
using EvlaNia.MetaServer;
using EvlaNia.Evaluate;
using EvlaNia.Document;
using EvlaNia.Activation;

namespace EvlaNia.Actions.Extract.Find.WithRegularExpression
{
	public class ExtractRuleFindWithRegEx : IExtractRule, MiroNor.ISerializable
	{
		public Guid TypeId => new Guid("{0836432E-5CDA-44F2-8906-D41DF166ACF9}");

		public string Label => "Find with Regular Expression";

		public override string ToString() => Label;

		public string Category => "Find Rule";

		public bool Enabled { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// Summary for the rule: the target field's label, or the fallback text when FieldId is not
		/// in fields, then the expression.
		/// </summary>
		public string Settings(Field[] fields)
		{
			return Field.IdToLabel(fields, FieldId, "Field not found") + ", " + Expression;
		}

		public Guid FieldId;

		public Guid SourceFieldId;

		public string Expression = string.Empty;

		public string[] Explanation = new string[0];

		public string[] Example = new string[0];

		public ExtractRules.Match MatchType;

		/// <summary>
		/// Only consulted when the target and source fields differ; see the overwrite decision in
		/// Apply.
		/// </summary>
		public bool Overwrite = true;

		public bool ClearIfBlank = true;

		public bool DeleteDuplicates;

		/// <summary>Constructor</summary>
		public ExtractRuleFindWithRegEx()
		{
			Enabled = true;
			Description = string.Empty;
		}

		/// <summary>
		/// Builds and returns a new instance rather than filling this one. Version 0 data has no
		/// Explanation or MatchType, so those keep their defaults: an empty array and the default
		/// match type, which collects every match. Any other version throws.
		/// </summary>
		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					var version0 = new ExtractRuleFindWithRegEx();
					version0.Enabled = reader.ReadBoolean();
					version0.Description = reader.ReadString();
					version0.FieldId = reader.ReadGuid();
					version0.SourceFieldId = reader.ReadGuid();
					version0.Expression = reader.ReadString();
					version0.Example = reader.ReadArrayStrings();
					version0.Overwrite = reader.ReadBoolean();
					version0.ClearIfBlank = reader.ReadBoolean();
					version0.DeleteDuplicates = reader.ReadBoolean();
					return version0;
				case 1:
					var version1 = new ExtractRuleFindWithRegEx();
					version1.Enabled = reader.ReadBoolean();
					version1.Description = reader.ReadString();
					version1.FieldId = reader.ReadGuid();
					version1.SourceFieldId = reader.ReadGuid();
					version1.Expression = reader.ReadString();
					version1.Explanation = reader.ReadArrayStrings();
					version1.Example = reader.ReadArrayStrings();
					version1.MatchType = (ExtractRules.Match)reader.ReadInt32();
					version1.Overwrite = reader.ReadBoolean();
					version1.ClearIfBlank = reader.ReadBoolean();
					version1.DeleteDuplicates = reader.ReadBoolean();
					return version1;
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		/// <summary>
		/// Always writes version 1, so the field order here must stay identical to case 1 in
		/// Deserialize.
		/// </summary>
		public void Serialize(MiroNor.TextSerializer writer)
		{
			writer.Write(1);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(FieldId);
			writer.Write(SourceFieldId);
			writer.Write(Expression);
			writer.Write(Explanation);
			writer.Write(Example);
			writer.Write((int)MatchType);
			writer.Write(Overwrite);
			writer.Write(ClearIfBlank);
			writer.Write(DeleteDuplicates);
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK.
		/// </summary>
		public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
		{
			using (var dialog = new ExtractRuleFindWithRegExSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
				return DialogResult.OK == dialog.ShowDialog(parent);
		}

		public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
		{
			var block = Apply(document.FieldValues.GetValue(SourceFieldId).Value, Expression, MatchType);

			// The target is replaced when the rule rewrites its own source and found something,
			// when it writes to a different field with Overwrite set, or when nothing matched and
			// ClearIfBlank is set. With the same field, no match and ClearIfBlank off, the
			// existing text is kept unchanged.
			bool overwrite =
				FieldId == SourceFieldId && 0 < block.LineCount ||
				FieldId != SourceFieldId && Overwrite ||
				block.LineCount == 0 && ClearIfBlank;
			var txt = overwrite ? new Block() : document.FieldValues.GetValue(FieldId).Value;
			if (!DeleteDuplicates)
				txt.AddLines(block.Lines);
			else
				NoDuplicates(txt, block);
			document.SetFieldValue(FieldId, txt.DeepCopy());
		}
		/// <summary>
		/// Appends each line of block to newBlock, keeping only the word groups found neither in
		/// newBlock nor earlier in the same line. Lines left empty are dropped, and the same
		/// newBlock object is changed and returned.
		/// </summary>
		public static EvlaNia.Text.Block NoDuplicates(Block newBlock, Block block)
		{
			foreach (var line in block.Lines)
			{
				Line newLine = new Line();
				foreach (var wordGroup in line.WordGroups.Where(wordGroup => !newBlock.ContainsWord(wordGroup) && !newLine.ContainsWord(wordGroup)))
					newLine.AddWordGroup(wordGroup);
				if (0 < newLine.WordGroupCount)
					newBlock.AddLine(newLine);
			}
			return newBlock;
		}
		public static Block Apply(Block value, string expression, ExtractRules.Match matchType)
		{
			Block newBlock = new Block();
			try
			{
				foreach (var line in value.Lines)
				{
					Line newLine = new Line();
					WordGroup prevWordGroup = null;
					var sbLine = new StringBuilder();
					var textSourcesLine = new List<TextSourceInfo>();
					// Maps each character position of the joined line text to the index of the
					// word group it came from, with a separator counted under the group after it.
					// For example, groups "AB" (nonzero height) and "CD" give 0,0,1,1,1, so a
					// match "B C" at index 1 spans groups 0 and 1.
					var pointerToWordGroup = new List<int>();
					string separator = string.Empty;
					foreach (var wordGroup in line.WordGroups)
					{
						sbLine.Append(separator);
						string txtLine = wordGroup.Text("");
						sbLine.Append(txtLine);
						for (int i = 0; i < separator.Length + txtLine.Length; ++i)
							pointerToWordGroup.Add(textSourcesLine.Count);
						textSourcesLine.Add(wordGroup.SourceInfo);
						// A space follows only word groups with nonzero HeightPt.
						separator = 0 == wordGroup.HeightPt ? string.Empty : " ";
					}
					// Match positions in line.Text(...) are looked up in pointerToWordGroup, so
					// that text has to line up character for character with the string built
					// above.
					foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(line.Text("", " ", true), expression))
					{
						if (!string.IsNullOrEmpty(match.Value))
						{
							TextSourceInfo sourceInfo = new TextSourceInfo();
							int firstIndex = match.Index;
							for (int i = 0; i < match.Length; ++i)
							{
								TextSourceInfo tsi = textSourcesLine[pointerToWordGroup[i + firstIndex]];
								// Characters from zero-height sources add nothing. The first sized
								// rectangle is taken, and later different ones are merged into it
								// by Union.
								if (0 < tsi.RectanglePt.Height)
									if (0 == sourceInfo.RectanglePt.Height)
										sourceInfo = tsi;
									else if (!tsi.Equals(sourceInfo))
										sourceInfo = TextSourceInfo.Union(sourceInfo, tsi);
							}
							// For any non-default match type, earlier results, including earlier
							// lines, are discarded so that only the latest match remains; First
							// returns before a second match is reached.
							if (default(ExtractRules.Match) != matchType)
							{
								prevWordGroup = null;
								newBlock = new Block();
								newLine = new Line();
							}
							// Consecutive matches with the same source location are joined into
							// one word group, separated by a space.
							if (prevWordGroup != null && prevWordGroup.SourceInfo.Equals(sourceInfo))
								prevWordGroup.AppendText(" " + match.Value);
							else
							{
								WordGroup wordGroup = new WordGroup(match.Value, sourceInfo, 0f);
								newLine.AddWordGroup(wordGroup);
								prevWordGroup = wordGroup;
							}
							if (ExtractRules.Match.First == matchType)
								return new Block(newLine);
						}
					}
					if (0 < newLine.WordGroupCount)
						newBlock.AddLine(newLine);
				}
			}
			catch {}
			return newBlock;
		}
	}
}
