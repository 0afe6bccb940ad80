/*
 * Keeps one token file per mail user in a directory given at construction, and exposes the single
 * manager through the static Instance property, which throws until a manager has been created or
 * assigned. UserInfo reads a user's file back as UTF-8 bytes, and SaveUserInfo writes a file from
 * a message that holds a user name and a token. Both methods build the path with UserFileName and
 * lock the same object around file access. Start and Stop do nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.MetaServer;

namespace MetaServer.Managers
{
	public class GmailManager : IManager
	{
		public string Label => "Gmail Manager";

        private static GmailManager m_Instance;

        private string GmailDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(m_GmailDirectory))
                {
                    throw new Exception("Gmail manager has no directory.");
                }

                return m_GmailDirectory;
            }
        }

        public static GmailManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    throw new NotYetInstantiatedException("Gmail manager");
                }

                return m_Instance;
            }
	        set { m_Instance = value; }
        }

        private readonly object m_InstanceLock = new object();
        private readonly string m_GmailDirectory = string.Empty;
        private readonly IDictionary<string, byte[]> m_Users = new Dictionary<string, byte[]>();

        /// <summary>
        /// Registers itself as the instance before the directory is stored and created, so
        /// constructing a second manager throws.
        /// </summary>
        public GmailManager(string gmailDirectory)
        {
            lock (m_InstanceLock)
            {
                if (m_Instance != null)
                {
                    throw new Exception("Trying to create a second instance of the Gmail manager.");
                }

                m_Instance = this;
            }

            m_GmailDirectory = gmailDirectory;
            Utilities.CreateDirectory(GmailDirectory);
        }

        public void Start() { }

        public void Stop() { }

        /// <summary>
        /// For example, the user name "a/b" contains '/', an invalid file name character with code
        /// 0x2f, so the file becomes "User_a&amp;#x2f;b.CBMSTokens" in the Gmail directory.
        /// </summary>
        internal string UserFileName(string userName)
        {
            // Each invalid file name character in the user name is replaced by an &#x..; escape so
            // it can be used in a file name.
            return Path.Combine(GmailDirectory
                , string.Format("User_{0}.CBMSTokens", Path.GetInvalidFileNameChars().Aggregate(userName, (current, ch) => current.Replace("" + ch, string.Format("&#x{0:x2};", (int)ch)))));
        }

        /// <summary>
        /// Any failure to read the file, such as a file that does not exist yet, is caught and
        /// returned as an empty array rather than thrown.
        /// </summary>
        public byte[] UserInfo(string userName)
        {
            lock (m_Users)
            {
                try
                {
                    string token = File.ReadAllText(UserFileName(userName));

                    return Encoding.UTF8.GetBytes(token);
                }
                catch
                {
                    return new byte[0];
                }
            }
        }

        public void SaveUserInfo(byte[] userBytes)
        {
            string[] parts = Encoding.UTF8.GetString(userBytes).Split('\x01');
            string userName = parts[0];
            string token = parts[1];
            if (!string.IsNullOrEmpty(userName))
            {
                lock (m_Users)
                {
                    File.WriteAllText(UserFileName(userName), token);
                }
            }
        }
    }
}
