using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.EditDeletePage
{
    /// <summary>
    /// Deletes the pages of PageList (a number list such as "1,3-4", evaluated against the page
    /// count) from the document; the server does the work.
    /// </summary>
    public class EditDeletePageSettings : IDescActionSettings
    {
        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }
        public string PageList = string.Empty;

        public Guid TypeId => new Guid("{C3E5A7D1-8B24-4F6A-9E0D-5A1B7C3D9F42}");
        public string Label => "Delete Page(s)";
        public string Category => "Action";
        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Outcome 2 is taken when no page is left.
        /// </summary>
        public string[] NextActionLabels => new[] { "Error", "", "No Page Left" };
        public int DefaultNextActionIndex => 1;
        public int[][] NextActionOffsets { get; set; }

        public EditDeletePageSettings()
        {
            Description = string.Empty;
            NextActionOffsets = new int[0][];
        }

        public string Settings(Field[] fields)
        {
            return string.IsNullOrWhiteSpace(Description) ? "Pages: " + PageList : Description;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (0 == version)
                return new EditDeletePageSettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    PageList = reader.ReadString(),
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(PageList);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName,
            string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (var dialog = new EditDeletePageSetupDialog(appSettings, this, actionNumber))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }
    }
}
