/*
 * Holds the settings of a workflow action that converts pages to searchable PDF, and writes them
 * to and reads them from the text serializer's stream. Serialize always writes format version 11,
 * while Deserialize accepts versions -10, 1 through 9, 10 and 11. For the older formats, fields
 * they lack take the values held by the instance Deserialize is called on. After any read, an
 * Azure engine choice without an Azure resource id falls back to Tesseract. Setup hands this same
 * instance to a modal dialog, and Settings and the next-action members describe it to the
 * surrounding workflow.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    /// <summary>
    /// Each field initializer is the value a new instance starts with. Deserialize's legacy path
    /// reads this instance's values back as fallbacks, so on a fresh instance changing an
    /// initializer changes what old saved data loads as.
    /// </summary>
    public class ConvertToSearchablePdfSetupSettings : IDescActionSettings
    {
        #region ISettings Members

        public System.Guid TypeId
        {
            // Returns the same fixed identifier on every read, although a new Guid is parsed from
            // the string each time.
            get { return new System.Guid("{C10D0731-2230-4DF6-98D5-8A6431D07198}"); }
        }

        public string Label
        {
            get { return "Convert to Searchable PDF"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        /// <summary>
        /// Builds a new instance from the stream rather than filling this one; this instance only
        /// supplies fallback values for versions 9 and below.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            ConvertToSearchablePdfSetupSettings setup = null;

            // The leading integer selects the layout of everything that follows, matching the
            // first value Serialize writes.
            int version = reader.ReadInt32();

            // Versions 9 and below, including -10, share this path: values are read into locals
            // and a single instance is built after the switch.
            if (version <= 9)
            {
                // Seeds each value from this instance so that a field absent from an older layout
                // keeps it; on a fresh instance, for example, data below version 6 loads with
                // Deskew true and data below version 7 with JpegQuality 100.
                string description = Description;
                int highlightColorIndex = HighlightColorIndex;
                string pageList = PageList;
                // Unlike the other seeds this starts at false rather than at this instance's
                // value, so data from versions before 8 loads with ConvertSearchable false
                // although a new instance defaults to true.
                bool convertSearchable = false;
                ConvertToSearchablePdfSettings.UtilityFunction utilFunction = UtilFunction;
                ConvertToSearchablePdfSettings.Engine extractEngine = ExtractEngine;
                AzureLib.AzureServerSetupSettings azureServer = AzureServer;
                bool deskew = Deskew;
                bool autoRotate = AutoRotate;
                int jpegQuality = JpegQuality;
                bool upscale = Tesseract.Upscale;
                // Every accepted case below reads both arrays, so these nulls are always replaced
                // before the instance is built.
                string[] languageIds = null;
                int[][] nextActionOffsets = null;

                switch (version)
                {
                    // Version -10 carries only the language ids and the offsets; upscale keeps
                    // this instance's Tesseract value.
                    case -10:
                        languageIds = reader.ReadArrayStrings();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    // Each later case reads the previous case's values in the same order with
                    // fields inserted: 2 adds the page list, 3 the description, 4 the highlight
                    // color, 5 the engine and Azure server, 6 deskew and auto-rotate, 7 JPEG
                    // quality, 8 the convert flag and 9 the utility function.
                    case 1:
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 2:
                        pageList = reader.ReadString();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 3:
                        description = reader.ReadString();
                        pageList = reader.ReadString();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 4:
                        description = reader.ReadString();
                        highlightColorIndex = reader.ReadInt32();
                        pageList = reader.ReadString();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 5:
                        description = reader.ReadString();
                        highlightColorIndex = reader.ReadInt32();
                        pageList = reader.ReadString();
                        extractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32();
                        azureServer = reader.Read<AzureLib.AzureServerSetupSettings>();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 6:
                        description = reader.ReadString();
                        highlightColorIndex = reader.ReadInt32();
                        pageList = reader.ReadString();
                        extractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32();
                        azureServer = reader.Read<AzureLib.AzureServerSetupSettings>();
                        deskew = reader.ReadBoolean();
                        autoRotate = reader.ReadBoolean();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 7:
                        description = reader.ReadString();
                        highlightColorIndex = reader.ReadInt32();
                        pageList = reader.ReadString();
                        extractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32();
                        azureServer = reader.Read<AzureLib.AzureServerSetupSettings>();
                        deskew = reader.ReadBoolean();
                        autoRotate = reader.ReadBoolean();
                        jpegQuality = reader.ReadInt32();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 8:
                        description = reader.ReadString();
                        highlightColorIndex = reader.ReadInt32();
                        pageList = reader.ReadString();
                        convertSearchable = reader.ReadBoolean();
                        extractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32();
                        azureServer = reader.Read<AzureLib.AzureServerSetupSettings>();
                        deskew = reader.ReadBoolean();
                        autoRotate = reader.ReadBoolean();
                        jpegQuality = reader.ReadInt32();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    case 9:
                        description = reader.ReadString();
                        highlightColorIndex = reader.ReadInt32();
                        pageList = reader.ReadString();
                        convertSearchable = reader.ReadBoolean();
                        extractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32();
                        // Version 9 reads the utility function after the engine, whereas versions
                        // 10 and 11 read it before the engine, so the cases are not
                        // interchangeable.
                        utilFunction = (ConvertToSearchablePdfSettings.UtilityFunction)reader.ReadInt32();
                        azureServer = reader.Read<AzureLib.AzureServerSetupSettings>();
                        deskew = reader.ReadBoolean();
                        autoRotate = reader.ReadBoolean();
                        jpegQuality = reader.ReadInt32();
                        languageIds = reader.ReadArrayStrings();
                        upscale = reader.ReadBoolean();
                        nextActionOffsets = reader.ReadArrayArrayInt32s();
                        break;
                    // Any other value up to 9, such as 0 or -1, is rejected here.
                    default:
                        throw new DeserializeException(GetType(), version);
                }
                setup = new ConvertToSearchablePdfSetupSettings()
                {
                    Description = description,
                    HighlightColorIndex = highlightColorIndex,
                    PageList = pageList,
                    ConvertSearchable = convertSearchable,
                    UtilFunction = utilFunction,
                    ExtractEngine = extractEngine,
                    AzureServer = azureServer,
                    Deskew = deskew,
                    AutoRotate = autoRotate,
                    JpegQuality = jpegQuality,
                    Tesseract = new TesseractSettings()
                    {
                        LanguageIds = languageIds,
                        Upscale = upscale
                    },
                    NextActionOffsets = nextActionOffsets
                };
            }
            // Handles the current formats; for versions 9 and below, setup was already built above
            // and only the default branch is taken.
            switch (version)
            {
                case 10:
                    // Object initializer members are assigned in source order, so this order is
                    // the stream order; version 10 reads the Tesseract language ids and upscale
                    // flag as loose values.
                    setup = new ConvertToSearchablePdfSetupSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        PageList = reader.ReadString(),
                        ConvertSearchable = reader.ReadBoolean(),
                        UtilFunction = (ConvertToSearchablePdfSettings.UtilityFunction)reader.ReadInt32(),
                        ExtractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32(),
                        AzureServer = reader.Read<AzureLib.AzureServerSetupSettings>(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        JpegQuality = reader.ReadInt32(),
                        Tesseract = new TesseractSettings()
                        {
                            LanguageIds = reader.ReadArrayStrings(),
                            Upscale = reader.ReadBoolean()
                        },
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;
                case 11:
                    // Differs from version 10 only in reading the Tesseract settings as one nested
                    // serialized object instead of a loose string array and boolean.
                    setup = new ConvertToSearchablePdfSetupSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        PageList = reader.ReadString(),
                        ConvertSearchable = reader.ReadBoolean(),
                        UtilFunction = (ConvertToSearchablePdfSettings.UtilityFunction)reader.ReadInt32(),
                        ExtractEngine = (ConvertToSearchablePdfSettings.Engine)reader.ReadInt32(),
                        AzureServer = reader.Read<AzureLib.AzureServerSetupSettings>(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        JpegQuality = reader.ReadInt32(),
                        Tesseract = reader.Read<TesseractSettings>(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;
                default:
                    // Versions 9 and below also land here and pass through, so only unknown values
                    // above 9 throw.
                    if (version > 9)
                        throw new DeserializeException(GetType(), version);
                    break;
            }
            // Runs for every accepted version. An Azure engine with an empty resource id becomes
            // Tesseract, which also covers data from before version 5 that inherited an Azure
            // engine from this instance.
            if (setup.ExtractEngine == ConvertToSearchablePdfSettings.Engine.Azure && System.Guid.Empty == setup.AzureServer.AzureResource)
            {
                setup.ExtractEngine = ConvertToSearchablePdfSettings.Engine.Tesseract;
            }
            return setup;
        }

        /// <summary>
        /// Writes the version 11 layout, whose order must match case 11 of Deserialize value for
        /// value. Reordering or adding a field without a new version number would make existing
        /// version 11 data read into the wrong fields.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(11);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(PageList);
            writer.Write(ConvertSearchable);
            writer.Write((int)UtilFunction);
            writer.Write((int)ExtractEngine);
            writer.Write(AzureServer);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(JpegQuality);
            // Written as a nested object, which is why version 11 reads it back with
            // Read<TesseractSettings>.
            writer.Write(Tesseract);
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Shows the setup dialog modally for this instance and returns true only when it closes
        /// with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames,
            System.Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (ConvertToSearchablePdfSetupDialog dialog = new ConvertToSearchablePdfSetupDialog(appSettings, this, actionNumber, serverInfo))
            {
                // The using block disposes the dialog whether it returns OK, returns another
                // result or throws.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Builds a one-line summary: description "Scan" with page list "1-3" gives "Scan, Page(s):
        /// 1-3", while blank or whitespace values for both give "All pages".
        /// </summary>
        public string Settings(Field[] fields)
        {
            return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") +
                (string.IsNullOrWhiteSpace(PageList) ? "All pages" : "Page(s): " + PageList);
        }

        #endregion ISettings Members

        #region IDescActionSettings methods

        /// <summary>
        /// Two outcomes in order: index 0 labeled Error and index 1 with an empty label. A new
        /// array is returned on each read.
        /// </summary>
        public string[] NextActionLabels
        {
            get { return new string[] { "Error", "" }; }
        }

        public int DefaultNextActionIndex
        {
            // Selects index 1, the entry with the empty label in NextActionLabels.
            get { return 1; }
        }

        /// <summary>
        /// Read and written as the last value in every format version's layout.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Serialize does not write this property, so it is not kept across a save and load.
        /// </summary>
        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Settings treats an empty or whitespace description as absent and leaves it out of the
        /// summary.
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// The color index for the highlight.
        /// </summary>
        public int HighlightColorIndex { get; set; }

        #endregion IDescActionSettings methods

        /// <summary>
        /// The pages to process as string of page numbers.
        /// </summary>
        public string PageList = string.Empty;

        /// <summary>
        /// Indicates whether to convert the extracted text to searchable PDF.
        /// </summary>
        public bool ConvertSearchable = true;

        /// <summary>
        /// The utility function to perform.
        /// </summary>
        public ConvertToSearchablePdfSettings.UtilityFunction UtilFunction;

        /// <summary>
        /// Indicates which engine to use to extract text from an image.
        /// </summary>
        public ConvertToSearchablePdfSettings.Engine ExtractEngine = ConvertToSearchablePdfSettings.Engine.Tesseract;

        /// <summary>
        /// Indicates the Azure server to use.
        /// </summary>
        public AzureLib.AzureServerSetupSettings AzureServer = new AzureLib.AzureServerSetupSettings();

        /// <summary>
        /// Indicates whether to deskew the image.
        /// </summary>
        public bool Deskew = true;

        /// <summary>
        /// Indicates whether to rotate the image automatically.
        /// </summary>
        public bool AutoRotate = true;
        /// <summary>
        /// The JPEG Quality when text is extracted.
        /// </summary>
        public int JpegQuality = 100;

        /// <summary>
        /// The Tesseract settings.
        /// </summary>
        public TesseractSettings Tesseract = new TesseractSettings();
    }
}
