using System;

namespace EvlaNia.Modes.User
{
    /// <summary>
    /// A work area of the client; Flag is its single bit in IProgramMode.ModeFlag.
    /// </summary>
    public interface IUserMode
    {
        Guid Id { get; }
        int Flag { get; }
    }
}
