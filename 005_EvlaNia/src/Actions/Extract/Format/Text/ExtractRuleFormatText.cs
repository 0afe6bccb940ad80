/*
 * Reformats the text of one document field as an extract rule. Apply looks up the field's Block by
 * FieldId and hands it to the static Format method. Format rewrites that block in place, running
 * each word group's text through EvaluateFormatText with the output format and alignment.
 * Serialize always writes the version-1 layout, and Deserialize also reads the older version 0.
 * Setup shows a modal dialog for this instance and reports whether it closed with OK.
 */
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
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;

namespace EvlaNia.Actions.Extract.Format.Text
{
  /// <summary>
  /// Форматирование текста поля.
  /// </summary>
  public class ExtractRuleFormatText : IExtractRule, ISerializable
  {
    public Guid TypeId { get { return new Guid("{40017759-9626-4B08-8E74-C5A85FFA395B}"); } }
    public string Label { get { return "Format Text"; } }

    public override string ToString()
    {
      return Label;
    }

    public string Category { get { return "Format Rule"; } }

    public bool Enabled { get; set; }

    public string Description { get; set; }

    public string Settings(Field[] fields)
    {
      return Field.IdToLabel(fields, FieldId, "Field not found");
    }

    public Guid FieldId;
    /// <summary>
    /// Starts as an empty array rather than null, so a fresh instance can be formatted or
    /// serialized without a null check.
    /// </summary>
    public string[] OutputFormat = new string[0];
    public EvaluateMaskText.Alignment HAlignment;
    public string Example = string.Empty;
    /// <summary>
    /// Version-0 data does not store this flag, so rules loaded from it keep this default of true.
    /// </summary>
    public bool RemoveEmptyLines = true;


    public ExtractRuleFormatText()
    {
      Enabled = true;
      Description = string.Empty;
    }



    /// <summary>
    /// Builds a new instance instead of filling this one. The leading version number picks the
    /// layout, and the reads must match the order Serialize writes.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new ExtractRuleFormatText
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            OutputFormat = reader.ReadArrayStrings(),
            HAlignment = (EvaluateMaskText.Alignment)reader.ReadInt32(),
            Example = reader.ReadString()
          };
        // Version 1 is version 0 plus RemoveEmptyLines read after Example.
        case 1:
          return new ExtractRuleFormatText
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            OutputFormat = reader.ReadArrayStrings(),
            HAlignment = (EvaluateMaskText.Alignment)reader.ReadInt32(),
            Example = reader.ReadString(),
            RemoveEmptyLines = reader.ReadBoolean()
          };
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // Version 1 makes Deserialize take its case-1 branch. A new field needs a new number here
      // and a matching case there.
      writer.Write(1);
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(FieldId);
      writer.Write(OutputFormat);
      // The alignment is stored as its integer value and cast back on read, so renumbering the
      // enum would change how saved rules load.
      writer.Write((int)HAlignment);
      writer.Write(Example);
      writer.Write(RemoveEmptyLines);
    }

    //Настройка функции.
    public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string ruleNumber,
      ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords,
      int fitTypes, string pageSize, int jpegQuality,
      Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
    {
      using (ExtractRuleFormatTextSetupDialog form =
        new ExtractRuleFormatTextSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
      {
        // True only for OK; the using block disposes the form on either result.
        return System.Windows.Forms.DialogResult.OK == form.ShowDialog(parent);
      }
    }

    //Применение правила.
    public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo,
      bool setup, bool extract, SeparatePageInfo separatePageInfo,
      DocumentDirectories documentDirectories, WfDocument document)
    {
      // The bool from Format is not used here, so word groups that fail keep their old text and
      // Apply still completes.
      ExtractRuleFormatText.Format(document.FieldValues.GetValue(FieldId).Value,
        this.OutputFormat, this.HAlignment, this.RemoveEmptyLines);
    }

    /// <summary>
    /// Rewrites the block in place; returns false if any word group failed to format, but that
    /// group is kept with its original text and the others are still formatted.
    /// </summary>
    public static bool Format(Block value, string[] outputFormat, EvaluateMaskText.Alignment hAlignment, bool removeEmptyLines)
    {
      bool isOk = true;
      
      Block valueNew = new EvlaNia.Text.Block();
      foreach (Line line in value.Lines)
      {
        Line lineNew = new EvlaNia.Text.Line();
        foreach (WordGroup wordGroup in line.WordGroups)
        {
          try
          {
            string text = wordGroup.Text("");
            // SetText changes the original word group object, which is then moved to the new line
            // rather than copied.
            wordGroup.SetText(new EvaluateFormatText(null).Evaluate(outputFormat, hAlignment, text));
            lineNew.AddWordGroup(wordGroup);
          }
          catch
          {
            // Any exception while reading, evaluating or setting the text lands here. The group is
            // still added, so its text is not lost.
            isOk = false;
            lineNew.AddWordGroup(wordGroup);
          }
        }

        // With removeEmptyLines off, a line is kept even when it had no word groups.
        bool addLine = !removeEmptyLines || 0 < lineNew.WordGroupCount;
        // With removeEmptyLines true, a line with zero word groups is dropped and a line with two
        // is kept. Failing groups are still added, so a failure never empties a line.
        if (addLine)
        {
          valueNew.AddLine(lineNew);
        }
      }
      // The caller's Block object gets the new line list, so the field value seen by Apply changes
      // without being reassigned.
      value.Lines = valueNew.Lines;

      return isOk;
    }
  }
}
