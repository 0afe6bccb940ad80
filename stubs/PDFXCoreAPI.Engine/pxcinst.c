/* Stand-in for the PDF-XChange Core API native library (PdfXCoreAPI.x86.dll / PdfXCoreAPI_2.x86.dll):
 * its one export PXC_GetInstance hands back the engine instance. The engine here is managed
 * (PDFXCoreAPI.Engine.dll, lying beside this library); PXC_GetInstance loads it into the running Mono
 * through Mono's embedding API, found in the process itself, and returns the COM interface pointer
 * that PDFXCoreAPI.Engine.Entry.GetInstance makes for it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef void *(*domain_get_fn)(void);
typedef void *(*domain_assembly_open_fn)(void *, const char *);
typedef void *(*assembly_get_image_fn)(void *);
typedef void *(*class_from_name_fn)(void *, const char *, const char *);
typedef void *(*class_get_method_from_name_fn)(void *, const char *, int);
typedef void *(*runtime_invoke_fn)(void *, void *, void **, void **);
typedef void *(*object_unbox_fn)(void *);

#define E_FAIL ((intptr_t)0x80004005L)

static void *mono_symbol(const char *name)
{
    void *symbol = dlsym(RTLD_DEFAULT, name);
    if (!symbol) {
        void *mono = dlopen("libmonosgen-2.0.so.1", RTLD_NOW | RTLD_NOLOAD);
        if (mono)
            symbol = dlsym(mono, name);
    }
    return symbol;
}

intptr_t PXC_GetInstance(void **instance)
{
    *instance = NULL;
    domain_get_fn domain_get = (domain_get_fn)mono_symbol("mono_domain_get");
    domain_assembly_open_fn domain_assembly_open = (domain_assembly_open_fn)mono_symbol("mono_domain_assembly_open");
    assembly_get_image_fn assembly_get_image = (assembly_get_image_fn)mono_symbol("mono_assembly_get_image");
    class_from_name_fn class_from_name = (class_from_name_fn)mono_symbol("mono_class_from_name");
    class_get_method_from_name_fn get_method = (class_get_method_from_name_fn)mono_symbol("mono_class_get_method_from_name");
    runtime_invoke_fn runtime_invoke = (runtime_invoke_fn)mono_symbol("mono_runtime_invoke");
    object_unbox_fn object_unbox = (object_unbox_fn)mono_symbol("mono_object_unbox");
    if (!domain_get || !domain_assembly_open || !assembly_get_image || !class_from_name || !get_method || !runtime_invoke || !object_unbox)
        return E_FAIL;

    /* The engine assembly lies beside this library. */
    Dl_info info;
    char path[4096];
    if (!dladdr((void *)PXC_GetInstance, &info) || !info.dli_fname)
        return E_FAIL;
    const char *slash = strrchr(info.dli_fname, '/');
    int dir_length = slash ? (int)(slash - info.dli_fname) : 1;
    snprintf(path, sizeof path, "%.*s/PDFXCoreAPI.Engine.dll", dir_length, slash ? info.dli_fname : ".");

    void *assembly = domain_assembly_open(domain_get(), path);
    if (!assembly)
        return E_FAIL;
    void *klass = class_from_name(assembly_get_image(assembly), "PDFXCoreAPI.Engine", "Entry");
    void *method = klass ? get_method(klass, "GetInstance", 0) : NULL;
    if (!method)
        return E_FAIL;
    void *exception = NULL;
    void *result = runtime_invoke(method, NULL, NULL, &exception);
    if (exception || !result)
        return E_FAIL;
    *instance = *(void **)object_unbox(result);
    return *instance ? 0 : E_FAIL;
}
