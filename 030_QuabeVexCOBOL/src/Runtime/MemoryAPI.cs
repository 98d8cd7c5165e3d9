using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Dynamic memory for COBOL programs (CBL_ALLOC_MEM, CBL_ALLOC_DYN_MEM, CBL_FREE_MEM): a block
    /// is a new byte array, owned by the run unit (or by the thread, with flag bit 2), and the
    /// caller gets a pointer to it.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class MemoryAPI
    {
        // flags bit: the memory belongs to the calling thread
        private const uint ThreadMemory = 4;

        [Callable]
        public static int CBL_ALLOC_MEM(Reference memPointer, uint memSize, uint flags)
        {
            return Allocate(memPointer, memSize, flags, APIEvents.CBL_ALLOC_MEM);
        }

        [Callable]
        public static int CBL_ALLOC_DYN_MEM(Reference memPointer, uint memSize, uint flags)
        {
            return Allocate(memPointer, memSize, flags, APIEvents.CBL_ALLOC_DYN_MEM);
        }

        /// <summary>Frees a block given by its address; 0 when freed, 1 when it is no block.</summary>
        [Callable]
        public static int CBL_FREE_MEM(IntPtr memAddress)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            Reference block;
            try
            {
                block = Reference.GetPointer(memAddress, runUnit);
            }
            catch (COBOLRuntimeException)
            {
                return 1;   // an address that no block has (114 from the map)
            }
            if (block == null || block.IsNull)
                return 1;
            Free(runUnit, block);
            return 0;
        }

        /// <summary>Frees the block whose address the pointer item holds.</summary>
        [Callable]
        public static int CBL_FREE_MEM(Reference memPointer)
        {
            return CBL_FREE_MEM(memPointer.GetPointerValue(RunUnit.GetCurrentRunUnit()));
        }

        private static int Allocate(Reference memPointer, uint memSize, uint flags, APIEvents apiEvent)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = runUnit.RtsTrace;
            bool trace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1;
            if (trace)
                rtsTrace.APIEntry(apiEvent, memSize, flags);
            int rc = 0;
            try
            {
                memPointer.PutPointer(Alloc(runUnit, (int)memSize, (flags & ThreadMemory) != 0), runUnit);
            }
            catch (OutOfMemoryException)
            {
                rc = RuntimeErrors.OutOfMemory;
            }
            if (trace)
                rtsTrace.APIExit(apiEvent, rc);
            return rc;
        }

        /// <summary>A new zeroed block of the length, owned by the run unit or the current thread;
        /// a block of length 0 still holds one byte, so that its address resolves.</summary>
        internal static Reference Alloc(RunUnit runUnit, long length, bool threadMemory)
        {
            Reference block = new Reference(new byte[System.Math.Max(length, 1)], 0, (int)length);
            if (threadMemory)
                runUnit.AddThreadMemory(block);
            else
                runUnit.AddDynamicMemory(block);
            return block;
        }

        internal static void Free(RunUnit runUnit, Reference block)
        {
            runUnit.RemoveDynamicMemory(block);
            runUnit.RemoveThreadMemory(block);
            if (runUnit.MemoryMap != null)
            {
                ulong address = runUnit.MemoryMap.LookUp(block.Bytes, 0);
                if (address != 0)
                    runUnit.MemoryMap.UnRegisterBlock(address);
            }
        }
    }
}
