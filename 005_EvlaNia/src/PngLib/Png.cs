/*
 * Builds a mouse cursor from a bitmap in the application resources and wraps it in CursorData. It
 * reads the bitmap's icon info, marks it as a cursor with a hotspot, creates the cursor, then
 * deletes the native bitmaps and icon handle it obtained.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Controls;

namespace EvlaNia.PngLib {
    public class Png {
        public static CursorData CreateCursor( string resourceName ) {

            using ( var bitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject( resourceName ) ) {
                var ptr     = bitmap.GetHicon();
                var tmp     = new NativeMethods.IconInfo();
                NativeMethods.GetIconInfo( ptr, ref tmp );
                tmp.fIcon   = false;
                // Integer math puts the hotspot three eighths in: a 32x32 bitmap gives (12, 12).
                tmp.xHotspot= ( bitmap.Width * 3 / 8 );
                tmp.yHotspot= ( bitmap.Height * 3 / 8 );
                var cur     = new Cursor( NativeMethods.CreateIconIndirect( ref tmp ) );

                if ( IntPtr.Zero != tmp.hbmMask )
                    NativeMethods.DeleteObject( tmp.hbmMask );

                if ( IntPtr.Zero != tmp.hbmColor )
                    NativeMethods.DeleteObject( tmp.hbmColor );

                NativeMethods.DestroyIcon( ptr );

                return new CursorData(cur);
            }
        }
    }
}
