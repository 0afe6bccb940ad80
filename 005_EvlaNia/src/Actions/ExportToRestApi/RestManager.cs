using MiroNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel.Configuration;

namespace EvlaNia.Actions.ExportToRestApi
{
	/// <summary>
	/// The server constructor allows one instance and needs a directory. The parameterless
	/// constructor replaces any current instance and has no directory, so file operations on it
	/// throw.
	/// </summary>
	public class RestManager : EvlaNia.MetaServer.IManager
	{
		public string Label => "ExportToRest Manager";

		/// <summary>
		/// ExportToRest directory.
		/// </summary>
		private string ExportToRestDirectory { get { if (string.IsNullOrEmpty(m_ExportToRestDirectory)) { throw new Exception("ExportToRest manager has no directory."); } return m_ExportToRestDirectory; } }

		private static RestManager m_Instance;
		private readonly object m_InstanceLock = new();

		/// <summary>
		/// Get the 1 instance of the ExportToRest manager.
		/// </summary>
		/// <exception cref="NotYetInstantiatedException">Thrown when not yet instantiated.</exception>
		public static RestManager Instance { get { return m_Instance ?? throw new RaltaVik.Exceptions.NotYetInstantiatedException("ExportToRest manager"); } set { m_Instance = null; } }

		// Server:
		private readonly bool m_OnServer;                                                                  // this is a server instance
		private readonly string m_ExportToRestDirectory = string.Empty;                                        // the ExportToRest directory

		public RestManager()
		{
			lock(m_InstanceLock)
			{
				m_Instance = null;
				m_Instance = this;
			}
		}

		/// <summary>
		/// Create the unique REST manager on the server.
		/// </summary>
		/// <param name="exportToRestDirectory">The directory of the REST manager.</param>
		public RestManager(string exportToRestDirectory)
		{
			lock(m_InstanceLock)
			{
				// Also throws if an instance from the parameterless constructor already exists.
				if(m_Instance != null) { throw new Exception("Trying to create a second instance of the ExportToRest manager."); }
				m_Instance = this;
			}
			// Only a server instance writes user files in SaveUser.
			m_OnServer = true;
			m_ExportToRestDirectory = exportToRestDirectory;
			RaltaVik.Utilities.CreateDirectory(ExportToRestDirectory);
		}

		public void Start() { }
		public void Stop() { }

		public string UserFileName(string userName)
		{
			// Each invalid file name character becomes "&#x..;" in lowercase hex. Example:
			// "DOMAIN\\Admin" gives "User_DOMAIN&#x5c;Admin.ZALSANORTokens".
			string fileName = System.IO.Path.Combine(ExportToRestDirectory, string.Format("User_{0}.ZALSANORTokens", System.IO.Path.GetInvalidFileNameChars().Aggregate(userName, (current, ch) => current.Replace(ch.ToString(), string.Format("&#x{0:x2};", (int)ch)))));
			string baseFull = System.IO.Path.GetFullPath(ExportToRestDirectory).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			// The resolved path must lie inside the directory, compared ignoring case, or the call
			// throws.
			if(!System.IO.Path.GetFullPath(fileName).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase)) { throw new Exception("User name does not map to a file in the ExportToRest directory."); }
			return fileName;
		}

		private readonly List<RestUser> m_Users = [];

		/// <summary>
		/// Get the RestUser given the user name.
		/// </summary>
		/// <param name="userName">the username.</param>
		/// <returns>RestUser.</returns>
		public RestUser RestUser(string userName)
		{
			lock(m_Users)
			{
				// Names match ignoring case.
				RestUser? result = m_Users.FirstOrDefault(user => string.Compare(user.Name, userName, StringComparison.InvariantCultureIgnoreCase) == 0);
				if(result == null)
				{
					try
					{
						// A missing or unreadable file yields a new user. A user with an empty
						// name is never cached.
						result = TextDeserializer.FromFile<RestUser>(UserFileName(userName));
					}
					catch { result = new RestUser(userName); } // new user.

					if(!string.IsNullOrEmpty(userName)) { m_Users.Add(result); }
				}
				return result;
			}
		}

		/// <summary>
		/// Get the REST user info.
		/// </summary>
		/// <param name="userName">the username.</param>
		/// <returns>RestUser bytes.</returns>
		public byte[] UserInfo(string userName) { return RestUser(userName).ToBytes(); }
		public void SaveUserInfo(byte[] userBytes) { SaveUser(ExportToRestApi.RestUser.FromBytes(userBytes)); }

		/// <summary>
		/// Save user to manager and disk.
		/// </summary>
		/// <param name="user">Restuser.</param>
		public void SaveUser(RestUser user)
		{
			if(!string.IsNullOrEmpty(user.Name))
			{
				lock(m_Users)
				{
					RestUser? u = m_Users.FirstOrDefault(other => string.Compare(other.Name, user.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
					if(u == null)
					{
						u = new RestUser(user.Name);
						m_Users.Add(u);
					}
					// The cached entry takes the tokens, while the given user object is what gets
					// written to disk.
					u.NewTokens(user.AccessToken, user.AccessTime, user.AccessExpiration, user.RefreshToken);

					if(m_OnServer) { TextSerializer.ToFile(user, UserFileName(user.Name)); }
				}
			}
		}
	}
}
