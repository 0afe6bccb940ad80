// Stands in for DevExpress.Compression.ZipArchive and ZipItem (DevExpress Office File API): reading a zip archive and
// extracting its items, done by System.IO.Compression.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace DevExpress.Compression
{
    public class ZipArchive : IDisposable, IEnumerable<ZipItem>
    {
        private readonly System.IO.Compression.ZipArchive m_Archive;
        private readonly List<ZipItem> m_Items;

        private ZipArchive(System.IO.Compression.ZipArchive archive)
        {
            m_Archive = archive;
            m_Items = archive.Entries.Select(entry => new ZipItem(entry)).ToList();
        }

        public static ZipArchive Read(string fileName)
        {
            return new ZipArchive(System.IO.Compression.ZipFile.OpenRead(fileName));
        }

        public ZipItem this[int index] => m_Items[index];

        public IEnumerator<ZipItem> GetEnumerator() => m_Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            m_Archive.Dispose();
        }
    }

    public class ZipItem
    {
        private readonly ZipArchiveEntry m_Entry;

        internal ZipItem(ZipArchiveEntry entry)
        {
            m_Entry = entry;
        }

        /// <summary>The path of the item inside the archive.</summary>
        public string Name => m_Entry.FullName;

        /// <summary>Writes the item under the folder at its path in the archive, replacing a file already there.</summary>
        public void Extract(string folder)
        {
            string path = Path.Combine(folder, m_Entry.FullName.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar));
            if (m_Entry.FullName.EndsWith("/") || m_Entry.FullName.EndsWith("\\"))
            {
                Directory.CreateDirectory(path);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            m_Entry.ExtractToFile(path, true);
        }
    }
}
