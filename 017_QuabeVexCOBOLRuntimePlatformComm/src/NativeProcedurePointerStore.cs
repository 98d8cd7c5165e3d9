/*
 * Keeps loaded unmanaged libraries keyed by module file name, compared case-insensitively under
 * the current culture, and looks up native procedure pointers across them. Each store instance
 * holds its own libraries. The static GlobalStoreMap maps entry-point names to file names, and
 * GlobalStore caches libraries loaded through that map. Methods ending in _UNSAFE take no lock
 * themselves; the callers shown here lock the store instance or GlobalStoreMap first.
 */
using System;
using System.Collections.Generic;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

/// <summary>
/// A store of all the registered UnmanagedLibrarys. 
/// (Native COBOL programs are external DLLs and are registered in this way)
/// </summary>
public sealed partial class NativeProcedurePointerStore
{
    internal readonly Dictionary<string, IUnmanagedLibrary> Store =
        new Dictionary<string, IUnmanagedLibrary>(StringComparer.CurrentCultureIgnoreCase);
    
    /// <summary>
    /// A null store is reported as an ArgumentException naming the parameter. Returns the library
    /// handle, or IntPtr.Zero when the library could not be loaded.
    /// </summary>
    public static IntPtr RegisterUnmanagedLibrary(NativeProcedurePointerStore nativeProcStore,
        string filename)
    {
        if (nativeProcStore == null) {
            throw new ArgumentException(
                "RegisterUnmanagedLibrary has been invoked after EndRunUnit",
                "nativeProcStore");
        }

        using (var lk = new SafeThreadLock(nativeProcStore)) {
            IUnmanagedLibrary lib =
                RegisterUnmanagedLibrary_UNSAFE(nativeProcStore.Store, filename);
            return (lib == null) ? IntPtr.Zero : lib.HLibrary;
        }
    }

    private static readonly Dictionary<string, string> GlobalStoreMap =
        new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
    
    private static readonly Dictionary<string, IUnmanagedLibrary> GlobalStore =
        new Dictionary<string, IUnmanagedLibrary>(StringComparer.CurrentCultureIgnoreCase);
    
    public static void RegisterUnmanagedLibrary_Global(string entryPoint, string filename)
    {
        using (var lk = new SafeThreadLock(GlobalStoreMap)) {
            // The first registration for an entry point wins; later file names for it are ignored.
            if (!GlobalStoreMap.ContainsKey(entryPoint)) {
                GlobalStoreMap.Add(entryPoint, filename);
            }
        }
    }
    
    /// <summary>
    /// The library is loaded, or reused, only when a procedure from a globally registered entry
    /// point is first looked up. GlobalStore is touched only under the GlobalStoreMap lock.
    /// </summary>
    private static IUnmanagedLibrary GetUnmanagedLibraryForKnownEntryPoint(string entryPoint)
    {
        using (var lk = new SafeThreadLock(GlobalStoreMap)) {
            if (GlobalStoreMap.ContainsKey(entryPoint)) {
                string filename = GlobalStoreMap[entryPoint];
                return RegisterUnmanagedLibrary_UNSAFE(GlobalStore, filename);
            }
            return null;
        }
    }
    
    private static IUnmanagedLibrary RegisterUnmanagedLibrary_UNSAFE(
        Dictionary<string, IUnmanagedLibrary> dllStore, string filename)
    {
        // Normalising to an already loaded module's full file name lets a library stored under
        // that name be found again when asked for by a shorter name.
        filename = UnmanagedLibrary.CheckLoadedModuleFilename(filename);

        if (dllStore.ContainsKey(filename))
            return (dllStore[filename]);

        IUnmanagedLibrary lib = UnmanagedLibrary.Create(filename);

        if (lib != null && lib.IsLoaded) {
            // Stored under the name the loaded module reports. A library that fails to load is not
            // stored and returns null, so a later call tries again.
            dllStore.Add(lib.GetModuleFilename(), lib);
            return lib;
        }

        return null;
    }
    
    /// <summary>
    /// Searches this store's libraries first, in dictionary enumeration order, and falls back to
    /// the global entry-point map only when none of them yields a pointer.
    /// </summary>
    public NativeProcedurePointer GetNativeProcedurePointer_UNSAFE(string programOrEntryPoint)
    {
        foreach (IUnmanagedLibrary lib in Store.Values) {
            NativeProcedurePointer nativePtr =
                GetNativeProcedurePointer_UNSAFE(lib, programOrEntryPoint);
            if (nativePtr != null)
                return nativePtr;
        }
        IUnmanagedLibrary libFromEntryPoint =
            GetUnmanagedLibraryForKnownEntryPoint(programOrEntryPoint);
        if (libFromEntryPoint != null) {
            return GetNativeProcedurePointer_UNSAFE(libFromEntryPoint, programOrEntryPoint);
        }

        return null;
    }
}
