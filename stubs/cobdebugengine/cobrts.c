/*
 * Stand-in for the native COBOL runtime (libcobrts64_t.so), which cannot be had. The debug
 * adapter (084) loads it and asks it, through cobgetfuncaddr, to load the debug engine; this
 * one export opens the named module with dlopen and returns its handle (NULL when it fails).
 */
#include <dlfcn.h>
#include <stddef.h>

__attribute__((visibility("default"))) void *cobgetfuncaddr(int type, const char *name)
{
    (void)type;
    return name ? dlopen(name, RTLD_NOW | RTLD_GLOBAL) : NULL;
}
