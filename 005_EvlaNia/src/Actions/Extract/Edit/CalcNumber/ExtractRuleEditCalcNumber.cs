/*
 * Defines an extract rule that does arithmetic on a document field: each number in a source field
 * is combined with each number from a tag-resolved value, and the results replace a target field.
 * Settings are edited through a setup dialog and stored by a versioned serializer whose read order
 * mirrors its write order. Apply parses and formats numbers with a copy of the current culture
 * whose decimal separator and digit count come from the rule's settings.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using RaltaVik.Database;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Activation;
using EvlaNia.Evaluate;
using EvlaNia.Text;
using System.Globalization;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.Extract.Edit.CalcNumber
{
  public class ExtractRuleEditCalcNumber : IExtractRule, ISerializable
  {
    #region IExtractRule メンバ

    public Guid TypeId
    {
      // Returns a fixed GUID, the same on every call, identifying this rule type.
      get { return new Guid("{E307476A-E8E9-4E2D-8AD6-13F345853F9F}"); }
    }

    public string Label
    {
      get { return "Calculate Number"; }
    }


    public override string ToString()
    {
      return Label;
    }


    public string Category
    {
      get { return "Extract Rule"; }
    }

    public bool Enabled { get; set; }

    public string Description { get; set; }

    public string Settings(Field[] fields)
    {
      // Shows the target field's label, or "Field not found" when FieldId matches none of the
      // given fields.
      return Field.IdToLabel(fields, FieldId, "Field not found");
    }

    #endregion

    public ExtractRuleEditCalcNumber()
    {
      Enabled = true;
      Description = string.Empty;
    }


    #region ISerializable メンバ

    public ISerializable Deserialize( TextDeserializer reader )
    {
      // Only version 0 is known and any other version throws DeserializeException; fields are read
      // in exactly the order Serialize writes them.
      int version = reader.ReadInt32();

      switch ( version )
      {
        case 0:
          return new ExtractRuleEditCalcNumber {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            SourceFieldId = reader.ReadGuid(),
            Operation = reader.ReadInt32(),
            Value = reader.ReadString(),
            DecimalSeparator = reader.ReadString(),
            Decimals = reader.ReadInt32(),
            RoundDown = reader.ReadBoolean()
          };
      }
      throw new RaltaVik.Exceptions.DeserializeException( GetType(), version );
    }

    public void Serialize( TextSerializer writer )
    {
      // The leading version number must match a case in Deserialize, and the writes below must
      // keep its read order.
      writer.Write( 0 );
      writer.Write( Enabled );
      writer.Write( Description );
      writer.Write( FieldId );
      writer.Write( SourceFieldId );
      writer.Write( Operation );
      writer.Write( Value );
      writer.Write(DecimalSeparator);
      writer.Write(Decimals);
      writer.Write(RoundDown);
    }

    #endregion


    public bool Setup( AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId,
                        string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules,
                        bool extract, int pageIndex )
    {
      // Returns true only when the dialog closes with OK; the dialog is disposed either way.
      using ( ExtractRuleEditCalcNumberSetupDialog dlg = new ExtractRuleEditCalcNumberSetupDialog( appSettings, this, ruleNumber, serverInfo, fields ) )
        return DialogResult.OK == dlg.ShowDialog( parent );
    }


    public string Value = string.Empty;
    /// <summary>
    /// Defaults follow the current culture, for example "." and 2 under en-US.
    /// </summary>
    public string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; 
    public int Decimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;


    public void Apply( Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo,
                        DocumentDirectories documentDirectories, WfDocument document )
    {
      FieldValue field = document.FieldValues.GetValue( SourceFieldId );
      // A newly constructed CultureInfo is writable, unlike CurrentCulture, so its NumberFormat
      // can be changed below.
      CultureInfo customCultureInfo = new CultureInfo( CultureInfo.CurrentCulture.Name );

      // With Decimals 0 the culture's own separator stays in effect for parsing.
      if  ( 0 != Decimals )
      {
        customCultureInfo.NumberFormat.NumberDecimalSeparator = DecimalSeparator;
      }

      customCultureInfo.NumberFormat.NumberGroupSeparator = string.Empty;

      // Decimals 3 gives "0.000"; values above 9 run past the template and make Substring throw.
      string numberFormat = 0 == Decimals ? "0" : "0.000000000".Substring( 0, 2 + Decimals );
      Line[] lines = FieldValue.TagToValue( document.FieldValues, Value );

      // With no value lines the operand defaults to zero, so each source line still yields a
      // result.
      if ( 0 == lines.Length )
      {
        lines = new Line[] { new Line( "0" ) };
      }

      Block resultBlock = new Block();

      // Every operand line is paired with every source line, so 2 operand lines and 3 source lines
      // give up to 6 results.
      foreach ( Line line1 in lines )
      {
        // Parse errors here fall outside the try and end Apply without setting the target field.
        decimal value1 = Convert.ToDecimal( line1.Text("", " ", true),  customCultureInfo );

        foreach ( Line line2 in field.Value.Lines )
        {          
          decimal value2 = Convert.ToDecimal( line2.Text( "", " ", true ), customCultureInfo );

          try
          {
            decimal value;

            // The source number is the left operand: Operation 1 with source 10 and value 3 gives
            // 7.
            switch (Operation)
            {
              case 0: value = value2 + value1; break;
              case 1: value = value2 - value1; break;
              case 2: value = value2 * value1; break;
              case 3: value = value2 / value1; break;
              default:
                {
                  throw new Exception( "Invalid operator: " + Operation.ToString() );
                }
            }
          
            if  ( RoundDown )
            {
              // b is 10 to the power Decimals; Floor rounds toward negative infinity, so -1.2345
              // with Decimals 2 becomes -1.24.
              decimal b = Convert.ToDecimal( "100000000000000000000".Substring(0, Decimals + 1) );

              // With Decimals 2 and value 1.2345, b is 100: 123.45 floors to 123, giving
              // 1.23.
              value = Math.Floor( value * b ) / b;
            }

            // The pattern's "." is printed as the culture's separator and extra digits are
            // rounded, so 1.236 with "0.00" gives 1.24 when RoundDown is off.
            string text = value.ToString(numberFormat, customCultureInfo);

            // The length check is needed because every string ends with an empty separator.
            if ( (0 < DecimalSeparator.Length) && text.EndsWith(DecimalSeparator)) 
            {
              text = text.Substring( 0, text.Length - DecimalSeparator.Length );
            }

            // Source info comes from the operand line, or from the source line when the operand
            // line has none.
            resultBlock.AddLine( new Line( text, line1.SourceInfo() ?? line2.SourceInfo()));
          }
          catch
          {
            // Catch exceptions, which happen e.g. for Divide by 0
          }
        }
      }

      // The target field is replaced even when every pair failed, which leaves it with an empty
      // block.
      document.SetFieldValue( FieldId, resultBlock );
    }

    public Guid FieldId;
    public Guid SourceFieldId;
    public int Operation;
    public bool RoundDown;
  }
}
