// Stands in for WPF's System.Windows.Input.Keyboard and KeyStates (PresentationCore), which Mono lacks.
// Only the modifier keys are known, from WinForms' Control.ModifierKeys; either side's key reads as the modifier.
using System;
using System.Reflection;
using System.Windows.Forms;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Input
{
    [Flags]
    public enum KeyStates : byte
    {
        None = 0,
        Down = 1,
        Toggled = 2,
    }

    public static class Keyboard
    {
        public static KeyStates GetKeyStates(Key key)
        {
            Keys modifier;
            switch (key)
            {
                case Key.LeftCtrl: case Key.RightCtrl: modifier = Keys.Control; break;
                case Key.LeftShift: case Key.RightShift: modifier = Keys.Shift; break;
                case Key.LeftAlt: case Key.RightAlt: modifier = Keys.Alt; break;
                default: return KeyStates.None;
            }
            return (Control.ModifierKeys & modifier) == modifier ? KeyStates.Down : KeyStates.None;
        }
    }
}
