/*
 * Stand-in in front of libgdiplus (Mono's System.Drawing "gdiplus") for saving a 1 bpp indexed image as TIFF, which
 * libgdiplus' TIFF encoder refuses (NotImplemented); the product writes bitonal pages as CCITT G4 TIFF (Bitmap.Save with
 * the TIFF encoder and Compression=CompressionCCITT4). Defines only the two save entry points System.Drawing calls
 * (GdipSaveImageToFile, GdipSaveImageToDelegate_linux); every other symbol comes from libgdiplus.so.0, which this
 * library needs. For the TIFF encoder and a 1 bpp indexed image it writes the page with libtiff (one strip,
 * MinIsWhite as GDI+ writes it, the asked compression, LZW when none is asked), reading the pixels, palette and
 * resolution through libgdiplus; anything else goes on to libgdiplus' own function. The build's gdiplus.config
 * (Mono's config with gdiplus mapped here) is what MONO_CONFIG names to make Mono load it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <tiffio.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } Guid;
typedef struct { Guid guid; uint32_t count; uint32_t type; void *value; } EncoderParameter;
typedef struct { uint32_t count; EncoderParameter param[1]; } EncoderParameters;
typedef struct { int x, y, width, height; } Rect;
typedef struct { uint32_t flags, count, entries[2]; } Palette;
typedef int (*PutBytes)(const void *buf, int size);

extern int GdipGetImagePixelFormat(void *image, int *format);
extern int GdipGetImageWidth(void *image, uint32_t *width);
extern int GdipGetImageHeight(void *image, uint32_t *height);
extern int GdipGetImageHorizontalResolution(void *image, float *dpi);
extern int GdipGetImageVerticalResolution(void *image, float *dpi);
extern int GdipGetImagePalette(void *image, Palette *palette, int size);
extern int GdipBitmapLockBits(void *bitmap, const Rect *rect, uint32_t flags, int format, void *data);
extern int GdipBitmapUnlockBits(void *bitmap, void *data);

static const Guid TiffEncoder = { 0x557cf405, 0x1a04, 0x11d3, { 0x9a, 0x73, 0x00, 0x00, 0xf8, 0x1e, 0xf3, 0x2e } };
static const Guid CompressionParam = { 0xe09d739d, 0xccd4, 0x44ee, { 0x8e, 0xba, 0x3f, 0xbf, 0x8b, 0xe4, 0xfc, 0x58 } };
#define Format1bppIndexed 0x00030101

static int Brightness(uint32_t argb) { return ((argb >> 16) & 255) + ((argb >> 8) & 255) + (argb & 255); }

/* 1 when this save is one this library writes: TIFF encoder and a 1 bpp indexed image. */
static int Ours(void *image, const Guid *encoder)
{
    int format = 0;
    return 0 == memcmp(encoder, &TiffEncoder, sizeof(Guid)) && 0 == GdipGetImagePixelFormat(image, &format) && Format1bppIndexed == format;
}

/* Writes the image as a one-page TIFF on fd (closed here). GDI+ status: 0 Ok, 7 Win32Error. */
static int WriteTiff(void *image, const EncoderParameters *params, int fd)
{
    uint32_t width, height;
    float xdpi, ydpi;
    Palette palette = { 0, 0, { 0xff000000, 0xffffffff } };
    int compression = COMPRESSION_LZW, status = 0;
    for (uint32_t i = 0; params && i < params->count; i++)
        if (0 == memcmp(&params->param[i].guid, &CompressionParam, sizeof(Guid)) && params->param[i].count > 0)
            switch (*(int32_t *)params->param[i].value) {
            case 3: compression = COMPRESSION_CCITTFAX3; break;
            case 4: compression = COMPRESSION_CCITTFAX4; break;
            case 5: compression = COMPRESSION_CCITTRLE; break;
            case 6: compression = COMPRESSION_NONE; break;
            }
    GdipGetImageWidth(image, &width);
    GdipGetImageHeight(image, &height);
    GdipGetImageHorizontalResolution(image, &xdpi);
    GdipGetImageVerticalResolution(image, &ydpi);
    GdipGetImagePalette(image, &palette, sizeof palette);
    /* Bit 0 is white in the file: the rows are inverted when palette entry 0 is the darker. */
    int invert = palette.count >= 2 && Brightness(palette.entries[0]) < Brightness(palette.entries[1]);

    TIFF *tif = TIFFFdOpen(fd, "gdiplus", "w");
    if (!tif) { close(fd); return 7; }
    TIFFSetField(tif, TIFFTAG_IMAGEWIDTH, width);
    TIFFSetField(tif, TIFFTAG_IMAGELENGTH, height);
    TIFFSetField(tif, TIFFTAG_BITSPERSAMPLE, 1);
    TIFFSetField(tif, TIFFTAG_SAMPLESPERPIXEL, 1);
    TIFFSetField(tif, TIFFTAG_PHOTOMETRIC, PHOTOMETRIC_MINISWHITE);
    TIFFSetField(tif, TIFFTAG_COMPRESSION, compression);
    TIFFSetField(tif, TIFFTAG_ROWSPERSTRIP, height);
    TIFFSetField(tif, TIFFTAG_PLANARCONFIG, PLANARCONFIG_CONTIG);
    TIFFSetField(tif, TIFFTAG_RESOLUTIONUNIT, RESUNIT_INCH);
    TIFFSetField(tif, TIFFTAG_XRESOLUTION, xdpi);
    TIFFSetField(tif, TIFFTAG_YRESOLUTION, ydpi);

    /* libgdiplus' BitmapData is larger than GDI+'s: room for it, the first fields as GDI+ has them. */
    struct { uint32_t width, height; int32_t stride; int32_t format; uint8_t *scan0; uint8_t rest[192]; } data;
    Rect rect = { 0, 0, (int)width, (int)height };
    memset(&data, 0, sizeof data);
    if (0 != (status = GdipBitmapLockBits(image, &rect, 1 /* ImageLockModeRead */, Format1bppIndexed, &data))) {
        TIFFClose(tif);
        return status;
    }
    tmsize_t rowBytes = (width + 7) / 8;
    uint8_t row[rowBytes > 0 ? rowBytes : 1];
    for (uint32_t y = 0; y < height && 0 == status; y++) {
        memcpy(row, data.scan0 + (intptr_t)y * data.stride, rowBytes);
        for (tmsize_t i = 0; invert && i < rowBytes; i++)
            row[i] = ~row[i];
        if (TIFFWriteScanline(tif, row, y, 0) < 0)
            status = 7;
    }
    GdipBitmapUnlockBits(image, &data);
    TIFFClose(tif);
    return status;
}

int GdipSaveImageToFile(void *image, const uint16_t *file, const Guid *encoder, const EncoderParameters *params)
{
    if (!Ours(image, encoder)) {
        int (*real)(void *, const uint16_t *, const Guid *, const EncoderParameters *) = dlsym(RTLD_NEXT, "GdipSaveImageToFile");
        return real(image, file, encoder, params);
    }
    size_t units = 0;
    while (file[units])
        units++;
    char path[4 * units + 1], *out = path;
    char *in = (char *)file;
    size_t inLeft = 2 * units, outLeft = sizeof path - 1;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &in, &inLeft, &out, &outLeft);
    iconv_close(cd);
    *out = 0;
    FILE *f = fopen(path, "wb");
    if (!f)
        return 7;
    int fd = dup(fileno(f));
    fclose(f);
    return WriteTiff(image, params, fd);
}

int GdipSaveImageToDelegate_linux(void *image, void *getBytes, PutBytes putBytes, void *seek, void *close_, void *size,
                                  const Guid *encoder, const EncoderParameters *params)
{
    if (!Ours(image, encoder)) {
        int (*real)(void *, void *, PutBytes, void *, void *, void *, const Guid *, const EncoderParameters *) =
            dlsym(RTLD_NEXT, "GdipSaveImageToDelegate_linux");
        return real(image, getBytes, putBytes, seek, close_, size, encoder, params);
    }
    /* Written to a temporary file, then handed to the stream in one pass. */
    FILE *f = tmpfile();
    if (!f)
        return 7;
    int status = WriteTiff(image, params, dup(fileno(f)));
    char buffer[65536];
    size_t n;
    rewind(f);
    while (0 == status && (n = fread(buffer, 1, sizeof buffer, f)) > 0)
        if (putBytes(buffer, (int)n) != (int)n)
            status = 7;
    fclose(f);
    return status;
}
