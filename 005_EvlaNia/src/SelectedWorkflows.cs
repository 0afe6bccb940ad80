using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia
{
	public class SelectedWorkflows : ISerializable
    {
        #region Object IDs

        /// <summary>
        ///     Unique type ID of my serializable object.
        /// </summary>
        public Guid TypeId => new Guid("{49764E7A-2354-4559-932A-09629FE96D81}");

        #endregion

        #region ISerializable

        /// <summary>
        ///     Human readable version of the object that includes its properties.
        /// </summary>
        public string Label => "Selected Workflows";

        /// <summary>
        ///     Category of the settings.
        /// </summary>
        public string Category => "Settings";

        #endregion

        #region Options
        /// <summary>
        /// Defaults to all workflows selected; WorkflowIds starts empty rather than null.
        /// </summary>
        public bool All = true;
        public Guid[] WorkflowIds = new Guid[0];
		#endregion
        /// <summary>
        ///     Create with all workflows selected.
        /// </summary>
        public SelectedWorkflows()
        {
        }

        #region Text serialization

        /// <summary>
        ///     Create with default values and initialize with the &lt;reader&gt;.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The leading integer is the format version written by Serialize; only version 0 is
            // known, any other value throws.
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    // Fields must be read in the same order Serialize writes them: All, then
                    // WorkflowIds.
                    return new SelectedWorkflows
                    {
                        // Read and set my members from the reader.
                        All = reader.ReadBoolean(),
                        WorkflowIds = reader.ReadArrayGuids()
                        // End of my members.
                    };

                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        ///     Write out my members in text form.
        /// </summary>
        /// <param name="writer"></param>
        public void Serialize(TextSerializer writer)
        {
            // Format version; bump it and add a matching case in Deserialize when the member
            // layout changes.
            writer.Write(0);

            // Write out my members to file.
            writer.Write(All);
            writer.Write(WorkflowIds);
            // End of my members.
        }

        #endregion

    }
}
