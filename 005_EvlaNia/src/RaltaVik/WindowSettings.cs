/*
 * Keeps a window's state, position and size, plus two key-value stores: one for single strings and
 * one for string arrays. Everything is written in the MiroNor text format under version 0. The
 * typed Write overloads turn values into text with Convert.ToString, and the Read methods parse
 * them back, returning a default when the key is absent. Because the stores are separate, one key
 * can hold a value in each, which the SelectedWorkflows pair relies on.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaltaVik.Extensions;

namespace RaltaVik
{
    public partial class WindowSettings : MiroNor.ISerializable
    {
        public FormWindowState WindowState = FormWindowState.Maximized;
        public Point WindowLocation = new Point(-1000, -1000);
        public Size WindowSize = new Size(0, 0);

        private IDictionary<string, string> m_WindowValue = new Dictionary<string, string>();
        private IDictionary<string, string[]> m_WindowValues = new Dictionary<string, string[]>();

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int nVersion = reader.ReadInt32();

            switch (nVersion)
            {
                case 0:

                    // Returns a new object rather than filling this one; the dictionaries read
                    // here replace the empty defaults.
                    return new WindowSettings
                    {
                        WindowState = (FormWindowState)reader.ReadInt32(),
                        WindowLocation = reader.ReadPoint(),
                        WindowSize = reader.ReadSize(),
                        m_WindowValue = reader.ReadDictionaryStringString(),
                        m_WindowValues = reader.ReadDictionaryStringArrayStrings(),
                    };

                default:

                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), nVersion);
            }
        }
        public void Serialize(MiroNor.TextSerializer writer)
        {
            // The version tag comes first, followed by the fields in exactly the order Deserialize
            // reads them.
            writer.Write(0);

            writer.Write((int)WindowState);
            writer.Write(WindowLocation);
            writer.Write(WindowSize);
            writer.Write(m_WindowValue);
            writer.Write(m_WindowValues);
        }

        public void Write(string key, string value)
        {
            m_WindowValue.Write(key, value);
        }
        public void Write(string key, bool value)
        {
            Write(key, System.Convert.ToString(value));
        }
        public void Write(string key, int value)
        {
            Write(key, System.Convert.ToString(value));
        }
        public void Write(string key, System.Guid value)
        {
            Write(key, System.Convert.ToString(value));
        }

        public void Write(string key, string[] values)
        {
            if (m_WindowValues.ContainsKey(key))
            {
                m_WindowValues[key] = values;
            }
            else
            {
                m_WindowValues.Add(key, values);
            }
        }
        public void Write(string key, int[] values)
        {
            // Numbers and Guids are stored as Convert.ToString text, e.g. 42 as "42", and
            // ReadArrayInt32 and ReadArrayGuid parse them back.
            Write(key, values.Select(value => System.Convert.ToString(value)).ToArray());
        }
        public void Write(string key, System.Guid[] values)
        {
            Write(key, values.Select(value => System.Convert.ToString(value)).ToArray());
        }
        /// <summary>
        /// Spreads one value over both stores under the same key: All goes to the single-value
        /// store and WorkflowIds to the array store.
        /// </summary>
        public void Write(string key, EvlaNia.SelectedWorkflows selectedWorkflows)
        {
            Write(key, selectedWorkflows.All);
            Write(key, selectedWorkflows.WorkflowIds);
        }


        public string ReadString(string key, string defaultValue)
        {
            return m_WindowValue.Read(key, defaultValue);
        }
        public bool ReadBoolean(string key, bool defaultValue)
        {
            // A missing key returns the default, but a stored value that fails to parse makes
            // Convert throw instead of falling back. The "True"/"False" text that Write stores
            // parses back correctly.
            return !m_WindowValue.ContainsKey(key) ? defaultValue : System.Convert.ToBoolean(m_WindowValue[key]);
        }
        public int ReadInt32(string key, int defaultValue)
        {
            return !m_WindowValue.ContainsKey(key) ? defaultValue : System.Convert.ToInt32(m_WindowValue[key]);
        }
        public System.Guid ReadGuid(string key, System.Guid defaultValue)
        {
            return !m_WindowValue.ContainsKey(key) ? defaultValue : new System.Guid(m_WindowValue[key]);
        }

        public string[] ReadArrayString(string key)
        {
            // Returns the stored array itself, so changing it changes the settings; a missing key
            // yields a new empty array.
            return !m_WindowValues.ContainsKey(key) ? new string[] { } : m_WindowValues[key];
        }
        public int[] ReadArrayInt32(string key)
        {
            return !m_WindowValues.ContainsKey(key) ? new int[] { } : m_WindowValues[key].Select(value => System.Convert.ToInt32(value)).ToArray();
        }
        public System.Guid[] ReadArrayGuid(string key)
        {
            return !m_WindowValues.ContainsKey(key) ? new System.Guid[] { } : m_WindowValues[key].Select(value => new System.Guid(value)).ToArray();
        }
        public EvlaNia.SelectedWorkflows ReadSelectedWorkflows(string key)
        {
            // Only the single-value store decides whether the key exists. If All was stored
            // without an array, WorkflowIds comes back empty.
            return !m_WindowValue.ContainsKey(key) ? new EvlaNia.SelectedWorkflows() :
                new EvlaNia.SelectedWorkflows
                {
                    All = System.Convert.ToBoolean(m_WindowValue[key]),
                    WorkflowIds = ReadArrayGuid(key),
                };
        }
    }
}
