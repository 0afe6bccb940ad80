/*
 * Turns each line of a field's value into one CSV cell holding an Excel HYPERLINK formula. Table
 * passes every line of the block through Format, keeps each line's source info and marks empty
 * lines. Format uses the line as the link target and picks the shown title from LinkText.
 * Serialize and Deserialize must keep the same version-0 field order, and Setup edits the settings
 * in a dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Text;
using ISerializable = MiroNor.ISerializable;

namespace EvlaNia.Actions.Extract.Format.CSV.Types.ExcelHyperlink
{
  public class CsvExcelHyperlink : ICsvColumn, ISerializable
  {
    #region Public data

    /// <summary>
    /// Chooses the link title: 2 uses the whole line text, 1 uses Path.GetFileName of it, and any
    /// other value uses the fixed Text.
    /// </summary>
    public int LinkText;

    #endregion

    #region Properties

    public Guid TypeId
    {
      get { return new Guid ("{C5495A13-5E7D-44EA-9271-032DB8F8015D}"); }
    }

    public string Label 
    {
      get { return "Excel Hyperlink"; }
    }

    public override string ToString ()
    {
      return Label;
    }

    public string Category
    {
      get { return "Csv Column"; }
    }

    public string Settings (Field[] fields)
    {
      return Field.IdToLabel (fields, FieldId, "Field not found");
    }

    public bool Enabled { get; set; }
    public string Description { get; set; }
    public Guid FieldId { get; set; } = Guid.Empty;

    #endregion

    /// <summary>
    /// Fixed title for the link when LinkText is neither 1 nor 2.
    /// </summary>
    public string Text = "Open PDF";

    #region Public functions

    public CsvExcelHyperlink ()
    {
      Enabled = true;
      Description = string.Empty;
    }

    public ISerializable Deserialize (TextDeserializer reader)
    {
      int version = reader.ReadInt32 ();
      // Only version 0 is read, in the order Serialize writes the fields; any other version
      // throws.
      if (0 == version)
        return new CsvExcelHyperlink
          {
            Enabled = reader.ReadBoolean (),
            Description = reader.ReadString (),
            FieldId = reader.ReadGuid (),
            LinkText = reader.ReadInt32 (),
            Text = reader.ReadString ()
          };

      throw new DeserializeException (GetType (), version);
    }

    public void Serialize (TextSerializer writer)
    {
      writer.Write (0);
      writer.Write (Enabled);
      writer.Write (Description);
      writer.Write (FieldId);
      writer.Write (LinkText);
      writer.Write (Text);
    }

    public bool Setup (AppSettings appSettings, Control parent, string fieldNumber, Field[] fields)
    {
      using (CsvExcelHyperlinkSetupDialog dialog = new CsvExcelHyperlinkSetupDialog (appSettings, this, fieldNumber, fields))
        return DialogResult.OK == dialog.ShowDialog (parent);
    }

    public CsvTable Table (Block fieldValue, string delimiter)
    {
      List<CsvTableLine> lines = new List<CsvTableLine> ();

      for (int i = 0; i < fieldValue.LineCount; i++)
      {
        Line fieldLine = fieldValue.Lines[i];
        string s = Format (fieldLine.Text (false), delimiter, out bool empty);
        lines.Add (new CsvTableLine { Line = new Line (s, fieldLine.SourceInfo ()), IsEmpty = empty });
      }

      // Width is 1 because every line yields exactly one cell.
      return new CsvTable { Column = this, Lines = lines, Width = 1 };
    }

    public string Format (string text, string delimiter, out bool isEmpty)
    {
      // Null or empty text gives an empty quoted cell with no formula.
      isEmpty = string.IsNullOrEmpty (text);
      if (isEmpty)
        return "\"\"";

      isEmpty = string.IsNullOrEmpty (text);
      string textTitle = "\"" + (2 == LinkText ? text : (1 == LinkText ? Path.GetFileName (text) : Text)).Replace("\"", "\"\"")+ "\"";
      text = "\"" + text.Replace ("\"", "\"\"") + "\"";
      text = "=HYPERLINK(" + text + delimiter + textTitle + ")";
      // Doubles the formula's quotes and wraps it so the CSV field stays whole, giving
      // "=HYPERLINK(""C:\a\b.pdf"",""b.pdf"")" for the example above.
      text = "\"" + text.Replace ("\"", "\"\"") + "\"";

      return text;
    }
    #endregion
  }

}
