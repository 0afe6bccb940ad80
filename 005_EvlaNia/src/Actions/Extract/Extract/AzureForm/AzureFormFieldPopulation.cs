/*
 * Keeps field keys and their text blocks as two parallel lists, which is the form it serializes.
 * Values are looked up through a dictionary that is built from those lists on first use.
 */
using MiroNor;
using System;
using System.Collections.Generic;
using System.Linq;
using EvlaNia.Text;
using EvlaNia.Document;
using EvlaNia.AzureLib;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    internal class AzureFormFieldPopulation : ISerializable
	{
        /// <summary>
        /// Keys[i] belongs to Blocks[i]; Add appends to both lists so the indexes stay aligned.
        /// </summary>
        public List<string> Keys = new List<string>();
        public List<Block> Blocks = new List<Block>();

        public Guid TypeId { get { return new Guid("{CF0F9BB7-B7BC-40DA-B66B-C5A5E5520CFA}"); } }
        public string Label { get { return "AzureFormFieldPopulation"; } }
        public string Category { get { return "Settings";; } }

        /// <summary>
        /// Filled lazily from the lists by TryGetValue, not by Add.
        /// </summary>
        private readonly Dictionary<string, Block> m_Dictionary = new Dictionary<string, Block>();
        public void Add(string key, Block value)
        {
            Keys.Add(key);
            Blocks.Add(value);
        }
        public void Serialize(TextSerializer writer)
        {
            // Version 0 is the only layout Deserialize accepts; keys are written before blocks,
            // matching its read order.
            writer.Write(0);
            writer.Write(Keys.ToArray());
            writer.Write(Blocks.ToArray());
        }

        ISerializable ISerializable.Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (0 == version)
            {
                string[] strings = reader.ReadArrayStrings();
                Block[] blocks = reader.ReadArray<Block>();

                return new AzureFormFieldPopulation
                {
                    Keys = strings.ToList(),
                    Blocks = blocks.ToList()
                };
            }
            throw new DeserializeException(GetType(), version);
        }
        public bool TryGetValue(string fieldLabel, out Block analyzeValue)
        {
            // An empty dictionary triggers the build from the lists; a key repeated in Keys makes
            // Dictionary.Add throw ArgumentException here.
            if (0 >= m_Dictionary.Count)
            {
                for (int i = 0; i < Keys.Count; i++)
                {
                    m_Dictionary.Add(Keys[i], Blocks[i]);
                }
            }

            return m_Dictionary.TryGetValue(fieldLabel, out analyzeValue);
        }
    }
}
