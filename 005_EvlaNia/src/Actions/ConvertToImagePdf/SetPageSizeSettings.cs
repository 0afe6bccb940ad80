namespace EvlaNia.Actions.ConvertToImagePdf
{
    /// <summary>
    /// How low-resolution images are fitted to the page size when they become PDF pages.
    /// </summary>
    public class SetPageSizeSettings
    {
        /// <summary>
        /// The bit flags of the workflow's fit types (the int every setup receives), in the order
        /// the import screens list them.
        /// </summary>
        public static class FitModeImage
        {
            public const int FitPage = 1;
            public const int FitWidth = 2;
            public const int FitHeight = 4;
            public const int Stretch = 8;
        }
    }
}
