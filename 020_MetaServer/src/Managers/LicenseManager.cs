/*
 * Keeps the server's license state and hands out client seats against it. The license is kept
 * twice: as a plain file holding a flag line, a timestamp line and JSON, and as an encrypted copy
 * of the same timestamp and JSON. Restart loads both and rejects them unless they agree and the
 * stored computer ID matches what ActivationAgent reports for this machine. If the internet is
 * available it then refreshes the license online, and it feeds the JSON to the JsonLicenseCodes
 * setter, which rebuilds the per-module map. LicenseStatus and LicenseCount read that map under
 * lock(this), while Connect, IsConnected and Disconnect manage the active-user list under its own
 * lock, sized by two modules' seat counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ActivationShared;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Activation;
using Newtonsoft.Json;
using MetaServer.Environment;

namespace MetaServer.Managers
{
    class LicenseManager : EvlaNia.MetaServer.IManager
    {
        /// <summary>
        /// License state of one module as LicenseStatus derives it; Expired is kept apart from
        /// NotLicensed so a lapsed date can be told from no date at all.
        /// </summary>
        internal enum Status
        {
            NotLicensed,
            Expired,
            Licensed,
        }

        /// <summary>
        /// Normalized license JSON, or "#" followed by an error message when loading failed.
        /// </summary>
        private string m_JsonLicenseCodes = string.Empty;
        /// <summary>
        /// Single instance, set by the constructor and read through Instance.
        /// </summary>
        private static LicenseManager m_Instance = null;
        private readonly object m_InstanceLock = new object();
        /// <summary>
        /// Folder holding the plain MetaServer.CBLicense file.
        /// </summary>
        private readonly String m_LicenseDirectory = null;
        /// <summary>
        /// Path of the encrypted copy of the license, resolved once in the constructor.
        /// </summary>
        private readonly String m_LicenseFileName = null;

        /// <summary>
        /// Per-module license data built from the JSON; null while no server license is loaded,
        /// which LicenseStatus and LicenseCount read as not licensed.
        /// </summary>
        private IDictionary<EvlaNia.Activation.LicenseInfo.MsModule, ModuleLicenseInfo> m_ModulesLicenseInfo = null;
        /// <summary>
        /// Connected clients; guarded by locking the list itself rather than this.
        /// </summary>
        private readonly List<Services.RemoteUserInfo> m_ActiveUsers = new List<Services.RemoteUserInfo>();
        /// <summary>
        /// Computer ID from the loaded license once it has matched this machine, null otherwise;
        /// ServerComputerInfo and ComputerIdMatch query ActivationAgent with it.
        /// </summary>
        private string m_ActivatedComputerId = null;

        #region Manager Members

        public String Label => "License Manager";

        /// <summary>
        /// Assembly version of this server, attached to the license data sent to the refresh in
        /// Restart.
        /// </summary>
        internal static string MetaServerVersion => System.Reflection.Assembly.GetAssembly(typeof(LicenseManager)).GetName().Version.ToString();

        /// <summary>
        /// Parsed from the timestamp at the head of the encrypted file, which SaveLicense writes
        /// from DateTime.UtcNow.
        /// </summary>
        internal DateTime LastLicenseChangeUtc { get; private set; }

        internal IDictionary<EvlaNia.Activation.LicenseInfo.MsModule, ModuleLicenseInfo> ModulesLicenseInfo
        {
            get
            {
                // Taken under the same lock the JsonLicenseCodes setter holds while replacing the
                // map.
                lock (this)
                {
                    return m_ModulesLicenseInfo.DeepCopy();
                }
            }
        }

        #endregion Manager Members

        #region Remoting Members

        /// <summary>
        /// Get the current user list
        /// </summary>
        public Services.RemoteUserInfo[] ActiveUsers()
        {
            lock (m_ActiveUsers)
            {
                // Returns a sorted array snapshot, so callers can enumerate it after the lock is
                // released.
                return (from user in m_ActiveUsers
                        orderby user.UserName, user.ComputerName, user.ClientType
                        select user).ToArray();
            }
        }
        /// <summary>
        /// Connect a user or get the user connection status
        /// </summary>
        public Services.RemoteConnectInfo Connect(String userName, String computerName, String clientType)
        {
            lock (m_ActiveUsers)
            {
                // DateTime.MinValue stays as the session ID when no seat is free, which tells the
                // caller the connect was refused.
                DateTime sessionId = DateTime.MinValue;
                Int32 activeWorkstationUsers = m_ActiveUsers.Count;
                // Seats are the sum of workstation and web licenses; each is zero when that module
                // is expired or absent.
                Int32 workstationLicenses = LicenseCount(LicenseInfo.MsModule.MSWS);
                Int32 webLicenses = LicenseCount(LicenseInfo.MsModule.MSWEB);
            
                    // A user counts as the same when name, computer and client type all match
                    // ignoring case; a reconnect gets its old session back and takes no new seat.
                    Services.RemoteUserInfo user = m_ActiveUsers.FirstOrDefault(delegate (Services.RemoteUserInfo userInfo) {
                        return string.Compare(userInfo.UserName, userName, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                               string.Compare(userInfo.ComputerName, computerName, StringComparison.CurrentCultureIgnoreCase) == 0 &&
                               string.Compare(userInfo.ClientType, clientType, StringComparison.CurrentCultureIgnoreCase) == 0;
                    });
                    if (null != user)
                    {
                        sessionId = user.SessionId;
                    }
                    else if (activeWorkstationUsers < workstationLicenses + webLicenses)
                    {
                        // Example: with 3 active users, 2 workstation and 2 web seats, 3 < 4 so a
                        // seat is given and the count becomes 4; the next new user is refused
                        // because 4 < 4 fails.
                        do
                        {
                            // The current time is the session ID; the loop repeats until it
                            // differs from every active session, so two connects within one clock
                            // tick still get distinct IDs.
                            sessionId = DateTime.Now;
                        } while (null != m_ActiveUsers.FirstOrDefault(delegate (Services.RemoteUserInfo userInfo) {
                            return userInfo.SessionId == sessionId;
                        }));
                        // Counted here so the returned Counts include the new user.
                        ++activeWorkstationUsers;
                        m_ActiveUsers.Add(new Services.RemoteUserInfo
                        {
                            SessionId = sessionId,
                            UserName = userName,
                            ComputerName = computerName,
                            ClientType = clientType,
                        });
                    }

                // Counts holds active users, workstation seats and web seats, in that order.
                return new Services.RemoteConnectInfo
                {
                    SessionId = sessionId,
                    Counts = new int[] { activeWorkstationUsers, workstationLicenses, webLicenses },
                };
            }
        }
        /// <summary>
        /// Get the current connect to user status
        /// </summary>
        public Boolean IsConnected(Services.RemoteUserInfo userInfo)
        {
            lock (m_ActiveUsers)
            {
                // Matches by session ID only, unlike Connect.
                Services.RemoteUserInfo user = m_ActiveUsers.FirstOrDefault(u => u.SessionId == userInfo.SessionId);
                if (null != user) return true;
                Int32 activeWorkstationUsers = m_ActiveUsers.Count;
                Int32 workstationLicenses = LicenseCount(LicenseInfo.MsModule.MSWS);
                Int32 webLicenses = LicenseCount(LicenseInfo.MsModule.MSWEB);

                if (activeWorkstationUsers < workstationLicenses + webLicenses)
                {
                    // A session not in the list is added back as given, keeping its ID, as long as
                    // a seat is free.
                    m_ActiveUsers.Add(userInfo);
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Disconnect the current user
        /// </summary>
        public void Disconnect(Services.RemoteUserInfo userInfo)
        {
            lock (m_ActiveUsers)
            {
                // Unknown session IDs are ignored.
                Services.RemoteUserInfo user = m_ActiveUsers.FirstOrDefault(u => u.SessionId == userInfo.SessionId);
                if (null != user)
                {
                    m_ActiveUsers.Remove(user);
                }
            }
        }

        #endregion Remoting Members

        #region Internal Members

        internal String JsonLicenseCodes
        {
            // An empty license serializes to "{}", reported here as an empty string; an error text
            // starting with "#" is returned unchanged.
            get { return (m_JsonLicenseCodes == "{}") ? "" : m_JsonLicenseCodes; }

            private set
            {
                lock (this)
                {
                    // Input that deserializes to null, such as the empty string Restart passes,
                    // becomes an empty LicenseCodes.
                    LicenseCodes license_codes = JsonConvert.DeserializeObject<LicenseCodes>(value) ?? new LicenseCodes();
                    // act_code is dropped before the JSON is stored, and null fields are left out
                    // of the stored text.
                    license_codes.act_code = null;
                    m_JsonLicenseCodes = JsonConvert.SerializeObject(license_codes, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    // Without srvr_license no module map is built, so every module reads as not
                    // licensed; the deactivation JSON built by SaveLicense does not set that
                    // field.
                    m_ModulesLicenseInfo = (license_codes.srvr_license == null) ? null : LicenseInfo.ModulesLicenseInfo(license_codes);
                }
            }
        }

        internal Status LicenseStatus(LicenseInfo.MsModule module)
        {
            lock (this)
            {
                // Nothing loaded means not licensed, even for the two free module values below.
                if (null == m_ModulesLicenseInfo) return Status.NotLicensed;
                switch (module)
                {
                    case LicenseInfo.MsModule.None:
                    // These two module values count as licensed whenever a license map is loaded.
                    case LicenseInfo.MsModule.NoneFree: return Status.Licensed;
                    default:
                        // A module the license data does not hold was never licensed.
                        if (!m_ModulesLicenseInfo.TryGetValue(module, out var moduleInfo) || null == moduleInfo) return Status.NotLicensed;
                        // Expiration is compared with today's date strictly, so a module expiring
                        // today is already Expired; an Expiration of DateTime.MinValue reads as
                        // NotLicensed.
                        return (DateTime.Now.Date < moduleInfo.Expiration) ? Status.Licensed : (DateTime.MinValue < moduleInfo.Expiration) ? Status.Expired : Status.NotLicensed;
                }
            }
        }

        public int LicenseCount(LicenseInfo.MsModule module)
        {
            lock (this)
            {
                // An expired or missing license, or a module the license data does not hold, gives
                // zero, which blocks new connects.
                return (null != m_ModulesLicenseInfo && m_ModulesLicenseInfo.TryGetValue(module, out var moduleInfo) && null != moduleInfo && DateTime.Now.Date < moduleInfo.Expiration) ? moduleInfo.Count : 0;
            }
        }

        internal static LicenseManager Instance
        {
            // Throws NotYetInstantiatedException until the constructor has run; the setter can
            // replace or clear the instance.
            get { if (null == m_Instance) throw new NotYetInstantiatedException("License manager"); return m_Instance; }
            set { m_Instance = value; }
        }

        #endregion

        internal LicenseManager(String licenseDirectory)
        {
            lock (m_InstanceLock)
            {
                // A second construction throws before any field is set.
                if (null != m_Instance) throw new System.Exception("Trying to create a second instance of the license manager.");
                m_Instance = this;
            }
            m_LicenseDirectory = licenseDirectory;
            // The directory must exist before Restart reads or deletes files in it.
            Utilities.CreateDirectory(m_LicenseDirectory);
            m_LicenseFileName = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MetaServerLicenseFileName, "Log.dat");
            // Loads the license at once, so the instance is usable right after construction.
            Start();
        }

        #region Manager Functions

        public void Start()
        {
            lock (this)
            {
                // Restart can call SaveLicense, which locks this again on the same thread; Monitor
                // locks are re-entrant, so this does not block.
                Restart();
            }
        }

        public ServerComputerInfo ServerComputerInfo
        {
            get
            {
                // m_ActivatedComputerId is null until Restart has matched a license to this
                // machine.
                ActivationRecord record = ActivationAgent.GetComputerInfo(m_ActivatedComputerId);
                return new ServerComputerInfo
                {
                    ComputerId = record.LicenseCodes.act_computer_id ?? "",
                    ComputerName = record.LicenseCodes.act_computer_name ?? "",
                    WinOsInfo = record.LicenseCodes.info_win_os ?? "",
                };
            }
        }

        public Boolean ComputerIdMatch(String act_computer_id)
        {
            ActivationRecord record = ActivationAgent.GetComputerInfo(m_ActivatedComputerId);
            // Compares the given ID with the one ActivationAgent returns for the activated
            // computer.
            return ComputerInfo.ComputerIdMatch(act_computer_id, record.LicenseCodes.act_computer_id);
        }

        public void Restart()
        {
            // State is cleared first, so any early return or exception below leaves the server
            // unlicensed.
            m_ActivatedComputerId = null;
            JsonLicenseCodes = "";
            try
            {
                string log_license_string = string.Empty;
                string log_time_stamp = string.Empty;
                if (File.Exists(m_LicenseFileName))
                {
                    // The decrypted text is a 25-character timestamp followed by the license JSON,
                    // as SaveLicense writes it.
                    ActivationAgent.DecryptLicFileContents(File.ReadAllText(m_LicenseFileName), out log_license_string);
                    // "yyyy-MM-dd HH-mm-ss-fffff" is exactly 25 characters, hence the fixed
                    // prefix; shorter text throws and lands in the catch below.
                    log_time_stamp = log_license_string.Substring(0, 25);
                    LastLicenseChangeUtc = DateTime.ParseExact(log_time_stamp, "yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture);
                }
                Utilities.DeleteFile(Path.Combine(m_LicenseDirectory, "MetaSever.CBLicense"));
                String licenseFileName = Path.Combine(m_LicenseDirectory, "MetaServer.CBLicense");
                String[] licenseContent = new String[] { };
                // Lines are the flag ("0" after deactivation, "1" otherwise), the timestamp, then
                // the JSON, which spans several lines because SaveLicense writes it indented.
                if (File.Exists(licenseFileName)) licenseContent = File.ReadAllLines(licenseFileName);

                // Neither file present means no activation yet: no error, just unlicensed.
                if (licenseContent.Length == 0 && string.IsNullOrEmpty(log_license_string)) return;
                // Only one of the two files present is treated as corrupt.
                if (licenseContent.Length == 0 || string.IsNullOrEmpty(log_license_string))
                {
                    throw new System.Exception("Corrupt license.");
                }
                // The plain file's timestamp line must equal the timestamp inside the encrypted
                // copy.
                if (log_time_stamp != licenseContent[1]) throw new System.Exception("Corrupt license.");
                // Joining all lines without separators drops their line breaks, and removing
                // "\r\n" from flag plus decrypted text does the same, so s1 equals s2 only when
                // both files hold the same timestamp and JSON.
                string s1 = String.Join("", licenseContent);
                string s2 = (licenseContent[0] + log_license_string).Replace("\r\n", "");
                if (s1 != s2)
                {
                    throw new System.Exception("Corrupt license.");
                }
                string cfgLicenseText = string.Empty;
                // Text past the timestamp is the license JSON; a bare timestamp leaves it empty.
                if (25 < log_license_string.Length)
                {
                    cfgLicenseText = log_license_string.Substring(25);
                }
                // Only an active license is checked against this machine and refreshed; a
                // deactivated one goes straight to the setter.
                if ("0" != licenseContent[0])
                {
                    LicenseCodes licenseCodes = JsonConvert.DeserializeObject<LicenseCodes>(cfgLicenseText);
                    // ActivationAgent reports the local computer ID for the stored one, and
                    // ComputerIdMatch decides whether they are the same machine.
                    var localComputerID = ActivationAgent.GetComputerInfo(licenseCodes.act_computer_id).LicenseCodes.act_computer_id;
                    if (!ComputerInfo.ComputerIdMatch(licenseCodes.act_computer_id, localComputerID))
                    {
                        EvlaNia.DebugInfo.LogException.WriteError("MetaServer", MetaServer.ServerValues(false), Label, licenseCodes.act_computer_id + "\r\n" + localComputerID);
                        String errorMessage = "Computer ID mismatch.";
                        // Set directly rather than through the setter, so the module map stays
                        // null and the server stays unlicensed while the error and license text
                        // remain readable.
                        m_JsonLicenseCodes = "#" + errorMessage + cfgLicenseText;
                        EvlaNia.DebugInfo.LogException.WriteError("MetaServer", MetaServer.ServerValues(false), Label, errorMessage);
                        return;
                    }
                    // Recorded only after the machine matched.
                    m_ActivatedComputerId = licenseCodes.act_computer_id;
                    // Refresh failures are swallowed, so the stored license still loads below.
                    try
                    {
                        ServerSettings serverSettings = ServerSettings.Instance;
                        EvlaNia.Dialogs.LicenseProxySettings proxy = new EvlaNia.Dialogs.LicenseProxySettings((ActivationAgent.ProxyType)serverSettings.ProxyType, serverSettings.ProxyHost, serverSettings.ProxyPort, serverSettings.ProxyUserName, serverSettings.ProxyPassword);
                        // The proxy comes from the server settings; without internet the stored
                        // license is used as it is.
                        if (Utilities.IsInternetAvailable("Refresh License", proxy))
                        {
                            licenseCodes.info_metaserver_version = MetaServerVersion;
                            var licenseInfoData = JsonConvert.SerializeObject(licenseCodes);
                            var refreshedLicenseCfg = EvlaNia.License.RefreshLicense.Refresh(MetaServer.GetTempDirectory(), licenseInfoData, proxy);
                            // An empty answer for a "PRP" license without sua_expiration leads to
                            // a second Refresh call with its last argument false.
                            if (string.IsNullOrEmpty(refreshedLicenseCfg) && "PRP" == licenseCodes.srvr_license)
                            {
                                if (!licenseCodes.sua_expiration.HasValue)
                                {
                                    refreshedLicenseCfg = EvlaNia.License.RefreshLicense.Refresh(MetaServer.GetTempDirectory(), licenseInfoData, proxy, false);
                                }
                            }
                            if (!string.IsNullOrEmpty(refreshedLicenseCfg))
                            {
                                // Both files are rewritten with the refreshed JSON; queues are
                                // left alone because refreshQueues is false.
                                SaveLicense(refreshedLicenseCfg, false, false);
                                cfgLicenseText = refreshedLicenseCfg;
                            }
                        }
                    }
                    catch { }
                }
                // Rebuilds the module map from the stored or refreshed JSON.
                JsonLicenseCodes = cfgLicenseText;
            }
            catch (System.Exception e)
            {
                // Any failure, including a corrupt license or an unparsable timestamp, keeps the
                // map null from the reset above and stores "#" plus the message.
                m_JsonLicenseCodes = "#" + e.Message;
                EvlaNia.DebugInfo.LogException.WriteError("MetaServer", MetaServer.ServerValues(false), Label, e.Message);
            }
        }

        public void Stop()
        {
        }

        /// <summary>
        /// Stores new license JSON in both files and reloads the module map; deactivate writes a
        /// stripped record with flag "0", and refreshQueues controls whether the workflow queues
        /// are reset.
        /// </summary>
        internal void SaveLicense(String jsonLicenseCodes, Boolean deactivate, Boolean refreshQueues = true)
        {
            lock (this)
            {
                string licenseFileName = Path.Combine(m_LicenseDirectory, "MetaServer.CBLicense");
                if (deactivate)
                {
                    var codes = JsonConvert.DeserializeObject<LicenseCodes>(jsonLicenseCodes);
                    // Without a serial and for this one act_company value, deactivation removes
                    // both license files and leaves the loaded state untouched.
                    if (codes.serial == null && "DorreNia" == codes.act_company)
                    {
                        Utilities.DeleteFile(licenseFileName);
                        Utilities.DeleteFile(this.m_LicenseFileName);
                        return;
                    }
                    else
                    {
                        // Only the identity fields are kept, so the reloaded license carries no
                        // module data.
                        jsonLicenseCodes = JsonConvert.SerializeObject(new LicenseCodes
                        {
                            serial = codes.serial,
                            act_computer_id = codes.act_computer_id,
                            act_company = codes.act_company,
                            act_name = codes.act_name,
                            act_email = codes.act_email
                        }, Formatting.Indented,
                        new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                }

                // The setter stores a normalized copy, but the files below receive the text as
                // passed in.
                JsonLicenseCodes = jsonLicenseCodes;

                // UTC timestamp in the 25-character format Restart parses back.
                var updatedDateTimeStr = DateTime.UtcNow.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture);
                // Flag, timestamp and JSON, the exact layout Restart's consistency check rebuilds.
                File.WriteAllLines(licenseFileName, new string[] { (deactivate) ? "0" : "1",updatedDateTimeStr, jsonLicenseCodes});
                // The encrypted copy holds the same timestamp and JSON with no flag.
                ActivationAgent.EncryptLicFileContents(updatedDateTimeStr + jsonLicenseCodes, out var enryptedLicfile);
                File.WriteAllText(m_LicenseFileName, enryptedLicfile);

                ServerSettings.Instance.LicenseReminder = "";

                if (refreshQueues)
                {
                    // Each queue setter receives -1 after the license change.
                    WorkflowManager.Instance.SetExtractQueues(-1);
                    WorkflowManager.Instance.SetSeparateClassifyQueues(-1);
                    WorkflowManager.Instance.SetSeparateQueues(-1);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Computer details returned by LicenseManager.ServerComputerInfo, with empty strings in place
    /// of nulls.
    /// </summary>
    class ServerComputerInfo
    {
        internal String ComputerId;
        internal String ComputerName;
        internal String WinOsInfo;
    }
}
