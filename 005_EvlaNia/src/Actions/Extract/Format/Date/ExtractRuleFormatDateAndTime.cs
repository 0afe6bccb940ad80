/*
 * Rewrites one document field by reading each word group as a date and time through the input
 * formats and writing it back through the output formats, optionally converted to UTC. Setup edits
 * the rule in a dialog, Serialize and Deserialize store its settings in a versioned text layout,
 * and Apply fetches the field value and hands its block to the static Format. Format rebuilds the
 * block line by line, leaving out word groups that fail and reporting any failure through its
 * result, which Apply does not use.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;
using EvlaNia.Text;


namespace EvlaNia.Actions.Extract.Format.Date
  {
  public class ExtractRuleFormatDateAndTime : IExtractRule, ISerializable
    {
    public string[] InputFormat = new string[0];
    public string[] OutputFormat = new string[0];
    public string Example = string.Empty;
    public bool RemoveEmptyLines = true;
    public bool ConvertToUtc;
    /// <summary>
    /// A new Guid is built from the same fixed string on each call, so every instance reports the
    /// same type id.
    /// </summary>
    public Guid TypeId { get { return new Guid ("{8B996423-C6A8-4566-BC33-F5313ED6F724}"); } }
    public string Label { get { return "Format Date and Time"; } }
    public override string ToString()
      { return Label; }
    public string Category { get { return "Format Rule"; } }
    public bool Enabled { get; set; } = true;
    public string Description { get; set; } = string.Empty;
    public Guid FieldId;
    /// <summary>
    /// Shows the label of the field matching FieldId, or "Field not found" when no field matches.
    /// </summary>
    public string Settings (Field[] fields)
      { return Field.IdToLabel (fields, FieldId, "Field not found"); }
    public ISerializable Deserialize (TextDeserializer reader)
      {
      // The version read first decides how many fields follow; each later version only appends
      // fields, so version 0 data keeps RemoveEmptyLines true and ConvertToUtc false.
      int version = reader.ReadInt32();

      switch (version)
        {
        // Version 0.
        case 0:
          return new ExtractRuleFormatDateAndTime()
            {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            InputFormat = reader.ReadArrayStrings(),
            OutputFormat = reader.ReadArrayStrings(),
            Example = reader.ReadString(),
            };

        // Version 1.
        case 1:
          return new ExtractRuleFormatDateAndTime()
            {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            InputFormat = reader.ReadArrayStrings(),
            OutputFormat = reader.ReadArrayStrings(),
            Example = reader.ReadString(),
            RemoveEmptyLines = reader.ReadBoolean(),
            };

        // Version 2.
        // Added ConvertToUtc;
        case 2:
          return new ExtractRuleFormatDateAndTime()
            {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            InputFormat = reader.ReadArrayStrings(),
            OutputFormat = reader.ReadArrayStrings(),
            Example = reader.ReadString(),
            RemoveEmptyLines = reader.ReadBoolean(),
            ConvertToUtc = reader.ReadBoolean(),
            };

        // Any version other than 0, 1 or 2 is rejected rather than read with a guessed layout.
        default: throw new DeserializeException (GetType(), version);
        }
      }

    public void Serialize (TextSerializer writer)
      {
      // Always writes version 2, so the order below must stay identical to the case 2 branch of
      // Deserialize.
      writer.Write (2); // Version.
      writer.Write (Enabled); // Version 0.
      writer.Write (Description);
      writer.Write (FieldId);
      writer.Write (InputFormat);
      writer.Write (OutputFormat);
      writer.Write (Example);
      // Version 1.
      writer.Write (RemoveEmptyLines);
      // Version 2.
      writer.Write (ConvertToUtc);
      }
    public bool Setup (AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames,
      Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields,
      IExtractRule[] rules, bool extract, int pageIndex)
      {
      // The dialog edits this rule instance; Setup reports true only when it closes with OK.
      using (var dlg = new ExtractRuleFormatDateAndTimeSetupDialog (appSettings, this, ruleNumber, serverInfo, fields))
        {
        return DialogResult.OK == dlg.ShowDialog (parent);
        }
      }

    public void Apply (Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract,
      SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
      {
      var value = document.FieldValues.GetValue (FieldId);

      // The bool from Format, false when any word group failed, is discarded here.
      Format (value.Value, InputFormat, ConvertToUtc, OutputFormat, RemoveEmptyLines);
      }
    /// <summary>
    /// Returns true only if every word group parsed and formatted; failing groups are not copied
    /// into the rebuilt block.
    /// </summary>
    public static bool Format (Block value, string[] inputFormat, bool convertToUtc, string[] outputFormat, bool removeEmptyLines)
      {
      var ok = true;
      var block = new Block();

      foreach (var line in value.Lines)
        {
        var formattedLine = new Line();

        foreach (var wordGroup in line.WordGroups)
          {
          try
            {
            // Parse and format errors surface as exceptions, which the catch below turns into a
            // false result for the whole block.
            var text = wordGroup.Text (string.Empty);
            int index;
            var dateAndTime = new EvaluateExtractDate (null, EvaluateText.SyntaxType.Text).Evaluate (inputFormat, text, out index);

            if (convertToUtc)
              { dateAndTime = dateAndTime.ToUniversalTime(); }

            // The same word group object gets the formatted text, joined with single spaces, and
            // is moved into the new line.
            wordGroup.SetText (new EvaluateFormatDateAndTime (null, EvaluateText.SyntaxType.Text).Evaluate (outputFormat, dateAndTime).Text (" ", "", " ", true));
            formattedLine.AddWordGroup (wordGroup);
            }
          catch
            { ok = false; }
          }

        // A line whose only word group failed ends up with zero groups; with removeEmptyLines true
        // it is dropped, otherwise kept as an empty line.
        if ((!removeEmptyLines) || (0 < formattedLine.WordGroupCount))
          { block.AddLine (formattedLine); }
        }

      // The original lines are replaced wholesale by the rebuilt ones.
      value.Lines = block.Lines;
      return ok;
      }
    }
  }
