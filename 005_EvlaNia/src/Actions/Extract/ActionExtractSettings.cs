/*
 * Holds the settings of an extract action (description, ordered extract rules, selected fields,
 * highlight color index and next-action offsets) and stores them in a versioned text format.
 * Serialize always writes version 3. Deserialize accepts versions 0 to 3 and reads only the fields
 * each version carried, in the order they were written. Each rule is stored as its type GUID
 * followed by its own data. On reading, the GUID is matched against a fixed table of rule
 * instances, and the matching instance's Deserialize produces the rule. A clipboard wrapper pairs
 * these settings with a field list under its own version number.
 */
namespace EvlaNia.Actions.Extract
{
	using DevExpress.XtraEditors;
	using RaltaVik;
	using RaltaVik.Exceptions;
	using MiroNor;
	using EvlaNia.Dialogs;
	using System;
	using System.Linq;
		
	public class ExtractSettings : IDescActionSettings, MiroNor.ISerializable
	{
		public string Description { get; set; }
		/// <summary>
		/// Starts as an empty array rather than null, so Settings and Serialize can read Length on
		/// a freshly constructed instance.
		/// </summary>
		public IExtractRule[] Rules = new IExtractRule[0];
		public SelectedFields SelectedFields = new SelectedFields();
		public int HighlightColorIndex { get; set; }

		public ExtractSettings()
		{
			Description = string.Empty;
		}

		// IActionSettings
		public Guid TypeId { get { return new Guid("{FDF7996A-E17F-4C46-89DC-00F6C8CCC677}"); } }
		public string Label { get { return "Extract"; } }
		public string Category { get { return "Action"; } }
		public int EditingActionIndex { get; set; }

		/// <summary>
		/// Two outgoing branches: index 0 is labelled "Error" and index 1 is unlabelled; index 1 is
		/// the default.
		/// </summary>
		public string[] NextActionLabels { get { return new string[] { "Error" , "" }; } }
		public int DefaultNextActionIndex { get { return 1; } }
		public int[][] NextActionOffsets { get; set; }

		/// <summary>
		/// Example: description "Invoice" with 3 rules, 2 of them enabled, gives "Invoice, " + "3
		/// rules" + " (2 enabled)". The enabled count is appended only when at least one rule is
		/// disabled.
		/// </summary>
		public string Settings(Field[] fields)
		{
			string result = string.IsNullOrWhiteSpace(Description) ? "" : (Description + ", ");
			result += string.Format((1 == Rules.Length) ? "{0} rule" : "{0} rules", Rules.Length);
			int numberEnabled = Rules.Count(rule => rule.Enabled);
			if (Rules.Length != numberEnabled)
			{
				result += string.Format(" ({0} enabled)", numberEnabled);
			}
			return result;
		}

		public MiroNor.ISerializable Deserialize(TextDeserializer reader)
		{
			// Each branch reads fields in exactly the order the matching Serialize wrote them, so
			// moving one read shifts every later value. Any version outside 0 to 3 throws
			// DeserializeException.
			int ExtractSettingsVersion = reader.ReadInt32();
			if (0 == ExtractSettingsVersion)
				return new ExtractSettings() { Rules = DeserializeExtractRules(reader), NextActionOffsets = reader.ReadArrayArrayInt32s() };
			if (1 == ExtractSettingsVersion)
			        return new ExtractSettings() { Description = reader.ReadString(), Rules = DeserializeExtractRules(reader), NextActionOffsets = reader.ReadArrayArrayInt32s() };
			if (2 == ExtractSettingsVersion)
				return new ExtractSettings() { Description = reader.ReadString(), HighlightColorIndex = reader.ReadInt32(), Rules = DeserializeExtractRules(reader), NextActionOffsets = reader.ReadArrayArrayInt32s() };
			if (3 == ExtractSettingsVersion)
				return new ExtractSettings() { Description = reader.ReadString(), HighlightColorIndex = reader.ReadInt32(), Rules = DeserializeExtractRules(reader), SelectedFields = reader.Read<SelectedFields>(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
			throw new DeserializeException(GetType(), ExtractSettingsVersion);
		}

		public static IExtractRule[] DeserializeExtractRules(TextDeserializer reader)
		{
			// The count comes first, then a GUID and that rule's data for each entry. A count of
			// zero yields an empty array.
			IExtractRule[] matchRules = new IExtractRule[reader.ReadInt32()];
			for (int i = 0; i < matchRules.Length; i++)
			{
				matchRules[i] = DeserializeExtractRule(reader, reader.ReadGuid());
			}
			return matchRules;
		}

		private static IExtractRule DeserializeExtractRule(TextDeserializer reader, Guid ruleId)
		{
			// The table instance only acts as a factory: its Deserialize returns the object stored
			// in the array. An unknown GUID throws a plain Exception and aborts the whole read.
			foreach (IExtractRule matchRule in AllExtractRules)
			{
				if (ruleId.Equals(matchRule.TypeId))
				{
					return (IExtractRule)matchRule.Deserialize(reader);
				}
			}
			throw new Exception(String.Format("Unable to deserialize extract rule with Id: {0}", ruleId));
		}

		public void Serialize(TextSerializer writer)
		{
			// Writes format version 3. Changing the field order or adding a field requires a new
			// version number and a matching branch in Deserialize.
			writer.Write(3);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			SerializeRules(writer, Rules);
			writer.Write(SelectedFields);
			writer.Write(NextActionOffsets);
		}

		public static void SerializeRules(TextSerializer writer, IExtractRule[] rules)
		{
			// Mirrors DeserializeExtractRules: the count, then each rule's TypeId followed by the
			// rule itself.
			writer.Write(rules.Length);
			foreach (IExtractRule rule in rules)
			{
				writer.Write(rule.TypeId);
				writer.Write(rule);
			}
		}

		/// <summary>
		/// A saved rule can be read back only if its TypeId matches one of these instances;
		/// otherwise DeserializeExtractRule throws.
		/// </summary>
		private static readonly IExtractRule[] AllExtractRules = new IExtractRule[]
		{
			new Edit.CalcDate.ExtractRuleEditCalcDate(),
			new Edit.CalcNumber.ExtractRuleEditCalcNumber(),
			new Edit.CalcTimeSpan.ExtractRuleEditCalcTimeSpan(),
			new Edit.CalcTotal.ExtractRuleEditCalcTotal(),
			new Edit.Remove.ExtractRuleEditRemove(),
			new Edit.ReplaceText.ExtractRuleEditReplaceText(),
			new Edit.Reserve.ExtractRuleEditReserve(),
			new Edit.SetFieldValue.ExtractRuleEditSetFieldValue(),

			new Extract.Barcode.ExtractRuleExtractBarcode(),
			new Extract.Mark.ExtractRuleExtractMark(),
			new Extract.Text.ExtractRuleExtractText(),
			new Extract.TextHiAcc.ExtractRuleExtractTextHiAcc(),
			new Extract.Azure.ExtractRuleExtractAzure(),
			new Extract.AzureForm.ExtractRuleExtractAzureForm(),

			new Find.LineWithLineNumber.ExtractRuleFindLineWithLineNumber(),
			new Find.LineWithMask.ExtractRuleFindLineWithMask(),
			new Find.Number.ExtractRuleFindNumber(),
			new Find.SelectedText.ExtractRuleFindSelectedText(),
			new Find.StoredProcedure.ExtractRuleFindProcedure(),
			new Find.WithRegularExpression.ExtractRuleFindWithRegEx(),
			new Find.WordWithConfidence.ExtractRuleFindWordWithConfidence(),
			new Find.WordGroupWithMask.ExtractRuleFindWordGroupWithMask(),
			new Find.WordWithMask.ExtractRuleFindWordWithMask(),
			new Find.WordWithType.ExtractRuleFindWordWithType(),

			new Format.AzureAISummarize.ExtractRuleFormatSummarizeSetup(),
			new Format.ChangeCase.ExtractRuleFormatChangeCase(),
			new Format.CSV.ExtractRuleFormatCsv(),
			new Format.Date.ExtractRuleFormatDateAndTime(),
			new Format.Number.ExtractRuleFormatNumber(),
			new Format.Text.ExtractRuleFormatText(),
			new Find.LookupDatabase.ExtractRuleLookupDatabase()
		};

		/// <summary>
		/// Shows the setup dialog modally, passing this instance. Returns true only when the dialog
		/// closes with OK.
		/// </summary>
		public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			using(var dialog = new ExtractSetupDialog(appSettings, this, actionNumber, serverInfo, groupNames, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields))
			{
				return (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent));
			}
		}
	}

	public class ExtractRules
	{
		public enum Match { All, First, Last };
	}

	public class ExtractClipboardSettings : MiroNor.ISerializable
	{
		public Fields Fields = new Fields();
		public ExtractSettings ExtractSettings = new ExtractSettings();

		// MiroNor.ISerializable
		public Guid TypeId { get { return new Guid("{334199B1-349B-4993-8EDF-FEA941692D90}"); } }
		public string Label { get { return "Extract Clipboard"; } }
		public string Category { get { return "Settings"; } }

		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			// Only version 0 exists: the field list first, then the extract settings, each read by
			// its own Read call.
			int ExtractClipboardSettingsVersion = reader.ReadInt32();
			if (0 == ExtractClipboardSettingsVersion)
				return new ExtractClipboardSettings() { Fields = reader.Read<Fields>(), ExtractSettings = reader.Read<ExtractSettings>()  };
			throw new DeserializeException(GetType(), ExtractClipboardSettingsVersion);
		}

		public void Serialize(MiroNor.TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Fields);
			writer.Write(ExtractSettings);
		}
	}
}
