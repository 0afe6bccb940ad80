/*
 * Splits one PDF-backed workflow document into several output documents by evaluating extraction
 * rules on each page. Apply reads a versioned request in a fixed order, calls SeparateDocument,
 * and writes the resulting array to a results file. SeparateDocument first gets per-page field
 * values from PagesFieldValues, then derives rotations, pages to delete and split points, calling
 * Separators once for each of the two separator modes. Separators can overwrite entries of the
 * shared per-page list, so the second call sees changes made by the first. Finally, word positions
 * in each output document's field values are renumbered to that document's own pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.Actions.Extract;

using DevExpress.Pdf;

using MiroNor;
using EvlaNia.Evaluate;
using EvlaNia.Common.Extensions;

using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Separate;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.PdfLib;
using EvlaNia.Text;

namespace MS_Organize
{
    /// <summary>
    /// Every member is static and the class keeps no state between calls.
    /// </summary>
    class SeparateDocumentAction
    {
        #region ExportMethods

        /// <summary>
        /// The reads must follow the writer's order exactly: version, server info, two action
        /// indexes, document, workflow definition, processed directory, PDF path, then settings.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            MetaServerDbManager temp_Database = new MetaServerDbManager(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", ""), "DB"));

            int version = reader.ReadInt32();

            if (1 == version)
            {
                ServerInfo serverInfo = reader.Read<ServerInfo>();

                int editingActionIndex = reader.ReadInt32();

                int actionIndex = reader.ReadInt32();

                WfDocument document = reader.Read<WfDocument>();
                
                document.WorkflowDefinition = reader.Read<WorkflowDefinition>();
                
                DocumentDirectories directories = new DocumentDirectories(reader.ReadString(), documentActionTempDirectory);

                // The path read here is used only for the page count, while PagesFieldValues loads
                // the PDF from the document's first disk file in the processed directory.
                int pageCount = Pdf.FilePageCount(reader.ReadString());

                SeparateDocumentSettings settings = (new SeparateDocumentSettings()).Deserialize(reader) as SeparateDocumentSettings;

                SeparateDocument[] separateDocuments = SeparateDocument(serverInfo, editingActionIndex, actionIndex, document, directories, pageCount, settings);

                string resultsFile = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");

                using (TextSerializer writer = new TextSerializer(resultsFile))
                {
                    writer.Write("Processed");
                    writer.Write(1);
                    writer.Write((ISerializable[])separateDocuments);
                }
            }
            else
            {
                // Any version other than 1 is rejected before anything else is read, and nothing
                // is written.
                throw new DeserializeException("SeparateDocument", label, version);
            }
        }

        #endregion

        #region OrganizeActionFunctions

        /// <summary>
        /// Pages are split into consecutive ranges ending at the separator end indexes, with
        /// deleted pages dropped from each range. Each non-empty range becomes one output document
        /// carrying its own rotations.
        /// </summary>
        static SeparateDocument[] SeparateDocument(ServerInfo serverInfo, int editingActionIndex, int actionIndex, WfDocument document, DocumentDirectories documentDirectories, int pageCount, SeparateDocumentSettings settings)
        {
            List<IDictionary<Guid, FieldValue>> pagesFieldValues = PagesFieldValues(serverInfo, editingActionIndex, actionIndex, document, documentDirectories, pageCount, settings.Rules);

            List<int> rotateOriginalPageIndexes = new List<int>();
            List<int> rotations = new List<int>();
            // An empty rotate field id turns rotation off. Normal pages are never recorded, so the
            // IndexOf lookup later returns -1 for them and they get rotation 0.
            if (!Guid.Empty.Equals(settings.RotatePageFieldId))
            {
                for (int i = 0; i < pageCount; ++i)
                {
                    switch (pagesFieldValues[i].GetValue(settings.RotatePageFieldId).Value.SourceInfo().Orientation)
                    {
                        case Orientation.Normal:
                            break;
                        // The two lists grow in step, so rotations[k] belongs to page
                        // rotateOriginalPageIndexes[k].
                        case Orientation.UpsideDown:
                            rotateOriginalPageIndexes.Add(i);
                            rotations.Add(180);
                            break;
                        case Orientation.RotatedClockwise:
                            rotateOriginalPageIndexes.Add(i);
                            rotations.Add(90);
                            break;
                        case Orientation.RotatedCounterclockwise:
                            rotateOriginalPageIndexes.Add(i);
                            rotations.Add(270);
                            break;
                    }
                }
            }

            List<int> pagesToDelete = new List<int>();
            // Conditional mode is decided per page here. Separators mode is added after the
            // separator pages are known, and any other mode deletes nothing.
            switch (settings.DeletePageMode)
            {
                case SeparateDocumentSettings.DeleteMode.Conditional:
                    for (int i = 0; i < pageCount; ++i)
                    {
                        bool apply = false;
                        // A page counts as having a value when the field's text, joined with
                        // spaces, is non-empty.
                        string conditinonPageText = pagesFieldValues[i].GetValue(settings.DeleteConditionFieldId).Value.Text(" ", "", " ");
                        switch (settings.DeleteCondition)
                        {
                            case SeparateDocumentSettings.ApplyDeleteCondition.If:
                                apply = !string.IsNullOrEmpty(conditinonPageText);
                                break;
                            case SeparateDocumentSettings.ApplyDeleteCondition.IfNo:
                                apply = string.IsNullOrEmpty(conditinonPageText);
                                break;
                        }

                        if (apply)
                        {
                            pagesToDelete.Add(i);
                        }
                    }
                    break;
            }

            // This call runs before the second one, and with ApplyAfterSeparator1 it may replace
            // later pages' entries in pagesFieldValues, which the second call then reads.
            List<int> separatorOnePages = Separators(pageCount, pagesFieldValues, settings.SeparatePageMode1, settings.SeparatePageCount1, settings.SeparateCondition1, settings.SeparateConditionFieldId1, settings.ApplyAfterSeparator1);
            List<int> separatorTwoPages = Separators(pageCount, pagesFieldValues, settings.SeparatePageMode2, settings.SeparatePageCount2, settings.SeparateCondition2, settings.SeparateConditionFieldId2, settings.ApplyAfterSeparator2);

            // In this mode the separator pages themselves are removed, whether the split falls
            // before or after them.
            if (SeparateDocumentSettings.DeleteMode.Separators == settings.DeletePageMode)
            {
                pagesToDelete.AddRange(separatorOnePages);
                pagesToDelete.AddRange(separatorTwoPages);
            }

            // A page that one mode ends after and the other ends before adds its ends out of order,
            // so endPages is sorted below. A duplicate end index only yields an empty range, which
            // is skipped. For example, with separators at 0 and
            // 3 and ApplyAfterSeparator true on 4 pages, the end pages are 1 and 4 (4 is already
            // pageCount), giving the pages [0] and [1,2,3].
            List<int> endPages = new List<int>();
            for (int i = 0; i < pageCount; ++i)
            {
                if (separatorOnePages.Contains(i))
                {
                    endPages.Add(settings.ApplyAfterSeparator1 ? i + 1 : i);
                }
                if (separatorTwoPages.Contains(i))
                {
                    endPages.Add(settings.ApplyAfterSeparator2 ? i + 1 : i);
                }
            }
            endPages.Sort();

            List<SeparateDocument> separateDocuments = new List<SeparateDocument>();
            
            // This closes the final range. For example, with 5 pages and end pages [2], the ranges
            // become [0,2) and [2,5).
            if (!endPages.Contains(pageCount))
            {
                endPages.Add(pageCount);
            }

            int startPageIndex = 0;
            // Each pass covers the half-open range [startPageIndex, endPageIndex). Example: end
            // pages [2,2,5] give [0,2), an empty [2,2) that yields no document, and [2,5).
            foreach (int endPageIndex in endPages)
            {
                List<int> filePageIndexes = new List<int>();
                List<int> fileRotations = new List<int>();

                for (int pageIndex = startPageIndex; pageIndex < endPageIndex; ++pageIndex)
                {
                    if (!pagesToDelete.Contains(pageIndex))
                    {
                        filePageIndexes.Add(pageIndex);
                        int i = rotateOriginalPageIndexes.IndexOf(pageIndex);
                        fileRotations.Add(-1 == i ? 0 : rotations[i]);
                    }
                }

                // A range whose pages are all deleted produces no document, but startPageIndex
                // still moves past it.
                if (0 < filePageIndexes.Count)
                {
                    // The field values come from the range's first original page, even when that
                    // page is deleted. With ApplyAfterSeparator, Separators has already copied the
                    // separator page's values into this slot.
                    separateDocuments.Add(new SeparateDocument()
                    {
                        PageIndexes = filePageIndexes.ToArray(),
                        Rotations = fileRotations.ToArray(),
                        FieldValues = pagesFieldValues[startPageIndex]
                    });
                }
                
                startPageIndex = endPageIndex;
            }

            // Word group page indexes are mapped from original page numbers to positions within
            // the output document. Example: for pages [3,4,6], a group on page 6 becomes page 2,
            // while a group on page 5, or one with page -1, gets an empty TextSourceInfo.
            foreach (SeparateDocument separateDocument in separateDocuments)
            {
                List<int> fileDocumentPageIndexes = new List<int>(separateDocument.PageIndexes);
                foreach (WordGroup wordGroup in AllWordGroups(separateDocument.FieldValues))
                {
                    int pageIndex = wordGroup.SourceInfo.PageIndex;
                    int filePageIndex = fileDocumentPageIndexes.IndexOf(pageIndex);
                    if ((-1 == pageIndex) || (-1 == filePageIndex))
                    {
                        wordGroup.SourceInfo = new TextSourceInfo();
                    }
                    else
                    {
                        wordGroup.SourceInfo.PageIndex = filePageIndex;
                    }
                }
            }

            return separateDocuments.ToArray();
        }

        /// <summary>
        /// Returns the pages on which this mode fires, in ascending order. For example, PageCount
        /// mode with 7 pages and a count of 3 gives 0, 3 and 6, while modes other than PageCount
        /// and FieldChange give an empty list.
        /// </summary>
        static List<int> Separators(int pageCount, List<IDictionary<Guid, FieldValue>> pagesFieldValues, SeparateDocumentSettings.SeparateMode separatePageMode, int separatePageCount, SeparateDocumentSettings.ApplySeparateCondition separateCondition, Guid separateConditionFieldId, bool applyAfterSeparator)
        {
            // The conditions are read from this copy, taken before the loop overwrites entries of
            // the caller's list at the step below. Later pages are therefore tested on their own
            // extracted values, not on copied ones.
            List<IDictionary<Guid, FieldValue>> tempPagesFieldValues = pagesFieldValues.DeepCopy();

            List<int> separatorPages = new List<int>();

            switch (separatePageMode)
            {
                case SeparateDocumentSettings.SeparateMode.PageCount:
                    for (int i = 0; i < pageCount; i += separatePageCount)
                    {
                        separatorPages.Add(i);
                    }
                    break;
                case SeparateDocumentSettings.SeparateMode.FieldChange:
                    {
                        // Because prevText starts empty, the first page with non-empty text always
                        // fires under OnChange. Pages with empty text never fire and leave
                        // prevText unchanged, and the comparison ignores case using the current
                        // culture.
                        string prevText = string.Empty;
                        for (int i = 0; i < pageCount; ++i)
                        {
                            bool apply = false;
                            string fieldPageText = tempPagesFieldValues[i].GetValue(separateConditionFieldId).Value.Text(" ", "", " ");
                            if (!string.IsNullOrEmpty(fieldPageText))
                            {
                                switch (separateCondition)
                                {
                                    case SeparateDocumentSettings.ApplySeparateCondition.Beginning:
                                        apply = true;
                                        break;
                                    case SeparateDocumentSettings.ApplySeparateCondition.OnChange:
                                        apply = (String.Compare(prevText, fieldPageText, System.StringComparison.CurrentCultureIgnoreCase) != 0);
                                        break;
                                }
                            }

                            if (apply)
                            {
                                separatorPages.Add(i);
                                prevText = fieldPageText;

                                // The page after the separator starts the next range, so it
                                // inherits the separator page's values. The copy is taken from the
                                // possibly already overwritten entry at i, and the bounds check
                                // keeps i + 1 inside the list.
                                if (applyAfterSeparator && i < pagesFieldValues.Count - 1)
                                {
                                    pagesFieldValues[i + 1] = pagesFieldValues[i].DeepCopy();
                                }
                            }
                        }
                    }
                    break;
            }
            return separatorPages;
        }

        /// <summary>
        /// Only groups with HasSize are collected. The where clause sees the list as it grows
        /// because the query is evaluated lazily during the foreach.
        /// </summary>
        static IEnumerable<WordGroup> AllWordGroups(IDictionary<Guid, FieldValue> documentFieldValues)
        {
            // The same wordgroup may appear in more than one line.
            List<WordGroup> wordGroups = new List<WordGroup>();
            // De-duplication matters to the caller: remapping a shared group twice would look up
            // its already renumbered page index a second time.
            foreach (WordGroup wordGroup in
                from documentFieldValue in documentFieldValues.Values
                from line in documentFieldValue.Value.Lines
                from lineWordGroup in line.WordGroups
                where lineWordGroup.HasSize && !wordGroups.Contains(lineWordGroup)
                select lineWordGroup)
            {
                wordGroups.Add(wordGroup);
            }
            return wordGroups;
        }

        #endregion

        #region EvaluateRules

        /// <summary>
        /// Rules write into document.FieldValues. For each page it is reset to a fresh deep copy of
        /// the originals, so no rule output leaks from one page to the next, and a snapshot is
        /// taken after every enabled rule has run. The original dictionary is restored only when
        /// all pages succeed.
        /// </summary>
        static List<IDictionary<Guid, FieldValue>> PagesFieldValues(ServerInfo serverInfo, int editingActionIndex, int actionIndex, WfDocument document, DocumentDirectories documentDirectories, int pageCount, IExtractRule[] rules)
        {
            DiskFile original = document.DiskDocument.DiskFiles[0];

            string inputPdfFile = Path.Combine(documentDirectories.DocumentProcessedDirectory, original.ProcessedFileName);

            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.LoadDocument(inputPdfFile);
                int iPage = 0;
                int iRule = 0;
                string currentRuleLabel = string.Empty;
                try
                {
                    using (DbManager database = new DbManager("MetaServer"))
                    {
                        IDictionary<Guid, FieldValue> originalFieldValues = document.FieldValues;
                        List<IDictionary<Guid, FieldValue>> pagesFieldValues = new List<IDictionary<Guid, FieldValue>>();
                        for (iPage = 0; iPage < pageCount; ++iPage)
                        {
                            iRule = 0;
                            document.FieldValues = originalFieldValues.DeepCopy();
                            foreach (IExtractRule rule in rules)
                            {
                                if (rule.Enabled)
                                {
                                    try
                                    {
                                        // The file holds the rule label, rule index, page index
                                        // and page count. Write failures are ignored, so progress
                                        // reporting cannot stop extraction.
                                        File.WriteAllLines(Path.Combine(documentDirectories.DocumentActionTempDirectory, "Separate.CBMSProgress"),
                                            new string[] { rule.Label, Convert.ToString(iRule), Convert.ToString(iPage), Convert.ToString(pageCount) });
                                    }
                                    catch (Exception) { }

                                    currentRuleLabel = rule.Label;
                                    // rule.Apply needs the page size in cm
                                    SizeF pageSize = pdfDocumentProcessor.PageSizePt(iPage);
                                    // Points become centimetres at 72 pt per inch and 2.54 cm per
                                    // inch. For example, a width of 595 pt gives 595 / 72 × 2.54 ≈
                                    // 20.99 cm.
                                    SizeF pageSizeCm = new SizeF(pageSize.Width / 72.0f * (float)2.54, pageSize.Height / 72.0f * (float)2.54);
                                    rule.Apply(null, database, serverInfo, false, false, new SeparatePageInfo() { PageIndex = iPage, PageSizeCm = pageSizeCm }, documentDirectories, document);
                                }
                                // Disabled rules are counted too, so iRule always matches the
                                // rule's position in the rules array.
                                ++iRule;
                            }
                            pagesFieldValues.Add(document.FieldValues.DeepCopy());
                        }
                        document.FieldValues = originalFieldValues;
                        return pagesFieldValues;
                    }
                }
                catch (Exception error) // Any exceptions while DbManager is open wil be wraped in an exception with info about the iRule and iPage.
                {
                    // Page and rule numbers are shown 1-based. The label is that of the last
                    // enabled rule started, which may be from an earlier page if the failure
                    // happens before any rule runs on this one.
                    throw new Exception(String.Format("Page {0}, Rule {1}, {2}: {3}", 1 + iPage, 1 + iRule, currentRuleLabel, error.Message), error);
                }
            }
        }

        #endregion
    }
}
