/*
 * Stand-in for the Transym TOCR OCR engine (TOCRDll.dll, not to be had here), the calls EvlaNia's
 * OcrLib.Ocr makes (declared in OcrLib/TocrDeclares.cs): a plain stand-in that hands each job on to
 * Tesseract (Debian's tesseract-ocr, `tesseract <image> stdout tsv`).
 * TOCRDoJob_EG reads the job's image file; its results (TOCRGetJobResultsEx_EG, mode 2: a header and one
 * item per character) give each recognised word's characters spread evenly over the word's box, with the
 * word's confidence, a space (32) between the words of a line and a carriage return (13) after each line.
 * The resolution is the image's own (TIFF X/YResolution), 300 dpi when it has none. Tesseract reads the
 * page upright with its English data: the orientation reported is 0 and the dominant language English (9).
 * The job's processing options (deskew, noise and line removal, languages, character set) are not used.
 * Built as libTOCRDll.so (Mono finds it for TOCRDll.dll beside the calling assembly).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#pragma pack(push, 1)
typedef struct { int32_t StructId, JobType; const char *InputFile; int32_t PageNo; } JobInfo; /* options follow, unused */
typedef struct { int32_t StructId, XPixelsPerInch, YPixelsPerInch, NumItems; float MeanConfidence; int32_t DominantLanguage; } Header;
typedef struct { uint16_t StructId, OCRCharWUnicode, XPos, YPos, XDim, YDim; float Confidence; } Item;
#pragma pack(pop)

enum { MaxJobs = 16, ErrNoJob = 3, ErrFile = 5, ErrOcr = 8 };

typedef struct { int used, status; unsigned char *results; int size; char message[512]; } Job;
static Job jobs[MaxJobs];
static int config[8];

static Job *get(int jobNo) { return jobNo >= 0 && jobNo < MaxJobs && jobs[jobNo].used ? &jobs[jobNo] : NULL; }

int TOCRInitialise(int *jobNo, uint64_t *password)
{
    (void)password;
    for (int i = 0; i < MaxJobs; i++)
        if (!jobs[i].used) { memset(&jobs[i], 0, sizeof(Job)); jobs[i].used = 1; *jobNo = i; return 0; }
    return ErrNoJob;
}

int TOCRShutdown(int jobNo)
{
    for (int i = 0; i < MaxJobs; i++)
        if ((jobNo == -1 || jobNo == i) && jobs[i].used) { free(jobs[i].results); memset(&jobs[i], 0, sizeof(Job)); }
    return 0;
}

int TOCRSetConfig(int jobNo, int parameter, int value)
{
    (void)jobNo;
    if (parameter < 0 || parameter >= 8) return 1;
    config[parameter] = value;
    return 0;
}

int TOCRGetConfig(int jobNo, int parameter, int *value)
{
    (void)jobNo;
    if (parameter < 0 || parameter >= 8) return 1;
    *value = config[parameter];
    return 0;
}

/* TIFF X/YResolution (tags 282/283, rationals) in dots per inch; 0 when the file has none. */
static int tiffDpi(const char *file, int *x, int *y)
{
    unsigned char b[12];
    FILE *f = fopen(file, "rb");
    *x = *y = 0;
    if (!f) return 0;
    int little = fread(b, 1, 8, f) == 8 && b[0] == 'I';
#define U16(p) (little ? (p)[0] | (p)[1] << 8 : (p)[0] << 8 | (p)[1])
#define U32(p) (little ? (uint32_t)(p)[0] | (uint32_t)(p)[1] << 8 | (uint32_t)(p)[2] << 16 | (uint32_t)(p)[3] << 24 \
                       : (uint32_t)(p)[0] << 24 | (uint32_t)(p)[1] << 16 | (uint32_t)(p)[2] << 8 | (uint32_t)(p)[3])
    uint32_t ifd = U32(b + 4), unit = 2, offsets[2] = {0, 0};
    if (fseek(f, ifd, SEEK_SET) == 0 && fread(b, 1, 2, f) == 2) {
        int count = U16(b);
        for (int i = 0; i < count && fread(b, 1, 12, f) == 12; i++) {
            int tag = U16(b);
            if (tag == 282 || tag == 283) offsets[tag - 282] = U32(b + 8);
            if (tag == 296) unit = U16(b + 8);
        }
    }
    int *out[2] = {x, y};
    for (int i = 0; i < 2; i++)
        if (offsets[i] && fseek(f, offsets[i], SEEK_SET) == 0 && fread(b, 1, 8, f) == 8 && U32(b + 4)) {
            double v = (double)U32(b) / U32(b + 4);
            *out[i] = (int)(unit == 3 ? v * 2.54 + 0.5 : v + 0.5);
        }
    fclose(f);
    return *x > 0;
}

/* One UTF-8 sequence to a UTF-16 unit (characters outside the BMP become U+FFFD). */
static int utf8(const unsigned char **s)
{
    const unsigned char *p = *s;
    int c = *p++, n = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    c &= n == 3 ? 0x07 : n == 2 ? 0x0F : n == 1 ? 0x1F : 0x7F;
    for (int i = 0; i < n && (*p & 0xC0) == 0x80; i++) c = c << 6 | (*p++ & 0x3F);
    *s = p;
    return c > 0xFFFF ? 0xFFFD : c;
}

static void add(Job *job, int *capacity, Item item)
{
    Header *h = (Header *)job->results;
    if ((int)sizeof(Header) + (h->NumItems + 1) * (int)sizeof(Item) > *capacity) {
        *capacity *= 2;
        job->results = realloc(job->results, *capacity);
        h = (Header *)job->results;
    }
    memcpy(job->results + sizeof(Header) + h->NumItems * sizeof(Item), &item, sizeof(Item));
    h->NumItems++;
}

int TOCRDoJob_EG(int jobNo, JobInfo *info)
{
    Job *job = get(jobNo);
    if (!job) return ErrNoJob;
    free(job->results); job->results = NULL; job->size = 0; job->status = 0;
    FILE *test = info->InputFile ? fopen(info->InputFile, "rb") : NULL;
    if (!test) { snprintf(job->message, sizeof job->message, "Cannot open input file %s", info->InputFile ? info->InputFile : "(none)"); return ErrFile; }
    fclose(test);

    int dpiX, dpiY;
    if (!tiffDpi(info->InputFile, &dpiX, &dpiY)) dpiX = dpiY = 300;
    if (dpiY <= 0) dpiY = dpiX;

    /* The file name goes in single quotes, each quote in it closed, escaped and reopened. */
    size_t length = strlen(info->InputFile);
    char *command = malloc(4 * length + 64), *c = command;
    c += sprintf(c, "tesseract '");
    for (const char *p = info->InputFile; *p; p++) c += *p == '\'' ? sprintf(c, "'\\''") : sprintf(c, "%c", *p);
    sprintf(c, "' stdout --dpi %d tsv 2>/dev/null", dpiX);
    FILE *tsv = popen(command, "r");
    free(command);
    if (!tsv) { snprintf(job->message, sizeof job->message, "Cannot start tesseract"); return ErrOcr; }

    int capacity = 4096;
    job->results = calloc(1, capacity);
    Header *h = (Header *)job->results;
    h->XPixelsPerInch = dpiX; h->YPixelsPerInch = dpiY; h->DominantLanguage = 9;
    char row[4096], lineKey[64] = "";
    double confidenceSum = 0;
    int characters = 0;
    while (fgets(row, sizeof row, tsv)) {
        /* level page block paragraph line word left top width height conf text */
        char *field[12]; int n = 0;
        for (char *p = row; n < 12; ) { field[n++] = p; p = strchr(p, '\t'); if (!p) break; *p++ = 0; }
        if (n < 12 || strcmp(field[0], "5") != 0) continue;
        field[11][strcspn(field[11], "\r\n")] = 0;
        if (!*field[11] || strspn(field[11], " ") == strlen(field[11])) continue;
        char key[64];
        snprintf(key, sizeof key, "%s.%s.%s", field[2], field[3], field[4]);
        if (*lineKey) add(job, &capacity, (Item){0, strcmp(key, lineKey) ? 13 : 32, 0, 0, 0, 0, 1.0f});
        strcpy(lineKey, key);

        int left = atoi(field[6]), top = atoi(field[7]), width = atoi(field[8]), height = atoi(field[9]);
        float confidence = (float)atof(field[10]) / 100.0f;
        if (confidence < 0) confidence = 0;
        int codes[1024], count = 0;
        for (const unsigned char *s = (const unsigned char *)field[11]; *s && count < 1024; ) codes[count++] = utf8(&s);
        for (int i = 0; i < count; i++) {
            int x0 = left + width * i / count, x1 = left + width * (i + 1) / count;
            add(job, &capacity, (Item){0, (uint16_t)codes[i], (uint16_t)x0, (uint16_t)top, (uint16_t)(x1 - x0), (uint16_t)height, confidence});
            confidenceSum += confidence; characters++;
        }
    }
    int rc = pclose(tsv);
    h = (Header *)job->results;
    if (rc != 0) { snprintf(job->message, sizeof job->message, "tesseract could not read %s", info->InputFile); job->status = 2; return 0; }
    h->MeanConfidence = characters ? (float)(confidenceSum / characters) : 0;
    job->size = (int)sizeof(Header) + h->NumItems * (int)sizeof(Item);
    job->status = 1;
    return 0;
}

int TOCRWaitForJob(int jobNo, int *jobStatus)
{
    Job *job = get(jobNo);
    if (!job) return ErrNoJob;
    *jobStatus = job->status;
    return 0;
}

int TOCRGetJobStatusEx2(int jobNo, int *jobStatus, float *progress, int *autoOrientation, int *extraInfo)
{
    Job *job = get(jobNo);
    if (!job) return ErrNoJob;
    *jobStatus = job->status; *progress = 1.0f; *autoOrientation = 0; *extraInfo = 0;
    return 0;
}

int TOCRGetJobResultsEx_EG(int jobNo, int mode, int *resultsSize, void *results)
{
    Job *job = get(jobNo);
    (void)mode;
    if (!job || job->status != 1) return ErrNoJob;
    if (!results) { *resultsSize = job->size; return 0; }
    memcpy(results, job->results, *resultsSize < job->size ? *resultsSize : job->size);
    return 0;
}

int TOCRGetJobStatusMsg(int jobNo, char *message)
{
    Job *job = get(jobNo);
    strcpy(message, job ? job->message : "No such job");
    return 0;
}
