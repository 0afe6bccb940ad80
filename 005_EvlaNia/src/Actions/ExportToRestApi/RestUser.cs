using System;

namespace EvlaNia.Actions.ExportToRestApi
{
	public class RestUser : MiroNor.ISerializable
	{
		/// <summary>
		/// Id of a user.
		/// </summary>
		public Guid TypeId => new("{D998C8B4-46F1-4015-9882-09636916E0C5}");

		/// <summary>
		/// Always "REST API User".
		/// </summary>
		public string Label => "REST API User";

		/// <summary>
		/// "Settings"
		/// </summary>
		public string Category => "Settings";

		// Data:
		public string Name = "";        // user name, ex: "DOMAIN\\Administrator1".
		public string AccessToken = "";
		/// <summary>
		/// MinValue means no token yet. Connected stays false until an expiration in the future is
		/// set.
		/// </summary>
		public DateTime AccessTime = DateTime.MinValue;
		public DateTime AccessExpiration = DateTime.MinValue;
		public string RefreshToken = "";

		public RestUser()
		{ }
		public RestUser(string name)
		{
			Name = name;
		}

		/// <summary>
		/// True if the user has a Connect/Login.
		/// </summary>
		public bool HasConnectInfo { get { return !string.IsNullOrEmpty(AccessToken) && !string.IsNullOrEmpty(RefreshToken); } }

		/// <summary>
		/// True if the user is connected (token exists and non expired) to the Rest API service.
		/// </summary>
		public bool Connected { get { return !string.IsNullOrEmpty(AccessToken) && DateTime.Now < AccessExpiration && !string.IsNullOrEmpty(RefreshToken); } }

		/// <summary>
		/// Reads through TextDeserializer, which calls Deserialize below.
		/// </summary>
		public static RestUser FromBytes(byte[] enadocUser) { return MiroNor.TextDeserializer.FromBytes<RestUser>(enadocUser); }
		public byte[] ToBytes() { return MiroNor.TextSerializer.ToBytes(this); }

		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			// Version 0 is the only accepted format. Fields are read in the order Serialize writes
			// them, so both must change together.
			int version = reader.ReadInt32();
			if(version != 0) { throw new RaltaVik.Exceptions.DeserializeException(GetType(), version); }
			return new RestUser()
			{
				Name = reader.ReadString(),                 // username
				AccessToken = reader.ReadString(),
				AccessTime = reader.ReadDateTime(),
				AccessExpiration = reader.ReadDateTime(),
				RefreshToken = reader.ReadString(),
			};
		}

		public void Serialize(MiroNor.TextSerializer writer)
		{
			// The version tag comes first and must match the check in Deserialize.
			writer.Write(0);
			writer.Write(Name);
			writer.Write(AccessToken);
			writer.Write(AccessTime);
			writer.Write(AccessExpiration);
			writer.Write(RefreshToken);
		}

		/// <summary>
		/// New tokens for the user, from Connect.
		/// </summary>
		/// <param name="accessToken">Access token.</param>
		/// <param name="accessTime">Start time of access.</param>
		/// <param name="accessExpiration">End time of access.</param>
		/// <param name="refreshToken">Refresh token.</param>
		public void NewTokens(string accessToken, DateTime accessTime, DateTime accessExpiration, string refreshToken)
		{
			AccessToken = accessToken;
			// Access time is set to the local time of this call.
			AccessTime = DateTime.Now;
			AccessExpiration = accessExpiration;
			RefreshToken = refreshToken;
		}
	}
}
