/*
 * Publishes a COM-visible class under the CLR 4 type-info-helper class ID held in Guids.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Compiler.Export
{
    [ComVisible(true), Guid(Guids.CLSID_TYPEINFOHELPER_CLR4)]
    public class TypeInfoHelper
    {
    }
}
