/*
 * Wraps an NLog logger behind level checks taken from an AppLoggerConfig, so callers log through
 * one object whose settings are fixed when it is built. GetInstance or Default builds it. Unless
 * the configured level is exactly 0, the constructor swaps the default logger for a private
 * factory's logger. That logger always sends to a local UDP viewer and also writes to a file when
 * the config asks for it. Debug, Info and Error each test their bit of the level first; Trace
 * passes straight through.
 */
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

namespace ArchiveLinkCommon
{
    public class AppLogger
    {
        public AppLoggerConfig Config { get; private set; }

        /// <summary>
        /// The field initializer runs before this body, so logger already holds the global
        /// LogManager logger when the level is 0. A null logLevel is not equal to 0 in lifted
        /// comparison, so it still builds the custom logger; getLogLevel then gives 0 and the gated
        /// methods stay silent.
        /// </summary>
        private AppLogger(AppLoggerConfig cfg)
        {
            Config = cfg;
            if (cfg.logLevel == 0)
                return;
            logger = CreateCustomLogger();
        }

        private static readonly string LogEntryLayout = "${date:format=yyyy-MM-dd HH\\:mm\\:ss.fff} thread[${threadid}] (${level:uppercase=true}): ${message}. ${exception:format=ToString}";

        /// <summary>
        /// Used as is only when the level is 0; otherwise the constructor replaces it, so it is
        /// never null after construction.
        /// </summary>
        private readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();


        #region LOG - Functions

        /// <summary>
        /// Trace is not gated by any level bit, so it reaches the targets whatever logLevel holds.
        /// </summary>
        public void Trace(string message, params object[] values)
        {
            logger.Trace(message, values);
        }


        public void Trace(string message)
        {
            logger.Trace(message);
        }

        public void Debug(string message)
        {
            if (Config.isLogDebug())
                logger.Debug(message);
        }

        public void Debug(string message, params object[] values)
        {
            if (Config.isLogDebug())
                logger.Debug(message, values);
        }


        public void Info(string message, params object[] values)
        {
            if (Config.isLogInfo())
                logger.Info(message, values);
        }

        public void Info(string message)
        {
            if (Config.isLogInfo())
                logger.Info(message);
        }

        public void Error(string message)
        {
            if (Config.isLogError())
                logger.Error(message);
        }

        public void Error(string message, params object[] values)
        {
            if (Config.isLogError())
                logger.Error(message, values);
        }

        public static AppLogger GetInstance(AppLoggerConfig loggerConfig)
        {
            return new AppLogger(loggerConfig);
        }

        #endregion

        public bool NoSapAccess()
        {
            return Config != null && Config.isNoSapAccess();
        }

        /// <summary>
        /// DBG_ALL turns on the error, info and debug bits; MODE_UDP sets no mode bit, so no file
        /// target is made and entries go only to UDP.
        /// </summary>
        public static AppLogger Default()
        {
            return new AppLogger(new AppLoggerConfig
            {
                logLevel = AppLoggerConfig.DBG_ALL,
                logMode = AppLoggerConfig.MODE_UDP
            });
        }

        private NLog.Logger CreateCustomLogger()
        {
            // A separate LogFactory keeps these targets and rules out of the global LogManager
            // configuration that other loggers share.
            var factory = new NLog.LogFactory();
            LoggingConfiguration cfg = new LoggingConfiguration();

            if (Config.hasLogModeFile())
            {
                // WriteThrough together with AutoFlush pushes every entry to disk as soon as it is
                // written, and ConcurrentWrites lets several processes append to the same file.
                var fileTarget = new FileTarget { 
                    Name = "file_log",
                    FileName = Config.logFile, 
                    Layout = LogEntryLayout, 
                    FileAttributes = Win32FileAttributes.WriteThrough,
                    ConcurrentWrites = true,
                    AutoFlush = true,
                };
                cfg.AddTarget("file_log", fileTarget);
                // The range Trace to Error leaves Fatal entries out of the file.
                var fileRule = new LoggingRule("*", NLog.LogLevel.Trace, NLog.LogLevel.Error, fileTarget);
                cfg.LoggingRules.Add(fileRule);
            }

            const string logaddress = "udp://localhost:7071";

            var udpTarget = new NLogViewerTarget
            {
                Name = "udp_log",
                Address = logaddress
            };
            cfg.AddTarget("udp_log", udpTarget);
            // With no maximum level, every entry from Trace upward, Fatal included, goes to the
            // fixed local UDP address.
            var udpRule = new LoggingRule("*", NLog.LogLevel.Trace, udpTarget);
            cfg.LoggingRules.Add(udpRule);

            factory.Configuration = cfg;
            return factory.GetCurrentClassLogger();
        }
    }
}
