/*
 * Describes one document split out of an import: the email attachment it came from, its name,
 * extension and file format, the pages it uses with their rotations and optional clip areas, its
 * field values and its classification result. Page data is held in arrays that line up by position
 * with Rotations. The stream format has grown from 0 to 10. Deserialize reads each of them and
 * leaves the fields a format lacks at their initial values, and Serialize always writes format 10.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RaltaVik;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
  public class SeparateDocument : MiroNor.ISerializable
  {
    public Guid TypeId => new Guid("{9AED5CB5-AAC3-4C50-9ABF-C3654930DCF8}");
    public string Label => "Separate Document";
    public string Category => "Settings";

    /// <summary>
    /// Starts at -2 and keeps that value for records read from formats before 5, which did not
    /// store it.
    /// </summary>
    public int AttachmentIndex = -2;
    public String Name = String.Empty;
    public String Extension = String.Empty;
    public ImageFileFormat.Format FileFormat = ImageFileFormat.Format.Unknown;
    public ImageFileFormat.PdfFormat PdfFormat = ImageFileFormat.PdfFormat.Unknown;
    public Int32[] PageIndexes = new Int32[0];
    /// <summary>
    /// Stays empty for records read from formats before 4.
    /// </summary>
    public int[] PageIndexesAfterPageProcessing = new int[0];
    public Int32[] Rotations = new Int32[0];
    /// <summary>
    /// When nothing was set, the getter returns a new zero-filled array with one entry per
    /// rotation, so three rotations give {0, 0, 0}. Because the array is new on every read, changes
    /// to its elements are lost unless the array is assigned back.
    /// </summary>
    public int[] ClipRotations
    {
      get
      {
        return m_ClipRotations.Length == 0 ? new int[Rotations.Length] : m_ClipRotations;
      }
      set {
        m_ClipRotations = value;
      }
    }

    /// <summary>
    /// Same rule as ClipRotations: an empty stored array reads as one empty rectangle per rotation,
    /// created fresh on every read.
    /// </summary>
    public RectangleF[] ClipsCm
    {
      get
      {
        return m_ClipsCm.Length == 0 ? new RectangleF[Rotations.Length] : m_ClipsCm;
      }
      set
      {
        m_ClipsCm = value;
      }
    }


    /// <summary>
    /// Read and written through WfDocument's field-value helpers rather than directly through the
    /// reader, so both helpers must agree on the layout.
    /// </summary>
    public IDictionary<Guid, FieldValue> FieldValues = new Dictionary<Guid, FieldValue>();
    // Confidence level and page index can be imported from FieldValue
    public FieldValue ClassifyDetectedValue = new FieldValue();
    /// <summary>
    /// Stays empty, and ClassifyTrain stays false, for records read from formats before 9.
    /// </summary>
    public String ClassifyCorrectedValue = String.Empty;
    public bool ClassifyTrain = false;
    /// <summary>
    /// Empty backing arrays mean the value was not set, and the getters above turn that into
    /// defaults.
    /// </summary>
    private int[] m_ClipRotations = new int[0];
    private RectangleF[] m_ClipsCm = new RectangleF[0];

    /// <summary>
    /// Each case reads fields in exactly the order its format wrote them. Fields were only ever
    /// inserted, so positions shift between formats: 5 puts AttachmentIndex first, 6 adds Extension
    /// after Name, 7 adds PdfFormat after FileFormat and 8 appends the clips. 9 puts
    /// ClassifyCorrectedValue and ClassifyTrain before the clips, and 10 puts ClassifyDetectedValue
    /// before those. Enum values are cast from ints without range checks, and unknown formats throw
    /// DeserializeException.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new SeparateDocument()
          {
            PageIndexes = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s()
          };
        // Format 1 adds field values; records read from format 0 get an empty map.
        case 1:
          return new SeparateDocument()
          {
            PageIndexes = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 2:
          return new SeparateDocument()
          {
            Name = reader.ReadString(),
            PageIndexes = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 3:
          return new SeparateDocument()
          {
            Name = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 4:
          return new SeparateDocument()
          {
            Name = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 5:
          return new SeparateDocument()
          {
            AttachmentIndex = reader.ReadInt32(),
            Name = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 6:
          return new SeparateDocument()
          {
            AttachmentIndex = reader.ReadInt32(),
            Name = reader.ReadString(),
            Extension = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 7:
          return new SeparateDocument()
          {
            AttachmentIndex = reader.ReadInt32(),
            Name = reader.ReadString(),
            Extension = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader)
          };
        case 8:
          return new SeparateDocument()
          {
            AttachmentIndex = reader.ReadInt32(),
            Name = reader.ReadString(),
            Extension = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader),
            ClipRotations = reader.ReadArrayInt32s(),
            ClipsCm = reader.ReadArrayRectangleFs()
          };
        case 9:
          return new SeparateDocument()
          {
            AttachmentIndex = reader.ReadInt32(),
            Name = reader.ReadString(),
            Extension = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader),
            ClassifyCorrectedValue = reader.ReadString(),
            ClassifyTrain = reader.ReadBoolean(),
            ClipRotations = reader.ReadArrayInt32s(),
            ClipsCm = reader.ReadArrayRectangleFs()
          };
        case 10:
          return new SeparateDocument()
          {
            AttachmentIndex = reader.ReadInt32(),
            Name = reader.ReadString(),
            Extension = reader.ReadString(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PageIndexes = reader.ReadArrayInt32s(),
            PageIndexesAfterPageProcessing = reader.ReadArrayInt32s(),
            Rotations = reader.ReadArrayInt32s(),
            FieldValues = WfDocument.DeserializeFieldValues(reader),
            ClassifyDetectedValue = reader.Read<FieldValue>(),
            ClassifyCorrectedValue = reader.ReadString(),
            ClassifyTrain = reader.ReadBoolean(),
            ClipRotations = reader.ReadArrayInt32s(),
            ClipsCm = reader.ReadArrayRectangleFs()
          };
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    /// <summary>
    /// Writes format 10 in the order case 10 reads. The clip arrays go through their getters, so
    /// unset clips are written as default arrays sized to Rotations and are stored as set when read
    /// back.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(10);
      writer.Write(AttachmentIndex);
      writer.Write(Name);
      writer.Write(Extension);
      writer.Write((int)FileFormat);
      writer.Write((int)PdfFormat);
      writer.Write(PageIndexes);
      writer.Write(PageIndexesAfterPageProcessing);
      writer.Write(Rotations);
      WfDocument.SerializeFieldValues(writer, FieldValues);
      writer.Write(ClassifyDetectedValue);
      writer.Write(ClassifyCorrectedValue);
      writer.Write(ClassifyTrain);
      writer.Write(ClipRotations);
      writer.Write(ClipsCm);
    }
  }
}
