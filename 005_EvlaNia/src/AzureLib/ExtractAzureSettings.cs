/*
 * Holds the run-time settings for Azure AI Vision text extraction: a full AzureServerSettings,
 * dropout settings and the OCR layout options. It can be built from a stored resource plus
 * ExtractAzureSetupSettings. It can also be built from ExtractAzureFormSettings, converting the
 * form server settings through an AzureServerSettings constructor. Deserialize accepts only
 * version 4 and returns a new instance; Serialize writes that same layout field by field.
 */
using System;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.Azure;

namespace EvlaNia.AzureLib
{
    using EvlaNia.Dialogs;

    public class ExtractAzureSettings : ISerializable
    {

        public Guid TypeId => new Guid("{FAB26184-7443-4E49-8099-7B42D8E7EC27}");
        public string Label => "Extract Text (Azure AI Vision)";
        public string Category => "Settings";

        public AzureServerSettings ServerSettings = new AzureServerSettings();

        public ExtractRuleAzureDropoutSettings DropOut = new ExtractRuleAzureDropoutSettings();

        /// <summary>
        /// These private set-only properties pass a value into the matching field of
        /// ServerSettings; having no getter, they cannot be read back.
        /// </summary>
        private string ServerKey { set => ServerSettings.ServerKey = value; }

        private string ServerEndpoint { set => ServerSettings.ServerEndpoint = value; }

        private string ServerLocation { set => ServerSettings.ServerLocation = value; }

        private int ReadModel { set => ServerSettings.ReadModel = value; }
       
        private string PreviewModel { set => ServerSettings.PreviewModel = value; }

        private int GetResultDelaySeconds { set => ServerSettings.GetResultDelaySeconds = value; }

        private bool Log { set => ServerSettings.Log = value; }

        public int ConfidenceLevel;

        public int FontSizeMinimum = 8;

        public int FontSizeMaximum = 14;

        public float TextSpaceLength = 15;

        /// <summary>
        /// Both m_Deprecated fields are only read and written by serialization. They sit between
        /// TextSpaceLength and RemoveTabs in the stored layout, so later fields keep their
        /// positions.
        /// </summary>
        private bool m_DeprecatedOcrAutoSpaceLength = true;

        private float m_DeprecatedOcrSpaceLength = 15;

        public float TabLength = 200;

        public bool LineSeparateExact;
        
        public bool OcrTextPdf;
        
        public bool UseTextLayer;

        /// <summary>
        /// Stored as an int and cast back on load.
        /// </summary>
        public ExtractAzureSetupSettings.TextType ReadTextType;

        public bool FontSize;

        public ExtractAzureSetupSettings.Matching FontMatching;

        public bool RemoveTabs;

        public ExtractAzureSettings() { }

        /// <summary>
        /// Copies the server fields from the resource and the listed options from the setup.
        /// TextSpaceLength, TabLength, LineSeparateExact, OcrTextPdf, UseTextLayer and the
        /// deprecated fields keep their initializer values.
        /// </summary>
        public ExtractAzureSettings(AzureResourceSettings resource, ExtractAzureSetupSettings setupSettings)
        {
            ServerSettings = new AzureServerSettings(resource);
            DropOut = setupSettings.DropOut;
            ConfidenceLevel = setupSettings.ConfidenceLevel;
            FontMatching = setupSettings.FontMatching;
            FontSize = setupSettings.FontSize;
            FontSizeMaximum = setupSettings.FontSizeMaximum;
            FontSizeMinimum = setupSettings.FontSizeMinimum;
            ReadTextType = setupSettings.ReadTextType;
            
            RemoveTabs = setupSettings.RemoveTabs;
        }

        /// <summary>
        /// Server settings go through the AzureFormServerSettings constructor of
        /// AzureServerSettings. Only dropout, confidence and remove-tabs carry over; all other
        /// options keep their defaults.
        /// </summary>
        public ExtractAzureSettings(ExtractAzureFormSettings extractAzureFormSettings)
        {
            ServerSettings = new AzureServerSettings(extractAzureFormSettings.ServerSettings);
            DropOut = extractAzureFormSettings.DropOut;
            ConfidenceLevel = extractAzureFormSettings.ConfidenceLevel;
            RemoveTabs = extractAzureFormSettings.RemoveTabs;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Only version 4 is accepted. ReadTextType and FontMatching come back from ints by
                // cast, which C# does not range-check, so an int with no named member still loads.
                case 4:
                    {
                        return new ExtractAzureSettings
                        {
                            ServerSettings = reader.Read<AzureServerSettings>(),
                            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                            ReadTextType = (ExtractAzureSetupSettings.TextType)reader.ReadInt32(),
                            ConfidenceLevel = reader.ReadInt32(),
                            FontSize = reader.ReadBoolean(),
                            FontSizeMinimum = reader.ReadInt32(),
                            FontSizeMaximum = reader.ReadInt32(),
                            FontMatching = (ExtractAzureSetupSettings.Matching)reader.ReadInt32(),
                            TextSpaceLength = reader.ReadSingle(),
                            m_DeprecatedOcrAutoSpaceLength = reader.ReadBoolean(),
                            m_DeprecatedOcrSpaceLength = reader.ReadSingle(),
                            RemoveTabs = reader.ReadBoolean(),
                            TabLength = reader.ReadSingle(),
                            LineSeparateExact = reader.ReadBoolean(),
                            OcrTextPdf = reader.ReadBoolean(),
                            UseTextLayer = reader.ReadBoolean(),
                        };
                    }
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Enums are written as ints, and the order of writes must match case 4 of Deserialize
            // one for one.
            writer.Write(4); // version;
            writer.Write(ServerSettings);
            writer.Write(DropOut);
            writer.Write((int)ReadTextType);
            writer.Write(ConfidenceLevel);
            writer.Write(FontSize);
            writer.Write(FontSizeMinimum);
            writer.Write(FontSizeMaximum);
            writer.Write((int)FontMatching);
            writer.Write(TextSpaceLength);
            writer.Write(m_DeprecatedOcrAutoSpaceLength);
            writer.Write(m_DeprecatedOcrSpaceLength);
            writer.Write(RemoveTabs);
            writer.Write(TabLength);
            writer.Write(LineSeparateExact);
            writer.Write(OcrTextPdf);
            writer.Write(UseTextLayer);
        }
    }
}
