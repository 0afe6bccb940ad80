/*
 * Pass-through text format: Apply returns the value unchanged, there is nothing to set up, and
 * nothing is serialized.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;

namespace EvlaNia.OcrLib.Format.None {
	public class FormatTextNone : EvlaNia.OcrLib.IFormatText, MiroNor.ISerializable {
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

		public override string ToString() {
			return this.Label;
		}

		/// <summary>
		/// Reads nothing from reader, which matches the empty Serialize.
		/// </summary>
		public MiroNor.ISerializable Deserialize(TextDeserializer reader) {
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
			return value;
		}
	}
}
