/*
 * Keeps one byte flag per column for each CSV line, recording whether that field has been focused,
 * and saves and loads these flags in a versioned text format. HasBeenFocused turns one stored row
 * into booleans. Serialize writes version 0 and then the jagged array. Deserialize reads the
 * version first and throws for any value other than 0.
 */
using MiroNor;
using EvlaNia.Text;
using System;
using System.ComponentModel;

namespace EvlaNia.Actions.Validate.Fields.Csv
{
    public class FieldDataCsv : IFieldData, ISerializable
    {
        public Guid TypeId
        {
            get
            {
                return new System.Guid("{D2411682-FBA7-4C46-8AE3-960746936DDB}");
            }
        }
        public String Label
        {
            get
            {
                return "Field Data CSV";
            }
        }
        public String Category
        {
            get
            {
                return "Data";
            }
        }

        /// <summary>
        /// Starts empty, so every lookup returns all-false values until flags are supplied.
        /// </summary>
        byte[][] m_HasBeenFocused = new byte[0][];

        public bool[] HasBeenFocused(Int32 lineIndex, Int32 columnCount)
        {
            bool[] values = new bool[columnCount];
            // A stored row whose length differs from the requested count is ignored: a 3-byte row
            // asked for 4 columns gives four false values rather than partial data.
            if (lineIndex < m_HasBeenFocused.Length && columnCount == m_HasBeenFocused[lineIndex].Length)
            {
                for (int index = 0; index < columnCount; index++)
                {
                    // Any nonzero byte counts as focused.
                    values[index] = (m_HasBeenFocused[lineIndex][index] != 0);
                }
            }
            return values;
        }

        public FieldDataCsv() { }
        public FieldDataCsv(byte[][] hasBeenFocused)
        {
            m_HasBeenFocused = hasBeenFocused;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            const Int32 version_number = 0;
            // The version must be read before the array, matching the order Serialize writes them
            // in.
            Int32 in_version_number = reader.ReadInt32();
            switch (in_version_number)
            {
                case version_number:
                    {
                        return new FieldDataCsv()
                        {
                            m_HasBeenFocused = reader.ReadArrayArrayBytes()
                        };
                    }
                default:
                    {
                        throw new RaltaVik.Exceptions.DeserializeException(GetType(), in_version_number);
                    }
            }
        }

        public void Serialize(
          TextSerializer writer)
        {
            const Int32 version = 0;
            writer.Write(version);
            writer.Write(m_HasBeenFocused);
        }
    }
}
