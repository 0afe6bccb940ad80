using System;
using System.Collections.Generic;
using System.IO;

namespace DordaDor.TifLib
{
  /// <summary>
  /// Reads the first image file directory of a TIFF stream, so the fields of a page the GDI+
  /// encoder wrote (strip offsets, byte counts, fill order) can be looked up by tag.
  /// </summary>
  public class Tiff
  {
    public enum Tag
    {
      FillOrder = 266,
      StripOffsets = 273,
      StripByteCounts = 279,
    }

    readonly Dictionary<int, string> m_Fields = new Dictionary<int, string>();

    /// <summary>
    /// Offsets in a TIFF count from its first byte, so the stream is read from its start. Each
    /// field keeps its first value as text.
    /// </summary>
    public void LoadHeader(Stream stream)
    {
      m_Fields.Clear();
      stream.Position = 0;
      var reader = new BinaryReader(stream);
      byte[] header = reader.ReadBytes(8);
      bool bigEndian = 8 == header.Length && 'M' == header[0];
      if (8 != header.Length || header[0] != header[1] || ('I' != header[0] && !bigEndian) || 42 != Number(header, 2, 2, bigEndian))
      {
        throw new Exception("File is not a TIFF.");
      }
      stream.Position = Number(header, 4, 4, bigEndian);
      byte[] count = reader.ReadBytes(2);
      for (long i = Number(count, 0, 2, bigEndian); 0 < i; i--)
      {
        byte[] entry = reader.ReadBytes(12);
        // Types 1 and 7 are bytes, 3 is a short and 4 a long; a single value of up to four bytes
        // sits in the entry itself, which is all these tags need for a one-strip page.
        int type = (int)Number(entry, 2, 2, bigEndian);
        int size = type == 3 ? 2 : type == 4 ? 4 : 1;
        if (size * Number(entry, 4, 4, bigEndian) <= 4)
        {
          m_Fields[(int)Number(entry, 0, 2, bigEndian)] = Number(entry, 8, size, bigEndian).ToString();
        }
        else
        {
          long position = stream.Position;
          stream.Position = Number(entry, 8, 4, bigEndian);
          m_Fields[(int)Number(entry, 0, 2, bigEndian)] = Number(reader.ReadBytes(size), 0, size, bigEndian).ToString();
          stream.Position = position;
        }
      }
    }

    public string FieldValue(Tag tag)
    {
      return m_Fields[(int)tag];
    }

    public string FieldValue(Tag tag, string defaultValue)
    {
      return m_Fields.TryGetValue((int)tag, out var value) ? value : defaultValue;
    }

    /// <summary>
    /// Mirrors the bit order of every byte, turning fill order 2 data into fill order 1.
    /// </summary>
    public static void ReverseBits(ref byte[] buffer)
    {
      for (int i = 0; i < buffer.Length; i++)
      {
        int b = buffer[i], r = 0;
        for (int bit = 0; bit < 8; bit++, b >>= 1)
        {
          r = (r << 1) | (b & 1);
        }
        buffer[i] = (byte)r;
      }
    }

    static long Number(byte[] bytes, int offset, int size, bool bigEndian)
    {
      long value = 0;
      for (int i = 0; i < size; i++)
      {
        value |= (long)bytes[offset + (bigEndian ? size - 1 - i : i)] << (8 * i);
      }
      return value;
    }
  }

  /// <summary>
  /// EXIF property ids of an image.
  /// </summary>
  public enum ImageProperty
  {
    Orientation = 0x0112,
  }
}
