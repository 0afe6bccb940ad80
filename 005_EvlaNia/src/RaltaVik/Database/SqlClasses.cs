/*
 * Holds small data types for the database layer: a pairing of query text with values, and two
 * settings records with a versioned text format. In each record, Serialize writes a version number
 * and then its fields in a fixed order. Deserialize reads the version, then the same fields in the
 * same order, and returns a new instance instead of filling the current one.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace RaltaVik.Database
{
	#region Class FindValues
	/// <summary>
	/// Both properties are get-only and set once in the constructor, which stores the array
	/// reference it is given.
	/// </summary>
	public class FindValues
	{
		public FindValues( string findString, string[][] values )
		{
			FindString = findString;
			Values = values;
		}

		public string FindString { get; }

		public string[][] Values { get; }
	}
	#endregion

	#region Class DbSearchSettings
	/// <summary>
	/// In the shown SQL builder, only SearchMethod is read, to choose a prefix or contains LIKE
	/// pattern.
	/// </summary>
	public class DbSearchSettings : ISerializable
	{
		public Guid TypeId
		{
			get
			{
				return new Guid( "{0647783F-F262-41B4-A0B0-39931FDCC24F}" );
			}
		}

		public string Label
		{
			get
			{
				return "Search Settings";
			}
		}

		public string Category
		{
			get
			{
				return "Settings";
			}
		}

		/// <summary>
		/// Versions 1 to 3 read a growing prefix of the same field order; fields missing from older
		/// versions keep their initializer defaults, so NormalizeFuzzy and Transliterate stay
		/// false. Any other version throws DeserializeException.
		/// </summary>
		public ISerializable Deserialize( TextDeserializer reader )
		{
			int version = reader.ReadInt32();
			switch ( version )
			{
				case 1:
				{
					var settings = new DbSearchSettings();
					settings.SearchMethod = ( DbSearchMethod )reader.ReadInt32();
					settings.HideDecimals = reader.ReadBoolean();
					settings.DigitsAfterDecimal = reader.ReadInt32();
					settings.ShowFuzzy = reader.ReadBoolean();
					settings.MinFuzzy = reader.ReadInt32();
					settings.Lines = reader.ReadInt32();
					return settings;
				}
				case 2:
				{
					var settings = new DbSearchSettings();
					settings.SearchMethod = ( DbSearchMethod )reader.ReadInt32();
					settings.HideDecimals = reader.ReadBoolean();
					settings.DigitsAfterDecimal = reader.ReadInt32();
					settings.ShowFuzzy = reader.ReadBoolean();
					settings.MinFuzzy = reader.ReadInt32();
					settings.Lines = reader.ReadInt32();
					settings.NormalizeFuzzy = reader.ReadBoolean();
					return settings;
				}
				case 3:
				{
					var settings = new DbSearchSettings();
					settings.SearchMethod = ( DbSearchMethod )reader.ReadInt32();
					settings.HideDecimals = reader.ReadBoolean();
					settings.DigitsAfterDecimal = reader.ReadInt32();
					settings.ShowFuzzy = reader.ReadBoolean();
					settings.MinFuzzy = reader.ReadInt32();
					settings.Lines = reader.ReadInt32();
					settings.NormalizeFuzzy = reader.ReadBoolean();
					settings.Transliterate = reader.ReadBoolean();
					return settings;
				}
				default:
				{
					throw new DeserializeException( GetType(), version );
				}
			}
		}

		public void Serialize( TextSerializer writer )
		{
			// Always writes version 3 and must keep the field order of the version 3 branch; a new
			// field needs a new version number and a matching branch.
			writer.Write( 3 );
			writer.Write( ( int )SearchMethod );
			writer.Write( HideDecimals );
			writer.Write( DigitsAfterDecimal );
			writer.Write( ShowFuzzy );
			writer.Write( MinFuzzy );
			writer.Write( Lines );
			writer.Write( NormalizeFuzzy );
			writer.Write( Transliterate );
		}

		public DbSearchMethod SearchMethod;
		public bool HideDecimals;
		/// <summary>
		/// Taken from the current culture when the object is constructed, so the default differs
		/// between cultures.
		/// </summary>
		public int DigitsAfterDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
		public bool ShowFuzzy;
		public int MinFuzzy = 95;
		public bool NormalizeFuzzy;
		public bool Transliterate;
		public int Lines = 20;
	}
	#endregion

	#region Class ProcedureParameter
	public class ProcedureParameter : ISerializable
	{
		public ProcedureParameter()
		{
		}

		/// <summary>
		/// A stringSize of -1 leaves StringSize at its field default, which is also -1.
		/// </summary>
		public ProcedureParameter( string procedureName, string name, string mode,
				int position, int sqlDbType, string systemType, int stringSize )
		{
			ProcedureName = procedureName;
			Name = name;
			Mode = mode;
			Position = position;
			SqlDbType = sqlDbType;
			SystemType = systemType;
			if ( -1 != stringSize )
			{
				StringSize = stringSize;
			}
		}

		public Guid TypeId
		{
			get
			{
				return new Guid( "{C8DF001B-C92E-4477-BFF4-89DA426525D9}" );
			}
		}

		public string Label
		{
			get
			{
				return "Procedure Parameter";
			}
		}

		public string Category
		{
			get
			{
				return "Settings";
			}
		}

		public string ProcedureName = string.Empty;
		public string Name = string.Empty;
		public string Mode = string.Empty;
		public int Position = -1;
		public int SqlDbType;
		public string SystemType;
		public int StringSize = -1;

		/// <summary>
		/// Only version 0 is accepted; any other version throws DeserializeException. Fields are
		/// read in the order Serialize writes them.
		/// </summary>
		public ISerializable Deserialize( TextDeserializer reader )
		{
			int version = reader.ReadInt32();
			if ( 0 == version )
			{
				var parameter = new ProcedureParameter();
				parameter.ProcedureName = reader.ReadString();
				parameter.Name = reader.ReadString();
				parameter.Mode = reader.ReadString();
				parameter.Position = reader.ReadInt32();
				parameter.SqlDbType = reader.ReadInt32();
				parameter.SystemType = reader.ReadString();
				parameter.StringSize = reader.ReadInt32();
				return parameter;
			}
			else
			{
				throw new DeserializeException( GetType(), version );
			}
		}

		public void Serialize( TextSerializer writer )
		{
			writer.Write( 0 );
			writer.Write( ProcedureName );
			writer.Write( Name );
			writer.Write( Mode );
			writer.Write( Position );
			writer.Write( SqlDbType );
			writer.Write( SystemType );
			writer.Write( StringSize );
		}

		/// <summary>
		/// String conversion shows only the parameter name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
	#endregion
}
