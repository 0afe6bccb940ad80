/*
 * Holds the settings for reaching the licensing service through a proxy: proxy type, host, port,
 * user name and password. They are stored in a versioned text format. Serialize writes version 0
 * and then the fields in a fixed order, and Deserialize reads them back in that same order, so the
 * two methods must change together.
 */
using ActivationShared;
using System;
using System.ComponentModel;
using MiroNor;

namespace EvlaNia.Dialogs
{
	public class LicenseProxySettings : ISerializable
	{
		public ActivationAgent.ProxyType Type;
		public string Host = string.Empty;
		public int Port;
		public string UserName = string.Empty;
		public string Password = string.Empty;

		public Guid TypeId => new Guid("{978AD3A4-A70A-4630-B81D-1207729D06C9}");

		public string Label => "License Proxy";

		public string Category => "Settings";

		public LicenseProxySettings()
		{
		}

		public LicenseProxySettings(ActivationAgent.ProxyType type, string host, int port, string userName, string password)
		{
			Type = type;
			Host = host;
			Port = port;
			UserName = userName;
			Password = password;
		}

		public override bool Equals(object obj)
		{
			LicenseProxySettings other = obj as LicenseProxySettings;

			if (other == null) return false;

			// Host, user name and password match ignoring case under the current culture, while
			// Type and Port must match exactly.
			return 
				(other.Type == Type) &&
				(string.Compare(other.Host, Host, StringComparison.CurrentCultureIgnoreCase) == 0) &&
				(other.Port == Port) &&
				(string.Compare(other.UserName, UserName, StringComparison.CurrentCultureIgnoreCase) == 0) &&
				(string.Compare(other.Password, Password, StringComparison.CurrentCultureIgnoreCase) == 0);
		}

		/// <summary>
		/// Returns a new instance and leaves this one untouched; any stored version other than 0
		/// throws DeserializeException.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			if (version == 0)
			{
				return new LicenseProxySettings(
					(ActivationAgent.ProxyType) reader.ReadInt32(),
					reader.ReadString(),
					reader.ReadInt32(),
					reader.ReadString(),
					reader.ReadPassword());
			}
			else
			{
				throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write((int)Type);
			writer.Write(Host);
			writer.Write(Port);
			writer.Write(UserName);
			// The password goes through WritePassword, not Write, and Deserialize reads it back
			// with the matching ReadPassword.
			writer.WritePassword(Password);
		}
	}
}
