using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ConvertEmailToPdf
{
    /// <summary>
    /// The former Convert Email to PDF step. Workflows that still hold it read it back, and
    /// WorkflowDefinition drops it where Convert HTML to PDF took its place; it is not set up any more.
    /// </summary>
    public class ConvertEmailToPdfSettings : IActionSettings
    {
        public ConvertEmailToPdfSettings() { NextActionOffsets = new int[0][]; }

        public Guid TypeId => new Guid("{0E6C2B7D-93A4-4F1E-B5D8-2A7C9E4F6B13}");
        public string Label => "Convert Email to PDF";
        public string Category => "Convert";
        public int EditingActionIndex { get; set; }
        public string[] NextActionLabels => new string[] { "Error", "Done" };
        public int DefaultNextActionIndex => 1;
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields) => "";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                case 0:
                    return new ConvertEmailToPdfSettings { NextActionOffsets = reader.ReadArrayArrayInt32s() };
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
