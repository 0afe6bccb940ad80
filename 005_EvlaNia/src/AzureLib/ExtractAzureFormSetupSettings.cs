/*
 * Keeps the user-facing setup for form-based Azure extraction. It covers the connect settings,
 * dropout, confidence, tab handling, which PDF kinds to process, and the space and tab lengths.
 * Deserialize reads version 0 or 1 and returns a new instance; Serialize writes version 1.
 */
using System;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.Azure;

namespace EvlaNia.AzureLib
{
    using EvlaNia.Dialogs;
    public class ExtractAzureFormSetupSettings : ISerializable
    {
        public Guid TypeId => new Guid("{FCADB87F-877B-4EA4-8BEA-47ACBDC28481}");
        public string Label => "Extract Text (Azure Form)";
        public string Category => "Settings";
        public AzureFormConnectSettings ServerSettings = new AzureFormConnectSettings();
        public ExtractRuleAzureDropoutSettings DropOut = new ExtractRuleAzureDropoutSettings();
        public int ConfidenceLevel;
        public bool RemoveTabs = false;
        /// <summary>
        /// Both process flags default to true, and that is the value version 0 data ends up with,
        /// because that layout lacks them.
        /// </summary>
        public bool ProcessTextBased = true;
        public bool ProcessSearchable = true;
        /// <summary>
        /// The 15 and 200 defaults are also the lengths that data loaded from version 0 gets.
        /// </summary>
        public float TextSpaceLength = 15;
        public float TabLength = 200;

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 stops after RemoveTabs, so ProcessTextBased, ProcessSearchable,
                // TextSpaceLength and TabLength keep their initializers.
                case 0:
                    {
                        return new ExtractAzureFormSetupSettings
                        {
                            ServerSettings = reader.Read<AzureFormConnectSettings>(),
                            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                            ConfidenceLevel = reader.ReadInt32(),
                            RemoveTabs = reader.ReadBoolean()
                        };
                    }
                // Version 1 appends the four newer fields after RemoveTabs, in the order Serialize
                // writes them.
                case 1:
                    {
                        return new ExtractAzureFormSetupSettings
                        {
                            ServerSettings = reader.Read<AzureFormConnectSettings>(),
                            DropOut = reader.Read<ExtractRuleAzureDropoutSettings>(),
                            ConfidenceLevel = reader.ReadInt32(),
                            RemoveTabs = reader.ReadBoolean(),
                            ProcessTextBased = reader.ReadBoolean(),
                            ProcessSearchable = reader.ReadBoolean(),
                            TextSpaceLength = reader.ReadSingle(),
                            TabLength = reader.ReadSingle(),
                        };
                    }
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(1); // version;
            writer.Write(ServerSettings);
            writer.Write(DropOut);
            writer.Write(ConfidenceLevel);
            writer.Write(RemoveTabs);
            writer.Write(ProcessTextBased);
            writer.Write(ProcessSearchable);
            writer.Write(TextSpaceLength);
            writer.Write(TabLength);
        }
    }
}
