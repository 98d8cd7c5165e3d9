/*
 * Declares entry points into the native ODBCRW32.DLL library so managed code can call them as
 * static methods of Module. Each function returns a 32-bit integer, and each one takes a 64-bit
 * integer as its last argument; CleanUpSessData takes only that value, named a session id. Pointer
 * arguments cross as IntPtr, so callers must supply memory that stays valid for the length of each
 * call.
 */
using System;

using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime;

#pragma warning disable CS0108

/// <summary>
/// Holds no state, and every member is static, so callers use the class without creating an
/// instance.
/// </summary>
internal class Module
{
    /// <summary>
    /// SetLastError on each import lets callers read the native error code with
    /// Marshal.GetLastWin32Error right after a call, before another native call can overwrite it.
    /// </summary>
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 CleanUpSessData(Int64 sessionId);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOAALOC(System.Int16 AI, System.Int16 DTVAL1, System.Int16 DTVAL2, System.IntPtr address3, Int64 address4);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOACALL(System.Int16 AI, System.Int16 DTVAL1, System.Int16 DTVAL2, System.Int16 DTVAL3, System.IntPtr address4, Int64 address5);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOASETI(System.IntPtr address0, Int64 address1);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOASETS(System.UInt16 XOCCUR, System.IntPtr address1, System.IntPtr address2, Int64 address3);
    /// <summary>
    /// ILOASETV and ILOASTLV both pass two pointers and a 32-bit VLEN; they differ in the
    /// occurrence argument, UInt16 here against UInt32 in ILOASTLV.
    /// </summary>
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOASETV(System.Int16 AI, System.Int16 DTVAL1, System.Int16 DTVAL2, System.UInt16 VOCCUR,
                              System.IntPtr address4, System.IntPtr address5, System.Int32 VLEN, Int64 address7);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOASTLV(System.Int16 AI, System.Int16 DTVAL1, System.Int16 DTVAL2, System.UInt32 UOCCUR, System.IntPtr address4,
                              System.IntPtr address5, System.Int32 VLEN, Int64 address7);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOASTOP(System.IntPtr address0, Int64 address1);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOASTRT(System.IntPtr address0, System.IntPtr address1, System.IntPtr address2, Int64 address3);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOAUSDA(System.Int16 HOSTDA, System.IntPtr address1, System.IntPtr address2, Int64 address3);
    /// <summary>
    /// LANGIDX is an unsigned 16-bit value here and in ILOXCALL, so a value passed to one fits the
    /// other without conversion.
    /// </summary>
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOGINTP(System.UInt16 LANGIDX, System.UInt16 PRECOLREF, System.IntPtr address2, System.IntPtr address3,
                              Int64 address4);
    [DllImport("ODBCRW32.DLL", SetLastError = true)]
    public extern static
        System.Int32 ILOXCALL(System.Int16 AI, System.Int16 DTVAL1, System.Int16 DTVAL2, System.Int16 DTVAL3, System.UInt16 LANGIDX,
                              System.IntPtr address5, Int64 address6);
}
#pragma warning restore CS0108
