/*
 * Holds the settings of an action whose outgoing branches come either from a list of condition
 * strings paired with a chosen field, or from a fixed email/web service/else set when IfEmail is
 * true. NextActionLabels builds the branch list, and NextActionOffsets is indexed in that same
 * order. The settings are written in a versioned text format and can be read back from versions 0
 * through 3. Setup opens a modal dialog for this instance.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaNia.Actions.Distribute
{
  public class DistributeSettings : IDescActionSettings
  {
    public string Description { get; set; }
    public Guid FieldId = Guid.Empty;
    public string[] Conditions = new string[0];
    public int HighlightColorIndex { get; set; }
    public bool IfEmail;
    public DistributeSettings()
    {
      Description = string.Empty;
    }

    public Guid TypeId { get { return new Guid("{62052501-04A5-4145-8A3D-89B589F3CAAA}"); } }
    public string Label { get { return "Distribute"; } }
    public string Category { get { return "Action"; } }

    public int EditingActionIndex { get; set; }

    /// <summary>
    /// Index 0 is always "Error". With IfEmail false and Conditions {"A","B"}, the result is Error,
    /// A, B, { Default }. With IfEmail true, it is Error, if Email, if Web Service, else, whatever
    /// Conditions holds.
    /// </summary>
    public string[] NextActionLabels
    {
      get
      {
        List<string>AList = new List<string>();
        AList.Add("Error");
        if (IfEmail)
        {
          AList.Add("if Email");
          AList.Add("if Web Service");
          AList.Add("else");
        }
        else
        {
          AList.AddRange(Conditions);
          AList.Add("{ Default }");
        }
        return AList.ToArray();
      }
    }

    /// <summary>
    /// Index 1 is the entry right after Error: the first condition, "if Email", or "{ Default }"
    /// when Conditions is empty.
    /// </summary>
    public int DefaultNextActionIndex { get { return 1; } } // Default
    public int[][] NextActionOffsets { get; set; } // per NextActionLabels, action index offset of next action

    /// <summary>
    /// When IfEmail is set, FieldId is not shown.
    /// </summary>
    public string Settings(Field[] fields)
    {
      return (string.IsNullOrWhiteSpace(Description) ? "" : (Description + ", ")) +
        (IfEmail ? "if Email/Web Service" : Field.IdToLabel(fields, FieldId, "Field not found"));
    }


    #region ISerializable Members
    /// <summary>
    /// Returns a new instance rather than filling this one. Fields missing from older versions keep
    /// their defaults: an empty Description, HighlightColorIndex 0, IfEmail false. Any version
    /// number other than 0 to 3 throws.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int Ver = reader.ReadInt32();
      switch (Ver)
      {
        default: // Ver
          throw new DeserializeException(this.GetType(), Ver);
        case 0: // Ver
          {
            return new DistributeSettings
            {
              FieldId = reader.ReadGuid(),
              Conditions = reader.ReadArrayStrings(),
              NextActionOffsets = reader.ReadArrayArrayInt32s()
            };
          }
        case 1: // Ver
          {
            return new DistributeSettings
            {
              Description = reader.ReadString(),
              FieldId = reader.ReadGuid(),
              Conditions = reader.ReadArrayStrings(),
              NextActionOffsets = reader.ReadArrayArrayInt32s()
            };
          }
        case 2: // Ver
          {
            return new DistributeSettings
            {
              Description = reader.ReadString(),
              HighlightColorIndex = reader.ReadInt32(),
              FieldId = reader.ReadGuid(),
              Conditions = reader.ReadArrayStrings(),
              NextActionOffsets = reader.ReadArrayArrayInt32s()
            };
          }
        case 3: // Ver
          {
            return new DistributeSettings
            {
              Description = reader.ReadString(),
              HighlightColorIndex = reader.ReadInt32(),
              IfEmail = reader.ReadBoolean(),
              FieldId = reader.ReadGuid(),
              Conditions = reader.ReadArrayStrings(),
              NextActionOffsets = reader.ReadArrayArrayInt32s()
            };
          }
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // Writes version 3, and the writes must stay in the same order as the reads in case 3 of
      // Deserialize. Any change to the layout needs a new version number and a matching case.
      writer.Write(3);
      writer.Write(Description);
      writer.Write(HighlightColorIndex);
      writer.Write(IfEmail);
      writer.Write(FieldId);
      writer.Write(Conditions);
      writer.Write(NextActionOffsets);
    }
    #endregion


    public bool Setup(AppSettings appSettings, Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames,
      Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
    {
      using (DistributeSetupDialog distributeSetupDialog = new DistributeSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields))
      {
        // Returns true only when the dialog closes with OK.
        return DialogResult.OK == distributeSetupDialog.ShowDialog(parent);
      }
    }
  }
}
