using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Pins a byte array so that native code can use its address (CALLs of native routines,
    /// CBL_DOTNET_PIN). The pin is released by Dispose or Remove.
    /// </summary>
    [CLSCompliant(false)]
    public sealed class PinnedObject : IDisposable
    {
        private GCHandle handle;

        public PinnedObject(object target)
            : this(target, false)
        {
        }

        public PinnedObject(object target, bool usePerformanceCounters)
        {
            if (target != null)
            {
                handle = GCHandle.Alloc(target, GCHandleType.Pinned);
            }
        }

        public IntPtr GetAddressAsIntPtr()
        {
            return handle.IsAllocated ? handle.AddrOfPinnedObject() : IntPtr.Zero;
        }

        public void Dispose()
        {
            if (handle.IsAllocated)
            {
                handle.Free();
            }
        }

        /// <summary>Pins bytes for the thread until Remove (index is the item's position, kept for symmetry).</summary>
        public static void Add(byte[] bytes, int index, RunUnitThread ruThread)
        {
            if (bytes == null || ruThread == null)
            {
                return;
            }
            if (ruThread.PinnedData == null)
            {
                ruThread.PinnedData = new System.Collections.Hashtable();
            }
            if (!ruThread.PinnedData.Contains(bytes))
            {
                ruThread.PinnedData[bytes] = new PinnedObject(bytes);
            }
        }

        public static void Remove(byte[] bytes, RunUnitThread ruThread)
        {
            if (bytes == null || ruThread == null || ruThread.PinnedData == null)
            {
                return;
            }
            PinnedObject pin = ruThread.PinnedData[bytes] as PinnedObject;
            if (pin != null)
            {
                pin.Dispose();
                ruThread.PinnedData.Remove(bytes);
            }
        }
    }
}
