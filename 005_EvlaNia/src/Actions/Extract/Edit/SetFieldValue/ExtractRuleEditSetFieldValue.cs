/*
 * Sets one document field from an evaluated text expression when the rule's apply conditions hold.
 * Apply first checks the leading run of enabled ConditionSettings. It then evaluates Value through
 * EvaluateDocumentLines, may merge each line's word groups into one line, replaces tabs and line
 * feeds, and cuts segments. The resulting block is stored in the field FieldId. Deserialize reads
 * eleven stored layouts (versions 0 to 10); layouts before 9 fill the private deprecated condition
 * fields and then convert them into ConditionSettings, while Serialize always writes the version
 * 10 layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DebugInfo = EvlaNia.DebugInfo;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Database;
using EvlaNia.Activation;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.Document;

namespace EvlaNia.Actions.Extract.Edit.SetFieldValue
{
	public class ExtractRuleEditSetFieldValue : IExtractRule, MiroNor.ISerializable
	{
		public Guid TypeId { get { return new Guid("{6B0AA916-D9B5-4321-B1A6-2A992B9B2E00}"); } }
		public string Label { get { return "Set Field Value"; } }
		public override string ToString() { return Label; }
		public string Category { get { return "Extract Rule"; } }
		public bool Enabled { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// Summarizes the settings by passing FieldId and the fallback text "Field not found" to
		/// Field.IdToLabel.
		/// </summary>
		public string Settings(Field[] fields)
		{
			return Field.IdToLabel(fields, FieldId, "Field not found");
		}
		/// <summary>
		/// Target field that Apply writes the result block into.
		/// </summary>
		public Guid FieldId;
		/// <summary>
		/// Expression evaluated into the field value; Apply also checks its even-index entries (0,
		/// 2, 4...) to decide whether to merge each line's word groups.
		/// </summary>
		public string[] Value = new string[0];
		/// <summary>
		/// Three default entries, each with ApplyIf false, so a new rule applies unconditionally;
		/// Apply only evaluates the entries before the first one whose ApplyIf is false.
		/// </summary>
		public SetFieldConditionSettings[] ConditionSettings = new SetFieldConditionSettings[]
		{
			new SetFieldConditionSettings(),
			new SetFieldConditionSettings(),
			new SetFieldConditionSettings(),
		};
		/// <summary>
		/// Read only by the version 1 layout and never written by Serialize.
		/// </summary>
		public bool m_DeprecatedMultiLine;
		#region deprecated fields used when reading old versions

		/// <summary>
		/// Holds the single condition of layouts before 9 until UpgradeConditionSettings moves it
		/// into ConditionSettings.
		/// </summary>
		private bool m_ApplyIf;
		/// <summary>
		/// Must keep the same member order as SetFieldConditionSettings.ApplyCondition, because
		/// UpgradeConditionSettings converts between the two by a plain cast of the numeric value.
		/// </summary>
		private enum ApplyCondition
		{
			Empty,
			NotEmpty,
			EqualTo,
			DifferentThan,
			GreaterThan,
			GreaterThanOrEqualTo,
			LessThan,
			LessThanOrEqualTo,
		};
		private ApplyCondition m_Condition;
		private Guid m_ConditionFieldId = Guid.Empty;
		private string[] m_ConditionValue = new string[0];
		/// <summary>
		/// Splits the single integer of the version 1 layout: any positive value enables the
		/// condition and selects the member one below it, so 3 gives ApplyIf true and EqualTo (2).
		/// </summary>
		private int m_OldCondition { set { m_ApplyIf = 0 < value; m_Condition = (ApplyCondition) (value-1); } }
		/// <summary>
		/// Segment settings passed to Block.Segments when ExtractSegment is true; layouts before 4
		/// leave ExtractSegment false, and layouts 3 and 4 stored one separator, which Deserialize
		/// wraps into a one-element array.
		/// </summary>
		public bool ExtractSegment = false;
		public string SegmentList = String.Empty;
		public string[] Separators = new string[0];
		/// <summary>
		/// default setting when reading older settings
		/// a line feed indicates the next printable character is in another line
		/// </summary>
		public bool LineFeedIsSeparator = false;
		/// <summary>
		/// Passed to EvaluateDocumentLines as keepMultiLine; only version 10 stores it, so older
		/// settings read it as false.
		/// </summary>
		public bool Append = false;
		/// <summary>
		/// default setting when reading older settings
		/// a tab indicates the next printable character is in another column
		/// </summary>
		public bool ReplaceTabs = false;
		/// <summary>
		/// Replacement text used when ReplaceTabs is true; a single space unless a stored layout of
		/// version 6 or later supplies it.
		/// </summary>
		public string NewTab = " ";
		public bool ReplaceLineFeeds = false;
		public string NewLineFeed = " ";
		/// <summary>
		/// Setting 1 replaces ConditionSettings with one entry built from the deprecated fields
		/// plus two default entries; other values do nothing. Deserialize assigns it last in each
		/// old-layout initializer, because initializers run in order and the deprecated fields must
		/// already be read. For version 0 the deprecated fields keep their defaults, so the
		/// converted entry has ApplyIf false and an empty condition field.
		/// </summary>
		private int UpgradeConditionSettings { set
			{
				if (1 == value)
				{
					ConditionSettings = new SetFieldConditionSettings[]
					{
						new SetFieldConditionSettings() { ApplyIf=m_ApplyIf, Condition = (SetFieldConditionSettings.ApplyCondition) m_Condition, ConditionFieldId = m_ConditionFieldId, ConditionValue = m_ConditionValue },
						new SetFieldConditionSettings(),
						new SetFieldConditionSettings(),
					};
				}
			}
		}
		#endregion

		/// <summary>
		/// Stays true for layouts before 8, which do not store it.
		/// </summary>
		public bool TabIsSeparator = true;
		/// <summary>
		/// Only Enabled and Description are set here; every other field has its own initializer.
		/// </summary>
		public ExtractRuleEditSetFieldValue()
		{
			Enabled = true;
			Description = String.Empty;
		}

		#region ISerializable members

		/// <summary>
		/// ISerializable method
		/// </summary>
		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			// DANGER: do not change the version number/deserialization section. otherwise, it will invalidate all previous stored settings
			int nVersion = reader.ReadInt32();
			// Each case reads values in exactly the order its layout was written, so reads inside
			// an existing case can't be moved or added; a new stored field needs a new version
			// case and a matching Serialize change. Unknown versions throw DeserializeException.
			switch (nVersion)
			{
				default: throw new DeserializeException(GetType(), nVersion);
				case 0: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					UpgradeConditionSettings = 1,
				};
				case 1: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					m_DeprecatedMultiLine = reader.ReadBoolean(),
					m_OldCondition = reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					UpgradeConditionSettings = 1,
				};
				case 2: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					UpgradeConditionSettings = 1,
				};
				// ExtractSegment is forced off because this layout does not store it, even though
				// a segment list and separator are read.
				case 3: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ExtractSegment = false,
					SegmentList = reader.ReadString(),
					Separators = new string[] { reader.ReadString() },
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					UpgradeConditionSettings = 1,
				};
				case 4: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = new string[] { reader.ReadString() },
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					UpgradeConditionSettings = 1,
				};
				case 5: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = reader.ReadArrayStrings(),
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					UpgradeConditionSettings = 1,
				};
				case 6: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = reader.ReadArrayStrings(),
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					ReplaceTabs = reader.ReadBoolean(),
					NewTab = reader.ReadString(),
					UpgradeConditionSettings = 1,
				};
				case 7: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = reader.ReadArrayStrings(),
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					ReplaceTabs = reader.ReadBoolean(),
					NewTab = reader.ReadString(),
					ReplaceLineFeeds = reader.ReadBoolean(),
					NewLineFeed = reader.ReadString(),
					UpgradeConditionSettings = 1,
				};
				case 8: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = reader.ReadArrayStrings(),
					TabIsSeparator = reader.ReadBoolean(),
					LineFeedIsSeparator = reader.ReadBoolean(),
					m_ApplyIf = reader.ReadBoolean(),
					m_Condition = (ApplyCondition) reader.ReadInt32(),
					m_ConditionFieldId = reader.ReadGuid(),
					m_ConditionValue = reader.ReadArrayStrings(),
					ReplaceTabs = reader.ReadBoolean(),
					NewTab = reader.ReadString(),
					ReplaceLineFeeds = reader.ReadBoolean(),
					NewLineFeed = reader.ReadString(),
					UpgradeConditionSettings = 1,
				};
				// From version 9 the conditions are stored as an array of
				// SetFieldConditionSettings, so no conversion step is needed.
				case 9: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ConditionSettings = reader.ReadArray<SetFieldConditionSettings>(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = reader.ReadArrayStrings(),
					TabIsSeparator = reader.ReadBoolean(),
					LineFeedIsSeparator = reader.ReadBoolean(),
					ReplaceTabs = reader.ReadBoolean(),
					NewTab = reader.ReadString(),
					ReplaceLineFeeds = reader.ReadBoolean(),
					NewLineFeed = reader.ReadString(),
				};
				case 10: return new ExtractRuleEditSetFieldValue()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					Value = reader.ReadArrayStrings(),
					ConditionSettings = reader.ReadArray<SetFieldConditionSettings>(),
					ExtractSegment = reader.ReadBoolean(),
					SegmentList = reader.ReadString(),
					Separators = reader.ReadArrayStrings(),
					TabIsSeparator = reader.ReadBoolean(),
					LineFeedIsSeparator = reader.ReadBoolean(),
					Append = reader.ReadBoolean(),
					ReplaceTabs = reader.ReadBoolean(),
					NewTab = reader.ReadString(),
					ReplaceLineFeeds = reader.ReadBoolean(),
					NewLineFeed = reader.ReadString(),
				};
			}
		}

		/// <summary>
		/// ISerializable method
		/// </summary>
		public void Serialize(MiroNor.TextSerializer writer)
		{
			// DANGER: do not change the version number/deserialization section. otherwise, it will invalidate all previous stored settings
			writer.Write(10);
			// Field order must match case 10 of Deserialize exactly.
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(FieldId);
			writer.Write(Value);
			writer.Write(ConditionSettings);
			writer.Write(ExtractSegment);
			writer.Write(SegmentList);
			writer.Write(Separators);
			writer.Write(TabIsSeparator);
			writer.Write(LineFeedIsSeparator);
			writer.Write(Append);
			writer.Write(ReplaceTabs);
			writer.Write(NewTab);
			writer.Write(ReplaceLineFeeds);
			writer.Write(NewLineFeed);
		}
		#endregion

		/// <summary>
		/// IRule method
		/// </summary>
		public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
		{
			// The dialog is disposed after it closes; true means the user confirmed with OK.
			using (var setup = new ExtractRuleEditSetFieldValueSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
			{
				return DialogResult.OK == setup.ShowDialog(parent);
			}
		}

		/// <summary>
		/// IRule method
		/// </summary>
		public void Apply(DebugInfo.Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, Document.WfDocument document)
		{
			#region evaluate conditional settings
			// TakeWhile keeps only the entries before the first one with ApplyIf false, and All
			// over an empty sequence is true. With ApplyIf flags [true, false, true] only the
			// first entry is checked; if the first flag is false, the field is set
			// unconditionally.
			if (ConditionSettings.TakeWhile(conditionSettings => conditionSettings.ApplyIf).All(conditionSettings => conditionSettings.Applies(serverInfo, documentDirectories, document, separatePageInfo)))
			#endregion
			{
				#region extract blocks
				EvaluateText.ContainsTag(Value, new string[] { "TxLS", "TxLN", "TxLC" });
				#endregion
				#region get block
				// Append is passed as keepMultiLine.
				Block pageBlock = EvaluateDocumentLines(serverInfo, extract, separatePageInfo, Value, document, documentDirectories, Append);
				#endregion

				#region remove left formatting
				// bHasVal becomes true when any even-index entry of Value is non-empty; if none
				// is, the evaluated lines keep their word groups as they are.
				bool bHasVal = false;
				var val = Value;
				for (int i = 0; i < val.Length; i += 2)
				{
					if (!String.IsNullOrEmpty(val[i]))
					{
						bHasVal = true;
						break;
					}
				}

				if (bHasVal)
				{
					// Each line is rebuilt as plain text with one source location: the first sized
					// word group's location, widened by union with later sized groups on the same
					// page; unsized groups and groups on other pages do not affect the rectangle.
					for (int i = 0; i < pageBlock.LineCount; i++)
					{
						Line line = pageBlock.Lines[i];
						Text.TextSourceInfo sourceInfo = new TextSourceInfo();
						foreach (WordGroup group in line.WordGroups)
						{
							if (group.HasSize)
							{
								// PageIndex -1 is treated as not yet set, so the first sized
								// group's location is taken as is.
								if (-1 == sourceInfo.PageIndex) sourceInfo = group.SourceInfo;
								else if (sourceInfo.PageIndex == group.SourceInfo.PageIndex)
									sourceInfo.RectanglePt = RectangleF.Union(sourceInfo.RectanglePt, group.SourceInfo.RectanglePt);
							}
						}
						// If no group had a size, the line keeps the freshly constructed
						// TextSourceInfo.
						pageBlock.Lines[i] = new Line(line.Text(true), sourceInfo);
					}
				}
				#endregion

				#region replace tabs
				// Tabs are replaced before line feeds, and segments are cut afterwards, so segment
				// separators see the replaced text.
				if (ReplaceTabs) pageBlock.ReplaceTabs(NewTab);
				#endregion
				#region replace line feeds
				if (ReplaceLineFeeds) pageBlock.ReplaceLineFeeds(NewLineFeed);
				#endregion

				#region segments
				if (ExtractSegment) pageBlock.Segments(SegmentList, Separators, TabIsSeparator, LineFeedIsSeparator, false);
				#endregion

				// Reached only when the conditions held; otherwise Apply leaves the field
				// unchanged.
				document.SetFieldValue(FieldId, pageBlock);
			}
		}
		#region evaluate

		/// <summary>
		/// Evaluates an expression against the document and returns the lines as a Block;
		/// firstPageFilePath is empty when the document has no disk files or documentDirectories is
		/// null.
		/// </summary>
		public static Block EvaluateDocumentLines(ServerInfo serverInfo, bool extract, SeparatePageInfo separatePageInfo, string[] evaluateValue, Document.WfDocument document, DocumentDirectories documentDirectories = null, bool keepMultiLine = true)
		{
			string firstPageFilePath = 0 < document.DiskDocument.DiskFiles.Length && null!=documentDirectories ? Path.Combine(documentDirectories.DocumentProcessedDirectory, document.DiskDocument.DiskFiles[0].ProcessedFileName) : String.Empty;
			var selectedFile = document.LastExportFile;
			// When not extracting and the document has several files, the file holding the current
			// separated page replaces LastExportFile. separatePageInfo.PageIndex must be below the
			// summed ProcessedPageCount of all files, or the List indexer throws
			// ArgumentOutOfRangeException.
			if (!extract && 1<document.DiskDocument.DiskFiles.Length)
			{
				// get correct file for separate page
				var pageFiles = new System.Collections.Generic.List<Document.DiskFile>();
				// One entry per page of every file, so the page index picks the file of that
				// page. For example pages (2, 1) give [file0, file0, file1].
				for (int p = 0; p < document.DiskDocument.DiskFiles[0].ProcessedPageCount; p++)
				{
					pageFiles.Add(document.DiskDocument.DiskFiles[0]);
				}
				foreach (var diskFile in document.DiskDocument.DiskFiles.Skip(1))
				{
					for (int p = 0; p < diskFile.ProcessedPageCount; p++)
					{
						pageFiles.Add(diskFile);
					}
				}

				selectedFile = new Actions.ExportToFolder.Formatter.SelectedFile(pageFiles[separatePageInfo.PageIndex], document.DiskDocument.WatchedDirectory, document.DiskDocument.SubDirectory);
			}
			return new EvaluateDocumentLines(evaluateValue, EvaluateText.SyntaxType.Text).Evaluate(serverInfo, document, documentDirectories, selectedFile, separatePageInfo, firstPageFilePath, keepMultiLine);
		}
		#endregion
	}
}
