/*
 * Stand-in for the one Windows shlwapi.dll function the product calls: PathIsDirectoryEmpty (EvlaNia's
 * RaltaVik.NativeMethods.IsDirectoryEmpty, which the server calls when it removes the emptied folders of an
 * import: DocumentManager.ArchiveFile, ImportFromFolderAction). True when the path is a folder holding
 * nothing but "." and ".."; false when it holds an entry, is no folder or cannot be read.
 * The caller marshals its string as LPStr, which Mono passes as UTF-8; backslashes are read as slashes.
 * Built as libShlwapi.so, the name Mono looks for when the code names Shlwapi.dll.
 */
#define _POSIX_C_SOURCE 200809L
#include <dirent.h>
#include <stdlib.h>
#include <string.h>

int PathIsDirectoryEmpty(const char *path)
{
    char *name = strdup(path), *c;
    for (c = name; *c; c++) if ('\\' == *c) *c = '/';
    DIR *directory = opendir(name);
    free(name);
    if (!directory) return 0;
    int empty = 1;
    struct dirent *entry;
    while (empty && (entry = readdir(directory)))
        empty = !strcmp(entry->d_name, ".") || !strcmp(entry->d_name, "..");
    closedir(directory);
    return empty;
}
