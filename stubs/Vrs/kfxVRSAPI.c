/*
 * Stand-in for the VRS image clean-up engine (kfxVRSAPI.dll) and its start-up library (MS_InitVrs.dll),
 * which EvlaNia's VrsEngineNonMetaServer calls. Nothing on this machine serves that engine, so this is a
 * plain stand-in that lets the code run: it does no clean-up. ProcessImage writes the input image
 * unchanged as the output and reports the metrics of that image (samples per pixel and bits per sample,
 * read from its TIFF header) in the results XML the caller parses; a page is never reported blank.
 * Built as libkfxVRSAPI.so and libMS_InitVrs.so (Mono finds "X.dll" as libX.so beside the assembly).
 */
#include <stdio.h>
#include <stdlib.h>

static unsigned read16(const unsigned char *p, int little) { return little ? p[0] | p[1] << 8 : p[0] << 8 | p[1]; }
static unsigned long read32(const unsigned char *p, int little) { return little ? read16(p, 1) | (unsigned long)read16(p + 2, 1) << 16 : (unsigned long)read16(p, 0) << 16 | read16(p + 2, 0); }

/* Samples per pixel and bits per sample of the first TIFF page; 3 and 8 when the file is not a TIFF. */
static void tiff_metrics(const unsigned char *data, long size, unsigned *samples, unsigned *bits)
{
    *samples = 3; *bits = 8;
    if (size < 8 || !((data[0] == 'I' && data[1] == 'I') || (data[0] == 'M' && data[1] == 'M'))) return;
    int little = data[0] == 'I';
    unsigned long ifd = read32(data + 4, little);
    if (ifd + 2 > (unsigned long)size) return;
    unsigned count = read16(data + ifd, little);
    *samples = 1; *bits = 1;                       /* the TIFF defaults when the tags are absent */
    for (unsigned i = 0; i < count && ifd + 2 + 12 * (i + 1) <= (unsigned long)size; i++) {
        const unsigned char *entry = data + ifd + 2 + 12 * i;
        unsigned tag = read16(entry, little), type = read16(entry + 2, little);
        unsigned long n = read32(entry + 4, little);
        unsigned value = read16(entry + 8, little);
        if (tag == 258 && n > 2) {                  /* BitsPerSample stored elsewhere: read the first */
            unsigned long offset = read32(entry + 8, little);
            if (offset + 2 <= (unsigned long)size) value = read16(data + offset, little);
        }
        if (type == 4 && n == 1) value = (unsigned)read32(entry + 8, little);
        if (tag == 258) *bits = value;
        if (tag == 277) *samples = value;
    }
}

int ProcessImage(const char *inputImagePath, const char *control, const char *settings, const char *outputImagePath, char *results, unsigned int bufferSize)
{
    (void)control; (void)settings;
    FILE *in = fopen(inputImagePath, "rb");
    if (!in) return 2;
    fseek(in, 0, SEEK_END);
    long size = ftell(in);
    fseek(in, 0, SEEK_SET);
    unsigned char *buffer = size > 0 ? malloc(size) : NULL;
    if (!buffer || fread(buffer, 1, size, in) != (size_t)size) { free(buffer); fclose(in); return 3; }
    fclose(in);
    FILE *out = fopen(outputImagePath, "wb");
    if (!out) { free(buffer); return 4; }
    int written = fwrite(buffer, 1, size, out) == (size_t)size;
    unsigned samples, bits;
    tiff_metrics(buffer, size, &samples, &bits);
    free(buffer);
    if (fclose(out) != 0 || !written) return 4;
    snprintf(results, bufferSize, "<results><page id='1'><pageisblank>0</pageisblank><ImageSamplesPerPixel>%u</ImageSamplesPerPixel><ImageBitsPerSample>%u</ImageBitsPerSample></page></results>", samples, bits);
    return 0;
}

int GetVRSErrorText(int errCode, char *errText, unsigned int bufferSize, unsigned int *status)
{
    const char *text = errCode == 2 ? "Unable to read the input image." : errCode == 3 ? "Unable to read the input image's data." : errCode == 4 ? "Unable to write the output image." : NULL;
    if (!text) { *status = 1; return 0; }
    snprintf(errText, bufferSize, "%s", text);
    *status = 0;
    return 0;
}

void CloseVRS(void) { }

int InitializeVRS(void) { return 0; }
