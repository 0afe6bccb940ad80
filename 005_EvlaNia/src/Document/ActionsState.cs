/*
 * Holds the saved state of a document's actions: the action state, a time for a delayed apply, and
 * an opaque settings byte array. It round-trips through the MiroNor text serializer under a
 * leading version number.
 */
using System;
using MiroNor;

namespace EvlaNia.Document
{
  public class ActionsState : ISerializable
  {
    public Guid TypeId => new Guid("{BF20EB04-6887-4A06-BB1D-9B0A20F33719}");
    public string Label => "Actions State";
    public string Category => "Settings";

    public ActionState State;
    /// <summary>
    /// DateTime.MinValue is the default, and a deserialized version 0 stream keeps it only if the
    /// stream holds that value.
    /// </summary>
    public DateTime ReadyForDelayedApply = DateTime.MinValue;
    public byte[] Settings = new byte[0];

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          {
            ActionState state = (ActionState)reader.ReadInt32();
            reader.ReadString(); // state label, informative only
            // Version 0 streams carry no settings bytes, so Settings stays the empty array from
            // the field initializer.
            return new ActionsState { State = state, ReadyForDelayedApply = reader.ReadDateTime() };
          }
        case 1:
          {
            ActionState state = (ActionState)reader.ReadInt32();
            reader.ReadString(); // state label, informative only
            return new ActionsState { State = state, ReadyForDelayedApply = reader.ReadDateTime(), Settings = reader.ReadArrayBytes() };
          }
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }
    public void Serialize(MiroNor.TextSerializer writer)
    {
      // Version 1 is always written; the state is stored both as its int and as its name, and
      // readers use only the int.
      writer.Write(1);
      writer.Write((int)State);
      writer.Write(State.ToString());
      writer.Write(ReadyForDelayedApply);
      writer.Write(Settings);
    }
  }
}
