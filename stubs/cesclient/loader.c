/*
 * Stand-in for the two Windows loader calls (kernel32 LoadLibrary and GetProcAddress) through which
 * 031's CESClient and LicenseFeatureHelper reach the licence client library. Under Mono,
 * QuabeVex.IDE.Util.dll.config maps those two imports here; they load and look up with dlopen and
 * dlsym. A name that dlopen does not find is also tried in this library's own folder.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

void *LoadLibrary(const char *name)
{
    void *handle = dlopen(name, RTLD_NOW);
    Dl_info self;
    if (handle == NULL && name != NULL && strchr(name, '/') == NULL && dladdr((void *)LoadLibrary, &self) && self.dli_fname != NULL)
    {
        char path[4096];
        const char *slash = strrchr(self.dli_fname, '/');
        snprintf(path, sizeof path, "%.*s/%s", slash ? (int)(slash - self.dli_fname) : 1, slash ? self.dli_fname : ".", name);
        handle = dlopen(path, RTLD_NOW);
    }
    return handle;
}

void *GetProcAddress(void *module, const char *name)
{
    return module == NULL ? NULL : dlsym(module, name);
}
