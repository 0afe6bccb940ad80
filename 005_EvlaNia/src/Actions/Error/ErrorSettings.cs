using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Error
{
    /// <summary>
    /// The error queue: the designer appends it last to every published workflow; documents that
    /// fail wait here and are sent on like validated ones.
    /// </summary>
    public class ErrorSettings : IActionSettings
    {
        public ErrorSettings() { NextActionOffsets = new int[0][]; }

        public Guid TypeId => new Guid("{6B0E5B8F-2C4D-4E55-9C1A-3E7F0D9A2B61}");
        public string Label => "Error";
        public string Category => "Action";
        public int EditingActionIndex { get; set; }
        public string[] NextActionLabels => new string[] { "Error", "*Close Document", "*Skip Document", "Valid", "Reject", "Spam", "Delete" };
        public int DefaultNextActionIndex => 3;
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields) => "";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                case 0:
                    return new ErrorSettings { NextActionOffsets = reader.ReadArrayArrayInt32s() };
                default:
                    throw new DeserializeException(GetType(), dataFormatIndex);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            return false;
        }
    }
}
