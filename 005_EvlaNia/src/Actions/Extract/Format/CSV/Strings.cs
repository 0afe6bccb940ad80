namespace EvlaNia.Actions.Extract.Format.CSV
{
	/// <summary>
	/// Texts of the CSV format setup: New stands in the caption of a column's setup in place of
	/// its number while the column is being added.
	/// </summary>
	internal static class Strings
	{
		public const string New = "New";
	}
}
