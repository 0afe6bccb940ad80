/*
 * OCR settings whose languages default to eng and whose upscaling is on by default, written and
 * read in a versioned text format.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    public class TesseractSettings : MiroNor.ISerializable
    {
        public string[] LanguageIds = {"eng"};
        public bool Upscale = true;
        public Guid TypeId
        {
            get
            {
                return new Guid("{1E164A10-976D-47C9-876C-9FFAB5395461}");
            }
        }
        public string Label
        {
            get { return "Tesseract Settings"; }
        }
        public string Category
        {
            get { return "Settings"; }
        }
        /// <summary>
        /// Reads the version first and accepts only 0, returning a new instance instead of filling
        /// this one. Fields are read in the order Serialize writes them, and any other version
        /// throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 0)
            {
                return new TesseractSettings
                {
                    LanguageIds = reader.ReadArrayStrings(),
                    Upscale = reader.ReadBoolean()
                };
            }
            throw new DeserializeException(GetType(), version);
        }
        public void Serialize(TextSerializer writer)
        {
            // Version 0 is written first so that Deserialize can reject formats it does not know.
            writer.Write(0);
            writer.Write(LanguageIds);
            writer.Write(Upscale);
        }
    }
}
