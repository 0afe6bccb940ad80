namespace RaltaVik.Extensions
{
    /// <summary>
    /// Ids of the image property items (EXIF/TIFF tags) the image extensions read and remove.
    /// </summary>
    public enum ImageProperty
    {
        Orientation = 274
    }
}
