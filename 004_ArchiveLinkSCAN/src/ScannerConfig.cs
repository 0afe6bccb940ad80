/*
 * Top-level scanner settings: a RfcIniPath string and a list of ScanProfile entries, which the
 * constructor sets to empty rather than null.
 */
using ArchiveLinkCommon;
using System.Collections.Generic;

namespace ArchiveLinkSCAN
{
    public class ScannerConfig
    {
        public string RfcIniPath { get; set; }
        public List<ScanProfile> Profiles { get; set; }
        public ScannerConfig() { RfcIniPath = ""; Profiles = new List<ScanProfile>(); }
    }
}
