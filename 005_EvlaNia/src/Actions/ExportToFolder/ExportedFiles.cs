/*
 * Records a batch of exported documents, each paired with the files chosen for it, and writes it
 * to and reads it back from a versioned text format. Documents and SelectedFiles are parallel
 * lists in which entry i of one belongs to entry i of the other. Add keeps the two lists aligned,
 * and the copy constructor, SortedIndexes and Serialize all rely on that pairing. Deserialize does
 * not fill the current instance; it builds a new one.
 */
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using System;
using System.Collections.Generic;
using System.Linq;


namespace EvlaNia.Actions.ExportToFolder
{
    public class ExportedFiles : ISerializable
    {
        /// <summary>
        /// TypeId, Label and Category all throw when read.
        /// </summary>
        public Guid TypeId
        {
            get { throw new NotSupportedException(); }
        }

        public string Label
        {
            get { throw new NotSupportedException(); }
        }

        public string Category
        {
            get { throw new NotSupportedException(); }
        }

        public List<WfDocument> Documents = new List<WfDocument>();
        public List<SelectedFile[]> SelectedFiles = new List<SelectedFile[]>();
        public int DocumentCount
        {
            get { return Documents.Count; }
        }

        /// <summary>
        /// Gives list positions ordered by document Id, so each Id must hold a boxed DateTime or
        /// the cast throws; Ids [t3, t1, t2] with t1&lt;t2&lt;t3 give [1, 2, 0].
        /// </summary>
        public int[] SortedIndexes
        {
            get
            {
                return Documents.Select((document, index) => new object[] { index, document.Id }).OrderBy(o => (DateTime)o[1]).Select(o => (int)o[0]).ToArray();
            }
        }

        public ExportedFiles()
        {
        }

        public ExportedFiles(WfDocument document, SelectedFile[] selectedFiles)
        {
            Add(document, selectedFiles);
        }

        /// <summary>
        /// Copies only the pairs before errorIndex; 0 gives an empty set, and a value above the
        /// source count makes the list indexer throw.
        /// </summary>
        public ExportedFiles(ExportedFiles exported, int errorIndex)
        {
            for (int i = 0; i < errorIndex; i++)
            {
                Add(exported.Documents[i], exported.SelectedFiles[i]);
            }
        }

        public void Add(WfDocument document, SelectedFile[] selectedFiles)
        {
            Documents.Add(document);
            SelectedFiles.Add(selectedFiles);
        }

        #region ISerializable 成員

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    {
                        List<WfDocument> documents = new List<WfDocument>();
                        List<SelectedFile[]> selectedFiles = new List<SelectedFile[]>();
                        // Runs exactly count times; a count of zero or less reads no pairs.
                        for (int i = reader.ReadInt32(); --i >= 0; )
                        {
                            documents.Add(reader.Read<WfDocument>());
                            selectedFiles.Add(reader.ReadArray<SelectedFile>());
                        }
                        // The lists just read replace the field initializers, so the result keeps
                        // the two lists paired in stored order.
                        return new ExportedFiles()
                        {
                            Documents = documents,
                            SelectedFiles = selectedFiles
                        };
                    }
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Writes version 0, then the count, then the document and file-array pairs in the
            // order Deserialize reads them.
            writer.Write(0);
            writer.Write(Documents.Count);
            for (int i = 0; i < Documents.Count; i++)
            {
                writer.Write(Documents[i]);
                writer.Write(SelectedFiles[i]);
            }
        }

        #endregion
    }
}
