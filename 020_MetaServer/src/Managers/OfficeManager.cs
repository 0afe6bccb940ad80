using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia;
using EvlaNia.MetaServer;
using EvlaNia.Office;

namespace MetaServer.Managers
{
    /// This class is responsible for storing the settings/tokens of the MetaServer. Not to confuse
    /// with Meta-Workflow's application settings (called "Preferences")
    public class OfficeManager : IManager
    {
        #region Singleton-ness

        /// Privtae instance of the singleton object of this class.
        private static OfficeManager m_Instance;

        /// Lock object for singleton access.
        private readonly object m_InstanceLock = new object();

        /// Singleton object.
        public static OfficeManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    throw new NotYetInstantiatedException("Office manager");
                }
                return m_Instance;
            }
            set { m_Instance = value; }  // Required for unit tests.
        }

        #endregion

        #region Properties

        /// The directory, which this manager reads from / writes to.
        private string OfficeDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(m_OfficeDirectory))
                {
                    throw new Exception("Office manager has no directory.");
                }
                return m_OfficeDirectory;
            }
        }

        #endregion

        #region Constructor

        /// Constructor.
        /// 
        /// <param name="officeDirectory"> The name of the DMS-data storage directory. </param>
        /// <exception cref="Exception"> officeDirectory is null or empty. </exception>
        public OfficeManager(string officeDirectory)
        {
            // Only one instance may exist; a second construction throws before any field is set.
            lock (m_InstanceLock)
            {
                if (m_Instance != null)
                {
                    throw new Exception("Trying to create a second instance of the Office manager.");
                }
                m_Instance = this;
            }
            // The directory is set after registration, so an empty name makes OfficeDirectory
            // throw here while the instance stays registered.
            m_OfficeDirectory = officeDirectory;
            Utilities.CreateDirectory(OfficeDirectory);
        }
        /// Private fields.
        private readonly string m_OfficeDirectory = string.Empty;
        private readonly IDictionary<string, byte[]> m_Users = new Dictionary<string, byte[]>();

        #endregion

        #region IManager Interface
        /// See description in IManager.
        public string Label { get { return "Office Manager"; } }

        public void Start() { }                     // Nothing to do.
        public void Stop() { }                      // Nothing to do.

        #endregion

        #region public methods

        /// <returns> The users, this manager writes. </returns>
        internal OfficeUser[] Users()
        {
            var users = new List<OfficeUser>();
            // Only files matching the naming pattern of UserFileName are read, so other files in
            // the directory are ignored.
            foreach (var fileName in Directory.GetFiles(OfficeDirectory, "User_*.CBMSTokens"))
            {
                try
                {
                    // An unreadable file is skipped; the result then lists only the users that
                    // could be read, and is empty when no file matches.
                    users.Add(TextDeserializer.FromFile<OfficeUser>(fileName));
                }
                catch (Exception) { }   // Do not break down if that one file is wront.
            }
            return users.ToArray();
        }
        /// <summary>
        /// Builds the file path for a user, so a saved file and a later load of the same name
        /// always resolve to the same path. Each character that may not appear in a file name is
        /// replaced by its hexadecimal character reference, e.g. '/' becomes "&amp;#x2f;".
        /// </summary>
        internal string UserFileName(string userName)
        {
            string encoded = Path.GetInvalidFileNameChars()
                                 .Aggregate(
                                    userName, (current, ch) =>   // Replace the other symbols with HTML-hashed referendcies
                                    {
                                        return current.Replace(ch.ToString(), $"&#x{((int)ch):x2};");
                                    }
                                 );
            return Path.Combine(OfficeDirectory, $"User_{encoded}.CBMSTokens");
        }

        /// <summary>
        /// Loads the <see cref="OfficeUser"/> with the given user name
        /// from its stored file.
        /// </summary>
        /// <param name="userName">The stored userName of the requested OfficeUser.</param>
        /// <returns>
        /// The <see cref="OfficeUser"/> data as a <c>byte[]</c> value;
        /// an empty array if it could not be loaded.
        /// </returns>
        public byte[] UserInfo(string userName)
        {
            // m_Users serves as the lock that serialises file reads and writes between UserInfo
            // and SaveUserInfo.
            lock (m_Users)
            {
                try
                {
                    // A missing or unreadable file ends in the catch below, so callers get an
                    // empty array and no exception.
                    return TextDeserializer.FromFile<OfficeUser>(UserFileName(userName)).ToBytes();
                }
                catch (Exception)
                {
                    return new byte[0];
                }
            }
        }

        /// <summary>
        /// Saves the Office client settings to the related user file.
        /// </summary>
        /// <param name="userBytes">The user settings as a
        /// <c>byte[]</c> value.</param>
        public void SaveUserInfo(byte[] userBytes)
        {
            var user = OfficeUser.FromBytes(userBytes);
            // A user without a name has no file name to write to, so such settings are silently
            // dropped.
            if (!string.IsNullOrEmpty(user.Name))
            {
                lock (m_Users)
                {
                    // Writes the whole file again, so a later save for the same name replaces the
                    // earlier settings.
                    TextSerializer.ToFile(user, UserFileName(user.Name));
                }
            }
        }
        internal void DeleteUserInfo(string userName)
        {
            Utilities.DeleteFile(UserFileName(userName));
        }

        #endregion
    }
}
