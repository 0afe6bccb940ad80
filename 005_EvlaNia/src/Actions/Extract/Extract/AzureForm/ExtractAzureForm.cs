/*
 * Holds the settings of the Azure form extract rule and writes and reads them as a versioned text
 * record. Serialize always writes version 4, while Deserialize reads the version number first and
 * then the fields in the exact order that version used, returning a new instance. The write order
 * and the version 4 read branch must therefore stay in step. Older versions lack later fields,
 * which keep their field defaults, and versions 0 and 1 stored one string per mapping, widened
 * here to one-element arrays. FieldMappingVersion separately tracks whether the mapping was
 * converted to the Dynamic1 form.
 */
using System;
using System.Collections.Generic;
using MiroNor;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class ExtractAzureForm : ISerializable
    {
        /// <summary>
        /// Values are stored as plain ints in FieldMappingVersion; NotConverted matches that
        /// field's default of 0.
        /// </summary>
        private enum FieldMappingVer
        {
            NotConverted = 0,
            Dynamic1 = 1,
        }
        public ApplyConditionSettings ApplyCondition = new ApplyConditionSettings();
        /// <summary>
        /// Page selection kept as text; defaults to the first page.
        /// </summary>
        public string PageList { get; set; } = "1";
        public string TestPageList = string.Empty;
        public bool Deskew = false;
        public bool AutoRotate = false;
        public bool Overwrite = true;
        public bool ClearIfBlank = true;
        public bool ConvertToSearchable = true;
        public bool SearchableBarcodes = false;
        /// <summary>
        /// Maps each field Guid to an array of names; records of version 2 or later store arrays
        /// directly, older ones are converted on read.
        /// </summary>
        public IDictionary<Guid, string[]> FieldMapping = new Dictionary<Guid, string[]>();
        /// <summary>
        /// Read-only projection taking the first string of each array; it is rebuilt on every get,
        /// so edits to the returned dictionary never reach FieldMapping, and an empty array throws.
        /// </summary>
        public IDictionary<Guid, string> OldFieldMapping
        {
            get
            {
                var oldFieldMapping = new Dictionary<Guid, string>();
                foreach (var mapping in FieldMapping)
                {
                    oldFieldMapping.Add(mapping.Key, mapping.Value[0]);
                }
                return oldFieldMapping;
            }
        }
        public int FieldMappingVersion = 0;

        // ISerializable
        public Guid TypeId => new Guid("{E4793DFE-4645-440D-B254-48186B6E1470}");
        public string Label => "Extract Text (Azure Form)";
        public string Category => "Extract Rule";
        /// <summary>
        /// Dispatches on the leading version number; every branch reads ApplyCondition, PageList
        /// and the shared booleans in the same relative order, differing only in which later fields
        /// exist.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 has no SearchableBarcodes, TestPageList or FieldMappingVersion, so
                // those keep their defaults; the single-string mapping is widened by Convert.
                case 0:
                    {
                        var action = new ExtractAzureForm()
                        {
                            ApplyCondition = reader.Read<ApplyConditionSettings>(),
                            PageList = reader.ReadString(),
                            Deskew = reader.ReadBoolean(),
                            AutoRotate = reader.ReadBoolean(),
                            Overwrite = reader.ReadBoolean(),
                            ClearIfBlank = reader.ReadBoolean(),
                            ConvertToSearchable = reader.ReadBoolean(),
                            FieldMapping = Convert(reader.ReadDictionaryGuidString()),
                        };
                        return action;
                    }
                // Version 1 adds SearchableBarcodes after ConvertToSearchable but still stores one
                // string per mapping.
                case 1:
                    {
                        var action = new ExtractAzureForm()
                        {
                            ApplyCondition = reader.Read<ApplyConditionSettings>(),
                            PageList = reader.ReadString(),
                            Deskew = reader.ReadBoolean(),
                            AutoRotate = reader.ReadBoolean(),
                            Overwrite = reader.ReadBoolean(),
                            ClearIfBlank = reader.ReadBoolean(),
                            ConvertToSearchable = reader.ReadBoolean(),
                            SearchableBarcodes = reader.ReadBoolean(),
                            FieldMapping = Convert(reader.ReadDictionaryGuidString()),
                        };
                        return action;
                    }
                // Version 2 stores mapping arrays directly.
                case 2:
                    {
                        var action = new ExtractAzureForm()
                        {
                            ApplyCondition = reader.Read<ApplyConditionSettings>(),
                            PageList = reader.ReadString(),
                            Deskew = reader.ReadBoolean(),
                            AutoRotate = reader.ReadBoolean(),
                            Overwrite = reader.ReadBoolean(),
                            ClearIfBlank = reader.ReadBoolean(),
                            ConvertToSearchable = reader.ReadBoolean(),
                            SearchableBarcodes = reader.ReadBoolean(),
                            FieldMapping = reader.ReadDictionaryGuidArrayStrings(),
                        };
                        return action;
                    }
                // Version 3 adds TestPageList right after PageList.
                case 3:
                    {
                        var action = new ExtractAzureForm()
                        {
                            ApplyCondition = reader.Read<ApplyConditionSettings>(),
                            PageList = reader.ReadString(),
                            TestPageList = reader.ReadString(),
                            Deskew = reader.ReadBoolean(),
                            AutoRotate = reader.ReadBoolean(),
                            Overwrite = reader.ReadBoolean(),
                            ClearIfBlank = reader.ReadBoolean(),
                            ConvertToSearchable = reader.ReadBoolean(),
                            SearchableBarcodes = reader.ReadBoolean(),
                            FieldMapping = reader.ReadDictionaryGuidArrayStrings(),
                        };
                        return action;
                    }
                // Version 4 adds FieldMappingVersion last and is the layout Serialize writes.
                case 4:
                    {
                        var action = new ExtractAzureForm()
                        {
                            ApplyCondition = reader.Read<ApplyConditionSettings>(),
                            PageList = reader.ReadString(),
                            TestPageList = reader.ReadString(),
                            Deskew = reader.ReadBoolean(),
                            AutoRotate = reader.ReadBoolean(),
                            Overwrite = reader.ReadBoolean(),
                            ClearIfBlank = reader.ReadBoolean(),
                            ConvertToSearchable = reader.ReadBoolean(),
                            SearchableBarcodes = reader.ReadBoolean(),
                            FieldMapping = reader.ReadDictionaryGuidArrayStrings(),
                            FieldMappingVersion = reader.ReadInt32(),
                        };
                        return action;
                    }
                // Any unknown version, including a newer one, stops the read with an exception.
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }
        /// <summary>
        /// Wraps each old string in a one-element array, e.g. {g: "Total"} becomes {g: ["Total"]};
        /// keys are copied unchanged.
        /// </summary>
        static private IDictionary<Guid, string[]> Convert(IDictionary<Guid, string> oldMapping)
        {
            IDictionary<Guid, string[]> newMapping = new Dictionary<Guid, string[]>();
            foreach (var kvp in oldMapping)
            {
                newMapping.Add(kvp.Key, new[] { kvp.Value });
            }
            return newMapping;
        }

        public void Serialize(TextSerializer writer)
        {
            // Fields follow the version 4 read order; changing the layout needs a new version
            // number and a matching case in Deserialize, or stored records stop reading correctly.
            writer.Write(4); // version
            writer.Write(ApplyCondition);
            writer.Write(PageList);
            writer.Write(TestPageList);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(Overwrite);
            writer.Write(ClearIfBlank);
            writer.Write(ConvertToSearchable);
            writer.Write(SearchableBarcodes);
            writer.Write(FieldMapping);
            writer.Write(FieldMappingVersion);
        }
        /// <summary>
        /// True only when the mapping was converted, that is when FieldMappingVersion is 1.
        /// </summary>
        internal bool IsFieldMappingDynamic1()
        {
            return (int)FieldMappingVer.Dynamic1 == this.FieldMappingVersion;
        }
        /// <summary>
        /// Replaces the mapping with the result of AzureForm.ConvertToDynamic1 for the given model,
        /// then marks it converted so Serialize persists the new state.
        /// </summary>
        public void ConvertToDynamic1(string modelId)
        {
            this.FieldMapping = AzureForm.ConvertToDynamic1(this.FieldMapping, modelId);
            this.FieldMappingVersion = (int)FieldMappingVer.Dynamic1;
        }
    }
}
