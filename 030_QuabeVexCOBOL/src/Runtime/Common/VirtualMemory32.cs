using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// VirtualMemoryMap32
    /// <p>Defines a Map for 32-bit virtual memory within the runtime library.</p>
    /// <remarks>This will be replaced by a 64-bit Map</remarks>
    /// </summary>
    internal struct VirtualMemoryMap32 : VirtualMemoryMap
    {
        #region Private Variables

        /// <summary>
        /// mba covers the whole range from 0x10 to UInt32.MaxValue with no gaps, sorted by base.
        /// Each entry is either unbound or bound to a buffer through a weak reference. mbl holds
        /// one entry per bound buffer, sorted by buffer length, for lookups by buffer. The public
        /// methods take rwLock around every read or change.
        /// </summary>
        private RunUnit runUnit; // We need to use the Run-unit's exception fields

        /// <summary>
        /// ReaderWriterLock
        /// Lock used to control read and write access to the block lists
        /// </summary>
        private ISafeReaderWriterLock rwLock;

        #endregion

        #region MemoryLength List - mbl

        /// <summary>
        /// List of data structures by size in increasing order
        /// </summary>
        private MemoryLength32[] mbl;
        /// <summary>
        /// Number of entries in Memory Length List
        /// </summary>
        private int mblCount;
        /// <summary>
        /// Maximum size of Memory Length List
        /// </summary>
        private int mblMax;

        #endregion

        #region Memory Block Array - mba

        /// <summary>
        /// List of data structures by base address in increasing order
        /// </summary>
        private MemoryBlock32[] mba;
        /// <summary>
        /// Number of entries in Memory Map Array
        /// </summary>
        private int mbaCount;
        /// <summary>
        /// Maximum size of Memory Map Array
        /// </summary>
        private int mbaMax;

        #endregion

        #region Public Methods

        #region Constructors

        /// <summary>
        /// VirtualMemoryMap32
        /// The Constructor
        /// </summary>
        internal VirtualMemoryMap32(RunUnit runUnit)
        {
            // First, initialize the Memory Block Array
            MemoryBlock32 baseBlock = new MemoryBlock32();
            // No address below 0x10 is ever handed out, so 0 can stand for a null address.
            baseBlock.memBase = 0x00000010u; // 4bits for address byte adjustment (overview - Project System Runtime)
            baseBlock.memEnd = UInt32.MaxValue;
            // memEnd is exclusive, so memLen is 0xFFFFFFFF - 0x10 = 0xFFFFFFEF.
            baseBlock.memLen = baseBlock.memEnd - baseBlock.memBase;

            // Both arrays start at these sizes and double when full.
            mbaMax = 512;
            mba = new MemoryBlock32[mbaMax];
            mbaCount = 0;
            mba[mbaCount++] = baseBlock;

            mblMax = 256;
            mbl = new MemoryLength32[mblMax];
            mblCount = 0;     // This is filled with registered blocks of memory only

            this.runUnit = runUnit;
            // The lock follows the run unit's threading mode.
            this.rwLock = SafeReaderWriterLock.Get(runUnit.IsThreaded);
        }

        #endregion

        #region ValidateMemoryMap

        /// <summary>
        /// ValidateMemoryMap
        /// <p>Used to run diagnostic on the internals of the memory map</p>
        /// <remarks>Currently this is just used for unit tests</remarks>
        /// </summary>
        /// <returns>If the Map is valid - returns the number of managed blocks</returns>
        public int ValidateMemoryMap()
        {
            int retVal = 0;
            rwLock.AcquireReaderLock();
            try
            {
                // Checks that each block's base plus length equals its end, and that its end
                // equals the next block's base. It counts adjacent pairs, so three valid blocks
                // give 2. Any break gives -1.
                for (uint i = 0; i < mbaCount; i++)
                {
                    if ((i + 1) == mbaCount) break;

                    if ((mba[i].memBase + mba[i].memLen) == mba[i].memEnd
                        && mba[i].memEnd == mba[i + 1].memBase)
                        retVal++;
                    else
                    {
                        retVal = -1;// Forces invalid count (always positive)
                        break;
                    }
                }

            }
            finally
            {
                rwLock.ReleaseLock();
            }
            return retVal;
        }

        #endregion

        #region GetLinearAddress

        /// <summary>
        /// GetLinearAddress
        /// Returns a pointer to the linear address represented by the data address at a specific index.
        /// </summary>
        public uint GetLinearAddress32(byte[] addrBytes, int addrIndex)
        {
            // Finds the address of a buffer in two steps. A binary search of mbl on the buffer's
            // length comes first, then a scan of same-length neighbours for the same array
            // instance. A memLen of 0 left in compLength means nothing was found.
            MemoryLength32 compLength = new MemoryLength32();
            byte[] checkBytes = null; // check for space character addresses
            if (addrBytes == null)
            {
                return 0;
            }
            int nLow, nHigh, nMedium;

            uint check = (uint)addrBytes.Length;

            rwLock.AcquireReaderLock();
            try
            {
                nLow = 0;
                nHigh = mblCount - 1;
                while (nLow <= nHigh)
                { // while there's still something left to search...
                    nMedium = (nLow + nHigh) / 2;
                    compLength = mbl[nMedium];
                    if (check < compLength.memLen) // First check is a match of exact length, but could be in another block
                    {
                        nHigh = nMedium - 1;
                        compLength.memLen = 0; // sentinel value - we didn't find anything of this length
                        continue;
                    }
                    else if (check == compLength.memLen)
                    {
                        checkBytes = (byte[])compLength.memBytes.Target;
                        // Buffers are compared by reference, so another array with equal contents
                        // maps to a different address.
                        if (addrBytes == checkBytes) // found it!
                            break;
                        else // scan surrounding cells to see if we have a matching length item
                        {
                            int loc = nMedium;
                            while (nMedium-- > 0)
                            {
                                compLength = mbl[nMedium];
                                if (compLength.memLen != check) // no longer the same length - try up
                                {
                                    compLength = new MemoryLength32();
                                    break;
                                }
                                checkBytes = (byte[])compLength.memBytes.Target; // they are the same length
                                if (addrBytes == checkBytes) // found it!
                                    break;
                            }
                            if (nMedium < 0) compLength = new MemoryLength32(); // Failed to find in scan below
                            if (compLength.memLen != 0) break; // We have a match
                            // back where we were at the beginning of scan, check up...
                            nMedium = loc;
                            while (++nMedium < mblCount)
                            {
                                compLength = mbl[nMedium];
                                if (compLength.memLen != check) // no longer the same length - failed to find it
                                {
                                    compLength = new MemoryLength32();
                                    break;
                                }
                                checkBytes = (byte[])compLength.memBytes.Target; // they are the same length
                                if (addrBytes == checkBytes) // found it!
                                    break;
                            }
                            if (nMedium == mblCount) compLength = new MemoryLength32(); // Failed to find in scan above
                            break;
                        }
                    }
                    else // check > compLength.memLen
                    {
                        nLow = nMedium + 1;
                        compLength.memLen = 0; // sentinel value - we didn't find anything of this length
                        continue;
                    }
                }
            }
            finally
            {
                rwLock.ReleaseLock();
            }

            // An unknown buffer is registered now. Example: a buffer placed at base 0x10 with
            // addrIndex 5 gives 0x15.
            if (compLength.memLen == 0) // We didn't find a match - need to Register
                return Register(addrBytes) + (uint)addrIndex;

            // We know the memory block version - just return base + offset
            return compLength.memBase + (uint)addrIndex;
        }

        #endregion

        #region GetDataAddress

        /// <summary>
        /// GetDataAddress
        /// </summary>
        /// <param name="linearAddress">Address of data item to return</param>
        public void GetDataAddress32(uint linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            // Address 0 is the null address and maps to no buffer.
            if (linearAddress == 0)
            {
                addrBytes = null;
                addrIndex = 0;
                return;
            }

            rwLock.AcquireReaderLock();
            MemoryBlock32 readBlock;
            try
            {
                int nLow = 0;
                int nHigh = mbaCount - 1;

                readBlock = new MemoryBlock32();
                // Binary search over mba by address, with memEnd exclusive. Because the blocks
                // cover everything from 0x10 upward, only addresses below 0x10 find no block.
                while (nLow <= nHigh && readBlock.memLen == 0)
                {
                    int nMedium = (nLow + nHigh) / 2;
                    MemoryBlock32 tempBlock = mba[nMedium];

                    if (linearAddress < tempBlock.memBase)
                        nHigh = nMedium - 1;
                    else if (linearAddress >= tempBlock.memBase && linearAddress < tempBlock.memEnd)
                        readBlock = tempBlock;
                    else
                        nLow = nMedium + 1;
                }
            }
            finally
            {
                rwLock.ReleaseLock();
            }

            // If we didn't find the requested address and they are in SEE
            if (readBlock.memBytes == null && readBlock.type == MemoryTypes.MEM_SEE_SPACE)
            {
                // Load the address from a shared map.
                if (QuabeVex.COBOL.Runtime.SEE.SharedMemory.GetSEESharedMemory(linearAddress))
                {
                    GetDataAddress32(linearAddress, out addrBytes, out addrIndex);
                    return;
                }
                else
                {// Requested memory not found
                    string minfo = string.Format("Address={0:x8}", linearAddress);
                    throw new COBOLRuntimeException(runUnit, 114, minfo);
                }
            }
            else if (readBlock.memLen == 0 || readBlock.memBytes == null)
            {
                string minfo = string.Format("Address={0:x8}", linearAddress);
                throw new COBOLRuntimeException(runUnit, 114, minfo);
            }

            // Data block found - return requested address.
            addrBytes = (byte[])readBlock.memBytes.Target;
            // Example: block base 0x1000 and address 0x1010 give index 0x10.
            addrIndex = (int)(linearAddress - readBlock.memBase);
        }


        public ulong GetLinearAddress64(byte[] addrBytes, int addrIndex)
        { // only uses 32-bit for now
            return GetLinearAddress32(addrBytes, addrIndex);
        }


        public void GetDataAddress64(ulong linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            // Only the low 32 bits can be mapped; any upper bit raises 114.
            if ((linearAddress & 0xFFFFFFFF00000000) != 0)
            {
                throw new COBOLRuntimeException(runUnit, 114);
            }
            GetDataAddress32((uint)linearAddress, out addrBytes, out addrIndex);
        }

        #endregion
        #region Register32 - Fixed

        /// <summary>
        /// Register32
        /// <p>Associates an address in linear space with a specific address and allows for the address to be recovered.</p>
        /// </summary>
        /// <param name="dataBytes">The actual data, if null this is freed data</param>
        /// <param name="baseAddr">Address to associate with the array given</param>
        /// <param name="memLen">Memory to register, if less than dataBytes.Length the next byte is the next available address</param>
        /// <param name="type">Memory type: latest, free, GC, SEE, and fixed</param>
        public void Register32(byte[] dataBytes, uint baseAddr, uint memLen, MemoryTypes type)
        {
            // Places a buffer at a chosen address. A single unbound block of the matching type
            // must hold the whole range [baseAddr, baseAddr + memLen), or 105 is raised. Example:
            // free [0x10, 0x1000) with baseAddr 0x100 and memLen 0x80 becomes free [0x10, 0x100),
            // data [0x100, 0x180) and free [0x180, 0x1000).
            MemoryBlock32 currBlock = new MemoryBlock32();
            int memBlkCnt = 0;
            // Set block type
            MemoryTypes blockType;
            // A null buffer makes the search look among free blocks. The stored type is still the
            // type argument.
            if (dataBytes == null)
            {
                blockType = MemoryTypes.MEM_FREE_SPACE;
            }else
            {
                blockType = type;
            }

            rwLock.AcquireWriterLock();
            try
            {
                // Locate a free block of memory
                for (memBlkCnt = 0; memBlkCnt < mbaCount; memBlkCnt++)
                {
                    currBlock = mba[memBlkCnt];
                    if (currBlock.memBytes == null
                        && baseAddr >= currBlock.memBase
                        && (baseAddr + memLen) <= currBlock.memEnd
                        && currBlock.memLen >= memLen
                        && currBlock.type == blockType)
                        break;
                }
                if (memBlkCnt == mbaCount)
                { // No memory available - assert
                    throw new COBOLRuntimeException(runUnit, 105);
                }
                // A block of exactly memLen is taken whole, with no split.
                if (currBlock.memLen > memLen)
                { // Block is a partial - get two memory blocks to fill the hole
                    MemoryBlock32 beforeData = new MemoryBlock32();
                    MemoryBlock32 afterData = new MemoryBlock32();

                    uint len = baseAddr - currBlock.memBase; // The move gap
                    if (len > 0)
                    {
                        beforeData.memBase = currBlock.memBase;
                        beforeData.memBytes = null; // Mark as a free block
                        beforeData.memLen = len;
                        beforeData.memEnd = beforeData.memBase + beforeData.memLen;
                        beforeData.type = currBlock.type;
                    }

                    len = baseAddr + memLen;
                    if (len < currBlock.memBase + currBlock.memLen)
                    {
                        afterData.memBase = len;
                        afterData.memLen = (currBlock.memBase + currBlock.memLen) - len;
                        afterData.memBytes = null; // Mark as a free block
                        afterData.memEnd = afterData.memBase + afterData.memLen;
                        afterData.type = currBlock.type;
                    }

                    // Insert new blocks now, update current returning out until after all blocks are settled
                    if (beforeData.memLen > 0)
                        InsertBlockAtIndex(beforeData, memBlkCnt++); // index + 1

                    // The index was bumped after inserting beforeData, because that insert moved
                    // the current block up one slot. afterData goes right above it, and the final
                    // write to mba[memBlkCnt] replaces the original slot.
                    if (afterData.memLen > 0)
                        InsertBlockAtIndex(afterData, memBlkCnt + 1); // index + 2
                }

                // Set the current block - we own it now
                currBlock.memBase = baseAddr;
                if (dataBytes == null)
                {
                    currBlock.memBytes = null;
                    currBlock.realMemLen = 0;
                }
                else
                {
                    // The weak reference does not keep the buffer alive. Once the GC collects the
                    // buffer, Register and FreeMemoryBlock reclaim its range.
                    currBlock.memBytes = new WeakReference(dataBytes, true); // Hold a weak reference
                    // realMemLen is the buffer length and may differ from memLen. mbl is keyed on
                    // it, so freeing must use the same value.
                    currBlock.realMemLen = (uint)dataBytes.Length;
                }
                currBlock.memLen = memLen;
                currBlock.memEnd = currBlock.memBase + currBlock.memLen;
                currBlock.type = type;
                mba[memBlkCnt] = currBlock;

                if (dataBytes != null)
                    AddBlockToLengthList(currBlock.memBytes, baseAddr, currBlock.realMemLen);
            }
            finally
            {
                rwLock.ReleaseLock();
            }
        }


        /// <summary>
        /// Callers hold the writer lock. Entries from index upward shift by one, after doubling the
        /// capacity if the array is full.
        /// </summary>
        internal void InsertBlockAtIndex(MemoryBlock32 nBlock, int index)
        {
            int i;
            // Need room in the array...
            if (mbaCount == mbaMax)
            {
                mbaMax *= 2;
                MemoryBlock32[] t_mba = new MemoryBlock32[mbaMax];
                mba.CopyTo(t_mba, 0);
                mba = t_mba;
            }

            for (i = mbaCount; --i >= index; )
            {
                mba[i + 1] = mba[i];
            }
            mba[index] = nBlock;
            mbaCount++;
        }

        /// <summary>
        /// Inserts after every entry of equal or smaller length. This keeps mbl sorted by length,
        /// which the binary searches require, and equal lengths stay in insertion order. Callers
        /// hold the writer lock.
        /// </summary>
        internal void AddBlockToLengthList(WeakReference dataBytes, uint baseAddr, uint len)
        {
            MemoryLength32 memLen;

            int memLenCnt = 0;
            // Need room in the array...
            if (mblCount == mblMax)
            {
                mblMax *= 2;
                MemoryLength32[] t_mbl = new MemoryLength32[mblMax];
                mbl.CopyTo(t_mbl, 0);
                mbl = t_mbl;
            }

            for (memLenCnt = 0; memLenCnt < mblCount; memLenCnt++)
            {
                memLen = mbl[memLenCnt];
                if (memLen.memLen > len)
                    break;
            }

            for (int i = mblCount; --i >= memLenCnt; )
            {
                mbl[i + 1] = mbl[i];
            }
            mbl[memLenCnt] = new MemoryLength32(dataBytes, baseAddr, len);
            mblCount++;
        }

        #endregion
        #region Register64 - NOT YET IMPLEMENTED


        public void Register64(byte[] dataBytes, ulong baseAddr, uint memLen, MemoryTypes type)
        { // Until we have support for arrays with 64-bit indicies - just use the first 32-bits
            // The upper 32 bits of baseAddr are dropped, so 0x100000010 registers at 0x10.
            Register32(dataBytes, (uint)baseAddr, memLen, type);
        }
        #endregion

        #region Register - Internal

        /// <summary>
        /// Register
        /// <p>Associates an address in linear space with a specific address and allows for the address to be recovered.</p>
        /// <remarks>It's possible the linear address may not be within the array section provided.</remarks>
        /// </summary>
        /// <param name="dataBytes">The data to associate</param>
        private uint Register(byte[] dataBytes)
        {
            // First fit in address order among free blocks. Blocks whose buffer has been collected
            // are freed and merged along the way. FreeMemoryBlock returns the merged block's
            // index, which may be lower, and the scan continues from there.
            MemoryBlock32 currBlock = new MemoryBlock32();
            MemoryLength32 memLen;
            int memBlkCnt = 0;
            int memLenCnt = 0;
            uint len = (uint)dataBytes.Length;

            if (dataBytes == null)
            { // Dear lord - how could this just happen???
                throw new COBOLRuntimeException(runUnit, 200);
            }

            rwLock.AcquireWriterLock();
            try
            {
                // Locating a free block of memory
                for (memBlkCnt = 0; memBlkCnt < mbaCount; memBlkCnt++)
                {
                    currBlock = mba[memBlkCnt];
                    if (currBlock.memBytes == null
                        && currBlock.memLen >= len
                        && currBlock.type == MemoryTypes.MEM_FREE_SPACE)
                        break;
                    // Find any target that's been collected
                    if (currBlock.memBytes != null && currBlock.memBytes.Target == null)
                    {
                        memBlkCnt = FreeMemoryBlock(memBlkCnt); // Free the weak reference and potentially
                        // other contiguous memory freed by the GC but not yet recovered
                        currBlock = mba[memBlkCnt];
                        if (currBlock.memLen >= len
                        && currBlock.type == MemoryTypes.MEM_FREE_SPACE)
                            break;
                    }
                }
                if (memBlkCnt == mbaCount)
                { // No memory available - assert
                    throw new COBOLRuntimeException(runUnit, 105);
                }
                // The subtraction is unsigned, so this is true whenever the block is longer than
                // the buffer. The remainder becomes a new unbound block just above.
                if (currBlock.memLen - len > 0)
                { // Split available memory in two
                    // could actually use mba[memBlkCnt]'s currBlock and modify it
                    // to contain an unused space - just created against C.O.W. conventions...
                    // will readdress if there's an outcry.
                    if (mbaCount == mbaMax)
                    {
                        mbaMax *= 2;
                        MemoryBlock32[] t_mba = new MemoryBlock32[mbaMax];
                        mba.CopyTo(t_mba, 0);
                        mba = t_mba;
                    }

                    MemoryBlock32 newBlock = new MemoryBlock32();
                    newBlock.memBase = currBlock.memBase + len;
                    newBlock.memLen = currBlock.memLen - len;
                    newBlock.memEnd = newBlock.memBase + newBlock.memLen;
                    newBlock.realMemLen = 0;

                    for (int i = mbaCount; --i > memBlkCnt; )
                    {
                        mba[i + 1] = mba[i];
                    }

                    mba[memBlkCnt + 1] = newBlock; // Place new block after our new block
                    mbaCount++;
                }

                // The block keeps its MEM_FREE_SPACE type. The non-null memBytes is what marks it
                // as in use.
                currBlock.memLen = len;
                currBlock.realMemLen = len; // Saving a copy of the real length for a second GC pass
                currBlock.memBytes = new WeakReference(dataBytes, true); // Hold a weak reference
                currBlock.memEnd = currBlock.memBase + currBlock.memLen;
                mba[memBlkCnt] = currBlock;

                // Install into memBytes List
                if (mblCount == mblMax)
                {
                    mblMax *= 2;
                    MemoryLength32[] t_mbl = new MemoryLength32[mblMax];
                    mbl.CopyTo(t_mbl, 0);
                    mbl = t_mbl;
                }

                for (memLenCnt = 0; memLenCnt < mblCount; memLenCnt++)
                {
                    memLen = mbl[memLenCnt];
                    if (memLen.memLen > len)
                        break;
                }

                for (int i = mblCount; --i >= memLenCnt; )
                {
                    mbl[i + 1] = mbl[i];
                }
                // Same ordering rule as AddBlockToLengthList.
                mbl[memLenCnt] = new MemoryLength32(currBlock.memBytes, currBlock.memBase, len);
                mblCount++;

            }
            finally
            {
                rwLock.ReleaseLock();
            }
            // Only the base is returned; the caller adds the offset.
            return currBlock.memBase;
        }
        #endregion

        #region UnRegister

        /// <summary>
        /// UnRegister
        /// <p>Removes the given base address from the list of linear addresses (set state to MEM_FREE_SPACE).</p>
        /// <remarks>Used by MF__FREE_MEM, MF__FREE and by the GC connector to reclaim unused WORKING-STORAGE and LINKAGE-SECTION data items.</remarks>
        /// </summary>
        /// <param name="memBase">The block of memory to UnRegister (MF__FREE_MEM)</param>
        /// 
        public void UnRegisterRange64(ulong memBase, uint memLen)
        {
            UnRegisterRange32((uint)memBase, memLen);
        }

        /// <summary>
        /// Frees every block overlapping [memBase, memBase + memLen). When a merge shrinks mba, the
        /// same index is examined again, since later blocks have shifted down into it.
        /// </summary>
        public void UnRegisterRange32(uint memBase, uint memLen)
        {
            int i = 0;
            int origCount = mbaCount;
            rwLock.AcquireWriterLock();
            try
            {
                while (i < mbaCount)
                {
                    if (mba[i].memBase < memBase + memLen && mba[i].memEnd > memBase)
                    {
                        // The block is marked free first, so it merges with neighbouring free
                        // space.
                        mba[i].type = MemoryTypes.MEM_FREE_SPACE;
                        FreeMemoryBlock(i);
                        if (origCount == mbaCount)
                            i++;
                        else
                            origCount = mbaCount;
                    }
                    else
                        i++;
                }

            }
            finally
            {
                rwLock.ReleaseLock();
            }
        }
        /// <summary>
        /// Only a block starting exactly at memBase is freed. Its type is kept, so it merges only
        /// with unbound neighbours of the same type.
        /// </summary>
        public void UnRegister32(uint memBase)
        {
            if (memBase == 0) return;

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
        public void UnRegister64(ulong memBase)
        { // only handles the lower end - for now...
            UnRegister32((uint)memBase);
        }

        /// <summary>
        /// FreeMemoryBlock
        /// <p>Adds an entry into the Memory Map showing free space available</p>
        /// </summary>
        /// <param name="memBlkNo">Memory Block number to free</param>
        private int FreeMemoryBlock(int memBlkNo)
        {
            // Unbinds a block and merges it with adjacent unbound blocks of the same type, first
            // below, then above. Neighbours whose buffer was collected are unbound on the way.
            // Returns the merged block's index. Example: free [0x10, 0x100), freed [0x100, 0x180)
            // and free [0x180, 0x1000) become one block [0x10, 0x1000) at the first index, and
            // mbaCount drops by 2.
            int blkNo = memBlkNo;
            MemoryBlock32 freedBlock = mba[blkNo];
            MemoryBlock32 checkBlock;
            // mbl is keyed on base and realMemLen, so that pair is what gets removed.
            if (freedBlock.memBytes != null)
                FreeMemoryLength(freedBlock.memBase, freedBlock.realMemLen);

            int i = 0;

            // First check - scan down in memory for adjoining space (move block backwards in memory with regards to our strategy)
            while (--blkNo >= 0)
            {
                checkBlock = mba[blkNo];
                // see if it's the last reference that marked this block as free
                if (checkBlock.memBytes != null && checkBlock.memBytes.Target == null)
                { // The address allocated - so we need to update the Memory Length List
                    FreeMemoryLength(checkBlock.memBase, checkBlock.realMemLen);
                    checkBlock.realMemLen = 0;
                    checkBlock.memBytes = null; // The weak reference is now void.
                    mba[blkNo] = checkBlock;
                }
                if (checkBlock.memBytes != null || checkBlock.type != freedBlock.type)
                    break; // Allocated block - can't free this one

                // The lower neighbour absorbs the freed range and becomes the block to compare
                // against.
                checkBlock.memLen += freedBlock.memLen;
                checkBlock.realMemLen = 0;
                checkBlock.memEnd = checkBlock.memBase + checkBlock.memLen;
                freedBlock = checkBlock; // just change how we're doing the comparison
                i++;
            }

            // blkNo is now the lowest merged block, or the original one when nothing merged below.
            blkNo++; // go back to where the free space exists

            if (i > 0)
            {
                // Shift data, don't forget we are going to move memory forwards
                for (int j = blkNo + 1; j < mbaCount - i; j++)
                {
                    mba[j] = mba[j + i];
                }
                mbaCount -= i;
                memBlkNo = blkNo;
            }

            // Scan memory for contiguous space (move bytes forwards with regards to the strategy).
            // By moving bytes forwards in memory, we can proceed upwards through the list and thus find
            // progressively bigger blocks of contiguous memory
            i = 0;
            while (++blkNo < mbaCount)
            {
                checkBlock = mba[blkNo];
                if (checkBlock.memBytes != null && checkBlock.memBytes.Target == null)
                { // The address allocated - so we need to update the Memory Length List
                    FreeMemoryLength(checkBlock.memBase, checkBlock.realMemLen);
                    checkBlock.realMemLen = 0;
                    checkBlock.memBytes = null; // The weak reference is now void.
                    mba[blkNo] = checkBlock;
                }
                if (checkBlock.memBytes != null || checkBlock.type != freedBlock.type)
                    break; // Allocated block - can't free this one

                freedBlock.memLen += checkBlock.memLen;
                freedBlock.memEnd = freedBlock.memBase + freedBlock.memLen;
                freedBlock.realMemLen = 0;
                i++;
            }

            if (i > 0)
            {
                // Shift data, don't forget we are going to move memory forwards
                for (int j = memBlkNo + 1; j < mbaCount - i; j++)
                {
                    mba[j] = mba[j + i];
                }
                mbaCount -= i;
            }

            // The merged block always ends up unbound.
            freedBlock.memBytes = null;
            freedBlock.realMemLen = 0;
            mba[memBlkNo] = freedBlock;
            return memBlkNo;
        }

        /// <summary>
        /// FreeMemoryLength
        /// <p>Removes a Base and Memory length pair from the Memory Length List</p>
        /// </summary>
        private void FreeMemoryLength(uint memBase, uint memLen)
        {
            // Every bound block must have exactly one mbl entry; a missing one raises 200.
            int lenIndex = FindMemoryLength(memBase, memLen);

            // Internal error - we just removed the memory, but it can't be found in the list (doesn't mean it won't show up later...)

            if (lenIndex == -1)
            {
                throw new COBOLRuntimeException(runUnit, 200);
            }
            if (lenIndex >= 0)
            {
                for (int i = lenIndex; i < mblCount - 1; i++)
                {
                    mbl[i] = mbl[i + 1];
                }
                mblCount--;
                // Clears the vacated slot so it holds no weak reference.
                mbl[mblCount].memBytes = null;
            }
        }

        /// <summary>
        /// FindMemoryLength
        /// <p>Reduces the number of operations to find the Memory Length element and return it's array location</p>
        /// </summary>
        /// <param name="memBase">Base address (for sort sequence)</param>
        /// <param name="memLen">The length in bytes (primary sort sequence)</param>
        /// <returns>The element position, or -1 if not found</returns>
        private int FindMemoryLength(uint memBase, uint memLen)
        {
            // Binary search on length, then a scan of equal-length neighbours for the base, the
            // same approach GetLinearAddress32 takes.
            MemoryLength32 findLen;
            int nLow, nHigh, nMedium;
            int retVal = -1;
            if (mblCount == 0) return -1;

            nLow = 0;
            nHigh = mblCount - 1;
            while (nLow <= nHigh)
            { // while there's still something left to search...
                nMedium = (nLow + nHigh) / 2;
                findLen = mbl[nMedium];
                if (memLen < findLen.memLen) // First check is a match of exact length, but could be in another block
                {
                    nHigh = nMedium - 1;
                }
                else if (memLen == findLen.memLen)
                {
                    if (memBase == findLen.memBase) // found it!
                        return nMedium;
                    else // scan surrounding cells to see if we have a matching length item
                    {
                        int loc = nMedium;
                        while (nMedium-- > 0)
                        {
                            findLen = mbl[nMedium];
                            if (findLen.memLen != memLen)
                            {// no longer the same length - try up
                                retVal = -1;
                                break;
                            }
                            retVal = -1;
                            if (memBase == findLen.memBase) // found it!
                                return nMedium;
                        }

                        nMedium = loc;
                        while (++nMedium < mblCount)
                        {
                            findLen = mbl[nMedium];
                            if (findLen.memLen != memLen)
                            {// no longer the same length
                                break;
                            }
                            if (memBase == findLen.memBase) // found it!
                                return nMedium;
                        }
                        retVal = -1; // didn't find it anywhere else
                        break;
                    }
                }
                else
                {
                    nLow = nMedium + 1;
                }
            }
            return retVal;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// An entry of the length list. memBytes is the same WeakReference object held by the matching
    /// block in mba.
    /// </summary>
    internal struct MemoryLength32
    {

        /// <summary>
        /// Pointer to the data buffer
        /// </summary>
        internal WeakReference memBytes;
        /// <summary>
        /// The virtual base start address, already incremented by 1 instr (adjusted by 0x00000010)
        /// </summary>
        internal uint memBase;
        /// <summary>
        /// length in bytes of the memory block in memPtr, used to find the requested address
        /// </summary>
        internal uint memLen;

        #region Constructor

        internal MemoryLength32(WeakReference memBytes, uint memBase, uint len)
        {
            this.memBytes = memBytes;
            this.memLen = len;
            this.memBase = memBase;
        }

        #endregion
    }
}
