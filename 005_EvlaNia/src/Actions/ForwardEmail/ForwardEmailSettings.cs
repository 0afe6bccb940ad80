/*
 * Holds the sender, recipient, subject and SMTP server settings for an email action in a workflow,
 * and exposes them through the action-settings interface. Deserialize reads any of five stored
 * layouts (versions 0 to 4) into a new instance. Serialize always writes the version 4 layout, so
 * a setting loaded from an older layout takes the newest form when it is saved again. Setup passes
 * this instance to a modal dialog, and Settings builds the short summary text for the action.
 */
namespace EvlaNia.Actions.ForwardEmail
{
  public class ForwardEmailSettings : IDescActionSettings
  {
    public string Description { get; set; } = string.Empty;
    public int HighlightColorIndex { get; set; }

    public EvlaNia.Document.SmtpServer SmtpServer = new EvlaNia.Document.SmtpServer();
    public string From = string.Empty;
    public string FromName = string.Empty;
    public string To = string.Empty;
    /// <summary>
    /// Versions 0 and 1 stored a single subject string, which is wrapped here as a one-element
    /// array.
    /// </summary>
    public string[] Subject = [];

    #region IActionSettings

    public System.Guid TypeId => new("{429D5F32-F500-499B-A437-E1E522E194E1}");

    public string Label => "Forward Email";

    public string Category => "Action";

    public int EditingActionIndex { get; set; }

    /// <summary>
    /// Index 0 is the "Error" exit and index 1 is the unlabelled exit, which DefaultNextActionIndex
    /// selects.
    /// </summary>
    public string[] NextActionLabels => ["Error", string.Empty];

    public int DefaultNextActionIndex => 1;

    public int[][] NextActionOffsets { get; set; }

    /// <summary>
    /// For example, Description "Daily" gives "Daily, " followed by the label that TagToLabel finds
    /// for To, while a blank or whitespace Description gives only that label.
    /// </summary>
    public string Settings(EvlaNia.Actions.Field[] fields) =>
      (string.IsNullOrWhiteSpace(Description) ? string.Empty : Description + ", ") +
      EvlaNia.Actions.Field.TagToLabel(fields, To);

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      // The version number comes first, and each case must then read the fields in exactly the
      // order that layout wrote them.
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 stored the server fields inline, so they are rebuilt here with a fixed leading
        // 0, authentication 0 and true, which the stored data does not carry.
        case 0:
          return new ForwardEmailSettings()
          {
            SmtpServer = new EvlaNia.Document.SmtpServer(0,
              reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadString(),
              reader.ReadPassword(), reader.ReadInt32(), 0,
              true),
            From = reader.ReadString(),
            FromName = reader.ReadString(),
            To = reader.ReadString(),
            Subject = [reader.ReadString()],
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        // Version 1 reads the server as a nested serializable object instead of inline values.
        case 1:
          return new ForwardEmailSettings()
          {
            SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
            From = reader.ReadString(),
            FromName = reader.ReadString(),
            To = reader.ReadString(),
            Subject = [reader.ReadString()],
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        // Version 2 reads the subject as a string array.
        case 2:
          return new ForwardEmailSettings()
          {
            SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
            From = reader.ReadString(),
            FromName = reader.ReadString(),
            To = reader.ReadString(),
            Subject = reader.ReadArrayStrings(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        // Version 3 adds a leading Description.
        case 3:
          return new ForwardEmailSettings()
          {
            Description = reader.ReadString(),
            SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
            From = reader.ReadString(),
            FromName = reader.ReadString(),
            To = reader.ReadString(),
            Subject = reader.ReadArrayStrings(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        // Version 4 adds HighlightColorIndex after Description and matches what Serialize writes.
        case 4:
          return new ForwardEmailSettings()
          {
            Description = reader.ReadString(),
            HighlightColorIndex = reader.ReadInt32(),
            SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
            From = reader.ReadString(),
            FromName = reader.ReadString(),
            To = reader.ReadString(),
            Subject = reader.ReadArrayStrings(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
      }

      // Any version not handled above throws here, rather than reading the rest of the stream with
      // the wrong layout.
      throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      // The order of the writes below must stay the same as the reads in case 4 of Deserialize.
      writer.Write(4);
      writer.Write(Description);
      writer.Write(HighlightColorIndex);
      // The cast makes the ISerializable overload of Write be chosen, so the server is written as
      // a nested object that Read<SmtpServer> can read back.
      writer.Write((MiroNor.ISerializable)SmtpServer);
      writer.Write(From);
      writer.Write(FromName);
      writer.Write(To);
      writer.Write(Subject);
      writer.Write(NextActionOffsets);
    }

    public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber,
      EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, System.Guid workflowId,
      string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality,
      EvlaNia.Actions.Fields fields, bool trace)
    {
      // The dialog receives this instance, and the using block disposes it. Setup returns true
      // only when the dialog closes with OK.
      using (ForwardEmailSetupDialog dialog =
             new ForwardEmailSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
      {
        return System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent);
      }
    }

    #endregion
  }
}
