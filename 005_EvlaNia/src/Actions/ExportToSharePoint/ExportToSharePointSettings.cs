/*
 * Holds the settings of an export-to-SharePoint action: connection and credentials, chunking,
 * logging, file source, target library, document naming, content type, field mapping and date
 * formats. Deserialize reads any of versions 0 to 5, and Serialize always writes version 5 in the
 * same field order as case 5. Setup edits this instance in a dialog, and Settings builds the
 * one-line summary shown for the action.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Dialogs;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.Actions.ExportToSharePoint
{
	public class ExportToSharePointSettings : IDescActionSettings
    {
        public string[] ServerUrl = Array.Empty<string>();
		public bool Connected;
		public int Authentication;
		public string UserName = string.Empty;
		public string ConnectServerUrl = string.Empty;
		public string Password = string.Empty;
		public string Domain = string.Empty;
		/// <summary>
		/// NoChunk and ChunkSize are only stored from version 4 on, so older settings load with
		/// these defaults, true and 1048576.
		/// </summary>
		public bool NoChunk = true;
		public int ChunkSize = 1048576;
		public int TimeoutSeconds;
		public bool Log;
		public int FileSource;
        public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
		/// <summary>
		/// Backing store for LibraryId, which lower-cases every value it is given.
		/// </summary>
		private string m_LibraryId = string.Empty;
        public string[] DocumentName = Array.Empty<string>();
        public string ContentTypeId = string.Empty;
        public System.Guid ContentTypeFieldId = System.Guid.Empty;
		public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
        public string[] DateFormat = Array.Empty<string>();
        /// <summary>
        /// Description is set here so a new instance starts with an empty string rather than null.
        /// </summary>
        public ExportToSharePointSettings()
		{
			Description = string.Empty;
		}

		#region IDescActionSettings Members

		public string Description { get; set; }
		public int HighlightColorIndex { get; set; }

		public string LibraryId
		{
			get => m_LibraryId;
			// Every value is lower-cased on assignment, including the one read in Deserialize, so
			// 'Docs' is stored and serialized as 'docs'.
			set => m_LibraryId = value.ToLower();
		}

		#endregion

		#region IActionSettings Members
		
		/// <summary>
		/// Builds a new Guid on each call, but always with the same value, which identifies this
		/// action type.
		/// </summary>
		public System.Guid TypeId =>
			new System.Guid("{A40DE817-D397-4304-BC8B-8C12F474872E}");

		public string Label
		{ get { return "Export to SharePoint (Server & Online)"; } }

		public string Category
		{ get { return "Action"; } }

		/// <summary>
		/// Not serialized, unlike NextActionOffsets, so Deserialize does not restore it and it
		/// stays 0.
		/// </summary>
		public int EditingActionIndex { get; set; }
		/// <summary>
		/// Two outcomes: index 0 labelled Error and index 1 unlabelled, which
		/// DefaultNextActionIndex picks as the default.
		/// </summary>
		public string[] NextActionLabels => new[]{"Error", ""};
		public int DefaultNextActionIndex => 1;
		public int[][] NextActionOffsets { get; set; }

		public string Settings(Field[] fields)
		{
			// Joins the description, when it has non-whitespace text, with the first server URL,
			// adding '...' when more URLs exist. For example, Description 'Docs' with URLs 'a' and
			// 'b' gives 'Docs, a...', while a blank description and no URLs give an empty string.
			return (string.IsNullOrWhiteSpace(Description) ? "" : (Description + ", "))
				+ (
					1 < ServerUrl.Length ? ServerUrl[0] + "..."
					: 0 < ServerUrl.Length ? ServerUrl[0]
					: "");
		}
	    
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Each case reads fields in the order its version wrote them. A field a version lacks
            // keeps its default from the initializers or the constructor, such as Authentication
            // 0, ConnectServerUrl empty and ContentTypeFieldId Guid.Empty. Any other version
            // throws DeserializeException.
            int version = reader.ReadInt32();
            switch (version)
			{
				// Version 0 has no HighlightColorIndex, so it stays 0. Versions 0 to 2 stored a
				// single server URL, which is wrapped in a one-element array.
				case 0:
					return new ExportToSharePointSettings()
				            {
							   Description = reader.ReadString(),
                               ServerUrl = new[]{reader.ReadString()},
				               Connected = reader.ReadBoolean(),
				               UserName = reader.ReadString(),
				               Password = reader.ReadPassword(),
				               Domain = reader.ReadString(),
				               TimeoutSeconds = reader.ReadInt32(),
                               Log = reader.ReadBoolean(),
                               FileSource = reader.ReadInt32(),
                               FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                               LibraryId = reader.ReadString(),
                               DocumentName = reader.ReadArrayStrings(),
							   ContentTypeId = reader.ReadString(),
                               FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                               DateFormat = reader.ReadArrayStrings(),
				               NextActionOffsets = reader.ReadArrayArrayInt32s()
				            };
				// Version 1 adds HighlightColorIndex after Description.
				case 1:
					return new ExportToSharePointSettings()
				            {
					           Description = reader.ReadString(),
					           HighlightColorIndex = reader.ReadInt32(),
                               ServerUrl = new[]{reader.ReadString()},
					           Connected = reader.ReadBoolean(),
					           UserName = reader.ReadString(),
					           Password = reader.ReadPassword(),
					           Domain = reader.ReadString(),
					           TimeoutSeconds = reader.ReadInt32(),
					           Log = reader.ReadBoolean(),
                               FileSource = reader.ReadInt32(),
                               FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
					           LibraryId = reader.ReadString(),
					           DocumentName = reader.ReadArrayStrings(),
							   ContentTypeId = reader.ReadString(),
					           FieldMapping = reader.ReadDictionaryStringArrayStrings(),
					           DateFormat = reader.ReadArrayStrings(),
					           NextActionOffsets = reader.ReadArrayArrayInt32s()
				            };
				// Version 2 adds ContentTypeFieldId after ContentTypeId.
				case 2:
					return new ExportToSharePointSettings()
				            {
					           Description = reader.ReadString(),
					           HighlightColorIndex = reader.ReadInt32(),
                               ServerUrl = new[]{reader.ReadString()},
					           Connected = reader.ReadBoolean(),
					           UserName = reader.ReadString(),
					           Password = reader.ReadPassword(),
					           Domain = reader.ReadString(),
					           TimeoutSeconds = reader.ReadInt32(),
					           Log = reader.ReadBoolean(),
                               FileSource = reader.ReadInt32(),
                               FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
					           LibraryId = reader.ReadString(),
					           DocumentName = reader.ReadArrayStrings(),
							   ContentTypeId = reader.ReadString(),
						       ContentTypeFieldId = reader.ReadGuid(),
					           FieldMapping = reader.ReadDictionaryStringArrayStrings(),
					           DateFormat = reader.ReadArrayStrings(),
					           NextActionOffsets = reader.ReadArrayArrayInt32s()
				            };
				// Version 3 reads ServerUrl as an array and adds ConnectServerUrl after Password.
				case 3:
					return new ExportToSharePointSettings()
						{
							Description = reader.ReadString(),
							HighlightColorIndex = reader.ReadInt32(),
							ServerUrl = reader.ReadArrayStrings(),
							Connected = reader.ReadBoolean(),
							UserName = reader.ReadString(),
							Password = reader.ReadPassword(),
							ConnectServerUrl = reader.ReadString(),
							Domain = reader.ReadString(),
							TimeoutSeconds = reader.ReadInt32(),
							Log = reader.ReadBoolean(),
							FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
							LibraryId = reader.ReadString(),
							DocumentName = reader.ReadArrayStrings(),
							ContentTypeId = reader.ReadString(),
							ContentTypeFieldId = reader.ReadGuid(),
							FieldMapping = reader.ReadDictionaryStringArrayStrings(),
							DateFormat = reader.ReadArrayStrings(),
							NextActionOffsets = reader.ReadArrayArrayInt32s()
						};
				// Version 4 adds NoChunk and ChunkSize after Domain.
				case 4:
					return new ExportToSharePointSettings()
						{
							Description = reader.ReadString(),
							HighlightColorIndex = reader.ReadInt32(),
							ServerUrl = reader.ReadArrayStrings(),
							Connected = reader.ReadBoolean(),
							UserName = reader.ReadString(),
							Password = reader.ReadPassword(),
							ConnectServerUrl = reader.ReadString(),
							Domain = reader.ReadString(),
							NoChunk = reader.ReadBoolean(),
							ChunkSize = reader.ReadInt32(),
							TimeoutSeconds = reader.ReadInt32(),
							Log = reader.ReadBoolean(),
							FileSource = reader.ReadInt32(),
							FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
							LibraryId = reader.ReadString(),
							DocumentName = reader.ReadArrayStrings(),
							ContentTypeId = reader.ReadString(),
							ContentTypeFieldId = reader.ReadGuid(),
							FieldMapping = reader.ReadDictionaryStringArrayStrings(),
							DateFormat = reader.ReadArrayStrings(),
							NextActionOffsets = reader.ReadArrayArrayInt32s()
						};
				// Version 5 adds Authentication after Connected and matches the Serialize order
				// exactly.
				case 5:
					return new ExportToSharePointSettings()
						{
							Description = reader.ReadString(),
							HighlightColorIndex = reader.ReadInt32(),
							ServerUrl = reader.ReadArrayStrings(),
							Connected = reader.ReadBoolean(),
							Authentication = reader.ReadInt32(),
							UserName = reader.ReadString(),
							Password = reader.ReadPassword(),
							ConnectServerUrl = reader.ReadString(),
							Domain = reader.ReadString(),
							NoChunk = reader.ReadBoolean(),
							ChunkSize = reader.ReadInt32(),
							TimeoutSeconds = reader.ReadInt32(),
							Log = reader.ReadBoolean(),
							FileSource = reader.ReadInt32(),
							FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
							LibraryId = reader.ReadString(),
							DocumentName = reader.ReadArrayStrings(),
							ContentTypeId = reader.ReadString(),
							ContentTypeFieldId = reader.ReadGuid(),
							FieldMapping = reader.ReadDictionaryStringArrayStrings(),
							DateFormat = reader.ReadArrayStrings(),
							NextActionOffsets = reader.ReadArrayArrayInt32s()
						};
				default:
					throw new DeserializeException(GetType(), version);
			}
        }

		public void Serialize(TextSerializer writer)
		{
            // Changing the order or set of writes below needs a new version number and a matching
            // case in Deserialize. Otherwise saved settings are read into the wrong fields.
            const int version = 5;
            writer.Write(version);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(ServerUrl);
            writer.Write(Connected);
            writer.Write(Authentication);
            writer.Write(UserName);
            // The password goes through WritePassword, the counterpart of ReadPassword in
            // Deserialize, rather than the plain string Write.
            writer.WritePassword(Password);
            writer.Write(ConnectServerUrl);
            writer.Write(Domain);
			writer.Write(NoChunk);
			writer.Write(ChunkSize);
			writer.Write(TimeoutSeconds);
            writer.Write(Log);
            writer.Write(FileSource);
            writer.Write(FileSourceLabels);
            writer.Write(LibraryId);
            writer.Write(DocumentName);
            writer.Write(ContentTypeId);
			writer.Write(ContentTypeFieldId);
            writer.Write(FieldMapping);
            writer.Write(DateFormat);
            writer.Write(NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, 
                          EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, System.Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, 
                          Fields fields, bool trace)
		{
			// The dialog receives this instance and the complete field list from fields.AllFields,
			// and parent owns it. Setup returns true only when the user closes the dialog with OK.
			using (var setupDialog = new ExportToSharePointSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
				return System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog(parent);
		}

		#endregion
	}
}
