/*
 * Records, as history entries, a document being opened at a workflow action and being closed with
 * a move to the next action. Each Serialize writes a version number and a fixed label string ahead
 * of the fields; Deserialize reads and discards the label, then fills a new entry in the same
 * order. The constructor stamps At with the local time, which a load then overwrites with the
 * stored time.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions;
using MiroNor;

namespace EvlaNia.Document.History
{
    public class HistoryOpen : IHistoryItem
    {
        public Guid TypeId { get { return new Guid("{17A36788-2B5E-4D9B-90F8-C1F28F05F4D5}"); } }
        public string Label { get { return "Open"; } }
        public string Category { get { return "History"; } }

        public DateTime At { get; set; }
        public int ActionIndex { get; set; }
        public int ActionEditingIndex { get; set; }
        public Guid ActionTypeId { get; set; }
        public string ActionLabel { get; set; }

        public DateTime SetId;

        public HistoryOpen()
            : base()
        {
            // DateTime.Now is local time; deserialized entries replace it with the saved value.
            At = DateTime.Now;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            // Read before the version switch, so every version must write a label string second.
            reader.ReadString(); // Dummy label
            switch (version)
            {
                // Object-initializer assignments run in order, so these reads follow the Serialize
                // order exactly.
                case 0: return new HistoryOpen()
                {
                    At = reader.ReadDateTime(),
                    ActionIndex = reader.ReadInt32(),
                    ActionEditingIndex = reader.ReadInt32(),
                    ActionTypeId = reader.ReadGuid(),
                    ActionLabel = reader.ReadString(),
                    SetId = reader.ReadDateTime()
                };
                default: throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // version
            // The label is a fixed literal, and readers skip it without checking its text.
            writer.Write("Open");
            writer.Write(At);
            writer.Write(ActionIndex);
            writer.Write(ActionEditingIndex);
            writer.Write(ActionTypeId);
            writer.Write(ActionLabel);
            writer.Write(SetId);
        }
    }

    public class HistoryClose : IHistoryItem
    {
        public Guid TypeId { get { return new Guid("{D85E9503-CCBD-458D-B9CB-10671FB9648D}"); } }
        public string Label { get { return "Close"; } }
        public string Category { get { return "History"; } }

        public DateTime At { get; set; }
        public int ActionIndex { get; set; }
        public int ActionEditingIndex { get; set; }
        public Guid ActionTypeId { get; set; }
        public string ActionLabel { get; set; }

        /// <summary>
        /// Describe the action the document moves to when it is closed.
        /// </summary>
        public int NextActionIndex = 0;
        public int NextActionEditingIndex = 0;
        public Guid NextActionTypeId = Guid.Empty;
        public string NextActionLabel = string.Empty;

        public HistoryClose()
            : base()
        {
            At = DateTime.Now;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            reader.ReadString(); // Dummy label
            switch (version)
            {
                case 0:
                {
                    // Version 0 had no editing indexes, so only the plain indexes are read.
                    var item = new HistoryClose()
                    {
                        At = reader.ReadDateTime(),
                        ActionIndex = reader.ReadInt32(),
                        ActionTypeId = reader.ReadGuid(),
                        ActionLabel = reader.ReadString(),
                        NextActionIndex = reader.ReadInt32(),
                        NextActionTypeId = reader.ReadGuid(),
                        NextActionLabel = reader.ReadString()
                    };
                    // A version 0 entry takes each editing index from its plain index; ActionIndex
                    // 3 and NextActionIndex 4 give editing indexes 3 and 4.
                    item.ActionEditingIndex = item.ActionIndex;
                    item.NextActionEditingIndex = item.NextActionIndex;
                    return item;
                }
                case 1:
                    return new HistoryClose()
                    {
                        At = reader.ReadDateTime(),
                        ActionIndex = reader.ReadInt32(),
                        ActionEditingIndex = reader.ReadInt32(),
                        ActionTypeId = reader.ReadGuid(),
                        ActionLabel = reader.ReadString(),
                        NextActionIndex = reader.ReadInt32(),
                        NextActionEditingIndex = reader.ReadInt32(),
                        NextActionTypeId = reader.ReadGuid(),
                        NextActionLabel = reader.ReadString(),
                    };
                default: throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // In version 1 each editing index follows its plain index, matching the case 1 reads.
            writer.Write(1); // version
            writer.Write("Close");
            writer.Write(At);
            writer.Write(ActionIndex);
            writer.Write(ActionEditingIndex);
            writer.Write(ActionTypeId);
            writer.Write(ActionLabel);
            writer.Write(NextActionIndex);
            writer.Write(NextActionEditingIndex);
            writer.Write(NextActionTypeId);
            writer.Write(NextActionLabel);
        }
    }
}
