/*
 * Turns each line of one field's text into a quoted CSV number cell, with a chosen decimal
 * separator and number of decimals. Table runs every line of the field through the private Format
 * routine, keeping each line's source info and flagging empty results. Setup edits the settings in
 * a modal dialog. Serialize and Deserialize store the settings as a version-0 record, and both
 * must handle the fields in the same order.
 */
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;

namespace EvlaNia.Actions.Extract.Format.CSV.Types.Number
{
  public class CsvNumber : ICsvColumn, ISerializable
  {
    #region Properties

    public Guid TypeId { get { return new Guid("{16C40A63-08F5-4ACC-90E5-8907F5280D19}"); } }

    public string Label { get { return "Number"; } }
    public override string ToString() { return Label; }

    public string Category { get { return "Csv Column"; } }

    public bool Enabled { get; set; }
    public string Description { get; set; }

    public string Settings(Field[] fields)
    {
      return Field.IdToLabel(fields, FieldId, "Field not found");
    }

    public Guid FieldId { get; set; } = Guid.Empty;

    public string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    public int Decimals = 2;
    public bool ConvertBrackets = true;
    public bool ClearInvalid = false;

    #endregion

    #region Constructors

    public CsvNumber()
    {
      Enabled = true;
      Description = string.Empty;
    }

    #endregion

    #region ISerializable Members

    /// <summary>
    /// Builds a new instance instead of filling this one; a version tag other than 0 throws.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int v = reader.ReadInt32();

      switch (v)
      {
        case 0:
          return new CsvNumber()
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            DecimalSeparator = reader.ReadString(),
            Decimals = reader.ReadInt32(),
            ConvertBrackets = reader.ReadBoolean(),
            ClearInvalid = reader.ReadBoolean()
          };
      }

      throw new DeserializeException(GetType(), v);
    }

    public void Serialize(TextSerializer writer)
    {
      // Version tag checked by Deserialize; the fields after it must match its read order.
      writer.Write(0);

      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(FieldId);
      writer.Write(DecimalSeparator);
      writer.Write(Decimals);
      writer.Write(ConvertBrackets);
      writer.Write(ClearInvalid);
    }

    #endregion

    #region Setup (ICsvColumn)

    public bool Setup(AppSettings appSettings, Control parent, string fieldNumber, Field[] fields)
    {
      using (CsvNumberSetupDialog dialog = new CsvNumberSetupDialog(appSettings, this, fieldNumber, fields))
      {
        // Returns true only when the dialog is closed with OK.
        return DialogResult.OK == dialog.ShowDialog(parent);
      }
    }

    #endregion

    #region Utility Methods (ICsvColumn)

    public CsvTable Table(Block fieldValue, string delimiter)
    {
      List<CsvTableLine> lines = new List<CsvTableLine>();

      for (int i = 0; i < fieldValue.LineCount; ++i)
      {
        Line line = fieldValue.Lines[i];

        string formatted = Format(line.Text(false), DecimalSeparator, Decimals, ConvertBrackets, ClearInvalid, out bool isEmpty);
        lines.Add(new CsvTableLine() { Line = new Line(formatted, line.SourceInfo()), IsEmpty = isEmpty });
      }

      // The result is one column wide, with one table line per input line.
      return new CsvTable() { Column = this, Lines = lines, Width = 1 };
    }

    #endregion

    private static string Format(string strValue, string decimalSeparator, int decimals, bool convertBrackets, bool clearInvalid, out bool isEmpty)
    {
      isEmpty = string.IsNullOrEmpty(strValue);
      if (isEmpty)
      {
        // Empty input gives an empty quoted cell and sets isEmpty.
        return "\"\"";
      }

      // Accounting-style negatives: "(12.50)" becomes "-12.50".
      if (convertBrackets && '(' == strValue[0] && ')' == strValue[strValue.Length - 1])
      {
        strValue = "-" + strValue.Substring(1, strValue.Length - 2);
      }

      // A copy of the current culture with the configured separator and no group separator, so
      // parsing and output both use that separator.
      CultureInfo provider = new CultureInfo(CultureInfo.CurrentCulture.Name);

      provider.NumberFormat.NumberDecimalSeparator = decimalSeparator;
      provider.NumberFormat.NumberGroupSeparator = "";

      try
      {
        // The last comma or dot counts as the decimal point, and earlier ones are dropped as
        // grouping; a trailing one, as in "12.", is ignored.
        int i = strValue.LastIndexOfAny(new char[] { ',', '.' });
        if (strValue.Length - 1 == i)
        {
          i = -1;
        }

        // With separator ",", "1,234.5" splits into "1,234" → "1234" and "5", giving "1234,5"; a
        // minus sign survives only before the decimal point.
        strValue = (-1 == i ? Regex.Replace(strValue, "[^-0-9 ]", "") : Regex.Replace(strValue.Substring(0, i), "[^-0-9 ]", "") + provider.NumberFormat.NumberDecimalSeparator + Regex.Replace(strValue.Substring(i + 1), "[^0-9 ]", "")).Trim();

        decimal d = Convert.ToDecimal(strValue, provider);
        string decimalFormat = "0";
        if (0 < decimals)
        {
          // For example, decimals 2 takes ".00" and gives the format "0.00".
          decimalFormat += ".000000000".Substring(0, decimals + 1);
        }

        string f = d.ToString(decimalFormat, provider);
        // Embedded quotes are doubled, as CSV quoting requires.
        return "\"" + f.Replace("\"", "\"\"") + "\"";
      }
      catch
      {
        // On any failure, ClearInvalid empties the cell; otherwise the text as rebuilt so far is
        // quoted unchanged.
        if (clearInvalid)
        {
          isEmpty = true;
          return "\"\"";
        }
        else
        {
          return "\"" + strValue.Replace("\"", "\"\"") + "\"";
        }
      }
    }
  }
}
