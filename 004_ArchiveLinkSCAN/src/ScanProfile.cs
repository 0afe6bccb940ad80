/*
 * Holds the settings of one scan profile as a ConfigObject whose SectionName always returns the
 * shared static value "scan-profile". The constructor fills in defaults, so a profile that is
 * never configured still has usable folder, pattern, interval and active values.
 */
using ArchiveLinkCommon;

namespace ArchiveLinkSCAN
{
    public class ScanProfile : ConfigObject
    {
        public static readonly string sectionName = "scan-profile";
        public override string Name { get; set; }
        public string WatchDirectory { get; set; }
        public string ProcessedFolder { get; set; }
        public string ErrorFolder { get; set; }
        public string FilePattern { get; set; }
        public string RfcDestination { get; set; }
        public string DocType { get; set; }
        public string ContRep { get; set; }
        public string ArchiveObject { get; set; }
        public string SapObject { get; set; }
        public string Description { get; set; }
        public int PollIntervalSec { get; set; }
        public string Barcode { get; set; }
        public bool IsActive { get; set; }
        public override string SectionName { get { return sectionName; } }
        /// <summary>
        /// Defaults are "processed" and "error" for the folders, "*.*" for the pattern, a
        /// PollIntervalSec of 30 and active; string properties not set here, such as RfcDestination
        /// or DocType, start null, while Name and WatchDirectory start empty.
        /// </summary>
        public ScanProfile() { Name = ""; WatchDirectory = ""; ProcessedFolder = "processed"; ErrorFolder = "error"; FilePattern = "*.*"; PollIntervalSec = 30; IsActive = true; }
    }
}
