/*
 * Turns the tables and key-value pairs of an analyze result into column blocks and master-form
 * fields. HeaderBlockList makes one HeaderBlock per table, and each one gathers its cells under
 * column headers into InnerBlocks of row items. Tables with no headers get made-up columnN
 * headers, and a shared counter keeps those names distinct across tables. It then merges columns
 * that share a header name, or a master-form alternate name, into the earliest table that has
 * them. MasterFields adds key-value pairs and the merged columns as fields and numbers duplicate
 * names, while RowItem and OtherFormBase supply the shared pieces.
 */
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data;
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using System.Linq;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.OtherForm
{
    public class HeaderBlockList
    {
        private AnalyzeResult AnalyzeResult;
        private MasterFormField[] MasterFormFields;

        /// <summary>
        /// masterFormFields may be null, in which case columns merge only on identical header text.
        /// </summary>
        public HeaderBlockList(AnalyzeResult analyzeResult, MasterFormField[] masterFormFields = null)
        {
            AnalyzeResult = analyzeResult;
            MasterFormFields = masterFormFields;
        }

        /// <summary>
        /// Requires AnalyzeResult.tables to be non-null; the callers shown check this first.
        /// </summary>
        public List<HeaderBlock> Populate()
        {
            var anonymousColumnIndex = 0;
            var headerBlocksList = new List<HeaderBlock>();
            foreach (var table in AnalyzeResult.tables)
            {
                // The counter goes in and its advanced value comes back, so two header-less tables
                // of two columns each get the names column0 to column3.
                var headerBlock = new HeaderBlock(anonymousColumnIndex, AnalyzeResult).AddCells(table);
                anonymousColumnIndex = headerBlock.AnonymousColumnIndex;
                headerBlocksList.Add(headerBlock);
            }

            return MergeMatchingColumns(headerBlocksList);
        }

        private List<HeaderBlock> MergeMatchingColumns(List<HeaderBlock> headerBlocksList)
        {
            // Merging can remove inner blocks from later header blocks, so those are already gone
            // when the outer loop reaches that table.
            for (var i = 0; i < headerBlocksList.Count; i++)
            {
                foreach (var innerBlock in headerBlocksList[i].InnerBlocksList)
                {
                    innerBlock.MergeMatchingColumns(MasterFormFields, headerBlocksList, i);
                }
            }
            return headerBlocksList;
        }
    }

    /// <summary>
    /// One table column: its header cell and the row items beneath it, possibly gathered from
    /// several tables.
    /// </summary>
    public class InnerBlock
    {
        public EvlaNia.Actions.Extract.Extract.AzureForm.Data.Cell HeaderCell { get; }
        public List<RowItem> RowItems { get; }

        public InnerBlock(EvlaNia.Actions.Extract.Extract.AzureForm.Data.Cell headerCell, List<RowItem> rowItems)
        {
            HeaderCell = headerCell;
            // Header text is newline-stripped here, so later name comparisons see single-line
            // text.
            HeaderCell.content = OtherFormBase.StandardizeContent(HeaderCell.content);
            RowItems = rowItems;
        }

        /// <summary>
        /// Requires at least one row item. Consecutive items with the same row index become one
        /// line, so row indices 1, 1, 2 give a line of two word groups followed by a line of one.
        /// </summary>
        public Block ToBlock()
        {
            var block = new Block();
            var rowIndex = RowItems[0].RowIndex;
            var i = 0;
            while (i < RowItems.Count)
            {
                if (RowItems[i].RowIndex < rowIndex)
                {
                    // An empty line keeps the row that would otherwise be lost
                    block.AddLine(new EvlaNia.Text.Line(
                            new EvlaNia.Text.WordGroup(string.Empty, null, 0f)));
                    i += 1;
                    continue;
                }

                var wordGroupConstructs = CollectWordGroups(ref i);
                block.AddLine(new EvlaNia.Text.Line(wordGroupConstructs));
                // Moving rowIndex to the next item's row starts the next line on that row.
                if (i < RowItems.Count)
                {
                    rowIndex = RowItems[i].RowIndex;
                }
            }
            return block;
        }

        /// <summary>
        /// i is this column's table position. Each candidate name is sought in every other table;
        /// AddMatchingWordGroups decides which side keeps the rows.
        /// </summary>
        public void MergeMatchingColumns(MasterFormField[] masterFormFields, List<HeaderBlock> headerBlocksList, int i)
        {
            var candidates = Candidates(masterFormFields);
            foreach (var candidate in candidates)
            {
                for (var j = 0; j < headerBlocksList.Count; j++)
                {
                    if (j != i) AddMatchingWordGroups(headerBlocksList[j], candidate, i < j);
                }
            }
        }

        /// <summary>
        /// Advances the shared cursor i past the run of items sharing the row index at i and
        /// returns their word groups, stopping at the end of the list.
        /// </summary>
        private List<WordGroup> CollectWordGroups(ref int i)
        {
            var wordGroups = new List<WordGroup>();
            var rowIndex = RowItems[i].RowIndex;
            while (rowIndex == RowItems[i].RowIndex)
            {
                wordGroups.Add(RowItems[i++].WordGroup);
                if (i >= RowItems.Count)
                {
                    break;  // Final result is list of word groups
                }
            }

            return wordGroups;
        }

        /// <summary>
        /// Only the first inner block whose header equals candidate is merged. When the other table
        /// comes later (forward), its rows are appended here and its column is removed from that
        /// table. When it comes earlier, this column's rows move into it and this column is left
        /// empty. Either way rows end up in the earliest table, so Amount columns in tables 0 and 2
        /// both land in table 0.
        /// </summary>
        private void AddMatchingWordGroups(HeaderBlock headerBlock, string candidate, bool forward)
        {
            for (var ndx = 0; ndx < headerBlock.InnerBlocksList.Count; ndx++)
            {
                var innerBlock = headerBlock.InnerBlocksList[ndx];
                if (innerBlock.HeaderCell.content == candidate)
                {
                    if (forward)
                    {
                        RowItems.AddRange(innerBlock.RowItems);
                        innerBlock.RowItems.Clear();
                        headerBlock.InnerBlocksList.RemoveAt(ndx);
                        return;
                    }
                    else
                    {
                        innerBlock.RowItems.AddRange(RowItems);
                        RowItems.Clear();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The header text is always the first candidate; alternates come from master fields whose
        /// name is the Line Item prefix plus that header. Example: header Qty with field name Line
        /// Item Qty and alternate Line Item Quantity gives Qty and Quantity.
        /// </summary>
        private List<string> Candidates(MasterFormField[] masterFormFields)
        {
            var candidates = new List<string> { HeaderCell.content };
            if (!(masterFormFields is null))
            {
                foreach (var masterFormField in masterFormFields)
                {
                    if (MasterFormMatch(HeaderCell.content, masterFormField.Name))
                    {
                        if (!(masterFormField.AlternateNames is null))
                        {
                            foreach (var alternateName in masterFormField.AlternateNames)
                            {
                                candidates.Add(MasterFormStrip(alternateName));
                            }
                        }
                    }
                }
            }
            return candidates;
        }

        private static string MasterFormStrip(string alternateName)
        {
            var strippedName = alternateName;
            if (alternateName.StartsWith("Line Item "))
            {
                // 10 is the length of the "Line Item " prefix tested just above.
                strippedName = alternateName.Substring(10);
            }
            return strippedName;
        }

        /// <summary>
        /// Matches only prefixed field names; an unprefixed name equal to the header returns false.
        /// </summary>
        private static bool MasterFormMatch(string headerContent, string masterFieldValue)
        {
            if (masterFieldValue.StartsWith("Line Item "))
            {
                var strippedField = masterFieldValue.Substring(10);
                if (headerContent == strippedField)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class HeaderBlock
    {
        public EvlaNia.Actions.Extract.Extract.AzureForm.Data.AnalyzeResult AnalyzeResult { get; set; }
        /// <summary>
        /// Counter for made-up column names; AddCells advances it and HeaderBlockList reads it back
        /// for the next table.
        /// </summary>
        public int AnonymousColumnIndex { get; set; }
        public List<InnerBlock> InnerBlocksList = new List<InnerBlock>();

        public HeaderBlock(int anonymousColumnIndex, EvlaNia.Actions.Extract.Extract.AzureForm.Data.AnalyzeResult analyzeResult)
        {
            AnonymousColumnIndex = anonymousColumnIndex;
            AnalyzeResult = analyzeResult;
        }

        /// <summary>
        /// A header cell opens a new column, and any other cell joins the most recently added
        /// column whose range covers it. A cell with no such column throws, so cells must come
        /// after their header in the table's cell order.
        /// </summary>
        private void AddCell(EvlaNia.Actions.Extract.Extract.AzureForm.Data.Cell cell)
        {
            if (OtherFormBase.KindColumnHeader == cell.kind)
            {
                InnerBlocksList.Add(new InnerBlock(cell, new List<RowItem>()));
                return;
            }

            // Searching from the end lets a later header over the same columns take precedence
            // over an earlier one.
            for (int i = InnerBlocksList.Count - 1; i >= 0; i--)
            {
                var headerCell = InnerBlocksList[i].HeaderCell;
                if (CellFits(cell, headerCell))
                {
                    InnerBlocksList[i].RowItems.Add(cell.ToRowItem(AnalyzeResult.pages));
                    return;
                }
            }

            throw new Exception(string.Format("OtherForm.HeaderBlocks.AddCell: " +
                "no header for cell '{0}', at row {1}, col {2}", cell.content, cell.rowIndex, cell.columnIndex));
        }

        /// <summary>
        /// Treats the cell as one column wide. Example: a header at column 2 spanning 3 covers 2 to
        /// 4, so a cell at 4 fits (4 + 1 &lt;= 5) and one at 5 does not.
        /// </summary>
        private bool CellFits(EvlaNia.Actions.Extract.Extract.AzureForm.Data.Cell cell, EvlaNia.Actions.Extract.Extract.AzureForm.Data.Cell headerCell)
        {
            if (cell.columnIndex < headerCell.columnIndex)
            {
                return false;
            }

            var width = 1;
            var cols = headerCell.columnSpan.GetValueOrDefault(1);
            if (cell.columnIndex + width > headerCell.columnIndex + cols)
            {
                return false;
            }

            return true;
        }

        public HeaderBlock AddCells(EvlaNia.Actions.Extract.Extract.AzureForm.Data.Table table)
        {
            // Anonymous tables get one made-up header per distinct column and span pair, in
            // first-seen order; cells at 0:1, 1:1 and 0:1 give two headers, column0 and column1
            // when the counter starts at 0.
            if (OtherFormBase.IsAnonymous(table))
            {
                var list = new List<string>();
                foreach(var cell in table.cells)
                {
                    var cck = string.Format("{0}:{1}", cell.columnIndex, cell.columnSpan.GetValueOrDefault(1));
                    if (!list.Contains(cck)) list.Add(cck);
                }
                foreach(var ck in list)
                {
                    var split = ck.Split(':');
                    var cell = new Cell()
                    {
                        kind = OtherFormBase.KindColumnHeader,
                        rowIndex = 0,
                        columnIndex = int.Parse(split[0]),
                        columnSpan = int.Parse(split[1]),
                        content = string.Format("column{0}", AnonymousColumnIndex++),
                        boundingRegions = null,
                        spans = null,
                    };
                AddCell(cell);
                }
            }

            // Real cells follow any made-up headers, so data cells of an anonymous table find a
            // made-up column to join.
            foreach (var cell in table.cells)
            {
                AddCell(cell);
            }

            return this;
        }
    }

    public class MasterFields : OtherFormBase
    {
        private List<AzureMasterFormField> Fields = new List<AzureMasterFormField>();

        public MasterFields(AnalyzeResult analyzeResult)
        {
            AnalyzeResult = analyzeResult;
        }

        /// <summary>
        /// Gathers key-value fields first, then one field per non-empty column. Names shared by
        /// more than one field get a suffix in gathering order, so two Total fields become Total
        /// (1) and Total (2), while a lone name stays as it is.
        /// </summary>
        public AzureMasterFormField[] Collect()
        {
            AddFieldsFromKeyValuePairs();
            AddFieldsFromTables();

            var nameMap = new Dictionary<string, List<AzureMasterFormField>>();
            foreach (var field in Fields)
            {
                if (nameMap.TryGetValue(field.Name, out var list))
                {
                    list.Add(field);
                }
                else
                {
                    nameMap.Add(field.Name, new List<AzureMasterFormField> { field });
                }
            }

            foreach (var kvp in nameMap)
            {
                if (kvp.Value.Count <= 1)
                {
                    continue;
                }

                var ndx = 0;
                foreach (var item in kvp.Value)
                {
                    item.Name = AppendIndex(item.Name, ++ndx);
                }
            }

            return Fields.ToArray();
        }

        private void AddFieldsFromKeyValuePairs()
        {
            var keyValuePairs = AnalyzeResult.keyValuePairs;
            if (keyValuePairs is null) return;

            foreach (var keyValuePair in keyValuePairs)
            {
                // Confidence is scaled by 100, so 0.87 becomes 87; a missing value gives an empty
                // string.
                Fields.Add(new AzureMasterFormField()
                {
                    Confidence = (float)(keyValuePair.confidence * 100.0),
                    Name = keyValuePair.key.content,
                    Value = keyValuePair.value?.content ?? string.Empty
                });
            }
        }

        private void AddFieldsFromTables()
        {
            if (AnalyzeResult.tables is null) return;

            // No master fields are passed, so columns merge here only on identical header text.
            var headerBlocksList = new HeaderBlockList(AnalyzeResult).Populate();
            foreach (var headerBlock in headerBlocksList)
            {
                foreach (var innerBlock in headerBlock.InnerBlocksList)
                {
                    if (innerBlock.RowItems.Count > 0)
                        Fields.Add(AzureMasterFormFieldFromInnerBlock(innerBlock));
                }
            }
        }

        /// <summary>
        /// Value is the column's row texts joined by tabs, one entry per row item.
        /// </summary>
        private AzureMasterFormField AzureMasterFormFieldFromInnerBlock(InnerBlock innerBlock)
        {
            var columnStrings = new List<string>();
            foreach (var rowItem in innerBlock.RowItems)
            {
                columnStrings.Add(rowItem.WordGroup.Text(""));
            }

            return new AzureMasterFormField
            {
                Name = global::EvlaNia.Actions.Extract.Extract.AzureForm.AzureForm.KeyLineItem(innerBlock.HeaderCell.content),
                Value = JoinColumnStrings(columnStrings),
            };
        }
    }

    /**************************************************************
 * OtherFormBase - parent class with shared services for
 *              other form interpretations (not InvoiceV3.0)
 **************************************************************/
    public class OtherFormBase
    {
        public EvlaNia.Actions.Extract.Extract.AzureForm.Data.AnalyzeResult AnalyzeResult { get; set; }
        public static readonly string KindColumnHeader = "columnHeader";

        /// <summary>
        /// Example: Total with index 2 gives Total (2).
        /// </summary>
        public static string AppendIndex(string key, int index)
        {
            return string.Format("{0} ({1})", key, index);
        }

        /// <summary>
        /// Judges from the first cell alone: a table whose first cell is not a column header is
        /// treated as header-less.
        /// </summary>
        public static bool IsAnonymous(EvlaNia.Actions.Extract.Extract.AzureForm.Data.Table table)
        {
            return table.cells[0].kind != OtherFormBase.KindColumnHeader;
        }

        public static string StandardizeContent(string content)
        {
            return EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support.BlockBase.ReplaceNewLineChars(content);
        }

        /// <summary>
        /// Null or empty gives an empty string; otherwise the entries are tab-joined, so a and b
        /// give a, a tab, then b.
        /// </summary>
        public static string JoinColumnStrings(List<string> columnStrings)
        {
            if (columnStrings == null || columnStrings.Count == 0)
            {
                return string.Empty;
            }
            return string.Join("\t", columnStrings);
        }
    }

    /// <summary>
    /// Pairs a cell's text with its table row index so columns can be regrouped into lines.
    /// </summary>
    public class RowItem
    {
        public int RowIndex { get; }
        public WordGroup WordGroup { get; }

        public RowItem(int rowIndex, WordGroup wordGroup)
        {
            RowIndex = rowIndex;
            WordGroup = wordGroup;
        }
    }
}
