using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.EmailAlert {
	/// <summary>Encapsulates the settings for a Email Alert action.</summary>
	public class EmailAlertSettings : IActionSettings, ISerializable {
		/// <summary>A boolean indicating whether this email is enabled.</summary>
		public Boolean Enabled;
		/// <summary>The information about the SMTP server.</summary>
		public SmtpServer SmtpServer = new SmtpServer();
		/// <summary>The "from" email address.</summary>
		public String From = String.Empty;
		/// <summary>The "from" name.</summary>
		public String FromName = String.Empty;
		/// <summary>The recipients, separated by semi-colons.</summary>
		public String To = String.Empty;
		/// <summary>The lines of the subject.</summary>
		public String[] Subject = new String[0];

		#region IActionSettings Members
		public Guid TypeId { get { return new(0xA4D519A7, 0x3696, 0x4A86, 0xB5, 0x2F, 0xFC, 0x0D, 0x7A, 0x34, 0xEE, 0x15); } }

		public String Label { get { return "Email Alert"; } }

		public String Category { get { return "Action"; } }

		public Int32 EditingActionIndex { get; set; }

		/// <summary>
		/// The second output has an empty label; DefaultNextActionIndex 1 selects it.
		/// </summary>
		public String[] NextActionLabels { get { return new[] { "Error", "" }; } }

		public Int32 DefaultNextActionIndex { get { return 1; } }

		/// <summary>
		/// Starts empty rather than null so that Serialize can write it without a prior load.
		/// </summary>
		public Int32[][] NextActionOffsets { get; set; } = new Int32[0][];

		/// <summary>Returns the description of the settings.</summary>
		public String Settings(Field[] fields) {
			return this.To;
		}

		/// <summary>Deserializes the action's settings.</summary>
		/// <exception cref="DeserializeException">if the serialized data are of a later version.</exception>
		public ISerializable Deserialize(TextDeserializer reader) {
			var version = reader.ReadInt32();
			EmailAlertSettings settings;

			switch (version) {
				case 0:
					// Initializer members are evaluated in order, so the SmtpServer arguments and
					// the fields after them are read in the stored order.
					settings = new EmailAlertSettings {
						SmtpServer = new SmtpServer(0, reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword(), reader.ReadInt32(), 0, true),
						From = reader.ReadString(),
						FromName = reader.ReadString(),
						To = reader.ReadString(),
						Subject = new[] { reader.ReadString() },
						NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
					// The single stored subject line has already been read, which keeps the stream
					// position right, but it is then replaced by this default multi-part subject.
					settings.Subject = new[] { "DorreNia MetaServer ", "CoNa", ": document ", "DcUI", " could not be processed." };
					return settings;
				case 1:
					settings = new EmailAlertSettings {
						SmtpServer = reader.Read<SmtpServer>(),
						From = reader.ReadString(),
						FromName = reader.ReadString(),
						To = reader.ReadString(),
						Subject = new[] { reader.ReadString() },
						NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
					// Same as version 0: the stored subject is read to advance the reader, then
					// discarded for the default.
					settings.Subject = new[] { "DorreNia MetaServer ", "CoNa", ": document ", "DcUI", " could not be processed." };
					return settings;
				// Versions 0 to 2 store no Enabled value, so it loads as false.
				case 2:
					return new EmailAlertSettings {
						SmtpServer = reader.Read<SmtpServer>(),
						From = reader.ReadString(),
						FromName = reader.ReadString(),
						To = reader.ReadString(),
						Subject = reader.ReadArrayStrings(),
						NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				case 3:
					return new EmailAlertSettings {
						Enabled = reader.ReadBoolean(),
						SmtpServer = reader.Read<SmtpServer>(),
						From = reader.ReadString(),
						FromName = reader.ReadString(),
						To = reader.ReadString(),
						Subject = reader.ReadArrayStrings(),
						NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				default:
					throw new DeserializeException(this.GetType(), version);
			}
		}

		/// <summary>Serializes the action's settings.</summary>
		public void Serialize(TextSerializer writer) {
			// Must match the newest case in Deserialize, and the fields must follow in the same
			// order that case 3 reads them.
			writer.Write(3);
			writer.Write(this.Enabled);
			// The cast selects the ISerializable overload so that the data Read<SmtpServer>()
			// expects gets written.
			writer.Write((ISerializable)this.SmtpServer);
			writer.Write(this.From);
			writer.Write(this.FromName);
			writer.Write(this.To);
			writer.Write(this.Subject);
			writer.Write(this.NextActionOffsets);
		}

		/// <summary>Shows the setup dialog.</summary>
		/// <returns>whether the user has changed the settings and clicked the OK button.</returns>
		/// <param name="parent">(Windows Forms only) the parent window or null.</param>
		public Boolean Setup(AppSettings appSettings, Control parent, String actionNumber, ServerInfo serverInfo,
			String[] groupNames, Guid workflowId, String workflowName, String[] passwords, Int32 fitTypes, String pageSize,
			Int32 jpegQuality, Fields fields, Boolean trace) {

			// The dialog edits this instance directly; fields may be null, in which case null is
			// passed on.
			using var dialog = new EmailAlertSetupDialog(appSettings, this, actionNumber, serverInfo, fields?.AllFields);

			return DialogResult.OK == dialog.ShowDialog(parent);
		}
		#endregion
	}
}
