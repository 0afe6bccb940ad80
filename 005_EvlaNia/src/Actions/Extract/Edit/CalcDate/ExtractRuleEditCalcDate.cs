/*
 * An extract rule that shifts each date in one document field by a number of days and writes the
 * results into another field. Setup opens a dialog that edits this instance. Serialize and
 * Deserialize keep the public settings in one fixed order under version 0. Apply reads the source
 * field and parses each line with InputFormat. It then adds or subtracts days, formats the result
 * with OutputFormat and stores the lines in FieldId.
 */
using System;
using System.Windows.Forms;

using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Edit.CalcDate {
	public class ExtractRuleEditCalcDate : IExtractRule, ISerializable {
		public Guid FieldId;
		public Guid SourceFieldId;
		/// <summary>
		/// The default patterns describe year, month and day separated by slashes, and the same
		/// layout is used for both parsing and output unless changed.
		/// </summary>
		public string[] InputFormat = new string[] { "", "FmDa,YYYY", "/", "FmDa,MM", "/", "FmDa,DD" };
		public string[] OutputFormat = new string[] { "", "FmDa,YYYY", "/", "FmDa,MM", "/", "FmDa,DD" };
		/// <summary>
		/// 0 adds days and 1 subtracts them; any other value throws inside Apply's try, so no lines
		/// are produced.
		/// </summary>
		public int Operation;
		/// <summary>
		/// Tag text resolved against the document's field values in Apply; each resulting line must
		/// convert to an integer day count.
		/// </summary>
		public string Value = string.Empty;

		public Guid TypeId {
			get { return new Guid("{DC08363F-050A-4304-B077-ED2932BD33C9}"); }
		}

		public string Label {
			get { return "Calculate Date"; }
		}

		public override string ToString() {
			return this.Label;
		}

		public string Category {
			get { return "Extract Rule"; }
		}

		public bool Enabled { get; set; }

		public string Description { get; set; }

		public string Settings(Field[] fields) {
			return Field.IdToLabel(fields, this.FieldId, "Field not found");
		}

		public ExtractRuleEditCalcDate() {
			this.Enabled = true;
			this.Description = string.Empty;
		}

		/// <summary>
		/// Fields are read in exactly the order Serialize writes them; any version other than 0
		/// throws.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader) {
			int version = reader.ReadInt32();
			if (version == 0) {
				return new ExtractRuleEditCalcDate() {
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					SourceFieldId = reader.ReadGuid(),
					InputFormat = reader.ReadArrayStrings(),
					OutputFormat = reader.ReadArrayStrings(),
					Operation = reader.ReadInt32(),
					Value = reader.ReadString()
				};
			}
			throw new DeserializeException(this.GetType(), version);
		}

		public void Serialize(TextSerializer writer) {
			writer.Write(0);
			writer.Write(this.Enabled);
			writer.Write(this.Description);
			writer.Write(this.FieldId);
			writer.Write(this.SourceFieldId);
			writer.Write(this.InputFormat);
			writer.Write(this.OutputFormat);
			writer.Write(this.Operation);
			writer.Write(this.Value);
		}

		public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex) {
			using (ExtractRuleEditCalcDateSetupDialog dialog = new ExtractRuleEditCalcDateSetupDialog(appSettings, this, ruleNumber, serverInfo, fields)) {
				// True only when the user confirms the dialog, which was given this instance to
				// edit.
				return DialogResult.OK == dialog.ShowDialog(parent);
			}
		}

		public void Apply(Log log, RaltaVik.Database.DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document) {
			FieldValue sourceValue = document.FieldValues.GetValue(this.SourceFieldId);

			// Every resolved count is applied to every source date, so 2 counts and 3 dates give 6
			// output lines.
			Line[] results = FieldValue.TagToValue(document.FieldValues, this.Value);
			Block block = new Block();
			foreach (Line setLine in results) {
				int value = Convert.ToInt32(setLine.Text("", " ", true));
				foreach (Line sourceLine in sourceValue.Value.Lines) {
					DateTime date = sourceLine.Text("", " ", true).ToDate(this.InputFormat);
					// Only the arithmetic and formatting are guarded; a line failing there is
					// skipped without output.
					try {
						DateTime newDate;
						switch (this.Operation) {
							case 0: newDate = date.AddDays(value); break;	// add
							case 1: newDate = date.AddDays(-value); break;	// sub
							default:
								throw new Exception("Invalid operator: " + this.Operation.ToString());
						}
						string newValue = new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text).Evaluate(this.OutputFormat, newDate).Text(" ", "", " ", true);
						// Source info comes from the day-count line when it has one, otherwise
						// from the date line.
						block.AddLine(new Line(newValue, setLine.SourceInfo() ?? sourceLine.SourceInfo()));
					} catch {
					}
				}
			}

			// The target field is replaced even when the block is empty.
			document.SetFieldValue(this.FieldId, block);
		}
	}
}
