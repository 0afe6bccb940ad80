/*
 * Holds the settings objects for a master form and its fields, written and read through a text
 * serializer with a leading version number. It also has a helper that classes a line of text as
 * handwriting from the styles of an analyze result. AzureMasterForm writes version 2, its name
 * followed by its MasterFormField array, and each field writes version 1 of its own four values;
 * reading mirrors that order value by value. Stylist is built once per result, flattening every
 * style span into a start and end pair, and then answers for each line by containment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using Img = System.Drawing.Image;
using PixFormat = System.Drawing.Imaging.PixelFormat;
using MiroNor;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureMasterForm : ISerializable
    {
        public Guid TypeId => new Guid("{3F8355C8-5079-43BC-A63C-3D036644B281}");
        public string Label => "Azure Master Form";
        public string Category => "Settings";

        public string Name = string.Empty;
        public MasterFormField[] Fields = new MasterFormField[0];

        public AzureMasterForm() { }
        /// <summary>
        /// Copies name, value and confidence from each input field; AlternateNames stays empty
        /// here.
        /// </summary>
        public AzureMasterForm(string name, AzureMasterFormField[] fields)
        {
            Name = name;
            Fields = new MasterFormField[fields.Length];
            for (var ndx=0; ndx < fields.Length; ndx++)
            {
                Fields[ndx] = new MasterFormField()
                {
                    Name = fields[ndx].Name,
                    Value = fields[ndx].Value,
                    Confidence = fields[ndx].Confidence,
                };
            }
        }

        /// <summary>
        /// Returns a new instance rather than filling this one; each case must read values in the
        /// exact order the matching version wrote them, and an unknown version raises
        /// DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new AzureMasterForm
                    {
                        Name = reader.ReadString(),
                        Fields = Cvt(reader.ReadArrayArrayStrings()),
                    };
                case 1:
                    return new AzureMasterForm
                    {
                        Name = reader.ReadString(),
                        Fields = Cvt(reader.ReadDictionaryGuidArrayStrings()),
                    };
                // Version 2 is the layout Serialize writes.
                case 2:
                    return new AzureMasterForm
                    {
                        Name = reader.ReadString(),
                        Fields = reader.ReadArray<MasterFormField>(),
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        private MasterFormField[] Cvt(string[][] value)
        {
            return new MasterFormField[0];
        }

        private MasterFormField[] Cvt(IDictionary<Guid, string[]> value)
        {
            return new MasterFormField[0];
        }

        public void Serialize(TextSerializer writer)
        {
            // The version number goes first so Deserialize can choose a layout before reading
            // anything else.
            writer.Write(2);
            writer.Write(Name);
            writer.Write(Fields);
        }
    }

    public class MasterFormField : ISerializable
    {
        public Guid TypeId => new Guid("{0988BD47-FCE9-49C8-A1BC-0CEDE1F17229}");
        public string Label => "Master Form Field";
        public string Category => "Settings";

        public string Name = string.Empty;
        public string[] AlternateNames = new string[0];
        public string Value = string.Empty;
        public float Confidence = 0.0F;

        /// <summary>
        /// Only version 1 is read, in the order Serialize writes it: name, alternate names, value,
        /// confidence.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 1:
                    return new MasterFormField
                    {
                        Name = reader.ReadString(),
                        AlternateNames = reader.ReadArrayStrings(),
                        Value = reader.ReadString(),
                        Confidence = reader.ReadSingle(),
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(1);
            writer.Write(Name);
            writer.Write(AlternateNames);
            writer.Write(Value);
            writer.Write(Confidence);
        }
    };

    /// <summary>
    /// One styled range; LastPos is offset plus length, an exclusive end.
    /// </summary>
    public class SpanTrio
    {
        public bool IsHandwritten { get; set; }
        public int Offset { get; set; }
        public int LastPos { get; set; }
    }

    public class Stylist
    {
        private List<SpanTrio> SpanTrios;

        public Stylist(EvlaNia.Actions.Extract.Extract.AzureForm.Data.AnalyzeResult analyzeResult)
        {
            SpanTrios = new List<SpanTrio>();
            // A result with no styles yields no ranges, so every line is then classed as other.
            if (analyzeResult.styles is null) return;
            foreach (var style in analyzeResult.styles)
            {
                foreach (var span in style.spans)
                {
                    SpanTrios.Add(new SpanTrio()
                    {
                        IsHandwritten = style.isHandwritten,
                        LastPos = span.offset + span.length,
                        Offset = span.offset
                    });
                }
            }
        }

        /// <summary>
        /// Requires exactly one span per line and throws otherwise. Returns handwriting when that
        /// span lies wholly inside any handwritten range; for example a range at offset 0 of length
        /// 20 gives LastPos 20, so a line at 5 of length 10 (ending at 15) is handwriting.
        /// </summary>
        public string GetStyle(List<EvlaNia.Actions.Extract.Extract.AzureForm.Data.Span> analyzeLineSpans)
        {
            if (analyzeLineSpans.Count != 1)
                throw new Exception("Internal error: ReadResultFromAnalyze analyzeLineSpans.Count != 1");

            var span = analyzeLineSpans[0];
            foreach (var trio in SpanTrios)
            {
                if (span.offset >= trio.Offset
                    && span.offset + span.length <= trio.LastPos
                    && trio.IsHandwritten)
                        return "handwriting";
            }
            return "other";
        }
    }
}
