using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Evaluate.Formats;
using EvlaNia.OcrLib;
using EvlaNia.OcrLib.Format.Date;

namespace EvlaNia.OcrLib.Format.Date {
	// Token: 0x0200012E RID: 302
	public class FormatTextDate : EvlaNia.OcrLib.IFormatText, MiroNor.ISerializable {
		// Token: 0x04000256 RID: 598
		public String[] InputFormat = new String[0];

		// Token: 0x04000257 RID: 599
		public String[] OutputFormat = new String[0];

		// Token: 0x04000258 RID: 600
		public String Example = String.Empty;

		// Token: 0x1700007F RID: 127
		// (get) Token: 0x060003AB RID: 939 RVA: 0x000117C0 File Offset: 0x0000F9C0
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

		// Token: 0x060003B4 RID: 948 RVA: 0x00011839 File Offset: 0x0000FA39
		public override string ToString() {
			return this.Label;
		}

		// Token: 0x060003B5 RID: 949 RVA: 0x00011844 File Offset: 0x0000FA44
		public MiroNor.ISerializable Deserialize(TextDeserializer reader) {
			// This is the layout version. Only 0 is understood, and any other number throws
			// DeserializeException.
			Int32 num = reader.ReadInt32();
			if (num == 0) {
				// Fields are read in exactly the order Serialize writes them: input formats,
				// output formats, example.
				return new FormatTextDate {
					InputFormat = reader.ReadArrayStrings(),
					OutputFormat = reader.ReadArrayStrings(),
					Example = reader.ReadString()
				};
			}
			throw new DeserializeException(this.GetType(), num);
		}

		// Token: 0x060003B6 RID: 950 RVA: 0x000118AC File Offset: 0x0000FAAC
		public void Serialize(TextSerializer writer) {
			// Deserialize checks this version marker, so a changed field layout needs a new number
			// handled there.
			writer.Write(0);
			writer.Write(this.InputFormat);
			writer.Write(this.OutputFormat);
			writer.Write(this.Example);
		}

		// Token: 0x060003B7 RID: 951 RVA: 0x000118D0 File Offset: 0x0000FAD0
		public bool HasSetup() {
			return true;
		}

		// Token: 0x060003B8 RID: 952 RVA: 0x000118E8 File Offset: 0x0000FAE8
		public void Setup(AppSettings appSettings) {
			// The dialog gets this instance and is disposed once it closes.
			using (FormatTextDateSetupDialog formatTextDateSetupDialog = new FormatTextDateSetupDialog(appSettings, this)) {
				formatTextDateSetupDialog.ShowDialog();
			}
		}

		// Token: 0x060003B9 RID: 953 RVA: 0x0001192C File Offset: 0x0000FB2C
		public string Apply(string value, bool useDefault) {
			// A throw or a null or empty result falls back to the original text, so a date that
			// cannot be read is left as recognized. useDefault is not used.
			try {
				String text = FormatTextDate.Format(value, this.InputFormat, this.OutputFormat);
				if (!String.IsNullOrEmpty(text)) return text;
			} catch {
			}
			return value;
		}

		// Token: 0x060003BA RID: 954 RVA: 0x00011980 File Offset: 0x0000FB80
		public static string Format(string value, string[] inputFormat, string[] outputFormat) {
			DateTime storedDate;
			int position;
			// A date is extracted from value according to inputFormat, then rendered with
			// outputFormat.
			storedDate = new EvaluateExtractDate(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(inputFormat, value, out position);
			return new EvaluateFormatDateAndTime(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(outputFormat, storedDate).Text(" ", "", " ", true);
		}
	}
}
