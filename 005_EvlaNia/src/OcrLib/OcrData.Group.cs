using System.Drawing;

namespace EvlaNia.OcrLib
{
	/// <summary>
	/// A group of words with a similar formatting.
	/// </summary>
	public class OcrWordGroup {
		/// <summary>
		/// Every value is stored as given, with no range or null checks.
		/// </summary>
		public OcrWordGroup(
			Point locationPx,
			int rightPx,
			int heightPx,
			string text,
			float fontSize,
			float confidence
		) {
			this.LocationPx = locationPx;
			this.RightPx = rightPx;
			this.HeightPx = heightPx;
			this.Text = text;
			this.FontSize = fontSize;
			this.Confidence = confidence;
		}

        /// <summary>
        /// Points to top-left, as in <c>new Rectangle(int x, int y, int width, int height)</c>, should the latter be needed.
        /// </summary>
        public Point LocationPx;
        /// <summary>
        /// Made public for convenience.
        /// </summary>
        public int RightPx;
		public int HeightPx;
		public string Text;

		/// <summary>
		/// In points, not twips.
		/// </summary>
		public float FontSize;
		/// <summary>
		/// Stored as given; no range is enforced here.
		/// </summary>
		public float Confidence;
    }
}
