/*
 * Keeps the setup for Azure AI Vision text extraction and loads six stored layouts, versions 0 to
 * 5, into the current one. Versions 0 to 3 stored the connection inline, and version 4 stored a
 * whole AzureServerSettings. Both paths hand those fields to AzureResourceSettings.Save as a
 * Vision resource and keep its result in ServerSettings.AzureResource. Version 5, the one
 * Serialize writes, stores the AzureFormConnectSettings directly. Every layout ends with the same
 * OCR options, ReadTextType through UseTextLayer, so each branch and Serialize must list them
 * identically.
 */
using System;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Dialogs;

namespace EvlaNia.AzureLib
{
    public class ExtractAzureSetupSettings : ISerializable
    {

        public Guid TypeId => new Guid("{67FF3C62-FC6E-4630-A079-548F73F4B12F}");
        public string Label => "Extract Text (Azure AI Vision)";
        public string Category => "Settings";

        /// <summary>The values of AzureServerSettings.ReadModel: the latest read model, or the preview one it names.</summary>
        public static class ReadModel { public const int Latest = 0, Preview = 1; }

        /// <summary>
        /// Starts as a fresh instance. The legacy branches of Deserialize set AzureResource on it
        /// through nested object initializers; they do not replace it.
        /// </summary>
        public AzureFormConnectSettings ServerSettings = new AzureFormConnectSettings();
        public ExtractRuleAzureDropoutSettings DropOut = new ExtractRuleAzureDropoutSettings();

        public int ConfidenceLevel;

        public int FontSizeMinimum = 8;
        public int FontSizeMaximum = 14;

        /// <summary>
        /// 15 and 200 stand only until Deserialize reads stored values; every layout carries both
        /// lengths.
        /// </summary>
        public float TextSpaceLength = 15;
        /// <summary>
        /// The deprecated pair is in the stored layout of every version, between TextSpaceLength
        /// and RemoveTabs, and is touched only by serialization.
        /// </summary>
        private bool m_DeprecatedOcrAutoSpaceLength = true;
        private float m_DeprecatedOcrSpaceLength = 15;
        public float TabLength = 200;

        public bool LineSeparateExact;
        public bool OcrTextPdf;
        public bool UseTextLayer;

        /// <summary>
        /// Stored as an int; the cast on load does not check that the number names a member.
        /// </summary>
        public TextType ReadTextType;

        public bool FontSize;
        public Matching FontMatching;

        public bool RemoveTabs = false;
        /// <summary>
        /// Member order fixes the stored ints: PrintedAndWritten 0, Printed 1, Written 2.
        /// Reordering or inserting members changes what existing data means.
        /// </summary>
        public enum TextType
        {
            PrintedAndWritten,
            Printed,
            Written
        }

        public enum Matching
        {
            Line,
            WordGroup,
            Word
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            // Versions 0 to 3 take this branch; a negative version also does, and it throws at the
            // switch default.
            if (version <= 3)
            {
                // Locals start at the values used when an older layout lacks a field. No version
                // up to 3 stores a proxy, version 0 lacks delay and log (6 and false), and
                // versions 0 to 2 lack dropout.
                var serverKey = string.Empty;
                var serverEndpoint = string.Empty;
                var proxy = new LicenseProxySettings();
                var serverLocation = string.Empty;
                var apiVersion = "2024-11-30";
                var getResultDelaySeconds = 6;
                var log = false;
                var dropOut = new ExtractRuleAzureDropoutSettings();
                switch (version)
                {
                    // Version 0 holds only key, endpoint and location, so apiVersion, delay, log
                    // and dropout keep their local defaults.
                    case 0:
                        {
                            serverKey = reader.ReadString();
                            serverEndpoint = reader.ReadString();
                            serverLocation = reader.ReadString();
                            break;
                        }

                    // Version 1 adds delay and log after the location.
                    case 1:
                        {
                            serverKey = reader.ReadString();
                            serverEndpoint = reader.ReadString();
                            serverLocation = reader.ReadString();
                            getResultDelaySeconds = reader.ReadInt32();
                            log = reader.ReadBoolean();
                            break;
                        }

                    // Version 2 holds an int after the location, which is skipped, then the api
                    // version string, delay and log.
                    case 2:
                        {
                            serverKey = reader.ReadString();
                            serverEndpoint = reader.ReadString();
                            serverLocation = reader.ReadString();
                            reader.ReadInt32(); //obsolete property was deleted
                            apiVersion = reader.ReadString();
                            getResultDelaySeconds = reader.ReadInt32();
                            log = reader.ReadBoolean();
                            break;
                        }
                    // Version 3 is version 2 plus the dropout settings at the end of the
                    // connection part.
                    case 3:
                        {
                            serverKey = reader.ReadString();
                            serverEndpoint = reader.ReadString();
                            serverLocation = reader.ReadString();
                            reader.ReadInt32(); //obsolete property was deleted
                            apiVersion = reader.ReadString();
                            getResultDelaySeconds = reader.ReadInt32();
                            log = reader.ReadBoolean();
                            dropOut = reader.Read<ExtractRuleAzureDropoutSettings>();
                            break;
                        }
                    default:
                        throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
                }

                // The OCR options still follow in the stream and are read inside this initializer
                // after Save runs. Members are assigned top to bottom, so this line order is the
                // read order. The apiVersion local fills the seventh Save argument, and an empty
                // string is passed for the model.
                return new ExtractAzureSetupSettings
                {
                    ServerSettings =
                    {
                        AzureResource = AzureResourceSettings.Save(
                        AzureResourceSettings.AzureResourceType.Vision,
                            serverKey,
                            serverEndpoint,
                            proxy,
                            serverLocation,
                            string.Empty,
                            apiVersion,
                            getResultDelaySeconds,
                            log,
                            "General Available")
                    },
                    DropOut = dropOut,
                    ReadTextType = (TextType)reader.ReadInt32(),
                    ConfidenceLevel = reader.ReadInt32(),
                    FontSize = reader.ReadBoolean(),
                    FontSizeMinimum = reader.ReadInt32(),
                    FontSizeMaximum = reader.ReadInt32(),
                    FontMatching = (Matching)reader.ReadInt32(),
                    TextSpaceLength = reader.ReadSingle(),
                    m_DeprecatedOcrAutoSpaceLength = reader.ReadBoolean(),
                    m_DeprecatedOcrSpaceLength = reader.ReadSingle(),
                    RemoveTabs = reader.ReadBoolean(),
                    TabLength = reader.ReadSingle(),
                    LineSeparateExact = reader.ReadBoolean(),
                    OcrTextPdf = reader.ReadBoolean(),
                    UseTextLayer = reader.ReadBoolean()
                };
            }

            // Only 4 and 5 remain here; any higher number throws.
            switch (version)
            {
                case 4:
                    {
                        // Version 4 stored a whole AzureServerSettings. Its key, endpoint, proxy,
                        // location, preview model, delay and log go to Save; its ReadModel is not
                        // carried over.
                        var oldSettings = reader.Read<AzureServerSettings>();
                        return new ExtractAzureSetupSettings
                        {
                            ServerSettings =
                        {
                            AzureResource = AzureResourceSettings.Save(AzureResourceSettings.AzureResourceType.Vision,
                                oldSettings.ServerKey,
                                oldSettings.ServerEndpoint,
                                oldSettings.Proxy,
                                oldSettings.ServerLocation,
                                string.Empty,
                                oldSettings.PreviewModel,
                                oldSettings.GetResultDelaySeconds,
                                oldSettings.Log,
                                "General Available")
                        },
                            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                            ReadTextType = (TextType)reader.ReadInt32(),
                            ConfidenceLevel = reader.ReadInt32(),
                            FontSize = reader.ReadBoolean(),
                            FontSizeMinimum = reader.ReadInt32(),
                            FontSizeMaximum = reader.ReadInt32(),
                            FontMatching = (Matching)reader.ReadInt32(),
                            TextSpaceLength = reader.ReadSingle(),
                            m_DeprecatedOcrAutoSpaceLength = reader.ReadBoolean(),
                            m_DeprecatedOcrSpaceLength = reader.ReadSingle(),
                            RemoveTabs = reader.ReadBoolean(),
                            TabLength = reader.ReadSingle(),
                            LineSeparateExact = reader.ReadBoolean(),
                            OcrTextPdf = reader.ReadBoolean(),
                            UseTextLayer = reader.ReadBoolean()
                        };
                    }
                // Version 5 is the current layout, read in the order Serialize writes it.
                case 5:
                    {
                        return new ExtractAzureSetupSettings
                        {
                            ServerSettings = reader.Read<AzureFormConnectSettings>(),
                            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                            ReadTextType = (TextType)reader.ReadInt32(),
                            ConfidenceLevel = reader.ReadInt32(),
                            FontSize = reader.ReadBoolean(),
                            FontSizeMinimum = reader.ReadInt32(),
                            FontSizeMaximum = reader.ReadInt32(),
                            FontMatching = (Matching)reader.ReadInt32(),
                            TextSpaceLength = reader.ReadSingle(),
                            m_DeprecatedOcrAutoSpaceLength = reader.ReadBoolean(),
                            m_DeprecatedOcrSpaceLength = reader.ReadSingle(),
                            RemoveTabs = reader.ReadBoolean(),
                            TabLength = reader.ReadSingle(),
                            LineSeparateExact = reader.ReadBoolean(),
                            OcrTextPdf = reader.ReadBoolean(),
                            UseTextLayer = reader.ReadBoolean()
                        };
                    }
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Every write below must keep the order read by case 5 of Deserialize; from
            // ReadTextType on, it must also match the tail the older branches read.
            writer.Write(5); // version;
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
