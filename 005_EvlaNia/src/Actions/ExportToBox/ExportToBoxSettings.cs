/*
 * Settings for an Export to Box action: connection timing, the Box user and folder cache, the
 * destination folder and subfolder, document name and description, template field mapping and
 * share-link options. Deserialize reads any of layouts 1 to 6 and leaves fields missing from a
 * layout at their defaults, while Serialize always writes layout 6. Setup edits the object through
 * ExportToBoxSetupDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.Actions.ExportToBox
{
	public class ExportToBoxSettings : IInstanceIdActionSettings, IDescActionSettings
	{
		/// <summary>
		/// These initial values are also what older saved layouts that lack a field end up with
		/// after Deserialize.
		/// </summary>
		public int TimeoutSeconds = 100;
		public int RetryDelaySeconds = 30;
		public string UserName = string.Empty;
		public bool CacheFolders = false;
		public int CacheSize = 1000;
		/// <summary>
		/// Read only from layout 4 and never written, so its value is dropped at the next save.
		/// </summary>
		public int ItemsCount_Deprecated = 100; // v3.1.0.0
		public bool Log = false;

		public int FileSource;
		public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
		public string FolderPath = String.Empty;
		public SubfolderSettings Subfolder = new SubfolderSettings();
		public string[] DocumentName = new string[0];
		public string[] DocumentDescription = new string[0];
		public string TemplateId = string.Empty;
		public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
		public string[] DateFormat = new string[0];
		public Guid DocumentLink = Guid.Empty;
		public Guid SharedLink = Guid.Empty;
		/// <summary>
		/// Share-link options, stored from layout 3 on; older settings keep these defaults.
		/// </summary>
		public bool Company = true;
		public bool Download = false;
		public bool Expires = true;
		public int Days = 7;
		public string[] Password = new string[0];

		/// <summary>
		/// Each new settings object gets a fresh GUID; Deserialize replaces it with the stored one.
		/// </summary>
		public Guid InstanceId { get; set; }
		public string Description { get; set; }
		public int HighlightColorIndex { get; set; }

		public Guid TypeId => new Guid("{1450CC50-2022-4702-87EA-979D4C4E1A22}");
		public string Label => "Export to Box";
		public string Category => "Action";
		public int EditingActionIndex { get; set; }
		/// <summary>
		/// Two outgoing branches: index 0 labelled Error and index 1, the default, with no label.
		/// </summary>
		public string[] NextActionLabels => new string[] { "Error", String.Empty };
		public int DefaultNextActionIndex => 1;
		public int[][] NextActionOffsets { get; set; }

		public ExportToBoxSettings()
		{
			InstanceId = Guid.NewGuid();
			Description = string.Empty;
		}

		/// <summary>
		/// Description, followed by a comma if it is not blank, then the folder path; for example
		/// "Invoices" and "/Clients" give "Invoices, /Clients".
		/// </summary>
		public string Settings(Field[] fields)
		{
			return $"{(String.IsNullOrWhiteSpace(Description) ? "" : Description + ", ")}{FolderPath}";
		}

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				// Layout 1 has no user name, folder cache or share-link fields, so these keep
				// their defaults: empty user, no caching, cache size 1000.
				case 1: return new ExportToBoxSettings() { InstanceId = reader.ReadGuid(), Description = reader.ReadString(), TimeoutSeconds = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), FileSourceLabels = reader.Read<FileSourceLabelsSettings>(), FolderPath = reader.ReadString(), DocumentName = reader.ReadArrayStrings(), DocumentDescription = reader.ReadArrayStrings(), TemplateId = reader.ReadString(), FieldMapping = reader.ReadDictionaryStringArrayStrings(), DateFormat = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Layout 2 adds UserName, CacheFolders and CacheSize after RetryDelaySeconds.
				case 2: return new ExportToBoxSettings() { InstanceId = reader.ReadGuid(), Description = reader.ReadString(), TimeoutSeconds = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(), UserName = reader.ReadString(), CacheFolders = reader.ReadBoolean(), CacheSize = reader.ReadInt32(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), FileSourceLabels = reader.Read<FileSourceLabelsSettings>(), FolderPath = reader.ReadString(), DocumentName = reader.ReadArrayStrings(), DocumentDescription = reader.ReadArrayStrings(), TemplateId = reader.ReadString(), FieldMapping = reader.ReadDictionaryStringArrayStrings(), DateFormat = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Layout 3 adds the link and sharing fields between DateFormat and
				// NextActionOffsets.
				case 3: return new ExportToBoxSettings() { InstanceId = reader.ReadGuid(), Description = reader.ReadString(), TimeoutSeconds = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(), UserName = reader.ReadString(), CacheFolders = reader.ReadBoolean(), CacheSize = reader.ReadInt32(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), FileSourceLabels = reader.Read<FileSourceLabelsSettings>(), FolderPath = reader.ReadString(), DocumentName = reader.ReadArrayStrings(), DocumentDescription = reader.ReadArrayStrings(), TemplateId = reader.ReadString(), FieldMapping = reader.ReadDictionaryStringArrayStrings(), DateFormat = reader.ReadArrayStrings(), DocumentLink = reader.ReadGuid(), SharedLink = reader.ReadGuid(), Company = reader.ReadBoolean(), Download = reader.ReadBoolean(), Expires = reader.ReadBoolean(), Days = reader.ReadInt32(), Password = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Layout 4 inserts ItemsCount_Deprecated between CacheSize and Log.
				case 4: return new ExportToBoxSettings() { InstanceId = reader.ReadGuid(), Description = reader.ReadString(), TimeoutSeconds = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(), UserName = reader.ReadString(), CacheFolders = reader.ReadBoolean(), CacheSize = reader.ReadInt32(), ItemsCount_Deprecated = reader.ReadInt32(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), FileSourceLabels = reader.Read<FileSourceLabelsSettings>(), FolderPath = reader.ReadString(), DocumentName = reader.ReadArrayStrings(), DocumentDescription = reader.ReadArrayStrings(), TemplateId = reader.ReadString(), FieldMapping = reader.ReadDictionaryStringArrayStrings(), DateFormat = reader.ReadArrayStrings(), DocumentLink = reader.ReadGuid(), SharedLink = reader.ReadGuid(), Company = reader.ReadBoolean(), Download = reader.ReadBoolean(), Expires = reader.ReadBoolean(), Days = reader.ReadInt32(), Password = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Layout 5 no longer has that count and adds Subfolder after FolderPath.
				case 5: return new ExportToBoxSettings() { InstanceId = reader.ReadGuid(), Description = reader.ReadString(), TimeoutSeconds = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(), UserName = reader.ReadString(), CacheFolders = reader.ReadBoolean(), CacheSize = reader.ReadInt32(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), FileSourceLabels = reader.Read<FileSourceLabelsSettings>(), FolderPath = reader.ReadString(), Subfolder = reader.Read<SubfolderSettings>(), DocumentName = reader.ReadArrayStrings(), DocumentDescription = reader.ReadArrayStrings(), TemplateId = reader.ReadString(), FieldMapping = reader.ReadDictionaryStringArrayStrings(), DateFormat = reader.ReadArrayStrings(), DocumentLink = reader.ReadGuid(), SharedLink = reader.ReadGuid(), Company = reader.ReadBoolean(), Download = reader.ReadBoolean(), Expires = reader.ReadBoolean(), Days = reader.ReadInt32(), Password = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Layout 6 adds HighlightColorIndex right after Description; this is the layout
				// Serialize writes.
				case 6: return new ExportToBoxSettings() { InstanceId = reader.ReadGuid(), Description = reader.ReadString(), HighlightColorIndex = reader.ReadInt32(), TimeoutSeconds = reader.ReadInt32(), RetryDelaySeconds = reader.ReadInt32(), UserName = reader.ReadString(), CacheFolders = reader.ReadBoolean(), CacheSize = reader.ReadInt32(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), FileSourceLabels = reader.Read<FileSourceLabelsSettings>(), FolderPath = reader.ReadString(), Subfolder = reader.Read<SubfolderSettings>(), DocumentName = reader.ReadArrayStrings(), DocumentDescription = reader.ReadArrayStrings(), TemplateId = reader.ReadString(), FieldMapping = reader.ReadDictionaryStringArrayStrings(), DateFormat = reader.ReadArrayStrings(), DocumentLink = reader.ReadGuid(), SharedLink = reader.ReadGuid(), Company = reader.ReadBoolean(), Download = reader.ReadBoolean(), Expires = reader.ReadBoolean(), Days = reader.ReadInt32(), Password = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Any other version, including 0 or anything above 6, raises DeserializeException.
				default: throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// The version tag and field order must match case 6 of Deserialize exactly. Adding a
			// field takes a new version number here and a new case there, so older saved settings
			// still load.
			writer.Write(6);
			writer.Write(InstanceId);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(TimeoutSeconds);
			writer.Write(RetryDelaySeconds);
			writer.Write(UserName);
			writer.Write(CacheFolders);
			writer.Write(CacheSize);
			writer.Write(Log);
			writer.Write(FileSource);
			// The casts choose the ISerializable overload of Write, so the nested settings are
			// stored as objects that Read<T> reads back.
			writer.Write((ISerializable) FileSourceLabels);
			writer.Write(FolderPath);
			writer.Write((ISerializable)Subfolder);
			writer.Write(DocumentName);
			writer.Write(DocumentDescription);
			writer.Write(TemplateId);
			writer.Write(FieldMapping);
			writer.Write(DateFormat);
			writer.Write(DocumentLink);
			writer.Write(SharedLink);
			writer.Write(Company);
			writer.Write(Download);
			writer.Write(Expires);
			writer.Write(Days);
			writer.Write(Password);
			writer.Write(NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			// The dialog gets appSettings, this object, actionNumber, serverInfo, all fields and
			// trace, and edits this object. Setup returns true only when the dialog closes with
			// OK.
			using (var setupDialog = new ExportToBoxSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
				return DialogResult.OK == setupDialog.ShowDialog(parent);
		}
	}
}
