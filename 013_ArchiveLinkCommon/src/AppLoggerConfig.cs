/*
 * Holds the logging settings as nullable ints read as bit flags: logLevel picks which message
 * kinds pass and logMode picks the outputs. A null value counts as 0.
 */
using System;

namespace ArchiveLinkCommon
{
    public class AppLoggerConfig
    {
        public string logFile { get; set; }
        /// <summary>
        /// MODE_FILE and MODE_NOSAPSYS are separate bits that can be combined, for example 9 gives
        /// both. MODE_UDP is 0 and sets no bit, because the UDP target is always added.
        /// </summary>
        public const int MODE_NOSAPSYS = 8;
        public const int MODE_UDP = 0;
        public const int MODE_FILE = 1;
        public int? logLevel { get; set; }

        public const int DBG_ERROR = 1;
        public const int DBG_INFO = 2;
        public const int DBG_DEBUG = 4;
        /// <summary>
        /// 7 is 1|2|4, all three level bits; a level of 3 logs errors and info but not debug.
        /// </summary>
        public const int DBG_ALL = 7;

        public int? logMode { get; set; }

        public int getLogMode()
        {
            if (logMode != null)
                return (int)logMode;
            return 0;
        }

        public int getLogLevel()
        {
            if (logLevel != null)
                return (int)logLevel;
            return 0;
        }


        public bool isNoSapAccess()
        {
            return (getLogMode() & MODE_NOSAPSYS) == MODE_NOSAPSYS;
        }

        public bool isLogError()
        {
            return (getLogLevel() & DBG_ERROR) == DBG_ERROR;
        }

        public bool isLogInfo()
        {
            return (getLogLevel() & DBG_INFO) == DBG_INFO;
        }

        public bool isLogDebug()
        {
            return (getLogLevel() & DBG_DEBUG) == DBG_DEBUG;
        }

        public bool hasLogModeFile()
        {
            // A file is written only when both the MODE_FILE bit is set and a file name is given.
            return !String.IsNullOrEmpty(logFile) && (getLogMode() & MODE_FILE) == MODE_FILE;
        }
    }
}
