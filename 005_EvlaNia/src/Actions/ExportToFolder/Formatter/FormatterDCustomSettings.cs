/*
 * Builds a document index text file from user-defined header, content and footer templates.
 * FormatterDCustomSettings holds the templates, the extension and the encoding, and saves them
 * under a version number. In Export it evaluates the header once, then the content template once
 * per selected file of each document in sorted order, then the footer once, appending each result
 * to a CustomDocument. CustomDocument either buffers appended text and writes it on disposal when
 * Succeeded is set, or, given an insert file name, writes straight to the output and can splice
 * that file's bytes in.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using System;
using System.IO;
using System.Windows.Forms;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.ExportToFolder.Formatter
{
    public class CustomDocument : IDisposable
    {
        /// <summary>
        /// Serialize stores these as int ordinals (ANSI 0, UTF8 1, UTF16 2, UTF8NoBOM 3), so
        /// reordering or inserting members changes how saved settings are read back.
        /// </summary>
        public enum Encoding
        {
            ANSI,
            UTF8,
            UTF16,
            UTF8NoBOM
        } // NotedForTranslation;

        /// <summary>
        /// Dispose reads this to choose between keeping and discarding the output, so it must be
        /// set only after all text was appended; an exception before that discards the partial
        /// output.
        /// </summary>
        public bool Succeeded;
        private readonly string m_FileName;
        private readonly Encoding m_Encoding;
        private readonly FileMode m_FileMode;
        private readonly string m_Directory = string.Empty;
        private readonly System.Collections.Generic.List<string> m_Lines;
        internal readonly string InsertFileName;
        /// <summary>
        /// Captured before the constructor creates the directory, so a failed run removes only a
        /// directory that was absent at construction.
        /// </summary>
        private readonly bool m_DirectoryExists;
        private StreamWriter m_Writer;
        internal readonly string LineSeparator;

        /// <summary>
        /// With an empty insertFileName nothing touches disk until Save, and LineSeparator stays
        /// null. With one, it creates the output directory, passes the insert path to
        /// Utilities.DeleteFile, opens the output with fileMode and keeps a writer open.
        /// </summary>
        public CustomDocument(string fileName, Encoding encoding, FileMode fileMode, string insertFileName = "")
        {
            Succeeded = false;
            m_FileName = fileName;
            m_Encoding = encoding;
            m_FileMode = fileMode;
            m_Lines = new System.Collections.Generic.List<string>();
            InsertFileName = insertFileName;
            if (!string.IsNullOrEmpty(InsertFileName))
            {
                m_Directory = Path.GetDirectoryName(fileName);
                m_DirectoryExists = Directory.Exists(m_Directory);
                Utilities.CreateDirectory(m_Directory);
                Utilities.DeleteFile(insertFileName);
                FileStream fs = new FileStream(m_FileName, fileMode);
                System.Text.Encoding enc;
                switch (m_Encoding)
                {
                    // UTF8 writes a byte-order mark and UTF8NoBOM does not; both throw on invalid
                    // data instead of substituting. ANSI uses code page 0, the default code page,
                    // and any other value maps to little-endian UTF-16.
                    case Encoding.UTF8: enc = new System.Text.UTF8Encoding(true, true); break;
                    case Encoding.UTF8NoBOM: enc = new System.Text.UTF8Encoding(false, true); break;
                    case Encoding.ANSI: enc = System.Text.Encoding.GetEncoding(0); break;
                    default: enc = System.Text.Encoding.Unicode; break;
                }
                m_Writer = new StreamWriter(fs, enc);
                LineSeparator = Block.LineSeparator(Path.GetExtension(fileName));
            }
        }

        /// <summary>
        /// Writes the buffered strings back to back with no separator, so each value must carry its
        /// own line breaks. No file is created when nothing was appended, though an empty string
        /// still counts.
        /// </summary>
        public void Save()
        {
            if (0 < m_Lines.Count)
            {
                Utilities.CreateDirectory(Path.GetDirectoryName(m_FileName));
                var fs = new FileStream(m_FileName, m_FileMode);
                System.Text.Encoding enc;
                switch (m_Encoding)
                {
                    case Encoding.UTF8: enc = new System.Text.UTF8Encoding(true, true); break;
                    case Encoding.UTF8NoBOM: enc = new System.Text.UTF8Encoding(false, true); break;
                    case Encoding.ANSI: enc = System.Text.Encoding.GetEncoding(0); break;
                    default: enc = System.Text.Encoding.Unicode; break;
                }
                using (var writer = new StreamWriter(fs, enc))
                {
                    foreach (var line in m_Lines)
                    {
                        writer.Write(line);
                    }
                }
            }
        }

        public void Append(string value)
        {
            if (m_Writer == null)
            {
                m_Lines.Add(value);
                return;
            }
            m_Writer.Write(value);
        }

        /// <summary>
        /// Splices the insert file's raw bytes into the output at the current point. The writer is
        /// closed first so its buffered text lands ahead of the copied bytes; a new writer then
        /// reopens the file for appending. Does nothing in buffered mode or when the insert file is
        /// absent.
        /// </summary>
        internal void AppendFile()
        {
            if (m_Writer != null && System.IO.File.Exists(InsertFileName))
            {
                m_Writer.Close();
                using (var aFs = new FileStream(m_FileName, FileMode.Append))
                {
                    using (var bFs = new FileStream(InsertFileName, FileMode.Open, FileAccess.Read))
                    {
                        long totalCount = 0;
                        // Copies in 1 MiB (1,048,576-byte) blocks until a read returns zero bytes.
                        byte[] buffer = new byte[0x100000];
                        for (;;)
                        {
                            int readCount = bFs.Read(buffer, 0, buffer.Length);
                            if (0 == readCount)
                            {
                                break;
                            }
                            aFs.Write(buffer, 0, readCount);
                            totalCount += readCount;
                        }
                        // A byte count that differs from the file length, as when the file changes
                        // during the copy, raises instead of leaving a short output.
                        if (bFs.Length != totalCount)
                        {
                            throw new Exception("File copy failed: " + InsertFileName);
                        }
                    }
                }
                FileStream fs = new FileStream(m_FileName, FileMode.Append);
                System.Text.Encoding enc;
                switch (m_Encoding)
                {
                    case Encoding.UTF8: enc = new System.Text.UTF8Encoding(true, true); break;
                    case Encoding.UTF8NoBOM: enc = new System.Text.UTF8Encoding(false, true); break;
                    case Encoding.ANSI: enc = System.Text.Encoding.GetEncoding(0); break;
                    default: enc = System.Text.Encoding.Unicode; break;
                }
                // The stream opens at the end of a non-empty file, so StreamWriter does not write
                // the encoding's byte-order mark again mid-file.
                m_Writer = new StreamWriter(fs, enc);
            }
        }

        public void Close()
        {
            Succeeded = true;
            // Dispose() will call Save()
            Dispose();
        }

        #region IDisposable Members

        ~CustomDocument()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer path only sets m_Disposed. On explicit disposal, buffered mode saves only
        /// when Succeeded. Insert mode always passes the insert file to Utilities.DeleteFile and
        /// closes the writer; when Succeeded is false it also deletes the output and, if absent at
        /// construction, the directory.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (string.IsNullOrEmpty(InsertFileName))
                    {
                        if (Succeeded)
                        {
                            Save();
                        }
                    }
                    else
                    {
                        Utilities.DeleteFile(InsertFileName);
                        if (m_Writer != null)
                        {
                            m_Writer.Close();
                            m_Writer = null;
                            if (!Succeeded)
                            {
                                Utilities.DeleteFile(m_FileName);
                            }
                        }
                        if (!Succeeded && !m_DirectoryExists)
                        {
                            Utilities.DeleteDirectory(m_Directory);
                        }
                    }
                }
                m_Disposed = true;
            }
        }

        private bool m_Disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

namespace EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom
{
    public class FormatterDCustomSettings : ISelectedFileFormatter, ISerializable
    {
        /// <summary>
        /// A new Guid is built on every read, always with the same value.
        /// </summary>
        public Guid TypeId =>
            new Guid("{4121629A-03EB-421A-B637-A70A0E68FADE}"); // NotLocalize
        
        public string Label => "Custom";

        public override string ToString()
        {
            return Label;
        }

        public string Category => "Document Index Formatter"; // NotForTranslation

        public string DefaultExtension => FileExtension;

        public string FileExtension = ".TXT";
        public CustomDocument.Encoding Encoding = CustomDocument.Encoding.UTF8;
        public string[] Header = Array.Empty<string>();
        public string[] Content = Array.Empty<string>();
        public string[] Footer = Array.Empty<string>();
        public bool IsCustomizable => true;

        /// <summary>
        /// Returns a new instance rather than filling this one; the initializer runs in textual
        /// order, matching the order Serialize writes.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    FormatterDCustomSettings v = new FormatterDCustomSettings
                        {
                            FileExtension = reader.ReadString(),
                            Encoding = (CustomDocument.Encoding)reader.ReadInt32(),
                            Header = reader.ReadArrayStrings(),
                            Content = reader.ReadArrayStrings(),
                            Footer = reader.ReadArrayStrings()
                        };
                    return v;
                }

            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // version
            writer.Write(FileExtension);
            writer.Write((int)Encoding);
            writer.Write(Header);
            writer.Write(Content);
            writer.Write(Footer);
        }

        public bool Setup(AppSettings appSettings, Control parent, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields, int maxPreviewLineCount)
        {
            using (DCustomSetupDialog form = new DCustomSetupDialog(appSettings, this, allowUpdate, serverInfo, setupStart, fields))
            {
                return DialogResult.OK == form.ShowDialog();
            }
        }

        public bool HasFooter => 0 != Footer.Length;

        /// <summary>
        /// The three-argument constructor picks buffered mode. An exception from any evaluation
        /// leaves Succeeded false, so disposal discards the text. Each block is rendered with the
        /// line separator for the lower-cased extension.
        /// </summary>
        public void Export(ServerInfo serverInfo, WfDocument document, string indexFileName, FileMode fileMode, ExportedFiles exportedFiles)
        {
            using (CustomDocument doc = new CustomDocument(indexFileName, Encoding, fileMode))
            {
                doc.Append(new EvaluateDIndexHeader(Header, EvaluateText.SyntaxType.Text).Evaluate(FileExtension, serverInfo, document, exportedFiles.DocumentCount).Text(Block.LineSeparator(FileExtension.ToLower())));
                // Counts documents, not files: all files of the first sorted document get 1, those
                // of the second get 2.
                int fileIndex = 1;
                EvaluateDIndexContent content = new EvaluateDIndexContent(Content, EvaluateText.SyntaxType.Text);
                foreach (var documentIndex in exportedFiles.SortedIndexes)
                {
                    var document1 = exportedFiles.Documents[documentIndex];
                    foreach (var file in exportedFiles.SelectedFiles[documentIndex])
                    {
                        doc.Append(content.Evaluate(FileExtension, serverInfo, document1, fileIndex, exportedFiles.DocumentCount, file).Text(Block.LineSeparator(FileExtension.ToLower())));
                    }
                    fileIndex++;
                }
                // The footer uses the header evaluator, so it gets the same document-level values
                // as the header and no per-file data.
                doc.Append(new EvaluateDIndexHeader(Footer, EvaluateText.SyntaxType.Text).Evaluate(FileExtension, serverInfo, document, exportedFiles.DocumentCount).Text(Block.LineSeparator(FileExtension.ToLower())));

                doc.Succeeded = true;
            }
        }
    }
}
