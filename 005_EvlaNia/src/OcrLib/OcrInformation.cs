/*
 * Holds one page's OCR details: a black-and-white image, an Ocr flag, and the lowest confidence as
 * a percentage plus the smallest and largest character sizes in points, which PageText fills in.
 * Serialize writes version 0, the image as CCITT Group 4 TIFF bytes (or an empty array when there
 * is none), and then the four values. Deserialize reads them back in the same order.
 */
namespace EvlaNia.OcrLib {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    using RaltaVik;
    using RaltaVik.Exceptions;
    using MiroNor;

    
    public class OcrInformation : ISerializable {
        public Guid TypeId { get { return new Guid("{63DBD9AE-836D-4254-9F3B-22B406C5625D}"); } }

        public string Label { get { return "Ocr Information"; } }

        public string Category { get { return "Settings and Value"; } }

        public Bitmap BwImage;

        public bool Ocr;

        public int MinimumConfidence;

        public int MinimumCharacterSize;

        public int MaximumCharacterSize;

        public ISerializable Deserialize(TextDeserializer reader) {
            int version = reader.ReadInt32();

            if (version == 0) {
                // The image bytes come first; an empty array is read back as a null BwImage.
                byte[] image = reader.ReadBytes();
                return new OcrInformation {
                    BwImage = image.Length == 0 ? null : (Bitmap)new ImageConverter().ConvertFrom(image),
                    Ocr = reader.ReadBoolean(),
                    MinimumConfidence = reader.ReadInt32(),
                    MinimumCharacterSize = reader.ReadInt32(),
                    MaximumCharacterSize = reader.ReadInt32()
                };
            }

            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer) {
            writer.Write(0);
            if (BwImage == null) {
                // A zero length with an empty array stands for "no image", matching the Length ==
                // 0 test in Deserialize.
                writer.Write(0, new byte[] { });
            } else {
                using (MemoryStream ms = new MemoryStream()) {
                    // Saves the image as a TIFF with CCITT Group 4 compression, a format for
                    // black-and-white images.
                    BwImage.Save(ms, BitmapExt.GetImageCodecInfo("image/tiff"), new EncoderParameters { Param = { [0] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4) } });
                    // GetBuffer can return an array longer than the data, so the stream's Length
                    // is passed as the byte count.
                    writer.Write((int)ms.Length, ms.GetBuffer());
                }
            }

            // These four values must stay in the order Deserialize reads them after the image.
            writer.Write(Ocr);
            writer.Write(MinimumConfidence);
            writer.Write(MinimumCharacterSize);
            writer.Write(MaximumCharacterSize);
        }
    }
}
