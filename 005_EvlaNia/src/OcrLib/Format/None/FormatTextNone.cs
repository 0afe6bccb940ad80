using System;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;

namespace EvlaNia.OcrLib.Format.None {
	// Token: 0x020000D2 RID: 210
	public class FormatTextNone : EvlaNia.OcrLib.IFormatText, MiroNor.ISerializable {
		// Token: 0x17000057 RID: 87
		// (get) Token: 0x06000289 RID: 649 RVA: 0x0000E2C4 File Offset: 0x0000C4C4
		public Guid TypeId {
			get {
				return new Guid("{5597D490-18E7-4CC0-9197-72CF855F0479}");
			}
		}

		public string Label {
			get {
				return "None";
			}
		}

		public string Category {
			get {
				return "Format Text";
			}
		}

		// Token: 0x06000293 RID: 659 RVA: 0x0000E33D File Offset: 0x0000C53D
		public override string ToString() {
			return this.Label;
		}

		public MiroNor.ISerializable Deserialize(TextDeserializer reader) {
			// Serialize writes nothing, so nothing is read and a fresh instance is returned.
			return new FormatTextNone();
		}

		public void Serialize(TextSerializer writer) {
		}

		public bool HasSetup() {
			return false;
		}

		public void Setup(AppSettings appSettings) {
		}

		public string Apply(string value, bool useDefault) {
			// The text passes through unchanged, null included, and useDefault has no effect.
			return value;
		}
	}
}
