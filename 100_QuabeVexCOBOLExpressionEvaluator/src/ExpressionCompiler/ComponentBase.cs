/*
 * Defines a fixed 16-byte message block of four 32-bit integers, which the interop marshaller
 * turns into bytes and rebuilds from them. Also defines a base component whose virtual SendHigher
 * and SendLower return null unless a subclass overrides them.
 */
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    /// <summary>
    /// Pack = 1 with four Int32 fields gives a 16-byte layout with no padding, which both
    /// conversions below rely on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CustomMessageBlock
    {
        public Int32 rowsToReturn; // -1 means return all rows
        public Int32 sequenceIndex;
        public Int32 childStartIndex;
        public Int32 cdi2Handle;

        public byte[] ToByteArray()
        {
            try
            {
                int size = Marshal.SizeOf<CustomMessageBlock>();
                byte[] bt = new byte[size];
                IntPtr ptr = Marshal.AllocHGlobal(size);

                // Copy in the data
                Marshal.StructureToPtr(this, ptr, false);
                Marshal.Copy(ptr, bt, 0, size);
                Marshal.FreeHGlobal(ptr);

                return bt;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads the first 16 bytes of the buffer. On a null or shorter buffer the exception is
        /// swallowed and a zeroed block is returned, so rowsToReturn is 0, not -1.
        /// </summary>
        public static CustomMessageBlock CreateMessageBlock(byte[] bytes)
        {
            try
            {
                var byteCount = Marshal.SizeOf<CustomMessageBlock>();
                var ptr = Marshal.AllocCoTaskMem(byteCount);
                Marshal.Copy(bytes, 0, ptr, byteCount);
                var data = Marshal.PtrToStructure<CustomMessageBlock>(ptr);
                Marshal.FreeCoTaskMem(ptr);
                return data;
            }
            catch
            {
                return new CustomMessageBlock();
            }
        }
    }

         
        /// <summary>
        /// The two virtual methods answer the custom-message receiver calls. Each returns null, so
        /// a derived component responds only to the direction it overrides.
        /// </summary>
        public class ComponentBase: IDkmCustomMessageForwardReceiver, IDkmCustomMessageCallbackReceiver
        {
            public virtual DkmCustomMessage SendHigher(DkmCustomMessage customMessage)
            {
                return null;
            }

            public virtual DkmCustomMessage SendLower(DkmCustomMessage customMessage)
            {
                return null;
            }

        }
}
