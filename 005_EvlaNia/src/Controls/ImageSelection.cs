/*
 * Stores how part of an image is selected: the whole page, the top half, the bottom half, or a
 * lasso rectangle kept in centimetres. It turns that choice into a pixel or point rectangle for a
 * given image size. Serialize writes a versioned record, and Deserialize reads one back into a new
 * instance without changing the receiver. For lasso selections, both conversion methods anchor the
 * rectangle to the right or bottom edge according to Alignment. They do this by shifting it by the
 * gap between the given image size and ImageSizeCm.
 */
#region

using System;
using System.Drawing;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;

#endregion

namespace EvlaNia.Controls
{
	public class ImageSelection : ISerializable
	{
		#region Fields

		public bool      SelectionTypeAuto = true;
		public SelectionType SelectionType = SelectionType.Page;
		public RectangleF SelectionCm;
		public ContentAlignment Alignment = ContentAlignment.TopLeft;
		/// <summary>
		/// Reference size that lasso offsets are measured against. It defaults to zero, in which
		/// case a right or bottom anchor shifts by the whole image dimension.
		/// </summary>
		public SizeF     ImageSizeCm       = new SizeF(0.0f, 0.0f);

		#endregion

		#region Constructor

		public ImageSelection() { }

		public ImageSelection(bool selectionTypeAuto, SelectionType selectionType, RectangleF selectionCm, ContentAlignment alignment = ContentAlignment.TopLeft, SizeF imageSizeCm = default)
		{
			SelectionTypeAuto = selectionTypeAuto;
			this.SelectionType = selectionType;
			SelectionCm       = selectionCm;
			Alignment         = alignment;
			ImageSizeCm       = imageSizeCm;
		}

		#endregion

		#region Properties

		public Guid TypeId => new Guid("{3823EEFC-1934-4762-B750-3A46340598A0}");
		public string Label => "Image Selection";
		public string Category => "Settings";

		#endregion

		#region Methods

		#region ISerializable

		/// <summary>
		/// Version 0 records carry no auto flag, so it is set to false, and their selection type
		/// value is reduced modulo 4. Version 1 reads fields in the order Serialize writes them.
		/// Any other version throws.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			switch (version)
			{
				case 0:  return new ImageSelection(  false, (SelectionType)(reader.ReadInt32() % 4), reader.ReadRectangleF(), (ContentAlignment)reader.ReadInt32(), reader.ReadSizeF());
				case 1:  return new ImageSelection(reader.ReadBoolean(),    (SelectionType)reader.ReadInt32(), reader.ReadRectangleF(), (ContentAlignment)reader.ReadInt32(), reader.ReadSizeF());
				default: throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Version tag for the layout below: flag, type, rectangle, alignment, size, matching
			// case 1 in Deserialize.
			writer.Write(1);
			writer.Write(SelectionTypeAuto);
			writer.Write((int)SelectionType);
			writer.Write(SelectionCm);
			writer.Write((int)Alignment);
			writer.Write(ImageSizeCm);
		}

		#endregion

		#region Working Methods

		public Rectangle ImageSelectionPx(Size imageSizePx, int dpi)
		{
			switch (SelectionType)
			{
				case SelectionType.Lasso:
				{
					RectangleF selectionCm = SelectionCm.DeepCopy();

					ContentAlignment alignment = Alignment;

					// Pixels per centimetre. For example, 254 dpi gives 100, so a right-aligned
					// selection on a 1000 px wide image (10 cm) with an ImageSizeCm width of 8 has
					// its X shifted by 2 cm.
					float dpiCm = dpi / 2.54f;

					// Only the three right-aligned values shift X; left and center alignments keep
					// the stored X.
					if ((ContentAlignment.TopRight == alignment) || (ContentAlignment.MiddleRight == alignment) || (ContentAlignment.BottomRight == alignment))
						selectionCm.X += imageSizePx.Width / dpiCm - ImageSizeCm.Width;

					if ((ContentAlignment.BottomLeft == alignment) || (ContentAlignment.BottomCenter == alignment) || (ContentAlignment.BottomRight == alignment))
						selectionCm.Y += imageSizePx.Height / dpiCm - ImageSizeCm.Height;

					ClipCoordinates clip = new ClipCoordinates(imageSizePx, dpi, selectionCm);

					// The converted pixel rectangle is clipped to the image size before it is
					// returned.
					return clip.RectanglePx.Clip(imageSizePx);
				}
				case SelectionType.Page:   return new Rectangle(Point.Empty, imageSizePx);
				case SelectionType.Top:    return new Rectangle(0,                                            0, imageSizePx.Width, imageSizePx.Height / 2);
				// Bottom starts at Height - Height/2, so for an odd height such as 101 it covers
				// rows 51 to 100, while Top covers rows 0 to 49.
				case SelectionType.Bottom: return new Rectangle(0, imageSizePx.Height - imageSizePx.Height / 2, imageSizePx.Width, imageSizePx.Height / 2);
				default:                  throw new Exception($"Invalid selection {SelectionType}");
			}
		}

		/// <summary>
		/// Point-space counterpart of ImageSelectionPx: the lasso rectangle is converted with
		/// CmToPt and shifted the same way, but it is not clipped.
		/// </summary>
		public RectangleF ImageSelectionPt(SizeF imageSizePt)
		{
			switch (SelectionType)
			{
				case SelectionType.Lasso:
				{
					RectangleF selectionPt = SelectionCm.CmToPt();

					ContentAlignment alignment = Alignment;

					if ((ContentAlignment.TopRight == alignment) || (ContentAlignment.MiddleRight == alignment) || (ContentAlignment.BottomRight == alignment))
						selectionPt.X = selectionPt.X + (imageSizePt.Width - ImageSizeCm.CmToPt().Width);

					if ((ContentAlignment.BottomLeft == alignment) || (ContentAlignment.BottomCenter == alignment) || (ContentAlignment.BottomRight == alignment))
						selectionPt.Y = selectionPt.Y + (imageSizePt.Height - ImageSizeCm.CmToPt().Height);

					return selectionPt;
				}
				case SelectionType.Page:   return new RectangleF(PointF.Empty, imageSizePt);
				case SelectionType.Top:    return new RectangleF(0, 0, imageSizePt.Width, imageSizePt.Height / 2);
				case SelectionType.Bottom: return new RectangleF(0, imageSizePt.Height - imageSizePt.Height / 2, imageSizePt.Width, imageSizePt.Height / 2);
				default:                  throw new Exception($"Invalid selection {SelectionType}");
			}
		}

		#endregion

		#endregion
	}
}
