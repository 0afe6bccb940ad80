/*
 * Keeps the per-page settings for Azure form extraction, including a mapping from field Guids to
 * names, and stores them in a versioned text format. Serialize writes version 2, and Deserialize
 * also reads version 1, which ends after ExtractAzureFormSettings. Reads follow the exact order
 * Serialize writes, because the reader is sequential.
 */
using MiroNor;
using System;
using System.Collections.Generic;
using RaltaVik.Exceptions;
using EvlaNia.Controls;
using EvlaNia.AzureLib;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormPageSettings : ISerializable
    {
        public ImageSelection ImageSelection = new ImageSelection();
        public bool Deskew = false;
        public bool AutoRotate = false;
        public IDictionary<Guid, string> FieldMapping = new Dictionary<Guid, string>();
        public ExtractAzureFormSettings ExtractAzureFormSettings = new ExtractAzureFormSettings();
        public bool MasterProcessing = false;
        public AzureMasterForm MasterForm = new AzureMasterForm();
        public Guid TypeId { get { return new Guid("{5FA65894-7A06-443F-8646-6EF9DE578BC1}"); } }
        public string Label { get { return "Page Azure Form Extraction"; } }
        public string Category { get { return "Settings";; } }
        
        /// <summary>
        /// Called on any instance, it returns a new object and leaves the current one unchanged.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 1 data has no master settings, so MasterProcessing stays false and
                // MasterForm stays a newly constructed AzureMasterForm.
                case 1:
                    return new AzureFormPageSettings
                    {
                        ImageSelection = reader.Read<ImageSelection>(), Deskew = reader.ReadBoolean(), AutoRotate = reader.ReadBoolean(), FieldMapping = reader.ReadDictionaryGuidString(),
                        ExtractAzureFormSettings = reader.Read<ExtractAzureFormSettings>()
                    };
                // Version 2 appends the master flag and master form after the version 1 fields.
                case 2:
                    return new AzureFormPageSettings
                    {
                        ImageSelection = reader.Read<ImageSelection>(), Deskew = reader.ReadBoolean(), AutoRotate = reader.ReadBoolean(), FieldMapping = reader.ReadDictionaryGuidString(),
                        ExtractAzureFormSettings = reader.Read<ExtractAzureFormSettings>(),
                        MasterProcessing = reader.ReadBoolean(),
                        MasterForm = reader.Read<AzureMasterForm>()
                    };
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }

        /// <summary>
        /// The leading 2 tells Deserialize which layout follows; a changed field order needs a new
        /// version and a new case.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(2);
            writer.Write(ImageSelection);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(FieldMapping);
            writer.Write(ExtractAzureFormSettings); 
            writer.Write(MasterProcessing);
            writer.Write(MasterForm);
        }
    }
}
