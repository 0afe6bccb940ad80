using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.ConvertToFastPdf;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;

namespace MetaServer.Actions.Actions
{
	internal class CheckValidityAction : ProcessAction
	{
		/// <summary>
		/// Shared state handed to every field type; closed by Close through CloseFieldType.
		/// </summary>
		private readonly IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();
		private IDictionary<Guid, FieldValue> m_FieldValues;

		public CheckValidityAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
			base(new CheckValiditySettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer)
		{
			m_Share.Add(Shared.ModuleLabel, "MetaServer");
		}

		/// <summary>
		/// Lets each field type release whatever it kept in the shared values.
		/// </summary>
		internal override void Close()
		{
			foreach( IValidateField field in Field.FieldTypes() )
			{
				field.CloseFieldType( m_Share );
			}
		}

		/// <summary>
		/// Returns 1 when every enabled field validated and 2 otherwise.
		/// </summary>
		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			CheckValiditySettings checkValiditySettings = (CheckValiditySettings)ActionSettings;
			bool validated = ValidateFields( ref validatedAs, Document.WorkflowDefinition.Fields, checkValiditySettings.ValidationSettings.Fields );
			if( validated )
			{
				Document.Validated.ErrorNumber = 0;
				Document.Validated.ErrorMessage = string.Empty;
				// Clears the error left by an earlier failed pass.
				Document.Validated.ErrorException = new string[] { };
			}
			else if( 0 < Document.DiskDocument.DiskFiles.Length )
			{ // Not Validated
				DiskFile file = Document.DiskDocument.DiskFiles[ 0 ];
				// Only the first disk file is used for the Fast PDF.
				string pdfFileName = Path.Combine( DocumentProcessedDirectory, file.ProcessedFileName );
				string fastPdfFileName = Path.Combine( DocumentProcessedDirectory, Path.ChangeExtension( file.ProcessedFileName, ".Fast.PDF" ) );
				// An old Fast PDF is removed first, so one is present only if this pass made it.
				Utilities.DeleteFile( fastPdfFileName );
				if( checkValiditySettings.ValidationSettings.FastPdf )
				{ // Create a Fast PDF for validation on the web
					ConvertToFastPdf( DocumentActionTempDirectory, Document, pdfFileName, fastPdfFileName );
				}
			}

			return validated ? 1 : 2;
		}

		/// <summary>
		/// Fields to validate
		/// </summary>
		internal IValidateField[] Fields
		{
			get;
			private set;
		}

		/// <summary>
		/// Validate fields
		/// </summary>
		/// <param name="validatedAs">Validated as</param>
		/// <param name="fieldNames">User defined field names</param>
		/// <param name="fields">Fields to validate</param>
		/// <returns>True if no enabled field needs validation</returns>
		private bool ValidateFields( ref int validatedAs, Field[] fieldNames, IValidateField[] fields )
		{
			Exception mapException = null;
			int fieldIndex = -1;
			try
			{
				Fields = fields;
				m_FieldValues = Document.FieldValues;
				// Every enabled field is mapped before any is checked, because mapping may change
				// values that other fields check.
				for( int fieldNdx = 0; fieldNdx < fields.Length; fieldNdx++ )
				{
					try
					{
						IValidateField field = fields[ fieldNdx ];
						if( field.Enabled )
						{
							Dictionary<Guid, FieldValue> mappedValues = new Dictionary<Guid, FieldValue>();
							field.Preprocess( m_Share, ServerInfo, m_FieldValues, mappedValues );
							MapFields( m_Share, field, mappedValues );
						}
					}
					catch( Exception ex )
					{
						// Only the first mapping failure is kept, and its index goes into the
						// error text; later fields are still mapped.
						if( null == mapException )
						{
							mapException = ex;
							fieldIndex = fieldNdx;
						}
					}
				}
				if( null != mapException )
					throw mapException;

				// Index among enabled fields only of the first result other than Valid; stays -1
				// when all are valid.
				int firstInvalidIndex = -1;
				List<Validity> validities = new List<Validity>();
				List<IFieldData> fieldDatas = new List<IFieldData>();
				for( int fieldNdx = 0; fieldNdx < Fields.Length; fieldNdx++ )
				{
					fieldIndex = fieldNdx;
					IValidateField field = Fields[ fieldNdx ];
					if( field.Enabled )
					{
						Validity validity = field.CheckValidity( m_Share, m_FieldValues );
						validities.Add( validity );
						fieldDatas.Add( field.FieldData );
						if( Validity.Valid != validity && -1 == firstInvalidIndex )
						{
							firstInvalidIndex = validities.Count - 1;
						}
					}
				}

				validatedAs = (int)Validated.ValidatedType.Valid;

				// The next action's settings receive the results; its bool array has one false per
				// enabled field.
				Document.WorkflowStatus.ActionsStates[ ActionIndex + 1 ].Settings = MiroNor.TextSerializer.ToBytes( new ValidateUISettings( firstInvalidIndex, new bool[ validities.Count ], validities.ToArray(), fieldDatas.ToArray() ) );
				return -1 == firstInvalidIndex;
			}
			catch( Exception ex )
			{
				// Errors are wrapped so the queue keeps running; the field number is shown
				// 1-based.
				throw new DontStopQueueException( string.Format( "Field {0}, {1}: {2}"
					, fieldIndex + 1, FieldName( fieldNames, fields, fieldIndex ), ex.Message ), ex );
			}
		}

		/// <summary>
		/// For each mapped field, set fields in m_FieldValues if they are not already
		/// identical, and recalculate any fields that mapped them.
		/// </summary>
		/// <param name="share">Shared values</param>
		/// <param name="field">Field that mapped the values</param>
		/// <param name="mappedValues">Values mapped by the field</param>
		private void MapFields(IDictionary<Guid, object> share, IValidateField field, IDictionary<Guid, FieldValue> mappedValues)
		{
			// Which fields are being mapped by this field? Others cannot map these fields
			// because there is nowhere to store that value.
			ICollection<Guid> myMappedFieldIds = mappedValues.Keys;
			// Prevents going through each field twice
			List<Guid> examinedFields = new List<Guid>();
			// Process fields set by this one
			foreach( KeyValuePair<Guid, FieldValue> kvp in mappedValues )
			{ // go through each field mapped by this field
				// Case-insensitive text comparison, so a value that differs only in case is not
				// rewritten.
				if( 0 != string.Compare( m_FieldValues.GetValue( kvp.Key ).Value.Text( false ), kvp.Value.Value.Text( false ), StringComparison.CurrentCultureIgnoreCase ) )
				{ // only update mapped value if it is different
					m_FieldValues.SetValue( kvp.Key, kvp.Value );
				}
				// Recalculate (any) field that mapped it in case it is different
				foreach( IValidateField fld in Fields.Where( fld => fld.FieldIds[ 0 ].Equals( kvp.Key ) ) )
				{
					// Are there more than one hit in the mapping fields that can map this value?
					Dictionary<Guid, FieldValue> fieldValues = new Dictionary<Guid, FieldValue>();
					fld.Preprocess( share, ServerInfo, m_FieldValues, fieldValues );
					// True also when the field maps nothing, because All is true for an empty set.
					if( fieldValues.Keys.All( mappedFieldId => mappedFieldId.Equals( field.FieldIds[ 0 ] ) || myMappedFieldIds.Contains( mappedFieldId ) ) )
					{ // one or more fields could have set this value but only one value could be set
						fld.ValidIfMultipleHits( kvp.Value );
					}
					else
					{ // just this one hit
						foreach( KeyValuePair<Guid, FieldValue> innerKvp in fieldValues )
						{ // go through each field mapped by that field
							// examinedFields keeps a field reached from several mapped values from
							// being set twice.
							if( !examinedFields.Contains( innerKvp.Key ) )
							{ // not already processed
								examinedFields.Add( innerKvp.Key );
								if( 0 != string.Compare( m_FieldValues.GetValue( innerKvp.Key ).Value.Text( false ), innerKvp.Value.Value.Text( false ), StringComparison.CurrentCultureIgnoreCase ) )
								{ // only update mapped value if it is different
									m_FieldValues.SetValue( innerKvp.Key, innerKvp.Value );
								}
							}
						}
					}
					// Only the first field mapping this key is recalculated.
					break;
				}
			}
		}

		/// <summary>
		/// Return user defined field name or display name
		/// </summary>
		/// <param name="fieldNames">User defined field names</param>
		/// <param name="fields">Document definition fields</param>
		/// <param name="fieldIndex">Document definition index</param>
		/// <returns>User defined field name or display name</returns>
		public static string FieldName( Field[] fieldNames, IValidateField[] fields, int fieldIndex )
		{
			// Any failure, such as an index of -1 from an error before the field loop, gives an
			// empty name.
			try
			{
				IValidateField field = fields[ fieldIndex ];
				foreach( Field fieldName in fieldNames.Where( fieldName => fieldName.Id.Equals( field.FieldIds[ 0 ] ) ) )
				{
					return fieldName.FieldLabel;
				}
				// Falls back to the field's own name when no user label matches its first id.
				return field.Name;
			}
			catch
			{ // just in case; shouldn't happen
				return string.Empty;
			}
		}

		/// <summary>
		/// Create a Fast PDF if any page image needs conversion
		/// </summary>
		/// <param name="documentActionTempDirectory">Temporary directory of the action</param>
		/// <param name="document">Document</param>
		/// <param name="pdfFileName">Source PDF file</param>
		/// <param name="fastPdfFileName">Fast PDF file to create</param>
		internal static void ConvertToFastPdf(string documentActionTempDirectory, WfDocument document, string pdfFileName, string fastPdfFileName)
		{
			// See if conversion is needed
			bool convert = false;
			using( Pdf pdf = new Pdf( pdfFileName ) )
			{
				for( int ndx = 0; ndx < pdf.PageCount(); ndx++ )
				{
					System.Drawing.Size imageSize;
					bool monoImage;
					int imageDpi = pdf.ImageDpi( ndx, out imageSize, out monoImage );
					// Zero or less means the page has no image to convert; one differing page is
					// enough to convert the whole file.
					if( 0 < imageDpi && imageDpi != ConvertToFastPdfSettings.FastImageDpi( imageSize, imageDpi ) )
					{
						convert = true;
						break;
					}
				}
			}
			if( convert )
			{ // create a Fast PDF
				ConvertToFastPdfSettings.Apply( documentActionTempDirectory, document.StringId, pdfFileName, document.JpegQuality, fastPdfFileName );
			}
		}
	}
}
