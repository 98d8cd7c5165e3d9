/*
 * Gives managed byte arrays fixed integer linear addresses, emulating a flat memory space, and
 * turns such addresses back into an array and index. Each MemoryRegion keeps a sorted, gap-free
 * table of MemoryBlock entries that together cover its range; registering splits a free hole, and
 * freeing merges it with neighbouring holes of the same type. ByteArrayList holds the reverse
 * direction, from array to address, so every path that registers an array for later lookup also
 * adds it there, as RegisterUser, AttachBlockToReserved and GetLinearAddress do. Blocks hold
 * arrays only weakly, so collected arrays leave dead blocks that later scans and merges reclaim.
 * BaseMemoryMap guards its public operations with a reader or writer lock, while subclasses decide
 * which regions exist and which one an address or request uses.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal abstract class BaseMemoryMap
    {
        /// <summary>
        /// One entry of a region's block table, covering [memBase, memEnd) with memEnd equal to
        /// memBase + memLen; null memBytes, or a collected target, means the block holds no array.
        /// For a registered block memLen is the requested length rounded up to 8, except that
        /// RegisterAbsolute keeps SEE lengths exact, and realMemLen is the array's own Length or 0
        /// without one.
        /// </summary>
        internal struct MemoryBlock
        {
            /// <summary>
            /// Weak, so the map never keeps an array alive; a null reference and a null Target both
            /// mean the block has no data.
            /// </summary>
            internal WeakReference memBytes;
            internal UInt64 memBase;     /* base address  */
            internal UInt64 memEnd;       /* the base+len */
            internal UInt64 memLen;     /* block length  */
            internal UInt32 realMemLen;
            /// <summary>
            /// Array index that sits at memBase: with memBase 0x1000 and memBias 8, address 0x1002
            /// resolves to index 10.
            /// </summary>
            internal UInt32 memBias;
            internal MemoryTypes type;
        }

        /// <summary>
        /// MEM_FREE_SPACE being zero makes a default MemoryBlock a free hole, which is how the
        /// MemoryRegion constructor's first block gets its type.
        /// </summary>
        internal enum MemoryTypes
        {
            MEM_FREE_SPACE = 0,  /* free space hole */
            MEM_SEE_SPACE = 1,   /* runtime-system-owned block */
            MEM_USER_SPACE = 2   /* user-owned block */
        }

        // Maps a registered byte array to the linear address it was registered at
        internal class ByteArrayList
        {
            /// <summary>
            /// Value stored per array in htab: the address the array was given and the bias it was
            /// registered with.
            /// </summary>
            private class MemoryLength
            {
                internal ulong memBase;
                internal uint memBias;

                internal MemoryLength(ulong memBase, uint memBias)
                {
                    this.memBase = memBase;
                    this.memBias = memBias;
                }
            }

            /// <summary>
            /// Keys are held weakly, so an entry disappears once its array is collected even if
            /// Free is never called.
            /// </summary>
            private ConditionalWeakTable<byte[], MemoryLength> htab;

            internal ByteArrayList()
            {
                htab = new ConditionalWeakTable<byte[], MemoryLength>();
            }

            /// <summary>
            /// Dereferences the weak reference at once, so its target must still be live;
            /// ConditionalWeakTable.Add throws when the same array is already a key, so one array
            /// cannot be mapped twice.
            /// </summary>
            internal void Add(WeakReference dataBytes, ulong baseAddr, uint len, uint memBias)
            {
                byte[] memBytes = (byte[])dataBytes.Target;
                htab.Add(memBytes, new MemoryLength(baseAddr, memBias));
            }

            /// <summary>
            /// Called from MemoryRegion.Free so a released array stops resolving to its old
            /// address.
            /// </summary>
            internal void Free(byte[] dataBytes)
            {
                htab.Remove(dataBytes);
            }

            /// <summary>
            /// Inverse of MemoryRegion.LookUp: memBase 0x1000, memBias 8 and index 10 give 0x1000 -
            /// 8 + 10 = 0x1002. An unknown array gives INVALID_ADDRESS_NOT_FOUND, which
            /// IsErrorAddress reports as an error.
            /// </summary>
            internal ulong LookUp(byte[] memBytes, int memIndex)
            {
                MemoryLength len;
                if (htab.TryGetValue(memBytes, out len))
                {
                    return len.memBase - len.memBias + (ulong)memIndex;
                }
                else
                {
                    return INVALID_ADDRESS_NOT_FOUND;
                }
            }
        }

        /* a memory region is a linear address range */
        internal class MemoryRegion
        {
            /// <summary>
            /// Kept in address order with no gaps: each entry's memEnd equals the next entry's
            /// memBase, so FindBlock can binary-search it.
            /// </summary>
            MemoryBlock[] mba;         /* array of memory blocks      */
            int mbaCount;        /* count of memory blocks used */
            int mbaMax;          /* maximum size of mba         */
            /// <summary>
            /// Index where the next RegisterUp or RegisterDown scan starts; Free sets it to -1
            /// after a merge shifts entries, and RegisterUp then restarts at 0 while RegisterDown
            /// restarts at the last entry.
            /// </summary>
            int mbaMark;         /* MReg_Up/MReg_Down marker    */
            /// <summary>
            /// Shared with the owning map so freeing a block here also drops the array's reverse
            /// mapping.
            /// </summary>
            ByteArrayList baList;

            internal MemoryRegion(UInt64 regionBase, UInt64 regionEnd, ByteArrayList baList)
            {
                // Left with default fields: no array and type MEM_FREE_SPACE, so the whole region,
                // end exclusive, starts as one hole.
                MemoryBlock t = new MemoryBlock();

                t.memBase = regionBase;
                t.memEnd = regionEnd;
                t.memLen = regionEnd - regionBase;

                /* create initial MA */
                mbaMax = 512;
                // Initial capacity only; InsertBlockAtIndex doubles it as splits add entries.
                mba = new MemoryBlock[mbaMax];
                mbaCount = 0;                 /* --> MReg_Up */
                mbaMark = 0;
                /* create initial memory block */
                mba[mbaCount++] = t;

                this.baList = baList;
            }

            /// <summary>
            /// Checks each block that has a successor for memBase + memLen == memEnd and memEnd ==
            /// next memBase. Returns how many such blocks there are when all pass, so 3 blocks give
            /// 2, or -1 at the first mismatch.
            /// </summary>
            internal int ValidateMemoryMap()
            {
                int count = 0;
                for (uint i = 0; i < mbaCount; i++)
                {
                    if ((i + 1) == mbaCount)
                    {
                        break;
                    }
                    if (mba[i].memBase + mba[i].memLen != mba[i].memEnd || mba[i].memEnd != mba[i + 1].memBase)
                    {
                        count = -1;
                        break;
                    }
                    else
                    {
                        count++;
                    }
                }
                return count;
            }

            /// <summary>
            /// An address in a hole, in a reserved range without an array, in a block whose array
            /// was collected, or outside the region yields a null array; that counts as success
            /// only for address 0, which stands for a null pointer.
            /// </summary>
            internal bool LookUp(ulong linearAddress, out byte[] addrBytes, out int addrIndex)
            {
                MemoryBlock mb = FindBlock(linearAddress);
                byte[] addrBase = null;
                if (mb.memBytes != null)
                {
                    addrBase = (byte[])(mb.memBytes.Target);
                }
                if (addrBase == null)
                {
                    addrBytes = null;
                    addrIndex = 0;
                    return (linearAddress == 0);
                }
                addrBytes = addrBase;
                // Example: block at 0x28 with bias 0, address 0x30 gives index 8.
                addrIndex = (int)(linearAddress - mb.memBase + mb.memBias);
                return true;
            }

            /* Register a memory block while scanning up through the memory block array.
               returns the address of the new block */
            internal MemoryBlock RegisterUp(byte[] dataBytes, UInt32 memLen, UInt32 memBias, MemoryTypes searchType, MemoryTypes mType)
            {
                // Takes the first hole of searchType long enough for the rounded size, scanning
                // forward from mbaMark and wrapping once round the table, and places the block at
                // the hole's start. On failure the returned copy carries INVALID_OUTOFMEMORY in
                // memBase, which callers test with IsErrorAddress.
                int i, skip;
                bool searchFinished;
                MemoryBlock t = new MemoryBlock();
                // Example: memLen 20 becomes 24, so the block ends 24 bytes after its base.
                UInt64 realMemLen = RoundedSize(memLen);
                bool found = false;


                // A merge has shifted indices, so the scan restarts from the first entry.
                if (mbaMark < 0)
                {
                    mbaMark = 0;
                }

                /* scan once through the memory block array */
                i = skip = mbaMark;
                // skip marks where one full circle ends.
                do
                {
                    searchFinished = false;
                    t = mba[i];
                    if (t.memBytes == null
                        && t.memLen >= realMemLen
                        && t.type == searchType
                        )
                    {
                        found = true;
                        break;
                    }
                    // A block whose array was collected is reclaimed in passing: Free merges it
                    // and returns the merged index, the circle restarts there, and searchFinished
                    // forces another iteration so that merged hole is tested even though i equals
                    // skip.
                    if (t.memBytes != null && t.memBytes.Target == null)
                    {
                        i = Free(i);
                        skip = i;
                        searchFinished = true;
                    }
                    else
                    {
                        if (++i == mbaCount)
                        {
                            i = 0;
                        }
                    }
                } while ((i != skip) || searchFinished);

                if (!found)
                {
                    t.memBase = INVALID_OUTOFMEMORY;
                    return t;
                }

                // A larger hole is split with the remainder inserted right after i, so the mark
                // below points at it; e.g. 24 bytes from hole [0x10,0x1000) give the block
                // [0x10,0x28) at i and hole [0x28,0x1000) at i+1.
                t = AllocateBlock(i, mba[i].memBase, dataBytes, realMemLen, memBias, mType);
                mbaMark = i + 1;
                // Wraps when the allocation used the last entry without leaving a remainder.
                if (mbaMark == mbaCount)
                {
                    mbaMark = 0;
                }
                return (t);
            }

            /* Register a memory block while scanning down through the memory block array.
               returns the address of the new block */
            internal MemoryBlock RegisterDown(byte[] dataBytes, UInt32 memLen, UInt32 memBias, MemoryTypes searchType, MemoryTypes mType)
            {
                // Mirror of RegisterUp: scans backward from mbaMark, wrapping from index 0 to the
                // last entry, and places the block at the top end of the first fitting hole.
                int i, skip;
                bool searchFinished;
                MemoryBlock t = new MemoryBlock();
                UInt64 realMemLen = RoundedSize(memLen);
                bool found = false;

                // After a merge reset, the downward scan starts from the last entry.
                if (mbaMark < 0)
                {
                    mbaMark = mbaCount - 1;
                }
                /* scan once through the memory block array */
                i = skip = mbaMark;
                do
                {
                    searchFinished = false;
                    t = mba[i];
                    if (t.memBytes == null
                        && t.memLen >= realMemLen
                        && t.type == searchType
                        )
                    {
                        found = true;
                        break;
                    }
                    if (t.memBytes != null && t.memBytes.Target == null)
                    {
                        i = Free(i);
                        skip = i;
                        searchFinished = true;
                    }
                    else
                    {
                        if (--i < 0)
                        {
                            i = mbaCount - 1;
                        }
                    }
                } while ((i != skip) || searchFinished);

                if (!found)
                {
                    t.memBase = INVALID_OUTOFMEMORY;
                    return t;
                }

                // Placing at memEnd - realMemLen leaves the remainder on the left; AllocateBlock
                // inserts it at i and moves the block to i+1, so a mark of i points the next
                // downward scan at it. Example: 24 bytes from [0x10,0x1000) give hole [0x10,0xFE8)
                // at i and the block [0xFE8,0x1000) at i+1.
                t = AllocateBlock(i, mba[i].memEnd - realMemLen, dataBytes, realMemLen, memBias, mType);
                mbaMark = i;
                if (mbaMark < 0)
                {
                    mbaMark = mbaCount - 1;
                }
                return (t);
            }

            /* Register a memory block at an absolute location in the memory block array.
                 base_addr is the absolute address to register the new memory block. */
            internal MemoryBlock RegisterAbsolute
                                   (
                                    byte[] dataBytes,
                                    UInt32 memLen,
                                    UInt32 memBias,
                                    UInt64 baseAddr,
                                    MemoryTypes searchType,
                                    MemoryTypes mType
                                   )
            {
                // Puts a block at exactly baseAddr. The block containing baseAddr must have type
                // searchType and no live array, and the range must end inside it after merging
                // with neighbouring holes; otherwise the returned copy carries INVALID_INTERNAL.
                int i = -1;
                MemoryBlock t = new MemoryBlock();
                UInt64 realMemLen;
                UInt64 end;
                
                // SEE space lengths are kept exact, so a reservation or an attached array covers
                // exactly memLen bytes; other lengths round up to 8.
                realMemLen = (
                              (searchType == MemoryTypes.MEM_SEE_SPACE) ||
                              (mType == MemoryTypes.MEM_SEE_SPACE)
                             ) ?
                                 memLen : RoundedSize(memLen);
                end = baseAddr + realMemLen;

                // Stops at the first block with memBase <= baseAddr < memEnd; i ends equal to
                // mbaCount when no block contains baseAddr.
                while (++i < mbaCount)
                {
                    t = mba[i];
                    if (baseAddr >= t.memBase
                        && baseAddr < t.memEnd
                       )
                    {
                        break;
                    }
                }
                if (i == mbaCount || t.type != searchType)
                {
                    t.memBase = INVALID_INTERNAL;
                    return t;
                }

                // Free joins this block with adjacent array-free blocks of the same type so the
                // request can span them, and reclaims a block whose array was collected.
                if (t.memBytes == null || (t.memBytes != null && t.memBytes.Target == null))
                {
                    // Free this block and update MBA
                    i = Free(i);
                    t = mba[i];
                }

                // Reached only by a block still holding a live array, meaning the address is
                // already in use.
                if (t.memBytes != null)
                {
                    t.memBase = INVALID_INTERNAL;
                    return t;
                }
                else if (end > t.memEnd)
                {
                    // The requested range runs past the end of the hole.
                    t.memBase = INVALID_INTERNAL;
                    return t;
                }

                t = AllocateBlock(i, baseAddr, dataBytes, realMemLen, memBias, mType);
                // After a left-hand split, index i holds the remainder before the new block.
                mbaMark = i;
                return (t);
            }

            /// <summary>
            /// Turns the hole at blockNo into a block at baseAddr of length memLen, splitting the
            /// parts before and after it off as holes of the hole's own type. Callers ensure the
            /// range lies inside the hole; a null array creates a block without data, as
            /// ReserveRange needs.
            /// </summary>
            private MemoryBlock AllocateBlock(int blockNo, ulong baseAddr, byte[] dataBytes, ulong memLen, uint memBias, MemoryTypes mType)
            {
                MemoryBlock t = mba[blockNo];

                if (t.memLen > memLen)
                {
                    MemoryBlock lh = new MemoryBlock();
                    MemoryBlock rh = new MemoryBlock();

                    // Left remainder runs from the hole's start to baseAddr; zero when the block
                    // starts at the hole's start.
                    UInt64 t_len = baseAddr - t.memBase;
                    if (t_len > 0)
                    {
                        lh.memBase = t.memBase;
                        lh.memBytes = null;
                        lh.memLen = t_len;
                        lh.memEnd = lh.memBase + lh.memLen;
                        lh.type = t.type;
                        lh.memBias = 0;

                    }

                    // Right remainder runs from the block's end to the hole's end.
                    t_len = baseAddr + memLen;
                    if (t_len < t.memBase + t.memLen)
                    {
                        rh.memBase = t_len;
                        rh.memBytes = null;
                        rh.memLen = t.memBase + t.memLen - t_len;
                        rh.memEnd = rh.memBase + rh.memLen;
                        rh.type = t.type;
                        rh.memBias = 0;
                    }

                    if (lh.memLen > 0)
                    {
                        // Inserting at blockNo pushes the hole one place right, hence the
                        // post-increment to follow it.
                        InsertBlockAtIndex(lh, blockNo++);
                    }

                    if (rh.memLen > 0)
                    {
                        // Placed after the block's slot so the table stays in address order.
                        InsertBlockAtIndex(rh, blockNo + 1);
                    }
                }

                t.memBase = baseAddr;
                if (dataBytes == null)
                {
                    t.memBytes = null;
                    t.realMemLen = 0;
                }
                else
                {
                    // A long weak reference; the region never keeps the array alive, and a scan
                    // finding Target null treats the block as reclaimable.
                    t.memBytes = new WeakReference(dataBytes, true);
                    t.realMemLen = (uint)dataBytes.Length;
                }
                t.memLen = memLen;
                t.memEnd = t.memBase + t.memLen;
                t.type = mType;
                t.memBias = memBias;

                // MemoryBlock is a struct, so changes to t reach the table only through this
                // store.
                mba[blockNo] = t;
                return (t);
            }
            /// <summary>
            /// Frees every block that overlaps the half-open range, whatever its type, marking it
            /// MEM_FREE_SPACE first so Free merges it with neighbouring free holes and drops any
            /// array mapping. Example: for range [0x100,0x140), a block [0x140,0x180) only touches
            /// the end and is left alone.
            /// </summary>
            internal void UnRegisterReservedRange(UInt64 memBase, UInt32 memLen)
            {
                int i = 0, mbaC = mbaCount;
                // The length is not rounded here.
                UInt64 realMemLen = memLen;
                while (i < mbaCount)
                {
                    // Every block that overlaps [memBase, memBase+memLen) becomes free
                    // space and is merged. When a merge shrinks mbaCount, the same index is
                    // checked again because new entries have shifted into it.
                    if (mba[i].memBase < (memBase + realMemLen) && mba[i].memEnd > memBase)
                    {
                        mba[i].type = MemoryTypes.MEM_FREE_SPACE;
                        Free(i);
                        if (mbaC == mbaCount)
                        {
                            i++;
                        }
                        else
                        {
                            mbaC = mbaCount;
                        }
                    }
                    else
                    {
                        i++;
                    }
                }
                return;
            }

            /// <summary>
            /// Frees only a block that starts exactly at memBase and still holds a live array;
            /// holes, reservations without an array, collected arrays and addresses inside a block
            /// all give false.
            /// </summary>
            internal bool UnRegisterBlock(UInt64 memBase)
            {
                // Check if the block registered is a reserved range
                for (int i = 0; i < mbaCount; i++)
                {
                    if (mba[i].memBase == memBase)
                    {
                        if (mba[i].memBytes != null && mba[i].memBytes.Target != null)
                        {
                            Free(i);
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }

            /// <summary>
            /// Any address inside a block gives that block's length, rounded up to 8, so an exact
            /// SEE length can read back larger; 0 when the block holds no live array.
            /// </summary>
            internal UInt64 Length(UInt64 memBase)
            {
                MemoryBlock t = FindBlock(memBase);
                if (t.memBytes == null || t.memBytes.Target == null)
                {
                    return 0;
                }
                return RoundedSize((uint)t.memLen);
            }

            /* Insert a memory block (nblock) into the memory block array (mba) at 
             * index (index).
             * Updates mbaCount and mbaMax accordingly */
            private void InsertBlockAtIndex(MemoryBlock nBlock, int index)
            {
                // Doubles capacity when full, then shifts entries from index onward one place
                // right; index may equal mbaCount to append.
                if (mbaCount == mbaMax)
                {
                    mbaMax *= 2;
                    MemoryBlock[] _mbaTemp = new MemoryBlock[mbaMax];
                    mba.CopyTo(_mbaTemp, 0);
                    mba = _mbaTemp;
                }
                Array.Copy(mba, index, mba, index + 1, mbaCount - index);
                mba[index] = nBlock;
                mbaCount++;
            }

            /* Free the memory block at array entry (mba_no)
             * which includes concatenation with adjacent free blocks */
            private int Free(int memBlkNo)
            {
                // Drops the array mapping, turns a user block into free space while a SEE block
                // stays SEE space, and absorbs neighbours on each side that hold no live array and
                // have the same type. Returns the merged hole's index, which is lower than
                // memBlkNo when earlier entries were absorbed.
                MemoryBlock sem_blk;
                MemoryBlock tp;
                int i, j;
                bool is_mba_mark_moved = false;

                i = memBlkNo;
                sem_blk = mba[i];
                // Only a live array can still have a baList entry to remove.
                if (sem_blk.memBytes != null)
                {
                    byte[] dataBytes = (byte[])sem_blk.memBytes.Target;
                    if (dataBytes != null)
                        baList.Free(dataBytes);
                }
                if (sem_blk.type == MemoryTypes.MEM_USER_SPACE)
                {
                    sem_blk.type = MemoryTypes.MEM_FREE_SPACE;
                }
                /* Try to merge with freeblocks before this block */
                j = 0;
                // Walks left; a neighbour whose array was collected is cleared in place first so
                // it can merge. The walk stops at the first neighbour holding a live array or of
                // another type, and each absorbed block extends the earlier one, which becomes
                // sem_blk.
                while (--i >= 0)
                {
                    tp = mba[i];
                    if (tp.memBytes != null && tp.memBytes.Target == null)
                    {
                        tp.realMemLen = 0;
                        tp.memBytes = null;
                        if (tp.type == MemoryTypes.MEM_USER_SPACE)
                        {
                            tp.type = MemoryTypes.MEM_FREE_SPACE;
                        }
                        mba[i] = tp;
                    }
                    if (tp.memBytes != null || tp.type != sem_blk.type)
                    {
                        break;
                    }
                    tp.memLen += sem_blk.memLen;
                    tp.realMemLen = 0;
                    tp.memEnd = tp.memBase + tp.memLen;
                    sem_blk = tp;
                    j++;
                }
                // i now indexes the leftmost block of the merge.
                i++;       /* point to the next free'ed block */

                // Closes the gap of j absorbed entries. Example: with [hole 0x10-0x28][user
                // 0x28-0x40][hole 0x40-0x100], Free(1) first makes [0x10,0x40) at index 0, then
                // the forward pass yields one hole [0x10,0x100) and mbaCount falls from 3 to 1.
                if (j > 0)
                {
                    for (int k = i + 1; k < mbaCount - j; k++)
                    {
                        mba[k] = mba[k + j];
                    }
                    mbaCount -= j;
                    memBlkNo = i;
                    is_mba_mark_moved = true;
                }
                j = 0;
                /* Try to merge with freeblocks after this block */
                while (++i < mbaCount)
                {
                    // The forward pass grows sem_blk itself, since it is already the leftmost
                    // block.
                    tp = mba[i];
                    if (tp.memBytes != null && tp.memBytes.Target == null)
                    {
                        tp.realMemLen = 0;
                        tp.memBytes = null;
                        if (tp.type == MemoryTypes.MEM_USER_SPACE)
                        {
                            tp.type = MemoryTypes.MEM_FREE_SPACE;
                        }
                        mba[i] = tp;
                    }
                    if (tp.memBytes != null || tp.type != sem_blk.type)
                    {
                        break;
                    }
                    sem_blk.memLen += tp.memLen;
                    sem_blk.memEnd = sem_blk.memBase + sem_blk.memLen;
                    sem_blk.realMemLen = 0;
                    j++;
                }

                // Removes the j entries absorbed after memBlkNo.
                if (j > 0)
                {
                    for (int k = memBlkNo + 1; k < mbaCount - j; k++)
                    {
                        mba[k] = mba[k + j];
                    }
                    mbaCount -= j;
                    is_mba_mark_moved = true;
                }

                /* free block */
                sem_blk.memBytes = null;
                sem_blk.realMemLen = 0;
                mba[memBlkNo] = sem_blk;

                // A changed entry count invalidates stored indices, so the next Up or Down scan
                // starts from an end of the table.
                if (is_mba_mark_moved)
                {
                    mbaMark = -1;
                }

                return memBlkNo;
            }
            /// <summary>
            /// Binary search over the ordered, contiguous table; an address outside the region
            /// returns default(MemoryBlock), whose null memBytes callers read as no data.
            /// </summary>
            private MemoryBlock FindBlock(ulong linearAddress)
            {
                int lo, hi;
                lo = 0; hi = mbaCount - 1;

                while (lo <= hi)
                {
                    int m = (lo + hi) / 2;

                    if (linearAddress >= mba[m].memEnd)
                    {
                        lo = m + 1;
                    }
                    else if (linearAddress < mba[m].memBase)
                    {
                        hi = m - 1;
                    }
                    else
                    {
                        return mba[m];
                    }
                }
                return new MemoryBlock();
            }

            /* round up the memory length to the next 64 bit multiple */
            private UInt64 RoundedSize(uint memLen)
            {
                // Rounds up to a multiple of 8 in 64-bit arithmetic, so lengths near uint.MaxValue
                // do not wrap: 20 gives 24, 24 stays 24, 0 stays 0.
                return (((memLen + 7UL) >> 3) << 3);
            }
        }

        /* base object for memory map runtime structures */
        protected RunUnit runUnit;
        /// <summary>
        /// Chosen by runUnit.IsThreaded; the public methods below take the writer side wherever
        /// blocks or baList may change.
        /// </summary>
        protected ISafeReaderWriterLock rwLock;

        /// <summary>
        /// Filled by the subclass constructor with regCount entries.
        /// </summary>
        protected MemoryRegion[] regions;
        protected int regCount;
        /// <summary>
        /// One reverse map shared by all regions, created in the base constructor so it exists
        /// before subclass constructors hand it to their regions.
        /// </summary>
        protected ByteArrayList baList;

        /// <summary>
        /// The top 16 values of the 64-bit space are error results; every region ends at or below
        /// this base, so no real block can carry such an address.
        /// </summary>
        protected const UInt64 INVALID_ERROR_BASE = 0xFFFFFFFFFFFFFFF0UL;
        protected const UInt64 INVALID_ADDR = INVALID_ERROR_BASE + 15;
        protected const UInt64 INVALID_OUTOFMEMORY = INVALID_ERROR_BASE + 14;
        protected const UInt64 INVALID_INTERNAL = INVALID_ERROR_BASE + 13;
        protected const UInt64 INVALID_ADDRESS_NOT_FOUND = INVALID_ERROR_BASE + 12;

        /* mfpm.h defines */
        internal const int MFPM_SUCCESS = 0;
        /// <summary>
        /// GetMFPMError returns MFPM_ERR_NOMEM_LINEAR or MFPM_ERR_INVALID_MF_POINTER.
        /// </summary>
        internal const int MFPM_ERR_NOMEM_LINEAR = 1;
        internal const int MFPM_ERR_INVALID_MF_POINTER = 2;
        internal const int MFPM_ERR_INVALID_NATIVE_POINTER = 3;
        internal const int MFPM_ERR_INVALID_PROGRAM_NAME = 4;
        internal const int MFPM_ERR_NOMEM_FOR_ABSOLUTE = 5;
        internal const int MFPM_ERR_NOMEM_NATIVE = 6;
        internal const int MFPM_ERR_ALREADY_REGISTERED = 7;
        internal const int MFPM_ERR_ALREADY_FREE = 8;

        /// <summary>
        /// GetRegion picks the region an address belongs to; Register picks region and direction
        /// for a new user block and runs with the writer lock already held by its callers.
        /// </summary>
        internal abstract MemoryRegion GetRegion(UInt64 baseAddr);

        internal abstract MemoryBlock Register(byte[] dataBytes, UInt32 memSize, UInt32 memBias, bool up, Amode amode);

        protected BaseMemoryMap(RunUnit runUnit)
        {
            baList = new ByteArrayList();
            this.runUnit = runUnit;
            rwLock = SafeReaderWriterLock.Get(runUnit.IsThreaded);
        }

        /// <summary>
        /// Sums each region's count of consistent blocks and returns -1 as soon as one region
        /// fails; the finally releases the reader lock on that early return too.
        /// </summary>
        internal int ValidateMemoryMap()
        {
            int ret = 0;
            int c;

            rwLock.AcquireReaderLock();
            try
            {
                for (int i = 0; i < regCount; i++)
                {
                    if ((c = regions[i].ValidateMemoryMap()) < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        ret += c;
                    }
                }
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }
            return ret;
        }

        /// <summary>
        /// Raises runtime error 114 when the address needs more than 32 bits.
        /// </summary>
        internal UInt32 GetLinearAddress32(byte[] addrBytes, int addrIndex, Amode amode)
        {
            UInt64 addr = GetLinearAddress(addrBytes, addrIndex, amode);
            if ((addr & 0xFFFFFFFF00000000UL) != 0)
            {
                throw new COBOLRuntimeException(runUnit, 114);
            }
            return (UInt32)addr;
        }
        internal UInt64 GetLinearAddress64(byte[] addrBytes, int addrIndex, Amode amode)
        {
            UInt64 addr = GetLinearAddress(addrBytes, addrIndex, amode);
            // 64-bit programs accept any address; others must still stay below 2^32.
            if(!runUnit.Is64bitProgram && (addr & 0xFFFFFFFF00000000UL) != 0)
            {
                throw new COBOLRuntimeException(runUnit, 114);
            }
            return addr;
        }
        /// <summary>
        /// Returns the address of addrBytes[addrIndex], registering the whole array with bias 0 on
        /// first use so later calls find the same base. A null array gives 0; a failed registration
        /// raises the runtime error GetRuntimeError maps from the error address.
        /// </summary>
        private UInt64 GetLinearAddress(byte[] addrBytes, int addrIndex, Amode amode)
        {
            if (addrBytes == null)
            {
                return 0;
            }

            // Writer lock because a miss registers the array and adds to baList.
            rwLock.AcquireWriterLock();
            try
            {
                UInt64 addr = baList.LookUp(addrBytes, addrIndex);
                if (!IsErrorAddress(addr))
                {
                    return addr;
                }

                // up is false, so the mainframe map places the array at the top of the amode's
                // region; the standard map ignores it.
                MemoryBlock mb = Register(addrBytes, (uint)addrBytes.Length, 0, false, amode);

                if(IsErrorAddress(mb.memBase)) 
                {
                    throw new COBOLRuntimeException(runUnit, GetRuntimeError(mb.memBase));
                }

                // Without this entry the next call would register the same array again.
                baList.Add(mb.memBytes, mb.memBase, (uint)addrBytes.Length, 0);
                return (mb.memBase + (ulong)addrIndex);
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Read-only: an unregistered array gives INVALID_ADDRESS_NOT_FOUND instead of being
        /// registered.
        /// </summary>
        internal virtual UInt64 LookUp(byte[] addrBytes, int addrIndex)
        {
            if (addrBytes == null)
            {
                return 0;
            }

            rwLock.AcquireReaderLock();
            try
            {
                return baList.LookUp(addrBytes, addrIndex);
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Virtual so the mainframe map can shift low addresses before lookup.
        /// </summary>
        internal virtual void GetDataAddress32(UInt32 linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            GetDataAddress(linearAddress, out addrBytes, out addrIndex);
        }

        internal void GetDataAddress64(UInt64 linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            if(!runUnit.Is64bitProgram && (linearAddress & 0xFFFFFFFF00000000UL) != 0) 
            {
                throw new COBOLRuntimeException(runUnit, 114);
            }
            GetDataAddress(linearAddress, out addrBytes, out addrIndex);
        }

        /// <summary>
        /// Throws runtime error 114, with the address in hex, when no live array backs a nonzero
        /// address.
        /// </summary>
        private void GetDataAddress(UInt64 linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            if (!LookUp(linearAddress, out addrBytes, out addrIndex))
            {
                String strInfo = String.Format("Address={0:x8}", linearAddress);
                throw new COBOLRuntimeException(runUnit, 114, strInfo);
            }
        }

        /// <summary>
        /// When the region finds no array, SEE.SharedMemory.GetSEESharedMemory is asked about the
        /// address and, if it returns true, the lookup is tried once more.
        /// </summary>
        internal bool LookUp(UInt64 linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            rwLock.AcquireWriterLock();
            bool ret;
            MemoryRegion mr = GetRegion(linearAddress);
            try
            {
                ret = mr.LookUp(linearAddress, out addrBytes, out addrIndex);
                if (!ret && SEE.SharedMemory.GetSEESharedMemory(linearAddress))
                {
                    ret = mr.LookUp(linearAddress, out addrBytes, out addrIndex);
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            return ret;
        }

        /// <summary>
        /// Carves a SEE block without an array out of a free hole at the exact address and
        /// unrounded length; AttachBlockToReserved can later put an array inside it, and
        /// UnRegisterReservedRange returns it to free space.
        /// </summary>
        internal void ReserveRange(UInt64 baseAddr, UInt32 memLen)
        {
            rwLock.AcquireWriterLock();
            try
            {
                MemoryBlock mb = GetRegion(baseAddr).RegisterAbsolute(null, memLen, 0, baseAddr, MemoryTypes.MEM_FREE_SPACE, MemoryTypes.MEM_SEE_SPACE);

                if (IsErrorAddress(mb.memBase))
                {
                    throw new COBOLRuntimeException(runUnit, GetRuntimeError(mb.memBase));
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// The block at baseAddr must be a SEE reservation with no live array, as left by
        /// ReserveRange; the array is mapped at baseAddr with bias 0, and any unused part of the
        /// reservation stays reserved.
        /// </summary>
        internal void AttachBlockToReserved(byte[] dataBytes, UInt64 baseAddr, UInt32 memLen)
        {
            rwLock.AcquireWriterLock();
            try
            {
                MemoryBlock mb = GetRegion(baseAddr).RegisterAbsolute(
                   dataBytes,
                   memLen,
                   0,
                   baseAddr,
                   MemoryTypes.MEM_SEE_SPACE,
                   MemoryTypes.MEM_SEE_SPACE
               );

                if (IsErrorAddress(mb.memBase))
                {
                    throw new COBOLRuntimeException(runUnit, GetRuntimeError(mb.memBase));
                }
                baList.Add(mb.memBytes, baseAddr, (uint)dataBytes.Length, 0);
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
        }

        internal void UnRegisterReservedRange(UInt64 memBase, UInt32 memLen)
        {
            rwLock.AcquireWriterLock();
            try
            {
                GetRegion(memBase).UnRegisterReservedRange(memBase, memLen);
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
        }

        internal bool UnRegisterBlock(UInt64 memBase)
        {
            rwLock.AcquireWriterLock();
            try
            {
                return GetRegion(memBase).UnRegisterBlock(memBase);
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Places the array at a caller-chosen address inside a free hole. Returns the base or an
        /// error address rather than throwing, and adds the reverse mapping only on success.
        /// </summary>
        internal UInt64 RegisterUserAbsolute(byte[] dataBytes, uint memBias, ulong linearAddress, uint memSize)
        {
            rwLock.AcquireWriterLock();
            MemoryBlock mb;
            try
            {
                mb = GetRegion(linearAddress).RegisterAbsolute(dataBytes,
                                                       memSize,
                                                       memBias,
                                                       linearAddress,
                                                       MemoryTypes.MEM_FREE_SPACE,
                                                       MemoryTypes.MEM_USER_SPACE);
                if (!IsErrorAddress(mb.memBase))
                {
                    // Stored so LookUp of the array gives memBase - memBias + index.
                    baList.Add(mb.memBytes, mb.memBase, (uint)dataBytes.Length, memBias);
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            return (mb.memBase);
        }

        /// <summary>
        /// Like RegisterUserAbsolute, but the subclass's Register chooses the region and position.
        /// </summary>
        internal UInt64 RegisterUser(byte[] dataBytes, UInt32 memSize, UInt32 memBias, bool up, Amode amode)
        {
            rwLock.AcquireWriterLock();
            MemoryBlock mb;
            try
            {
                mb = Register(dataBytes, memSize, memBias, up, amode);
                if (!IsErrorAddress(mb.memBase))
                {
                    baList.Add(mb.memBytes, mb.memBase, (uint)dataBytes.Length, memBias);
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            return (mb.memBase);
        }

        /// <summary>
        /// Reader lock only, since Length leaves the table unchanged.
        /// </summary>
        internal uint GetLength(UInt64 linearAddress)
        {
            rwLock.AcquireReaderLock();
            try
            {
                return (uint)GetRegion(linearAddress).Length(linearAddress);
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// True when the array has a reverse mapping, whichever region holds it.
        /// </summary>
        internal bool FindBlock(byte[] memBytes)
        {
            rwLock.AcquireReaderLock();
            try
            {
                return (!IsErrorAddress(baList.LookUp(memBytes, 0)));
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Maps error addresses by their offset from INVALID_INTERNAL: INVALID_OUTOFMEMORY is
        /// offset 1 and gives 105; INVALID_INTERNAL (0), INVALID_ADDR (2) and
        /// INVALID_ADDRESS_NOT_FOUND, whose offset wraps to ulong.MaxValue, give 200.
        /// </summary>
        protected int GetRuntimeError(UInt64 addrBase)
        {
            switch (addrBase - INVALID_INTERNAL)
            {
                case 1:
                    return 105;
                case 0:
                case 2:
                default:
                    return 200;
            }
        }

        /* Check whether the given address is an error */
        internal bool IsErrorAddress(UInt64 addrBase)
        {
            // INVALID_ERROR_BASE through ulong.MaxValue are errors; one below the base is an
            // ordinary address.
            return addrBase >= INVALID_ERROR_BASE;
        }
    }

    #region Standard Map

    /// <summary>
    /// One region for the whole address space, sized by the program's bitness.
    /// </summary>
    internal class StandardMemoryMap : BaseMemoryMap
    {
        /// <summary>
        /// Starting at 0x10 keeps address 0 outside the region, so it never names a block and
        /// LookUp reads it as null.
        /// </summary>
        private const ulong REG32_START = 0x10L;
        /// <summary>
        /// Exclusive end: 32-bit programs get addresses below 2^32.
        /// </summary>
        private const ulong REG32_END = 0x100000000L;
        private const ulong REG64_START = 0x10L;
        private const ulong REG64_END = INVALID_ERROR_BASE;

        internal StandardMemoryMap(RunUnit runUnit) : base(runUnit)
        {
            regCount = 1;
            regions = new MemoryRegion[regCount];
            if (runUnit.Is64bitProgram)
            {
                regions[0] = new MemoryRegion(REG64_START, REG64_END, baList);
            }
            else
            {
                regions[0] = new MemoryRegion(REG32_START, REG32_END, baList);
            }
        }

        internal override MemoryRegion GetRegion(ulong baseAddr)
        {
            return regions[0];
        }

        /// <summary>
        /// Ignores up and amode: every registration scans upward through free space and creates a
        /// user block.
        /// </summary>
        internal override MemoryBlock Register(byte[] dataBytes, uint memSize, uint memBias, bool up, Amode amode)
        {
            return regions[0].RegisterUp(dataBytes, memSize, memBias, MemoryTypes.MEM_FREE_SPACE, MemoryTypes.MEM_USER_SPACE);
        }
    }
    #endregion Standard Map

    #region Mainframe Map

    /// <summary>
    /// Three regions split at 16 MiB and 2 GiB, selected by address in GetRegion and by addressing
    /// mode in Register.
    /// </summary>
    internal class MainframeMemoryMap : BaseMemoryMap
    {
        const int REGION24 = 0;
        const int REGION31 = 1;
        const int REGION64 = 2;
        /// <summary>
        /// The 24-bit region starts at 0, so address 0 lies in its first hole and still reads as
        /// null while no array holds it.
        /// </summary>
        private const ulong REG24_START = 0x00L;
        private const ulong REG24_END = 0x1000000; /* 16777216 */
        private const ulong REG31_START = 0x1000000; /* 16777216 */
        private const ulong REG31_END = 0x80000000;  /* 2147483648 */
        private const ulong REG64_START = 0x80000000;  /* 2147483648 */
        private const ulong REG64_END = INVALID_ERROR_BASE;

        /// <summary>
        /// When set, addresses below realPSASize are redirected to the block at realPSAAddress, and
        /// addresses found there are reported shifted back down.
        /// </summary>
        private uint realPSAAddress = 0;
        private uint realPSASize = 0;

        internal MainframeMemoryMap(RunUnit runUnit)
            : base(runUnit)
        {
            regCount = 3;
            regions = new MemoryRegion[regCount];
            regions[REGION24] = new MemoryRegion(REG24_START, REG24_END, baList);
            regions[REGION31] = new MemoryRegion(REG31_START, REG31_END, baList);
            regions[REGION64] = new MemoryRegion(REG64_START, REG64_END, baList);

        }

        internal uint RealPSAAddress
        {
            set { realPSAAddress = value; }
        }

        internal uint RealPSASize
        {
            get { return realPSASize; }
            set { realPSASize = value; }
        }

        /// <summary>
        /// Example: with realPSAAddress 0x2000 and realPSASize 0x1000, address 0x10 is read from
        /// 0x2010 while 0x1000 and above are unchanged; GetDataAddress64 is not virtual, so only
        /// this 32-bit path shifts.
        /// </summary>
        internal override void GetDataAddress32(uint linearAddress, out byte[] addrBytes, out int addrIndex)
        {
            if (linearAddress < realPSASize)
            {
                linearAddress += realPSAAddress;
            }
            base.GetDataAddress32(linearAddress, out addrBytes, out addrIndex);
        }

        /// <summary>
        /// Reverse shift: with the same values, an array position mapped at 0x2010 reports 0x10.
        /// Skipped while realPSAAddress is 0; GetLinearAddress32 and GetLinearAddress64 read baList
        /// directly and return the unshifted address.
        /// </summary>
        internal override UInt64 LookUp(byte[] addrBytes, int addrIndex)
        {
            UInt64 addr = base.LookUp(addrBytes, addrIndex);
            if (realPSAAddress != 0 && addr >= realPSAAddress && addr < realPSAAddress + realPSASize)
            {
                addr -= realPSAAddress;
            }
            return addr;
        }

        /// <summary>
        /// Each start is inclusive: 0xFFFFFF goes to the 24-bit region, 0x1000000 to the 31-bit
        /// one, 0x80000000 to the 64-bit one.
        /// </summary>
        internal override MemoryRegion GetRegion(ulong baseAddr)
        {
            if (baseAddr < REG31_START)
                return regions[REGION24];
            else if (baseAddr < REG64_START)
                return regions[REGION31];
            return regions[REGION64];
        }

        internal override MemoryBlock Register(byte[] dataBytes, uint memSize, uint memBias, bool up, Amode amode)
        {
            // Amode31 and Amode24 select their regions; any other mode uses the 64-bit region.
            var region = regions[amode == Amode.Amode31 ? REGION31 : (amode == Amode.Amode24 ? REGION24 : REGION64)];
            // up places the block at the low end of the first fitting hole from the mark,
            // otherwise at the high end.
            if (up)
            {
                return region.RegisterUp(dataBytes, memSize, memBias, MemoryTypes.MEM_FREE_SPACE, MemoryTypes.MEM_USER_SPACE);
            }
            return region.RegisterDown(dataBytes, memSize, memBias, MemoryTypes.MEM_FREE_SPACE, MemoryTypes.MEM_USER_SPACE);
        }

        /// <summary>
        /// Same offsets as GetRuntimeError, mapped to MFPM codes: INVALID_OUTOFMEMORY gives
        /// MFPM_ERR_NOMEM_LINEAR, every other value MFPM_ERR_INVALID_MF_POINTER.
        /// </summary>
        internal int GetMFPMError(ulong addrBase)
        {
            switch (addrBase - INVALID_INTERNAL)
            {
                case 1:
                    return MFPM_ERR_NOMEM_LINEAR;
                case 0:
                case 2:
                default:
                    return MFPM_ERR_INVALID_MF_POINTER;
            }
        }
    }
    #endregion Mainframe Map
}
