/*
 * Sets a DevExpress MemoEdit's tab stops by sending EM_SETTABSTOPS to the handle of its inner edit
 * box through user32 SendMessage.
 */
using DevExpress.XtraEditors;
using System;
using System.Runtime.InteropServices;

namespace RaltaVik.Extensions
{

    public static class MemoEditExtension
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, MessageId msg, int wParam, int[] lParam);

        #region Api32...
        public enum MessageId : int
        {
            SetTabStops = 0xcb
        }
        #endregion Api32...

        public static void SetTabStops(this MemoEdit control, int tabWidth)
        {
            // A single tab stop repeats along the line, and Win32 measures its width in dialog
            // template units.
            SendMessage(control.MaskBox.Handle, MessageId.SetTabStops, 1, new int[] { tabWidth });
        }
    }
}
