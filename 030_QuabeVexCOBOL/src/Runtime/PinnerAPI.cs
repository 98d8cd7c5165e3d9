using System;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
    [Callable]
    public static class PinnerAPI
    {
        /// <summary>
        /// Both calls always return zero; pins are recorded against the current run unit thread.
        /// </summary>
        [Callable]
        public static int CBL_DOTNET_PIN(Reference item)
        {
            // ASA-42823: We pass those static members from COBOL to PInnedObject class which adds the reference to the
            // current threads pinned object list.
            PinnedObject.Add(item.Bytes, item.Index, RunUnit.GetCurrentRunUnitThread());
            return 0;
        }

        [Callable]
        public static int CBL_DOTNET_UNPIN(Reference item)
        {
            // Removal matches on the byte array and current thread only, so the item must be
            // unpinned from the same thread that pinned it.
            PinnedObject.Remove(item.Bytes, RunUnit.GetCurrentRunUnitThread());
            return 0;
        }
    }
}
