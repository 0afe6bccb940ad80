/*
 * Wraps a cursor; Clear destroys its native icon handle, then disposes the cursor.
 */
using System.Windows.Forms;
using RaltaVik;

namespace EvlaNia.Controls {
	public class CursorData {
		public readonly Cursor Cursor;

		public CursorData(Cursor cursor) {
			Cursor = cursor;
		}

		public void Clear() {
			NativeMethods.DestroyIcon(Cursor.Handle);
			Cursor.Dispose();
		}
	}
}
