/*
 * Formats several document fields into one CSV-style destination field. Each enabled column
 * formatter turns its source field's block into a CsvTable. Apply then drops rows, either by a
 * marker field's blank lines or by rows empty in every table. It pads the tables to a common
 * height and an optional minimum, and joins each row's word groups across tables with the
 * delimiter. Settings and column formatters persist in a versioned layout whose read order in
 * Deserialize must match Serialize, with each column tagged by its type Guid.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.Actions.Extract.Format.CSV.Types;
using EvlaNia.Actions.Extract.Format.CSV.Types.DateTime;
using EvlaNia.Actions.Extract.Format.CSV.Types.ExcelHyperlink;
using EvlaNia.Actions.Extract.Format.CSV.Types.Number;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Format.CSV;
public class ExtractRuleFormatCsv : IExtractRule, ISerializable
{
    public Guid TypeId => new("{E7152C32-C2A0-43F1-A1DC-D45E97FC6DCF}");

    public string Label => "Format CSV";

    public override string ToString() => Label;

    public string Category => "Format Rule";

    public bool Enabled { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Describes the rule by the destination field's label, resolved from FieldId through
    /// Field.IdToLabel.
    /// </summary>
    public string Settings(Field[] fields)
    {
        return Field.IdToLabel(fields, this.FieldId, "Field not found");
    }

    /// <summary>
    /// Column formatters in output order; their tables are concatenated left to right in each
    /// output row, and disabled ones are skipped by Apply.
    /// </summary>
    public ICsvColumn[] Columns = [];
    /// <summary>
    /// Destination field that receives the joined lines.
    /// </summary>
    public Guid FieldId;
    /// <summary>
    /// Empty skips row deletion, and the exact text "Complete row" drops rows empty in every table.
    /// Otherwise it holds a field Guid string whose blank lines mark the rows to drop, and a string
    /// that is not a valid Guid makes new Guid throw in Apply.
    /// </summary>
    public string DeleteField = string.Empty;
    public string Delimiter = ",";
    public bool Overwrite = true;
    public bool ClearIfBlank = true;
    /// <summary>
    /// 0 replaces a short non-CSV table that has no rows or more than one row with blank rows; any
    /// other value keeps its rows and pads below them.
    /// </summary>
    public int MergeMethod = 0; // Merge Row, if applicable
    /// <summary>
    /// When set, Apply pads every table to at least Rows lines after equalising heights.
    /// </summary>
    public bool MinimumRows = false;
    public int Rows = 10;

    /// <summary>
    /// Prototype of each known column type, used only to match a saved TypeId to the formatter that
    /// reads it; a type missing here makes saved rules that use it fail to load.
    /// </summary>
    private static readonly ICsvColumn[] AllCsvFormatTypes = [
        new CsvCsv(),
        new CsvDateTime(),
        new CsvExcelHyperlink(),
        new CsvNumber(),
        new CsvText(),
    ];

    public ExtractRuleFormatCsv()
    {
        this.Enabled = true;
        this.Description = string.Empty;
    }

    /// <summary>
    /// Reads a version number and builds a new rule rather than filling this one. The object
    /// initializer runs the constructor first, and settings absent from older versions keep their
    /// field defaults: DeleteField empty, MergeMethod 0, MinimumRows false, Rows 10.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
        int version = reader.ReadInt32();
        switch (version)
        {
            case 0:
                {
                    return new ExtractRuleFormatCsv
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Columns = DeserializeColumns(reader),
                        Delimiter = reader.ReadString(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean()
                    };
                }
            // Version 1 adds DeleteField, read between Columns and Delimiter.
            case 1:
                {
                    return new ExtractRuleFormatCsv
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Columns = DeserializeColumns(reader),
                        DeleteField = reader.ReadString(),
                        Delimiter = reader.ReadString(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean()
                    };
                }
            // Version 2 adds MergeMethod ahead of DeleteField.
            case 2:
                {
                    return new ExtractRuleFormatCsv
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Columns = DeserializeColumns(reader),
                        MergeMethod = reader.ReadInt32(),
                        DeleteField = reader.ReadString(),
                        Delimiter = reader.ReadString(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean()
                    };
                }
            // Version 3 appends MinimumRows and Rows; this order must match Serialize exactly.
            case 3:
                {
                    return new ExtractRuleFormatCsv
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        Columns = DeserializeColumns(reader),
                        MergeMethod = reader.ReadInt32(),
                        DeleteField = reader.ReadString(),
                        Delimiter = reader.ReadString(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean(),
                        MinimumRows = reader.ReadBoolean(),
                        Rows = reader.ReadInt32()
                    };
                }
            default:
                throw new DeserializeException(this.GetType(), version);
        }
    }

    /// <summary>
    /// Reads a count and then, for each column, a type Guid followed by that column's own data,
    /// mirroring SerializeColumns.
    /// </summary>
    public static ICsvColumn[] DeserializeColumns(TextDeserializer reader)
    {
        ICsvColumn[] columns = new ICsvColumn[reader.ReadInt32()];
        for (int c = 0; c < columns.Length; c++)
        {
            columns[c] = DeserializeColumn(reader, reader.ReadGuid());
        }
        return columns;
    }

    /// <summary>
    /// Linear search of the prototypes by TypeId; the matching prototype's Deserialize reads the
    /// column data and its result is cast to ICsvColumn. An unknown Guid throws, which aborts
    /// loading the whole rule.
    /// </summary>
    private static ICsvColumn DeserializeColumn(TextDeserializer reader, Guid columnId)
    {
        foreach (var csvFormatType in AllCsvFormatTypes)
        {
            if (columnId.Equals(csvFormatType.TypeId))
            {
                return (ICsvColumn)csvFormatType.Deserialize(reader);
            }
        }
        throw new Exception(string.Format("Unable to deserialize column formatter with Id: {0}", columnId));
    }

    public void Serialize(TextSerializer writer)
    {
        // Always writes the newest layout, so a saved rule reloads through case 3.
        int version = 3;
        writer.Write(version);

        writer.Write(this.Enabled);
        writer.Write(this.Description);
        writer.Write(this.FieldId);
        SerializeColumns(writer, this.Columns);
        writer.Write(this.MergeMethod);
        writer.Write(this.DeleteField);
        writer.Write(this.Delimiter);
        writer.Write(this.Overwrite);
        writer.Write(this.ClearIfBlank);
        writer.Write(this.MinimumRows);
        writer.Write(this.Rows);
    }

    /// <summary>
    /// Each column is prefixed by its TypeId so DeserializeColumns can pick the right formatter
    /// before reading its data.
    /// </summary>
    public static void SerializeColumns(TextSerializer writer, ICsvColumn[] columns)
    {
        writer.Write(columns.Length);
        foreach (ICsvColumn column in columns)
        {
            writer.Write(column.TypeId);
            writer.Write((ISerializable)column);
        }
    }

    /// <summary>
    /// Only the app settings, this rule, the rule number, server info and fields reach the dialog;
    /// the other parameters are unused here. Returns true only when the dialog closes with OK, and
    /// the using declaration disposes the dialog afterwards.
    /// </summary>
    public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
    {
        using var setupDialog = new ExtractRuleFormatCsvSetupDialog(appSettings, this, ruleNumber, serverInfo, fields);
        return (DialogResult.OK == setupDialog.ShowDialog(parent));
    }

    public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
    {
        // DeleteField doubles as a mode switch: an exact match of "Complete row" selects whole-row
        // deletion instead of a marker field.
        bool deleteEntireLine = this.DeleteField == "Complete row";

        List<CsvTable> tables = [];

        // One table per enabled column, in column order; each formatter reads its own source
        // field's block and splits it with the delimiter.
        foreach (ICsvColumn column in this.Columns.Where(column => column.Enabled))
        {
            var fieldValue = document.FieldValues.GetValue(column.FieldId);
            tables.Add(column.Table(fieldValue.Value, this.Delimiter));
        }

        if (!deleteEntireLine)
        {
            if (!string.IsNullOrEmpty(this.DeleteField))
            {
                // Remove empty lines

                var block = document.FieldValues.GetValue(new Guid(this.DeleteField)).Value;

                // Walks bottom-up so that removing a row does not shift indexes still to be
                // checked. Example: marker lines "a", "", "b" remove index 1 from every table with
                // more than one line, and shorter tables are left alone.
                for (int lineIndex = block.LineCount - 1; 0 <= lineIndex; lineIndex--)
                {
                    if (string.IsNullOrEmpty(block.Lines[lineIndex].Text(false)))
                    {
                        foreach (CsvTable table in tables.Where(table => lineIndex < table.Height))
                        {
                            table.Lines.RemoveAt(lineIndex);
                        }
                    }
                }
            }
        }

        if (deleteEntireLine)
        {
            // Remove lines where all columns are empty

            int maxHeight = tables.Select(table => table.Height).Prepend(0).Max();
            // Prepend(0) keeps Max from throwing when there are no tables. A row counts as empty
            // only if every table long enough to have it flags it IsEmpty; shorter tables neither
            // block the removal nor take part in it.
            for (int lineIndex = maxHeight - 1; 0 <= lineIndex; lineIndex--)
            {
                bool isEmptyLine = true;
                foreach (CsvTable table in tables.Where(table => lineIndex < table.Lines.Count).Where(table => !table.Lines[lineIndex].IsEmpty))
                {
                    isEmptyLine = false;
                }

                if (isEmptyLine)
                {
                    foreach (CsvTable table in tables.Where(table => lineIndex < table.Lines.Count))
                    {
                        table.Lines.RemoveAt(lineIndex);
                    }
                }
            }
        }

        {
            // Recomputed because the deletions above may have shortened the tables.
            int maxHeight = tables.Select(table => table.Height).Prepend(0).Max();

            // Pad blank columns so that the output is rectangular.

            foreach (CsvTable table in tables)
            {
                // Only tables shorter than the tallest are padded, so each fill loop below stops
                // exactly at maxHeight.
                if (maxHeight != table.Height)
                {
                    CsvTableLine line = new();
                    // A non-CSV table with a single line is treated as one value. Its word groups
                    // get a fresh TextSourceInfo, and that same line object is repeated down to
                    // maxHeight. Example: one line "Total" against maxHeight 3 gives three rows of
                    // "Total".
                    if (!(table.Column is CsvCsv) && 1 == table.Height)
                    {
                        // Function column
                        foreach (WordGroup wordGroup in table.Lines[0].Line.WordGroups)
                        {
                            wordGroup.SourceInfo = new TextSourceInfo();
                        }
                        line = table.Lines[0];
                    }
                    else if (!(table.Column is CsvCsv) && 0 == this.MergeMethod)
                    {
                        // Merge Row
                        while (line.Line.WordGroupCount < table.Width)
                        {
                            line.Line.AddWordGroup(new WordGroup("\"\""));
                        }
                        // Discards the existing rows, so the loop below fills the whole table with
                        // blank rows of Width quoted-empty word groups. Example: Width 2 with 3
                        // rows against maxHeight 5 becomes 5 rows of "","". A table with no rows
                        // also lands here when MergeMethod is 0.
                        table.Lines = [];
                    }
                    else
                    {
                        // CSV column
                        while (line.Line.WordGroupCount < table.Width)
                        {
                            // Here the existing rows stay and blank rows are appended below them.
                            line.Line.AddWordGroup(new WordGroup("\"\""));
                        }
                    }

                    while (maxHeight != table.Height)
                    {
                        // Every added row is the same CsvTableLine instance, so later steps must
                        // only read rows and never change them.
                        table.Lines.Add(line);
                    }
                }
            }

            // All tables now share one height, so padding each to Rows keeps them equal; when Rows
            // is not above that height nothing changes.
            if (this.MinimumRows)
            {
                foreach (CsvTable table in tables)
                {
                    // Pad table to have the minimum number of rows.
                    CsvTableLine line = new();
                    while (line.Line.WordGroupCount < table.Width)
                    {
                        line.Line.AddWordGroup(new WordGroup("\"\""));
                    }
                    while (this.Rows > table.Height)
                    {
                        table.Lines.Add(line);
                    }
                }
            }

            // Collect lines from the tables into lines which go into the destination fields.

            List<Line> lines = [];

            // Every table has the same height by now, so Max is that height and
            // table.Lines[lineIndex] exists for each table. Example: rows "1" and "x","y" with
            // delimiter "," join to "1,x,y".
            for (int lineIndex = 0, lineCount = tables.Select(table => table.Height).Prepend(0).Max(); lineIndex < lineCount; lineIndex++)
            {
                var words = new List<string>();

                TextSourceInfo sourceInfo = new();
                foreach (CsvTable table in tables)
                {
                    foreach (WordGroup wordGroup in table.Lines[lineIndex].Line.WordGroups)
                    {
                        string wordText = wordGroup.Text("");
                        words.Add(wordText);
                        // Only non-empty words add their source info, so padded blanks contribute
                        // nothing to the line's source info.
                        if (!string.IsNullOrEmpty(wordText))
                        {
                            sourceInfo = TextSourceInfo.Union(sourceInfo, wordGroup.SourceInfo);
                        }
                    }
                }
                lines.Add(new Line(string.Join(this.Delimiter, words), sourceInfo));
            }

            // Assign the lines into the destination field which either overwrites or appends.

            var destinationBlock = 0 < lines.Count
                ? this.Overwrite
                    ? new Block()
                    : document.FieldValues.GetValue(this.FieldId).Value
                : this.ClearIfBlank
                    ? new Block()
                    : document.FieldValues.GetValue(this.FieldId).Value;

            // With lines, Overwrite picks a fresh block over the current value, and without it the
            // lines are appended to that value. With no lines, ClearIfBlank picks a fresh block;
            // when it is off, the current value is written back.
            destinationBlock.AddLines(lines);

            document.SetFieldValue(this.FieldId, destinationBlock);
        }
    }
}
