using EvlaNia.PdfLib;

namespace EvlaNia.Controls
{
	/// <summary>
	/// One page of a scanned PDF, together with its displayed image.
	/// </summary>
	public class Page
	{
		/// <summary>
		/// Page number, starting with 1.
		/// </summary>
		public int Number;
		/// <summary>
		/// Value of the PDF rotation parameter (counter-clockwise in deg).
		/// </summary>
		public int Rotation;
		/// <summary>
		/// Image ID in the PDF (resource name, e.g. /a for Resources << /XObject << /a 3 0 R >> >>).
		/// </summary>
		public string Id;
		/// <summary>
		/// Image which is displayed for the page.
		/// </summary>
		public SdkBitmap Image;

		/// <summary>
		/// Sets all members.
		/// </summary>
		public Page(int number, int rotation, string id, SdkBitmap image)
		{
			Number = number;
			Rotation = rotation;
			Id = id;
			Image = image;
		}
	}
}
