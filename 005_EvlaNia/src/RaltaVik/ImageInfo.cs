/*
 * Holds an image file name and a Dpi value as settable properties.
 */
using System;

namespace RaltaVik
{
    public class ImageInfo
    {
        public String FileName { get; set; }
        public Single Dpi { get; set; }
    }
}
