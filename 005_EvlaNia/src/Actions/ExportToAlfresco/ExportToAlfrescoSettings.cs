/*
 * Holds the settings of an action that exports documents to an Alfresco server, stores them in a
 * versioned text format, and opens a setup dialog to edit them. Serialize always writes format 6,
 * while Deserialize reads a leading version number and accepts formats 0 to 6, returning a new
 * instance rather than filling the one it is called on. Older formats lack some fields, so those
 * fields get defaults or conversions; the DeprecatedProtocol setter, for example, turns a stored
 * GUID into an Authorization mode. Settings builds the one-line summary shown for the action, and
 * the next-action members define its two outcomes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.Properties;
using MiroNor;
using Newtonsoft.Json;
namespace EvlaNia.Actions.ExportToAlfresco
{
	// ReSharper disable once InconsistentNaming
	public class ExportToAlfrescoSettings : IDescActionSettings
	{
		/// <summary>
		/// Every format stores this flag right after ServerUrl.
		/// </summary>
		public bool Connected;

		// ReSharper disable once FieldCanBeMadeReadOnly.Global
		public AuthorizationMode Authorization;

		// ReSharper disable once FieldCanBeMadeReadOnly.Global
		public bool NoChunk;
		/// <summary>
		/// Only format 6 stores this, so settings loaded from older formats leave it false.
		/// </summary>
		public bool CheckOut;
		public bool Log;
		/// <summary>
		/// Stored and read as a plain integer, with no range check in this class.
		/// </summary>
		public int FileSource;
		public bool CacheFolders;

		/// <summary>
		/// Description is an auto-property with no initializer, so without this line a new instance
		/// would start with it null.
		/// </summary>
		public ExportToAlfrescoSettings()
			: base()
		{
			Description = string.Empty;
		}

		/// <summary>
		/// Each case must read values in exactly the order its format was written, because the
		/// reader is sequential and one missing or extra read shifts every later value. The method
		/// returns a fresh object and leaves the instance it is called on untouched.
		/// </summary>
		public MiroNor.ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				// Format 0 has no HighlightColorIndex and stores DocumentDescription as a single
				// GUID, which is turned into its string form and wrapped in a one-element array.
				case 0:
					var transition = new ExportToAlfrescoSettings();
					transition.Description = reader.ReadString();
					transition.ServerUrl = reader.ReadString();
					transition.Connected = reader.ReadBoolean();
					transition.UserName = reader.ReadString();
					transition.Password = reader.ReadPassword();
					// Assigning through this setter maps the stored GUID to an Authorization mode.
					transition.DeprecatedProtocol = reader.ReadGuid();
					// Chunk size is not stored before format 5, so 65536 is used here, not the
					// 1024 * 1024 field default that new instances get.
					transition.ChunkSize = 65536;
					transition.TimeoutSeconds = reader.ReadInt32();
					transition.Log = reader.ReadBoolean();
					transition.FileSource = reader.ReadInt32();
					transition.FileSourceLabels = reader.Read<FileSourceLabelsSettings>();
					transition.Repository = reader.ReadString();
					transition.DocumentName = reader.ReadArrayStrings();
					transition.CacheFolders = reader.ReadBoolean();
					transition.CleanCacheMinutes = reader.ReadInt32();
					transition.DocumentDescription = new[]		{reader.ReadGuid().ToString()};
					transition.ContentTypeId = reader.ReadString();
					transition.FieldMapping = reader.ReadDictionaryStringArrayStrings();
					transition.DateFormat = reader.ReadArrayStrings();
					transition.NextActionOffsets = reader.ReadArrayArrayInt32s();
					return transition;
				// Identical to format 0, except that DocumentDescription is read as an array of
				// strings.
				case 1:
					return new ExportToAlfrescoSettings
					{
				Description = reader.ReadString(),
				ServerUrl = reader.ReadString(),
				Connected = reader.ReadBoolean(),
				UserName = reader.ReadString(),
				Password = reader.ReadPassword(),
				DeprecatedProtocol = reader.ReadGuid(),
				ChunkSize = 65536,
				TimeoutSeconds = reader.ReadInt32(),
				Log = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Repository = reader.ReadString(),
				DocumentName = reader.ReadArrayStrings(),
				CacheFolders = reader.ReadBoolean(),
				CleanCacheMinutes = reader.ReadInt32(),
				DocumentDescription = reader.ReadArrayStrings(),
				ContentTypeId = reader.ReadString(),
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				// Adds HighlightColorIndex, read immediately after Description.
				case 2:
					return new ExportToAlfrescoSettings
					{
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				ServerUrl = reader.ReadString(),
				Connected = reader.ReadBoolean(),
				UserName = reader.ReadString(),
				Password = reader.ReadPassword(),
				DeprecatedProtocol = reader.ReadGuid(),
				ChunkSize = 65536,
				TimeoutSeconds = reader.ReadInt32(),
				Log = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Repository = reader.ReadString(),
				DocumentName = reader.ReadArrayStrings(),
				CacheFolders = reader.ReadBoolean(),
				CleanCacheMinutes = reader.ReadInt32(),
				DocumentDescription = reader.ReadArrayStrings(),
				ContentTypeId = reader.ReadString(),
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				// Adds ConnectServerUrl, ConnectUserName and ConnectPassword after Password.
				case 3:
					return new ExportToAlfrescoSettings
					{
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				ServerUrl = reader.ReadString(),
				Connected = reader.ReadBoolean(),
				UserName = reader.ReadString(),
				Password = reader.ReadPassword(),
				ConnectServerUrl = reader.ReadString(),
				ConnectUserName = reader.ReadString(),
				ConnectPassword = reader.ReadPassword(),
				DeprecatedProtocol = reader.ReadGuid(),
				ChunkSize = 65536,
				TimeoutSeconds = reader.ReadInt32(),
				Log = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Repository = reader.ReadString(),
				DocumentName = reader.ReadArrayStrings(),
				CacheFolders = reader.ReadBoolean(),
				CleanCacheMinutes = reader.ReadInt32(),
				DocumentDescription = reader.ReadArrayStrings(),
				ContentTypeId = reader.ReadString(),
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				// Adds AspectIds between ContentTypeId and FieldMapping.
				case 4:
					return new ExportToAlfrescoSettings
					{
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				ServerUrl = reader.ReadString(),
				Connected = reader.ReadBoolean(),
				UserName = reader.ReadString(),
				Password = reader.ReadPassword(),
				ConnectServerUrl = reader.ReadString(),
				ConnectUserName = reader.ReadString(),
				ConnectPassword = reader.ReadPassword(),
				DeprecatedProtocol = reader.ReadGuid(),
				ChunkSize = 65536,
				TimeoutSeconds = reader.ReadInt32(),
				Log = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Repository = reader.ReadString(),
				DocumentName = reader.ReadArrayStrings(),
				CacheFolders = reader.ReadBoolean(),
				CleanCacheMinutes = reader.ReadInt32(),
				DocumentDescription = reader.ReadArrayStrings(),
				ContentTypeId = reader.ReadString(),
				AspectIds = reader.ReadArrayStrings(),
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				// Replaces the protocol GUID with an integer cast to AuthorizationMode, and stores
				// NoChunk and ChunkSize. The cast does not check that the integer is a defined
				// member of the enum.
				case 5:
					return new ExportToAlfrescoSettings
					{
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				ServerUrl = reader.ReadString(),
				Connected = reader.ReadBoolean(),
				UserName = reader.ReadString(),
				Password = reader.ReadPassword(),
				ConnectServerUrl = reader.ReadString(),
				ConnectUserName = reader.ReadString(),
				ConnectPassword = reader.ReadPassword(),
				Authorization = (AuthorizationMode)reader.ReadInt32(),
				NoChunk = reader.ReadBoolean(),
				ChunkSize = reader.ReadInt32(),
				TimeoutSeconds = reader.ReadInt32(),
				Log = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Repository = reader.ReadString(),
				DocumentName = reader.ReadArrayStrings(),
				CacheFolders = reader.ReadBoolean(),
				CleanCacheMinutes = reader.ReadInt32(),
				DocumentDescription = reader.ReadArrayStrings(),
				ContentTypeId = reader.ReadString(),
				AspectIds = reader.ReadArrayStrings(),
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				// Adds CheckOut after TimeoutSeconds; this is the layout Serialize writes.
				case 6:
					return new ExportToAlfrescoSettings
					{
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				ServerUrl = reader.ReadString(),
				Connected = reader.ReadBoolean(),
				UserName = reader.ReadString(),
				Password = reader.ReadPassword(),
				ConnectServerUrl = reader.ReadString(),
				ConnectUserName = reader.ReadString(),
				ConnectPassword = reader.ReadPassword(),
				Authorization = (AuthorizationMode)reader.ReadInt32(),
				NoChunk = reader.ReadBoolean(),
				ChunkSize = reader.ReadInt32(),
				TimeoutSeconds = reader.ReadInt32(),
				CheckOut = reader.ReadBoolean(),
				Log = reader.ReadBoolean(),
				FileSource = reader.ReadInt32(),
				FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
				Repository = reader.ReadString(),
				DocumentName = reader.ReadArrayStrings(),
				CacheFolders = reader.ReadBoolean(),
				CleanCacheMinutes = reader.ReadInt32(),
				DocumentDescription = reader.ReadArrayStrings(),
				ContentTypeId = reader.ReadString(),
				AspectIds = reader.ReadArrayStrings(),
				FieldMapping = reader.ReadDictionaryStringArrayStrings(),
				DateFormat = reader.ReadArrayStrings(),
				NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				// Any version outside 0 to 6, including one newer than 6, throws.
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		/// <summary>
		/// Write-only bridge for old files: only the one fixed GUID maps to Ticket, and
		/// every other value, including an empty GUID, maps to BasicAuthentication.
		/// </summary>
		public System.Guid DeprecatedProtocol { set { Authorization = ((value == new System.Guid("{CBCD68F3-2586-4DF0-A370-7A9ABCA66485}")) ? AuthorizationMode.Ticket : AuthorizationMode.BasicAuthentication); } }

		/// <summary>
		/// Writes format 6 in the same order case 6 reads it. To add a field, raise the version
		/// number here, add a matching case to Deserialize, and keep the old cases so existing
		/// files still load.
		/// </summary>
		public void Serialize(TextSerializer writer)
		{
			writer.Write(6);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(ServerUrl);
			writer.Write(Connected);
			writer.Write(UserName);
			// Passwords go through WritePassword so they pair with ReadPassword on load.
			writer.WritePassword(Password);
			writer.Write(ConnectServerUrl);
			writer.Write(ConnectUserName);
			writer.WritePassword(ConnectPassword);
			// The enum is stored as its integer value; case 5 and case 6 cast it back.
			writer.Write((int)Authorization);
			writer.Write(NoChunk);
			writer.Write(ChunkSize);
			writer.Write(TimeoutSeconds);
			writer.Write(CheckOut);
			writer.Write(Log);
			writer.Write(FileSource);
			writer.Write(FileSourceLabels);
			writer.Write(Repository);
			writer.Write(DocumentName);
			writer.Write(CacheFolders);
			writer.Write(CleanCacheMinutes);
			writer.Write(DocumentDescription);
			writer.Write(ContentTypeId);
			writer.Write(AspectIds);
			writer.Write(FieldMapping);
			writer.Write(DateFormat);
			writer.Write(NextActionOffsets);
		}

		#region IActionSettings Members

		/// <summary>
		/// Opens the setup dialog on this instance and returns true only when the dialog closes
		/// with OK. The using block disposes the dialog either way. Of the parameters, only
		/// appSettings, parent, actionNumber, serverInfo and fields.AllFields are passed on.
		/// </summary>
		public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, System.Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			using (var dialog = new ExportToAlfrescoSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields))
				return System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent);
		}

		#endregion

		/// <summary>
		/// The string fields start empty rather than null. Settings calls ServerUrl.Contains, which
		/// would throw on a null string.
		/// </summary>
		public string ServerUrl = string.Empty;
		public string UserName = string.Empty;
		public string Password = string.Empty;
		public string ConnectServerUrl = string.Empty;
		public string ConnectUserName = string.Empty;
		public string ConnectPassword = string.Empty;

		/// <summary>
		/// The default for new instances is 1048576 bytes, which differs from the 65536 that
		/// formats 0 to 4 load.
		/// </summary>
		public int ChunkSize = 1024 * 1024;
		/// <summary>
		/// New instances start with a timeout of 100 seconds.
		/// </summary>
		public int TimeoutSeconds = 100;
		public FileSourceLabelsSettings FileSourceLabels = new();
		/// <summary>
		/// The repository.
		/// Formerly, it was a GUID in String format, but it may also be a field reference enclosed in braces.
		/// </summary>
		public string Repository = string.Empty;
		/// <summary>
		/// The array fields start empty, so a fresh instance never holds null for them.
		/// </summary>
		public string[] DocumentName = [];
		/// <summary>
		/// 3 * 60 gives 180 minutes, which is three hours.
		/// </summary>
		public int CleanCacheMinutes = 3 * 60;
		public string[] DocumentDescription = [];
		/// <summary>
		/// The content type.
		/// Formerly, it was a GUID in String format, but it may also be a field reference enclosed in braces.
		/// </summary>
		public string ContentTypeId = string.Empty;
		public string[] AspectIds = [];
		/// <summary>
		/// This converter applies only when the object goes through Newtonsoft JSON; TextSerializer
		/// writes the dictionary with its own Write overload.
		/// </summary>
		[JsonConverter(typeof(EncodingDictionaryConverter))]
		public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
		public string[] DateFormat = [];

		// ReSharper disable once InconsistentNaming
		public string Description { get; set; }

		/// <summary>
		/// Formats 0 and 1 do not store this value, so it stays 0 when they are loaded.
		/// </summary>
		public int HighlightColorIndex
		{
			get; set;
		}

		#region IDescActionSettings implementation

		/// <summary>
		/// Each call creates a new Guid object, but the value is always the same constant.
		/// </summary>
		public System.Guid TypeId
		{ get { return new System.Guid("{CA7C4DA5-004C-4F78-9D8F-EE0C5DB715C8}"); } }

		public string Label
		{ get { return "Export to Alfresco"; } }

		public string Category
		{ get { return "Action"; } }

		public string Settings(Field[] fields)
		{ return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + (ServerUrl.Contains("{") ? Field.IdToLabel(fields, new System.Guid(ServerUrl), "Field not found") : ServerUrl); }

		public int EditingActionIndex { get; set; }

		#endregion IDescActionSettings implementation

		#region INextIndexActionSettings Members

		/// <summary>
		/// Defines two outcomes: index 0 is labelled "Error" and index 1 has no label.
		/// </summary>
		public string[] NextActionLabels { get { return ["Error", string.Empty]; } }
		/// <summary>
		/// Index 1, the unlabelled outcome, is the default.
		/// </summary>
		public int DefaultNextActionIndex { get { return 1; } }
		/// <summary>
		/// This property has no initializer, so it is null on a new instance until it is set. Every
		/// Deserialize case assigns it from the reader.
		/// </summary>
		public int[][] NextActionOffsets { get; set; }

		#endregion INextIndexActionSettings Members
	}
}
