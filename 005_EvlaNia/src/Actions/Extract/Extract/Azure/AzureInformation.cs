/*
 * Stores a page's image, OCR flag, confidence and character-size limits, and form fields as
 * version-0 text serialization. Deserialize reads the fields in exactly the order Serialize writes
 * them, and any other version throws DeserializeException.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using MiroNor;
using RaltaVik.Exceptions;
using EvlaNia.Actions.Extract.Extract.AzureForm;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    public class AzureInformation : ISerializable
    {
        public Guid TypeId => new Guid("{523B305D-1218-4E35-BBEE-4908FC517981}");
        public string Label => "Azure Information";
        public string Category => "Settings and Value";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    // A zero-length byte array stands for a null BwImage; other bytes go back
                    // through ImageConverter into a Bitmap.
                    byte[] data = reader.ReadBytes();
                    return new AzureInformation
                    {
                        BwImage = data.Length == 0
                            ? null
                            : (Bitmap)new ImageConverter().ConvertFrom(data),
                        Ocr = reader.ReadBoolean(),
                        MinimumConfidence = reader.ReadInt32(),
                        MinimumCharacterSize= reader.ReadInt32(),
                        MaximumCharacterSize = reader.ReadInt32(),
                        FormFields = reader.ReadArray<MasterFormField>()
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            // A null image is written as an empty array, which Deserialize turns back into null.
            if (BwImage == null)
            {
                writer.Write(0, new byte[0]);
            }
            else
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // Saved as TIFF with CCITT Group 4 compression, a bilevel encoding.
                    BwImage.Save(ms, RaltaVik.BitmapExt.GetImageCodecInfo("image/tiff"), new EncoderParameters { Param = { [0] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4) } });
                    // GetBuffer can return more bytes than were written, so the written length is
                    // passed explicitly.
                    writer.Write((int)ms.Length, ms.GetBuffer());
                }
            }
            writer.Write(Ocr);
            writer.Write(MinimumConfidence);
            writer.Write(MinimumCharacterSize);
            writer.Write(MaximumCharacterSize);
            writer.Write(FormFields);
        }

        public Bitmap BwImage;
        public bool Ocr;
        public int MinimumConfidence;
        public int MinimumCharacterSize;
        public int MaximumCharacterSize;
        /// <summary>
        /// Defaults to an empty array rather than null.
        /// </summary>
        public MasterFormField[] FormFields = new MasterFormField[0];
    }
}
