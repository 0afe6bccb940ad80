/*
 * Reports whether Ctrl, Shift or Alt is held, counting the left or right key alike, using the WPF
 * keyboard state.
 */
using System.Windows.Input;

namespace RaltaVik
{
    public static class KeyBoard
    {
        public static bool IsControlKeyDown()
        {
            // Masking with Down ignores the Toggled bit that GetKeyStates can also set.
            return (Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) == KeyStates.Down || (Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) == KeyStates.Down;
        }

        public static bool IsShiftKeyDown()
        {
            return (Keyboard.GetKeyStates(Key.LeftShift) & KeyStates.Down) == KeyStates.Down || (Keyboard.GetKeyStates(Key.RightShift) & KeyStates.Down) == KeyStates.Down;
        }

        public static bool IsAltKeyDown()
        {
            return (Keyboard.GetKeyStates(Key.LeftAlt) & KeyStates.Down) == KeyStates.Down || (Keyboard.GetKeyStates(Key.RightAlt) & KeyStates.Down) == KeyStates.Down;
        }
    }
}
