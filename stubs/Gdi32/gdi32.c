/*
 * Stand-in for the one Windows gdi32.dll function EvlaNia's PdfLib calls: DeleteObject, freeing the HBITMAP that
 * Bitmap.GetHbitmap made (Pdf.ReplaceBitmap). Mono maps gdi32.dll to libgdiplus, which has no DeleteObject; there an
 * HBITMAP is a copy of the bitmap made by libgdiplus (GdipCreateHBITMAPFromBitmap), so deleting it disposes that copy.
 * Built as libgdi32.so against libgdiplus (the instance Mono's System.Drawing has loaded); EvlaNia's config
 * (App.config) maps gdi32.dll here. Nonzero on success, as DeleteObject.
 */
extern int GdipDisposeImage(void *image);

int DeleteObject(void *hObject)
{
    return hObject != 0 && GdipDisposeImage(hObject) == 0;
}
