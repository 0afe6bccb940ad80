/*
 * Runs one background polling loop per named scan profile. Starting a profile loads its saved
 * settings, opens an SAP connection for it and launches a loop that lists matching files in the
 * watch directory and hands them one at a time to ScanProcessor. Each running loop is tracked by a
 * cancellation source keyed by profile name, and IsRunning, StartProfile and StopProfile all
 * depend on that dictionary. Errors inside a scan are logged and the loop continues; cancellation
 * ends the loop and closes the profile's connection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ArchiveLink;
using ArchiveLinkCommon;
using ArchiveLinkSCAN;

namespace ArchiveLinkSCANNER
{
    /// <summary>
    /// Kümmert sich um das zyklische durchsuchen von Verzeichnissen und Übergibt Bearbeitung an ScanProcessor
    /// </summary>
    public class FileSystemScanner
    {

        /// <summary>
        /// Holds one entry per running profile; an entry is added only after every start check
        /// passes and is removed by StopProfile.
        /// </summary>
        private readonly Dictionary<string, CancellationTokenSource> _tokens
            = new Dictionary<string, CancellationTokenSource>();
        private readonly AppLogger logger = AppLogger.Default();

        public FileSystemScanner()
        {
        }

        public bool IsRunning(string profileName) => _tokens.ContainsKey(profileName);

        /// <summary>
        /// Startet den FileScanner mit den gegebenen Profil
        /// </summary>
        /// <param name="profileName"></param>
        /// <returns>true, wenn start erfolgreich war</returns>
        public bool StartProfile(string profileName)
        {
            // Starting a profile that is already running does nothing and reports success.
            if (IsRunning(profileName)) return true;
           
            // Gespeichertes Profil holen
            SAPOle sapOleComponent = new SAPOle();
            // Each start creates its own SAPOle component, so every profile has a separate
            // connection that only its own loop uses.
            string savedProfile = sapOleComponent.SavedScannerProfileGetByName(profileName);
            ScanProfile profile = new ScanProfile();
            profile.Parse(savedProfile);
            // Verbindung anlegen
            string rfcdest = profile.RfcDestination;
            // ConnectionOpen returns 0 on success; any other value aborts the start.
            if (sapOleComponent.ConnectionOpen(rfcdest) != 0)
            {
                string err = string.Format("Connection Open error: {0}", sapOleComponent.GetLastErrorMsg());
                logger.Error(err);
                return false;
            }
            // A profile without a content repository or a watch directory is refused, because
            // ScanProcessor and ScanOnceAsync both read these values.
            if (string.IsNullOrEmpty(profile.ContRep))
            {
                string err = "Missing Repository Configuration in Scan Profile";
                logger.Error(err);
                return false;
            }
            // Überwachung anlegen
            if (string.IsNullOrEmpty(profile.WatchDirectory))
            {
                string err = "Missing Directory Configuration in Scan Profile";
                logger.Error(err);
                return false;
            }
            var cts = new CancellationTokenSource();
            _tokens[profileName] = cts;
            // The loop task is not awaited: StartProfile returns at once and the loop runs until
            // its token is cancelled.
            _ = Task.Run(() => ScanLoop(sapOleComponent, profile, cts.Token));

            logger.Debug(string.Format("[{0}] Scanner gestartet (Intervall: {1}s, Filter: {2})", profile.Name, profile.PollIntervalSec, "PDF"));
            return true;
        }

        /// <summary>
        ///  Stoppt den FileScanner mit den gegebenen Profil
        /// </summary>
        /// <param name="profileName"></param>
        /// <returns>true, wenn Stopp erfolgreich war</returns>
        public bool StopProfile(string profileName)
        {
            if (!IsRunning(profileName)) return true;
            // Cancel only signals the loop, which ends at its next check or when its delay is
            // interrupted; a file already being processed finishes first. The entry is removed at
            // once, so StartProfile can start a new loop under the same name while the old one is
            // still ending.
            _tokens[profileName].Cancel();
            _tokens.Remove(profileName);
            return true;
        }
        /// <summary>
        /// Sucht zyklisch und schick Verzeichnis aus dem übergebenen Profil ab
        /// </summary>
        /// <param name="sapOleComponent"></param>
        /// <param name="profile"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        private async Task ScanLoop(SAPOle sapOleComponent, ScanProfile profile, CancellationToken ct)
        {

            // Any exception other than cancellation is logged and the next scan is still attempted
            // after the delay, so a failing file or directory does not stop the profile.
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    await ScanOnceAsync(sapOleComponent, profile, ct);
                }
                catch (OperationCanceledException) { break; }
                catch (Exception ex)
                {
                    logger.Error(string.Format("[{0}] Scanner-Error: {1}", profile.Name, ex.Message));
                }

                try
                {
                    // The wait starts after a scan finishes. With PollIntervalSec 30 and a 5 s
                    // scan, scans begin about 35 s apart. Cancelling during the wait ends the loop
                    // at once.
                    await Task.Delay(TimeSpan.FromSeconds(profile.PollIntervalSec), ct);
                }
                catch (OperationCanceledException) { break; }
            }
            // Closes the connection opened in StartProfile once the loop has left its while
            // statement.
            sapOleComponent.ConnectionClose();
            logger.Error(string.Format("[{0}] Scanner stopped.", profile.Name));
        }
        /// <summary>
        /// Schaut im Verzeichnis nach und übergibt gefundene Dateien zur Bearbeitung.
        /// </summary>
        /// <param name="sapOleComponent"></param>
        /// <param name="profile"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        private async Task ScanOnceAsync(SAPOle sapOleComponent, ScanProfile profile, CancellationToken ct)
        {
            // A missing directory is logged on every pass, and the loop tries again after the next
            // interval.
            if (!System.IO.Directory.Exists(profile.WatchDirectory)) { 
                logger.Error(string.Format("[{0}] Directory not found: {1}", profile.Name, profile.WatchDirectory)); 
                return; 
            }

            // Only the top level is searched, so files in subfolders such as "split" are not
            // picked up again.
            var files = System.IO.Directory.GetFiles(profile.WatchDirectory, profile.FilePattern, System.IO.SearchOption.TopDirectoryOnly);
            if (files.Length == 0) return;
            logger.Debug(string.Format("[{0}] {1} File(s) found.", profile.Name, files.Length));

            // A new processor is created for each pass, and files are handled in order, each
            // awaited before the next starts. If one file throws, the rest of this pass is skipped
            // and ScanLoop logs the error. The failed file is already in the error folder, so the
            // remaining files are found again on the next pass.
            var processor = new ScanProcessor(sapOleComponent, profile);
            foreach (var file in files)
            {
                // Cancellation is checked only between files; the token is not passed into
                // processing.
                if (ct.IsCancellationRequested) break;
                await processor.ProcessFileAsync(file);
            }
        }

    }
}
