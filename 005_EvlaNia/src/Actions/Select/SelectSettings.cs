/*
 * Settings for a Select action: three selection flags plus the branch offsets that lead to the
 * next actions. It writes version 2 and reads versions 0 to 2. Settings returns a fixed "...", and
 * Setup returns false without using its arguments.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

#endregion

namespace EvlaNia.Actions.Select
{
  public class SelectSettings : IActionSettings
  {
    public System.Guid TypeId => new Guid("{34BA0D01-6A2D-4419-95EE-5D5B0DDA9E3F}");
    public string Label => "Select";
    public string Category => "Action";
    public int EditingActionIndex { get; set; }

    /// <summary>
    /// Two outcomes: index 0 is "Error", and index 1 is unnamed and is the default.
    /// </summary>
    public string[] NextActionLabels =>
      new [] {"Error", ""};
    public int DefaultNextActionIndex => 1;

    public int[][] NextActionOffsets { get; set; }

    #region Public Fields

    public bool SelectAllAttachments;
    public bool SelectBody = false;
    public bool SelectSnapToMail = false;

    #endregion

    #region Public Methods

    public string Settings(Field[] fields)
    {
      return "...";
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 has no flags stored. Attachments are selected and the other flags stay false.
        case 0:
          return new SelectSettings()
          {
            SelectAllAttachments = true,
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        // Version 1 adds the body flag; SelectSnapToMail keeps its default of false.
        case 1:
          return new SelectSettings()
          {
            SelectAllAttachments = reader.ReadBoolean(),
            SelectBody = reader.ReadBoolean(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        case 2:
          return new SelectSettings()
          {
            SelectAllAttachments = reader.ReadBoolean(),
            SelectBody = reader.ReadBoolean(),
            SelectSnapToMail = reader.ReadBoolean(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
      }
      throw new DeserializeException(GetType(), version);
    }

    /// <summary>
    /// The write order must match case 2 in Deserialize.
    /// </summary>
    public void Serialize(TextSerializer writer)
    {
      const int version = 2;
      writer.Write(version);
      writer.Write(SelectAllAttachments);
      writer.Write(SelectBody);
      writer.Write(SelectSnapToMail);
      writer.Write(NextActionOffsets);
    }

    /// <summary>
    /// Ignores every argument and reports false.
    /// </summary>
    public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
    {
      return false;
    }
    #endregion
  }
}
