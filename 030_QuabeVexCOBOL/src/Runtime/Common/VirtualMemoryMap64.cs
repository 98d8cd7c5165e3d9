namespace QuabeVex.COBOL.Runtime.Common {

using System;

/// <summary>
/// Address map for 64-bit linear addresses. mba is sorted by base and tiles the address space with
/// blocks, free or holding a weakly referenced byte array; mbl lists only the registered arrays,
/// sorted by length ascending, so an array can be found by its length.
/// </summary>
internal struct VirtualMemoryMap64 : VirtualMemoryMap
{
    #region Public Methods

    internal VirtualMemoryMap64(RunUnit runUnit)
    {

        // The whole space starts as one free block from 16 to the top, so no array ever gets
        // address 0 and 0 can stand for null.
        MemoryBlock64 entry = new MemoryBlock64();

        entry.memBase = 16;
        entry.memEnd = 0xffffffffffffffffUL;
        // Spans 16 up to the top of the ulong range; memEnd is treated as exclusive everywhere
        // below.
        entry.memLen = entry.memEnd - entry.memBase;

        mbaMax = 512;                           // Initial capacity of address list
        mba = new MemoryBlock64[mbaMax];        // Address block list
        mbaCount = 0;
        mba[mbaCount++] = entry;

        mblMax = 256;                           // Initial capacity of length list
        mbl = new MemoryLength64[mblMax];       // Length block list
        mblCount = 0;

        this.runUnit = runUnit;
        // The lock kind depends on whether the run unit is threaded; every reader and writer below
        // takes this lock.
        rwLock = SafeReaderWriterLock.Get(runUnit.IsThreaded);
    }

    #endregion

    #region Public Methods - Used by RUN Unit for internal processing

    /// <summary>
    /// This code should be called at the end of every run unit to validate you haven't
    /// removed all the address memory spaces
    /// </summary>
    /// <returns></returns>
    public int ValidateMemoryMap()
    {
        // Returns how many adjacent blocks are contiguous (base + len == end == next base), or -1
        // at the first gap or mismatch. With only the initial block the loop breaks at once and
        // the result is 0.
        int blocksFreed = 0;

        rwLock.AcquireReaderLock();
        try
        {
            for (uint i = 0; i < mbaCount; i++)
            {
                //No space left? : Break
                if (i + 1 == mbaCount)
                {
                    //4308	Data Memory Map have been freed
                    break;
                }

                /* If the End of the current block isn't the start of the next block 
                 * then there is a problem
                 */
                if (mba[i].memBase + mba[i].memLen == mba[i].memEnd &&
                    mba[i].memEnd == mba[i + 1].memBase)
                {
                    blocksFreed++;
                }
                else
                {
                    blocksFreed = -1;
                    break;
                }
            }
        }
        finally
        {
            rwLock.ReleaseLock();
        }

        return blocksFreed;
    }

    #endregion

    #region Public Methods - Used by CBL_<functions>
    #region Used by "Virtual address space"

    /// <summary>
    /// Get a virtual address for this area of 32-bit memory
    /// </summary>
    /// <param name="addrBytes">
    /// A byte array representing data in memory.  
    /// Null if you are trying to get an address for
    /// something that is not in the memory pool
    /// </param>
    /// <param name="addrIndex">
    /// Offset into the array
    /// </param>
    /// <returns></returns>
    public uint GetLinearAddress32(byte[] addrBytes, int addrIndex)
    {
        // This map has no 32-bit addressing; callers get runtime error 200.
        throw new COBOLRuntimeException(runUnit, 200);
    }

    /// <summary>
    /// Get a virtual address for this area of 64-bit memory
    /// </summary>
    /// <param name="addrBytes">
    /// A byte array representing data in memory.  
    /// Null if you are trying to get an address for
    /// something that is not in the memory pool
    /// </param>
    /// <param name="addrIndex">
    /// Offset into the array
    /// </param>
    /// <returns></returns>
    public ulong GetLinearAddress64(byte[] addrBytes, int addrIndex)
    {
        // memLen.memLen == 0 after the search means "not found"; every miss path resets it to 0 so
        // the test after the lock works.
        MemoryLength64 memLen = new MemoryLength64();
        byte[] lBytes = null;
        if (addrBytes == null)
        {
            return 0;
        }

        // The search key is the array length, since mbl is ordered by length.
        ulong iAddrLen = (ulong)addrBytes.Length;

        rwLock.AcquireReaderLock();
        try
        {
            // Use a binary search to get the element with the right length     
            long min = 0;
            long max = mblCount - 1;

            while (min <= max)
            {
                long mid = (min + max) / 2;
                memLen = mbl[mid];

                if (iAddrLen < memLen.memLen)
                {
                    max = mid - 1;
                    memLen.memLen = 0;
                    continue;
                }

                if (iAddrLen == memLen.memLen)
                {
                    lBytes = (byte[])memLen.memBytes.Target;
                    if (addrBytes == lBytes)
                    {
                        // We have found our block and the base address should be in there.
                        break;
                    }

                    // Several arrays can share a length, so after a hit on length alone the run of
                    // equal lengths is scanned downwards and then upwards for the same array
                    // object.
                    long tMid = mid;
                    /*
                     * We didn't find the address so the the address block could be in 
                     * another block with the same length.  Search all other entries in 
                     * the mbl array with that length to check.
                     */

                    while (--mid >= 0)
                    {
                        memLen = mbl[mid];
                        if (memLen.memLen != iAddrLen)
                        {
                            memLen = new MemoryLength64();
                            break;
                        }

                        lBytes = (byte[])memLen.memBytes.Target;
                        if (addrBytes == lBytes)
                        {
                            // We have found our block and the base address should be in there.
                            break;
                        }
                    }
                    // Running off the front means no match below; clear the result before trying
                    // upwards.
                    if (mid < 0)
                    {
                        memLen = new MemoryLength64();
                    }

                    if (memLen.memLen != 0)
                    {
                        break;
                    }
                    mid = tMid;
                    while (++mid < mblCount)
                    {
                        memLen = mbl[mid];
                        if (memLen.memLen != iAddrLen)
                        {
                            memLen = new MemoryLength64();
                            break;
                        }

                        lBytes = (byte[])memLen.memBytes.Target;
                        if (addrBytes == lBytes)
                        {
                            // We have found our block and the base address should be in there.
                            break;
                        }
                    }
                    // Stopping before the end with memLen still set means the array was found
                    // upwards; otherwise nothing with this length matched.
                    if (mid != mblCount)
                    {
                        break;
                    }

                    memLen = new MemoryLength64();

                    break;
                }

                min = mid + 1;
                memLen.memLen = 0;
            }
        }
        finally
        {
            rwLock.ReleaseLock();
        }

        // An unknown array is registered here, outside the reader lock, because Register takes the
        // writer lock itself. The offset is added to the block base, e.g. base 0x10 plus index 5
        // gives 0x15.
        if (memLen.memLen == 0UL)
        {
            // We didn't find our address so we need to register it.
            return Register(addrBytes) + (uint)addrIndex;
        }
        else
        {
            // We found our address so the mem base is the address we want
            return memLen.memBase + (uint)addrIndex;
        }
    }

    #endregion

    #region Used by Returned from SOAP routine

    /// <summary>
    /// Get a 32-bit byte array and offset from a linear address
    /// </summary>
    /// <param name="linearAddress"></param>
    /// <param name="addrBytes"></param>
    /// <param name="addrIndex"></param>
    public void GetDataAddress32(uint linearAddress, out byte[] addrBytes, out int addrIndex)
    {
        throw new COBOLRuntimeException(runUnit, 200);
    }

    /// <summary>
    /// Get a 64-bit byte array and offset from a linear address
    /// </summary>
    /// <param name="linearAddress"></param>
    /// <param name="addrBytes"></param>
    /// <param name="addrIndex"></param>
    public void GetDataAddress64(ulong linearAddress, out byte[] addrBytes, out int addrIndex)
    {
        // Address 0 maps back to a null array, matching GetLinearAddress64 returning 0 for null.
        if (linearAddress == 0) 
        {
            addrBytes = null;
            addrIndex = 0;
            return;
        }

        rwLock.AcquireReaderLock();
        
        MemoryBlock64 entry;
        try
        {
            // Binary search for entry

            long min = 0;
            long max = mbaCount - 1;

            entry = new MemoryBlock64();
            // Binary search over mba by base; the block whose range [memBase, memEnd) holds the
            // address ends the loop.
            while (min <= max && entry.memLen == 0)
            {
                long mid = (min + max) / 2;

                MemoryBlock64 tEntry = mba[mid];

                if (linearAddress < tEntry.memBase)
                {
                    max = mid - 1;
                    continue;
                }

                // Now we know address is in this block
                if (linearAddress >= tEntry.memBase && linearAddress < tEntry.memEnd)
                {
                    entry = tEntry;
                    break;
                }

                min = mid + 1;
            }
        }
        finally
        {
            rwLock.ReleaseLock();
        }

        // A SEE block with no array yet is filled in through SharedMemory; if that succeeds, the
        // lookup runs again so it can find the newly registered array.
        if (entry.memBytes == null && entry.type == MemoryTypes.MEM_SEE_SPACE)
        {
                if (QuabeVex.COBOL.Runtime.SEE.SharedMemory.GetSEESharedMemory(linearAddress)) 
                {
                    GetDataAddress64(linearAddress, out addrBytes, out addrIndex);
                    return;
                }
                else
                {
                    string message = String.Format("Address={0:x16}", linearAddress);
                    throw new COBOLRuntimeException(runUnit, 114, message);
                }
        }

        // If size = 0 or entry.memBase is null then we didn't find it.
        if (entry.memLen == 0 || entry.memBytes == null)
        {
            string message = String.Format("Address={0:x16}", linearAddress);
            throw new COBOLRuntimeException(runUnit, 114, message);
        }
        else
        {
            // Return the linear address length.
            addrBytes = (byte[])entry.memBytes.Target;
            // The offset comes from the distance to the block base; it is cast to int, so it must
            // fit in an int.
            addrIndex = (int)(linearAddress - entry.memBase);
        }
    }

    #endregion

    #region Used by Registration

    /// <summary>
    /// Allocation of a 32-bit block of memory
    /// </summary>
    /// <param name="dataBytes">Array of 8-bit bytes that represents the memory (null if NULL)</param>
    /// <param name="baseAddr">Address to give this memory</param>
    /// <param name="memLen">Length of this chunk of memory</param>
    /// <param name="type">Memory type (i.e., both MEM_FREE_SPACE or MEM_SEE_SPACE)</param>
    public void Register32(byte[] dataBytes, uint baseAddr, uint memLen, MemoryTypes type)
    {
        // A 32-bit address is widened and handled exactly as a 64-bit one.
        Register64(dataBytes, baseAddr, memLen, type);
    }

    /// <summary>
    /// Allocation of a 64-bit block of memory
    /// </summary>
    /// <param name="dataBytes">Array of 8-bit bytes that represents the memory (null if NULL)</param>
    /// <param name="baseAddr">Address to give this memory</param>
    /// <param name="memLen">Length of this chunk of memory</param>
    /// <param name="type">Memory type (i.e., both MEM_FREE_SPACE or MEM_SEE_SPACE)</param>
    public void Register64(byte[] dataBytes, ulong baseAddr, uint memLen, MemoryTypes type)
    {
        // Places a caller-chosen address range inside a free block of matching type, splitting off
        // the free parts before and after it.
        MemoryBlock64 entry = new MemoryBlock64();

        int i = 0;

        MemoryTypes cType;
        if (dataBytes == null) // null always special
        {
            // A null array is always matched against free space, whatever type is asked for.
            cType = MemoryTypes.MEM_FREE_SPACE;
        }
        else
        {
            cType = type;
        }

        rwLock.AcquireWriterLock();
        try
        {
            // Do a memory block allocation and fix up the block list
            for (i = 0; i < mbaCount; i++)
            {
                entry = mba[i];

                // Find the base address of a block of memory
                if (entry.memBytes == null
                   && entry.memLen >= memLen
                   && entry.type == cType
                   && entry.memBase <= baseAddr
                   && baseAddr - entry.memBase <= entry.memLen - memLen)
                {
                    break;
                }
            }
            if (i == mbaCount)
            {
                // No free block of the right type is large enough: runtime error 105.
                throw new COBOLRuntimeException(runUnit, 105);
            }

            if (entry.memLen > memLen)
            {
                // Add a block onto the front if required
                MemoryBlock64 entryF = new MemoryBlock64();
                MemoryBlock64 entryT = new MemoryBlock64();


                // Free space before baseAddr, e.g. block 16..1000 with baseAddr 100 leaves a front
                // piece 16..100 of length 84. This assumes baseAddr lies inside the chosen block.
                ulong frontLength = baseAddr - entry.memBase;
                if (frontLength > 0)
                {
                    entryF.memBase = entry.memBase;
                    entryF.memBytes = null;
                    entryF.memLen = frontLength;
                    entryF.memEnd = entryF.memBase + entryF.memLen;
                    entryF.type = entry.type;
                }

                // Here frontLength is reused as the end of the new range; anything left after it
                // up to the block end becomes a trailing free piece.
                frontLength = baseAddr + memLen;
                if (frontLength < (entry.memBase + entry.memLen))
                {
                    entryT.memBase = frontLength;
                    entryT.memLen = (entry.memBase + entry.memLen) - frontLength;
                    entryT.memBytes = null;
                    entryT.memEnd = entryT.memBase + entryT.memLen;
                    entryT.type = entry.type;
                }

                if (entryF.memLen > 0)
                {
                    // Inserting the front piece moves the chosen block up one slot, so i is bumped
                    // to keep pointing at it and the tail goes after it.
                    InsertBlockAtIndex(entryF, i++);
                }
                if (entryT.memLen > 0)
                {
                    InsertBlockAtIndex(entryT, i + 1);
                }
            }
            entry.memBase = baseAddr;
            if (dataBytes == null)
            {
                entry.memBytes = null;
                entry.realMemLen = 0;
            }
            else
            {
                // The map only holds a weak reference, so it does not keep the array alive; blocks
                // whose target has been collected are reclaimed later.
                entry.memBytes = new WeakReference(dataBytes, true);
                entry.realMemLen = (ulong)dataBytes.Length;
            }
            entry.memLen = memLen;
            entry.memEnd = entry.memBase + entry.memLen;
            entry.type = type;
            mba[i] = entry;

            if (dataBytes != null)
            {
                // Only real arrays go into the length list, so lookups by array can find them.
                AddBlockToLengthList(entry.memBytes, baseAddr, entry.realMemLen);
            }
        }
        finally
        {
            rwLock.ReleaseLock();
        }

    }

    /// <summary>
    /// Shifts entries up to open a slot at index, doubling capacity when the array is full. The
    /// caller must hold the writer lock.
    /// </summary>
    internal void InsertBlockAtIndex(MemoryBlock64 nBlock, int index)
    {
        int i = (int)mbaCount;

        if (mbaCount == mbaMax)
        {
            // Make the list bigger
            mbaMax *= 2;
            MemoryBlock64[] mbaTemp = new MemoryBlock64[mbaMax];
            mba.CopyTo(mbaTemp, 0);
            mba = mbaTemp;
        }

        while (--i >= index)
        {
            mba[i + 1] = mba[i];
        }
        mba[index] = nBlock;
        mbaCount++;
    }

    /// <summary>
    /// Inserts after every entry with the same or smaller length, keeping mbl sorted ascending and
    /// equal lengths in insertion order. The caller must hold the writer lock.
    /// </summary>
    internal void AddBlockToLengthList(WeakReference dataBytes, ulong baseAddr, ulong len)
    {
        MemoryLength64 entry;
        int i = 0;

        if (mblCount == mblMax)
        {
            // Make the list bigger
            mblMax *= 2;
            MemoryLength64[] mblTemp = new MemoryLength64[mblMax];
            mbl.CopyTo(mblTemp, 0);
            mbl = mblTemp;
        }

        for (; i < mblCount; i++)
        {
            entry = mbl[i];
            if (entry.memLen > len)
            {
                break;
            }
        }

        int j = (int)mblCount;
        while (--j >= i)
        {
            mbl[j + 1] = mbl[j];
        }
        mbl[i] = new MemoryLength64(dataBytes, baseAddr, len);
        mblCount++;
    }

    // This is the internal SOAP version of Register
    private ulong Register(byte[] dataBytes)
    {
        // Allocates the first free block that fits the array, first fit in address order, and
        // records it in both lists. The caller must not hold the lock.
        MemoryBlock64 entry = new MemoryBlock64();
        MemoryLength64 entryL;
        int i = 0;
        // Length is read before the null check, so a null array fails here, not at the check
        // below.
        ulong l = (ulong)dataBytes.Length;

        if (dataBytes == null)
        {
            //4307	Invalid address not NULL
            throw new COBOLRuntimeException(runUnit, 200);
        }

        rwLock.AcquireWriterLock();
        try
        {
            // Do a memory block allocation and fix up the block list
            for (i = 0; i < mbaCount; i++)
            {
                entry = mba[i];

                // Find the base address of a block of memory
                if (entry.memBytes == null
                   && entry.memLen >= l
                   && entry.type == MemoryTypes.MEM_FREE_SPACE)
                {
                    break;
                }

                //If the weak reference has been freed and there is a 'memBytes' still 
                //around then clean up
                if (entry.memBytes != null &&
                    entry.memBytes.Target == null)
                {
                    // A block whose array was collected is freed and merged with its neighbours. i
                    // is moved to the merged block, which may now be large enough.
                    i = (int)FreeMemoryBlock(i);
                    entry = mba[i];

                    if (entry.memLen >= l
                       && entry.type == MemoryTypes.MEM_FREE_SPACE)
                    {
                        //We have found a memory block of the required size
                        break;
                    }
                }
            }

            if (i == mbaCount)
            {
                //3408	Local storage allocation failed
                throw new COBOLRuntimeException(runUnit, 105);
            }

            // We now have a memory block of correct size we may need to fixup list if
            // it's too big by inserting an extra block and setting the sizes correctly

            if (entry.memLen - l > 0)
            {
                if (mbaCount == mbaMax)
                {
                    // Make the list bigger
                    mbaMax *= 2;
                    MemoryBlock64[] mbaTemp = new MemoryBlock64[mbaMax];
                    mba.CopyTo(mbaTemp, 0);
                    mba = mbaTemp;
                }

                MemoryBlock64 entryN = new MemoryBlock64();

                entryN.memBase = entry.memBase + l;
                entryN.memLen = entry.memLen - l;
                entryN.memEnd = entryN.memBase + entryN.memLen;
                entryN.realMemLen = 0;

                // Shifts entries above i up by one; the remainder goes into slot i + 1.
                for (int j = (int)mbaCount; --j > i; )
                {
                    mba[j + 1] = mba[j];
                }
                mba[i + 1] = entryN;
                mbaCount++;
            }

            /* Now update the entry in the memory block (base << byte array << length) */
            entry.memLen = l;
            entry.realMemLen = l;
            entry.memBytes = new WeakReference(dataBytes, true);
            entry.memEnd = entry.memBase + entry.memLen;
            mba[i] = entry;

            /* Add another entry to the non-block list 
             * that has the length sorted in ascending order
             */

            // Expand if necessary
            if (mblCount == mblMax)
            {
                mblMax *= 2;
                MemoryLength64[] mblTemp = new MemoryLength64[mblMax];
                mbl.CopyTo(mblTemp, 0);
                mbl = mblTemp;
            }

            // This is the same sorted insert as AddBlockToLengthList, repeated inline.
            int tempI = 0;

            while (tempI < mblCount)
            {
                entryL = mbl[tempI];
                if (entryL.memLen > l)
                {
                    break;
                }
                tempI++;
            }

            int k = (int)mblCount;

            while (--k >= tempI)
            {
                mbl[k + 1] = mbl[k];
            }

            mbl[tempI] = new MemoryLength64(entry.memBytes, entry.memBase, l);
            mblCount++;

        }
        finally
        {
            rwLock.ReleaseLock();
        }

        // entry.memBase is the block start, which is what the caller gets as the linear address of
        // index 0.
        return entry.memBase;
    }

    #endregion

    #region Used by UnRegistration

    /// <summary>
    /// Unregister a group of 32-bit address spaces from the dynamic memory
    /// </summary>
    /// <param name="memBase"></param>
    /// <param name="memLen"></param>
    public void UnRegisterRange32(uint memBase, uint memLen)
    {
        UnRegisterRange64(memBase, memLen);
    }

    /// <summary>
    /// Unregister a group of 64-bit address spaces from the dynamic memory
    /// </summary>
    /// <param name="memBase"></param>
    /// <param name="memLen"></param>
    public void UnRegisterRange64(ulong memBase, uint memLen)
    {
        int i = 0;
        // Freeing can merge blocks and shrink mbaCount. When the count changes, i is not advanced,
        // so the merged block at the same index is checked again.
        long prevLen = mbaCount;   //If the number of registered items has changed then restart the loop

        rwLock.AcquireWriterLock();
        try
        {
            while (i < mbaCount)
            {
                MemoryBlock64 entry = mba[i];
                if ((entry.memBase < (memBase + memLen)
                    && entry.memEnd > memBase))
                {
                    // Every block overlapping [memBase, memBase + memLen) is set to free space
                    // before it is released, so it can merge with free neighbours.
                    entry.type = MemoryTypes.MEM_FREE_SPACE;
                    mba[i] = entry;
                    FreeMemoryBlock(i);
                    if (prevLen == mbaCount)
                    {
                        i++;
                    }
                    else
                    {
                        prevLen = mbaCount;
                    }
                }
                else
                {
                    i++;
                }
            }
        }
        finally
        {
            rwLock.ReleaseLock();
        }
    }

    /// <summary>
    /// Unregister a 32-bit address space from the dynamic memory
    /// </summary>
    /// <param name="memBase"></param>
    public void UnRegister32(uint memBase)
    {
        UnRegister64(memBase);
    }

    /// <summary>
    /// Unregister a 64-bit address space from the dynamic memory
    /// </summary>
    /// <param name="memBase"></param>
    public void UnRegister64(ulong memBase)
    {
        // 0 is the null address and has no block.
        if (memBase == 0)
        {
            return;
        }

        rwLock.AcquireWriterLock();
        try
        {
            for (int i = 0; i < mbaCount; i++)
            {
                if (mba[i].memBase == memBase)
                {
                    FreeMemoryBlock(i);
                    break;
                }
            }
        }
        finally
        {
            rwLock.ReleaseLock();
        }
    }

    /// <summary>
    /// Releases block memBlkNo: drops its length entry, merges it with free neighbours of the same
    /// type (also reclaiming neighbours whose array was collected), and returns the index of the
    /// merged block.
    /// </summary>
    private long FreeMemoryBlock(long memBlkNo)
    {
        MemoryBlock64 entry,
                    previous,
                    next;

        long i = memBlkNo;

        // Remove the length entry from the list
        entry = mba[i];
        if (entry.memBytes != null)
        {
            FreeMemoryLength(entry.memBase, entry.realMemLen);
        }

        // Free memory forwards first
        long ii = 0;

        // Walks down while the previous blocks are free and of the same type, folding each into
        // the one before it.
        while (--i >= 0)
        {
            previous = mba[i];
            if (previous.memBytes != null && previous.memBytes.Target == null)
            {
                FreeMemoryLength(previous.memBase, previous.realMemLen);
                previous.realMemLen = 0;
                previous.memBytes = null;
                mba[i] = previous;
            }
            if (previous.memBytes != null || previous.type != entry.type)
            {
                break;
            }
            previous.memLen += entry.memLen;
            previous.realMemLen = 0;
            previous.memEnd = previous.memBase + previous.memLen;

            entry = previous;
            ii++;
        }
        // i now points at the lowest block merged into; the ii absorbed slots after it are removed
        // by shifting down.
        i++;

        if (ii > 0)
        {
            // We need to delete 'ii' entries from the array
            long j;
            for (j = (i + 1); j < (mbaCount - ii); j++)
            {
                mba[j] = mba[j + ii];
            }

            mbaCount -= ii;
            memBlkNo = i;
        }

        // Free memory backwards second
        ii = 0;

        // Now walks up from the merged block, absorbing free same-type blocks that follow it.
        while (++i < mbaCount)
        {
            next = mba[i];
            if (next.memBytes != null && next.memBytes.Target == null)
            {
                FreeMemoryLength(next.memBase, next.realMemLen);
                next.memBytes = null;
                mba[i] = next;
            }
            if (next.memBytes != null || next.type != entry.type)
            {
                break;
            }
            entry.memLen += next.memLen;
            entry.memEnd = entry.memBase + entry.memLen;
            entry.realMemLen = 0;
            ii++;
        }
        if (ii > 0)
        {
            // We need to delete ii entries from the array
            long j;
            for (j = (memBlkNo + 1); j < (mbaCount - ii); j++)
            {
                mba[j] = mba[j + ii];
            }

            mbaCount -= ii;
        }
        entry.memBytes = null;
        entry.realMemLen = 0;
        // The merged block is always written back as free, with no array.
        mba[memBlkNo] = entry;

        return memBlkNo;
    }

    /// <summary>
    /// Called with the writer lock held. On a missing entry it releases the lock before throwing,
    /// so the caller's finally releases it a second time.
    /// </summary>
    private void FreeMemoryLength(ulong memBase, ulong memLen)
    {
        long no = FindMemoryLength(memBase, memLen);

        //  It should never be the case that a length is not found during a deallocation
        //  since this would indicate that our VMM code is wrong.
        if (no == -1)
        {
            rwLock.ReleaseLock();
            //4307	Invalid address not null
            throw new COBOLRuntimeException(runUnit, 200);
        }

        if (no >= 0)
        {
            for (long i = no; i < mblCount - 1; i++)
            {
                mbl[i] = mbl[i + 1];
            }
            mblCount--;

            mbl[mblCount].memBytes = null;
        }
    }

    /// <summary>
    /// Binary search by length, then a linear scan both ways through entries of equal length to
    /// match the base. Returns -1 if not found or the list is empty.
    /// </summary>
    private long FindMemoryLength(ulong memBase, ulong memLen)
    {
        MemoryLength64 memEntry;
        long pos;
        long min,
             max;


        pos = -1;
        if (mblCount == 0)
        {
            return -1;
        }

        min = 0;
        max = mblCount - 1;

        while (min <= max)
        {
            pos = (min + max) / 2;
            memEntry = mbl[pos];
            if (memLen < memEntry.memLen)
            {
                max = pos - 1;
            }
            else if (memLen == memEntry.memLen)
            {
                // We have found something of the correct length to check against our entry

                if (memBase == memEntry.memBase)
                {
                    return pos;
                }

                long cPos = pos - 1;
                while (cPos >= 0)
                {
                    memEntry = mbl[cPos];
                    if (memEntry.memLen != memLen)
                    {
                        break;
                    }

                    if (memBase == memEntry.memBase)
                    {
                        return cPos;
                    }
                    cPos--;
                }

                cPos = pos + 1;
                while (cPos < mblCount)
                {
                    memEntry = mbl[cPos];
                    if (memEntry.memLen != memLen)
                    {
                        break;
                    }

                    if (memBase == memEntry.memBase)
                    {
                        return cPos;
                    }
                    cPos++;
                }
                return -1;
            }
            else
            {
                min = pos + 1;
            }
        }

        return -1;

    }

    #endregion

    #endregion

    #region Variables

    private RunUnit runUnit;
    private ISafeReaderWriterLock rwLock;

    /* Sorted list of lengths - allocated memory blocks go into this list also */
    private MemoryLength64[] mbl;
    private long mblCount;
    private long mblMax;

    private MemoryBlock64[] mba;
    private long mbaCount;
    private long mbaMax;

    #endregion
}

/// <summary>
/// Internal structure to represent memory length
/// </summary>
internal struct MemoryLength64
{
    /// <summary>
    /// Shares the same WeakReference object as the matching mba block.
    /// </summary>
    internal System.WeakReference memBytes; // Weak reference to memory
    internal ulong memBase;                 // Base address of this memory block
    internal ulong memLen;                  // The length of the memory requested
    internal MemoryLength64(WeakReference memBytes, ulong memBase, ulong len)
    {
        this.memBytes = memBytes;
        this.memLen = len;
        this.memBase = memBase;
    }
}

} // end namespace QuabeVex.COBOL.Runtime.Common
