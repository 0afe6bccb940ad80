/*
 * Wraps a raw window handle, fixed at construction, as an IWin32Window for Windows Forms calls
 * that take an owner.
 */
using System;
using System.Windows.Forms;

namespace RaltaVik.DirectorySelect
{
    public class Win32Window : IWin32Window
    {
        IntPtr m_Handle;

        public IntPtr Handle
        {
            get { return m_Handle; }
        }

        public Win32Window(IntPtr handle)
        {
            m_Handle = handle;
        }
    }
}
