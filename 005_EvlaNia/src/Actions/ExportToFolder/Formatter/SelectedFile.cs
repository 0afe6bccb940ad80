/*
 * Describes one imported file and where it goes on export, with page counts and its document's
 * place in the export. The import folder is kept whole but also split into a root, the drive or
 * server prefix found by PathRoot, and the remainder. ImportPath joins that remainder with the
 * subdirectory, and ImportFullPathAndName adds the root, name and extension. Serialize writes a
 * versioned field list that Deserialize reads back through the fourteen-parameter constructor.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System;
using System.Collections.Generic;
using System.IO;
using EvlaNia.Document;

namespace EvlaNia.Actions.ExportToFolder.Formatter
{
    public class SelectedFile : ISerializable
    {
        public Guid TypeId => new Guid("{C8A41E5D-2B7F-4C90-9D36-E05F1A7B3C68}");
        public string Label => "Selected File";
        public string Category => "Settings";
        public string ImportFileLabel = string.Empty;
        private readonly string m_ImportDirectory = string.Empty;
        private readonly string m_ImportSubDirectory = string.Empty;
        public readonly string ImportFileName = string.Empty;
        public readonly string ImportExtension = string.Empty;
        public readonly string ImportDiskFileName = string.Empty;
        public int ImportPageCount; // PageCount of ImportDiskFileName
        public int ExportPageCount; // PageCount to be Exported
        public string ExportDirectory = string.Empty;
        public string ExportFileName = string.Empty;
        public string ExportExtension = string.Empty;
        public string SelectedFileName = string.Empty;
        public string MimeTypeExtension = string.Empty;
        public int DocumentIndex = -1;
        public int DocumentCount = -1;
        public DateTime DocumentExportDate = DateTime.MinValue;
        public IDictionary<Guid, FieldValue> DocumentFieldValues;

        /// <summary>
        /// Example: directory C:\Data\In, subdirectory A\B, name x, extension .pdf give C:\ +
        /// Data\In\A\B + x.pdf = C:\Data\In\A\B\x.pdf.
        /// </summary>
        public string ImportFullPathAndName
        {
            get {
                return Path.Combine(Path.Combine(ImportRoot, ImportPath), ImportFileFullName);
            }
        }

        public string ImportDir
        {
            get {
                return m_ImportDirectory;
            }
        }

        public string ImportSubDir
        {
            get {
                return m_ImportSubDirectory;
            }
        }

        public string ImportRoot
        {
            get {
                return PathRoot(m_ImportDirectory);
            }
        }

        public string ImportPath
        {
            get {
                return System.IO.Path.Combine(ImportDirectory, m_ImportSubDirectory);
            }
        }

        /// <summary>
        /// Strips the root; when PathRoot finds none, as for a relative Data\In, the directory is
        /// returned unchanged.
        /// </summary>
        public string ImportDirectory
        {
            get {
                return m_ImportDirectory.Substring(ImportRoot.Length);
            }
        }

        /// <summary>
        /// Level 0 returns the whole subdirectory and level n its nth backslash-separated segment:
        /// for A\B, 0 gives A\B, 1 gives A, 2 gives B, and 3 or more give an empty string.
        /// </summary>
        public string ImportFileSubDirectory(int level)
        {
            List<string> lst = new List<string>{m_ImportSubDirectory};
            lst.AddRange(m_ImportSubDirectory.Split('\\'));
            if (level >= lst.Count)
            {
                return string.Empty;
            }
            return lst[level];
        }

        public string ImportFileFullName
        {
            get {
                return ImportFileName + ImportExtension;
            }
        }

        public string ExportFullPathAndName
        {
            get {
                return Path.Combine(ExportDirectory, ExportFileFullName);
            }
        }

        public string ExportFileFullName
        {
            get {
                return ExportFileName + ExportExtension;
            }
        }

        #region Serializable

        /// <summary>
        /// These numbers are written by Serialize and matched by Deserialize, so existing values
        /// must not change.
        /// </summary>
        enum SavedFile
        {
            Version_V1_0_0 = 1,
            Version_V3_0_23 = 2
        }

        public SelectedFile()
        {
        }

        /// <summary>
        /// Parameter order matches the saved field order; Deserialize depends on it because C#
        /// evaluates its reader calls left to right. The default DateTime is DateTime.MinValue.
        /// </summary>
        public SelectedFile(string importFileLabel, string importDirectory, string importSubDirectory, string importFileName, string importExtension, string importDiskFileName, int importPageCount, int exportPageCount, string exportDirectory = "", string exportFileName = "", string exportExtension = "", int documentIndex = -1, int documentCount = -1, DateTime documentExportDate = new DateTime())
        {
            this.ImportFileLabel = importFileLabel;
            m_ImportDirectory = importDirectory;
            m_ImportSubDirectory = importSubDirectory;
            this.ImportFileName = importFileName;
            this.ImportExtension = importExtension;
            this.ImportDiskFileName = importDiskFileName;
            this.ImportPageCount = importPageCount;
            this.ExportPageCount = exportPageCount;
            this.ExportDirectory = exportDirectory;
            this.ExportFileName = exportFileName;
            this.ExportExtension = exportExtension;
            this.DocumentIndex = documentIndex;
            this.DocumentCount = documentCount;
            this.DocumentExportDate = documentExportDate;
        }

        /// <summary>
        /// DocumentFieldValues is assigned only here and is not serialized, so a deserialized
        /// instance has it null.
        /// </summary>
        public SelectedFile(string importFileLabel, string importDirectory, string importSubDirectory, string importFileName, string importExtension, string importDiskFileName, int importPageCount, int exportPageCount, IDictionary<Guid, FieldValue> documentFieldValues):
            this(importFileLabel, importDirectory, importSubDirectory, importFileName, importExtension, importDiskFileName, importPageCount, exportPageCount)
        {
            this.DocumentFieldValues = documentFieldValues;
        }

        /// <summary>
        /// Export fields, export page count and document position keep their defaults of empty, 0
        /// and -1.
        /// </summary>
        public SelectedFile(DiskFile file, string watchedDirectory = "", string subDirectory = "")
        {
            ImportFileLabel = string.Empty;
            m_ImportDirectory = watchedDirectory;
            m_ImportSubDirectory = subDirectory;
            ImportFileName = file.DisplayName;
            ImportExtension = file.Extension;
            ImportDiskFileName = file.ImportedFileName;
            ImportPageCount = file.ImportedPdfPageCount;
        }

        /// <summary>
        /// Returns everything up to the first backslash after the first two characters. C:\Data\In
        /// gives C:\, and \\server\share\dir gives \\server\ because the backslash sits at 6 in
        /// server\share\dir, so 6 + 3 = 9 characters. Short strings, other shapes and a missing
        /// later backslash give an empty string.
        /// </summary>
        private string PathRoot(string url)
        {
            if (!string.IsNullOrEmpty(url) && 2 < url.Length)
            {
                if (':' == url[1] || ("\\\\" == url.Substring(0, 2)))
                {
                    int i = url.Substring(2).IndexOf("\\", StringComparison.Ordinal);
                    if (-1 != i)
                    {
                        return url.Substring(0, i + 2 + 1);
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Version 1 carries eleven values, so document index, count and export date fall back to
        /// -1, -1 and DateTime.MinValue; version 2 reads all fourteen.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case (int)SavedFile.Version_V1_0_0: return new SelectedFile(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadString(), reader.ReadString());
                case (int)SavedFile.Version_V3_0_23: return new SelectedFile(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadDateTime());
            }
            throw new DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Always writes the version 2 layout; SelectedFileName, MimeTypeExtension and
        /// DocumentFieldValues are not saved and come back at their defaults.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write((int)SavedFile.Version_V3_0_23);
            writer.Write(ImportFileLabel);
            writer.Write(m_ImportDirectory);
            writer.Write(m_ImportSubDirectory);
            writer.Write(ImportFileName);
            writer.Write(ImportExtension);
            writer.Write(ImportDiskFileName);
            writer.Write(ImportPageCount);
            writer.Write(ExportPageCount);
            writer.Write(ExportDirectory);
            writer.Write(ExportFileName);
            writer.Write(ExportExtension);
            writer.Write(DocumentIndex);
            writer.Write(DocumentCount);
            writer.Write(DocumentExportDate);
        }

        #endregion
    }
}
