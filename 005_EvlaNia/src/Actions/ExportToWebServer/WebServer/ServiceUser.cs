/*
 * Keeps a named user's access token, its issue and expiry times and a refresh token, in a form
 * that can be stored as bytes. Serialize writes a version number and then the five fields, and
 * Deserialize reads them back in that order into a new instance. Connected is true only while both
 * tokens are non-empty and the expiry is still ahead of the local clock.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System;

namespace EvlaNia.Actions.ExportToWebServer.WebServer
{
	public class ServiceUser : ISerializable
	{
		public Guid TypeId
		{
			get { return new Guid("{7C7CCF10-15DA-4EF1-80F3-BF46910414E8}"); }
		}
		public string Label
		{
			get { return "Service User"; }
		}
		public string Category
		{
			get { return "Settings"; }
		}
		public bool Connected
		{
			get { return !string.IsNullOrEmpty(AccessToken) && DateTime.Now < AccessExpiration && !string.IsNullOrEmpty(RefreshToken); } // To get disconnected if AccessExpiration already passed.
		}

		public static ServiceUser FromBytes(byte[] userBytes)
		{
			return TextDeserializer.FromBytes<ServiceUser>(userBytes);
		}
		public byte[] ToBytes()
		{
			return TextSerializer.ToBytes(this);
		}

		/// <summary>
		/// These defaults of empty strings and DateTime.MinValue leave a new instance with
		/// Connected false until NewTokens sets the tokens.
		/// </summary>
		public string Name = "";
		public string AccessToken = "";
		public DateTime AccessTime = DateTime.MinValue;
		public DateTime AccessExpiration = DateTime.MinValue;
		public string RefreshToken = "";

		public ServiceUser()
		{ }

		public ServiceUser(string name)
		{
			this.Name = name;
		}

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			// Only version 0 is understood and any other number throws, so a changed field layout
			// needs a new version here and in Serialize.
			if (version == 0)
			{
				return new ServiceUser
				{
					Name = reader.ReadString(),
					AccessToken = reader.ReadString(),
					AccessTime = reader.ReadDateTime(),
					AccessExpiration = reader.ReadDateTime(),
					RefreshToken = reader.ReadString()
				};
			}
			else
			{
				throw new DeserializeException(this.GetType(), version);
			}
		}
		public void Serialize(TextSerializer writer)
		{
			writer.Write(0); // version
			writer.Write(Name);
			writer.Write(AccessToken);
			writer.Write(AccessTime);
			writer.Write(AccessExpiration);
			writer.Write(RefreshToken);
		}

		public void NewTokens(string accessToken, DateTime accessTime, DateTime accessExpiration, string refreshToken)
		{
			this.AccessToken = accessToken;
			this.AccessTime = DateTime.Now; // The given access time can be detected as backdated.
			this.AccessExpiration = accessExpiration;
			this.RefreshToken = refreshToken;
		}
	}
}
