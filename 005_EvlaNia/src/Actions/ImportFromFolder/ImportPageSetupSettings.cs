/*
 * Holds the page-setup choices for imported images and text, plus an Excel fit preference, and
 * round-trips them through the text serializer. Serialize writes version 0 and then each field.
 * Deserialize reads the same sequence back into a new instance, so both methods must list the
 * fields in identical order.
 */
using System;
using RaltaVik;
using MiroNor;
using System.Globalization;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.ImportFromFolder
{
    public class ImportPageSetupSettings : ISerializable
    {
        public int ImageFitTypes = 0b01101;

        /// <summary>
        /// The default is chosen from the current region each time an instance is constructed:
        /// metric regions get A4 and all others get Letter. Deserialize overwrites it with the
        /// stored value.
        /// </summary>
        public string ImagePageSize = RegionInfo.CurrentRegion.IsMetric ? "A4" : "Letter";
        public int ImageJpegQuality = 70;

        public string TextPageSize = RegionInfo.CurrentRegion.IsMetric ? "A4" : "Letter";
        public bool TextLandscape;
        /// <summary>
        /// 1.905 cm is 0.75 × 2.54, so non-metric regions get a three-quarter-inch margin.
        /// </summary>
        public float TextMarginCm = RegionInfo.CurrentRegion.IsMetric ? 2.0f : 1.905f;

        //Preference
        public bool ExcelFit = true;

        public System.Guid TypeId => new System.Guid("{F71F8C82-D992-4556-B7F6-21C6BE671A40}");
        public string Label => "Import page setup";
        public string Category => "Settings";

        /// <summary>
        /// Leaves this instance untouched and returns a fresh object that holds the values read
        /// from the stream.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch(version)
            {
                case 0:
                    return new ImportPageSetupSettings
                    {
                        ImageFitTypes=reader.ReadInt32(),
                        ImagePageSize = reader.ReadString(),
                        ImageJpegQuality = reader.ReadInt32(),
                        TextPageSize = reader.ReadString(),
                        TextLandscape = reader.ReadBoolean(),
                        TextMarginCm = reader.ReadSingle(),
                        ExcelFit = reader.ReadBoolean()
                    };
                // Any version other than 0 throws DeserializeException instead of misreading the
                // fields that follow.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(ImageFitTypes);
            writer.Write(ImagePageSize);
            writer.Write(ImageJpegQuality);
            writer.Write(TextPageSize);
            writer.Write(TextLandscape);
            writer.Write(TextMarginCm);
            writer.Write(ExcelFit);
        }
    }
}
