/*
 * Holds one accepted 1D barcode's decoded text, symbology name and bounding rectangle.
 */
using System;
using System.Drawing;

namespace ArchiveLinkBCR
{
    public class Barcode1dResult
    {
        public string Text { get; set; }
        public string Type { get; set; }
        public Rectangle Rect { get; set; }
    }
}
