/*
 * Configures and runs an action that finds PDF files by evaluated name patterns in configured
 * directories and merges them into the document's PDF, either after or before its current pages.
 * Apply evaluates the patterns, searches each directory resolved through the document's field
 * values, drops old files if asked, optionally sorts, then chains merges through two alternating
 * scratch files before copying the result over pdfFileName. Serialize writes version 2 and
 * Deserialize reads versions 1 and 2, which differ only in HighlightColorIndex. Counts and lists
 * of found and missing names are written to fields whose ids are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RaltaVik;
using RaltaVik.Extensions;

using MiroNor;

using EvlaNia;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;

using DevExpress.Pdf;

namespace EvlaNia.Actions.EditAddDocument
{
    public class EditAddDocumentSettings : IDescActionSettings
    {
        public string Description { get; set; }

        public int HighlightColorIndex { get; set; }

        public Guid TypeId { get { return new Guid("{154C0D0C-0150-49F9-8045-910340E3CB79}"); } }

        public string Label { get { return "Add External Documents"; } }

        public string Category { get { return "Action"; } }

        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Two outcomes, with index 1 (the blank label) as the default next action.
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        /// <summary>
        /// Filled by Deserialize and by whatever edits the workflow, and always written last by
        /// Serialize.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Returns an empty string instead of a null or whitespace-only description.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return string.IsNullOrWhiteSpace(Description) ? "" : Description;
        }

        /// <summary>
        /// Each entry is looked up through document.FieldValues.GetValue to get the real directory
        /// path; entries that resolve to empty are skipped.
        /// </summary>
        public string[] Directories = new string[] { "", "", "" };
        /// <summary>
        /// Evaluated into one search pattern per line, with ".pdf" appended before being passed to
        /// Directory.GetFiles.
        /// </summary>
        public string[] FileNames = new string[] { };
        public bool IgnoreOldFiles = true;
        /// <summary>
        /// Only used when IgnoreOldFiles is true; with 90, files last written more than 90 days
        /// before the run are skipped.
        /// </summary>
        public int Days = 90;
        /// <summary>
        /// When true, matches are ordered by requested name, ignoring case.
        /// </summary>
        public bool Sort = true;
        /// <summary>
        /// True puts found pages after the document's pages; false puts them before and shifts
        /// stored word page indexes.
        /// </summary>
        public bool Append = true;
        /// <summary>
        /// Guid.Empty means the count or list is not written to any field.
        /// </summary>
        public Guid FilesCountFieldId = Guid.Empty;
        public Guid FoundCountFieldId = Guid.Empty;
        public Guid NotFoundCountFieldId = Guid.Empty;
        public Guid FoundFieldId = Guid.Empty;
        public Guid NotFoundFieldId = Guid.Empty;


        public EditAddDocumentSettings() : base()
        {
            this.Description = string.Empty;
        }

        /// <summary>
        /// Reads a version number, then the fields in the same order Serialize wrote them, and
        /// returns a new instance rather than filling this one; unknown versions throw.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 1:

                    return new EditAddDocumentSettings()
                    {
                        Description = reader.ReadString(),
                        Directories = reader.ReadArrayStrings(),
                        FileNames = reader.ReadArrayStrings(),
                        IgnoreOldFiles = reader.ReadBoolean(),
                        Days = reader.ReadInt32(),
                        Sort = reader.ReadBoolean(),
                        Append = reader.ReadBoolean(),
                        FilesCountFieldId = reader.ReadGuid(),
                        FoundCountFieldId = reader.ReadGuid(),
                        NotFoundCountFieldId = reader.ReadGuid(),
                        FoundFieldId = reader.ReadGuid(),
                        NotFoundFieldId = reader.ReadGuid(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };

                // Version 2 adds HighlightColorIndex directly after Description.
                case 2:

                    return new EditAddDocumentSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Directories = reader.ReadArrayStrings(),
                        FileNames = reader.ReadArrayStrings(),
                        IgnoreOldFiles = reader.ReadBoolean(),
                        Days = reader.ReadInt32(),
                        Sort = reader.ReadBoolean(),
                        Append = reader.ReadBoolean(),
                        FilesCountFieldId = reader.ReadGuid(),
                        FoundCountFieldId = reader.ReadGuid(),
                        NotFoundCountFieldId = reader.ReadGuid(),
                        FoundFieldId = reader.ReadGuid(),
                        NotFoundFieldId = reader.ReadGuid(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };

                default:

                    throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), version);
            }
        }
        public void Serialize(TextSerializer writer)
        {
            // Changing the written layout needs a new version number here and a matching case in
            // Deserialize.
            const int version = 2;
            writer.Write(version);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(Directories);
            writer.Write(FileNames);
            writer.Write(IgnoreOldFiles);
            writer.Write(Days);
            writer.Write(Sort);
            writer.Write(Append);
            writer.Write(FilesCountFieldId);
            writer.Write(FoundCountFieldId);
            writer.Write(NotFoundCountFieldId);
            writer.Write(FoundFieldId);
            writer.Write(NotFoundFieldId);
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Shows the setup dialog on this instance and reports true only when the user closes it
        /// with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (EditAddDocumentSetupDialog editSetupDialog = new EditAddDocumentSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields))
            {
                return System.Windows.Forms.DialogResult.OK == editSetupDialog.ShowDialog(parent);
            }
        }

        public void Apply(string documentActionTempDirectory, ServerInfo serverInfo, WfDocument document, DiskFile file, string pdfFileName)
        {


            // i toggles between 1 and 2, so each merge reads one scratch file and writes the
            // other.
            int i = 1;
            string scratchFileName = System.IO.Path.Combine(documentActionTempDirectory, $"{i}.pdf");

            // An empty starting PDF gives the first merge something to append to.
            using (PdfDocumentProcessor pdf = new PdfDocumentProcessor())
            {
                pdf.CreateEmptyDocument(scratchFileName);
                pdf.SaveDocument(scratchFileName);
            }

            var fileNames = new EvlaNia.Evaluate.Values.EvaluateMergeFileName(FileNames, EvlaNia.Evaluate.EvaluateText.SyntaxType.WindowsPathNoLevel);
            string[] namesToFind = fileNames.Evaluate(serverInfo, document, null).Lines.Select(line => line.Text("", " ", true)).ToArray();
            List<string[]> mergeFileNames = new List<string[]>();

            DateTime now = DateTime.Now;
            DateTime daysAgo = now.AddDays(-Days);
            // Names form the outer loop, so without Sort the matches stay grouped in FileNames
            // order; a pattern matching files in several directories adds all of them.
            foreach (var nameToFind in namesToFind)
            {
                foreach (string directory in Directories.Select(directory => document.FieldValues.GetValue(directory, true)))
                {
                    if (!string.IsNullOrEmpty(directory) && System.IO.Directory.Exists(directory))
                    {
                        foreach (string filePath in System.IO.Directory.GetFiles(directory, nameToFind + ".pdf", System.IO.SearchOption.TopDirectoryOnly))
                        {
                            string fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);

                            if (IgnoreOldFiles)
                            {
                                var info = new System.IO.FileInfo(filePath);
                                // A file removed between listing and this check is skipped along
                                // with old ones.
                                if (!info.Exists || info.LastWriteTime < daysAgo)
                                {
                                    continue;
                                }
                            }
                            // Entry layout: [0] requested name, [1] file name without extension,
                            // [2] full path.
                            mergeFileNames.Add(new string[] { nameToFind, fileName, filePath });
                        }
                    }
                }
            }
            if (Sort)
            {
                mergeFileNames = mergeFileNames.OrderBy(fileName => fileName[0].ToLower()).ToList();
            }
            {
                // Starts with every requested name and removes each name that produced at least
                // one match.
                var filesNotFound = new List<string>(namesToFind);
                {
                    var docsFound = new List<string>();
                    foreach (var names in mergeFileNames.Where((names) => !docsFound.Contains(names[0])))
                    {
                        docsFound.Add(names[0]);
                    }
                    foreach (var docFound in docsFound)
                    {
                        filesNotFound.Remove(docFound);
                    }
                }
                // One entry per matched file, so a wildcard pattern can make this count larger
                // than the number of names.
                var docsFound2 = mergeFileNames.Select((names) => names[1]).ToList();

                // Each step appends the next file to the accumulated scratch PDF; with files X and
                // Y, X goes into 1.pdf plus X to 2.pdf, then 2.pdf plus Y to 1.pdf.
                foreach (var toMerge in mergeFileNames)
                {
                    i = 3 - i;
                    string append = scratchFileName;
                    scratchFileName = System.IO.Path.Combine(documentActionTempDirectory, $"{i}.pdf");

                    MergeImageFiles(append, toMerge[2], scratchFileName, true);
                }
                // Flips again so the final merge does not write over its own input.
                i = 3 - i;
                {
                    string preappend = scratchFileName;
                    scratchFileName = System.IO.Path.Combine(documentActionTempDirectory, $"{i}.pdf");

                    // Returns the page count of the combined document, with the found pages after
                    // or before pdfFileName's pages depending on Append.
                    int newIncludedPageTotal = MergeImageFiles(pdfFileName, preappend, scratchFileName, Append);
                    Utilities.CopyFile(scratchFileName, pdfFileName, true);

                    if (!Append)
                    {
                        // Equals the number of inserted pages when ProcessedPageCount matched the
                        // old PDF; with 5 old pages and 3 inserted, the total is 8 and word pages
                        // shift by 3.
                        int correctOffset = newIncludedPageTotal - file.ProcessedPageCount;
                        foreach (var wordGroup in
                            from documentFieldValue in document.FieldValues.Values
                            from line in documentFieldValue.Value.Lines
                            from wordGroup in line.WordGroups
                            where wordGroup.HasSize
                            select wordGroup
                            )
                        {
                            TextSourceInfo textSourceInfo = wordGroup.SourceInfo;

                            // -1 marks a word group with no page and is left unchanged.
                            if (-1 != textSourceInfo.PageIndex)
                                textSourceInfo.PageIndex += correctOffset;
                        }
                    }

                    // Updated after the merge so later steps see the new page count.
                    file.ProcessedPageCount = newIncludedPageTotal;
                    SetFieldValue(document, FilesCountFieldId, namesToFind.Length);
                    SetFieldValue(document, FoundCountFieldId, docsFound2.Count);
                    SetFieldValue(document, FoundFieldId, docsFound2);
                    SetFieldValue(document, NotFoundCountFieldId, filesNotFound.Count);
                    SetFieldValue(document, NotFoundFieldId, filesNotFound);
                }
            }


        }
        static public int MergeImageFiles(string fileName1, string fileName2, string mergedFileName, bool append)
        {
            // Passes MergeFiles and its four arguments, packed in parameter order, to
            // Utilities.DoRetry.
            return Utilities.DoRetry<int>(4000, 2, 4, MergeFiles, new object[] { fileName1, fileName2, mergedFileName, append });
        }
        static private readonly Func<string, string, string, bool, int> MergeFiles = (string fileName1, string fileName2, string mergedFileName, bool append) =>
        {
            // Removes any output left by an earlier attempt before building a new one.
            Utilities.DeleteFile(mergedFileName);
            {
                try
                {
                    using (PdfDocumentProcessor pdf = new PdfDocumentProcessor())
                    {
                        pdf.CreateEmptyDocument(mergedFileName);
                        // Copying fileName1 before or after fileName2 decides whether fileName2's
                        // pages end up appended or prepended.
                        if (append)
                        {
                            CopyPages(pdf, fileName1);
                        }
                        CopyPages(pdf, fileName2);
                        if (!append)
                        {
                            CopyPages(pdf, fileName1);
                        }
                        pdf.SaveDocument(mergedFileName);
                        return pdf.Document.Pages.Count;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown wrapped in RetryException.
                    throw new EvlaNia.Common.Exceptions.RetryException(ex);
                }
            }
        };
        /// <summary>
        /// Adds every page of the source file to the target, in the source's order.
        /// </summary>
        static private void CopyPages(PdfDocumentProcessor pdf, string sourceFileName)
        {
            using (PdfDocumentProcessor sourcePdf = new PdfDocumentProcessor())
            {
                sourcePdf.LoadDocument(sourceFileName);
                foreach (PdfPage page in sourcePdf.Document.Pages)
                {
                    pdf.Document.Pages.Add(page);
                }
            }
        }


        /// <summary>
        /// Writes the number as text through the string overload.
        /// </summary>
        private void SetFieldValue(WfDocument document, Guid fieldId, Int32 value)
        {
            SetFieldValue(document, fieldId, value.ToString());
        }
        private void SetFieldValue(WfDocument document, Guid fieldId, string value)
        {
            // A field is written only when its id is set.
            if (!Guid.Empty.Equals(fieldId))
            {
                document.SetFieldValue(fieldId, value);
            }
        }
        private void SetFieldValue(WfDocument document, Guid fieldId, List<string> value)
        {
            if (!Guid.Empty.Equals(fieldId))
            {
                // Writes the list as a string array, one entry per name.
                document.SetFieldValue(fieldId, value.ToArray());
            }
        }
    }
}
