/*
 * Holds the options for Paddle text extraction and round-trips them through the MiroNor text
 * serializer. Serialize writes a version number and then every field in one fixed order, and
 * Deserialize reads them back in that same order into a new object. Any change to the field list
 * has to change both methods together, with a new version branch if existing data must still load.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.OcrLib;
using TextDeserializer = MiroNor.TextDeserializer;

namespace EvlaNia.PaddleOcr
{
    public class ExtractPaddleTextSettings : ISerializable 
    {
        public enum Matching
        {
            Line,
            Word,
            Character
        }

        /// <summary>
        /// Built anew on each get but always equal in value.
        /// </summary>
        public Guid TypeId => new Guid("{3ACE3370-DA5D-46E5-95CC-CD2C9ABDAC79}");

        public string Label => "Extract Paddle Text";

        public string Category => "Settings";

        public string Language = "English";
        public HiAccOcrOptions HiAccOcrOptions = new HiAccOcrOptions();
        public int ConfidenceLevel;
        public bool FontSize;
        public int FontSizeMinimum = 8;
        public int FontSizeMaximum = 14;
        public Matching FontMatching;
        public bool EditText;
        public EditTextSettings EditTextSettings = new EditTextSettings();
        public float TextSpaceLength = 15;
        public bool OcrAutoSpaceLength = true;
        public float OcrSpaceLength = 15;
        public bool RemoveTabs;
        public float TabLength = 60;
        public bool LineSeparateExact;
        public bool TextLayerOnly;
        public bool OcrTextPdf;
        public bool UseTextLayer;

        public ExtractPaddleTextSettings()
        {
        }

        /// <summary>
        /// Returns a new object instead of filling this one, so the instance it is called on acts
        /// only as a factory. The object initializer runs the constructor first, so every default
        /// above is overwritten by the stream.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            if (0 == version)
                return new ExtractPaddleTextSettings
                {
                    Language = reader.ReadString(),
                    HiAccOcrOptions = reader.Read<HiAccOcrOptions>(),
                    ConfidenceLevel = reader.ReadInt32(),
                    FontSize = reader.ReadBoolean(),
                    FontSizeMinimum = reader.ReadInt32(),
                    FontSizeMaximum = reader.ReadInt32(),
                    FontMatching = (Matching)reader.ReadInt32(),
                    EditText = reader.ReadBoolean(),
                    EditTextSettings = reader.Read<EditTextSettings>(),
                    TextSpaceLength = reader.ReadSingle(),
                    OcrAutoSpaceLength = reader.ReadBoolean(),
                    OcrSpaceLength = reader.ReadSingle(),
                    RemoveTabs = reader.ReadBoolean(),
                    TabLength = reader.ReadSingle(),
                    LineSeparateExact = reader.ReadBoolean(),
                    TextLayerOnly = reader.ReadBoolean(),
                    OcrTextPdf = reader.ReadBoolean(),
                    UseTextLayer = reader.ReadBoolean()
                };

            // Any version other than 0 is rejected, so data from a newer writer fails here instead
            // of being misread.
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            // This version tag must match the branch in Deserialize.
            writer.Write(0);
            writer.Write(Language);
            writer.Write(HiAccOcrOptions);
            writer.Write(ConfidenceLevel);
            writer.Write(FontSize);
            writer.Write(FontSizeMinimum);
            writer.Write(FontSizeMaximum);
            // The int cast pairs with the (Matching) cast on reading, which accepts any int
            // without checking that it names a member.
            writer.Write((int)FontMatching);
            writer.Write(EditText);
            writer.Write(EditTextSettings);
            writer.Write(TextSpaceLength);
            writer.Write(OcrAutoSpaceLength);
            writer.Write(OcrSpaceLength);
            writer.Write(RemoveTabs);
            writer.Write(TabLength);
            writer.Write(LineSeparateExact);
            writer.Write(TextLayerOnly);
            writer.Write(OcrTextPdf);
            writer.Write(UseTextLayer);
        }
    }
}
