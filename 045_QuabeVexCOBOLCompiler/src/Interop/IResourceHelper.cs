/*
 * Declares an IUnknown-based COM interface under Guids.IID_RESHELPER that takes resource, icon,
 * version-entry and manifest inputs and returns int results.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Compiler.Interop
{
    [ComVisible(true)]
    [Guid(Guids.IID_RESHELPER)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IResourceHelper
    {
        /// <summary>
        /// Native callers bind by vtable slot in declaration order, so reordering these methods
        /// breaks them.
        /// </summary>
        int Initialize(string resFilename);
        int GenerateIconResource(string iconFilename);
        int AddVersionEntry(string name, string value);
        int GenerateVersionInfo(int appType);
        int UseApplicationManifestFile(string name);
        int Close();
    }
}
