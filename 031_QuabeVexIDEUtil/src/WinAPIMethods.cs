/*
 * Declares comctl32 image-list functions for P/Invoke; SetLastError lets callers read failures
 * through Marshal.GetLastWin32Error, and the uint flags parameter rules out CLS compliance.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.IDE.Util
{
    [CLSCompliant(false)]
    public class WinAPIMethods
    {
        [DllImport("comctl32.dll", SetLastError = true)]
        public static extern IntPtr ImageList_Create(int cx, int cy, uint flags, int cInitial, int cGrow);

        [DllImport("comctl32.dll", SetLastError = true)]
        public static extern IntPtr ImageList_AddIcon(IntPtr himl, IntPtr hIcon);
    }
}
