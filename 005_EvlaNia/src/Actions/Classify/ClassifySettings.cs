using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Classify {
	/// <summary>Encapsulates the settings for a Classify action.</summary>
	public class ClassifySettings : IActionSettings, ISerializable {
		/// <summary>The email format, which can be 0 - SnapToMail, 1 - NF-e, and 2 - Custom.</summary>
		public Int32 EmailType = 2;
		/// <summary>The image file formats, which are combined as bit flags for TIF (1), PDF (2), JPG (4) and PNG (8).</summary>
		public Int32 ImageFileTypes = 1<<0 | 1<<1 | 1<<2 | 1<<3;

		#region IActionSettings Members
		/// <summary>
		/// Fixed identifier of this action type; changing it would stop existing workflows from
		/// matching this action.
		/// </summary>
		public Guid TypeId { get { return new(0x9B81A45C, 0x5A74, 0x4B40, 0x9B, 0x64, 0x17, 0xA9, 0xC7, 0x39, 0x8F, 0x0D); } }

		public String Label { get { return "Classify"; } }

		public String Category { get { return "Action"; } }

		public Int32 EditingActionIndex { get; set; }

		/// <summary>
		/// The order of these labels gives the indexes used by DefaultNextActionIndex and
		/// NextActionOffsets, so entries must not be reordered.
		/// </summary>
		public String[] NextActionLabels { get { return new[] { "Error", "Identified", "Other" }; } }

		public Int32 DefaultNextActionIndex { get { return 1; } }

		public Int32[][] NextActionOffsets { get; set; }

		/// <summary>Returns the description of the settings.</summary>
		public String Settings(Field[] fields) {
			// Image file types
			var fileTypeNames = new[] { "TIF", "PDF", "JPG", "PNG" };
			var fileTypes = new List<String>();
			// Walks the four flags 1, 2, 4 and 8 alongside their names; for example ImageFileTypes
			// 5 gives "TIF, JPG".
			for (Int32 flag = 1, index = 0; flag <= 8; flag *= 2, index++) {
				if ((flag & this.ImageFileTypes) != 0)
					fileTypes.Add(fileTypeNames[index]);
			}

			// Email type
			var emailType = new[] { "SnapToMail", "NF-e", "Custom: " + String.Join(", ", fileTypes) };

			// EmailType indexes the array directly, so a value outside 0 to 2 throws an
			// IndexOutOfRangeException.
			return emailType[this.EmailType];
		}

		/// <summary>Deserializes the action's settings.</summary>
		/// <exception cref="DeserializeException">if the serialized data are of a later version.</exception>
		public ISerializable Deserialize(TextDeserializer reader) {
			var version = reader.ReadInt32();

			switch (version) {
				case 0:
					// Version 0 stored no image formats, so ImageFileTypes keeps its default of
					// all four flags (15).
					return new ClassifySettings {
						// Before version 1, there were only two email types: NF-e and SnapToMail.
						EmailType = reader.ReadBoolean() ? 1 : 0,
						NextActionOffsets = reader.ReadArrayArrayInt32s()
					};
				case 1:
					// Object initializer members run in textual order, so the reads follow the
					// order written by Serialize.
					return new ClassifySettings { EmailType = reader.ReadInt32(), ImageFileTypes = reader.ReadInt32(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				default:
					throw new DeserializeException(this.GetType(), version);
			}
		}

		/// <summary>Serializes the action's settings.</summary>
		public void Serialize(TextSerializer writer) {
			// The version number is written first, and Deserialize must keep a case for every
			// version that has ever been written.
			writer.Write(1);
			writer.Write(this.EmailType);
			writer.Write(this.ImageFileTypes);
			writer.Write(this.NextActionOffsets);
		}

		/// <summary>Shows the setup dialog.</summary>
		/// <returns>whether the user has changed the settings and clicked the OK button.</returns>
		/// <param name="parent">(Windows Forms only) the parent window or null.</param>
		public Boolean Setup(AppSettings appSettings, Control parent, String actionNumber, ServerInfo serverInfo,
			String[] groupNames, Guid workflowId, String workflowName, String[] passwords, Int32 fitTypes, String pageSize,
			Int32 jpegQuality, Fields fields, Boolean trace) {

			// Nothing is shown, so the result is always false, meaning the settings are never
			// reported as changed.
			return false;
		}
		#endregion
	}
}
