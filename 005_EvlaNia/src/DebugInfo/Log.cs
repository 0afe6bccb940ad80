using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Environment;

namespace EvlaNia.DebugInfo
{
    public class Log
    {
        /// <summary>
        /// This is a single process-wide lock. It serialises name selection across threads but not
        /// across processes.
        /// </summary>
        private static readonly object Lock = new object();

        public readonly bool Enabled;
        public readonly string Dir = string.Empty;
        private readonly string m_ThreadId;
        private int m_FileNumber;

        // Properties for log file writing retry.
        private const int RetryLimit = 3;
        private const int RetryDelayMilliseconds = 2000;

        public static string FileName(bool log, string moduleId, string traceId, string fileExtension)
        {
            string logPathName = string.Empty;

            if (log)
            {
                lock (Lock)
                {
                    // the filename contains a timestamp. Some other thread could have created a file at the same moment.
                    // To avoid this, the timestamp is taken again until the file name is not in use.
                    DateTime ts;
                    string logDir;
                    do
                    {
                        ts = DateTime.Now;
                        // The file goes under <module data>\Log\yyyy\MM. The year and month come
                        // from the same timestamp as the file name.
                        logDir = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, moduleId, "Log"), ts.ToString("yyyy")), ts.ToString("MM"));

                        // Milliseconds keep names unique within this process. The loop retakes the
                        // time until the name is unused.
                        logPathName = Path.Combine(logDir, ts.ToString(@"yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture)
                            + "_"
                            + traceId
                            + "_"
                            + fileExtension);

                    }
                    while (File.Exists(logPathName));
                    // Only the directory is created, not the file, so another process could still
                    // take the same name before it is written.
                    Utilities.CreateDirectory(logDir);
                }
            }

            return logPathName;
        }

        public static string DirectoryName(bool log, string moduleId)
        {
            string logDir = string.Empty;

            if (log)
            {
                lock (Lock)
                {
                    DateTime ts = DateTime.Now;
                    // The year and month are the folder's only time component, for example
                    // ...\Log\2024\03 for any day in March.
                    logDir = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, moduleId, "Log"), ts.ToString("yyyy")), ts.ToString("MM"));

                    Utilities.CreateDirectory(logDir);
                }
            }

            return logDir;
        }

        private string FileName(string functionName)
        {
            return Path.Combine(Dir, string.Format("{0:D6} - {1:yyyy-MM-dd_HH.mm.ss.fff} - {2}.txt", ++m_FileNumber, DateTime.Now, functionName));
        }

        private string FileName(string subDirectory, string documentName)
        {
            string logPath = Path.Combine(Dir, subDirectory);
            Utilities.CreateDirectory(logPath);
            return Path.Combine(logPath, string.Format("{0:D6} - {1:yyyy-MM-dd_HH.mm.ss.fff} {2}.txt", ++m_FileNumber, DateTime.Now, documentName));
        }

        /// <summary>
        /// Initialize and start a new log sequence in the given directory.
        /// </summary>
        /// <param name="root">
        /// The directory in which to create a new log sequence. If null, log goes to null device.
        /// </param>
        /// <param name="actionId">
        /// The name of the log directory, which will have appended to it an index to avoid collisions.
        /// </param>
        public Log(string root = null, string actionId = "")
        {
            // An empty or null root disables every Write, and no directory is created.
            Enabled = !string.IsNullOrEmpty(root);
            if (Enabled)
            {
                lock (Lock)
                {
                    m_ThreadId = Thread.CurrentThread.ManagedThreadId.ToString();
                    Directory.CreateDirectory(root);
                    int index = 0;
                    do
                    {
                        // The first free index is taken: "Vrs 001", then "Vrs 002" if that exists,
                        // and so on. The check and the create happen under the process lock only.
                        Dir = Path.Combine(root, string.Format("{0} {1:D3}", actionId, ++index));
                    }
                    while (Directory.Exists(Dir));
                    Directory.CreateDirectory(Dir);
                    m_FileNumber = 0;
                }
            }
        }


        /// <summary>
        /// Write a single line into the log sequence.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="content">The content to write into the named text file</param>
        public void Write(string functionName, string content)
        {
            if (Enabled)
            {
                AppendList(FileName(functionName), new List<string> { content });
            }
        }

        /// <summary>
        /// Write an exception into the log sequence.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="exc">The exception to write into the named text file</param>
        public void Write(string functionName, Exception exc)
        {
            if (Enabled)
            {
                var content = new List<string>();
                WriteExceptionInformation(content, exc, 0, 0);

                content.Add("*****************************************************");
                content.Add("ThreadId:  \t" + m_ThreadId);
                content.Add("*****************************************************");

                // Exceptions end with the thread id footer instead of the usual header line.
                AppendList(FileName(functionName), content, false);
            }
        }

        public static void WriteExceptionInformation(List<string> content, Exception exc, int innerLevel, int subLevelIndex)
        {
            if (exc != null)
            {
                content.Add($"********** Exception Information, level({innerLevel}.{subLevelIndex}) **********");

                content.Add($"Message:   \t{exc.Message}");
                content.Add($"Type:      \t{exc.GetType()}");
                content.Add($"Source:    \t{exc.Source}");
                content.Add($"TargetSite:\t{exc.TargetSite}");
                content.Add($"StackTrace:\t{exc.StackTrace}");

                subLevelIndex = 0;
                // For an AggregateException only its inner list is followed. Otherwise the single
                // InnerException is used, and a null entry is skipped by the recursive null check.
                var allExceptions = exc is AggregateException exceptions
                    ? new List<Exception>(exceptions.InnerExceptions)
                    : new List<Exception> { exc.InnerException };
                foreach (var innerException in allExceptions)
                {
                    WriteExceptionInformation(content, innerException, innerLevel + 1, ++subLevelIndex);
                }
            }
        }

        /// <summary>
        /// Write a pair of info strings into the log sequence.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="infos">The dicitonary containing the the key-value string pairs</param>
        public void Write(string functionName, IDictionary<string, string> infos)
        {
            if (Enabled)
            {
                AppendList(FileName(functionName), infos.Select(delegate (KeyValuePair<string, string> info) { return info.Key + ":\t" + info.Value; }).ToList());
            }
        }

        /// <summary>
        /// Write a pair of info strings into the log sequence.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="infos">The vector containing the the key-value string pairs</param>
        public void Write(string functionName, List<(string, string)> infos)
        {
            if (Enabled)
            {
                AppendList(FileName(functionName), infos.Select(delegate (ValueTuple<string, string> info) { return info.Item1 + ":\t" + info.Item2; }).ToList());
            }
        }

        /// <summary>
        /// Write value strings into the log sequence.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="values">The strings of value to be written into the named text file</param>
        public void Write(string functionName, IEnumerable<string> values)
        {
            if (Enabled)
            {
                AppendList(FileName(functionName), values.ToList());
            }
        }

        /// <summary>
        /// Write value strings into the log sequence.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="key">Each key to be written out</param>
        /// <param name="values">The strings of value to be written into the named text file</param>
        public void Write(string functionName, string key, IEnumerable<string> values)
        {
            if (Enabled)
            {
                AppendList(FileName(functionName), values.Select(delegate (string value) { return key + ":\t" + value; }).ToList());
            }
        }

        /// <summary>
        /// Write a matrix of strings into the log sequence, separating columns by comma.
        /// 
        /// Long result lists are truncated.
        /// </summary>
        /// <param name="functionName">The name of the text file to be written</param>
        /// <param name="content">The strings of value to be written into the named text file</param>
        public void Write(string functionName, string[][] content, int maxLineCount)
        {
            if (Enabled)
            {
                var lines = new List<string>();
                // Up to maxLineCount rows are written. A "..." marker is added only when more rows
                // exist; with 10 rows and a limit of 3, three rows are written plus "...".
                for (int i = 0; i <= maxLineCount && i < content.Length; ++i)
                {
                    if (i >= maxLineCount)
                    {
                        lines.Add("...");
                    }
                    else
                    {
                        lines.Add(string.Join(", ", content[i]));
                    }
                }
                AppendList(FileName(functionName), lines);
            }
        }

        /// <summary>
        /// Write an entry that appears in a separate directory, typically for an error case.
        /// </summary>
        /// <param name="subDirectory">The name of the subdirectory of the log to store this information in.</param>
        /// <param name="documentName">The name of the document file to write.</param>
        /// <param name="content">The string to write into the document.</param>
        public void WriteError(string subDirectory, string documentName, string content)
        {
            if (Enabled)
            {
                AppendList(FileName(subDirectory, documentName), new List<string> { content });
            }
        }

        // Write log content into an open file
        // The log writing operation in a shared network might fail with an exception. This is because the same log file can be accessed by multiple windows service instances across multiple VM's and a simple retry mechanism has been adopted.
        private void AppendList(string fileName, List<string> content, bool writeThreadId = true)
        {
            // This gives four attempts in total (i = 3..0), with 2 s pauses between them, so about
            // 6 s at most before the last error is rethrown.
            for (var i = RetryLimit; i >= 0; i--)
            {
                try
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        if (writeThreadId)
                        {
                            sw.WriteLine("ThreadId=" + m_ThreadId);
                        }
                        foreach (string line in content)
                        {
                            sw.WriteLine(line);
                        }
                    }
                    // A retry after a partial write appends again, which can duplicate lines in
                    // the file.
                    break; // successfully completed
                }
                catch
                {
                    if (i > 0) // leave Exception to the caller for last retry
                    {
                        Thread.Sleep(RetryDelayMilliseconds);
                        continue; // retry
                    }
                    throw; // rethrow
                }
            }
        }

        public static string WarningMessage(ServerInfo serverInfo, string moduleId)
        {
            string warning = string.Format("When this option is selected, the communication information is saved on disk.\r\n" +
                                           "This feature should only be used temporarily during testing.\r\n" +
                                           "\r\n" +
                                           "On the client side, during setup, the information is saved in:\r\n" +
                                           "  {0}", MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, moduleId, "Log"));

            // and if present, on the server side, too
            // The log directory of the action queue
            string logDirectory = Path.Combine(serverInfo.Info["SN." + MsEnvironment.SpecialName.ModuleDataDataDirectory.ToString()], "Log");

            if (!string.IsNullOrEmpty(logDirectory))
            {
                warning += string.Format("\r\n\r\nOn the server side, the action queues save the information in:\r\n  {0}", logDirectory);
            }
            return warning;
        }
    }

}
