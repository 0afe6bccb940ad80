/*
 * Holds a clip rectangle in pixels together with the image size and DPI. RectangleCm converts to
 * and from pixels through the DPI, so setting it replaces RectanglePx.
 */
using System.Drawing;
using RaltaVik.Extensions;

namespace EvlaNia.Controls {

	public class ClipCoordinates {
		public Rectangle RectanglePx;
		public readonly int Dpi;
		public readonly Size ImageSizePx;

		public RectangleF RectangleCm {
			get {
				return RectanglePx.PxToCm(Dpi);
			}
			set {
				RectanglePx = value.CmToPx(Dpi);
			}
		}

		public ClipCoordinates(Size imageSizePx, int dpi, Rectangle rectanglePx) {
			ImageSizePx = imageSizePx;
			Dpi = dpi;
			RectanglePx = rectanglePx;
		}

		public ClipCoordinates(Size imageSizePx, int dpi, RectangleF rectangleCm) {
			ImageSizePx = imageSizePx;
			// Dpi must be set before RectangleCm, because the setter converts using it.
			Dpi = dpi;
			RectangleCm = rectangleCm;
		}
	}
}
