/*
 * Per-page extraction settings (deskew, auto-rotate, image selection, JPEG quality and Azure
 * settings) with versioned text serialization. Serialize always writes version 4, while
 * Deserialize still reads versions 1 to 4. Fields that an older version lacks keep their defaults.
 */
using System;
using System.Windows.Forms;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.PdfLib;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
public class ExtractPdfPageSettings : ISerializable
{
    public bool Deskew;
    public bool AutoRotate;
    public ImageSelection ImageSelection = new ImageSelection();
    /// <summary>
    /// The default of 100 applies to new objects, to versions 1 to 3 on load, and to objects built
    /// from AzureFormPageSettings.
    /// </summary>
    public int JpegQuality = 100;
    public ExtractAzureSettings ExtractAzureSettings
        = new ExtractAzureSettings();

    public ExtractPdfPageSettings()
    {
    }

    /// <summary>
    /// Copies image selection and the two flags and converts the form settings into
    /// ExtractAzureSettings; JpegQuality keeps its default.
    /// </summary>
    public ExtractPdfPageSettings(AzureForm.AzureFormPageSettings pageSettings)
    {
        ImageSelection = pageSettings.ImageSelection;
        Deskew = pageSettings.Deskew;
        AutoRotate = pageSettings.AutoRotate;
        ExtractAzureSettings = new ExtractAzureSettings(pageSettings.ExtractAzureFormSettings);
    }

    public Guid TypeId => new Guid("{BACA5CC0-D72B-4C78-9FFC-1F7CD5449B7B}");

    public string Label => "Page Azure Extraction";

    public string Category => "Settings";

    public ISerializable Deserialize(TextDeserializer reader)
    {
        int version = reader.ReadInt32();
        switch (version)
        {
            // Version 1 has only image selection and Azure settings, so Deskew and AutoRotate load
            // as false.
            case 1:
                return new ExtractPdfPageSettings
                {
                    ImageSelection = reader.Read<ImageSelection>(),
                    ExtractAzureSettings = reader.Read<ExtractAzureSettings>()
                };
            // Version 2 adds AutoRotate between the two objects.
            case 2:
                return new ExtractPdfPageSettings
                {
                    ImageSelection = reader.Read<ImageSelection>(),
                    AutoRotate = reader.ReadBoolean(),
                    ExtractAzureSettings = reader.Read<ExtractAzureSettings>()
                };
            // Version 3 adds Deskew before AutoRotate.
            case 3:
                return new ExtractPdfPageSettings
                {
                    ImageSelection = reader.Read<ImageSelection>(),
                    Deskew = reader.ReadBoolean(),
                    AutoRotate = reader.ReadBoolean(),
                    ExtractAzureSettings = reader.Read<ExtractAzureSettings>()
                };
            // Version 4 adds JpegQuality and is the layout Serialize writes.
            case 4:
                return new ExtractPdfPageSettings
                {
                    ImageSelection = reader.Read<ImageSelection>(),
                    Deskew = reader.ReadBoolean(),
                    AutoRotate = reader.ReadBoolean(),
                    JpegQuality = reader.ReadInt32(),
                    ExtractAzureSettings = reader.Read<ExtractAzureSettings>()
                };
            default:
                throw new DeserializeException(GetType(), version);
        }
    }

    public void Serialize(TextSerializer writer)
    {
        // The write order must match case 4 of Deserialize.
        writer.Write(4);
        writer.Write(ImageSelection);
        writer.Write(Deskew);
        writer.Write(AutoRotate);
        writer.Write(JpegQuality);
        writer.Write(ExtractAzureSettings);
    }
}
}
