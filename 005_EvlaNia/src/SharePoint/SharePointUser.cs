using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.SharePoint
{
  /// <summary>
  /// One user's sign-in result, stored as bytes through SharePointManager.
  /// </summary>
  public class SharePointUser : ISerializable
  {
    #region ISerializable

    /// <summary>
    ///   Type of ISerializable for creation.
    /// </summary>
    public Guid TypeId
    {
      get
      {
        // The fixed type id lets stored bytes be turned back into this class, so it must not
        // change.
        return new Guid("{9E2A33D6-FC35-4720-AB2C-DDB9C2F159F2}");
      }
    }

    /// <summary>
    ///   Describes the name of the object for the event log.
    /// </summary>
    public string Label
    {
      get
      {
        return "SharePoint User";
      }
    }

    /// <summary>
    ///   Configuration tree category
    /// </summary>
    public string Category
    {
      get
      {
        return "Settings";
      }
    }

    #endregion

    public string Name = "";
    public string AccessToken = "";
    public DateTimeOffset ExpiresOn;
    public string IdToken = "";

    /// <summary>
    /// Unreadable or unknown-version bytes give an empty user instead of an exception.
    /// </summary>
    public static SharePointUser FromBytes(byte[] userBytes)
    {
      try
      {
        return TextDeserializer.FromBytes<SharePointUser>(userBytes);
      }
      catch {}

      return new SharePointUser();
    }

    /// <summary>
    ///   Convert to binary string
    /// </summary>
    /// <returns>This object in binary</returns>
    public byte[] ToBytes()
    {
      return TextSerializer.ToBytes(this);
    }

    /// <summary>
    ///   Decode from text stream.
    /// </summary>
    /// <param name = "reader">Source text stream</param>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      // Only version 0 is known; the fields are read in the order Serialize writes them.
      int iVersion = reader.ReadInt32();
      if (0 == iVersion)
      {
        return new SharePointUser { Name = reader.ReadString(), AccessToken = reader.ReadString(), ExpiresOn = reader.ReadDateTimeOffset(), IdToken = reader.ReadString() };
      }

      throw new DeserializeException(GetType(), iVersion);
    }

    /// <summary>
    ///   Encode to binary stream.
    /// </summary>
    /// <param name = "writer">Target binary stream.</param>
    public void Serialize(TextSerializer writer)
    {
      // The version comes first; changing the field order or set needs a new version and a
      // matching branch in Deserialize.
      writer.Write(0);
      writer.Write(Name);
      writer.Write(AccessToken);
      writer.Write(ExpiresOn);
      writer.Write(IdToken);
    }
  }
}
