/*
 * Publishes a COM-visible class under the CLR 4 resource-helper class ID held in Guids.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Compiler.Export
{
    [ComVisible(true), Guid(Guids.CLSID_RESHELPER_CLR4)]
    public class ResourceHelper
    {
    }
}
