/*
 * Keeps the server's configuration in one process-wide object that is persisted to a text settings
 * file. Scalar options live as strings in a key/value map, alongside network folder mappings,
 * group membership lists and pending document processing and deletion records. Instance loads the
 * object once under a static lock, falls back to a backup copy when the main file fails to read,
 * then rewrites the file and maps the network folders. Each setter writes through Save, which
 * serializes the whole object, reads it back as a check and only then refreshes the backup.
 * Deserialize clears the static file name while reading, so setters it calls do not save a
 * half-loaded object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MetaServer.Environment;
using MetaServer.Managers;
using MetaServer.Services;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using RemoteNetworkFolder = MetaServer.Services.RemoteNetworkFolder;
using RemoteMetaServerGroup = MetaServer.Services.RemoteMetaServerGroup;

namespace MetaServer
{
	public class ServerSettings : ISerializable
	{
		/// <summary>
		/// Pending processing records keyed by document Guid; stored as a count followed by a Guid,
		/// a timestamp and a processing type for each entry.
		/// </summary>
		private IDictionary<Guid, DocumentProcessing> m_DocumentsToBeProcessed = new Dictionary<Guid, DocumentProcessing>();
		private List<DateTime> m_DocumentsToBeDeleted = new List<DateTime>();
		/// <summary>
		/// Both arrays start empty, so Map on a freshly created instance maps nothing and Serialize
		/// passes empty arrays rather than null.
		/// </summary>
		private RemoteNetworkFolder[] m_NetworkFolders = Array.Empty<RemoteNetworkFolder>();
		private RemoteMetaServerGroup[] m_MetaServerGroups = Array.Empty<RemoteMetaServerGroup>();
		/// <summary>
		/// One lock guards both lazy creation and every read or write of the settings. C# lock is
		/// reentrant, so Write and the setters can call Save, which locks again, without
		/// deadlocking.
		/// </summary>
		private static readonly object InstanceLock = new object();
		/// <summary>
		/// Volatile so that the unlocked null check in Instance sees a fully published object from
		/// another thread.
		/// </summary>
		private static volatile ServerSettings m_Instance;
		/// <summary>
		/// Static path of the settings file, empty until Instance computes it; while it is empty
		/// Save does nothing, which Deserialize relies on.
		/// </summary>
		private static string m_SettingsFileName = string.Empty;
		private const string FileName = "MetaServer.CBMSSSettings";
		/// <summary>
		/// Path.ChangeExtension swaps the main file's extension for this one to get the backup path
		/// in the same directory.
		/// </summary>
		private const string Extension = ".CBMSSBuSettings";
		/// <summary>
		/// Scalar options stored as strings, keyed by property name or by a Max-prefixed queue key;
		/// the typed Read and Write overloads convert through Convert.
		/// </summary>
		private IDictionary<string, string> m_Settings = new Dictionary<string, string>();

		#region ISerializable Members

		/// <summary>
		/// The ISerializable identification members are not supported on this type; reading any of
		/// them throws NotSupportedException.
		/// </summary>
		public Guid TypeId
		{
			get { throw new NotSupportedException(); }
		}

		public string Label
		{
			get { throw new NotSupportedException(); }
		}

		public string Category
		{
			get { throw new NotSupportedException(); }
		}

		#endregion

		/// <summary>
		/// Lazily creates the single instance with double-checked locking. If both the main file
		/// and its backup fail to deserialize, the exception propagates and m_Instance stays null,
		/// so the next access tries again.
		/// </summary>
		internal static ServerSettings Instance
		{
			get
			{
				if(m_Instance == null)
				{
					lock(InstanceLock)
					{
						if(m_Instance == null)
						{
							// The path is set before loading because Save below uses it, and
							// Deserialize saves and restores it.
							m_SettingsFileName = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MetaServerSettingsDirectory, "MetaServer"), FileName);
							if(!File.Exists(m_SettingsFileName))
							{
								// With no settings file the object starts from defaults; the file
								// is first written by the first setter call.
								m_Instance = new ServerSettings();
							}
							else
							{
								try
								{
									// Any failure reading the main file, including the
									// unknown-version exception from Deserialize, falls through to
									// the backup.
									m_Instance = TextDeserializer.FromFile<ServerSettings>(m_SettingsFileName);
								}
								catch
								{
									try
									{
										m_Instance = TextDeserializer.FromFile<ServerSettings>(Path.ChangeExtension(m_SettingsFileName, Extension));
									}
									catch
									{
										throw new Exception(@"Server settings file is corrupted: " + m_SettingsFileName);
									}
								}
								// Rewrites the file after a successful load, which also upgrades
								// an older-version file to version 5 and refreshes the backup once
								// the file reads back.
								m_Instance.Save();
							}
							// Mapping runs once per process, on the loaded or default folders;
							// each folder's Error records the outcome.
							Map(m_Instance.m_NetworkFolders);
						}
					}
				}

				return m_Instance;
			}
		}

		/// <summary>
		/// Only ToFile failures reach the caller; a failed read-back or copy is swallowed, leaving
		/// the backup at the last version that read back correctly.
		/// </summary>
		private void Save()
		{
			if(string.IsNullOrEmpty(m_SettingsFileName))
				return;

			lock(InstanceLock)
			{
				TextSerializer.ToFile(this, m_SettingsFileName);
				try
				{
					// The written file must read back before it replaces the backup, so a bad
					// write never overwrites a good backup.
					TextDeserializer.FromFile<ServerSettings>(m_SettingsFileName);
					Utilities.CopyFile(m_SettingsFileName, Path.ChangeExtension(m_SettingsFileName, Extension), true);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Looks the key up through the Read extension on the map, passing defaultValue along,
		/// under the shared lock.
		/// </summary>
		private string Read(string key, string defaultValue)
		{
			lock(InstanceLock)
				return m_Settings.Read(key, defaultValue);
		}

		/// <summary>
		/// Every write saves the whole settings object at once, so setting several options in a row
		/// writes the file once per option.
		/// </summary>
		private void Write(string key, string value)
		{
			lock(InstanceLock)
			{
				m_Settings.Write(key, value);
				Save();
			}
		}

		/// <summary>
		/// Stored values are "True" or "False"; any other string (case aside) makes
		/// Convert.ToBoolean throw FormatException.
		/// </summary>
		private bool Read(string key, bool defaultValue)
		{
			return Convert.ToBoolean(Read(key, Convert.ToString(defaultValue)));
		}

		/// <summary>
		/// The stored string must parse as an Int32 or Convert.ToInt32 throws FormatException; a
		/// default of 30 is passed through as the string "30".
		/// </summary>
		private int Read(string key, int defaultValue)
		{
			return Convert.ToInt32(Read(key, Convert.ToString(defaultValue)));
		}

		private void Write(string key, bool value)
		{
			Write(key, Convert.ToString(value));
		}

		private void Write(string key, int value)
		{
			Write(key, Convert.ToString(value));
		}

		/// <summary>
		/// Defaults to MsEnvironment.Drive when no value has been written.
		/// </summary>
		public string ServerDrive
		{
			get
			{
				return Read(nameof(ServerDrive), MsEnvironment.Drive);
			}
			set
			{
				Write(nameof(ServerDrive), value);
			}
		}

		/// <summary>
		/// The queue-count getters cap the stored value with Math.Min, but the setters store it
		/// unchanged: writing 10 here saves "10" yet reads back 4. The cap is only an upper bound,
		/// so 0 or a negative value passes through. The key differs from the property name, so
		/// renaming the property keeps existing files readable.
		/// </summary>
		public int TifQueues
		{
			get
			{
				return Math.Min(4, Read("MaxTifQueues", 4));
			}
			set
			{
				Write("MaxTifQueues", value);
			}
		}

		public int MrcQueues
		{
			get
			{
				// With no stored value the default of 1 is returned; stored values above 6 read
				// back as 6.
				return Math.Min(6, Read("MaxMrcQueues", 1));
			}
			set
			{
				Write("MaxMrcQueues", value);
			}
		}

		public int SearchablePdfQueues
		{
			get
			{
				return Math.Min(24, Read("MaxSearchablePdfQueues", 4));
			}
			set
			{
				Write("MaxSearchablePdfQueues", value);
			}
		}

		public int SearchablePagesInParallel
		{
			get
			{
				return Math.Min(32, Read("MaxSearchablePagesInParallel", 1));
			}
			set
			{
				Write("MaxSearchablePagesInParallel", value);
			}
		}

		public int ExportToBoxQueues
		{
			get
			{
				return Math.Min(6, Read("MaxExportToBoxQueues", 1));
			}
			set
			{
				Write("MaxExportToBoxQueues", value);
			}
		}

		public int ExportToEnadocQueues
		{
			get
			{
				// Capped at 1, so this getter never returns more than 1, whatever is stored.
				return Math.Min(1, Read("MaxExportToEnadocQueues", 1));
			}
			set
			{
				Write("MaxExportToEnadocQueues", value);
			}
		}

		public int EditVrsQueues
		{
			get
			{
				return Math.Min(8, Read("MaxEditVrsQueues", 1));
			}
			set
			{
				Write("MaxEditVrsQueues", value);
			}
		}

		public int ExtractQueues
		{
			get
			{
				return Math.Min(20, Read("MaxExtractQueues", 1));
			}
			set
			{
				Write("MaxExtractQueues", value);
			}
		}

		public int PreprocessQueues
		{
			get
			{
				return Math.Min(4, Read("MaxPreprocessQueues", 4));
			}
			set
			{
				Write("MaxPreprocessQueues", value);
			}
		}

		public int ScaleQueues
		{
			get
			{
				return Math.Min(4, Read("MaxScaleQueues", 4));
			}
			set
			{
				Write("MaxScaleQueues", value);
			}
		}

		public int SeparateClassifyQueues
		{
			get
			{
				return Math.Min(20, Read("MaxSeparateClassifyQueues", 1));
			}
			set
			{
				Write("MaxSeparateClassifyQueues", value);
			}
		}

		public int SeparateQueues
		{
			get
			{
				return Math.Min(20, Read("MaxSeparateQueues", 1));
			}
			set
			{
				Write("MaxSeparateQueues", value);
			}
		}

		/// <summary>
		/// Keys built with nameof follow the property name, so renaming such a property orphans
		/// values stored under the old name.
		/// </summary>
		public int MaxDocumentCount
		{
			get
			{
				return Read(nameof(MaxDocumentCount), 100);
			}
			set
			{
				Write(nameof(MaxDocumentCount), value);
			}
		}

		public int MaxPriorityDocumentCount
		{
			get
			{
				return Read(nameof(MaxPriorityDocumentCount), 25);
			}
			set
			{
				Write(nameof(MaxPriorityDocumentCount), value);
			}
		}

		public bool LoadBalancing
		{
			get
			{
				return Read(nameof(LoadBalancing), false);
			}
			set
			{
				Write(nameof(LoadBalancing), value);
			}
		}

		public int MaxLoadBalancingCount
		{
			get
			{
				return Read(nameof(MaxLoadBalancingCount), 10);
			}
			set
			{
				Write(nameof(MaxLoadBalancingCount), value);
			}
		}

		public int DocumentTimeoutMinutes
		{
			get
			{
				return Read(nameof(DocumentTimeoutMinutes), 30);
			}
			set
			{
				Write(nameof(DocumentTimeoutMinutes), value);
			}
		}

		public bool ClientActivesOnly
		{
			get
			{
				return Read(nameof(ClientActivesOnly), true);
			}
			set
			{
				Write(nameof(ClientActivesOnly), value);
			}
		}

		public bool ClientErrorManagement
		{
			get
			{
				return Read(nameof(ClientErrorManagement), false);
			}
			set
			{
				Write(nameof(ClientErrorManagement), value);
			}
		}

		public bool ClientOrganizer
		{
			get
			{
				return Read(nameof(ClientOrganizer), true);
			}
			set
			{
				Write(nameof(ClientOrganizer), value);
			}
		}

		public bool ClientWorkflows
		{
			get
			{
				return Read(nameof(ClientWorkflows), true);
			}
			set
			{
				Write(nameof(ClientWorkflows), value);
			}
		}

		public bool ClientSkipDocuments
		{
			get
			{
				return Read(nameof(ClientSkipDocuments), true);
			}
			set
			{
				Write(nameof(ClientSkipDocuments), value);
			}
		}

		public bool ClientOkAll
		{
			get
			{
				return Read(nameof(ClientOkAll), false);
			}
			set
			{
				Write(nameof(ClientOkAll), value);
			}
		}

		public bool ClientOkSelected
		{
			get
			{
				return Read(nameof(ClientOkSelected), false);
			}
			set
			{
				Write(nameof(ClientOkSelected), value);
			}
		}

		public bool ClientUnreserve
		{
			get
			{
				return Read(nameof(ClientUnreserve), true);
			}
			set
			{
				Write(nameof(ClientUnreserve), value);
			}
		}

		public bool ClientValidateReservedOnly
		{
			get
			{
				return Read(nameof(ClientValidateReservedOnly), false);
			}
			set
			{
				Write(nameof(ClientValidateReservedOnly), value);
			}
		}

		public string LicenseReminder
		{
			get
			{
				return Read(nameof(LicenseReminder), "");
			}
			set
			{
				Write(nameof(LicenseReminder), value);
			}
		}

		public bool FolderMessage
		{
			get
			{
				return Read(nameof(FolderMessage), true);
			}
			set
			{
				Write(nameof(FolderMessage), value);
			}
		}

		public int FolderTimeoutMinutes
		{
			get
			{
				return Read(nameof(FolderTimeoutMinutes), 10);
			}
			set
			{
				Write(nameof(FolderTimeoutMinutes), value);
			}
		}

		public int ProxyType
		{
			get
			{
				return Read(nameof(ProxyType), 1);
			}
			set
			{
				Write(nameof(ProxyType), value);
			}
		}

		public string ProxyHost
		{
			get
			{
				return Read(nameof(ProxyHost), "");
			}
			set
			{
				Write(nameof(ProxyHost), value);
			}
		}

		public int ProxyPort
		{
			get
			{
				return Read(nameof(ProxyPort), 3128);
			}
			set
			{
				Write(nameof(ProxyPort), value);
			}
		}

		public string ProxyUserName
		{
			get
			{
				return Read(nameof(ProxyUserName), "");
			}
			set
			{
				Write(nameof(ProxyUserName), value);
			}
		}

		public string ProxyPassword
		{
			get
			{
				return Read(nameof(ProxyPassword), "");
			}
			set
			{
				Write(nameof(ProxyPassword), value);
			}
		}

		/// <summary>
		/// The getter hands out the live dictionary, and the lock only guards fetching the
		/// reference. Changes made to it are not saved until the dictionary is assigned back
		/// through the setter, which calls Save.
		/// </summary>
		public IDictionary<Guid, DocumentProcessing> DocumentsToBeProcessed
		{
			get
			{
				lock(InstanceLock)
					return m_DocumentsToBeProcessed;
			}
			set
			{
				lock(InstanceLock)
				{
					m_DocumentsToBeProcessed = value;
					Save();
				}
			}
		}

		public List<DateTime> DocumentsToBeDeleted
		{
			get
			{
				lock(InstanceLock)
					return m_DocumentsToBeDeleted;
			}
			set
			{
				lock(InstanceLock)
				{
					m_DocumentsToBeDeleted = value;
					Save();
				}
			}
		}

		/// <summary>
		/// Returns the stored array itself; each folder's Error changes as folders are mapped,
		/// unmapped or retried.
		/// </summary>
		public RemoteNetworkFolder[] NetworkFolders
		{
			get
			{
				lock(InstanceLock)
					return m_NetworkFolders;
			}
		}

		/// <summary>
		/// Applies a new folder list and returns each folder's Error in input order, empty where
		/// mapping worked. With test set, the new folders are unmapped and the previous ones
		/// remapped, so nothing is kept or saved; otherwise the new list replaces the old one and
		/// is saved. networkFolders must not be null.
		/// </summary>
		public string[] SetNetworkFolders(RemoteNetworkFolder[] networkFolders, bool test)
		{
			lock(InstanceLock)
			{
				// Old mappings are released first; their Error becomes "Unmapped" or the unmap
				// exception message.
				Unmap(m_NetworkFolders);
				Map(networkFolders);
				// Errors are captured before any test rollback, because Unmap below overwrites
				// them with "Unmapped".
				var errorMessages = networkFolders.Select(networkFolder => networkFolder.Error).ToArray();
				if(test)
				{
					Unmap(networkFolders);
					Map(m_NetworkFolders);
				}
				else
				{
					m_NetworkFolders = networkFolders;
					Save();
				}
				return errorMessages;
			}
		}

		public void RetryNetworkFolders()
		{
			// Remaps only the folders whose last attempt left a non-empty Error; folders that
			// mapped successfully are left alone.
			lock(InstanceLock)
				foreach(var networkFolder in m_NetworkFolders)
					if(!string.IsNullOrEmpty(networkFolder.Error))
						Map(networkFolder);
		}

		static void Map(RemoteNetworkFolder[] networkFolders)
		{
			foreach(var remoteNetworkFolder in networkFolders)
				Map(remoteNetworkFolder);
		}

		/// <summary>
		/// Maps one folder with its credentials and records the result in Error: empty on success,
		/// otherwise a message. Exceptions never escape.
		/// </summary>
		static void Map(RemoteNetworkFolder networkFolder)
		{
			try
			{
				NetworkConnection.Map(networkFolder.Folder, networkFolder.UserName, networkFolder.Password);
				networkFolder.Error = string.Empty;
			}
			catch(Exception exception)
			{
				var errorMessge = exception.Message + "\r\n";
				var innerException = exception.InnerException;
				if(innerException != null)
				{
					// Walks down the inner chain past messages already contained in the outer
					// message, so they are not repeated. Example: outer "Map failed: Access
					// denied", inner "Access denied", innermost "Logon failure" gives the outer
					// message, a blank line, then "Logon failure".
					while(exception.Message.Contains(innerException.Message) && innerException.InnerException != null)
						innerException = innerException.InnerException;
					errorMessge += "\r\n" + innerException.Message;
				}
				networkFolder.Error = errorMessge;
			}
		}

		/// <summary>
		/// Unmaps each folder, setting Error to "Unmapped" on success or to the exception message
		/// on failure; one failing folder does not stop the rest.
		/// </summary>
		static void Unmap(RemoteNetworkFolder[] networkFolders)
		{
			foreach(var networkFolder in networkFolders)
				try
				{
					NetworkConnection.Unmap(networkFolder.Folder);
					networkFolder.Error = "Unmapped";
				}
				catch(Exception exception)
				{
					networkFolder.Error = exception.Message;
				}
		}

		/// <summary>
		/// Names of the groups whose Users list contains userName, compared case-insensitively in
		/// the current culture; an unknown user gets an empty array.
		/// </summary>
		public string[] UserMetaServerGroups(string userName)
		{
			lock(InstanceLock)
				return m_MetaServerGroups.Where(group => group.Users.Any(user => string.Compare(user, userName, StringComparison.CurrentCultureIgnoreCase) == 0)).
					Select(group => group.Name).ToArray();
		}

		/// <summary>
		/// The getter wraps the current array in a new container. The setter takes value.Groups and
		/// saves, so a null value throws.
		/// </summary>
		public RemoteMetaServerGroups MetaServerGroups
		{
			get
			{
				lock(InstanceLock)
					return new RemoteMetaServerGroups {Groups = m_MetaServerGroups};
			}
			set
			{
				lock(InstanceLock)
				{
					m_MetaServerGroups = value.Groups;
					Save();
				}
			}
		}

		/// <summary>
		/// Reads a version number and then the fields of that layout. Versions 0 to 2 predate the
		/// key/value map and set options through property setters; versions 3 onward read the map
		/// directly. Unknown versions throw.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var savedSettingsFileName = m_SettingsFileName;
			// Clearing the static path turns the Save inside each setter into a no-op, so reading
			// an old file never writes a partly loaded object over it; finally restores the path
			// even when reading throws.
			m_SettingsFileName = string.Empty;
			try
			{
				var version = reader.ReadInt32();
				switch(version)
				{
					// Versions 0 to 2 leave all remaining options at their defaults.
					case 0:
						MaxDocumentCount = reader.ReadInt32();
						break;
					case 1:
						MaxDocumentCount = reader.ReadInt32();
						m_NetworkFolders = reader.ReadArray<RemoteNetworkFolder>();
						break;
					case 2:
						MaxDocumentCount = reader.ReadInt32();
						FolderMessage = reader.ReadBoolean();
						FolderTimeoutMinutes = reader.ReadInt32();
						m_NetworkFolders = reader.ReadArray<RemoteNetworkFolder>();
						break;
					case 3:
						m_Settings = reader.ReadDictionaryStringString();
						m_NetworkFolders = reader.ReadArray<RemoteNetworkFolder>();
						break;
					case 4:
						m_Settings = reader.ReadDictionaryStringString();
						m_NetworkFolders = reader.ReadArray<RemoteNetworkFolder>();
						m_DocumentsToBeProcessed = DeserializeDocumentsToBeProcessed(reader);
						m_DocumentsToBeDeleted = reader.ReadArrayDateTime().ToList();
						break;
					// Current layout; it must match Serialize field by field and in the same
					// order.
					case 5:
						m_Settings = reader.ReadDictionaryStringString();
						m_NetworkFolders = reader.ReadArray<RemoteNetworkFolder>();
						m_MetaServerGroups = reader.ReadArray<RemoteMetaServerGroup>();
						m_DocumentsToBeProcessed = DeserializeDocumentsToBeProcessed(reader);
						m_DocumentsToBeDeleted = reader.ReadArrayDateTime().ToList();
						break;
					default:
						throw new Exception(@"Deserialization: Unexpected version.");
				}
			}
			finally
			{
				m_SettingsFileName = savedSettingsFileName;
			}
			return this;
		}

		/// <summary>
		/// Always writes version 5, in the order Deserialize reads it: map, folders, groups,
		/// pending processing, deletion dates.
		/// </summary>
		public void Serialize(TextSerializer writer)
		{
			writer.Write(5);
			writer.Write(m_Settings);
			writer.Write(m_NetworkFolders);
			writer.Write(m_MetaServerGroups);
			SerializeDocumentsToBeProcessed(writer, m_DocumentsToBeProcessed);
			writer.Write(m_DocumentsToBeDeleted.ToArray());
		}

		/// <summary>
		/// Layout: a count, then for each entry a Guid, a timestamp and the processing type as an
		/// int.
		/// </summary>
		public static IDictionary<Guid, DocumentProcessing> DeserializeDocumentsToBeProcessed(TextDeserializer reader)
		{
			IDictionary<Guid, DocumentProcessing> result = new Dictionary<Guid, DocumentProcessing>();
			var count = reader.ReadInt32();
			// The pre-decrement runs the body exactly count times: 3 gives passes at 2, 1 and 0,
			// and a count of 0 or less reads no entries.
			while(0 <= --count)
			{
				var key = reader.ReadGuid();
				DocumentProcessing value = new DocumentProcessing(reader.ReadDateTime(), (ProcessingType)reader.ReadInt32());
				// A repeated Guid makes Dictionary.Add throw ArgumentException, which fails the
				// whole load.
				result.Add(key, value);
			}
			return result;
		}

		/// <summary>
		/// Writes the layout that DeserializeDocumentsToBeProcessed reads, with the processing type
		/// cast to int.
		/// </summary>
		public static void SerializeDocumentsToBeProcessed(TextSerializer writer, IDictionary<Guid, DocumentProcessing> values)
		{
			writer.Write(values.Count);
			foreach(var value in values)
			{
				writer.Write(value.Key);
				writer.Write(value.Value.KeepTimeStamp);
				writer.Write((int)value.Value.Processing);
			}
		}
	}
}
