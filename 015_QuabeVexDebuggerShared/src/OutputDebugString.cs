/*
 * Pairs a COMP4X length with a native string pointer in two Pack = 1 structs; IntPtr is 4 or 8
 * bytes depending on process bitness, so the struct size varies with it.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct OutputDebugStringContext
    {
        public COMP4X length;
        public IntPtr debugString;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct ProcessContext
    {
        public COMP4X length;
        public IntPtr processString;
    }

}
