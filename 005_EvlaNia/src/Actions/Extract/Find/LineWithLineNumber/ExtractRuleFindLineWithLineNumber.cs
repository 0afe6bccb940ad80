/*
 * Copies chosen lines from one document field into another. Apply reads the source field's text
 * block and keeps the lines whose indexes appear in the array that NumberList.Evaluate builds from
 * LineSelection, or from the value of the field whose id LineSelection holds when it starts with
 * "{". The kept lines then either replace or extend the target field's value, with optional
 * removal of duplicates. Serialize and Deserialize share one field order after a version number of
 * 0. Setup edits this instance through a dialog.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.LineWithLineNumber {
  public class ExtractRuleFindLineWithLineNumber: IExtractRule, ISerializable {
    public Guid FieldId;
    public Guid SourceFieldId;
    public bool CaseSensitive;
    public string LineSelection = string.Empty;
    public bool Overwrite = true;
    public bool ClearIfBlank = true;
    public bool DeleteDuplicates;

    // Has the rule been enabled?
    public bool Enabled { get; set; }

    // Description of the rule
    public string Description { get; set; }

    public ExtractRuleFindLineWithLineNumber() {
      // By default a new rule is enabled...
      Enabled = true;

      // And doesn't have a description (yet)...
      Description = string.Empty;
    }

    /// <summary>
    /// Builds and returns a new instance rather than filling this one, and throws for any stored
    /// version other than 0.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader) {
      int version = reader.ReadInt32();
      if(version != 0) {
        throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
      return new ExtractRuleFindLineWithLineNumber {
        Enabled = reader.ReadBoolean(),
        Description = reader.ReadString(),
        FieldId = reader.ReadGuid(),
        SourceFieldId = reader.ReadGuid(),
        CaseSensitive = reader.ReadBoolean(),
        LineSelection = reader.ReadString(),
        Overwrite = reader.ReadBoolean(),
        ClearIfBlank = reader.ReadBoolean(),
        DeleteDuplicates = reader.ReadBoolean()
      };
    }
    /// <summary>
    /// Returns the same Guid on every call.
    /// </summary>
    public Guid TypeId {
      get {
        return new Guid("{D1045E8B-FC4A-456A-9252-2FFDA4A2A7F7}");
      }
    }

    // Label
    public string Label {
      get {
        return "Find Line with Line Number";
      }
    }
    public override string ToString() {
      return Label;
    }
    public string Category {
      get {
        return "Find Rule";
      }
    }
    /// <summary>
    /// When LineSelection contains "{", it is parsed as a field Guid and shown as that field's
    /// label; otherwise the raw selection text is shown.
    /// </summary>
    public string Settings(Field[] fields) {
      return Field.IdToLabel(fields, FieldId, "Field not found") +
            (string.IsNullOrEmpty(LineSelection) ? "" : ", line(s) " + (LineSelection.Contains("{") ? "in " + Field.IdToLabel(fields, new Guid(LineSelection), "Field not found") : LineSelection));
    }

    /// <summary>
    /// The write order here must match the read order in Deserialize, or stored rules will load
    /// into the wrong fields.
    /// </summary>
    public void Serialize(TextSerializer writer) {
      writer.Write(0);
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(FieldId);
      writer.Write(SourceFieldId);
      writer.Write(CaseSensitive);
      writer.Write(LineSelection);
      writer.Write(Overwrite);
      writer.Write(ClearIfBlank);
      writer.Write(DeleteDuplicates);
    }

    // Setup the rule
    public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex) {
      using(ExtractRuleFindLineWithLineNumberSetupDialog dialog = new ExtractRuleFindLineWithLineNumberSetupDialog(appSettings: appSettings, settings: this, ruleNumber: ruleNumber, serverInfo: serverInfo, fields: fields)) {
        return DialogResult.OK == dialog.ShowDialog(owner: parent);
      }
    }

    // Apply the rule to a document
    public void Apply(Log log, RaltaVik.Database.DbManager db, EvlaNia.MetaServer.ServerInfo serverInfo, Activation.LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document) {
      Text.Block block = Apply(document, SourceFieldId);
      // Starts from an empty block in three cases: the target is the source and some lines were
      // selected, the target differs and Overwrite is set, or nothing was selected and
      // ClearIfBlank is set. Otherwise it appends to the target's existing value; for example,
      // with the same field, no lines selected and ClearIfBlank off, the value stays as it was.
      Text.Block valueBlock = FieldId == SourceFieldId && 0 < block.LineCount ||
                              FieldId != SourceFieldId && Overwrite ||
                              block.LineCount == 0 && ClearIfBlank ? new Text.Block() :
                              document.FieldValues.GetValue(FieldId).Value;
      if(DeleteDuplicates) {
        foreach(Text.Line line in block.Lines) {
          // Each line is checked against every line already in valueBlock, including lines added
          // earlier in this loop, using ordinal comparison that ignores case unless CaseSensitive
          // is set.
          if(valueBlock.Lines.All(newLine => string.Compare(line.Text(), newLine.Text(), CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) != 0)) {
            valueBlock.AddLine(line);
          }
        }
      } else {
        valueBlock.AddLines(block.Lines);
      }
      document.SetFieldValue(FieldId, valueBlock.DeepCopy());
    }

    private Text.Block Apply(WfDocument document, Guid fieldId) {
      Text.Block block = document.FieldValues.GetValue(fieldId).Value;
      Text.Block valueBlock = new Text.Block();
      // A selection starting with "{" is used as a field id, and that field's current value
      // becomes the line list.
      string lineSelection = LineSelection.StartsWith("{") ? document.FieldValues.GetValue(LineSelection) : LineSelection;
      try {
        int[] lineNumbers = NumberList.Evaluate(list: lineSelection, count: block.Lines.Count);
        // Walking the source lines, not the number array, keeps the source order and adds each
        // line at most once. For example, with four lines and an array of {3, 1, 1}, only Lines[1]
        // and then Lines[3] are added.
        for(int i = 0; i < block.Lines.Count; i++) {
          if(lineNumbers.Contains(i))
            valueBlock.AddLine(block.Lines[i]);
        }
      } catch(InvalidListException exception) {
        // Rethrows with the evaluated selection text in the message and keeps the original
        // exception as the inner exception.
        throw new Exception("Invalid line number(s): " + lineSelection + ": " + exception.Message, exception);
      }
      return valueBlock;
    }
  }
}
