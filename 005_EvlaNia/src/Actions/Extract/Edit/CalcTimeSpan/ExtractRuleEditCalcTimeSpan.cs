/*
 * An extract rule that computes the time span between date lines held in two document fields and
 * writes the results as lines of a target field. Setup edits the rule through a dialog. Serialize
 * always writes version 2, and Deserialize reads versions 0 to 2 so older stored rules still load.
 * Apply parses both fields' lines with InputFormat, formats each difference according to
 * OutputFormat and replaces the target field's value.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using System;
using System.Windows.Forms;
using RaltaVik.Database;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Extract.Edit.CalcTimeSpan
{
	public class ExtractRuleEditCalcTimeSpan : IExtractRule, ISerializable
	{
		public Guid FieldId;
		public Guid SourceFieldId;

		public Guid TypeId => new Guid( "{775EEB96-63F3-4776-BC5B-5747B92DADF7}" );
		public string Label => "Calculate Time Span";

		/// <summary> This basic method returns the label that is set in the Label property. </summary>
		/// <returns> The string that is the value of the Label property. </returns>
		public override string ToString()
		{
			return Label;
		}
		public string Category => "Extract Rule";

		public bool Enabled { get; set; }
		public string Description { get; set; }

		// for display in list
		public string Settings( Field[] fields )
		{
			return Field.IdToLabel( fields, FieldId, "Field not found" );
		}

		/// <summary>
		/// Token array handed to ToDate to parse every line of both fields; Deserialize replaces it
		/// with the stored array.
		/// </summary>
		public string[] InputFormat = {  "", "FmDa,YYYY" , "/", "FmDa,MM", "/", "FmDa,DD" };
		/// <summary>
		/// Selects the text form in Apply: 0 gives whole days, 1 gives d.hh:mm:ss, and 2 gives
		/// total hours then mm:ss. Any other value yields only the sign or an empty string.
		/// </summary>
		public int OutputFormat = 0;
		public Guid ValueId = Guid.Empty;

		public ExtractRuleEditCalcTimeSpan()
		{
			Enabled = true;
			Description = string.Empty;
		}

		public ISerializable Deserialize( TextDeserializer reader )
		{
			int version = reader.ReadInt32();
			switch( version )
			{
				// Version 0 stored no output format, so it falls back to whole days, and it stored
				// ValueId as a string.
				case 0:
					return new ExtractRuleEditCalcTimeSpan
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						FieldId = reader.ReadGuid(),
						SourceFieldId = reader.ReadGuid(),
						InputFormat = reader.ReadArrayStrings(),
						OutputFormat = 0,
						ValueId = new Guid( reader.ReadString() )
					};
				case 1:
					return new ExtractRuleEditCalcTimeSpan
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						FieldId = reader.ReadGuid(),
						SourceFieldId = reader.ReadGuid(),
						InputFormat = reader.ReadArrayStrings(),
						OutputFormat = reader.ReadInt32(),
						ValueId = new Guid( reader.ReadString() )
					};
				// Version 2 reads ValueId directly as a Guid. The read order must match Serialize.
				case 2:
					return new ExtractRuleEditCalcTimeSpan
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						FieldId = reader.ReadGuid(),
						SourceFieldId = reader.ReadGuid(),
						InputFormat = reader.ReadArrayStrings(),
						OutputFormat = reader.ReadInt32(),
						ValueId = reader.ReadGuid()
					};
			}
			throw new DeserializeException( GetType(), version );
		}
		public void Serialize( TextSerializer writer )
		{
			// The version number comes first, so Deserialize can choose the matching field layout.
			writer.Write( 2 );
			writer.Write( Enabled );
			writer.Write( Description );
			writer.Write( FieldId );
			writer.Write( SourceFieldId );
			writer.Write( InputFormat );
			writer.Write( OutputFormat );
			writer.Write( ValueId );
		}

		public bool Setup( AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames,
							Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality,
							Field[] fields, IExtractRule[] rules, bool extract, int pageIndex )
		{
			// Returns true only when the dialog closes with OK.
			using( var dialog = new ExtractRuleEditCalcTimeSpanSetupDialog( appSettings, this, ruleNumber, serverInfo, fields ) )
				return DialogResult.OK == dialog.ShowDialog( parent );
		}

		public void Apply( Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo,
							DocumentDirectories documentDirectories, WfDocument document )
		{
			var sourceFieldValue = document.FieldValues.GetValue( SourceFieldId );
			var lines = document.FieldValues.GetValue( ValueId ).Value.Lines;
			var value = new Text.Block();

			// Every ValueId line is paired with every source line, so 2 and 3 lines give 6
			// results, grouped by ValueId line.
			foreach( var lineTo in lines )
			{
				var to = lineTo.Text( string.Empty, " ", true ).ToDate( InputFormat );

				foreach( var lineFrom in sourceFieldValue.Value.Lines )
				{
					var from = lineFrom.Text( string.Empty, " ", true ).ToDate( InputFormat );

					// If any step throws for a pair, that pair is skipped and no line is added.
					try
					{
						var delta = from - to;
						// The sign is prefixed by hand because custom TimeSpan format strings
						// print magnitudes only.
						string output = 0L > delta.Ticks ? "-" : "";
						switch( OutputFormat )
						{
							case 0:
							{
								// When the span is under a day but negative, such as minus five
								// hours, Days is 0, so the prefix is dropped and the output is
								// "0", not "-0".
								if( 0 > delta.Days )
									output += delta.ToString( "%d" );
								else
									output = delta.ToString( "%d" );
								break;
							}
							case 1:
							{
								output += delta.ToString( @"d\.hh\:mm\:ss" );
								break;
							}
							case 2:
							{
								// A span of minus 27.5 hours truncates to 27 hours and becomes
								// "-27:30:00".
								output += string.Format( "{0}:{1:mm\\:ss}", Math.Abs( Math.Truncate( delta.TotalHours ) ), delta );
								break;
							}
						}
						// Source info comes from the ValueId line, falling back to the source
						// line.
						value.AddLine( new Text.Line( output, lineTo.SourceInfo() ?? lineFrom.SourceInfo() ) );
					}
					catch
					{
					}
				}
			}

			// The target field is replaced even when no pair produced a line.
			document.SetFieldValue( FieldId, value );
		}
	}
}
