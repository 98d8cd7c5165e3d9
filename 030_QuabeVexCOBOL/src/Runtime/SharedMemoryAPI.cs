using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Provides methods to allocate and free shared memory blocks, associate a pointer with a block, 
    /// and get a pointer to shared memory given its associated pointer.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class SharedMemoryAPI
    {
        /// <summary>
        /// The name parameter is a length byte at offset 0 followed by the name text. Each block
        /// carries a 16-byte header in front of the user data, and its first byte is MEM_PROLOGUE.
        /// </summary>
        private const int MEM_SIZE_OFFSET = 0;
        private const int MEM_NAME_OFFSET = 1;
        private const int MEM_BLOCK_OFFSET = 16;
        private const int MEM_BLOCK_OFFSET_BACK = -16;
        private const byte MEM_PROLOGUE = 10;
        private const int NoResources = 118;
        private const int ResourceInsufficentMemory = 157;

        /// <method name="CBL_PUT_SHMEM_PTR">
        /// <description>
        /// Associate a pointer with a shared memory block obtained from CBL_ALLOC_SHMEM or shmget(). 
        /// Name may be up to 8 characters, lower case converted to upper case.
        /// </description>
        /// <param name="cbl_ptr">
        /// PIC X(4)-REDEFINES-USAGE-POINTER containing the shared memory block whose block header is to be modified.
        /// For CBL_PUT_SHMEM_PTR, USAGE POINTER referring to the shared memory block to be modified.
        /// </param>
        /// <param name="mem">
        /// Name with which to associate the block.
        /// </param>
        /// <returns name="CBL_PUT_SHMEM_PTR">
        /// 0x00 No error.
        ///
        /// 0x01 memname is not associated with a block.
        ///
        /// 0x82 The system has resocurces preventing completion of the request.
        ///
        /// If an error is returned CBL_ERR_RESOURCE may be returned in the Return-Code special register.
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_PUT_SHMEM_PTR(Program.Reference cbl_ptr, Program.Reference mem)
        {
            int i = 0;
            int count;
            int err = 0;

            Runtime.Common.RunUnit runUnit = Runtime.Common.RunUnit.GetCurrentRunUnit();
            Runtime.Common.RuntimeTracing rtTracer = runUnit.RtsTrace;

            bool trace = ((rtTracer.Flags & (Runtime.Common.RTSTraceFlags.Memory
                            | Runtime.Common.RTSTraceFlags.API)) != 0)
                            && (!(rtTracer.Level > (uint)CTFTraceLevel.Error));

            // Reads as many characters as the length byte gives, starting at byte 1. The name is
            // used exactly as read; no case conversion is done here.
            string tempName = mem.GetString(MEM_NAME_OFFSET, mem[MEM_SIZE_OFFSET], runUnit);
            // This steps back from the user pointer to the start of the header, which is the
            // reference stored in SharedMemoryBlock.memptr.
            Program.Reference newRef = cbl_ptr.Add(MEM_BLOCK_OFFSET_BACK);

            if (trace) rtTracer.APIEntry(Runtime.Common.APIEvents.CBL_PUT_SHMEM_PTR, new object[] { tempName, cbl_ptr});

            // A pointer whose header byte is not 10 is ignored, and the call still returns 0.
            if (newRef[0] == MEM_PROLOGUE)
            {
                lock (Runtime.Common.Global.SharedMemory.SyncRoot)
                {
                    // i reaches count only when the loop runs to the end without a match. That is
                    // the signal to add a new named entry.
                    count = Runtime.Common.Global.SharedMemory.Count;
                    foreach (SharedMemoryBlock objMem in Runtime.Common.Global.SharedMemory)
                    {
                        // Only an unnamed block that matches is given the name. If the block
                        // already has a name, a second entry is added for it with the new name.
                        if (objMem.memptr.Equals(newRef) && objMem.memname == null)
                        {
                            objMem.memname = tempName;
                            break;
                        }
                        i++;
                    }

                    if (i == count)
                    {
                        //If shared memory object not found it means we need to allocate it
                        Runtime.Common.Global.SharedMemory.Add(new SharedMemoryBlock(newRef, tempName));
                    }
                }
            }
            if (trace) rtTracer.APIExit(Runtime.Common.APIEvents.CBL_PUT_SHMEM_PTR, new object[] {err});
            return err;
        }

        /// <method name="CBL_GET_SHMEM_PTR">
        /// <description>
        /// Get shared memory block associated with a pointer previously acquired from a call to CBL_PUT_SHMEM_PTR.
        /// Name may be up to 8 characters, lower case converted to upper case.
        /// </description>
        /// <param name="mem">
        /// Name associated with a block.
        /// </param>
        /// <param name="cbl_ptr">
        /// PIC X(4)-REDEFINES-USAGE-POINTER containing the associated block.
        /// For CBL_GET_SHMEM_PTR, on return USAGE-POINTER referring to the associated shared memory block.
        /// </param>
        /// <returns name="CBL_GET_SHMEM_PTR">
        /// 0x00 No error.
        ///
        /// 0x20 The pointer is not associated with a shared memory block.
        ///
        /// If an error is returned CBL_ERR_RESOURCE may be returned in the Return-Code special register.
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_GET_SHMEM_PTR(Program.Reference cbl_ptr, Program.Reference mem)
        {
            Reference copyRef = Reference.getNull();
            Runtime.Common.RunUnit runUnit = Runtime.Common.RunUnit.GetCurrentRunUnit();
            Runtime.Common.RuntimeTracing rtTracer = runUnit.RtsTrace;
            // The call returns 118 unless a block with exactly this name is found.
            int err = NoResources;

            bool trace = ((rtTracer.Flags & (Runtime.Common.RTSTraceFlags.Memory
                            | Runtime.Common.RTSTraceFlags.API)) != 0)
                            && (!(rtTracer.Level > (uint)CTFTraceLevel.Error));
            string tempName = mem.GetString(MEM_NAME_OFFSET, mem[MEM_SIZE_OFFSET], runUnit);

            if (trace) rtTracer.APIEntry(Runtime.Common.APIEvents.CBL_GET_SHMEM_PTR, new object[] { tempName });
            
            lock (Runtime.Common.Global.SharedMemory.SyncRoot)
            {
                foreach (SharedMemoryBlock objMem in Runtime.Common.Global.SharedMemory)
                {
                    // The match is a case-sensitive string comparison. The first matching entry in
                    // list order wins.
                    if (objMem.Equals(tempName))
                    {
                        // The stored header reference is moved forward 16 bytes, so the caller
                        // gets the user area back.
                        copyRef = objMem.memptr.Add(MEM_BLOCK_OFFSET);
                        cbl_ptr.PutPointer(copyRef, runUnit);
                        err = 0;
                        break;
                    }
                }
            }

            if (trace) rtTracer.APIExit(Runtime.Common.APIEvents.CBL_GET_SHMEM_PTR, new object[] { err, copyRef });
            return err;
        }

        /// <method name="CBL_ALLOC_SHMEM">
        /// <description>
        /// Interface method to allocate a new shared memory block.
        /// An optional block header may be maintained to support CBL_PUT_SHMEM_PTR and CBL_GET_SHMEM_PTR.
        /// </description>
        /// <param name="cbl_ptr">
        /// PIC X(4)-REDEFINES-USAGE-POINTER.
        /// For CBL_ALLOC_SHMEM, on return USAGE-POINTER referring to an allocated shared memory block.
        /// </param>
        /// <param name="mem_size">
        /// Size in bytes of the memory required.
        /// </param>
        /// <param name="flags">
        /// Behaviour modifier flags. May be omitted.
        /// Not yet implemented.
        /// Bit 31 (sign bit) set, CBL_ALLOC_SHMEM allocates block with no block header for use with CBL_PUT_SHMEM_PTR and CBL_GET_SHMEM_PTR.
        /// Bits 11 - 30 (20 user bits) set to 0.
        /// Other bits 0 - 10 reserved. 
        /// </param>
        /// <returns name="CBL_ALLOC_SHMEM">
        /// 0x00 No error.
        ///
        /// 0x9D There is not sufficient memory available for the request.
        ///
        /// If an error is returned CBL_ERR_RESOURCE may be returned in the Return-Code special register.
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_ALLOC_SHMEM(Program.Reference cbl_ptr, uint mem_size, uint flags)
        {
            int err = 0;
            Program.Reference copyRef;
            Runtime.Common.RunUnit runUnit = Runtime.Common.RunUnit.GetCurrentRunUnit();
            Runtime.Common.RuntimeTracing rtTracer = runUnit.RtsTrace;
            bool trace = ((rtTracer.Flags & (Runtime.Common.RTSTraceFlags.Memory
                            | Runtime.Common.RTSTraceFlags.API)) != 0)
                            && (!(rtTracer.Level > (uint)CTFTraceLevel.Error));

            if (trace) rtTracer.APIEntry(Runtime.Common.APIEvents.CBL_ALLOC_SHMEM, new object[] { mem_size, flags });
            
            try
            {
                copyRef = SharedMemoryAPI.Alloc(runUnit, mem_size);
                cbl_ptr.PutPointer(copyRef, runUnit);
            }
            catch (COBOLRuntimeException cobEx)
            {
                // Runtime error 105 is the only COBOLRuntimeException that becomes a 0x9D result.
                // Any other such exception propagates to the caller.
                if (cobEx.ErrorNumber == 105)
                    err = ResourceInsufficentMemory;
                else
                    throw;
            }
            catch (OverflowException)
            {
                err = ResourceInsufficentMemory;
            }
            catch (OutOfMemoryException)
            {
                err = ResourceInsufficentMemory;
            }

            if (trace) rtTracer.APIExit(Runtime.Common.APIEvents.CBL_ALLOC_SHMEM,
                                        new object[] { err, cbl_ptr.GetPointer(runUnit)});
            return err;
        }

        /// <method name="CBL_FREE_SHMEM">
        /// <description>
        /// Interface method to deallocate a shared memory block.
        /// The optional block header is maintained to support CBL_PUT_SHMEM_PTR and CBL_GET_SHMEM_PTR.
        /// </description>
        /// <param name="cbl_ptr">
        /// PIC X(4)-REDEFINES-USAGE-POINTER to free.
        /// For CBL_FREE_SHMEM, USAGE POINTER referring to the memory block to be freed.
        /// </param>
        /// <returns name="CBL_FREE_SHMEM">
        /// 0x00 No error.
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_FREE_SHMEM(Program.Reference cbl_ptr)
        {
            int err = 0;
            Runtime.Common.RunUnit runUnit = Runtime.Common.RunUnit.GetCurrentRunUnit();
            Runtime.Common.RuntimeTracing rtTracer = runUnit.RtsTrace;

            bool trace = ((rtTracer.Flags & (Runtime.Common.RTSTraceFlags.Memory
                            | Runtime.Common.RTSTraceFlags.API)) != 0)
                            && (!(rtTracer.Level > (uint)CTFTraceLevel.Error));

            if (trace) rtTracer.APIEntry(Runtime.Common.APIEvents.CBL_FREE_SHMEM, new object[] { cbl_ptr });

            // A null pointer, or one without the header byte, is ignored and the call still
            // returns 0.
            if (!cbl_ptr.IsNull)
            {
                if (cbl_ptr.Add(MEM_BLOCK_OFFSET_BACK)[0] == MEM_PROLOGUE)
                {
                    SharedMemoryAPI.Free(runUnit, cbl_ptr);
                }
            }

            if (trace) rtTracer.APIExit(Runtime.Common.APIEvents.CBL_FREE_SHMEM, new object[] { err });
            return err;
        }

        /// <summary>
        /// An entry with memname null is a block from CBL_ALLOC_SHMEM that has not been named yet.
        /// memptr always points at the header, never at the user area.
        /// </summary>
        private class SharedMemoryBlock
        {
            internal string memname;
            internal Program.Reference memptr;

            internal SharedMemoryBlock(Program.Reference ptr)
            {
                memname = null;
                memptr = ptr;
            }

            internal SharedMemoryBlock(Program.Reference ptr, string name)
            {
                memname = name;
                memptr = ptr;
            }

            internal bool Equals(string nameToCompare)
            {
                // This throws if nameToCompare is null. A null memname never matches.
                return (nameToCompare.Equals(memname));
            }
        }

        /// <summary>
        /// Allocates mem_size + 16 bytes, so a request of 100 gives 116. The prologue byte is set
        /// at offset 0, and the returned reference starts at offset 16.
        /// </summary>
        internal static Program.Reference Alloc(Runtime.Common.RunUnit runUnit, uint mem_size)
        {
            using (new Runtime.Common.SafeThreadLock(Runtime.Common.Global.SharedMemory.SyncRoot))
            {
                // The sum is computed in int after the cast, so a mem_size near or above
                // int.MaxValue does not give the intended size.
                Program.Reference newRef = new Program.Reference((int)mem_size + MEM_BLOCK_OFFSET);
                newRef[0] = MEM_PROLOGUE;
                Common.Global.SharedMemory.Add(new SharedMemoryBlock(newRef));

                return newRef.Add(MEM_BLOCK_OFFSET);
            }
        }

        internal static void Free(Runtime.Common.RunUnit runUnit, Program.Reference block)
        {
            Program.Reference newRef = block.Add(MEM_BLOCK_OFFSET_BACK);
            // index equals count when no entry matches. In that case nothing is removed.
            int index = 0;

            lock (Runtime.Common.Global.SharedMemory.SyncRoot)
            {
                int count = Runtime.Common.Global.SharedMemory.Count;
                foreach (SharedMemoryBlock objMem in Runtime.Common.Global.SharedMemory)
                {
                    // Only the first entry whose memptr matches is removed. A block that was named
                    // twice leaves its other entry in the list.
                    if (objMem.memptr.Equals(newRef))
                        break;
                    else
                        index++;
                }
                if (index < count)
                    Runtime.Common.Global.SharedMemory.RemoveAt(index);
            }
        }
    }
}
