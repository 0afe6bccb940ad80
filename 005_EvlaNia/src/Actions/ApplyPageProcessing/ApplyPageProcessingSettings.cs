/*
 * Holds the settings of a workflow action that reorders and rotates PDF pages, and also does the
 * page work. The instance members keep Description, HighlightColorIndex and NextActionOffsets.
 * Serialize and Deserialize must use the same field order, and Setup edits the settings in a
 * dialog. The static Apply reads a SeparateDocuments list from file and copies each listed page of
 * the source PDF into one new PDF, in document order, rotating it as asked. It then rewrites the
 * page indexes in the field values and in the document list so they point into the new PDF, and
 * saves the list back over its file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using static RaltaVik.Utilities;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using DevExpress.Pdf;

using System.Windows.Forms;

namespace EvlaNia.Actions.ApplyPageProcessing
{
    public class ApplyPageProcessingSettings : IDescActionSettings
    {
        //--- The following are required to satisfy IDescActionSettings
        public string Description
        {
            get; set;
        }
        public int HighlightColorIndex
        {
            get; set;
        } 
        //--- end IDescActionSettings section 

        public Guid TypeId
        {
            // A new Guid is built on each read, but it always has the same value, and that value
            // identifies this action type.
            get { return new Guid("{0BC2E3AE-E25D-4743-B3F2-7C2A0CADFBF8}"); }
        }

        public string Label
        {
            get { return "Apply Page Processing"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        public int EditingActionIndex
        {
            get; set;
        }

        public string[] NextActionLabels
        {
            // Index 0 is the error branch. Index 1 has an empty label and is the default branch
            // below.
            get { return new string[] { "Error", "" }; }
        }

        public int DefaultNextActionIndex
        {
            // Selects the unlabelled entry at index 1 of NextActionLabels, not the Error entry.
            get { return 1; }
        }

        public int[][] NextActionOffsets
        {
            get; set;
        }

        /// <summary>
        /// Returns Description when it has any non-whitespace character, and an empty string
        /// otherwise. The fields argument is not used.
        /// </summary>
        public string Settings(Field[] fields)
        {
            if(!string.IsNullOrWhiteSpace(Description))
            {
                return Description;
            }
            return "";
        }

        public ApplyPageProcessingSettings()
        {
            Description = string.Empty;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The version number comes first. Only version 0 is known, and any other value throws
            // DeserializeException.
            int serializationVersionNumber = reader.ReadInt32();

            switch (serializationVersionNumber)
            {
                case 0:
                    // Reads in the exact order Serialize writes: description, then color index,
                    // then offsets.
                    return new ApplyPageProcessingSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                default:
                    throw new DeserializeException(GetType(), serializationVersionNumber);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Writes version 0 ahead of the fields so Deserialize can pick the matching layout.
            // Adding a field needs a new version number and a matching case there.
            writer.Write(0);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (var dialog = new ApplyPageProcessingSetupDialog(appSettings, this, actionNumber))
            {
                // Returns true only when the dialog closes with OK. The dialog is given this
                // instance to edit.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Replaces the Documents of the list at separateDocumentsFileName with entries whose
        /// PageIndexes point into the new PDF and whose Rotations are all zero, because the
        /// rotation is already applied to the output pages.
        /// </summary>
        public static void Apply(WfDocument document, string pdfFileName, string newPdfFileName, string separateDocumentsFileName)
        {
            SeparateDocuments separateDocuments = SeparateDocuments.FromFile(separateDocumentsFileName);
            List<SeparateDocument> newDocuments = new List<SeparateDocument>();

            using (PdfDocumentProcessor processorPdf = new PdfDocumentProcessor())  // manages memory...
            {
                processorPdf.LoadDocument(pdfFileName);

                // Removes any earlier output first, so the new document starts empty.
                Utilities.DeleteFile(newPdfFileName);
                using (PdfDocumentProcessor newProcessorPdf = new PdfDocumentProcessor())
                {
                    newProcessorPdf.CreateEmptyDocument(newPdfFileName);
                    newProcessorPdf.Document.Producer = processorPdf.Document.Producer;

                    // Holds the original page index of each page of the new PDF, in output order,
                    // across all documents. A position in this list is the page number in the new
                    // PDF.
                    List<int> combinedPdfPageIndexes = new List<int>();
                    foreach (SeparateDocument separateDocument in separateDocuments.Documents)
                    {
                        // Starts with one -99 for every page already output by earlier documents,
                        // so the position of an original index here equals its page number in the
                        // new PDF. For example, if the first document took pages 3 and 1, the
                        // second document's page 0 follows two -99 entries and maps to new page 2.
                        // The -99 entries match no page index of zero or more.
                        List<int> newPageIndexes = Enumerable.Repeat(-99, combinedPdfPageIndexes.Count).ToList();
                        List<int> separatePageIndexes = new List<int>();
                        List<int> startingPageNumbersAfterPageProcessing = new List<int>();
                        List<int> startingPageNumbers = new List<int>();

                        for (int i = 0; i < separateDocument.PageIndexes.Length; ++i)
                        {
                            PdfPage page = processorPdf.Document.Pages[separateDocument.PageIndexes[i]];
                            using (PdfDocumentProcessor pageProcessorPdf = new PdfDocumentProcessor())
                            {
                                // Each page passes through a one-page temporary file named by
                                // adding .pdf to the output name. The same file is overwritten for
                                // every page.
                                pageProcessorPdf.CreateEmptyDocument(newPdfFileName + ".pdf");
                                pageProcessorPdf.Document.Pages.Add(page);
                                // Rotation is applied only when the value is positive and has a
                                // matching entry. It is added to the page's own Rotate and
                                // wrapped, so 90 plus 270 gives 0.
                                if (i < separateDocument.Rotations.Length && 0 < separateDocument.Rotations[i])
                                {
                                    int count = pageProcessorPdf.Document.Pages.Count;
                                    ((PdfPageTreeObject)pageProcessorPdf.Document.Pages[count - 1]).Rotate = (((PdfPageTreeObject)page).Rotate + separateDocument.Rotations[i]) % 360;
                                }
                                pageProcessorPdf.SaveDocument(newPdfFileName + ".pdf");
                            }

                            // Read before the page is added, so it is the zero-based position the
                            // page gets in the new PDF.
                            int newPageIndex = newProcessorPdf.Document.Pages.Count;
                            using (PdfDocumentProcessor newPageProcessorPdf = new PdfDocumentProcessor())
                            {
                                newPageProcessorPdf.LoadDocument(newPdfFileName + ".pdf");
                                // The page added to the output is the one read back from the
                                // temporary file, so it carries the rotation saved there.
                                newProcessorPdf.Document.Pages.Add(newPageProcessorPdf.Document.Pages[0]);

                                combinedPdfPageIndexes.Add(separateDocument.PageIndexes[i]);
                                newPageIndexes.Add(separateDocument.PageIndexes[i]);
                                separatePageIndexes.Add(newPageIndex);
                                if (separateDocuments.IsEmailAttachments)
                                {
                                    // For e-mail attachment lists, records the first position of
                                    // this original page in the combined output. If the same page
                                    // was already output for an earlier document, that earlier
                                    // position is the one kept.
                                    startingPageNumbersAfterPageProcessing.Add(combinedPdfPageIndexes.IndexOf(separateDocument.PageIndexes[i]));
                                }
                                // Adds a rotation entry of 0 for each page, since the output pages
                                // are already turned.
                                startingPageNumbers.Add(0);
                            }
                        }

                        // Remaps this document's field values to new page numbers, using the
                        // padded list above.
                        UpdatePageIndex(separateDocument.FieldValues, newPageIndexes.ToArray());

                        newDocuments.Add(new SeparateDocument
                        {
                            AttachmentIndex = separateDocument.AttachmentIndex,
                            Name = separateDocument.Name,
                            Extension = separateDocument.Extension,
                            FieldValues = separateDocument.FieldValues,
                            FileFormat = separateDocument.FileFormat,
                            PdfFormat = separateDocument.PdfFormat,
                            PageIndexes = separatePageIndexes.ToArray(),
                            PageIndexesAfterPageProcessing = startingPageNumbersAfterPageProcessing.ToArray(),
                            Rotations = startingPageNumbers.ToArray()
                        });
                    }
                    separateDocuments.Documents = newDocuments.ToArray();
                    newProcessorPdf.SaveDocument(newPdfFileName);
                    // Remaps the whole document's field values against every output page. An
                    // original page that appears more than once maps to its first output position.
                    UpdatePageIndex(document.FieldValues, combinedPdfPageIndexes.ToArray());
                }
            }

            // Saved only after the new PDF is written, and overwrites the list that was read at
            // the start.
            TextSerializer.ToFile(separateDocuments, separateDocumentsFileName);
        }

        /// <summary>
        /// Visits every word group with HasSize in every line of every field value. It replaces the
        /// group's SourceInfo.PageIndex with the position of that index in indexesFrom. A PageIndex
        /// of -1 is left alone, and an index not found in indexesFrom becomes -1.
        /// </summary>
        private static void UpdatePageIndex(IDictionary<Guid, FieldValue> fieldValues, int[] indexesFrom)
        {
            foreach (WordGroup wordGroup in fieldValues.Values.SelectMany(documentFieldValue => documentFieldValue.Value.Lines, (documentFieldValue, line) => new { documentFieldValue, line }).SelectMany(a => a.line.WordGroups, (a, wordGroup) => new { a, wordGroup }).Where(a => a.wordGroup.HasSize).Select(a => a.wordGroup))
            {
                TextSourceInfo sourceInfo = wordGroup.SourceInfo;
                if (-1 != sourceInfo.PageIndex)
                {
                    sourceInfo.PageIndex = Array.IndexOf(indexesFrom, sourceInfo.PageIndex);
                }
            }
        }
    }
}
