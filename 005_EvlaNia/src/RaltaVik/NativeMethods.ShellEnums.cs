namespace RaltaVik
{
    public partial class NativeMethods
    {
        // The shell's WTS_ALPHATYPE, SIGDN and WTS_CACHEFLAGS, as the COM interfaces above declare
        // them (only the values the declarations need).
        public enum WtsAlphaType : uint
        {
            Unknown = 0,
            Rgb = 1,
            Argb = 2
        }

        public enum SigDN : uint
        {
            NormalDisplay = 0x00000000,
            FileSysPath = 0x80058000
        }

        [System.Flags]
        public enum WtsCacheFlags : uint
        {
            Default = 0x00000000,
            LowQuality = 0x00000001,
            Cached = 0x00000002
        }
    }
}
