/*
 * Serializable settings for a black-and-white PDF converter: apply condition, page list,
 * brightness, color dropout, thickening, text conversion and a minimum-dpi guard. Deserialize
 * reads three versions positionally, Serialize writes version 2, and the field initializers supply
 * defaults for values that older versions lack.
 */
using static RaltaVik.BitmapExt;
using MiroNor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.ConvertToFormat.Converter.BW
{
    public class ConverterBWSettings : ISerializable
    {
        #region Members

        public Guid TypeId { get { return new Guid("{71948B80-9DC1-4A58-A46A-5E1E72C2CA51}"); } }

        public string Label { get { return "Black and White"; } }

        /// <summary>
        /// Returns the fixed Label, so an instance displays as Black and White.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }

        public string Category { get { return "PDF Converter"; } }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 lacks ConvertText, NotBelow and NotBelowDpi, so they keep false, false
                // and 100 from the initializers.
                case 0:
                    return new ConverterBWSettings
                    {
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32()
                    };
                // Version 1 adds ConvertText; NotBelow stays false and NotBelowDpi stays 100.
                case 1:
                    return new ConverterBWSettings
                    {
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ConvertText = reader.ReadBoolean()
                    };
                // Version 2 reads the full field set in exactly the order Serialize writes it.
                case 2:
                    return new ConverterBWSettings
                    {
                        ApplyCondition = reader.Read<Extract.Extract.ApplyConditionSettings>(),
                        PageList = reader.ReadString(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ConvertText = reader.ReadBoolean(),
                        NotBelow = reader.ReadBoolean(),
                        NotBelowDpi = reader.ReadInt32()
                    };

                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Values are read back by position only, so a change to the field list needs a new
            // version number and a matching Deserialize case.
            writer.Write(2); // version
            writer.Write(ApplyCondition);
            writer.Write(PageList);
            writer.Write(Brightness);
            writer.Write((int)DropOut);
            writer.Write(ThickeningHorizontal);
            writer.Write(ThickeningVertical);
            writer.Write(ConvertText);
            writer.Write(NotBelow);
            writer.Write(NotBelowDpi);
        }

        //---------------------

        public Extract.Extract.ApplyConditionSettings ApplyCondition = new Extract.Extract.ApplyConditionSettings();
        public string PageList = string.Empty;
        public int Brightness = 105;        // 0..255.  0= dark + noise; 255 = white
        public ColorDropOut DropOut;
        public int ThickeningHorizontal;    // pixels to the right and left
        public int ThickeningVertical;      // pixels above and below
        public bool ConvertText;
        public bool NotBelow;
        public int NotBelowDpi = 100;
        #endregion Members
    }
}
