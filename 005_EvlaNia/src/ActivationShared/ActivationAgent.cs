/*
 * Builds, encrypts and processes license codes for the Activate, Deactivate and Refresh operations
 * against a license API reached over HTTP. On the client side, machine details are gathered into
 * an ActivationRecord, which is serialized to JSON and encrypted into a code. The online "Auto"
 * methods then pass that code straight to the Check and Final methods, while SaveEncryptedFile
 * writes manual codes to disk instead. The Check, Final and Deactivate methods decrypt a code, GET
 * the server record by serial, validate it, modify it and PUT it back; the Final methods also
 * return an encrypted activation file that LicenseInfoFromFileContents decrypts and checks for
 * expiry. The only shared state is the static lookup tables and BaseUri, which is resolved once
 * from configuration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Newtonsoft.Json;

namespace ActivationShared
{
    /// <summary>
    /// Has no instance state: every member is static, and the proxy settings are passed as
    /// parameters to each network call rather than stored.
    /// </summary>
    public class ActivationAgent
    {
        /// <summary>
        /// The member name, not its number, is stored in act_method and compared through
        /// ToString(), so renaming a member changes the stored value and makes existing codes fail
        /// the method checks below.
        /// </summary>
        public enum ActivationMethod
        {
            Online,
            Manual
        }

        /// <summary>
        /// Inside ActivationRecord this enum is serialized by Newtonsoft.Json as its number
        /// (Activate 0, Deactivate 1, Refresh 2), so reordering members would make existing codes
        /// decode as another type and be rejected by GetLicenseRecordJson; act_operation_type, by
        /// contrast, stores the name string.
        /// </summary>
        public enum OperationType
        {
            Activate,
            Deactivate,
            Refresh
        }

        /// <summary>
        /// Maps each operation to the fixed file name used by SaveEncryptedFile, so a folder holds
        /// at most one pending request file of each kind and a new save overwrites the old one.
        /// </summary>
        public static readonly Dictionary<OperationType, string> CodeFileName =
            new Dictionary<OperationType, string>
            {
                {OperationType.Activate, "ActivationRequest.ALIC"},
                {OperationType.Deactivate, "DeactivationRequest.DLIC"},
                {OperationType.Refresh, "RefreshRequest.RLIC"}
            };

        /// <summary>
        /// Lifetimes in days for manually exchanged codes: Deactivate and Refresh entries set the
        /// expiry of saved request files, while the Activate and Refresh entries set the expiry of
        /// files issued by ActivateFinal and RefreshFinal for the Manual method.
        /// </summary>
        private static readonly Dictionary<OperationType, double> CodeDaysToLive =
            new Dictionary<OperationType, double>
            {
                {OperationType.Activate, 1},
                {OperationType.Deactivate, 1},
                {OperationType.Refresh, 3}
            };

        /// <summary>
        /// Online codes and online-issued activation files expire five minutes after creation, so
        /// they must be used within the same session that produced them.
        /// </summary>
        private const double AutoCodeMinutesToLive = 5;

        private const string DefaultBaseUri = "https://licapi.licensing.example/api/licensecode/";

        /// <summary>
        /// Runtime BaseUri, preferring <c>appSettings["LicenseApiBaseUri"]</c>.
        /// Falls back to <see cref="DefaultBaseUri"/> when the key is missing or
        /// blank. The value is trimmed and suffixed with a trailing slash so it can
        /// be concatenated directly with a serial or route fragment.
        /// </summary>
        private static string ResolveBaseUri()
        {
            string configured = ConfigurationManager.AppSettings["LicenseApiBaseUri"];
            if (string.IsNullOrWhiteSpace(configured))
                return DefaultBaseUri;

            configured = configured.Trim();
            // A trailing slash is added only when missing, e.g. a configured "  x/api " becomes
            // "x/api/", so callers can append a serial or "serial/metaserver-version" directly.
            return configured.EndsWith("/") ? configured : configured + "/";
        }

        /// <summary>
        /// Static initializers run once per type, so appSettings is read a single time; editing the
        /// setting later in the process has no effect until restart.
        /// </summary>
        private static readonly string BaseUri = ResolveBaseUri();

        /// <summary>
        /// Separates the summary of an error message from its follow-up instruction;
        /// SplitErrorMessage relies on it.
        /// </summary>
        private const char MessageSplitChar = '~';

        /// <summary>
        /// Returns a record holding only machine name, computer id and OS details; serial, user
        /// details, method and operation type are left for the caller to fill in before a code is
        /// built.
        /// </summary>
        public static ActivationRecord GetComputerInfo(string computerId = null)
        {
            return new ActivationRecord
            {
                LicenseCodes = new LicenseCodes
                {
                    act_computer_name = Environment.MachineName,
                    act_computer_id = ComputerInfo.ComputerId(computerId),
                    info_win_os = ComputerInfo.WindowsInfo()
                }
            };
        }

        public static void SetIpInfo(ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName,
            string proxyPassword, LicenseCodes licenseCodes)
        {
            // The enum is passed as its number, so the numeric values of ProxyType must stay
            // aligned with what ComputerInfo and IPLookup expect.
            string ip = ComputerInfo.MyPublicIp((int) proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
            // When no public IP is found, the four IP fields of licenseCodes are left exactly as
            // they were rather than cleared.
            if (!string.IsNullOrEmpty(ip))
            {
                ActivationRecord ipInfo = IPLookup.GetInfo(ip, (int) proxyType, proxyHost, proxyPort, proxyUserName,
                    proxyPassword);
                licenseCodes.act_ip = ip;
                licenseCodes.act_ip_location = ipInfo.LicenseCodes.act_ip_location;
                licenseCodes.act_ip_lat_long = ipInfo.LicenseCodes.act_ip_lat_long;
                licenseCodes.act_ip_trustlevel = ipInfo.LicenseCodes.act_ip_trustlevel;
            }
        }

        /// <remarks>Throws exceptions</remarks>
        public static void LicenseActivateAuto(ActivationRecord activationRecord,
            out LicenseCodes actFileObj,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            LicenseCodes licCodes = activationRecord.LicenseCodes;

            // The method is forced to Online because LicenseStringFromLicCodes throws for any
            // other value; this and the operation type are written into the caller's record, not a
            // copy.
            licCodes.act_method = ActivationMethod.Online.ToString();
            activationRecord.OperationType = OperationType.Activate;
            LicenseStringFromLicCodes(activationRecord, out string licenseCode);
            // Running the check first makes an exhausted license fail before any record change;
            // ActivateFinal fetches the record again and repeats the count test, so each step
            // stands on its own.
            ActivateCheck(licenseCode, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
            ActivateFinal(licenseCode, out string encryptedActFileContents, out string fileName, proxyType, proxyHost, proxyPort,
                proxyUserName, proxyPassword);

            // ActivateFinal gave the file a five-minute expiry for the Online method, so parsing
            // it immediately passes the expiry test in LicenseInfoFromFileContentsEnforcement.
            LicenseInfoFromFileContents("Activation in-memory", encryptedActFileContents, out actFileObj);
        }

        /// <remarks>Throws exceptions</remarks>
        public static void LicenseDeactivateAuto(ActivationRecord activationRecord,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            activationRecord.LicenseCodes.act_method = ActivationMethod.Online.ToString();
            activationRecord.OperationType = OperationType.Deactivate;
            // The deactivation code carries a five-minute expiry set by
            // ExpiringLicenseStringFromLicCodes, which Deactivate checks against the current UTC
            // time.
            ExpiringLicenseStringFromLicCodes(activationRecord, out string deactivationCode);
            Deactivate(deactivationCode, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
        }

        /// <remarks>Throws exceptions</remarks>
        public static void LicenseRefreshAuto(ActivationRecord activationRecord,
            out LicenseCodes actFileObj,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            LicenseCodes licCodes = activationRecord.LicenseCodes;

            licCodes.act_method = ActivationMethod.Online.ToString();
            activationRecord.OperationType = OperationType.Refresh;
            ExpiringLicenseStringFromLicCodes(activationRecord, out string refreshCode);
            // RefreshCheck's result is ignored here, so the refresh is always performed; only
            // LicenseRefreshAutoIfForced makes it depend on the server's force flag.
            RefreshCheck(refreshCode, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
            RefreshFinal(refreshCode, out string encryptedActFileContents, out string fileName, proxyType, proxyHost, proxyPort,
                proxyUserName, proxyPassword);

            LicenseInfoFromFileContents("Refresh in-memory", encryptedActFileContents, out actFileObj);
        }

        public static void LicenseRefreshAutoIfForced(ActivationRecord activationRecord,
            out LicenseCodes actFileObj,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            // Stays null when the server does not request a refresh, which is how callers tell
            // that no new activation data was produced.
            actFileObj = null;

            LicenseCodes licCodes = activationRecord.LicenseCodes;
            licCodes.act_method = ActivationMethod.Online.ToString();
            activationRecord.OperationType = OperationType.Refresh;
            ExpiringLicenseStringFromLicCodes(activationRecord, out string refreshCode);
            // When the server's act_force_refresh is not "YES", the only server write is the
            // optional version update; that helper swallows its own failures, so this branch does
            // not throw from it.
            if (!RefreshCheck(refreshCode, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword, out LicenseCodes dbLicRec))
            {
                UpdateMetaServerVersionIfChanged(activationRecord.LicenseCodes, dbLicRec, proxyType, proxyHost,
                    proxyPort, proxyUserName, proxyPassword);
                return;
            }
            RefreshFinal(refreshCode, out string encryptedActFileContents, out string fileName, proxyType, proxyHost, proxyPort,
                proxyUserName, proxyPassword);

            LicenseInfoFromFileContents("Refresh in-memory", encryptedActFileContents, out actFileObj);
        }

        /// <remarks>Throws exceptions</remarks>
        public static string SaveEncryptedFile(string folderName, OperationType operationType,
            ActivationRecord activationRecord)
        {
            // Only the listed fields are copied, so a saved request file never carries IP data,
            // activation counts, force-refresh flags or activation dates from the caller's record.
            var record = new ActivationRecord
            {
                OperationType = activationRecord.OperationType,
                LicenseCodes = new LicenseCodes
                {
                    serial = activationRecord.LicenseCodes.serial,
                    act_company = activationRecord.LicenseCodes.act_company,
                    act_name = activationRecord.LicenseCodes.act_name,
                    act_email = activationRecord.LicenseCodes.act_email,
                    act_computer_name = activationRecord.LicenseCodes.act_computer_name,
                    act_computer_id = activationRecord.LicenseCodes.act_computer_id,
                    act_code_expiration = activationRecord.LicenseCodes.act_code_expiration,
                    act_method = activationRecord.LicenseCodes.act_method,
                    info_win_os = activationRecord.LicenseCodes.info_win_os,
                    info_metaserver_version = activationRecord.LicenseCodes.info_metaserver_version
                }
            };
            LicenseCodes licCodes = record.LicenseCodes;

            string fullFileName = Path.Combine(folderName, CodeFileName[operationType]);

            // Files are only written for the Manual method; online codes go straight to the server
            // through the Auto methods instead.
            if (ActivationMethod.Manual.ToString() != licCodes.act_method)
            {
                throw new Exception($"Internal error. Incorrect activation method.");
            }

            // Activate requests keep whatever expiration was copied from the caller, while the
            // others get a fresh one: a Refresh saved at time T expires at T plus 3 days, a
            // Deactivate at T plus 1 day.
            if (OperationType.Activate != operationType)
            {
                licCodes.act_code_expiration = DateTime.UtcNow.AddDays(CodeDaysToLive[operationType]);
            }

            // The operationType argument overrides the record's own type, so the file kind and the
            // embedded type always agree with the file name chosen above.
            record.OperationType = operationType;

            // Null fields are omitted from the JSON, which keeps unset properties out of the
            // encrypted file; deserialization later treats missing fields as null.
            string actFileContentsClear = JsonConvert.SerializeObject(record,
                Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
            EncryptLicFileContents(actFileContentsClear, out string actFileContents);
            File.WriteAllText(fullFileName, actFileContents);

            // Returns only the file name, not the full path, so callers must combine it with
            // folderName themselves to locate the file.
            return CodeFileName[operationType];
        }

        /// <remarks>Throws exceptions</remarks>
        public static void LicenseInfoFromFile(string fullFileName, out LicenseCodes actFileObj)
        {
            string actFileContents = File.ReadAllText(fullFileName);
            LicenseInfoFromFileContents(fullFileName, actFileContents, out actFileObj);
        }

        /// <remarks>Throws exceptions</remarks>
        public static void LicenseInfoFromFileContents(
            string fullFileName, string actFileContents, out LicenseCodes actFileObj)
        {
            // Decryption failures surface as exceptions from DecryptLicFileContents before any
            // JSON parsing or expiry check happens.
            DecryptLicFileContents(actFileContents, out string decrypted);

            LicenseInfoFromFileContentsEnforcement(fullFileName, decrypted, out actFileObj);
        }

        /// <summary>
        /// Validates and returns pertinent values associated with an uploaded file.
        /// </summary>
        /// <param name="uploadedLicenseString">>Generally uploaded from a client</param>
        /// <remarks>Throws exceptions</remarks>
        public static void ActivateCheck(string uploadedLicenseString,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            // Only the server record matters here; the decrypted client record is fetched but not
            // used beyond the serial and type checks inside GetLicenseRecordJson.
            GetLicenseRecordJson(uploadedLicenseString, OperationType.Activate,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword,
                out ActivationRecord dummyActivationRecord,
                out LicenseCodes dbLicRec);

            // A count of zero or below means no activations remain, e.g. a record with act_count 0
            // is reported as in use on the machine named in the record.
            if (dbLicRec.act_count < 1)
            {
                throw new Exception(ErrMsgNoActivationsRemaining(dbLicRec));
            }
        }

        /// <summary>
        /// Public entry that discards the fetched record and returns only whether a refresh is
        /// forced.
        /// </summary>
        public static bool RefreshCheck(string uploadedLicenseString,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            return RefreshCheck(uploadedLicenseString, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword,
                out LicenseCodes dbLicRec);
        }

        /// <summary>
        /// Does the license's record have act_force_refresh set ("YES")?
        /// Test it and return it in dbLicRec - further actions may be necessary.
        /// </summary>
        /// <remarks>Throws exceptions</remarks>
        private static bool RefreshCheck(string uploadedLicenseString,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword,
            out LicenseCodes dbLicRec)
        {
            GetLicenseRecordJson(uploadedLicenseString, OperationType.Refresh,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword,
                out ActivationRecord dummyActivationRecord,
                out dbLicRec);

            // A missing or empty flag counts as not forced, as does any value other than "YES" in
            // any letter case; "REFRESHED", written by RefreshFinal, therefore returns false until
            // the server sets the flag again.
            string actForceRefresh = dbLicRec.act_force_refresh;
            if (string.IsNullOrEmpty(actForceRefresh))
            {
                return false;
            }
            return "YES" == actForceRefresh.ToUpper();
        }

        /// <summary>
        /// PUT the local info_metaserver_version to the license API when it differs
        /// from the database record. Skipped when the local version is empty, there
        /// is no database record, the versions already agree, or act_computer_id is
        /// empty or does not match.
        ///
        /// Any failure is swallowed.
        /// </summary>
        private static void UpdateMetaServerVersionIfChanged(
            LicenseCodes localLicRec, LicenseCodes dbLicRec,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            try
            {
                string localVersion = localLicRec.info_metaserver_version;
                if (string.IsNullOrEmpty(localVersion))
                    return;

                // A null server record or an unchanged version means there is nothing to update,
                // so no request is sent.
                if (dbLicRec == null || localVersion == dbLicRec.info_metaserver_version)
                    return;

                // The version is only reported for the machine the license is bound to; a
                // mismatched or empty computer id is skipped to avoid writing another machine's
                // data.
                if (string.IsNullOrEmpty(localLicRec.act_computer_id) ||
                    localLicRec.act_computer_id != dbLicRec.act_computer_id)
                    return;

                // Newtonsoft.Json serializes a KeyValuePair as an object with "Key" and "Value"
                // properties, so the body has the computer id under Key and the version under
                // Value.
                string body = JsonConvert.SerializeObject(
                    new System.Collections.Generic.KeyValuePair<string, string>(
                        localLicRec.act_computer_id, localVersion));
                Put(BaseUri + dbLicRec.serial + "/metaserver-version",
                    "application/json; charset=UTF-8", body,
                    proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
            }
            catch
            {
                // Silent; failures here must not reach the caller.
            }
        }

        /// <remarks>Throws exceptions</remarks>
        public static void ActivateFinal(string uploadedLicenseString,
            out string encryptedActFileContents, out string fileName,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            // The uploaded code must be an Activate code; GetLicenseRecordJson rejects any other
            // type before the server record is used.
            GetLicenseRecordJson(uploadedLicenseString, OperationType.Activate,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword,
                out ActivationRecord aRecObject,
                out LicenseCodes dbLicRec);
            LicenseCodes actLicCodes = aRecObject.LicenseCodes;

            encryptedActFileContents = null;
            // The suggested file name is the serial plus ".ACT", e.g. serial "ABC" gives
            // "ABC.ACT".
            fileName = dbLicRec.serial + ".ACT";
            string dbICJson;
            string dbLicRecJson;

            // Repeated here because the record may have changed since ActivateCheck ran, and the
            // count must not go below zero through this path.
            if (dbLicRec.act_count < 1)
            {
                throw new Exception(ErrMsgNoActivationsRemaining(dbLicRec));
            }

            // The client's identity, machine and IP details replace those on the server record,
            // binding the license to the activating machine.
            dbLicRec.act_company = actLicCodes.act_company;
            dbLicRec.act_name = actLicCodes.act_name;
            dbLicRec.act_email = actLicCodes.act_email;
            dbLicRec.act_computer_name = actLicCodes.act_computer_name;
            dbLicRec.act_computer_id = actLicCodes.act_computer_id;
            dbLicRec.act_ip = actLicCodes.act_ip;
            dbLicRec.act_ip_location = actLicCodes.act_ip_location;
            dbLicRec.act_ip_lat_long = actLicCodes.act_ip_lat_long;
            dbLicRec.act_ip_trustlevel = actLicCodes.act_ip_trustlevel;
            dbLicRec.act_method = actLicCodes.act_method;
            dbLicRec.info_win_os = actLicCodes.info_win_os;
            dbLicRec.info_metaserver_version = actLicCodes.info_metaserver_version;
            // The first activation time is set once and kept across later activations, while the
            // last activation time is refreshed each time.
            if (!dbLicRec.act_date_time_first.HasValue)
                dbLicRec.act_date_time_first = DateTime.UtcNow;
            dbLicRec.act_date_time_last = DateTime.UtcNow;

            // Online files expire after five minutes and Manual files after one day; any other
            // method string aborts before the count is touched.
            if (ActivationMethod.Online.ToString() == actLicCodes.act_method)
            {
                dbLicRec.act_code_expiration =
                    DateTime.UtcNow.AddMinutes(AutoCodeMinutesToLive);
            }
            else if (ActivationMethod.Manual.ToString() == actLicCodes.act_method)
            {
                dbLicRec.act_code_expiration = DateTime.UtcNow.AddDays(CodeDaysToLive[OperationType.Activate]);
            }
            else
            {
                throw new Exception($"Internal error (missing activation method). Activation failed.");
            }

            // One activation is consumed per successful call, e.g. a count of 2 becomes 1 in both
            // the issued file and the server record.
            dbLicRec.act_count = dbLicRec.act_count - 1;
            // The file is encrypted from JSON taken before act_code and act_operation_type are
            // reassigned, so those two fields in the file keep the values fetched from the server,
            // while the PUT body carries the new ones.
            dbICJson = JsonConvert.SerializeObject(dbLicRec);
            dbLicRec.act_code = dbICJson;
            EncryptLicFileContents(dbICJson, out encryptedActFileContents);

            dbLicRec.act_operation_type = OperationType.Activate.ToString();
            dbLicRecJson = JsonConvert.SerializeObject(dbLicRec);
            // The record is written only after the file contents are built; if the PUT fails, the
            // exception propagates and the caller gets no usable result.
            Put(BaseUri + dbLicRec.serial, "application/json; charset=UTF-8", dbLicRecJson,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
        }

        /// <remarks>Throws exceptions</remarks>
        public static void RefreshFinal(string uploadedLicenseString, out string encryptedActFileContents,
            out string fileName, ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName,
            string proxyPassword)
        {
            GetLicenseRecordJson(uploadedLicenseString, OperationType.Refresh,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword,
                out ActivationRecord aRecObject,
                out LicenseCodes dbLicRec);
            LicenseCodes actLicCodes = aRecObject.LicenseCodes;

            encryptedActFileContents = null;
            fileName = dbLicRec.serial + ".ACT";
            string dbICJson;
            string dbLicRecJson;

            // A refresh code must carry an expiry; one already past the current UTC time is
            // refused.
            if (!actLicCodes.act_code_expiration.HasValue)
            {
                throw new Exception($"Refresh file is missing expiration date/time. Refresh failed.");
            }
            if (DateTime.Compare(actLicCodes.act_code_expiration.Value, DateTime.UtcNow) < 0)
            {
                throw new Exception(
                    $"Refresh file has expired. Please contact support@licensing.example to request a refresh of the license.");
            }

            // Both the computer id and the customer name must match the server record exactly
            // (ordinal, case-sensitive), so a code from another machine or user cannot refresh
            // this license.
            if (!string.Equals(actLicCodes.act_computer_id, dbLicRec.act_computer_id))
            {
                throw new Exception($"Computer ID mismatch. Refresh failed.");
            }

            if (!string.Equals(actLicCodes.act_name, dbLicRec.act_name))
            {
                throw new Exception($"Customer Name mismatch. Refresh failed.");
            }

            // Unlike activation, the first activation time, count and IP details are left
            // untouched; only the last time, expiry, method, OS and version change.
            dbLicRec.act_date_time_last = DateTime.UtcNow;

            // Online files expire after five minutes and Manual files after three days.
            if (ActivationMethod.Online.ToString() == actLicCodes.act_method)
            {
                dbLicRec.act_code_expiration = DateTime.UtcNow.AddMinutes(AutoCodeMinutesToLive);
            }
            else if (ActivationMethod.Manual.ToString() == actLicCodes.act_method)
            {
                dbLicRec.act_code_expiration = DateTime.UtcNow.AddDays(CodeDaysToLive[OperationType.Refresh]);
            }
            else
            {
                throw new Exception($"Internal error (missing activation method). Refresh failed.");
            }

            dbLicRec.act_method = actLicCodes.act_method;
            dbLicRec.info_win_os = actLicCodes.info_win_os;
            dbLicRec.info_metaserver_version = actLicCodes.info_metaserver_version;

            dbICJson = JsonConvert.SerializeObject(dbLicRec);
            dbLicRec.act_code = dbICJson;
            EncryptLicFileContents(dbICJson, out encryptedActFileContents);

            dbLicRec.act_operation_type = OperationType.Refresh.ToString();
            // The force flag is reset only in the server record, after the file was encrypted, so
            // the next RefreshCheck returns false until the server sets "YES" again.
            dbLicRec.act_force_refresh = "REFRESHED";
            dbLicRecJson = JsonConvert.SerializeObject(dbLicRec);
            Put(BaseUri + dbLicRec.serial, "application/json; charset=UTF-8", dbLicRecJson,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
        }

        /// <remarks>Throws exceptions</remarks>
        public static void Deactivate(string uploadedDlicString, ProxyType proxyType, string proxyHost, int proxyPort,
            string proxyUserName, string proxyPassword)
        {
            GetLicenseRecordJson(uploadedDlicString, OperationType.Deactivate, proxyType, proxyHost, proxyPort,
                proxyUserName, proxyPassword, out ActivationRecord aRecObject,
                out LicenseCodes dbLicRec);

            LicenseCodes actLicCodes = aRecObject.LicenseCodes;

            // The deactivation code's own expiry is checked first, so a stale code is refused
            // before any identity comparison.
            if (!actLicCodes.act_code_expiration.HasValue)
            {
                throw new Exception($"Deactivation file is missing expiration date/time. Deactivation failed.");
            }
            if (DateTime.Compare(actLicCodes.act_code_expiration.Value, DateTime.UtcNow) < 0)
            {
                throw new Exception(
                    $"Deactivation file has expired. Please contact support@licensing.example to request a release of the license.");
            }

            // The same exact-match rules as refresh apply, so only the bound machine and user can
            // release the license.
            if (!string.Equals(actLicCodes.act_computer_id, dbLicRec.act_computer_id))
            {
                throw new Exception($"Computer ID mismatch. Deactivation failed.");
            }

            if (!string.Equals(actLicCodes.act_name, dbLicRec.act_name))
            {
                throw new Exception($"Customer Name mismatch. Deactivation failed.");
            }

            // Clears every machine binding and activation date so the record looks unactivated;
            // the method and version are still taken from the uploaded code.
            dbLicRec.act_computer_id = null;
            dbLicRec.act_computer_name = null;
            dbLicRec.act_ip = null;
            dbLicRec.act_ip_location = null;
            dbLicRec.act_ip_lat_long = null;
            dbLicRec.act_ip_trustlevel = null;
            dbLicRec.act_date_time_first = null;
            dbLicRec.act_date_time_last = null;
            dbLicRec.act_code_expiration = null;
            dbLicRec.act_method = aRecObject.LicenseCodes.act_method;
            dbLicRec.info_win_os = null;
            dbLicRec.info_metaserver_version = actLicCodes.info_metaserver_version;

            // Returns one activation to the pool, e.g. a count of 0 becomes 1, allowing the next
            // ActivateCheck to pass.
            dbLicRec.act_count = dbLicRec.act_count + 1;
            dbLicRec.act_operation_type = OperationType.Deactivate.ToString();

            string dbLicRecJson = JsonConvert.SerializeObject(dbLicRec);
            Put(BaseUri + dbLicRec.serial, "application/json; charset=UTF-8", dbLicRecJson,
                proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
        }

        public static string[] SplitErrorMessage(string msg)
        {
            // Splits at the first '~' only, e.g. "A~B~C" gives "A" and "B~C"; a message without
            // '~' yields a single element.
            return msg.Split(new[] {MessageSplitChar}, 2);
        }

        /// <summary>
        /// Writes the given record to the server as-is, using the system default proxy; unlike the
        /// flows above, it performs no validation or field changes.
        /// </summary>
        public static void SetActivationInfo(LicenseCodes dbLicRec)
        {
            string dbLicRecJson;

            dbLicRecJson = JsonConvert.SerializeObject(dbLicRec);
            Put(BaseUri + dbLicRec.serial, "application/json; charset=UTF-8", dbLicRecJson,
                ProxyType.Default, "", 0,
                "", "");
        }

        public static void LicenseInfoFromFileContentsEnforcement(string fullFileName,
            string actFileContents, out LicenseCodes actFileObj)
        {
                // Assigned first so the out parameter is set even if deserialization throws.
                actFileObj = null;

            try
            {
                actFileObj = JsonConvert.DeserializeObject<LicenseCodes>(actFileContents);
            }
            catch (JsonReaderException jre)
            {
                // Only JSON syntax errors are rewritten to name the file; other exceptions pass
                // through unchanged.
                throw new Exception(MakeActFileErrorText(fullFileName, jre.Message));
            }

            // A missing expiry is taken as a sign that the file is not an activation file, since
            // activation files produced here always carry one.
            if (!actFileObj.act_code_expiration.HasValue)
            {
                throw new Exception(MakeActFileErrorText(fullFileName,
                    $"Please be sure to select the correct file (usual file extension is .ACT)"));
            }

            // Expired means the expiry is earlier than now in UTC; a file expiring exactly now is
            // still accepted.
            if (0 > DateTime.Compare(actFileObj.act_code_expiration.Value, DateTime.UtcNow))
            {
                throw new Exception(MakeActFileErrorText(fullFileName, "Activation code expired"));
            }
        }

        public static void EncryptLicFileContents(string actFileContentsClear, out string actFileContentsEncrypted)
        {
            actFileContentsEncrypted = null;

            try
            {
                byte[] trialDataBytes = Encoding.UTF8.GetBytes(actFileContentsClear);
                // The text is UTF-8 encoded before encryption, which DecryptLicFileContents
                // mirrors when decoding.
                actFileContentsEncrypted = Crypt.Encrypt(trialDataBytes);
            }
            catch (Exception exception)
            {
                // Any failure is rethrown as a plain Exception carrying only the original message,
                // so callers cannot catch specific exception types from here.
                throw new Exception($"Internal error in EncryptLicFileContents: {exception.Message}");
            }
        }

        public static void DecryptLicFileContents(string actFileContents, out string actFileContentsClear)
        {
            actFileContentsClear = null;

            try
            {
                var decryptedData = Crypt.Decrypt(actFileContents);
                actFileContentsClear = Encoding.UTF8.GetString(decryptedData);
            }
            catch (Crypt.DecryptException)
            {
                throw new Exception("Unable to decrypt the provided file. It may have been corrupted or tampered with.");
            }
            catch (Exception exception)
            {
                throw new Exception($"Internal error in DecryptLicFileContents: {exception.Message}");
            }
        }

        private static void LicenseStringFromLicCodes(ActivationRecord activationRecord,
            out string licenseStringEncrypted)
        {
            licenseStringEncrypted = null;

            // Only online codes are built here; manual codes are written by SaveEncryptedFile
            // instead.
            if (ActivationMethod.Online.ToString() != activationRecord.LicenseCodes.act_method)
            {
                throw new Exception($"Internal error. Incorrect activation method.");
            }

            // The whole ActivationRecord, including the operation type, is serialized with null
            // fields omitted and then encrypted; no expiry is added for activation codes.
            EncryptLicFileContents(JsonConvert.SerializeObject(
                    activationRecord,
                    Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    }),
                out licenseStringEncrypted);
        }

        private static void ExpiringLicenseStringFromLicCodes(ActivationRecord activationRecord,
            out string expiringLicenseStringEncrypted)
        {
            expiringLicenseStringEncrypted = null;

            if (ActivationMethod.Online.ToString() != activationRecord.LicenseCodes.act_method)
            {
                throw new Exception($"Internal error. Incorrect activation method.");
            }

            // Every expiring code gets a fresh five-minute expiry written into the caller's record
            // before serialization, so that value stays on the record afterwards.
            activationRecord.LicenseCodes.act_code_expiration =
                DateTime.UtcNow.AddMinutes(AutoCodeMinutesToLive);
            // Unlike LicenseStringFromLicCodes, null fields are serialized here as explicit nulls.
            EncryptLicFileContents(JsonConvert.SerializeObject(
                    activationRecord,
                    Newtonsoft.Json.Formatting.Indented),
                out expiringLicenseStringEncrypted);
        }

        private static string MakeActFileErrorText(string fullFileName, string message)
        {
            // E.g. file "a.ACT" and message "Activation code expired" give "Unable to use file
            // a.ACT. Activation code expired.".
            return $"Unable to use file {fullFileName}. {message}.";
        }

        private static void GetLicenseRecordJson(string uploadedLicenseString, OperationType operationType,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword,
            out ActivationRecord aRecObject,
            out LicenseCodes dbLicRec)
        {
            // Shared first step of every server-side check: decrypt, parse, and confirm that the
            // serial is present and the code's type matches the operation requested.
            DecryptLicFileContents(uploadedLicenseString, out string uploadedULObjectJson);
            aRecObject = JsonConvert.DeserializeObject<ActivationRecord>(uploadedULObjectJson);
            LicenseCodes actLicCodes = aRecObject.LicenseCodes;
            if (null == actLicCodes.serial)
            {
                throw new Exception($"Uploaded file is not well formed and cannot be used.");
            }

            // Prevents a code of one kind from being used in another flow, e.g. a Refresh code
            // passed to ActivateFinal is rejected here.
            if (aRecObject.OperationType != operationType)
            {
                throw new Exception($"Unable to process code type {aRecObject.OperationType}.");
            }

            string databaseICJson;
            try
            {
                // Get lets WebException escape unwrapped, which is what allows the HTTP status to
                // be inspected below.
                databaseICJson = Get(BaseUri + actLicCodes.serial, "application/json; charset=UTF-8",
                    proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
            }
            catch (WebException ex)
            {
                // A 404 reply gives a "not found" message; any other HTTP error reply reports code
                // 949; failures with no HTTP response, such as timeouts or name resolution errors,
                // report code 805.
                if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null)
                {
                    if (((HttpWebResponse) ex.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new Exception($"Unable to find corresponding record for serial {actLicCodes.serial} (code 404).");
                    }
                    throw new Exception($"Unable to retrieve record for serial {actLicCodes.serial} (code 949).");
                }
                throw new Exception($"Unable to retrieve record for serial {actLicCodes.serial} (code 805).");
            }

            // Left null when no reply text was obtained; callers then dereference the record
            // directly.
            dbLicRec = null;
            if (databaseICJson != null)
            {
                dbLicRec = JsonConvert.DeserializeObject<LicenseCodes>(databaseICJson);
            }
        }

        private static string ErrMsgNoActivationsRemaining(LicenseCodes dbLicRec)
        {
            // The '~' splits this into a summary naming the bound machine and last activation
            // time, and a separate instruction to deactivate there.
            return $"This serial {dbLicRec.serial} is already in use on server " +
                   $"\"{dbLicRec.act_computer_name}\" since {dbLicRec.act_date_time_last} GMT. " +
                   $"{MessageSplitChar}Deactivate the license on \"{dbLicRec.act_computer_name}\" " +
                   $"to release the license.";
        }

        private static string ErrMsgNotActivated(LicenseCodes dbLicRec)
        {
            return $"This serial {dbLicRec.serial} is not activated";
        }

        private static HttpWebRequest NewWebRequest(string uri,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            // The proxy settings apply per request; the URI comes from BaseUri plus a serial or
            // route fragment.
            WebRequest wr = WebRequest.Create(uri);

            switch (proxyType)
            {
                case ProxyType.None:
                    wr.Proxy = null;
                    break;
                case ProxyType.Default:
                    wr.Proxy = WebRequest.DefaultWebProxy;
                    break;
                case ProxyType.FromSettings:
                    // Host and port are joined as text into "host:port" and parsed as an absolute
                    // Uri, so proxyHost must be in a form Uri accepts with the port appended; the
                    // true argument bypasses the proxy for local addresses.
                    wr.Proxy = new WebProxy(new Uri($"{proxyHost}:{proxyPort}"), true)
                    {
                        Credentials = new NetworkCredential(proxyUserName, proxyPassword)
                    };
                    break;
            }


            // An enum value outside the three handled cases leaves the request's default proxy in
            // place.
            return (HttpWebRequest) wr;
        }

        public static void Put(string uri, string contentType, string requestBody,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            try
            {
                HttpWebRequest request = NewWebRequest(uri, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);
                byte[] requestBytes = Encoding.UTF8.GetBytes(requestBody);

                request.ContentType = contentType;
                request.Method = "PUT";
                request.ContentLength = requestBytes.Length;
                request.MediaType = contentType;

                // ServicePointManager settings are process-wide, so forcing TLS 1.2 and adding the
                // certificate callback affect other HTTP calls in the process too.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(requestBytes, 0, requestBytes.Length);
                }

                // GetResponse throws WebException for error statuses, so only success codes reach
                // the check below.
                HttpWebResponse response = (HttpWebResponse) request.GetResponse();
                var status = response.StatusCode;
                response.Close();

                // The API signals a successful update with 204; any other success code, such as
                // 200, is treated as failure.
                if (HttpStatusCode.NoContent != status)
                {
                    throw new Exception($"Unexpected HttpStatusCode: {status}");
                }
            }
            catch (WebException exception)
            {
                // Only the WebException status (e.g. ProtocolError) is kept, not the HTTP code or
                // the response body.
                throw new Exception($"WebException Raised. The following error occurred : {exception.Status}");
            }
            catch (Exception exception)
            {
                // This also catches the status-code exception thrown inside the try, so callers
                // see it with this prefix.
                throw new Exception("The following Exception was raised : " + exception.Message);
            }
        }

        public static string Get(string uri, string contentType,
            ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            HttpWebRequest request =
                NewWebRequest(uri, proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword);

            request.ContentType = contentType;
            request.Method = "GET";
            request.MediaType = contentType;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;

            using (WebResponse response = request.GetResponse())
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    // The content type is matched as an exact, case-sensitive string, so a reply
                    // without "; charset=utf-8" or with different casing is rejected.
                    switch (response.ContentType)
                    {
                        case "text/xml; charset=utf-8":
                            return XmlReply(responseStream);
                        case "application/json; charset=utf-8":
                            return JsonReply(responseStream);
                        default:
                            throw new Exception("Unexpected reply content-type: " + response.ContentType);
                    }
                }
            }
        }

        /// <summary>
        /// The numeric values (None 0, Default 1, FromSettings 2) are passed as integers to
        /// ComputerInfo and IPLookup, and the alias names share those numbers so the switch in
        /// NewWebRequest treats them the same.
        /// </summary>
        public enum ProxyType
        {
            None,
            Default,
            FromSettings,
            // The server's names for the first two.
            NoProxy = None,
            DirectConnection = None,
            use_system_ie_proxy = Default
        }

        private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain,
            System.Net.Security.SslPolicyErrors policyErrors)
        {
            // A certificate is accepted only when there are no SSL policy errors, e.g. a name
            // mismatch or an untrusted chain makes the request fail.
            return policyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        private static string XmlReply(Stream stream)
        {
            using (XmlTextReader reader = new XmlTextReader(stream))
            {
                // DTD processing is prohibited and no resolver is used, so a reply containing a
                // DOCTYPE fails to load and is reported as invalid XML.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.XmlResolver = null;
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.Load(reader);
                }
                catch (Exception)
                {
                    throw new Exception("Invalid xml server reply.");
                }
                // Returns the document re-serialized as a string, which GetLicenseRecordJson then
                // tries to parse as JSON.
                return xmlDoc.InnerXml;
            }
        }

        private static string JsonReply(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                // The body is returned verbatim, without checking that it is valid JSON.
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// This is the unit that is serialized and encrypted into request codes; the operation type is
    /// encoded as a number, as described on OperationType.
    /// </summary>
    public class ActivationRecord
    {
        public ActivationAgent.OperationType OperationType;
        public LicenseCodes LicenseCodes;
    }

    /// <summary>
    /// A plain container of hardware and system identifiers as strings; every property is null
    /// until set.
    /// </summary>
    public class ComputerId
    {
        public string ComputerName { get; set; }
        public string DiskSerialNumber { get; set; }
        public string NetworkMacAddress { get; set; }
        public string WinProductId { get; set; }
        public string NetworkMacDescription { get; set; }
        public string MotherBoardManufacturer { get; set; }
        public string MotherBoardSerial { get; set; }
        public string BiosManufacturer { get; set; }
        public string BiosSerial { get; set; }
        public string CpuProcId { get; set; }
        public string CpuName { get; set; }
    }
}
