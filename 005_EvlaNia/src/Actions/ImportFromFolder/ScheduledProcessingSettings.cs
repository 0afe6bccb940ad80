using System;
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.ImportFromFolder
{
	/// <summary>
	/// Times of day at which a watched folder is imported: the server's import waits for the next
	/// enabled slot (Run[i] at Time[i], hour and minute) once the folder is empty. Run[0] also
	/// switches scheduled processing on.
	/// </summary>
	public class ScheduledProcessingSettings : ISerializable
	{
		public const int Slots = 4;

		public Guid TypeId => new Guid("{6B2F8E41-D0A7-4C93-A5E2-7C1B9F3D8E56}");
		public string Label => "Scheduled Processing";
		public string Category => "Settings";

		public bool[] Run = new bool[Slots];
		public DateTime[] Time = { DateTime.Today, DateTime.Today, DateTime.Today, DateTime.Today };

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (version != 0)
				throw new DeserializeException(GetType(), version);
			return new ScheduledProcessingSettings { Run = reader.ReadArrayBooleans(), Time = reader.ReadArrayDateTime() };
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Run);
			writer.Write(Time);
		}
	}
}
