/*
 * Token record for one named user, serializable through the ISerializable text format.
 * HasConnectInfo only needs both tokens to be present. Connected also needs AccessExpiration to
 * lie in the future, so a user can have connect info without being connected until a refresh.
 * Serialize writes version 0 followed by five fields, and Deserialize reads them back in the same
 * order. Any other version number throws.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.Actions.ExportToEnadoc
{
  public class EnadocUser : ISerializable
  {
    public Guid TypeId => new Guid("{7CB87FE3-C376-470F-B865-07822244C44C}");

    public string Label => @"Enadoc User";
    public string Category => @"Settings";

    public string Name = "";

    public string AccessToken = "";

    public DateTime AccessTime = DateTime.MinValue;

    public DateTime AccessExpiration = DateTime.MinValue;

    public string RefreshToken = "";

    public bool HasConnectInfo
    {
      get { return !string.IsNullOrEmpty(AccessToken) && !string.IsNullOrEmpty(RefreshToken); }
    }

    public bool Connected
    {
      get { return !string.IsNullOrEmpty(AccessToken) && DateTime.Now < AccessExpiration && !string.IsNullOrEmpty(RefreshToken); }
    }

    public static EnadocUser FromBytes(byte[] enadocUser)
    {
      return TextDeserializer.FromBytes<EnadocUser>(enadocUser);
    }

    public byte[] ToBytes()
    {
      return TextSerializer.ToBytes(this);
    }

    public EnadocUser()
    {
    }

    public EnadocUser(string name)
    {
      Name = name;
    }

    /// <summary>
    /// Returns a new object and leaves the one it is called on unchanged.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      var version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          {
            return new EnadocUser
            {
              Name = reader.ReadString(),
              AccessToken = reader.ReadString(),
              AccessTime = reader.ReadDateTime(),
              AccessExpiration = reader.ReadDateTime(),
              RefreshToken = reader.ReadString()
            };
          }
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // The field order must match the reader in Deserialize. Adding a field needs a new version
      // number and a matching case there.
      writer.Write(0);
      writer.Write(Name);
      writer.Write(AccessToken);
      writer.Write(AccessTime);
      writer.Write(AccessExpiration);
      writer.Write(RefreshToken);
    }

    /// <summary>
    /// All four token fields are replaced together, and Name is kept.
    /// </summary>
    public void NewTokens(string accessToken, DateTime accessTime, DateTime accessExpiration, string refreshToken)
    {
      AccessToken = accessToken;
      AccessTime = accessTime;
      AccessExpiration = accessExpiration;
      RefreshToken = refreshToken;
    }
  }
}
