/*
 * Rewrites the text of one document field into upper, lower or word case. Setup opens a dialog
 * that edits this instance, and Serialize and Deserialize store its settings as a versioned
 * sequence. Apply finds the field by FieldId and passes its block to the static Format, which
 * changes each word group in place and returns false if any group failed.
 */
using System;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.DebugInfo;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Activation;
using EvlaNia.Evaluate;
using EvlaNia.Text;
using EvlaNia.Document;
using RaltaVik;

namespace EvlaNia.Actions.Extract.Format.ChangeCase
{
   public class ExtractRuleFormatChangeCase : IExtractRule, ISerializable
   {
      /// <summary>
      /// Names the field whose value Apply rewrites and whose label Settings returns.
      /// </summary>
      public Guid FieldId;
      public Case OutputCase;

      public Guid TypeId
      {
         // A new Guid is parsed from the same constant on each call, so every instance reports an
         // equal type id.
         get { return new Guid( "{4E82055C-63E2-4022-A142-5A3B4EE8161E}" ); }
      }
      public string Label
      {
         get { return "Change Case"; }
      }
      public override string ToString()
      {
         return Label;
      }
      public string Category
      {
         get { return "Format Rule"; }
      }
      public bool Enabled
      {
         get;
         set;
      }
      public string Description
      {
         get;
         set;
      }
      public string Settings( Field[] fields )
      {
         return Field.IdToLabel( fields, FieldId, "Field not found" );
      }

      /// <summary>
      /// Kept only as persisted data here, written last by Serialize.
      /// </summary>
      public string Example = string.Empty;

      #region ctor

      public ExtractRuleFormatChangeCase()
      {
         Enabled = true;
         Description = string.Empty;
      }

      #endregion

      #region ISerializable Interface

      public ISerializable Deserialize( TextDeserializer reader )
      {
         // The version number comes first; only version 0 is read, and any other value throws
         // DeserializeException.
         int version = reader.ReadInt32();
         switch( version )
         {
            case 0:
               // A new instance is returned rather than filling this one, and the reads must match
               // Serialize's write order exactly.
               return new ExtractRuleFormatChangeCase()
               {
                  Enabled = reader.ReadBoolean(),
                  Description = reader.ReadString(),
                  FieldId = reader.ReadGuid(),
                  OutputCase = (Case)reader.ReadInt32(),
                  Example = reader.ReadString()
               };
            default:
               throw new RaltaVik.Exceptions.DeserializeException( GetType(), version );
         }
      }

      public void Serialize( TextSerializer writer )
      {
         // Adding or reordering values here needs a new version number and a matching case in
         // Deserialize.
         writer.Write( 0 );
         writer.Write( Enabled );
         writer.Write( Description );
         writer.Write( FieldId );
         writer.Write( (int)OutputCase );
         writer.Write( Example );
      }

      #endregion

      #region IRecordWizard Interface

      public bool Setup(
         AppSettings appSettings,
         Control parent,
         string ruleNumber,
         ServerInfo serverInfo,
         string[] groupNames,
         Guid workflowId,
         string workflowName,
         string[] passwords,
         int fitTypes,
         string pageSize,
         int jpegQuality,
         Field[] fields,
         IExtractRule[] rules,
         bool extract,
         int pageIndex )
      {
         // Returns true only when the dialog closes with OK; the using block disposes the dialog
         // either way.
         using( ExtractRuleFormatChangeCaseSetupDialog dlg = new ExtractRuleFormatChangeCaseSetupDialog(
            appSettings, this, ruleNumber, serverInfo, fields ) )
            return DialogResult.OK == dlg.ShowDialog( parent );
      }

      public void Apply(
         Log log,
         DbManager db,
         ServerInfo serverInfo,
         LicenseInfo licenseInfo,
         bool setup,
         bool extract,
         SeparatePageInfo separatePageInfo,
         DocumentDirectories documentDirectories,
         WfDocument document )
      {
         // The block is changed in place, so nothing is assigned back to the field.
         Format( document.FieldValues.GetValue( FieldId ).Value, OutputCase );
      }

      #endregion

      public static bool Format( Block value, Case outputCase )
      {
         bool success = true;

         foreach( Line line in value.Lines )
         {
            foreach( WordGroup wordGroup in line.WordGroups )
            {
               try
               {
                  // Each word group is read, converted and written back on its own, so casing
                  // never carries across group boundaries.
                  string text = wordGroup.Text( "" );
                  switch( outputCase )
                  {
                     // The parameterless ToUpper and ToLower use the current culture's casing
                     // rules.
                     case Case.Upper: text = text.ToUpper(); break;
                     case Case.Lower: text = text.ToLower(); break;
                     case Case.Word:
                        bool upper = true;
                        char[] u = new char[ text.Length ];
                        for( int i = 0; i < text.Length; ++i )
                        {
                           char ch = text[ i ];
                           u[ i ] = upper ? char.ToUpper( ch ) : char.ToLower( ch );
                           // Only a space starts a new word, so "hELLO wORLD" becomes "Hello
                           // World" but "foo-bar" becomes "Foo-bar"; the first character of every
                           // group is upper-cased.
                           upper = ' ' == ch; // Upcase letter at the start of a word
                        }
                        text = new string( u );
                        break;
                     // This throw is caught below, so an unknown case leaves that group unchanged
                     // and makes Format return false.
                     default: throw new ArgumentException( "Unexpected case " + outputCase.ToString() );
                  }
                  wordGroup.SetText( text );
               }
               catch
               {
                  // Any exception fails only its own word group; the remaining groups are still
                  // processed.
                  success = false;
               }
            }
         }

         return success;
      }

      /// <summary>
      /// Stored as integers (Upper 0, Lower 1, Word 2), so reordering members would change the
      /// meaning of saved rules.
      /// </summary>
      public enum Case
      {
         Upper,
         Lower,
         Word
      }
   }
}
