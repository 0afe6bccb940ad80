/*
 * Holds the connection and page-reading options for an Azure service and stores them through the
 * text serializer as version 0. Serialize and Deserialize must keep the same field order, because
 * the stream carries no field names, only positional values after the version number.
 */
using System;
using MiroNor;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
  public class AzureDataKey : ISerializable
  {
    public string ServerKey;
    public string ServerEndpoint;
    public string ServerLocation;
    public int ReadModel = 0;
    public string PreviewModel = "2022-01-30-preview";
    public string PageList = "1";
    public bool Deskew = false;
    public bool AutoRotate = false;
    public ExtractRuleAzureDropoutSettings DropOut = new ExtractRuleAzureDropoutSettings();

    public Guid TypeId => new Guid("{1d24b8c2-681d-4ef6-8899-ec9c9b385977}");
    public string Label => "Azure Data Key";
    public string Category => "Settings";

    /// <summary>
    /// Builds and returns a new instance from the stream; the instance it is called on is left
    /// unchanged.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      // The version number written first by Serialize selects the layout; only 0 exists so far.
      int serializeVersion = reader.ReadInt32();
      switch (serializeVersion)
      {
        case 0:
          return new AzureDataKey()
          {
            ServerKey = reader.ReadString(),
            ServerEndpoint = reader.ReadString(),
            ServerLocation = reader.ReadString(),
            ReadModel = reader.ReadInt32(),
            PreviewModel = reader.ReadString(),
            PageList = reader.ReadString(),
            Deskew = reader.ReadBoolean(),
            AutoRotate = reader.ReadBoolean(),
            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>()
          };
        // Any other version cannot be read by this code and is reported as a deserialize failure
        // rather than guessed at.
        default: throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), serializeVersion);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // The leading 0 is the version that Deserialize switches on; a new field needs a new version
      // and a matching case.
      writer.Write(0);
      writer.Write(ServerKey);
      writer.Write(ServerEndpoint);
      writer.Write(ServerLocation);
      writer.Write(ReadModel);
      writer.Write(PreviewModel);
      writer.Write(PageList);
      writer.Write(Deskew);
      writer.Write(AutoRotate);
      writer.Write(DropOut);
    }
  }
}
