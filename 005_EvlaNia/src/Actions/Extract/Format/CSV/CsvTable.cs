/*
 * Holds one column's output rows, the formatter that produced them, a per-row empty flag and a
 * width in word groups.
 */
using EvlaNia.Actions.Extract.Format.CSV.Types;
using EvlaNia.Text;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Format.CSV;
public class CsvTable
{
    public ICsvColumn Column = null;
    public List<CsvTableLine> Lines;
    public int Width = 0;

    public int Height => this.Lines.Count;
}

public class CsvTableLine
{
    public Line Line = new();
    public bool IsEmpty = false;
}
