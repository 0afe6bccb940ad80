/*
 * Takes one scanned file and links it to SAP, either as a single document or, when the profile
 * names a barcode type, by first splitting it into barcode-keyed parts and linking each part.
 * After a file is handled it is moved into the profile's processed or error folder under the watch
 * directory. Every link goes through the SAPOle connection passed in by the caller. A "-1" result
 * from that connection becomes an exception, which moves the file to the error folder and then
 * reaches the caller.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ArchiveLink;
using ArchiveLinkCommon;
using ArchiveLinkBCR;

namespace ArchiveLinkSCAN
{
    public class ScanProcessor
    {
        private readonly ArchiveLinkCommon.AppLogger logger = AppLogger.Default();
        private readonly ScanProfile _profile;
        /// <summary>
        /// Connection supplied by the caller; this class only uses it and never opens or closes it.
        /// </summary>
        private readonly SAPOle _sapOle;
        public ScanProcessor(SAPOle sapOleComponent, ScanProfile profile)
        {
            _profile = profile;
            _sapOle = sapOleComponent;
        }
        /// <summary>
        /// Script asynchron im Hintergrund ausführen
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public Task ProcessFileAsync(string filePath)
        {
            // Runs the synchronous work on the thread pool; an exception from ProcessFile surfaces
            // when the returned task is awaited.
            return Task.Run(() => ProcessFile(filePath));
        }
        /// <summary>
        /// Prozessiert die Datei und linkt zum SAP
        /// </summary>
        /// <param name="filePath"></param>
        private void ProcessFile(string filePath)
        {
            // A barcode setting that is empty or exactly "None" means no splitting, so the object
            // key is taken from the file name.
            if (string.IsNullOrEmpty(_profile.Barcode) || "None".Equals(_profile.Barcode, StringComparison.InvariantCulture))
            {
                processFile(filePath);
            }
            else {
                processMultiFiles(filePath);
            }
        }
        private void processMultiFiles(string filePath)
        {
            // Split parts are written to a "split" subfolder beside the source file. If one part
            // fails, processFile rethrows, the loop stops and the source file stays in place. The
            // source is moved to the processed folder only after every part has been linked.
            PdfSplitter splitter = new PdfSplitter(new BarcodeReader1D(_profile.Barcode));
            var result = splitter.Split(filePath, Path.Combine(Path.GetDirectoryName(filePath), "split"));
            foreach (var item in result)
            {
                processFile(item.FilePath, item.ObjectKey);
            }
            MoveFile(_profile.WatchDirectory, filePath, _profile.ProcessedFolder);
        }
        /// <summary>
        /// A given splitKey replaces the key derived from the file name. On success or failure the
        /// file is moved out of its folder, and on failure the exception is rethrown after the move
        /// so the caller still sees it.
        /// </summary>
        private void processFile(string filePath, string splitKey = null)
        {
            string fileName = Path.GetFileName(filePath);
            string contrep = _profile.ContRep;
            try
            {
                
                string archiveObject = _profile.ArchiveObject;
                string docType = "PDF";
                string sapObjectArt = _profile.SapObject;
                string description = _profile.Description;
                // Object ID für SAP per Dateinamen erzeugen
                string objectKey = splitKey ?? GetObjectKey(fileName);
                // A key equal to this marker, compared case-insensitively, is rejected as a
                // document without barcode.
                if(objectKey.Equals("~OPB::barcode,1~", StringComparison.InvariantCultureIgnoreCase))
                {
                    throw new Exception(string.Format("document {0} has nos barcode", fileName));
                }
                logger.Debug("Linking document:");
                logger.Debug(string.Format("archiveObject: {0}",archiveObject));
                logger.Debug(string.Format("docType: {0}", docType));
                logger.Debug(string.Format("description {0}", description));
                logger.Debug(string.Format("sapObjectId {0}", objectKey));
                string result = _sapOle.DocumentConnectionCreate(filePath, contrep, docType, archiveObject, sapObjectArt, objectKey, description);

                // DocumentConnectionCreate reports failure as "-1"; the message then comes from
                // GetLastErrorMsg on the same component.
                if ("-1".Equals(result))
                {
                    throw new Exception(_sapOle.GetLastErrorMsg());
                }
            }
            catch (Exception ex)
            {

                logger.Error(string.Format("[{0}] Error for {1}: {2}", _profile.Name, fileName, ex.Message));
                MoveFile(_profile.WatchDirectory, filePath, _profile.ErrorFolder);
                throw;
            }

            // Erfolg: Datei in Processed verschieben
            MoveFile(_profile.WatchDirectory, filePath, _profile.ProcessedFolder);
        }
        private string GetObjectKey(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("Dateiname darf nicht leer sein!");

            // Example: "A1_x_y.pdf" splits into A1, x and y and yields key "A1". "A1_x.pdf" has
            // only two parts and throws. Parts beyond the third are ignored.
            var parts = Path.GetFileNameWithoutExtension(fileName).Split('_');
            if (parts.Length < 3)
                throw new ArgumentException($"Dateiname '{fileName}' entspricht nicht dem Format <Transportauftragsnummer>_<yyyymmdd>_<hhmmss>");

            return parts[0].Trim();
        }

        private void MoveFile(string watchDir, string filePath, string targetFolder)
        {
            // The target is resolved against watchDir rather than the file's own folder, so split
            // parts from the "split" subfolder end up in the same folders as whole files.
            string targetDir = Path.Combine(watchDir, targetFolder);
            Directory.CreateDirectory(targetDir);
            string targetPath = Path.Combine(targetDir, Path.GetFileName(filePath));
            if (File.Exists(targetPath))
            {
                string name = Path.GetFileNameWithoutExtension(targetPath);
                string ext = Path.GetExtension(targetPath);
                // On a name clash the current local time is appended, e.g. "scan.pdf" becomes
                // "scan_<yyyyMMdd>_<HHmmss>.pdf".
                targetPath = Path.Combine(targetDir, $"{name}_{DateTime.Now:yyyyMMdd_HHmmss}{ext}");
            }
            File.Move(filePath, targetPath);
        }
    }
}
