/*
 * Holds the settings for mark extraction and stores them as a versioned, ordered sequence of
 * values. Serialize writes version 7 and then every field in one fixed order. Deserialize reads
 * the leading version and then exactly the fields that version carried, in that same order, so the
 * two methods must stay aligned field for field. Fields that an older version lacks keep their
 * initializer values. MarkInformation is a separate holder for a black-and-white bitmap, two
 * points, a scale factor and parallel per-mark arrays.
 */
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.AzureLib;
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace EvlaNia.MarkDetection
{
    public class ExtractMarkSettings : MiroNor.ISerializable
    {
        /// <summary>
        /// A new Guid is parsed from the same constant on every access, so every instance reports
        /// the same value.
        /// </summary>
        public System.Guid TypeId => new System.Guid("{41FB1DB2-5321-4F5D-ACB1-797CE1580367}");

        public string Label => "Extract Mark";

        public string Category => "Settings";

        /// <summary>
        /// Every supported version reads this value back, so the default of 75 applies only to
        /// instances built in code.
        /// </summary>
        public int Brightness = 75;

        public enum ColorDropOut
        {
            None,
            Red,
            Green,
            Blue
        }

        /// <summary>
        /// Stored as its integer value, so the order of the enum members must not change; the
        /// default is None, the member with value 0.
        /// </summary>
        public ColorDropOut DropOut;

        public int ThickeningHorizontal;

        public int ThickeningVertical;

        /// <summary>
        /// Scale, ScaleAnchorFieldId and ScaleAnchors are read only from version 5 on. Data from
        /// versions 2 to 4 leaves them false, Guid.Empty and an empty array.
        /// </summary>
        public bool Scale;

        public System.Guid ScaleAnchorFieldId = System.Guid.Empty;

        public Anchor[] ScaleAnchors = new Anchor[0];

        /// <summary>
        /// The default of true matters only for instances built in code, since every version reads
        /// this flag.
        /// </summary>
        public bool Register = true;

        public System.Guid AnchorFieldId = System.Guid.Empty;

        public Anchor[] Anchors = new Anchor[0];

        public string MarkDefaultValue = string.Empty;

        public int BlackLevelMode;

        /// <summary>
        /// BlackLevelMode, BlackLevelCount and BlackLevelPercentage are present in every version.
        /// The two difference percentages below are not.
        /// </summary>
        public decimal BlackLevelCount = 250;

        public float BlackLevelPercentage = 5f;

        /// <summary>
        /// Read from version 6 on; version 2 to 5 data keeps 70.
        /// </summary>
        public int BlackLevelMinDifferencePercentage = 70;

        /// <summary>
        /// Read only from version 7; older data keeps 500.
        /// </summary>
        public int BlackLevelMaxDifferencePercentage = 500;

        /// <summary>
        /// An integer from version 4 on. Version 3 stored a boolean, mapped here to 1 or 0, and
        /// version 2 data leaves it at 0.
        /// </summary>
        public int MultipleMarks;

        public Mark[] Marks = new Mark[0];

        /// <summary>
        /// Builds and returns a new instance, leaving this one unchanged; the version number picks
        /// the field layout. Any version other than 2 through 7 throws DeserializeException.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            var version = reader.ReadInt32();

            switch (version)
            {
                case 2:
                    // Version 2 is the base layout, with no scale fields, difference percentages
                    // or MultipleMarks.
                    return new ExtractMarkSettings
                    {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut) reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        Register = reader.ReadBoolean(),
                        AnchorFieldId = reader.ReadGuid(),
                        Anchors = reader.ReadArray<Anchor>(),
                        MarkDefaultValue = reader.ReadString(),
                        BlackLevelMode = reader.ReadInt32(),
                        BlackLevelCount = reader.ReadDecimal(),
                        BlackLevelPercentage = reader.ReadSingle(),
                        Marks = reader.ReadArray<Mark>()
                    };
                // Version 3 adds one boolean for MultipleMarks, read just before the marks array.
                case 3:
                    return new ExtractMarkSettings
                    {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut) reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        Register = reader.ReadBoolean(),
                        AnchorFieldId = reader.ReadGuid(),
                        Anchors = reader.ReadArray<Anchor>(),
                        MarkDefaultValue = reader.ReadString(),
                        BlackLevelMode = reader.ReadInt32(),
                        BlackLevelCount = reader.ReadDecimal(),
                        BlackLevelPercentage = reader.ReadSingle(),
                        MultipleMarks = reader.ReadBoolean() ? 1 : 0,
                        Marks = reader.ReadArray<Mark>()
                    };
                // Version 4 matches version 3, except that MultipleMarks is read as an Int32.
                case 4:
                    return new ExtractMarkSettings
                    {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut) reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        Register = reader.ReadBoolean(),
                        AnchorFieldId = reader.ReadGuid(),
                        Anchors = reader.ReadArray<Anchor>(),
                        MarkDefaultValue = reader.ReadString(),
                        BlackLevelMode = reader.ReadInt32(),
                        BlackLevelCount = reader.ReadDecimal(),
                        BlackLevelPercentage = reader.ReadSingle(),
                        MultipleMarks = reader.ReadInt32(),
                        Marks = reader.ReadArray<Mark>()
                    };
                // Version 5 inserts the three scale values between the thickening values and
                // Register.
                case 5:
                    return new ExtractMarkSettings
                    {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut) reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        Scale = reader.ReadBoolean(),
                        ScaleAnchorFieldId = reader.ReadGuid(),
                        ScaleAnchors = reader.ReadArray<Anchor>(),
                        Register = reader.ReadBoolean(),
                        AnchorFieldId = reader.ReadGuid(),
                        Anchors = reader.ReadArray<Anchor>(),
                        MarkDefaultValue = reader.ReadString(),
                        BlackLevelMode = reader.ReadInt32(),
                        BlackLevelCount = reader.ReadDecimal(),
                        BlackLevelPercentage = reader.ReadSingle(),
                        MultipleMarks = reader.ReadInt32(),
                        Marks = reader.ReadArray<Mark>()
                    };
                // Version 6 adds the minimum difference percentage after BlackLevelPercentage.
                case 6:
                    return new ExtractMarkSettings
                    {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut) reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        Scale = reader.ReadBoolean(),
                        ScaleAnchorFieldId = reader.ReadGuid(),
                        ScaleAnchors = reader.ReadArray<Anchor>(),
                        Register = reader.ReadBoolean(),
                        AnchorFieldId = reader.ReadGuid(),
                        Anchors = reader.ReadArray<Anchor>(),
                        MarkDefaultValue = reader.ReadString(),
                        BlackLevelMode = reader.ReadInt32(),
                        BlackLevelCount = reader.ReadDecimal(),
                        BlackLevelPercentage = reader.ReadSingle(),
                        BlackLevelMinDifferencePercentage = reader.ReadInt32(),
                        MultipleMarks = reader.ReadInt32(),
                        Marks = reader.ReadArray<Mark>()
                    };
                // Version 7 adds the maximum difference percentage and matches the order Serialize
                // writes.
                case 7:
                    return new ExtractMarkSettings
                    {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut) reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        Scale = reader.ReadBoolean(),
                        ScaleAnchorFieldId = reader.ReadGuid(),
                        ScaleAnchors = reader.ReadArray<Anchor>(),
                        Register = reader.ReadBoolean(),
                        AnchorFieldId = reader.ReadGuid(),
                        Anchors = reader.ReadArray<Anchor>(),
                        MarkDefaultValue = reader.ReadString(),
                        BlackLevelMode = reader.ReadInt32(),
                        BlackLevelCount = reader.ReadDecimal(),
                        BlackLevelPercentage = reader.ReadSingle(),
                        BlackLevelMinDifferencePercentage = reader.ReadInt32(),
                        BlackLevelMaxDifferencePercentage = reader.ReadInt32(),
                        MultipleMarks = reader.ReadInt32(),
                        Marks = reader.ReadArray<Mark>()
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes the latest layout. Adding a field therefore needs a new version number
        /// here, a new case in Deserialize, and the same position in both.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(7);
            writer.Write(Brightness);
            writer.Write((int) DropOut);
            writer.Write(ThickeningHorizontal);
            writer.Write(ThickeningVertical);

            writer.Write(Scale);
            writer.Write(ScaleAnchorFieldId);
            writer.Write(ScaleAnchors);
            writer.Write(Register);
            writer.Write(AnchorFieldId);
            writer.Write(Anchors);
            writer.Write(MarkDefaultValue);
            writer.Write(BlackLevelMode);
            writer.Write(BlackLevelCount);
            writer.Write(BlackLevelPercentage);
            writer.Write(BlackLevelMinDifferencePercentage);
            writer.Write(BlackLevelMaxDifferencePercentage);
            writer.Write(MultipleMarks);
            writer.Write(Marks);
        }
    }

    /// <summary>
    /// Plain data holder. Scale starts at 1.0, and the arrays start empty rather than null, so
    /// callers can enumerate them without checks.
    /// </summary>
    public class MarkInformation
    {
        public Bitmap BwImage;

        public PointF AnchorCm;

        public PointF OffsetCm;

        public float Scale = 1.0f;

        public string[] Text = new string[0];

        public decimal[] BlackCounts = new decimal[0];

        public float[] BlackPercentages = new float[0];
    }
}
