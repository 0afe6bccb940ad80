/*
 * Holds the state passed along for one URL download: the position of the link, the link itself and
 * the directory documents are exported from. Index starts at -1 and Link starts as an empty Link.
 */
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace MetaServer.Actions.Actions
{
    class DownloadUrlActionSettings
    {
        internal int Index;
        internal Link Link;
        internal string DocumentForExportDirectory;
        internal DownloadUrlActionSettings(string documentForExportDirectory)
        {
            Index = -1;
            Link = new Link();
            DocumentForExportDirectory = documentForExportDirectory;
        }
    }
}
