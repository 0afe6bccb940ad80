/*
 * Holds one apply condition for the set-field rule and tests it against a document. Applies
 * evaluates ConditionField and ConditionValue as text expressions and compares the results as the
 * chosen ApplyCondition, returning true whenever ApplyIf is false. Version 1 stores the field as
 * an expression; version 0 stored a field Guid, which the ConditionFieldId setter turns into an
 * expression.
 */
using System;
using System.IO;
using System.Linq;

using RaltaVik.Exceptions;
using EvlaNia.Evaluate.Values;

namespace EvlaNia.Actions.Extract.Edit.SetFieldValue
{
	public class SetFieldConditionSettings : MiroNor.ISerializable
	{
		#region members

		public bool ApplyIf;
		public string[] ConditionField = new string[0];
		/// <summary>
		/// Guid.Empty gives an empty expression; any other id gives two entries, an empty one and
		/// the id tag.
		/// </summary>
		public Guid ConditionFieldId { set { ConditionField = Guid.Empty==value ? new string[0] : new string[] { "", "IxVa,"+value.ToString() }; } }
		/// <summary>
		/// The numeric value is what gets stored, so members must not be reordered.
		/// </summary>
		public enum ApplyCondition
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
		public ApplyCondition Condition;
		public string[] ConditionValue = new string[0];
		#endregion
		#region ISerializable methods

		public Guid TypeId { get { return new Guid("{F5FE4D5D-401C-44F6-AD1F-1763288A8CF3}"); } }
		public string Label { get { return "Apply Condition"; } }
		public string Category { get { return "Settings"; } }

		/// <summary>
		/// ISerializable method
		/// </summary>
		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			int nVersion = reader.ReadInt32();
			switch(nVersion)
			{
				default: throw new DeserializeException(GetType(), nVersion);
				case 0: return new SetFieldConditionSettings()
				{
					ApplyIf = reader.ReadBoolean(),
					Condition = (ApplyCondition) reader.ReadInt32(),
					ConditionFieldId = reader.ReadGuid(),
					ConditionValue = reader.ReadArrayStrings(),
				};
				case 1: return new SetFieldConditionSettings()
				{
					ApplyIf = reader.ReadBoolean(),
					Condition = (ApplyCondition) reader.ReadInt32(),
					ConditionField = reader.ReadArrayStrings(),
					ConditionValue = reader.ReadArrayStrings(),
				};
			}
		}

		/// <summary>
		/// ISerializable method
		/// </summary>
		public void Serialize(MiroNor.TextSerializer writer)
		{
			// Writes version 1, storing ConditionField as an expression array.
			writer.Write(1);
			writer.Write(ApplyIf);
			writer.Write((int) Condition);
			writer.Write(ConditionField);
			writer.Write(ConditionValue);
		}
		#endregion

		public bool Applies(EvlaNia.MetaServer.ServerInfo serverInfo, DocumentDirectories documentDirectories, Document.WfDocument document, Evaluate.SeparatePageInfo separatePageInfo)
		{
			if (ApplyIf)
			{
				// Unlike the rule's EvaluateDocumentLines, this needs documentDirectories non-null
				// and at least one disk file. Both expressions use LastExportFile, not the
				// separated page's file.
				string firstPageFilePath = Path.Combine(documentDirectories.DocumentProcessedDirectory, document.DiskDocument.DiskFiles[0].ProcessedFileName);
				var field = new EvaluateDocumentLines(ConditionField, Evaluate.EvaluateText.SyntaxType.Text).Evaluate(serverInfo, document, documentDirectories, document.LastExportFile, separatePageInfo, firstPageFilePath, true);
				var values = new EvaluateDocumentLines(ConditionValue, Evaluate.EvaluateText.SyntaxType.Text).Evaluate(serverInfo, document, documentDirectories, document.LastExportFile, separatePageInfo, firstPageFilePath, true);
				switch (Condition)
				{
					// A value outside the enum falls through to return true.
					default: break;
					case ApplyCondition.Empty: return String.IsNullOrEmpty(field.Text(true));
					case ApplyCondition.NotEmpty: return !String.IsNullOrEmpty(field.Text(true));
					// Value lines are split on CRLF, CR or LF; EqualTo holds if the field text
					// matches any line, ignoring case in the current culture, and DifferentThan
					// only if it matches none. For values "A\r\nb" and field "B", EqualTo is true.
					case ApplyCondition.EqualTo: return values.Text(true).Replace("\r\n", "\n").Replace("\r", "\n").Split('\n').Any(line => 0 == String.Compare(field.Text(true), line, StringComparison.CurrentCultureIgnoreCase));
					case ApplyCondition.DifferentThan: return values.Text(true).Replace("\r\n", "\n").Replace("\r", "\n").Split('\n').All(line => 0 != String.Compare(field.Text(true), line, StringComparison.CurrentCultureIgnoreCase));
					case ApplyCondition.GreaterThan: return field.ToDouble() > values.ToDouble();
					case ApplyCondition.GreaterThanOrEqualTo: return field.ToDouble() >= values.ToDouble();
					case ApplyCondition.LessThan: return field.ToDouble() < values.ToDouble();
					case ApplyCondition.LessThanOrEqualTo: return field.ToDouble() <= values.ToDouble();
				}
			}
			return true;
		}
	}
}
