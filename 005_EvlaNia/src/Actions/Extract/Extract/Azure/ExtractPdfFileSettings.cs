/*
 * Holds the settings for a file-level extraction (page list, per-page processing, page settings
 * and flags) as version-5 text serialization. Serialize writes every field after the version
 * number, Deserialize reads them in the same order, and other versions throw DeserializeException.
 */
using System;
using System.Windows.Forms;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.PdfLib;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
public class ExtractPdfFileSettings : ISerializable
{
    public bool CalledFromSetup;
    public bool ConvertToSearchable;
    public string ModuleId;
    private string m_PdfFileName;

    /// <summary>
    /// Setting PdfFileName also overwrites BrowseFileName, so BrowseFileName has to be assigned
    /// afterwards when it should differ.
    /// </summary>
    public string PdfFileName
    {
        get { return m_PdfFileName; }
        set { m_PdfFileName = BrowseFileName = value; }
    }

    public bool RawExtract;
    public string PageList;
    public VrsPageProcessing[] PageProcessing;
    public ExtractPdfPageSettings PageSettings;
    public bool SaveAzureInformation;
    public string BrowseFileName;

    public Guid TypeId => new Guid("{76609664-7B25-4036-9989-392D301478D8}");

    public string Label => "File Azure Extraction";

    public string Category => "Settings";

    public ISerializable Deserialize(TextDeserializer reader)
    {
        int version = reader.ReadInt32();
        switch (version)
        {
            case 5:
                // Initializer assignments run in order, so PdfFileName first copies into
                // BrowseFileName, and the later BrowseFileName read replaces that with the stored
                // value.
                return new ExtractPdfFileSettings
                {
                    CalledFromSetup = reader.ReadBoolean(),
                    ConvertToSearchable = reader.ReadBoolean(),
                    ModuleId = reader.ReadString(),
                    PdfFileName = reader.ReadString(),
                    RawExtract = reader.ReadBoolean(),
                    PageList = reader.ReadString(),
                    PageProcessing = reader.ReadArray<VrsPageProcessing>(),
                    PageSettings = reader.Read<ExtractPdfPageSettings>(),
                    SaveAzureInformation = reader.ReadBoolean(),
                    BrowseFileName = reader.ReadString()
                };
            default:
                throw new DeserializeException(GetType(), version);
        }
    }

    public void Serialize(TextSerializer writer)
    {
        writer.Write(5);
        writer.Write(CalledFromSetup);
        writer.Write(ConvertToSearchable);
        writer.Write(ModuleId);
        writer.Write(PdfFileName);
        writer.Write(RawExtract);
        writer.Write(PageList);
        writer.Write(PageProcessing);
        writer.Write(PageSettings);
        writer.Write(SaveAzureInformation);
        writer.Write(BrowseFileName);
    }
}
}
