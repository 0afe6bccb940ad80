/*
 * Collects lines in a temporary text file per folder and tag, then on Close copies them into the
 * module's dated log tree and deletes the temporary file. Open writes a three-line header naming
 * module, log root and log function, and Append adds timestamped lines. Close reads the header
 * back to choose where the permanent copy goes, and uses fixed names if the header is missing or
 * malformed. ActivityLogNameValueDict keeps a JSON name-value file beside the temporary log, whose
 * presence Close can require.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.DebugInfo
{
    public class ActivityLog
    {
        /// <summary>
        /// Each tag names both a subfolder of the temporary folder and the temporary file inside
        /// it, via FullPath.
        /// </summary>
        public enum Tag { Azure, AzureParallel, AzureTrace, Vrs, VrsWorker, AzureForm, AzureFormTrace,
                            AzureSummarize, AzureSummarizeTrace, AzureParallelTrace }
 
        public static void Open(string tempLogFileFolder, Tag tempLogFileTag,
                                string moduleId, string logRoot, string logFunction, bool startNew = false)
        {
            string filename = FullPath(tempLogFileFolder, tempLogFileTag);

            // - optionally, make sure that no file with the same name already exists
            if (startNew) { Utilities.DeleteFile(filename); }
            // - if the file does not exist yet, create a new one and write the header information
            if (!File.Exists(filename))
            { 
                // The module id is checked only when a header is about to be written; reopening an
                // existing file skips both the check and the header.
                if (string.IsNullOrEmpty(moduleId))
                {
                    throw new ArgumentNullException("Internal error: MetaServer ActivityLog class Open method requires non-empty moduleId");
                }
                // Append adds its own timestamp, so the first line reads "<time> moduleId=..." and
                // an empty line follows the header. Close handles the prefix by taking each value
                // after the last '='.
                Append(tempLogFileFolder, tempLogFileTag,
                       string.Format("moduleId={0}\r\nlogRoot={1}\r\nlogFunction={2}\r\n", moduleId, logRoot, logFunction), true);
            }
        }

        public static void Append(string tempLogFileFolder, Tag tempLogFileTag, string logTextLine, bool create = true)
        {
            string filename = FullPath(tempLogFileFolder, tempLogFileTag);

            // - optionally, make sure that the file exists and create an empty one
            if ((!File.Exists(filename)) & create)
            {
                // A missing file is created empty with its folders, so Append works without Open,
                // but the file then has no header.
                string path = Path.GetDirectoryName(filename);
                if (!Directory.Exists(path))
                {
                    Utilities.CreateDirectory(path);
                }
                File.Create(filename).Dispose();
            }

            // - write out the new logTextLine, prefixed with a timestamp
            if (File.Exists(filename))
            {
                // When create is false and the file is missing, nothing is written; the timestamp
                // uses DateTime's default current-culture format.
                using (var logFile = File.AppendText(filename))
                {
                    DateTime now = DateTime.Now;
                    logFile.WriteLine($"{now} {logTextLine}");
                }
            }
        }

        /// <summary>
        /// Returns without acting when the temporary file is missing. It also returns when
        /// dictRequired is true and the dictionary file is missing; the temporary file then stays
        /// for a later Close.
        /// </summary>
        public static void Close(string tempLogFileFolder, Tag tempLogFileTag, bool dictRequired = true)
        {
            string filename = FullPath(tempLogFileFolder, tempLogFileTag);

            if (File.Exists(filename))
            {
                ActivityLogNameValueDict dict = new ActivityLogNameValueDict(tempLogFileFolder, tempLogFileTag);
                if ((! dict.FileExists()) && dictRequired)
                {
                    return;
                }

            }
            else
            {
                return;
            }

            string moduleId = string.Empty;
            string logRoot = string.Empty;
            string logFunction = string.Empty;

            // - read all lines of the log file
            string[] logLines = File.ReadAllLines(filename);

            // - the first three lines comprise the headers for module id, log root and log function
            bool logLinesError = logLines.Length < 3;
            if (!logLinesError)
            {
                string moduleIdLine = logLines[0];
                string logRootLine = logLines[1];
                string logFunctionLine = logLines[2];

                // - check the format: we expect the three headers to precede the list of log
                //   lines
                if (!(moduleIdLine.Contains("=") && logRootLine.Contains("=") && logFunctionLine.Contains("=")))
                {
                    logLinesError = true;
                }

                // - if the format is appropriate, create the final log file name, basically
                //   using all three headers
                if (!logLinesError)
                {
                    // Each value is the text after the last '=', which drops any timestamp prefix;
                    // a value containing '=' keeps only its final part, so "logRoot=a=b" yields
                    // "b".
                    moduleId = moduleIdLine.Substring(moduleIdLine.LastIndexOf('=') + 1);
                    logRoot = logRootLine.Substring(logRootLine.LastIndexOf('=') + 1);
                    logFunction = logFunctionLine.Substring(logFunctionLine.LastIndexOf('=') + 1);
                    if (string.IsNullOrEmpty(moduleId) || string.IsNullOrEmpty(logRoot) || string.IsNullOrEmpty(logFunction))
                    {
                        logLinesError = true;
                    }
                }

                // The module id and root become directory names and the function becomes a file
                // name, so each is checked against the matching invalid-character set.
                if (!logLinesError && ((moduleId.IndexOfAny(Path.GetInvalidPathChars()) != -1) || (logRoot.IndexOfAny(Path.GetInvalidPathChars()) != -1) || (logFunction.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)))
                {
                    logLinesError = true;
                }
            }

            if (logLinesError)
            {
                // Any header problem (fewer than three lines, a line without '=', an empty value
                // or an invalid character) sends the whole content to these fixed names.
                moduleId = "MetaServer";
                logRoot = "ActivityLog";
                logFunction = "Close";
            }

            // Yields year and month subfolders under the module's Log data folder. new Log then
            // adds a numbered "logRoot NNN" subfolder, and Write stores every line, header
            // included, in a file named after the log function.
            string logDirectoryname = Log.DirectoryName(true, moduleId);
            Log log = new Log(logDirectoryname, logRoot);

            log.Write(logFunction, new List<string>(logLines));

            // - and remove the temporary log file
            File.Delete(filename);

            // - if this is a VRS coordinator action, also close the temporary ActivityLog
            //   file for the corresponding VRS worker.
            if (Tag.Vrs == tempLogFileTag)
            {
                // The worker file sits in the same folder and goes under the names read from the
                // coordinator's header, in its own numbered subfolder.
                filename = FullPath(tempLogFileFolder, Tag.VrsWorker);

                if (!File.Exists(filename))
                {
                    return;
                }
                // - read all lines of the log file
                logLines = File.ReadAllLines(filename);

                Log logVrsW = new Log(logDirectoryname, logRoot);

                logVrsW.Write(logFunction, new List<string>(logLines));

                // - and remove the temporary log file
                File.Delete(filename);

            }
        }
        /// <summary>
        /// For folder "T" and tag Vrs, the result is T\Vrs\ActivityTemp-Vrs.txt.
        /// </summary>
        public static string FullPath(string tempLogFileFolder, Tag tempLogFileTag)
        {
            return Path.Combine(Path.Combine(tempLogFileFolder, tempLogFileTag.ToString()), 
                                string.Format("ActivityTemp-{0}.txt", tempLogFileTag));
        }

        /// <summary>
        /// Suffix "Dict" with tag Azure gives ActivityTemp-AzureDict.txt in the Azure subfolder.
        /// </summary>
        public static string FullPath(string tempLogFileFolder, Tag tempLogFileTag, string suffix)
        {
            return Path.Combine(Path.Combine(tempLogFileFolder, tempLogFileTag.ToString()), 
                                string.Format("ActivityTemp-{0}{1}.txt", tempLogFileTag, suffix));
        }
    }

    class ActivityLogNameValueDict
    {
        public Dictionary<string, string> NameValueDict
        {
            set
            {
                nameValueDict = value;
            }
            get
            {
                // Loads the file on first read; a missing file yields an empty dictionary.
                if (!DictInitialized)
                {
                    DePersistDict();                    
                }
                return nameValueDict;
            }
        }
        Dictionary<string, string> nameValueDict;

        bool DictInitialized { get; set; }

        // file name of persisted dictionary
        string DictFileName { get; }
    
        public ActivityLogNameValueDict(string tempLogFileFolder, ActivityLog.Tag tempLogFileTag)
        {
            DictFileName = ActivityLog.FullPath(tempLogFileFolder, tempLogFileTag, "Dict");
        }

        public bool FileExists()
        {
            return System.IO.File.Exists(DictFileName);
        }

        public void Write(IList<KeyValuePair<string,string>> keyValueList, bool updateIsAllowed = false)
        {
            // Reloads from disk first, so pairs already saved to the same file are kept when the
            // merged dictionary is written back.
            DePersistDict();
            bool changed = false;
            foreach (KeyValuePair<string, string> keyValue in keyValueList)
            {
                if (WriteInternal(keyValue.Key, keyValue.Value, updateIsAllowed))
                {
                    changed = true;
                }
            }
            if (changed)
            {
                PersistDict();
            }
        }

        bool WriteInternal(string key, string value, bool updateIsAllowed = false)
        {
            // A new key is always added, and an existing key is replaced only when updateIsAllowed
            // is true.
            if ((!NameValueDict.ContainsKey(key)) | updateIsAllowed)
            {
                NameValueDict[key] = value;
                return true;
            }
            return false;
        }

        void DePersistDict()
        {
            if (System.IO.File.Exists(DictFileName))
            {
                string dictString = System.IO.File.ReadAllText(DictFileName);
                NameValueDict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(dictString);
            }
            else
            {
                NameValueDict = new Dictionary<string, string>();
            }
            DictInitialized = true;

        }
        void PersistDict()
        {
            string dictString = Newtonsoft.Json.JsonConvert.SerializeObject(NameValueDict);
            string path = Path.GetDirectoryName(DictFileName);
            if (!Directory.Exists(path))
            {
                Utilities.CreateDirectory(path);
            }
            // Overwrites the whole file with the serialized dictionary.
            System.IO.File.WriteAllText(DictFileName, dictString);
        }
    }
}
