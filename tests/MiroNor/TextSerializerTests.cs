using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using MiroNor;
using Xunit;

namespace Tests.MiroNor
{
    public class TextSerializerTests
    {
        class Item : ISerializable
        {
            public string Name;
            public Guid TypeId => new Guid("5f1a77a4-3c2b-4c67-9a3e-2f0d0e7c1d11");
            public string Label => "Item";
            public string Category => "Test";
            public ISerializable Deserialize(TextDeserializer reader) { Name = reader.ReadString(); return this; }
            public void Serialize(TextSerializer writer) { writer.Write(Name); }
        }

        class Record : ISerializable
        {
            public object[] Values;
            public Guid TypeId => new Guid("0b7d8e52-61c4-4d3a-8f2e-9c1b2a3d4e5f");
            public string Label => "Record";
            public string Category => "Test";

            public void Serialize(TextSerializer w)
            {
                var v = Values;
                w.Write((string)v[0]); w.Write((bool)v[1]); w.Write((short)v[2]); w.Write((int)v[3]); w.Write((long)v[4]);
                w.Write((float)v[5]); w.Write((double)v[6]); w.Write((decimal)v[7]); w.Write((DateTime)v[8]); w.Write((DateTimeOffset)v[9]);
                w.Write((Guid)v[10]); w.Write((Point)v[11]); w.Write((PointF)v[12]); w.Write((Size)v[13]); w.Write((SizeF)v[14]);
                w.Write((RectangleF)v[15]); w.Write((Color)v[16]); w.WriteBase64((string)v[17]); w.WritePassword((string)v[18]);
                w.Write((Item)v[19]); w.Write((List<Item>)v[20]); w.Write((ISerializable[])v[21]); w.Write((bool[])v[22]);
                w.Write((byte[])v[23]); w.Write((byte[][])v[24]); w.Write((short[])v[25]); w.Write((int[])v[26]); w.Write((int[][])v[27]);
                w.Write((decimal[])v[28]); w.Write((float[])v[29]); w.Write((float[][])v[30]); w.Write((RectangleF[])v[31]);
                w.Write((Color[])v[32]); w.WritePasswords((string[])v[33]); w.Write((string[])v[34]); w.Write((string[][])v[35]);
                w.Write((DateTime[])v[36]); w.Write((Point[])v[37]); w.Write((Guid[])v[38]);
                w.Write((ICollection<KeyValuePair<Guid, string>>)v[39]); w.Write((ICollection<KeyValuePair<string, string>>)v[40]);
                w.Write((ICollection<KeyValuePair<Guid, byte[]>>)v[41]); w.Write((ICollection<KeyValuePair<Guid, string[]>>)v[42]);
                w.Write((ICollection<KeyValuePair<int, string[]>>)v[43]); w.Write((ICollection<KeyValuePair<string, string[]>>)v[44]);
                w.Write((NumberFormatInfo)v[45]); w.Write((Font)v[46]); w.Write(3, (byte[])v[47]);
            }

            public ISerializable Deserialize(TextDeserializer r)
            {
                Values = new object[]
                {
                    r.ReadString(), r.ReadBoolean(), r.ReadInt16(), r.ReadInt32(), r.ReadInt64(),
                    r.ReadSingle(), r.ReadDouble(), r.ReadDecimal(), r.ReadDateTime(), r.ReadDateTimeOffset(),
                    r.ReadGuid(), r.ReadPoint(), r.ReadPointF(), r.ReadSize(), r.ReadSizeF(),
                    r.ReadRectangleF(), r.ReadColor(), r.ReadBase64(), r.ReadPassword(),
                    r.Read<Item>(), r.ReadList<Item>(), r.ReadArray<Item>(), r.ReadArrayBooleans(),
                    r.ReadArrayBytes(), r.ReadArrayArrayBytes(), r.ReadArrayInt16s(), r.ReadArrayInt32s(), r.ReadArrayArrayInt32s(),
                    r.ReadArrayDecimals(), r.ReadArraySingles(), r.ReadArrayArraySingles(), r.ReadArrayRectangleFs(),
                    r.ReadArrayColors(), r.ReadArrayPasswords(), r.ReadArrayStrings(), r.ReadArrayArrayStrings(),
                    r.ReadArrayDateTime(), r.ReadArrayPoints(), r.ReadArrayGuids(),
                    r.ReadDictionaryGuidString(), r.ReadDictionaryStringString(), r.ReadDictionaryGuidArrayBytes(),
                    r.ReadDictionaryGuidArrayStrings(), r.ReadDictionaryInt32ArrayStrings(), r.ReadDictionaryStringArrayStrings(),
                    r.ReadNumberFormat(), r.ReadFont(), r.ReadBytes(),
                };
                return this;
            }
        }

        [Fact]
        public void EveryKindOfValueWrittenToAFileIsReadBack()
        {
            var g = Guid.NewGuid();
            var when = new DateTime(2026, 12, 13, 10, 20, 30, 450);
            var nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            nfi.CurrencySymbol = "EUR"; nfi.CurrencyDecimalSeparator = ","; nfi.CurrencyGroupSeparator = ".";
            var record = new Record { Values = new object[]
            {
                "héllo, world\r\n", true, (short)-7, 123456, 9876543210L, 1.5f, -2.25, 12.34m, when, new DateTimeOffset(when),
                g, new Point(3, 4), new PointF(1.5f, 2.5f), new Size(10, 20), new SizeF(0.5f, 0.25f),
                new RectangleF(1, 2, 3, 4), Color.FromArgb(10, 20, 30, 40), "base64 text", "s3cret",
                new Item { Name = "one" }, new List<Item> { new Item { Name = "a" }, new Item { Name = "b" } },
                new ISerializable[] { new Item { Name = "c" } }, new[] { true, false },
                new byte[] { 1, 2, 255 }, new[] { new byte[] { 4 }, new byte[] { 5, 6 } }, new short[] { 1, -1 }, new[] { 7, 8 }, new[] { new[] { 1 }, new[] { 2, 3 } },
                new[] { 1.1m }, new[] { 2.5f }, new[] { new[] { 3.5f } }, new[] { new RectangleF(5, 6, 7, 8) },
                new[] { Color.FromArgb(255, 1, 2, 3) }, new[] { "p1", "p2" }, new[] { "x", "", "z" }, new[] { new[] { "r1" }, new[] { "r2", "r3" } },
                new[] { when }, new[] { new Point(9, 9) }, new[] { g },
                new Dictionary<Guid, string> { { g, "v" } }, new Dictionary<string, string> { { "k", "v" } },
                new Dictionary<Guid, byte[]> { { g, new byte[] { 9 } } }, new Dictionary<Guid, string[]> { { g, new[] { "s" } } },
                new Dictionary<int, string[]> { { 5, new[] { "t" } } }, new Dictionary<string, string[]> { { "key", new[] { "u", "w" } } },
                nfi, new Font(FontFamily.GenericSansSerif, 9.5f, FontStyle.Bold), new byte[] { 13, 10, 44 },
            }};

            var file = Path.GetTempFileName();
            try
            {
                TextSerializer.ToFile(record, file);
                var back = TextDeserializer.FromFile<Record>(file).Values;

                for (int i = 0; i < 45; i++)
                    Assert.Equal(Flatten(record.Values[i]), Flatten(back[i]));
                var format = (NumberFormatInfo)back[45];
                Assert.Equal(new[] { "EUR", ",", "." }, new[] { format.CurrencySymbol, format.CurrencyDecimalSeparator, format.CurrencyGroupSeparator });
                var font = (Font)back[46];
                Assert.Equal(9.5f, font.Size);
                Assert.Equal(FontStyle.Bold, font.Style);
                Assert.Equal(new byte[] { 13, 10, 44 }, (byte[])back[47]);
            }
            finally { File.Delete(file); }
        }

        static string Flatten(object value)
        {
            switch (value)
            {
                case string s: return s;
                case Item item: return "item:" + item.Name;
                case Color c: return c.ToArgb().ToString();
                case DateTimeOffset o: return o.ToString("o");
                case DateTime d: return d.ToString("o");
                case System.Collections.IDictionary dict:
                    var parts = new List<string>();
                    foreach (System.Collections.DictionaryEntry e in dict) parts.Add(Flatten(e.Key) + "=" + Flatten(e.Value));
                    return "{" + string.Join(";", parts) + "}";
                case System.Collections.IEnumerable list:
                    var items = new List<string>();
                    foreach (var e in list) items.Add(Flatten(e));
                    return "[" + string.Join(",", items) + "]";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        [Fact]
        public void TwoReadersReadTheSameFileAtOnce()
        {
            var file = Path.GetTempFileName();
            try
            {
                TextSerializer.ToFile(new Item { Name = "shared" }, file);
                using (var first = new TextDeserializer(file))
                using (var second = new TextDeserializer(file))
                    Assert.Equal(first.ReadString(), second.ReadString());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void TruncatedOrWrongRecordsAreRefused()
        {
            var bytes = TextSerializer.ToBytes(new Item { Name = "complete" });
            var truncated = new byte[1];
            Array.Copy(bytes, truncated, truncated.Length);
            // A record cut before its length prefix ends, or one whose prefix never ends, is not a record.
            Assert.Throws<InvalidDataException>(() => TextDeserializer.FromBytes<Item>(truncated));
            Assert.Throws<InvalidDataException>(() => new TextDeserializer(new byte[40]).ReadString());
            // A password or number format written in another structure is refused.
            Assert.Throws<Exception>(() => new TextDeserializer(TextSerializer.ToBytes(new Item { Name = "1" })).ReadPassword());
            Assert.Throws<FormatException>(() => new TextDeserializer(TextSerializer.ToBytes(new Item { Name = "x" })).ReadInt32());
        }
    }
}
