/*
 * Declares native entry points in ODBCRW64.DLL as static extern methods so managed code can call
 * them directly. Every binding uses the cdecl calling convention, returns an int and takes an
 * Int64 as its last argument. The IntPtr parameters carry unmanaged addresses, so callers must
 * allocate or pin that memory and keep it valid for the whole call. Each import sets SetLastError,
 * so the native error code can be read with Marshal.GetLastWin32Error right after a call, before
 * another interop call replaces it.
 */
using System;
using System.Runtime.InteropServices;

internal class Module
{
    /// <summary>
    /// This is the only binding with a named parameter, and it takes just the Int64 sessionId with
    /// no pointers.
    /// </summary>
    [DllImport("ODBCRW64.DLL", EntryPoint = "CleanUpSessData", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int CleanUpSessData(
        Int64 sessionId);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOAALOC", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOAALOC(
        Int16 A_0,
        Int16 A_1,
        Int16 A_2,
        IntPtr A_3,
        Int64 A_4);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOACALL", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOACALL(
        Int16 A_0,
        Int16 A_1,
        Int16 A_2,
        Int16 A_3,
        IntPtr A_4,
        Int64 A_5);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOASETI", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOASETI(
        IntPtr A_0,
        Int64 A_1);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOASETS", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOASETS(
        UInt16 A_0,
        IntPtr A_1,
        IntPtr A_2,
        Int64 A_3);

    /// <summary>
    /// Parameter widths must match the native signature exactly. This binding differs from ILOASTLV
    /// only in its fourth argument, a UInt16 here and a UInt32 there, so the two are not
    /// interchangeable.
    /// </summary>
    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOASETV", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOASETV(
        Int16 A_0,
        Int16 A_1,
        Int16 A_2,
        UInt16 A_3,
        IntPtr A_4,
        IntPtr A_5,
        int A_6,
        Int64 A_7);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOASTLV", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOASTLV(
        Int16 A_0,
        Int16 A_1,
        Int16 A_2,
        UInt32 A_3,
        IntPtr A_4,
        IntPtr A_5,
        int A_6,
        Int64 A_7);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOASTOP", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOASTOP(
        IntPtr A_0,
        Int64 A_1);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOASTRT", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOASTRT(
        IntPtr A_0,
        IntPtr A_1,
        IntPtr A_2,
        Int64 A_3);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOAUSDA", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOAUSDA(
        Int16 A_0,
        IntPtr A_1,
        IntPtr A_2,
        Int64 A_3);

    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOGINTP", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOGINTP(
        UInt16 A_0,
        UInt16 A_1,
        IntPtr A_2,
        IntPtr A_3,
        Int64 A_4);

    /// <summary>
    /// This takes the same four leading Int16 arguments as ILOACALL, plus a UInt16 before the
    /// pointer.
    /// </summary>
    [DllImport("ODBCRW64.DLL", EntryPoint = "ILOXCALL", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int ILOXCALL(
        Int16 A_0,
        Int16 A_1,
        Int16 A_2,
        Int16 A_3,
        UInt16 A_4,
        IntPtr A_5,
        Int64 A_6);
}
