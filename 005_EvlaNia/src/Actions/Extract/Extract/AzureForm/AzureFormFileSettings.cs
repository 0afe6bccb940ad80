/*
 * Stores the settings for extracting Azure form data from one file and round-trips them through a
 * versioned text format. Serialize writes version 4, and Deserialize reads versions 1 to 4, each
 * adding to the layout of the one before. Fields absent from older data keep their initializer
 * values. Every case reads in the order Serialize writes, because the reader is sequential and C#
 * object initializers assign in textual order.
 */
using MiroNor;
using System;
using RaltaVik.Exceptions;
using EvlaNia.PdfLib;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
using EvlaNia.Evaluate;
using EvlaNia.Document;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormFileSettings : ISerializable
    {
        public AzureFormContext CallerContext;
        public bool ConvertToSearchable = false;
        public string ModuleId;
        private string m_PdfFileName;
        public bool RawExtract = false;
        public string PageList;
        public VrsPageProcessing[] PageProcessing;
        public AzureFormPageSettings PageSettings;
        public bool SaveAzureInformation;
        public bool SearchableBarcodes;
        public string BrowseFileName;

        /// <summary>
        /// Setting the PDF name also overwrites BrowseFileName, so the two match until
        /// BrowseFileName is set on its own.
        /// </summary>
        public string PdfFileName
        {
            get { return m_PdfFileName; }
            set { m_PdfFileName = BrowseFileName = value; }
        }
        /// <summary>
        /// Versions 1 to 3 do not store a quality, so data read from them keeps 100.
        /// </summary>
        public int JpegQuality = 100;
        public Guid TypeId { get { return new Guid("{76609664-7B25-4036-9989-392D301478D8}"); } }
        public string Label { get { return "File Azure Extraction"; } }
        public string Category { get { return "Settings";; } }
        /// <summary>
        /// Runs on an existing instance but returns a fresh object; the caller must use the
        /// returned value.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {      
                // Version 1 stored only the setup flag of the caller context, so a context is
                // built from it and Caller stays at its default, the first CallerId member.
                case 1:
                    // Because PdfFileName is assigned before BrowseFileName, the stored browse
                    // name replaces the copy that the PdfFileName setter makes.
                    return new AzureFormFileSettings
                    {
                        CallerContext = new AzureFormContext { CalledFromSetup = reader.ReadBoolean() }, ConvertToSearchable = reader.ReadBoolean(), ModuleId = reader.ReadString(), PdfFileName = reader.ReadString(),
                        RawExtract = reader.ReadBoolean(), PageList = reader.ReadString(), PageProcessing = reader.ReadArray<VrsPageProcessing>(), PageSettings = reader.Read<AzureFormPageSettings>(),
                        SaveAzureInformation = reader.ReadBoolean(), BrowseFileName = reader.ReadString()
                    };
                // From version 2 the full caller context is stored as a nested serializable
                // object.
                case 2:
                    return new AzureFormFileSettings
                    {
                        CallerContext = reader.Read<AzureFormContext>(), ConvertToSearchable = reader.ReadBoolean(), ModuleId = reader.ReadString(), PdfFileName = reader.ReadString(),
                        RawExtract = reader.ReadBoolean(), PageList = reader.ReadString(), PageProcessing = reader.ReadArray<VrsPageProcessing>(), PageSettings = reader.Read<AzureFormPageSettings>(),
                        SaveAzureInformation = reader.ReadBoolean(), BrowseFileName = reader.ReadString()
                    };
                // Version 3 adds SearchableBarcodes between SaveAzureInformation and
                // BrowseFileName.
                case 3:
                    return new AzureFormFileSettings
                    {
                        CallerContext = reader.Read<AzureFormContext>(), ConvertToSearchable = reader.ReadBoolean(), ModuleId = reader.ReadString(), PdfFileName = reader.ReadString(),
                        RawExtract = reader.ReadBoolean(), PageList = reader.ReadString(), PageProcessing = reader.ReadArray<VrsPageProcessing>(), PageSettings = reader.Read<AzureFormPageSettings>(),
                        SaveAzureInformation = reader.ReadBoolean(), SearchableBarcodes = reader.ReadBoolean(),
                        BrowseFileName = reader.ReadString()
                    };

                // Version 4 adds JpegQuality right after ConvertToSearchable, which is the layout
                // Serialize writes.
                case 4:
                    return new AzureFormFileSettings
                    {
                        CallerContext = reader.Read<AzureFormContext>(), ConvertToSearchable = reader.ReadBoolean(), JpegQuality = reader.ReadInt32(), ModuleId = reader.ReadString(), PdfFileName = reader.ReadString(),
                        RawExtract = reader.ReadBoolean(), PageList = reader.ReadString(), PageProcessing = reader.ReadArray<VrsPageProcessing>(), PageSettings = reader.Read<AzureFormPageSettings>(),
                        SaveAzureInformation = reader.ReadBoolean(),SearchableBarcodes = reader.ReadBoolean(), BrowseFileName = reader.ReadString()
                    };
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }
        public void Serialize(TextSerializer writer)
        {
            // Raising this number needs a new case in Deserialize that reads the new layout;
            // otherwise data saved afterwards fails with DeserializeException.
            writer.Write(4);
            writer.Write(CallerContext);
            writer.Write(ConvertToSearchable);
            writer.Write(JpegQuality);
            writer.Write(ModuleId);
            writer.Write(PdfFileName);
            writer.Write(RawExtract);
            writer.Write(PageList);
            writer.Write(PageProcessing);
            writer.Write(PageSettings);
            writer.Write(SaveAzureInformation);
            writer.Write(SearchableBarcodes);
            writer.Write(BrowseFileName);

        }

    }
}
