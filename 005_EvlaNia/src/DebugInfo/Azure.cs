/*
 * Wraps the static ActivityLog calls in objects that remember one temporary log folder and tag, so
 * callers need not repeat them. ALogger hands out two lazily created shared instances, and
 * ASimpleLogger returns a new instance on every call. A caller first uses Open, or Attach to reuse
 * a folder already opened, then Append any number of times, then Close. Close clears the folder,
 * so later Append and Close calls do nothing until the next Open or Attach.
 */
using System.IO;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Environment;

namespace EvlaNia.DebugInfo
{
    public class ALogger
    {
        /// <summary>
        /// Two separate shared instances let two independent logs be open at once; each is created
        /// on the first call to its getter.
        /// </summary>
        private static ALogger instance;
        private static ALogger instanceTwo;

        private string Directory
        {
            get;
            set;
        }

        private ActivityLog.Tag LogTag
        {
            get;
            set;
        }

        protected ALogger()
        {
        }

        public static ALogger GetALogger()
        {
            if (instance == null)
            {
                instance = new ALogger();
            }
            return instance;
        }

        public static ALogger GetALoggerTwo()
        {
            if (instanceTwo == null)
            {
                instanceTwo = new ALogger();
            }
            return instanceTwo;
        }


        /// <summary>
        /// The header is written only if the temporary file does not exist yet, or after startNew
        /// deletes it. The tag name serves as log root and the tag name plus " Trace" as log
        /// function, so tag Azure gives root "Azure" and function "Azure Trace".
        /// </summary>
        public void Open(string directory, string moduleName, ActivityLog.Tag logTag, bool startNew = false)
        {
            Directory = directory;
            LogTag = logTag;
            ActivityLog.Open(Directory, logTag, moduleName, logTag.ToString(), logTag.ToString() + " Trace", startNew);
        }
        /// <summary>
        /// No header is written here; if the file is absent, the first Append creates it without
        /// one, and Close then files it under the fallback MetaServer names.
        /// </summary>
        public void Attach(string directory, ActivityLog.Tag logTag)
        {
            Directory = directory;
            LogTag = logTag;
        }
        public void Append(string textLine)
        {
            if (string.IsNullOrEmpty(Directory))
            {
                return;
            }
            ActivityLog.Append(Directory, LogTag, textLine);
        }
        public void Close()
        {
            if (string.IsNullOrEmpty(Directory))
            {
                return;
            }
            // Passing false lets the temporary file be filed even when no dictionary file sits
            // beside it.
            ActivityLog.Close(Directory, LogTag, false);
            Directory = null;
        }
    }

    public class ASimpleLogger : IALogger
    {

        private string Directory
        {
            get;
            set;
        }

        private ActivityLog.Tag LogTag
        {
            get;
            set;
        }

        protected ASimpleLogger()
        {
        }

        public static IALogger GetALogger()
        {

            return new ASimpleLogger();
        }

        public void Open(string directory, string moduleName, ActivityLog.Tag logTag, bool startNew = false)
        {
            Directory = directory;
            LogTag = logTag;
            ActivityLog.Open(Directory, logTag, moduleName, logTag.ToString(), logTag.ToString() + " Trace", startNew);
        }

        public void Attach(string directory, ActivityLog.Tag logTag)
        {
            Directory = directory;
            LogTag = logTag;
        }

        public void Append(string textLine)
        {
            if (string.IsNullOrEmpty(Directory))
            {
                return;
            }
            ActivityLog.Append(Directory, LogTag, textLine);
        }

        public void Close()
        {
            if (string.IsNullOrEmpty(Directory))
            {
                return;
            }
            ActivityLog.Close(Directory, LogTag, false);
            Directory = null;
        }
    }
}
