/*
 * Stand-in for the one Windows kernel32.dll function the product calls: GetShortPathNameW (EvlaNia's
 * VrsEngine.ShortFilePaths, in MS_RunVrsApp). A Linux file system keeps no 8.3 short names, so the short
 * name of an existing path is the path itself, as on an NTFS volume with short names turned off.
 * A path that does not exist gives 0 with ENOENT (what Mono hands on as the last error).
 * The caller marshals its strings as LPTStr, which Mono passes as UTF-8 off Windows, so the strings are char.
 * Built as libkernel32.so; Mono maps kernel32.dll to itself, so EvlaNia's config (App.config) maps it here.
 */
#include <errno.h>
#include <string.h>
#include <unistd.h>

int GetShortPathNameW(const char *longPath, char *shortPath, int size)
{
    int length = (int)strlen(longPath);
    if (access(longPath, F_OK) != 0) { errno = ENOENT; return 0; }
    /* Too small a buffer: the size needed, with the terminating zero. */
    if (size <= length) return length + 1;
    memcpy(shortPath, longPath, length + 1);
    return length;
}
