/*
 * Keeps per-user Office token data as files in a local directory or, when MetaServerUrl is set,
 * through the meta server, and acts as the single MsalUser store reached through Instance. Each
 * user name maps to a file named User_ plus the name with invalid file-name characters escaped,
 * and the mode number picks the extension. Reads and writes share one lock, and a failed read
 * yields an empty array. Saving a user's new record moves any legacy .CBMSTokens file aside, so
 * NonMsalOfficeUsers stops listing that user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvlaNia.MetaServer;
using EvlaNia.Msal;

namespace EvlaNia.Office
{
    public class OfficeManager: IMsalUser, IManager
    {
        private readonly object m_InstanceLock = new object();

        internal string MetaServerUrl = string.Empty;
        private readonly string m_OfficeDirectory = string.Empty;

        public string Label => "Office Manager";

        /// <summary>
        /// Throws when no directory was given, which is the case for instances built with the
        /// parameterless constructor.
        /// </summary>
        private string OfficeDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(m_OfficeDirectory))
                    throw new Exception("Office manager has no directory.");

                return m_OfficeDirectory;
            }
        }

        private readonly object Lock = new object();
        private static OfficeManager m_Instance;
        public static OfficeManager Instance
        {
            get
            {
                if (null == m_Instance)
                    throw new RaltaVik.Exceptions.NotYetInstantiatedException("Office manager");

                return m_Instance;
            }
            // The assigned value is ignored: any assignment clears the instance, and the getter
            // then throws until a constructor runs again.
            set => m_Instance = null;
        }


        public OfficeManager()
        {
            // Replaces any existing instance without checking, unlike the directory constructor.
            lock (m_InstanceLock)
            {
                m_Instance = null;
                m_Instance = this;
            }
        }

        public OfficeManager(string officeDirectory)
        {
            lock (m_InstanceLock)
            {
                if (null != m_Instance)
                    throw new Exception("Trying to create a second instance of the Office manager.");

                m_Instance = this;
            }

            m_OfficeDirectory = officeDirectory;

            // Runs after the instance is registered, so if this throws, the partly built object is
            // still Instance.
            RaltaVik.Utilities.CreateDirectory(OfficeDirectory);
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        /// <summary>
        /// Mode 0 deletes all of the user's files and returns the .Tokens path; mode 2 returns
        /// .MsalCache, any other mode .Tokens. Invalid file name characters become hex entities,
        /// e.g. '|' becomes "&amp;#x7c;".
        /// </summary>
        public string UserFileName(string userName, int mode)
        {
            // Example: '/' is invalid on every platform, so the user "a/b" becomes
            // "User_a&#x2f;b". The x2 format pads small codes, so '\0' becomes "&#x00;".
            string userFile = $"User_{System.IO.Path.GetInvalidFileNameChars().Aggregate(userName, (current, ch) => current.Replace(ch.ToString(), $"&#x{(int)ch:x2};"))}";

            // The pattern User_name.* matches the .Tokens, .MsalCache, .CBMSTokens and
            // .CBMSTokens.Old files alike.
            if (0 == mode)
                foreach (string tokenFile in Directory.GetFiles(OfficeDirectory, $"{userFile}.*", SearchOption.TopDirectoryOnly))
                    RaltaVik.Utilities.DeleteFile(tokenFile);

            return Path.Combine(OfficeDirectory, userFile + ((2 == mode) ? ".MsalCache" : ".Tokens"));
        }

        public string OldUserFileName(string userName)
        {
            string userFile = $"User_{System.IO.Path.GetInvalidFileNameChars().Aggregate(userName, (current, ch) => current.Replace(ch.ToString(), $"&#x{(int)ch:x2};"))}";

            return Path.Combine(OfficeDirectory, userFile + ".CBMSTokens");
        }

        public string[] NonMsalOfficeUsers()
        {
            lock (Lock)
            {
                try
                {
                    List<string> users = new List<string>();

                    string[] tokens = Directory.GetFiles(OfficeDirectory, "User_*.CBMSTokens", SearchOption.TopDirectoryOnly);

                    for (int index = 0; index < tokens.Length; ++index)
                    {
                        // Substring(5) strips "User_", so the names returned stay in escaped form;
                        // for example, User_bob.CBMSTokens gives "bob".
                        string user = Path.GetFileNameWithoutExtension(tokens[index]).Substring(5);

                        if (!File.Exists(Path.Combine(OfficeDirectory, $"User_{user}.MsalCache")))
                            users.Add(user);
                    }
                
                    tokens = users.ToArray();
                
                    return tokens;
                }
                catch {}

                // Any failure, such as a missing directory, ends in an empty list.
                return new string[0];
            }
        }

        public byte[] UserInfo(string userName, int mode)
        {
            lock (Lock)
            {
                try
                {
                    // The mode is passed through unchanged, so mode 0 here deletes the user's
                    // files before the read, which then finds nothing and returns an empty array.
                    return string.IsNullOrEmpty(MetaServerUrl) ? File.ReadAllBytes(UserFileName(userName, mode)) : Server.UserInfo(MetaServerUrl, "Office", userName, mode);
                }
                catch {}

                return new byte[0];
            }
        }

        public void SaveUserInfo(string userName, byte[] bytes, int mode)
        {
            // An empty name is dropped without a write, so no bare "User_" file is created.
            if (string.IsNullOrEmpty(userName)) return;

            lock (Lock)
            {
                if (string.IsNullOrEmpty(MetaServerUrl))
                {
                    // Written before the legacy file is moved, so the old record is set aside only
                    // once the new one is on disk.
                    File.WriteAllBytes(UserFileName(userName, mode), bytes);

                    if (0 != mode)
                    {
                        string oldFile = OldUserFileName(userName);

                        if (File.Exists(oldFile))
                        {
                            string backup = oldFile + ".Old";

                            // File.Move throws if the target exists, so any earlier backup is
                            // removed first.
                            RaltaVik.Utilities.DeleteFile(backup);

                            File.Move(oldFile, backup);
                        }
                    }
                }
                else Server.SaveUserInfo(MetaServerUrl, "Office", userName, bytes, mode);
            }
        }
    }
}
