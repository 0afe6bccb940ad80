/*
 * Produces a framed thumbnail for a file through the Windows Shell. GetHBitmap turns the path into
 * a shell item and obtains a GDI bitmap from it. GetThumbnail deletes that handle after
 * GetBitmapFromHBitmap has copied it into a managed Bitmap, which for 32-bit images gets a border
 * and drop shadow. One thumbnail cache object is created on first use and kept for all later
 * calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RaltaVik
{
    public class Thumbnail
    {
        private static NativeMethods.IThumbnailCache m_ThumbnailCache = null;

        public static System.Drawing.Bitmap GetThumbnail(string fileName, int size)
        {
            // Asks for 5 pixels less than size because the frame adds 5 to each dimension: for
            // size 100, a 95x95 image becomes a 100x100 result.
            var hBitmap = GetHBitmap(System.IO.Path.GetFullPath(fileName), size - 5);
            try
            {
                return GetBitmapFromHBitmap(hBitmap);
            }
            finally
            {
                // Image.FromHbitmap copies the pixels, so the GDI handle is deleted here even if
                // conversion throws.
                NativeMethods.DeleteObject(hBitmap);
            }
        }
        private static System.Drawing.Bitmap GetBitmapFromHBitmap(IntPtr nativeHBitmap)
        {
            EvlaNia.Counter.Create();
            var bmp = Image.FromHbitmap(nativeHBitmap);

            // Fewer than 32 bits per pixel means there is no alpha channel, so the bitmap is
            // returned without a frame.
            if (32 > Bitmap.GetPixelFormatSize(bmp.PixelFormat))
                return bmp; // Not transparent

            var bmpdata = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size), ImageLockMode.ReadOnly, bmp.PixelFormat);
            EvlaNia.Counter.Create();
            var newBmp = new Bitmap(bmp.Width + 5, bmp.Height + 5, PixelFormat.Format32bppArgb);

            newBmp.MakeTransparent();
            using (var grap = Graphics.FromImage(newBmp))
            {
                // Transfer the white background to a shadow
                using (var shadow = new SolidBrush(Color.FromArgb(50, Color.Black)))
                {
                    // For a w x h image, the border covers 0..w+1, the image sits at offset 1 on
                    // white, and the shadow spans 3..w+4, filling the 5 extra pixels.
                    grap.FillRectangle(shadow, new Rectangle(new Point(3, 3), new Size(bmp.Width + 4 - 2, bmp.Height + 4 - 2)));
                }
                // Border
                using (var border = new Pen(Color.FromArgb(130, Color.Black)))
                {
                    grap.DrawRectangle(border, new Rectangle(new Point(0, 0), new Size(bmp.Width + 1, bmp.Height + 1)));
                }
                // White
                grap.FillRectangle(System.Drawing.Brushes.White, new Rectangle(new Point(1, 1), bmp.Size));
            }

            try
            {
                for (int j = 0; j < bmpdata.Height; ++j)
                {
                    for (int i = 0; i < bmpdata.Width; ++i)
                    {
                        // Reads each pixel as a 32-bit ARGB value, using the stride for rows and 4
                        // bytes per column; this relies on the 32-bit check above.
                        var value = Marshal.ReadInt32(bmpdata.Scan0, bmpdata.Stride * j + 4 * i);
                        var color = Color.FromArgb(value);
                        newBmp.SetPixel(i + 1, j + 1, color);
                    }
                }
            }
            finally
            {
                bmp.UnlockBits(bmpdata);
            }
            EvlaNia.Counter.Delete();

            bmp.Dispose();
            return newBmp;
        }
        private static IntPtr GetHBitmap(string fileName, int size)
        {
            NativeMethods.IShellItem shellItem = null;
            try
            {
                const string IID_IShellItem = "7E9FB0D3-919F-4307-AB2E-9B1860310C93";
                Guid shellItem2Guid = new Guid(IID_IShellItem);

                NativeMethods.HResult resultItem = NativeMethods.SHCreateItemFromParsingName(fileName, IntPtr.Zero, shellItem2Guid, out shellItem);

                // Any result other than Ok is thrown as the matching exception, here and after
                // each later native call.
                if (resultItem != NativeMethods.HResult.Ok)
                    throw Marshal.GetExceptionForHR((int)resultItem);

                Guid cacheGuid;
                IntPtr cacheHandler;
                NativeMethods.HResult hr;

                if (null == m_ThumbnailCache)
                {
                    const string IID_IUnknown = "{00000000-0000-0000-C000-000000000046}";
                    const string CLSID_LocalThumbnailCache = "{50EF4544-AC9F-4A8E-B21B-8A26180DB13F}";

                    Guid CLSID_LocalThumbnailCache_Guid = new Guid(CLSID_LocalThumbnailCache);
                    cacheGuid = new Guid(IID_IUnknown); // IID of type IUnknown

                    // Creates the cache in-process under the IUnknown IID, then wraps it and casts
                    // it to IThumbnailCache.
                    hr = NativeMethods.CoCreateInstance(CLSID_LocalThumbnailCache_Guid, IntPtr.Zero, NativeMethods.ClsCtx.InProc, cacheGuid, out cacheHandler);

                    if (hr != NativeMethods.HResult.Ok)
                        throw Marshal.GetExceptionForHR((int)hr);

                    m_ThumbnailCache = (NativeMethods.IThumbnailCache)Marshal.GetObjectForIUnknown(cacheHandler);
                }

                NativeMethods.ISharedBitmap sharedBitmap;
                NativeMethods.WtsCacheFlags flags;
                NativeMethods.WtsThumbnailId thumbnailId;
                hr = m_ThumbnailCache.GetThumbnail(shellItem, (uint)size, NativeMethods.WtsFlags.Extract, out sharedBitmap, out flags, out thumbnailId);
                if (hr != NativeMethods.HResult.Ok)
                    throw Marshal.GetExceptionForHR((int)hr);

                IntPtr hbitmap;
                // The cast queries the shell item for IShellItemImageFactory. The caller owns the
                // returned HBITMAP, which is why GetThumbnail deletes it.
                hr = ((NativeMethods.IShellItemImageFactory)shellItem).GetImage(new NativeMethods.Size(size, size), NativeMethods.ThumbnailOptions.None, out hbitmap);

                if (hr != NativeMethods.HResult.Ok)
                    throw Marshal.GetExceptionForHR((int)hr);

                return hbitmap;
            }
            finally
            {
                if (shellItem != null)
                {
                    // The shell item is released whether or not a call failed; the cached
                    // m_ThumbnailCache stays alive.
                    Marshal.ReleaseComObject(shellItem);
                }
            }
        }
    }
}
