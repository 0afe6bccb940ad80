using System;
using System.Drawing;

namespace EvlaNia.Modes.Program
{
    /// <summary>
    /// A kind of client program (admin or validation): its id, labels, icon, the work area it
    /// opens in, and the OR of the work-area flags (IUserMode.Flag) it offers.
    /// </summary>
    public interface IProgramMode
    {
        Guid Id { get; }
        string LabelId { get; }
        string Label { get; }
        Icon Icon { get; }
        Guid DefaultUserModeId { get; }
        int ModeFlag { get; }
    }
}
