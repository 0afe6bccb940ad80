/*
 * Holds the settings of an action that runs a list of programs: a description, a highlight color,
 * the program entries, test values keyed by Guid, and next-action offsets. Serialize writes a
 * version number and then these fields in a fixed order, and Deserialize reads them back in the
 * same order into a new instance. Each program entry is preceded by its type id. Setup edits this
 * instance through a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.MetaServer;
using MiroNor;

namespace EvlaNia.Actions.RunPrograms {

public class RunProgramsSettings : IDescActionSettings {
  public string Description { get; set; }
  public int   HighlightColorIndex { get; set; }

  public Guid TypeId { get { return new Guid("{9AB577D0-3EC2-4BAB-BFE5-9A4FDFE0A4AA}"); } }
  public string Label { get { return "Run Programs"; } }
  public string Category { get { return "Action"; } }

  public int EditingActionIndex { get; set; }
  /// <summary>
  /// Index 0 is the "Error" branch and index 1 is the unlabeled default branch.
  /// </summary>
  public string[] NextActionLabels { get { return  new[] {"Error",""}; } }
  public int DefaultNextActionIndex { get { return 1; } }
  public int[][] NextActionOffsets { get; set; }

  public RunProgramSettings[] Programs = new RunProgramSettings[0];
  public IDictionary<Guid, string> TestValues = new Dictionary<Guid, string>();

  /// <summary>
  /// Returns "" when Description is null, empty or only whitespace; fields is not read.
  /// </summary>
  public string Settings(Field[] fields) {
    if (!string.IsNullOrWhiteSpace(Description)) {
      return Description;
    } else {
      return "";
    }
  }

  public RunProgramsSettings() {
    Description = string.Empty;
  }

  public ISerializable Deserialize(TextDeserializer reader) {
    var version = reader.ReadInt32();

    if (version == 0) {
      // The reading order must match the writing order in Serialize, or later fields read the
      // wrong values.
      return new RunProgramsSettings {
        Description = reader.ReadString(),
        HighlightColorIndex = reader.ReadInt32(),
        Programs = DeserializePrograms(reader),
        TestValues = reader.ReadDictionaryGuidString(),
        NextActionOffsets = reader.ReadArrayArrayInt32s()};
    } else {
      // Any version other than 0 is rejected.
      throw new DeserializeException(GetType(), version);
    }
  }

  public static RunProgramSettings[] DeserializePrograms(TextDeserializer reader) {
    var programs = new RunProgramSettings[reader.ReadInt32()];
    for (int i = 0; i < programs.Length; i++) {
      programs[i] = DeserializeProgram(reader);
    }
    return programs;
  }

  public static RunProgramSettings DeserializeProgram(TextDeserializer reader) {
    // Skips the type id that SerializePrograms wrote; each entry is rebuilt as RunProgramSettings
    // whatever the id.
    reader.ReadGuid();
    return (RunProgramSettings)new RunProgramSettings().Deserialize(reader);
  }

  public void Serialize(TextSerializer writer) {
    writer.Write(0); // Version
    writer.Write(Description);
    writer.Write(HighlightColorIndex);
    SerializePrograms(writer, Programs);
    writer.Write(TestValues);
    writer.Write(NextActionOffsets);
  }

  public static void SerializePrograms(TextSerializer writer, RunProgramSettings[] programs) {
    writer.Write(programs.Length);
    foreach (RunProgramSettings plugIn in programs) {
      writer.Write(plugIn.TypeId);
      writer.Write(plugIn);
    }
  }

  public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo,
    string[] groupNames, Guid workflowId, string workflowName, string[] passwords,
    int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
  {

    using (var settingsDialog = new RunProgramsSetupDialog(appSettings, this, actionNumber, serverInfo,
      workflowId, workflowName, fields.AllFields))
    {
      // True only when the dialog closes with OK.
      return DialogResult.OK == settingsDialog.ShowDialog(parent);
    }
  }
}
}
