/*
 * Holds the text-layer options (space length, tab handling and text editing) and serializes them
 * as a version-0 record. The two conversion constructors copy the same five values out of the OCR
 * extraction settings and the Paddle extraction settings.
 */
using System;
using MiroNor;
using RaltaVik.Exceptions;
using TextDeserializer = MiroNor.TextDeserializer;

namespace EvlaNia.PdfLib
{
    public class TextLayerExtractSettings: ISerializable
    {
        public float TextSpaceLength = 15;
        public bool RemoveTabs;
        /// <summary>
        /// The default of 200 applies only with the parameterless constructor; the conversion
        /// constructors take the source's value, for example 60 from default Paddle settings.
        /// </summary>
        public float TabLength = 200;

        public bool EditText;
        public OcrLib.EditTextSettings EditTextSettings;

        public Guid TypeId => new Guid("{19786CF7-FE79-44CB-BA3E-9918FE27E544}");

        public string Label => "Text Layer Extract Settings";

        public string Category => "Settings";

        public TextLayerExtractSettings() {}

        public TextLayerExtractSettings(OcrLib.ExtractTextSettings extractTextSettings)
        {
            TextSpaceLength = extractTextSettings.TextSpaceLength;
            RemoveTabs = extractTextSettings.RemoveTabs;
            TabLength = extractTextSettings.TabLength;
            EditText = extractTextSettings.EditText;
            EditTextSettings = extractTextSettings.EditTextSettings;
        }

        public TextLayerExtractSettings(PaddleOcr.ExtractPaddleTextSettings extractTextSettings)
        {
            TextSpaceLength = extractTextSettings.TextSpaceLength;
            RemoveTabs = extractTextSettings.RemoveTabs;
            TabLength = extractTextSettings.TabLength;
            EditText = extractTextSettings.EditText;
            EditTextSettings = extractTextSettings.EditTextSettings;
        }

        /// <summary>
        /// Reads the fields into a new object in the order Serialize writes them; a version other
        /// than 0 throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            if (0 == version)
                return new TextLayerExtractSettings
                       {
                           TextSpaceLength = reader.ReadSingle(),
                           RemoveTabs = reader.ReadBoolean(),
                           TabLength = reader.ReadSingle(),
                           EditText = reader.ReadBoolean(),
                           EditTextSettings = reader.Read<OcrLib.EditTextSettings>()
                       };

            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(TextSpaceLength);
            writer.Write(RemoveTabs);
            writer.Write(TabLength);
            writer.Write(EditText);
            // Written last, matching its place in Deserialize.
            writer.Write(EditTextSettings);
        }
    }
}
