/*
 * Holds the configuration of an export action that writes files, and optionally a document index
 * and a file index, either to disk directories or to an FTP server, with the files to export
 * picked by bit flags in FileSource. Settings turns the flags, description and destination into a
 * one-line summary. Serialize always writes layout version 12, and Deserialize reads any layout
 * from 0 to 12. Deserialize returns a new instance rather than filling the one it is called on, so
 * callers must use its return value. Fields that an older layout lacks keep their field
 * initializer values, which makes those initializers part of the upgrade path. Setup passes this
 * instance to a modal dialog and reports whether it closed with OK.
 */
namespace EvlaNia.Actions.ExportToFolder
{
    public class ExportToFolderSettings :
        EvlaNia.Actions.IInstanceIdActionSettings
    {
        /// <summary>
        /// Versions 0 to 6 do not store an id, so reading them gives a fresh random Guid each time.
        /// Versions 7 and later read the stored one.
        /// </summary>
        public System.Guid InstanceId { get; set; } = System.Guid.NewGuid();
        /// <summary>
        /// Stored from version 10 on. When it is not blank, Settings puts it in front of the
        /// summary, followed by a comma.
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Picks which destination is used: true selects FtpServer with the *FtpDirectory fields,
        /// false selects the *DiskDirectory fields. Settings shows the URL and FTP directory only
        /// when this is true.
        /// </summary>
        public bool ToFtp;
        /// <summary>
        /// Versions 0 to 3 build this from separate stored values plus fixed arguments. Versions 4
        /// and later read it as one serialized object.
        /// </summary>
        public EvlaNia.Document.FtpServer FtpServer = new EvlaNia.Document.FtpServer();
        /// <summary>
        /// Sixty seconds unless the stored layout is version 8 or later, which replaces it with the
        /// stored value.
        /// </summary>
        public int TimeoutSeconds = 60;
        /// <summary>
        /// Defaults to true for layouts older than version 8. This field and the next two are read
        /// only from version 8 on.
        /// </summary>
        public bool HighSpeed = true;
        public bool DoNotCreatePath;
        public bool DownloadAndCompare;

        /// <summary>
        /// Bit mask of sources to export. Settings recognises nineteen single-bit values from 1 to
        /// 262144, and ignores any other bits.
        /// </summary>
        public int FileSource;
        /// <summary>
        /// Holds the label texts that Settings looks up for each set bit of FileSource. Label index
        /// 18 belongs to bit 262144, so when that bit is set this needs at least 19 entries.
        /// </summary>
        public EvlaNia.Dialogs.FileSourceLabelsSettings FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings();

        /// <summary>
        /// Read from version 6 on. Older layouts get true from this initializer.
        /// </summary>
        public bool FileExport = true;
        /// <summary>
        /// This field and the next are read only from version 9 on, and are zero for older layouts.
        /// </summary>
        public int ImageFileDiskExists;
        public int ImageFileFtpExists;
        public string FileDiskDirectory = "";
        public string FileFtpDirectory = "";
        /// <summary>
        /// These six private fields are read only by version 11. Serialize never writes them, so
        /// saving such settings again stores version 12 without them.
        /// </summary>
        private string m_DeprecatedFileDiskUserName = "";
        private string m_DeprecatedFileDiskPassword = "";
        /// <summary>
        /// In version 0 this ends up holding the FTP name list instead of the disk list when ToFtp
        /// was true.
        /// </summary>
        public string[] FileFileName = new string[0];

        public bool DocCreateIndex;
        /// <summary>
        /// The default is the TypeId of a freshly built FormatterDCustomSettings. An instance is
        /// created only to read that id, and it is used whenever a layout has no index format.
        /// </summary>
        public System.Guid DocIndexFormat = new EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom.FormatterDCustomSettings().TypeId;
        /// <summary>
        /// Maps a formatter type id to its settings stored as raw bytes. It is read as one
        /// dictionary from version 1 on, and older layouts get an empty dictionary.
        /// </summary>
        public System.Collections.Generic.IDictionary<System.Guid, byte[]> FormattersSettings = new System.Collections.Generic.Dictionary<System.Guid, byte[]>();
        public string DocIndexDiskDirectory = "";
        public string DocIndexFtpDirectory = "";
        private string m_DeprecatedDocIndexDiskUserName = "";
        private string m_DeprecatedDocIndexDiskPassword = "";
        public string[] DocIndexFileName = new string[0];

        /// <summary>
        /// Index creation is read from version 3 on. Version 2 sets it to false explicitly, and
        /// version 0 and 1 leave it false through the default.
        /// </summary>
        public bool FileCreateIndex;
        /// <summary>
        /// This field and the next three are stored only from version 7 on. FileCount is kept as a
        /// string, not a number.
        /// </summary>
        public int FileDiskExists;
        public int FileFtpExists;
        public bool FileNew;
        public string FileCount = "";
        public System.Guid FileIndexFormat = new EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom.FormatterDCustomSettings().TypeId;
        public string FileIndexDiskDirectory = "";
        public string FileIndexFtpDirectory = "";
        private string m_DeprecatedFileIndexDiskUserName = "";
        private string m_DeprecatedFileIndexDiskPassword = "";
        public string[] FileIndexFileName = new string[0];

        /// <summary>
        /// Stored only in version 12, right after Description, so older layouts leave it at zero.
        /// </summary>
        public int HighlightColorIndex { get; set; }

        #region IActionSettings

        /// <summary>
        /// A fixed Guid that identifies this action type. It is parsed again on every read.
        /// </summary>
        public System.Guid TypeId { get { return new System.Guid("{87DB9572-314C-4C80-8BC2-A286F716FDB3}"); } }
        public string Label { get { return "Export to Folder"; } }
        public string Category { get { return "Action"; } }
        /// <summary>
        /// Not serialized, so it is never restored by Deserialize.
        /// </summary>
        public int EditingActionIndex { get; set; }

        /// <summary>
        /// The three outcomes this action can branch to. DefaultNextActionIndex 1 selects
        /// "Success".
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "Success", "File Locked" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        /// <summary>
        /// Read last in every layout and written last by Serialize, so any new field must be placed
        /// before it in both.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }


        /// <summary>
        /// Builds a summary of the form "[Description, ]labels to destination", or "[Description,
        /// ]Don't export" when no recognised bit of FileSource is set.
        /// </summary>
        public string Settings(EvlaNia.Actions.Field[] fields)
        {
            // These two arrays run in parallel, both nineteen long: bits[i] is tested and
            // labels[i] is the index into FileSourceLabels.Labels. The order of bits sets the
            // order of the summary. For example, FileSource = 3 matches bit 2 first (label 1) and
            // then bit 1 (label 0), so the text becomes Labels[1] followed by Labels[0].
            int[] bits = new int[] { 2, 1, 4, 16, 512, 1024, 2048, 8, 32, 64, 128, 256, 65536, 4096, 16384, 32768, 8192, 131072, 262144 };
            int[] labels = new int[] { 1, 0, 2, 4, 9, 10, 11, 3, 5, 6, 7, 8, 16, 12, 14, 15, 13, 17, 18 };

            // Collected through Add so that two bits whose label texts are equal produce that text
            // only once.
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            for (int i = 0; i < bits.Length; i++)
            {
                if ((bits[i] & this.FileSource) != 0)
                {
                    Add(texts, FileSourceLabels.Labels[labels[i]]);
                }
            }
            // Empty when no recognised bit is set, which selects the "Don't export" branch below.
            string fileSource = string.Join(", ", texts);
            // For FTP, the server URL is joined directly to the converted FTP directory without a
            // separator. For disk, only the converted disk directory is used. Example: Description
            // "Daily", FileSource 1 and ToFtp false give "Daily, " + Labels[0] + " to " +
            // TagToLabel(fields, FileDiskDirectory).
            return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + (string.IsNullOrWhiteSpace(fileSource) ? "Don't export" : fileSource + " to " + (ToFtp ? FtpServer.Url + EvlaNia.Actions.Field.TagToLabel(fields, FileFtpDirectory) : EvlaNia.Actions.Field.TagToLabel(fields, FileDiskDirectory)));
        }

        /// <summary>
        /// Keeps the first occurrence and drops later equal texts, so the order of first appearance
        /// is kept. The linear Contains check is cheap for at most nineteen items.
        /// </summary>
        private static void Add(System.Collections.Generic.List<string> texts, string text)
        {
            if (!texts.Contains(text))
                texts.Add(text);
        }

        /// <summary>
        /// Reads the layout version first, then reads the values in exactly the order that version
        /// stored them. C# evaluates object initializer assignments and constructor arguments left
        /// to right, so each case's textual order is its read order. Any version outside 0 to 12
        /// falls through to the exception at the end.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            // This sets the flag on the instance being called, not on the returned one. Returned
            // instances get true from the initializer unless the layout is version 6 or later.
            FileExport = true;
            switch (version)
            {
                // Version 0 reads into this instance's own fields first, because the disk file
                // names come before ToFtp can choose between them and the FTP names read later.
                // The values are then copied into a new instance.
                case 0:
                    {
                        FileSource = reader.ReadInt32();
                        FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings(reader.ReadArrayStrings());

                        ToFtp = reader.ReadBoolean();
                        FileDiskDirectory = reader.ReadString();
                        FileFileName = reader.ReadArrayStrings();

                        // Only the five reader calls here come from the stream, in this argument
                        // order. The leading empty string, the TLS 1.0/1.1/1.2 flags, true, the
                        // empty string, the default ProxySettings and false are supplied as fixed
                        // values.
                        FtpServer = new EvlaNia.Document.FtpServer("",
                                                reader.ReadString(),
                                                reader.ReadInt32(),
                                                Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 | Rebex.Net.TlsVersion.TLS12,
                                                reader.ReadInt32(),
                                                reader.ReadString(),
                                                true,
                                                reader.ReadPassword(),
                                                string.Empty,
                                                new ProxySettings(),
                                                false);

                        FileFtpDirectory = reader.ReadString();
                        // Always read, even when the disk destination is chosen, so that the
                        // reader stays aligned for NextActionOffsets.
                        string[] ftpPaths = reader.ReadArrayStrings();
                        if (ToFtp)
                            FileFileName = ftpPaths;

                        // Both index destinations are set to the export directories, so the index
                        // directories match the export directories. DocCreateIndex and
                        // FileCreateIndex stay false, and TimeoutSeconds, HighSpeed and the newer
                        // fields keep their defaults.
                        return new ExportToFolderSettings()
                        {
                            ToFtp = this.ToFtp,
                            FtpServer = this.FtpServer,
                            FileSource = this.FileSource,
                            FileSourceLabels = this.FileSourceLabels,

                            FileDiskDirectory = this.FileDiskDirectory,
                            FileFtpDirectory = this.FileFtpDirectory,
                            FileFileName = this.FileFileName,

                            DocIndexDiskDirectory = this.FileDiskDirectory,
                            DocIndexFtpDirectory = this.FileFtpDirectory,

                            FileIndexDiskDirectory = this.FileDiskDirectory,
                            FileIndexFtpDirectory = this.FileFtpDirectory,

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Version 1 drops the separate FTP name list and adds the document index group:
                // the create flag, the format, the formatter dictionary, the two directories and
                // the name list. File index fields keep their initializer defaults.
                case 1:
                    {
                        return new ExportToFolderSettings()
                        {
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = new EvlaNia.Document.FtpServer("",
                                                reader.ReadString(),
                                                reader.ReadInt32(),
                                                Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 | Rebex.Net.TlsVersion.TLS12,
                                                reader.ReadInt32(),
                                                reader.ReadString(),
                                                true,
                                                reader.ReadPassword(),
                                                string.Empty,
                                                new ProxySettings(),
                                                false),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings(reader.ReadArrayStrings()),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Same as version 1, except that five more values are read into ProxySettings as
                // the tenth FtpServer argument. The file index fields are set to the same values
                // as their initializers.
                case 2:
                    {
                        return new ExportToFolderSettings()
                        {
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = new EvlaNia.Document.FtpServer("",
                                                reader.ReadString(),
                                                reader.ReadInt32(),
                                                Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 | Rebex.Net.TlsVersion.TLS12,
                                                reader.ReadInt32(),
                                                reader.ReadString(),
                                                true,
                                                reader.ReadPassword(),
                                                string.Empty,
                                                new ProxySettings(reader.ReadInt32(), reader.ReadString(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword()),
                                                false),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings(reader.ReadArrayStrings()),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = false,
                            FileIndexFormat = new EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom.FormatterDCustomSettings().TypeId,
                            FileIndexDiskDirectory = "",
                            FileIndexFtpDirectory = "",
                            FileIndexFileName = new string[0],
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds the stored file index group after DocIndexFileName: the create flag, the
                // format, the two directories and the name list.
                case 3:
                    {
                        return new ExportToFolderSettings()
                        {
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = new EvlaNia.Document.FtpServer("",
                                                reader.ReadString(),
                                                reader.ReadInt32(),
                                                Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 | Rebex.Net.TlsVersion.TLS12,
                                                reader.ReadInt32(),
                                                reader.ReadString(),
                                                true,
                                                reader.ReadPassword(),
                                                string.Empty,
                                                new ProxySettings(reader.ReadInt32(), reader.ReadString(), reader.ReadInt32(), reader.ReadString(), reader.ReadPassword()),
                                                false),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings(reader.ReadArrayStrings()),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // From here on FtpServer is read as one serialized object through Read<T>,
                // replacing the separate values and fixed arguments of versions 0 to 3.
                case 4:
                    {
                        return new ExportToFolderSettings()
                        {
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings(reader.ReadArrayStrings()),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // FileSourceLabels is now read as a serialized object instead of being built from
                // a string array.
                case 5:
                    {
                        return new ExportToFolderSettings()
                        {
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds FileExport right after FileSourceLabels. Before this version it was always
                // true.
                case 6:
                    {
                        return new ExportToFolderSettings()
                        {
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds InstanceId at the very start, and FileDiskExists, FileFtpExists, FileNew
                // and FileCount right after FileCreateIndex.
                case 7:
                    {
                        return new ExportToFolderSettings()
                        {
                            InstanceId = reader.ReadGuid(),
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),

                            FileCreateIndex = reader.ReadBoolean(),
                            FileDiskExists = reader.ReadInt32(),
                            FileFtpExists = reader.ReadInt32(),
                            FileNew = reader.ReadBoolean(),
                            FileCount = reader.ReadString(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds TimeoutSeconds, HighSpeed, DoNotCreatePath and DownloadAndCompare right
                // after FtpServer.
                case 8:
                    {
                        return new ExportToFolderSettings()
                        {
                            InstanceId = reader.ReadGuid(),
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            TimeoutSeconds = reader.ReadInt32(),
                            HighSpeed = reader.ReadBoolean(),
                            DoNotCreatePath = reader.ReadBoolean(),
                            DownloadAndCompare = reader.ReadBoolean(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileDiskExists = reader.ReadInt32(),
                            FileFtpExists = reader.ReadInt32(),
                            FileNew = reader.ReadBoolean(),
                            FileCount = reader.ReadString(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds ImageFileDiskExists and ImageFileFtpExists right after FileExport.
                case 9:
                    {
                        return new ExportToFolderSettings()
                        {
                            InstanceId = reader.ReadGuid(),
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            TimeoutSeconds = reader.ReadInt32(),
                            HighSpeed = reader.ReadBoolean(),
                            DoNotCreatePath = reader.ReadBoolean(),
                            DownloadAndCompare = reader.ReadBoolean(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            ImageFileDiskExists = reader.ReadInt32(),
                            ImageFileFtpExists = reader.ReadInt32(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileDiskExists = reader.ReadInt32(),
                            FileFtpExists = reader.ReadInt32(),
                            FileNew = reader.ReadBoolean(),
                            FileCount = reader.ReadString(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds Description right after InstanceId.
                case 10:
                    {
                        return new ExportToFolderSettings()
                        {
                            InstanceId = reader.ReadGuid(),
                            Description = reader.ReadString(),
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            TimeoutSeconds = reader.ReadInt32(),
                            HighSpeed = reader.ReadBoolean(),
                            DoNotCreatePath = reader.ReadBoolean(),
                            DownloadAndCompare = reader.ReadBoolean(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            ImageFileDiskExists = reader.ReadInt32(),
                            ImageFileFtpExists = reader.ReadInt32(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileDiskExists = reader.ReadInt32(),
                            FileFtpExists = reader.ReadInt32(),
                            FileNew = reader.ReadBoolean(),
                            FileCount = reader.ReadString(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // Adds a user name and password pair after each of the three disk/FTP directory
                // pairs, read into the private m_Deprecated* fields. Version 12 no longer stores
                // them.
                case 11:
                    {
                        return new ExportToFolderSettings()
                        {
                            InstanceId = reader.ReadGuid(),
                            Description = reader.ReadString(),
                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            TimeoutSeconds = reader.ReadInt32(),
                            HighSpeed = reader.ReadBoolean(),
                            DoNotCreatePath = reader.ReadBoolean(),
                            DownloadAndCompare = reader.ReadBoolean(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            ImageFileDiskExists = reader.ReadInt32(),
                            ImageFileFtpExists = reader.ReadInt32(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),

                            m_DeprecatedFileDiskUserName = reader.ReadString(),
                            m_DeprecatedFileDiskPassword = reader.ReadPassword(),

                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),

                            m_DeprecatedDocIndexDiskUserName = reader.ReadString(),
                            m_DeprecatedDocIndexDiskPassword = reader.ReadPassword(),

                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileDiskExists = reader.ReadInt32(),
                            FileFtpExists = reader.ReadInt32(),
                            FileNew = reader.ReadBoolean(),
                            FileCount = reader.ReadString(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),

                            m_DeprecatedFileIndexDiskUserName = reader.ReadString(),
                            m_DeprecatedFileIndexDiskPassword = reader.ReadPassword(),

                            FileIndexFileName = reader.ReadArrayStrings(),

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                // The current layout, which must mirror Serialize field for field. It drops the
                // three credential pairs of version 11 and adds HighlightColorIndex after
                // Description.
                case 12:
                    {
                        return new ExportToFolderSettings()
                        {
                            InstanceId = reader.ReadGuid(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),

                            ToFtp = reader.ReadBoolean(),
                            FtpServer = reader.Read<EvlaNia.Document.FtpServer>(),
                            TimeoutSeconds = reader.ReadInt32(),
                            HighSpeed = reader.ReadBoolean(),
                            DoNotCreatePath = reader.ReadBoolean(),
                            DownloadAndCompare = reader.ReadBoolean(),
                            FileSource = reader.ReadInt32(),
                            FileSourceLabels = reader.Read<EvlaNia.Dialogs.FileSourceLabelsSettings>(),
                            FileExport = reader.ReadBoolean(),
                            ImageFileDiskExists = reader.ReadInt32(),
                            ImageFileFtpExists = reader.ReadInt32(),
                            FileDiskDirectory = reader.ReadString(),
                            FileFtpDirectory = reader.ReadString(),
                            FileFileName = reader.ReadArrayStrings(),
                            DocCreateIndex = reader.ReadBoolean(),
                            DocIndexFormat = reader.ReadGuid(),
                            FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                            DocIndexDiskDirectory = reader.ReadString(),
                            DocIndexFtpDirectory = reader.ReadString(),
                            DocIndexFileName = reader.ReadArrayStrings(),
                            FileCreateIndex = reader.ReadBoolean(),
                            FileDiskExists = reader.ReadInt32(),
                            FileFtpExists = reader.ReadInt32(),
                            FileNew = reader.ReadBoolean(),
                            FileCount = reader.ReadString(),
                            FileIndexFormat = reader.ReadGuid(),
                            FileIndexDiskDirectory = reader.ReadString(),
                            FileIndexFtpDirectory = reader.ReadString(),
                            FileIndexFileName = reader.ReadArrayStrings(),

                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
            }
            // Reached for any version number with no case, including negative numbers and layouts
            // newer than 12.
            throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Writes the version 12 layout in the same order that case 12 reads it. Changing the order
        /// or the set of fields requires a new version number, a matching new case, and keeping the
        /// old cases so older data still loads.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
        {
            // This number selects case 12 when the data is read back, so it must change whenever
            // the written layout changes.
            writer.Write(12); // MyVersion

            writer.Write(InstanceId);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);

            writer.Write(ToFtp);
            // Written as a whole object, matching Read<EvlaNia.Document.FtpServer> in versions 4
            // and later. FileSourceLabels below is written the same way, matching versions 5 and
            // later.
            writer.Write(FtpServer);
            writer.Write(TimeoutSeconds);
            writer.Write(HighSpeed);
            writer.Write(DoNotCreatePath);
            writer.Write(DownloadAndCompare);

            writer.Write(FileSource);
            writer.Write(FileSourceLabels);

            writer.Write(FileExport);
            writer.Write(ImageFileDiskExists);
            writer.Write(ImageFileFtpExists);
            writer.Write(FileDiskDirectory);
            writer.Write(FileFtpDirectory);
            // The disk and FTP directories are written in pairs, with no credentials between them,
            // just as case 12 reads them.
            writer.Write(FileFileName);

            writer.Write(DocCreateIndex);
            writer.Write(DocIndexFormat);
            writer.Write(FormattersSettings);
            writer.Write(DocIndexDiskDirectory);
            writer.Write(DocIndexFtpDirectory);
            writer.Write(DocIndexFileName);

            writer.Write(FileCreateIndex);
            writer.Write(FileDiskExists);
            writer.Write(FileFtpExists);
            writer.Write(FileNew);
            writer.Write(FileCount);
            writer.Write(FileIndexFormat);
            writer.Write(FileIndexDiskDirectory);
            writer.Write(FileIndexFtpDirectory);
            writer.Write(FileIndexFileName);

            // Always the final value, matching every case, each of which reads NextActionOffsets
            // last.
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Only parent, appSettings, actionNumber, serverInfo, fields.AllFields and trace are
        /// passed on, together with this instance. The other parameters are ignored here. Returns
        /// true only when the dialog ends with DialogResult.OK.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, System.Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, EvlaNia.Actions.Fields fields, bool trace)
        {
            // The using block disposes the dialog after ShowDialog returns, whichever result it
            // gives.
            using (ExportToFolderSetupDialog dialog = new ExportToFolderSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
            {
                return System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        #endregion
    }
}
