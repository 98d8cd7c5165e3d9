// Pinner: the runtime's pinning helper that compiled COBOL calls around a native CALL that takes
// a pointer (054/065 OdbcBridge, 008 DSNTIAR). Pins go to the current run-unit thread's pinned list
// (CBL_DOTNET_PIN/UNPIN).
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Program
{
    public static class Pinner
    {
        /// <summary>Pins the item's bytes and gives the native address of bytes[index].</summary>
        public static IntPtr Pin(byte[] bytes, int index, IObjectControl pgInstance)
        {
            if (bytes == null)
            {
                return IntPtr.Zero;
            }
            PinnerAPI.CBL_DOTNET_PIN(new Reference(bytes, index));
            return Marshal.UnsafeAddrOfPinnedArrayElement(bytes, index);
        }

        public static void UnPin(byte[] bytes, int index, IObjectControl pgInstance)
        {
            PinnerAPI.CBL_DOTNET_UNPIN(new Reference(bytes, index));
        }

        /// <summary>Pins the item a COBOL pointer points at and gives its native address.</summary>
        public static IntPtr Pin(ulong address, IObjectControl pgInstance)
        {
            Reference item = address == 0 ? null : Reference.GetReference(address, 0, pgInstance);
            return item == null ? IntPtr.Zero : Pin(item.Bytes, item.Index, pgInstance);
        }

        public static IntPtr Pin(uint address, IObjectControl pgInstance)
        {
            return Pin((ulong)address, pgInstance);
        }

        public static void UnPin(ulong address, IObjectControl pgInstance)
        {
            Reference item = address == 0 ? null : Reference.GetReference(address, 0, pgInstance);
            if (item != null)
            {
                UnPin(item.Bytes, item.Index, pgInstance);
            }
        }

        public static void UnPin(uint address, IObjectControl pgInstance)
        {
            UnPin((ulong)address, pgInstance);
        }
    }
}
