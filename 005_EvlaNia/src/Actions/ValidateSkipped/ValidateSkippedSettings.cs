/*
 * Holds the configuration of the "Validate Skipped" workflow action and forwards its description
 * and highlight color to an embedded ValidationSettings object. It writes format version 2 and
 * still reads versions 0 and 1, which carry no embedded settings. Its Setup shows no dialog and
 * its Settings returns no summary.
 */
namespace EvlaNia.Actions.ValidateSkipped
{
	using RaltaVik.Exceptions;
	using EvlaNia.Actions.Validate.Fields;
	using EvlaNia.MetaServer;
	using MiroNor;

	using System;
	using System.Windows.Forms;

	public class ValidateSkippedSettings : IValidationSettings , IDescActionSettings
	{
		public string Description => ValidationSettings.Description;


		public int HighlightColorIndex
		{
			get => ValidationSettings.HighlightColorIndex;
			set => ValidationSettings.HighlightColorIndex = value;
		}

		public Guid TypeId => new Guid( "{0C7D8D85-FE5B-47EE-B72D-9B45A0077C5A}" );

		public string Label => "Validate Skipped";

		public string Category => "Action";

		public int EditingActionIndex { get; set; }

		/// <summary>
		/// The seven labels are fixed regardless of the offsets, so default index 3 always selects
		/// "Valid".
		/// </summary>
		public string[] NextActionLabels => new string[] { "Error", "Close Document", "Skip Document", "Valid", "Reject", "Spam", "Delete" };

		public int DefaultNextActionIndex => 3;

		public int[][] NextActionOffsets { get; set; }

		public ValidationSettings ValidationSettings { get; set; } = new ValidationSettings();

		public string Settings( Field[] flds )
		{
			return string.Empty;
		}

		public ISerializable Deserialize( TextDeserializer reader )
		{
			int ver = reader.ReadInt32();
			switch( ver )
			{
				default:
					throw new DeserializeException( GetType() , ver );
				// Version 0 data starts with a string array that is read and discarded to reach
				// the offsets, and ValidationSettings keeps its default.
				case 0:
					reader.ReadArrayStrings();
					return new ValidateSkippedSettings { NextActionOffsets = reader.ReadArrayArrayInt32s() };
				// Version 1 data holds only the offsets.
				case 1:
					return new ValidateSkippedSettings { NextActionOffsets = reader.ReadArrayArrayInt32s() };
				case 2:
					return new ValidateSkippedSettings { ValidationSettings = reader.Read<ValidationSettings>() , NextActionOffsets = reader.ReadArrayArrayInt32s() };
			}
		}


		public void Serialize( TextSerializer writer )
		{
			// Writes the version 2 layout in the same order that case 2 reads it.
			writer.Write( 2 );
			writer.Write( ValidationSettings );
			writer.Write( NextActionOffsets );
		}


		public bool Setup( RaltaVik.AppSettings appSettings , Control parent , string actionNumber , ServerInfo serverInfo , string[] groupNames , Guid workflowId , string workflowName , string[] passwords , int fitTypes , string pageSize , int jpegQuality , Actions.Fields fields , bool trace )
		{
			// No setup UI is shown, and the caller always gets false.
			return false;
		}
	}
}
