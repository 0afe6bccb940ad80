using System;
using System.Linq;
using System.Windows.Forms;

using EvlaNia.Modes.Program;

namespace EvlaNia
{
    /// <summary>
    /// Start of the client: the program mode is named by its label id ("Admin" or "Validation") as the
    /// first argument, Admin when none is given. The licence is checked where MainForm connects to the server.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            IProgramMode mode = new IProgramMode[] { new ProgModeAdmin(), new ProgModeValidation() }
                .FirstOrDefault(m => args.Length > 0 && string.Equals(m.LabelId, args[0], StringComparison.OrdinalIgnoreCase)) ?? new ProgModeAdmin();
            Application.Run(new MainForm(mode.Id));
        }
    }
}
