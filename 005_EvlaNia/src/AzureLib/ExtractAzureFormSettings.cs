/*
 * Bundles the settings for form-based Azure text extraction: server settings, dropout settings, a
 * confidence level and the remove-tabs flag. The two-argument constructor builds the server
 * settings from a stored resource plus setup settings. It copies the other three values from the
 * setup. Serialize and Deserialize share one layout, version 0, and read nested objects through
 * reader.Read.
 */
using System;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.Azure;

namespace EvlaNia.AzureLib
{
    using EvlaNia.Dialogs;

    public class ExtractAzureFormSettings : ISerializable
    {

        public Guid TypeId => new Guid("{DB14C03B-B2D9-407F-997F-D209E3ED0AD2}");
        public string Label => "Extract Text (Azure Form)";
        public string Category => "Settings";

        public AzureFormServerSettings ServerSettings = new AzureFormServerSettings();

        public ExtractRuleAzureDropoutSettings DropOut = new ExtractRuleAzureDropoutSettings();

        public int ConfidenceLevel;

        public bool RemoveTabs;

        public ExtractAzureFormSettings() { }

        /// <summary>
        /// Server settings come from the AzureFormServerSettings constructor that combines the
        /// resource and the setup; dropout, confidence and remove-tabs come straight from the
        /// setup.
        /// </summary>
        public ExtractAzureFormSettings(AzureResourceSettings resource, ExtractAzureFormSetupSettings setupSettings)
        {
            ServerSettings = new AzureFormServerSettings(resource, setupSettings);
            DropOut = setupSettings.DropOut;
            ConfidenceLevel = setupSettings.ConfidenceLevel;
            RemoveTabs = setupSettings.RemoveTabs;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Only version 0 exists. Members are read in the order Serialize writes them,
                // because initializer members are assigned top to bottom.
                case 0:
                    {
                        return new ExtractAzureFormSettings
                        {
                            ServerSettings = reader.Read<AzureFormServerSettings>(),
                            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                            ConfidenceLevel = reader.ReadInt32(),
                            RemoveTabs = reader.ReadBoolean(),
                        };
                    }

                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // version;
            writer.Write(ServerSettings);
            writer.Write(DropOut);
            writer.Write(ConfidenceLevel);
            writer.Write(RemoveTabs);
        }
    }
}
