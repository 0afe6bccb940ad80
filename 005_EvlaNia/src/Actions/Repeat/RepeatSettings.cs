using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Repeat
{
    /// <summary>
    /// Sends the document round outcome 1 as many times as Cycles evaluates to, then on through
    /// outcome 2 (the server keeps the count on the document).
    /// </summary>
    public class RepeatSettings : IActionSettings
    {
        public string[] Cycles = new string[] { "3" };

        public RepeatSettings() { NextActionOffsets = new int[0][]; }

        public Guid TypeId => new Guid("{C3F1A7D2-5B8E-4F09-A6D4-71E2B9C05E38}");
        public string Label => "Repeat";
        public string Category => "Action";
        public int EditingActionIndex { get; set; }
        public string[] NextActionLabels => new string[] { "Error", "Repeat", "Done" };
        public int DefaultNextActionIndex => 2;
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields) => "Cycles: " + string.Concat(Cycles);

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                case 0:
                    return new RepeatSettings { Cycles = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
                default:
                    throw new DeserializeException(GetType(), dataFormatIndex);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Cycles);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (var dialog = new RepeatSetupDialog(this, actionNumber))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }
    }
}
