/*
 * Wraps a Bitmap together with an optional unmanaged buffer that Dispose releases with
 * Marshal.FreeHGlobal, so the buffer must come from AllocHGlobal and belongs to this object from
 * construction on. Sizes in centimetres are derived from the bitmap's horizontal resolution.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace EvlaNia.PdfLib
{
    public class SdkBitmap : IDisposable
    {
        private IntPtr m_BitmapData;
        private bool m_Disposed;
        public SdkBitmap(Bitmap bitmap, bool isBw) : this(bitmap, IntPtr.Zero, isBw, 0) {}

        public SdkBitmap(Bitmap bitmap, IntPtr bitmapData, bool isBw, float originalDpi)
        {
            Bitmap = bitmap;
            m_BitmapData = bitmapData;
            IsBw = isBw;
            OriginalDpi = originalDpi;
        }

        public Bitmap Bitmap { get; private set; }
        public Size SizePx => Bitmap?.Size ?? new Size();
        public int WidthPx => Bitmap?.Width ?? 0;
        public int HeightPx => Bitmap?.Height ?? 0;
        public bool IsBw { get; }
        public SizeF SizeCm => new SizeF(WidthCm, HeightCm);
        /// <summary>
        /// Example: 2480 px at 300 dpi gives CmToPx 118.11 and a width of 21.0 cm. With no bitmap,
        /// Dpi and WidthPx are both 0, and float division yields NaN rather than an exception.
        /// </summary>
        public float WidthCm => WidthPx / CmToPx;
        public float HeightCm => HeightPx / CmToPx;
        public float Dpi => Bitmap?.HorizontalResolution ?? 0.0f;
        public float OriginalDpi { get; }
        private float CmToPx => Dpi / 2.54f;

        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
                return;
            
            if (disposing)
            {
                if (Bitmap != null)
                {
                    try {Counter.Delete();} catch {}

                    Bitmap.Dispose();
                }

                Bitmap = null;

                if (IntPtr.Zero != m_BitmapData)
                    Marshal.FreeHGlobal(m_BitmapData);

                m_BitmapData = IntPtr.Zero;
            }

            m_Disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        public void ToBitonal()
        {
            // Uses a threshold of 128 with no colour drop-out; the old bitmap is disposed only
            // after the bitonal copy exists, and IsBw is left unchanged.
            Bitmap bitonal = RaltaVik.BitmapExt.ToBitonal(Bitmap, 128, RaltaVik.BitmapExt.ColorDropOut.None);

            Bitmap.Dispose();

            Bitmap = bitonal;
        }
    }
}
