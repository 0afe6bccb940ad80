/*
 * Entry point: enables visual styles, applies a named skin to the default look-and-feel, then runs
 * Form1 until it closes.
 */
namespace MachineInfo
{
    using System;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UserLookAndFeel.Default.SetSkinStyle("Office 2013");
            Application.Run(new Form1());
        }
    }
}
