using System;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using EvlaNia.MetaServer;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.RunTask
{
	public class RunTaskSettings : IDescActionSettings
	{
		/// <summary>
		/// Guid.Empty means that no task has been chosen yet.
		/// </summary>
		public Guid TaskId = Guid.Empty;

		#region IDescActionSettings Members

		public string Description
		{
			get;
			set;
		}

		public int HighlightColorIndex
		{
			get;
			set;
		}

		public Guid TypeId
		{
			// This id must stay fixed, because it identifies this action type.
			get { return new Guid("{2432FBCC-6B13-49F0-A8C2-2B7779CF5DB3}"); }
		}

		public string Label
		{
			get { return "Run Task"; }
		}

		public string Category
		{
			get { return "Action"; }
		}

		public int EditingActionIndex
		{
			get;
			set;
		}

		public string[] NextActionLabels
		{
			// The order matches the outgoing branches. Index 0 is the error path, and index 1 is
			// the unlabelled normal path.
			get { return new string[] { "Error", "" }; }
		}

		public int DefaultNextActionIndex
		{
			// This points to the second entry of NextActionLabels, the unlabelled one.
			get { return 1; }
		}

		public int[][] NextActionOffsets { get; set; }

		/// <summary>
		/// When the description is blank, an empty string is returned instead of null. The fields
		/// are not used.
		/// </summary>
		public string Settings(Field[] fields)
		{
			if (!string.IsNullOrWhiteSpace(Description))
			{
				return Description;
			}

			return "";
		}

        #endregion

        public RunTaskSettings() : base()
        {
            // The description starts out empty rather than null, so Settings and Serialize always
            // have a string to work with.
            Description = string.Empty;
        }

        /// <summary>
        /// Enables support for cloning.
        /// </summary>
        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            // Only format version 0 is read. Any other version throws, so the read order here has
            // to stay in step with Serialize.
            if (version == 0)
            {
                // Fields are read in exactly the order Serialize writes them: description,
                // highlight color, task id, offsets.
                return new RunTaskSettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    TaskId = reader.ReadGuid(),
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            }
            else
            {
                throw new DeserializeException(GetType(), version);
            }
        }

		/// <summary>
		/// Saves the action to text
		/// </summary>
        public void Serialize(TextSerializer writer)
		{
			// Any change to the field layout needs a new version number. A matching branch must
			// then be added in Deserialize.
			writer.Write(0);	// Serialize version
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(TaskId);

			writer.Write(NextActionOffsets);
		}

        /// <summary>
        /// Display the action properties setup form.
        /// </summary>
        /// <param name="appSettings">The application settings.</param>
        /// <param name="parent">The parent form.</param>
        /// <param name="actionNumber">The current action number.</param>
        /// <param name="serverInfo">The MetaServer server info.</param>
        /// <param name="groupNames">The user group names.</param>
        /// <param name="workflowId">The soon to be workflow identifier.</param>
        /// <param name="workflowName">The soon to be name of the workflow.</param>
        /// <param name="passwords">The custom type object passwords.</param>
        /// <param name="fitTypes">The standard FitType constants.</param>
        /// <param name="pageSize">The page size in 3.3inx5.3in format.</param>
        /// <param name="jpegQuality">The jpeg quality [0, 100].</param>
        /// <param name="fields">The fields, probably useless because can only reference system fields.</param>
        /// <param name="trace">True means log trace details, false means don't.</param>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			// The dialog receives this instance so that it can edit its settings. Only an OK
			// result reports that setup was completed.
			using (RunTaskSetupDialog dlg = new RunTaskSetupDialog(appSettings, this, actionNumber, serverInfo, workflowId, workflowName, fields.AllFields))
			{
				if (DialogResult.OK == dlg.ShowDialog(parent))
				{
					return true;
				}
			}

			return false;
		}
    }
}
