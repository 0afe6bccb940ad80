/*
 * Holds a page size in centimetres, a page index defaulting to -1 and a PDF file name.
 */
using System.Drawing;

namespace EvlaNia.Evaluate
{
	public class SeparatePageInfo
	{
		public SizeF PageSizeCm;
		public int PageIndex = -1;
		public string PdfFileName = "";
	}
}
