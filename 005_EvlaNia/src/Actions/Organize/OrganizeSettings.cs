/*
 * Holds the configuration of the "Organize" workflow action and forwards its description and
 * highlight color to an embedded ValidationSettings object. Serialize and Deserialize round-trip
 * three things in a fixed order: a version tag, that embedded object and the jagged next-action
 * offset array. Setup edits the embedded object through a modal dialog.
 */
namespace EvlaNia.Actions.Organize
{
	using RaltaVik.Exceptions;
	using EvlaNia.Actions;
	using EvlaNia.Actions.Validate.Fields;
	using EvlaNia.MetaServer;
	using MiroNor;

	using System;
	using System.Windows.Forms;

	public class OrganizeSettings : IValidationSettings , IDescActionSettings
	{
		public string Description => ValidationSettings.Description;


		public int HighlightColorIndex
		{
			get => ValidationSettings.HighlightColorIndex;
			set => ValidationSettings.HighlightColorIndex = value;
		}


		public Guid TypeId => new Guid( "{49BE7E5D-C46E-4452-A6F8-B2E326B1E90C}" );

		public string Label => "Organize";

		public string Category => "Action";

		public int EditingActionIndex { get; set; }

		/// <summary>
		/// Eight offset rows add "Processed Set" at position 1. Any other length yields seven
		/// labels, so the label list always matches the stored offsets.
		/// </summary>
		public string[] NextActionLabels => 8 != NextActionOffsets.Length ?
			new string[] { "Error" , "*Close Document" , "*Skip Document" , "Valid" , "Reject" , "Spam" , "Delete" } :
			new string[] { "Error" , "Processed Set" , "*Close Document" , "*Skip Document" , "Valid" , "Reject" , "Spam" , "Delete" };

		/// <summary>
		/// Index 3 is "Valid" in the seven-label list but "*Skip Document" in the eight-label one.
		/// </summary>
		public int DefaultNextActionIndex => 3;

		public int[][] NextActionOffsets { get; set; }
		public ValidationSettings ValidationSettings { get; set; } = new ValidationSettings();

		public string Settings( Field[] fields )
		{
			// A description that is only whitespace is returned as an empty string.
			if( !string.IsNullOrWhiteSpace( ValidationSettings.Description ) )
			{
				return ValidationSettings.Description;
			}
			return "";
		}

		/// <summary>
		/// Returns a new instance instead of filling this one. Only version 0 can be read, and any
		/// other tag throws.
		/// </summary>
		public ISerializable Deserialize( TextDeserializer reader )
		{
			int ver = reader.ReadInt32();

			if( ver == 0 )
			{
				return new OrganizeSettings()
				{
					ValidationSettings = reader.Read<ValidationSettings>(),
					NextActionOffsets = reader.ReadArrayArrayInt32s(),
				};
			}
			throw new DeserializeException( GetType() , ver );
		}


		public void Serialize( TextSerializer writer )
		{
			writer.Write( 0 );
			writer.Write( ValidationSettings );
			writer.Write( NextActionOffsets );
		}

		public bool Setup( RaltaVik.AppSettings appSettings , Control parent , string actionNumber , ServerInfo serverInfo , string[] groupNames , Guid workflowId , string workflowName , string[] passwords , int fitTypes , string pageSize , int jpegQuality , Fields fields , bool trace )
		{
			using( OrganizeSetupDialog dlg = new OrganizeSetupDialog( appSettings , ValidationSettings , "Organize" , actionNumber , serverInfo , fields.AllFields ) )
			{
				// The dialog receives the embedded ValidationSettings instance, and the result is
				// true only when it closes with OK.
				return DialogResult.OK == dlg.ShowDialog( parent );
			}
		}
	}
}
