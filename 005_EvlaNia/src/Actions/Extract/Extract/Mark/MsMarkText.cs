/*
 * Carries a recognized mark's text block together with its detection details, and writes them to
 * or reads them from the text serializer stream. When the details include an image, Serialize
 * saves the image as a JPEG file in DocumentActionTempDirectory and stores only the file path,
 * then the numeric details and finally the text block. Deserialize reloads the image from that
 * path. DocumentActionTempDirectory itself is not stored, so it must be set before Serialize is
 * called, and it is empty on a deserialized instance.
 */
namespace EvlaNia.Actions.Extract.Extract.Mark
{
    using System.Drawing;
    using System.IO;
    using MiroNor;
    using EvlaNia.MarkDetection;
    using EvlaNia.Text;
    using RaltaVik.Exceptions;
    using RaltaVik.Extensions;

    /// <summary>
    /// Recognized mark text, stored in one of three layouts: 2 when MarkInformation is null or has no
    /// image, 3 in older records without an image, and 4 with full details.
    /// </summary>
    public class MSMarkText : ISerializable
    {
        public Block Text = new Block();
        public string DocumentActionTempDirectory = string.Empty;
        public MarkInformation MarkInformation = new MarkInformation();
        public System.Guid TypeId => new System.Guid("{137060A6-B52F-445D-A81A-C288E2C81E26}");
        public string Label => "Extracted Mark";
        public string Category => "Value";
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Reads only the text block; MarkInformation keeps the fresh empty instance from
                // its field initializer, not the null or imageless value that was written.
                case 2:
                    return new MSMarkText()
                    {
                        Text = reader.Read<Block>(),
                    };

                // Nothing follows the version in layout 3, so the result has an empty Text block
                // and an empty MarkInformation.
                case 3:
                    return new MSMarkText();

                case 4:
                    string filename = reader.ReadString();
                    // Stays null if the file is missing or can't be loaded, because the catch
                    // below swallows every exception; the rest of the record is still read.
                    Bitmap bmp = null;
                    try
                    {
                        // The image is copied into a new Bitmap and the loaded one is disposed, so
                        // the file is not left locked by Image.FromFile; SetResolution carries the
                        // file's resolution over to the copy.
                        using (var img = Image.FromFile(filename))
                        {
                            bmp = new Bitmap(img);
                            bmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                        }
                    }
                    catch { }

                    // Object initializer assignments run in textual order, so the MarkInformation
                    // fields are read before Text, mirroring the write order in Serialize.
                    return new MSMarkText()
                    {
                        MarkInformation = new MarkInformation()
                        {
                            BwImage = bmp,
                            Scale = reader.ReadSingle(),
                            AnchorCm = reader.ReadPointF(),
                            OffsetCm = reader.ReadPointF(),
                            Text = reader.ReadArrayStrings(),
                            BlackCounts = reader.ReadArrayDecimals(),
                            BlackPercentages = reader.ReadArraySingles(),
                        },

                        Text = reader.Read<Block>(),
                    };

                default: throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Both cases without an image fall back to layout 2, which stores only Text and drops
            // any other mark details.
            if(MarkInformation == null)
            {
                writer.Write(2);
                writer.Write((ISerializable)Text);
                return;
            }

            if(MarkInformation.BwImage == null)
            {
                writer.Write(2);
                writer.Write((ISerializable)Text);
                return;
            }

            writer.Write(4);

            string filename;
            var count = 0;
            // Picks the first unused name from Image_0.jpg, Image_1.jpg and so on; if Image_0.jpg
            // and Image_1.jpg exist, the image goes to Image_2.jpg, so files from earlier records
            // are not overwritten.
            while (true)
            {
                filename = Path.Combine(DocumentActionTempDirectory, string.Format("Image_{0}.jpg", count));
                if (!File.Exists(filename)) break;
                count++;
            }
            MarkInformation.BwImage.SaveAsJpg(filename, 70L);

            // Only the path is stored, so reading the record back depends on that file still
            // existing at that location.
            writer.Write(filename);
            writer.Write(MarkInformation.Scale);
            writer.Write(MarkInformation.AnchorCm);
            writer.Write(MarkInformation.OffsetCm);
            writer.Write(MarkInformation.Text);
            writer.Write(MarkInformation.BlackCounts);
            writer.Write(MarkInformation.BlackPercentages);

            writer.Write((ISerializable)Text);
        }
    }
}
