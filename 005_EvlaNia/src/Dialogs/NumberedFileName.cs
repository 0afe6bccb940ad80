/*
 * Pairs a file's full name and short name with an index, and ToString shows index 3 with "a.txt"
 * as "3 a.txt".
 */
namespace EvlaNia.Dialogs
{
	public class NumberedFileName
	{
		public string FileName { get; }
		public string FullFileName { get; }
		private readonly int m_Index;

		public NumberedFileName(int index, string fullFileName, string fileName)
		{
			m_Index = index;

			FullFileName = fullFileName;
			FileName= fileName;
		}

		public override string ToString()
		{
			return string.Format("{0} {1}", m_Index, FileName);
		}
	}
}
