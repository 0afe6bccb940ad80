/*
 * Reformats a date found in text. Format first parses the value with the input patterns through
 * EvaluateExtractDate, then renders that date with the output patterns through
 * EvaluateFormatDateAndTime. Apply wraps Format and falls back to the original value when it
 * fails. The three public fields are edited by the setup dialog and saved by Serialize and
 * Deserialize in a fixed order behind a version number.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Evaluate.Formats;
using EvlaNia.OcrLib;
using EvlaNia.OcrLib.Format.Date;

namespace EvlaNia.OcrLib.Format.Date {
	public class FormatTextDate : EvlaNia.OcrLib.IFormatText, MiroNor.ISerializable {
		public String[] InputFormat = new String[0];

		public String[] OutputFormat = new String[0];

		public String Example = String.Empty;

		public Guid TypeId {
			get {
				return new Guid("{8B2A405C-022E-4090-8083-A6E11C2F5748}");
			}
		}

		public string Label {
			get {
				return "Date and Time";
			}
		}

		public string Category {
			get {
				return "Format Text";
			}
		}

		public override string ToString() {
			return this.Label;
		}

		/// <summary>
		/// Returns a new instance rather than filling this one. Only version 0 is read; any other
		/// version throws DeserializeException.
		/// </summary>
		public MiroNor.ISerializable Deserialize(TextDeserializer reader) {
			Int32 version = reader.ReadInt32();
			if (version == 0) {
				return new FormatTextDate {
					InputFormat = reader.ReadArrayStrings(),
					OutputFormat = reader.ReadArrayStrings(),
					Example = reader.ReadString()
				};
			}
			throw new DeserializeException(this.GetType(), version);
		}

		public void Serialize(TextSerializer writer) {
			// The version goes first, then the fields in the order Deserialize reads them.
			// Reordering these writes breaks data that is already saved.
			writer.Write(0);
			writer.Write(this.InputFormat);
			writer.Write(this.OutputFormat);
			writer.Write(this.Example);
		}

		public bool HasSetup() {
			return true;
		}

		public void Setup(AppSettings appSettings) {
			using (FormatTextDateSetupDialog formatTextDateSetupDialog = new FormatTextDateSetupDialog(appSettings, this)) {
				formatTextDateSetupDialog.ShowDialog();
			}
		}

		/// <summary>
		/// useDefault is not read. Every exception from Format is swallowed, so a value with no
		/// matching date, or one that formats to an empty string, comes back unchanged.
		/// </summary>
		public string Apply(string value, bool useDefault) {
			try {
				String text = FormatTextDate.Format(value, this.InputFormat, this.OutputFormat);
				if (!String.IsNullOrEmpty(text)) return text;
			} catch {
			}
			return value;
		}

		public static string Format(string value, string[] inputFormat, string[] outputFormat) {
			DateTime storedDate;
			int position;
			// The position reported by the extraction is discarded; only the parsed date is used.
			storedDate = new EvaluateExtractDate(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(inputFormat, value, out position);
			return new EvaluateFormatDateAndTime(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(outputFormat, storedDate).Text(" ", "", " ", true);
		}
	}
}
