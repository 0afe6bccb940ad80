// Part of the DevExpress document stand-in: the size of each paper kind the code names.
using DevExpress.Drawing.Printing;

namespace DevExpress.Office
{
    internal static class PaperSizes
    {
        /// <summary>Width and height in inches, as System.Drawing.Printing.PaperKind gives them.</summary>
        public static (double Width, double Height) Inches(DXPaperKind kind)
        {
            switch (kind)
            {
                case DXPaperKind.Legal: return (8.5, 14);
                case DXPaperKind.Ledger: return (17, 11);
                case DXPaperKind.A3: return (297 / 25.4, 420 / 25.4);
                case DXPaperKind.A4: return (210 / 25.4, 297 / 25.4);
                default: return (8.5, 11);
            }
        }
    }
}
