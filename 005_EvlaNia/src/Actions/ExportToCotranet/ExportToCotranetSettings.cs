/*
 * Holds the configuration for an export action: connection settings, where files come from,
 * naming, document type, field mapping and the branches taken after it runs. Serialize writes the
 * version 2 layout, and Deserialize reads it back while also accepting version 1 data, which has
 * no FolderTypeId. Setup passes this instance to a modal setup dialog and reports whether the user
 * confirmed it. DocumentType is a small sortable value that is displayed by its name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToCotranet
{
	public class DocumentType : IComparable
	{
		public readonly string Id;
		public string Name;
		public string IdentifierFieldId;
		public string UseType;

		public DocumentType(string id, string name)
		{
			Id = id;
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Orders by the combined "Name (Id)" string with ordinal comparison, so equal names still
		/// sort by id as text. For example, "Invoice (10)" comes before "Invoice (9)" because '1'
		/// &lt; '9'. Passing anything other than a DocumentType fails at the cast.
		/// </summary>
		public int CompareTo(object obj)
		{
			DocumentType other = (DocumentType)obj;
			return String.Compare(Name + " (" + Id + ")", other.Name + " (" + other.Id + ")", StringComparison.Ordinal);
		}
	}

	public class ExportToCotranetSettings : IDescActionSettings
	{
		#region Properties

		public string Description { get; set; }
		public int HighlightColorIndex { get; set; }

		/// <summary>
		/// These are the defaults for a new instance; Deserialize builds a fresh object and
		/// overwrites each of them except FolderTypeId, which version 1 data never sets.
		/// </summary>
		public int TimeoutSeconds = 100;
		public int RetryDelaySeconds = 30;
		public string Url = string.Empty;
		public string UserName = string.Empty;
		public string Password = string.Empty;
		public bool Log;
		public bool Connected;
		public int FileSource;
		public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
		public string FolderPath = string.Empty;
		public string[] DocumentFolder = new string[0];
		public string FolderTypeId = string.Empty;
		public string[] FileName = new string[0];
		public string DocumentTypeId = string.Empty;
		public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
		public string[] DateFormat = new string[0];

		#endregion

		#region IActionSettings

		public Guid TypeId
		{
			// Returns the same fixed GUID on every call, identifying this settings type.
			get { return new Guid("{21EC6894-97A4-4C3E-9B65-DE9556FCA5E4}"); }
		}

		#endregion

		public ExportToCotranetSettings()
		{
			Description = string.Empty;
		}

		#region ISerializable
		
		/// <summary>
		/// Reads a version number first, then the fields in exactly the order Serialize wrote them.
		/// Any version other than 1 or 2 raises DeserializeException.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 1:
					return new ExportToCotranetSettings
					{
						Description = reader.ReadString(),
						HighlightColorIndex = reader.ReadInt32(),

						TimeoutSeconds = reader.ReadInt32(),
						RetryDelaySeconds = reader.ReadInt32(),
						Url = reader.ReadString(),
						UserName = reader.ReadString(),
						Password = reader.ReadPassword(),
						Log = reader.ReadBoolean(),

						Connected = reader.ReadBoolean(),
						FileSource = reader.ReadInt32(),
						FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
						FolderPath = reader.ReadString(),
						DocumentFolder = reader.ReadArrayStrings(),
						FileName = reader.ReadArrayStrings(),
						DocumentTypeId = reader.ReadString(),
						FieldMapping = reader.ReadDictionaryStringArrayStrings(),
						DateFormat = reader.ReadArrayStrings(),

						NextActionOffsets = reader.ReadArrayArrayInt32s()
					};

				// Version 2 differs from version 1 only by FolderTypeId, which is read between
				// DocumentFolder and FileName.
				case 2:
					return new ExportToCotranetSettings
					{
						Description = reader.ReadString(),
						HighlightColorIndex = reader.ReadInt32(),

						TimeoutSeconds = reader.ReadInt32(),
						RetryDelaySeconds = reader.ReadInt32(),
						Url = reader.ReadString(),
						UserName = reader.ReadString(),
						Password = reader.ReadPassword(),
						Log = reader.ReadBoolean(),

						Connected = reader.ReadBoolean(),
						FileSource = reader.ReadInt32(),
						FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
						FolderPath = reader.ReadString(),
						DocumentFolder = reader.ReadArrayStrings(),
						FolderTypeId = reader.ReadString(),
						FileName = reader.ReadArrayStrings(),
						DocumentTypeId = reader.ReadString(),
						FieldMapping = reader.ReadDictionaryStringArrayStrings(),
						DateFormat = reader.ReadArrayStrings(),

						NextActionOffsets = reader.ReadArrayArrayInt32s()
					};

				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		/// <summary>
		/// Always writes version 2. The write order must mirror the version 2 case of Deserialize,
		/// or fields are read back into the wrong members.
		/// </summary>
		public void Serialize(TextSerializer writer)
		{
			writer.Write(2);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);

			writer.Write(TimeoutSeconds);
			writer.Write(RetryDelaySeconds);
			writer.Write(Url);
			writer.Write(UserName);
			// The password goes through WritePassword and is paired with ReadPassword on the read
			// side, so both calls must stay in the same position.
			writer.WritePassword(Password);
			writer.Write(Log);

			writer.Write(Connected);
			writer.Write(FileSource);
			writer.Write(FileSourceLabels);
			writer.Write(FolderPath);
			writer.Write(DocumentFolder);
			writer.Write(FolderTypeId);
			writer.Write(FileName);
			writer.Write(DocumentTypeId);
			writer.Write(FieldMapping);
			writer.Write(DateFormat);
			writer.Write(NextActionOffsets);
		}

		#endregion

		public string Label
		{
			get { return "Export to Cotranet"; }
		}

		public string Category
		{
			get { return "Action"; }
		}

		public string Settings(Field[] fields)
		{
			// With Description "Daily" and FolderPath "C:\out", this gives "Daily, C:\out". A
			// blank or whitespace-only description gives just the path.
			return (String.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + FolderPath;
		}

		public int EditingActionIndex { get; set; }

		/// <summary>
		/// There are two outcome branches: index 0 is labelled Error and index 1 is unlabelled.
		/// DefaultNextActionIndex picks index 1.
		/// </summary>
		public string[] NextActionLabels
		{
			get { return new[] { "Error", "" }; }
		}

		public int DefaultNextActionIndex
		{
			get { return 1; }
		}

		public int[][] NextActionOffsets { get; set; }

		/// <summary>
		/// Returns true only when the dialog closes with OK. The using block disposes the dialog
		/// afterward, and the remaining parameters are not passed on.
		/// </summary>
		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			using (var dialog = new ExportToCotranetSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
				return DialogResult.OK == dialog.ShowDialog(parent);
		}
	}
}
