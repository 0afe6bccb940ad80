/*
 * Keeps one process-wide BoxManager and an in-memory list of BoxUser token records, matched by
 * name ignoring case. BoxUser(name) first looks in the list, then reads the user's token file,
 * then falls back to a blank user. SaveUser copies tokens into the listed user and, on the server
 * only, writes them to that file. BoxUser stores only its name and token fields, so after a load
 * its folder-ID cache is empty with capacity 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToBox
{
	public class BoxManager : IManager
	{
		private static BoxManager m_Instance = null;
		private readonly object m_InstanceLock = new object();

		private readonly bool m_OnServer;

		public string Label => "Box Manager";

		private string BoxDirectory
		{
			get
			{
				if (String.IsNullOrEmpty(m_BoxDirectory))
					throw new Exception("Box manager has no directory.");
				return m_BoxDirectory;
			}
		}

		public static BoxManager Instance
		{
			get
			{
				if (m_Instance is null)
					throw new NotYetInstantiatedException("Box manager");
				return m_Instance;
			}
			set // Done only to limit warning in compiler, should have never been done...
			{
				m_Instance = null;
			}
		}

		private readonly string m_BoxDirectory = String.Empty;
		private readonly List<BoxUser> m_Users = new List<BoxUser>();

		/// <summary>
		/// Client side: replaces any existing instance and leaves the directory empty. UserFileName
		/// therefore throws here, and BoxUser(name) catches that and creates a blank user for any
		/// name not yet listed.
		/// </summary>
		public BoxManager() // Client
		{
			lock (m_InstanceLock)
			{
				m_Instance = null;
				m_Instance = this;
			}
		}

		/// <summary>
		/// Server side: only one instance may exist. At startup it creates the token directory and
		/// deletes any Tokens.CBMSTokens file in it.
		/// </summary>
		public BoxManager(string boxDirectory) // Server
		{
			lock (m_InstanceLock)
			{
				if (!(m_Instance is null))
					throw new Exception("Trying to create a second instance of the box manager.");
				m_Instance = this;
			}

			m_OnServer = true;
			m_BoxDirectory = boxDirectory;
			Utilities.CreateDirectory(BoxDirectory);
			Utilities.DeleteFile(Path.Combine(BoxDirectory, "Tokens.CBMSTokens"));
		}

		public void Start()
		{
		}

		public void Stop()
		{
		}

		public string UserFileName(string userName)
		{
			// Each invalid file name character becomes "&#x" plus at least two lowercase hex digits and
			// ";". For example, "a|b" gives "User_a&#x7c;b.CBMSTokens".
			return Path.Combine(BoxDirectory, $"User_{Path.GetInvalidFileNameChars().Aggregate(userName, (current, ch) => current.Replace(ch.ToString(), $"&#x{((int) ch):x2};"))}.CBMSTokens");
		}

		/// <summary>
		/// Returns the listed user for this name. Otherwise it reads the user's token file, or
		/// creates a blank user if reading fails for any reason. Only non-empty names are added to
		/// the list, so an empty name gives a new, unlisted BoxUser on every call.
		/// </summary>
		public BoxUser BoxUser(string userName)
		{
			lock (m_Users)
			{
				var boxUser = m_Users.FirstOrDefault(user => string.Compare(user.Name, userName, StringComparison.InvariantCultureIgnoreCase) == 0);
				if (boxUser == null)
				{
					try
					{
						boxUser = MiroNor.TextDeserializer.FromFile<BoxUser>(UserFileName(userName));
					}
					catch
					{
						boxUser = new BoxUser(userName);
					}
					if (!string.IsNullOrEmpty(userName))
                    {
						m_Users.Add(boxUser);
                    }
				}

				return boxUser;
			}
		}

		public byte[] UserInfo(string userName)
		{
			return BoxUser(userName).ToBytes();
		}

		/// <summary>
		/// Bytes that fail to deserialize become a blank, nameless user, which SaveUser then
		/// ignores.
		/// </summary>
		public void SaveUserInfo(byte[] userBytes)
		{
			SaveUser(EvlaNia.Actions.ExportToBox.BoxUser.FromBytes(userBytes));
		}

		public void SaveUser(BoxUser user)
		{
			if (!string.IsNullOrEmpty(user.Name))
            {
				lock (m_Users)
				{
					var localUser = m_Users.FirstOrDefault(u => string.Compare(u.Name, user.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
					if (localUser == null)
					{
						localUser = new BoxUser(user.Name);
						m_Users.Add(localUser);
					}

					// Updates the listed instance in place, so callers already holding it from
					// BoxUser(name) see the new tokens.
					localUser.NewTokens(user.AccessToken, user.AccessTime, user.AccessExpiration, user.RefreshToken);

					// Tokens are only written to file on the server, to the same file
					// BoxUser(name) reads back.
					if (m_OnServer)
						MiroNor.TextSerializer.ToFile<BoxUser>(user, UserFileName(user.Name));
				}
			}
		}
	}

	/// <summary>
	/// Token record for one Box account, plus an LRU cache of folder IDs whose capacity starts at 0
	/// and is set by BoxConnection.Connect.
	/// </summary>
	public class BoxUser : MiroNor.ISerializable
	{
		public string Name = "";
		public string AccessToken = "";
		public DateTime AccessTime = DateTime.MinValue;
		public DateTime AccessExpiration = DateTime.MinValue;
		public string RefreshToken = ""; // If this not available, authentication will need to be redone. 
		public LruDictionary<string, string> FolderIds;

		public BoxUser()
		{
			FolderIds = new LruDictionary<string, string>(0);
		}

		public BoxUser(string name)
		{
			Name = name;
			FolderIds = new LruDictionary<string, string>(0);
		}

		public System.Guid TypeId => new System.Guid("{0E641BB5-71F6-4F36-A795-AFF7ACC7622A}");
		public string Label => "Box User";
		public string Category => "Settings";
		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				// Version 0 is the only layout accepted; its field order must match Serialize.
				case 0: return new BoxUser() {Name = reader.ReadString(), AccessToken = reader.ReadString(), AccessTime = reader.ReadDateTime(), AccessExpiration = reader.ReadDateTime(), RefreshToken = reader.ReadString() };
				default: throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(MiroNor.TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Name);
			writer.Write(AccessToken);
			writer.Write(AccessTime);
			writer.Write(AccessExpiration);
			writer.Write(RefreshToken);
		}

		public static BoxUser FromBytes(byte[] userBytes)
		{
			try
			{
				return MiroNor.TextDeserializer.FromBytes<BoxUser>(userBytes);
			}
			catch
			{
				return new BoxUser();
			}
		}

		public byte[] ToBytes()
		{
			return MiroNor.TextSerializer.ToBytes<BoxUser>(this);
		}

		/// <summary>
		/// AccessTime is set to the current time, and the 59-day check in BoxConnection.Connect
		/// counts from that moment.
		/// </summary>
		public void NewTokens(string accessToken, DateTime accessTime, DateTime accessExpiration, string refreshToken)
		{
			AccessToken = accessToken;
			AccessTime = DateTime.Now;
			AccessExpiration = accessExpiration;
			RefreshToken = refreshToken;
		}

		public bool HasConnectInfo => !String.IsNullOrEmpty(AccessToken) && !String.IsNullOrEmpty(RefreshToken);

		/// <summary>
		/// Unlike HasConnectInfo, which only needs both tokens present, Connected also needs the
		/// access token to be unexpired.
		/// </summary>
		public bool Connected => !String.IsNullOrEmpty(AccessToken) && (DateTime.Now < AccessExpiration) && !String.IsNullOrEmpty(RefreshToken);
	}
}
