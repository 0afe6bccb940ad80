/*
 * Describes a server with its user, computer, version, info map and API versions, and writes and
 * reads them as text behind a leading format version 0.
 */
using RaltaVik.Exceptions;
using System.Collections.Generic;
using MiroNor;
using System;

namespace EvlaNia.MetaServer
{
	public class ServerInfo : ISerializable
	{
		public string Url = "";
		public string UserName = "";
		public string ComputerName = "";
		private string m_DeprecatedComputerId = "";
		public Version Version = new Version();
		public IDictionary<string, string> Info = new Dictionary<string, string>();
		public int[] ApiVersion = new int[0];

		public Guid TypeId => new Guid("{DE47C0C3-8F65-4F20-83D7-59C866C51936}");
		public string Label => "Server Info";
		public string Category => "Settings";

		/// <summary>
		/// Returns a new instance instead of filling this one; any version other than 0 throws.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int structVersion = reader.ReadInt32();
			if (structVersion == 0)
			{
				// Fields must be read in exactly the order Serialize writes them, and Version is
				// parsed from its string form.
				return new ServerInfo()
				{
					Url = reader.ReadString(),
					UserName = reader.ReadString(),
					ComputerName = reader.ReadString(),
					m_DeprecatedComputerId = reader.ReadString(),
					Version = new Version(reader.ReadString()),
					Info = reader.ReadDictionaryStringString(),
					ApiVersion = reader.ReadArrayInt32s()
				};
			}
			else
			{
				throw new DeserializeException(GetType(), structVersion);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Url);
			writer.Write(UserName);
			writer.Write(ComputerName);
			// The deprecated id is still written so that the version-0 layout keeps all seven
			// fields.
			writer.Write(m_DeprecatedComputerId);
			writer.Write(Version.ToString());
			writer.Write(Info);
			writer.Write(ApiVersion);
		}
	}
}
