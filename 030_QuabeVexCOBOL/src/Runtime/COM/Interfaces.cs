/*
 * Declares the COM interop surface for enumerating and managing the global assembly cache. It
 * holds the flag and status enums, the AssemblyInfo structure filled by QueryAssemblyInfo, and the
 * IAssemblyCache, IAssemblyEnum and IAssemblyName interfaces. An IAssemblyEnum created through
 * NativeMethods.CreateAssemblyEnum hands out IAssemblyName objects, whose display names are read
 * with GetDisplayName and the display flags. Every interface method is PreserveSig, so callers
 * receive the HRESULT as an int and must check it themselves instead of catching exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QuabeVex.COBOL.Runtime.COM
{
#region Enums

    [Flags]
    internal enum AssemblyCacheFlags {

        /// <summary>
        /// The only value defined here; it is passed to CreateAssemblyEnum to select the global
        /// cache.
        /// </summary>
        GAC = 2,
    };

    /// <summary>
    /// Values count up by one from 0, so Uninstalled is 1 and ReferenceNotFound is 6;
    /// UninstallAssembly reports one of them through its out parameter.
    /// </summary>
    internal enum AssemblyCacheUninstallDisposition {
        Unknown = 0,
        Uninstalled,
        StillInUse,
        AlreadyUninstalled,
        DeletePending,
        HasInstallReference,
        ReferenceNotFound,
    };

    /// <summary>
    /// Force takes the next value, 2.
    /// </summary>
    internal enum AssemblyCommitFlags {
        Default = 1,
        Force
    };

    [Flags]
    internal enum AssemblyNameDisplayFlags {
        VERSION = 1,
        CULTURE = 2,
        PUBLIC_KEY_TOKEN = 4,
        PROCESSORARCHITECTURE = 32,
        RETARGETABLE = 128,
        /// <summary>
        /// Combines every flag above: 1 + 2 + 4 + 32 + 128 = 167.
        /// </summary>
        ALL = VERSION | CULTURE | PUBLIC_KEY_TOKEN | PROCESSORARCHITECTURE | RETARGETABLE
    };

    /// <summary>
    /// CANOF_PARSE_DISPLAY_NAME asks CreateAssemblyNameObject to parse the given string as a
    /// display name.
    /// </summary>
    internal enum CreateAssemblyNameObjectFlags {
        CANOF_DEFAULT = 0,
        CANOF_PARSE_DISPLAY_NAME = 1,
    };

#endregion //Enums

    #region Structs


    /// <summary>
    /// Passed by ref to QueryAssemblyInfo, so the field order and types form the native layout and
    /// must stay as they are.
    /// </summary>
    internal struct AssemblyInfo { /* .net, implicit default ctor */

        internal Int32 cbAssemblyInfo;
        internal Int32 assemblyFlags;
        internal Int64 assemblySizeInKB;
        /// <summary>
        /// Marshalled as a pointer to a wide-character string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string currentAssemblyPath;
        internal Int32 cchBuf; // size of path buf.
    };

#endregion //Structs

#region Interfaces

    /// <summary>
    /// For a ComImport interface the declaration order is the vtable order, so the Reserved methods
    /// hold their slots, and no method may be reordered, removed or inserted.
    /// </summary>
    [ComImport]

    [Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IAssemblyCache {

        /// <summary>
        /// PreserveSig hands back the HRESULT instead of throwing; a negative value means failure.
        /// </summary>
        [PreserveSig]
        int UninstallAssembly(Int32 flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, InstallReference refData, out AssemblyCacheUninstallDisposition disposition);

        [PreserveSig]
        int QueryAssemblyInfo(Int32 flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, ref AssemblyInfo assemblyInfo);

        [PreserveSig]
        int Reserved(Int32 flags, IntPtr pvReserved, out Object ppAsmItem, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName);

        [PreserveSig]
        int Reserved(out Object ppAsmScavenger);

        [PreserveSig]
        int InstallAssembly(Int32 flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyFilePath, InstallReference refData);
     }

    [ComImport]
    [Guid("21b8916c-f28e-11d2-a473-00c04f8ef448")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IAssemblyEnum {

        /// <summary>
        /// The returned HRESULT must be checked before ppName is used.
        /// </summary>
        [PreserveSig]
        int GetNextAssembly(IntPtr pvReserved, out IAssemblyName ppName, Int32 flags);

        [PreserveSig]
        int Reset();

        [PreserveSig]
        int Clone(out IAssemblyEnum ppEnum);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CD193BC0-B4BC-11d2-9833-00C04FC31D2E")]
    internal interface IAssemblyName {

        [PreserveSig]
        int SetProperty(int PropertyId, IntPtr pvProperty, Int32 cbProperty);

        [PreserveSig]
        int GetProperty(int PropertyId, IntPtr pvProperty, ref Int32 pcbProperty);

        [PreserveSig]
        int Finalize();

        /// <summary>
        /// pccDisplayName carries the buffer capacity in characters going in and the needed or
        /// written length coming out.
        /// </summary>
        [PreserveSig]
        int GetDisplayName(StringBuilder pDisplayName, ref int pccDisplayName, int displayFlags);

        [PreserveSig]
        int Reserved(ref Guid guid, object obj1, object obj2, String string1, Int64 llFlags, IntPtr pvReserved, int cbReserved, out IntPtr ppv);

        [PreserveSig]
        int GetName(ref int pccBuffer, StringBuilder pwzName);

        [PreserveSig]
        int GetVersion(out int versionHi, out int versionLow);

        [PreserveSig]
        int IsEqual(IAssemblyName pAsmName, Int32 cmpFlags);

        [PreserveSig]
        int Clone(out IAssemblyName pAsmName);
    }

#endregion //Interfaces
}
