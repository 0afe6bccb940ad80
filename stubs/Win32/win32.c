/* Stand-in for the Windows libraries user32.dll (icons and cursors), shell32.dll (see below) and urlmon.dll (Internet Explorer
 * feature controls), which Mono lacks: the native libraries libuser32.so and liburlmon.so (one source) with
 * the calls EvlaNia's RaltaVik makes on the designer's start (NativeMethods in PngLib.Png.CreateCursor,
 * WebBrowserExtension.ClickSound). A plain stand-in: X11 cursors are not made from icons here, so
 * GetIconInfo reports no bitmaps and CreateIconIndirect makes no cursor (a Cursor on handle 0 shows the
 * default one); DestroyIcon leaves the icon, which libgdiplus frees with its bitmap. Mono's WebBrowser
 * plays no navigation sounds and has no other feature controls, so CoInternetSetFeatureEnabled succeeds
 * without a change. */
#include <stdint.h>
#include <string.h>
#include <dirent.h>

typedef struct { int32_t fIcon; int32_t xHotspot; int32_t yHotspot; void *hbmMask; void *hbmColor; } ICONINFO;

int32_t GetIconInfo(void *hIcon, ICONINFO *info) { memset(info, 0, sizeof *info); return 0; }
void *CreateIconIndirect(ICONINFO *info) { return 0; }
int32_t DestroyIcon(void *hIcon) { return 1; }
/* Mono keeps the keyboard focus in its own X11 driver, out of reach of a native library: no focused window is
   reported (ImageEditor's idle handler, which asks for it, then keeps no control to give the focus back to). */
void *GetFocus(void) { return 0; }

int32_t CoInternetSetFeatureEnabled(int32_t feature, uint32_t flags, int32_t enable) { return 0; }

/* shell32: there is no shell here. A known folder is not found (its callers fall back to a folder of
   their own), a file has no shell icon, and no shell item is made. */
int32_t SHGetKnownFolderPath(const void *rfid, uint32_t flags, void *token, void **path) { *path = 0; return (int32_t)0x80004005; }
void *SHGetFileInfo(const void *path, uint32_t attributes, void *info, uint32_t size, uint32_t flags) { return 0; }
int32_t SHCreateItemFromParsingName(const void *path, void *bindContext, const void *riid, void **item) { *item = 0; return (int32_t)0x80004001; }

/* shlwapi: PathIsDirectoryEmpty (RaltaVik's NativeMethods, the folder importer's clean-up), as Windows answers it:
   true only for an existing folder that holds no entries. */
int32_t PathIsDirectoryEmpty(const char *path)
{
    DIR *dir = opendir(path);
    struct dirent *entry;
    int32_t empty = 1;
    if (!dir) return 0;
    while (empty && (entry = readdir(dir)))
        if (strcmp(entry->d_name, ".") && strcmp(entry->d_name, "..")) empty = 0;
    closedir(dir);
    return empty;
}
