/*
 * Holds window layout, splitter positions, view mode, server address, skin, and nested workflow
 * and setup settings. It rebuilds them from a stored stream whose layout depends on a version
 * number the caller reads first and passes in. Each version case reads fields in the exact order
 * they were written. Any field a version lacks keeps the default from its initializer below, and
 * an unrecognized version yields an all-default instance without reading anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvlaNia;
using EvlaNia.Actions;
using MiroNor;

namespace RaltaVik
{
    public class DeprecatedAppSettings
    {
        public FormWindowState WindowState = FormWindowState.Maximized;
        public Point WindowLocation = new Point(-1000, -1000);
        public Size WindowSize = new Size(0, 0);
        public int SplitterFieldsPosition = 300;
        public int SplitterEmailPosition = 370;
        public int SplitterHeaderPosition = 89;
        public int SplitterDocumentsPosition = 211;
        public int SplitterOrganizePreview = 600;

        public int Mode = 0;
        public bool OrganizePreview = true;
        public int OrganizeView = 2;
        public string ServerUrl = String.Empty;
        public string Skin = "Office 2013";

        public SelectedWorkflows SelectedWorkflowsSettings = new SelectedWorkflows();
        public DeprecatedAppSetupSettings SetupSettings = new DeprecatedAppSetupSettings();

        /// <summary>
        /// C# evaluates object initializer assignments left to right, so the reads happen in the
        /// order listed. Moving a member within any case changes which stored value lands in which
        /// field.
        /// </summary>
        public DeprecatedAppSettings Deserialize(TextDeserializer reader, int version)
        {
            switch (version)
            {
                // Version 0 has no fields splitter and no setup settings.
                case 0:
                    return new DeprecatedAppSettings { WindowState = (FormWindowState)reader.ReadInt32(), WindowLocation = reader.ReadPoint(), WindowSize = reader.ReadSize(), SplitterEmailPosition = reader.ReadInt32(), SplitterHeaderPosition = reader.ReadInt32(), SplitterDocumentsPosition = reader.ReadInt32(), ServerUrl = reader.ReadString(), Skin = reader.ReadString() };

                // Version 1 appends the setup settings after the skin.
                case 1:
                    return new DeprecatedAppSettings { WindowState = (FormWindowState)reader.ReadInt32(), WindowLocation = reader.ReadPoint(), WindowSize = reader.ReadSize(), SplitterEmailPosition = reader.ReadInt32(), SplitterHeaderPosition = reader.ReadInt32(), SplitterDocumentsPosition = reader.ReadInt32(), ServerUrl = reader.ReadString(), Skin = reader.ReadString(), SetupSettings = new DeprecatedAppSetupSettings().Deserialize(reader) };

                // Version 2 inserts SplitterFieldsPosition before the email splitter.
                case 2:
                    return new DeprecatedAppSettings { WindowState = (FormWindowState)reader.ReadInt32(), WindowLocation = reader.ReadPoint(), WindowSize = reader.ReadSize(), SplitterFieldsPosition = reader.ReadInt32(), SplitterEmailPosition = reader.ReadInt32(), SplitterHeaderPosition = reader.ReadInt32(), SplitterDocumentsPosition = reader.ReadInt32(), ServerUrl = reader.ReadString(), Skin = reader.ReadString(), SetupSettings = new DeprecatedAppSetupSettings().Deserialize(reader) };

                // Version 3 adds Mode right after the window size. It also adds the
                // organize-preview splitter, flag and view between the document splitter and the
                // server URL.
                case 3:
                    return new DeprecatedAppSettings { WindowState = (FormWindowState)reader.ReadInt32(), WindowLocation = reader.ReadPoint(), WindowSize = reader.ReadSize(), Mode = reader.ReadInt32(), SplitterFieldsPosition = reader.ReadInt32(), SplitterEmailPosition = reader.ReadInt32(), SplitterHeaderPosition = reader.ReadInt32(), SplitterDocumentsPosition = reader.ReadInt32(), SplitterOrganizePreview = reader.ReadInt32(), OrganizePreview = reader.ReadBoolean(), OrganizeView = reader.ReadInt32(), ServerUrl = reader.ReadString(), Skin = reader.ReadString(), SetupSettings = new DeprecatedAppSetupSettings().Deserialize(reader) };

                // Version 4 adds the selected workflows between the skin and the setup settings.
                // The setup settings stay last in every version that has them.
                case 4:
                    return new DeprecatedAppSettings { WindowState = (FormWindowState)reader.ReadInt32(), WindowLocation = reader.ReadPoint(), WindowSize = reader.ReadSize(), Mode = reader.ReadInt32(), SplitterFieldsPosition = reader.ReadInt32(), SplitterEmailPosition = reader.ReadInt32(), SplitterHeaderPosition = reader.ReadInt32(), SplitterDocumentsPosition = reader.ReadInt32(), SplitterOrganizePreview = reader.ReadInt32(), OrganizePreview = reader.ReadBoolean(), OrganizeView = reader.ReadInt32(), ServerUrl = reader.ReadString(), Skin = reader.ReadString(), SelectedWorkflowsSettings = reader.Read<SelectedWorkflows>(), SetupSettings = new DeprecatedAppSetupSettings().Deserialize(reader) };
            }

            // Unknown versions return defaults instead of throwing, and no bytes are consumed from
            // the reader here.
            return new DeprecatedAppSettings();
        }
    }
}
