// Stand-in for DevExpress.Drawing.Printing.DXPaperKind (DevExpress): paper sizes, named and numbered as
// System.Drawing.Printing.PaperKind (settings hold the name).
namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Letter = 1, Ledger = 4, Legal = 5, A3 = 8, A4 = 9 }
}
