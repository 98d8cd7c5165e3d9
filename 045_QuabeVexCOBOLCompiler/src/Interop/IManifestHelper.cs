/*
 * Declares an IUnknown-based COM interface under Guids.IID_MANIFESTHELPER whose two methods return
 * int results.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Compiler.Interop
{
    [ComVisible(true)]
    [Guid(Guids.IID_MANIFESTHELPER)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManifestHelper
    {
        int NoManifest();
        int UseApplicationManifestFile(string manifestFilename);
    }
}
