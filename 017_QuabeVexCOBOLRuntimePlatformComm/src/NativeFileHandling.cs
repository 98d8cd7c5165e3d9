/*
 * Bridges COBOL file and sort requests to native handler entry points passed in as cdecl
 * delegates. CallFH copies the 216-byte control block and the 2-byte opcode into local arrays and
 * picks from the opcode which pointer fields the handler will follow. It pins the managed buffers
 * behind those fields and writes their real addresses into the local block. After the call it
 * copies the block back, restores the original pointer bytes and frees every pin. CallRB passes a
 * 600-byte command and a 2-byte status area without pointer fixups, and both methods hold a
 * SafeThreadLock on this object throughout.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    public class NativeFileHandling : NativeRuntime
    {
        /// <summary>
        /// File Control Block Version 3
        /// </summary>
        private const int FCD3_LENGTH = 216;
        /// <summary>
        /// First opcode byte for standard operations; the second byte then selects the operation.
        /// </summary>
        private const int FCD3_STANDARD_OP = 250;
        /// <summary>
        /// First opcode byte for special operations; CallFH treats second bytes 7, 6 and 0
        /// separately.
        /// </summary>
        private const int FCD3_SPECIAL_OP = 0;

        private const int FCD3_OP_SORT = 1;
        /// <summary>
        /// Also counts as a standard operation in CallFH, so a merge gets record, name and key
        /// pointers even when isSort is false.
        /// </summary>
        private const int FCD3_OP_MERGE = 64;
        // Open command range
        private const int FCD3_OP_OPEN_MAX = 8;
        // AR-API range
        private const int FCD3_OP_AR_API_MIN = 80;
        private const int FCD3_OP_AR_API_MAX = 95;
        // Close command
        private const int FCD3_OP_CLOSE = 128;
        private const int FCD3_OP_SORT_TERMINATE = 136;
        private const int FCD3_OP_DELETE_FILE = 248;
        private const int FCD3_OP_LOAD_FH = 0;
        private const int FCD3_OP_RETURN_FILE_INFO = 6;
        private const int FCD3_OP_CREATE_INDEX_FILE = 7;

        // Offset for Main fields
        private const int FCD3_RECORD = 160; // Record pointer
        private const int FCD3_NAME = 168; // File name pointer
        /// <summary>
        /// Two-byte COMP-X length that gives how many bytes of returned file information are copied
        /// back into the caller's buffer.
        /// </summary>
        private const int FCD3_IDXNAME_LEN = 56; // SELECT /GET FILE-NAME LENGTH (length of compat or alt fd)
        private const int FCD3_IDXNAME = 176; // Current Alt index file name ptr or Index Name Ptr
        private const int FCD3_KEYDEF = 184; // Key definition/Alt Key ptr

        /// <summary>
        /// CallFH uses FCD3_OP_CLOSE (0x80) as a bit mask on this byte: when the bit is set, the
        /// record pointer is not pinned and the block gets a fresh record buffer afterwards.
        /// </summary>
        private const int FCD3_MISC_FLAGS = 26;
        private const int FCD3_MISC_FLAGS2 = 95;
        /// <summary>
        /// Four-byte COMP-X maximum record length, used to size that fresh record buffer.
        /// </summary>
        private const int FCD3_RECORD_AREA_MAX_LENGTH_OFFSET = 96;
        /// <summary>
        /// An organization value of FCD3_INDEXED_ORG makes CallFH save the eight index-name pointer
        /// bytes so they can be put back after the call.
        /// </summary>
        private const int FCD3_ORGANIZATION = 5;

        // Sort
        private const int FCD3_FILE_DEF = 200; // 'file' List or Parallel List or Physical File Name List
        private const int FCD3_COL_SEQ = 192; // Collating Sequence/Index Name List
        /// <summary>
        /// This byte and FCD3_GIVING_COUNT are added to give the number of 8-byte entries in the
        /// file list at FCD3_FILE_DEF.
        /// </summary>
        private const int FCD3_USING_COUNT = 64;
        private const int FCD3_GIVING_COUNT = 65;

        // Special operation bits
        private const byte FCD3_MAINFRAME_HOSTFD = 128;
        /// <summary>
        /// Bit in the FCD3_MISC_FLAGS2 byte that adds one byte to the fresh record buffer built
        /// after a flagged close.
        /// </summary>
        private const byte FCD3_ADV_SPECIFIED = 0x10;
        // Special organizations
        private const byte FCD3_INDEXED_ORG = 2;

        /// <summary>
        /// Each bit selects one pointer field that CallFH resolves, pins and rewrites in the local
        /// block; the bits are combined with |= as the opcode is classified.
        /// </summary>
        [Flags]
        enum FcdPointers
        {
            UseRecord = 1,
            UseName = 2,
            UseIdxName = 4,
            UseKeydef = 8,
            UseFileDef = 16,
            UseCollSeq = 32
        }

        /// <summary>
        /// Byte arrays are blittable, so the marshaller hands over the local arrays' own storage
        /// and the handler's writes show up in them.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate void CS_FH([MarshalAs(UnmanagedType.LPArray)] byte[] Op, [MarshalAs(UnmanagedType.LPArray)] byte[] Fcd);

        /// <summary>
        /// CallRB returns this handler's int result unchanged.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate int CS_RB([MarshalAs(UnmanagedType.LPArray)] byte[] Op, [MarshalAs(UnmanagedType.LPArray)] byte[] Fcd);

        /// <summary>
        /// Expects 2 opcode bytes at opIdx and 216 control-block bytes at fcdIdx. isSort marks a
        /// block whose file list holds numSortMergeFcds pointers to further control blocks.
        /// </summary>
        protected void CallFH(CS_FH pCS_FH, byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx, bool isSort = false)
        {
            // The lock covers the restore and free steps as well as the native call.
            using (new SafeThreadLock(this))
            {
                // The handler sees only these copies, so the caller's block keeps its own pointer
                // encoding until the copy back.
                byte[] lfcdBytes = new byte[FCD3_LENGTH];
                byte[] lopBytes = new byte[2];
                Reference recordRef;
                Reference nameRef;
                Reference idxRef;
                Reference keyRef;
                Reference collSeqRef;
                Reference fileDefRef;
                RunUnit runUnit = RunUnit.GetCurrentRunUnit();
                GCHandle hrecRef = default(GCHandle);
                GCHandle hnameFile = default(GCHandle);
                GCHandle hKeyDef = default(GCHandle);
                GCHandle hidxFile = default(GCHandle);
                GCHandle hcollSeq = default(GCHandle);
                GCHandle hfileDef = default(GCHandle);
                byte[] saveRec = null;
                byte[] saveName = null;
                byte[] saveIdxName = null;
                byte[] saveKeyDef = null;
                byte[] saveCollSeq = null;
                byte[] saveFileDef = null;
                byte[] localFilePointers = null;
                byte[] saveFileList = null;
                byte[][] sortMergeFcdSaveAreaArray = null;
                // Empty arrays let the restore loop run zero times when the call is not a sort.
                GCHandle[][] sortMergeFcdSaveAreaHandleArray = new GCHandle[0][];
                GCHandle[] sortMergeFcdArrayHandleArray = new GCHandle[0];
                FcdPointers fcdPointers = 0;
                int numSortMergeFcds = 0;
                uint bufferSize = 0;
                bool hasFhClose = false;

                Array.Copy(opBytes, opIdx, lopBytes, 0, 2);
                Array.Copy(fcdBytes, fcdIdx, lfcdBytes, 0, FCD3_LENGTH);
                // Example: opcode [250, 5] is in the open range and pins record, name and key
                // definition, while [250, 128] matches none of the branches below and pins
                // nothing.
                if (opBytes[opIdx] == FCD3_STANDARD_OP &&
                               (opBytes[opIdx + 1] <= FCD3_OP_OPEN_MAX ||
                                opBytes[opIdx + 1] == FCD3_OP_DELETE_FILE ||
                                opBytes[opIdx + 1] == FCD3_OP_MERGE ))

                {
                    fcdPointers |= FcdPointers.UseRecord | FcdPointers.UseName | FcdPointers.UseKeydef;
                    if (isSort)
                    {
                        // SORT/MERGE specific
                        if (opBytes[opIdx + 1] == FCD3_OP_SORT ||
                            opBytes[opIdx + 1] == FCD3_OP_MERGE )
                        {
                            fcdPointers |= FcdPointers.UseIdxName | FcdPointers.UseFileDef | FcdPointers.UseCollSeq;
                        }
                    }
                    // The index-name pointer bytes are kept so that they can be written back even
                    // when that field is never pinned.
                    if (fcdBytes[fcdIdx + FCD3_ORGANIZATION] == FCD3_INDEXED_ORG)
                    {
                        // Save Alt Key pointer into 8 byte array
                        localFilePointers = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_IDXNAME, localFilePointers, 0, 8);
                    }

                    // The flag is taken as a one-shot request: it is cleared in both blocks, and
                    // the caller's block is later overwritten by the local copy anyway.
                    if ((hasFhClose = ((fcdBytes[fcdIdx + FCD3_MISC_FLAGS] & FCD3_OP_CLOSE) != 0)))
                    {
                        fcdBytes[fcdIdx + FCD3_MISC_FLAGS] &= unchecked((byte)~FCD3_OP_CLOSE);
                        lfcdBytes[FCD3_MISC_FLAGS] &= unchecked((byte)~FCD3_OP_CLOSE);
                    }
                }
                else if (opBytes[opIdx] == FCD3_SPECIAL_OP)
                {
                    // Creating an index file also saves the index-name pointer bytes without
                    // pinning them.
                    if (opBytes[opIdx + 1] == FCD3_OP_CREATE_INDEX_FILE)
                    {
                        fcdPointers |= FcdPointers.UseRecord | FcdPointers.UseName | FcdPointers.UseKeydef;
                        localFilePointers = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_IDXNAME, localFilePointers, 0, 8);
                    }
                    else if (opBytes[opIdx + 1] == FCD3_OP_RETURN_FILE_INFO)
                    {
                        fcdPointers |= FcdPointers.UseName | FcdPointers.UseIdxName | FcdPointers.UseKeydef;
                    }

                    else if (opBytes[opIdx + 1] != FCD3_OP_LOAD_FH)
                    {
                        fcdPointers |= FcdPointers.UseRecord;
                    }
                }
                else if (opBytes[opIdx + 1] >= FCD3_OP_AR_API_MIN && opBytes[opIdx + 1] <= FCD3_OP_AR_API_MAX)
                {
                    // Reached only when the first byte is neither 0 nor 250 with a listed
                    // operation; second bytes 80 to 95 pin record, name and index name.
                    fcdPointers |= FcdPointers.UseRecord | FcdPointers.UseName | FcdPointers.UseIdxName;
                }
                else if (opBytes[opIdx + 1] != FCD3_OP_CLOSE)
                {
                    // Every other operation except close passes only its record pointer.
                    fcdPointers |= FcdPointers.UseRecord;
                }
                if (isSort)
                {
                    fcdPointers |= FcdPointers.UseFileDef;
                    // Example: a using count of 2 and a giving count of 1 give 3 file-list entries
                    // and 24 saved list bytes.
                    numSortMergeFcds = fcdBytes[fcdIdx + FCD3_USING_COUNT] + fcdBytes[fcdIdx + FCD3_GIVING_COUNT];
                    sortMergeFcdSaveAreaHandleArray = new GCHandle[numSortMergeFcds][];
                    sortMergeFcdArrayHandleArray = new GCHandle[numSortMergeFcds];
                }
                if ((fcdPointers & FcdPointers.UseRecord) != 0)
                {
                    if (hasFhClose)
                    {
                        // With the close flag set, the current record pointer is ignored and is
                        // replaced after the call.
                        recordRef = Reference.getNull();
                    }
                    else
                    {
                        recordRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_RECORD, runUnit);
                    }
                    if (!recordRef.IsNull)
                    {
                        saveRec = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_RECORD, saveRec, 0, 8);
                        // Pinning keeps the buffer from moving while the handler holds its raw
                        // address; the handle is freed only in the restore steps.
                        hrecRef = GCHandle.Alloc(recordRef.Bytes, GCHandleType.Pinned);
                        // Writes the pinned array's base address plus recordRef.Index, so the
                        // handler sees the exact start of the record within the shared array.
                        setPointer(runUnit, lfcdBytes, FCD3_RECORD, hrecRef, recordRef.Index);
                    }
                }
                if ((fcdPointers & FcdPointers.UseName) != 0)
                {
                    nameRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_NAME, runUnit);
                    if (!nameRef.IsNull)
                    {
                        saveName = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_NAME, saveName, 0, 8);
                        hnameFile = GCHandle.Alloc(nameRef.Bytes, GCHandleType.Pinned);
                        setPointer(runUnit, lfcdBytes, FCD3_NAME, hnameFile, nameRef.Index);
                    }
                }
                if ((fcdPointers & FcdPointers.UseIdxName) != 0)
                {
                    idxRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_IDXNAME, runUnit);
                    if (!idxRef.IsNull)
                    {
                        // Replaces any index-name bytes saved earlier for indexed or create-index
                        // files; both copies hold the same field.
                        localFilePointers = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_IDXNAME, localFilePointers, 0, 8);
                        hidxFile = GCHandle.Alloc(idxRef.Bytes, GCHandleType.Pinned);
                        setPointer(runUnit, lfcdBytes, FCD3_IDXNAME, hidxFile, idxRef.Index);
                    }
                }
                if ((fcdPointers & FcdPointers.UseKeydef) != 0)
                {
                    keyRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_KEYDEF, runUnit);
                    if (!keyRef.IsNull)
                    {
                        saveKeyDef = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_KEYDEF, saveKeyDef, 0, 8);
                        hKeyDef = GCHandle.Alloc(keyRef.Bytes, GCHandleType.Pinned);
                        setPointer(runUnit, lfcdBytes, FCD3_KEYDEF, hKeyDef, keyRef.Index);
                    }
                }
                if ((fcdPointers & FcdPointers.UseCollSeq) != 0)
                {
                    collSeqRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_COL_SEQ, runUnit);
                    if (!collSeqRef.IsNull)
                    {
                        saveCollSeq = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_COL_SEQ, saveCollSeq, 0, 8);
                        hcollSeq = GCHandle.Alloc(collSeqRef.Bytes, GCHandleType.Pinned);
                        setPointer(runUnit, lfcdBytes, FCD3_COL_SEQ, hcollSeq, collSeqRef.Index);
                    }
                }
                if ((fcdPointers & FcdPointers.UseFileDef) != 0)
                {
                    fileDefRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_FILE_DEF, runUnit);
                    if (!fileDefRef.IsNull)
                    {
                        saveFileDef = new byte[8];
                        Array.Copy(fcdBytes, fcdIdx + FCD3_FILE_DEF, saveFileDef, 0, 8);
                        // The whole file list is copied before its entries are overwritten with
                        // pinned addresses, so it can be restored in one copy afterwards.
                        bufferSize = (uint)(numSortMergeFcds * 8);
                        // The list is copied before its entries are overwritten with pinned
                        // addresses, so a single copy restores it afterwards.
                        saveFileList = new byte[bufferSize];
                        Array.Copy(fileDefRef.Bytes, fileDefRef.Index, saveFileList, 0, (int)bufferSize);
                        sortMergeFcdSaveAreaArray = new byte[numSortMergeFcds][];
                        // Save off SortMerge File definitions
                        Dictionary<Reference, GCHandle> dict = new Dictionary<Reference, GCHandle>();
                        for (int i = 0; i < numSortMergeFcds; i++)
                        {
                            Reference rsortMerge = fileDefRef.GetPointer(i * 8, runUnit);

                            // A control block that appears more than once in the list is pinned
                            // only once; later entries reuse the first handle's address.
                            if (!dict.ContainsKey(rsortMerge))
                            {
                                // Pins the listed block's name, record and key buffers and
                                // rewrites those pointers inside that block.
                                sortMergeFcdPin(rsortMerge, ref sortMergeFcdSaveAreaArray[i], ref sortMergeFcdSaveAreaHandleArray[i], runUnit);
                                // Need this handle to be able to call free on the handle
                                sortMergeFcdArrayHandleArray[i] = GCHandle.Alloc(rsortMerge.Bytes, GCHandleType.Pinned);
                                // Entry i is rewritten in place in the caller's list buffer rather
                                // than in a copy, which is why saveFileList must be copied back
                                // after the call.
                                setPointer(runUnit, fileDefRef.Bytes, fileDefRef.Index + i * IntPtr.Size, sortMergeFcdArrayHandleArray[i], rsortMerge.Index);
                                dict.Add(rsortMerge, sortMergeFcdArrayHandleArray[i]);
                            }
                            else
                            {
                                setPointer(runUnit, fileDefRef.Bytes, fileDefRef.Index + i * IntPtr.Size, dict[rsortMerge], rsortMerge.Index);
                            }
                        }
                        // The list buffer is pinned last, after its entries already hold raw
                        // addresses.
                        hfileDef = GCHandle.Alloc(fileDefRef.Bytes, GCHandleType.Pinned);
                        setPointer(runUnit, lfcdBytes, FCD3_FILE_DEF, hfileDef, fileDefRef.Index);
                    }
                }
                // Without a handler, fixed status bytes are written into the first two bytes of
                // the local block and returned to the caller in place of a call.
                if (pCS_FH != null)
                {
                    pCS_FH(lopBytes, lfcdBytes);
                }
                else
                {
                    lfcdBytes[0] = 57;
                    lfcdBytes[1] = 198;
                }
                // The copy back also brings the raw addresses into the caller's block; the restore
                // steps below overwrite them with the saved bytes.
                Array.Copy(lfcdBytes, 0, fcdBytes, fcdIdx, FCD3_LENGTH);
                if (hasFhClose)
                {
                    // Example: a maximum record length of 80 gives 92 bytes, or 93 when the
                    // advancing bit is set; the new record area starts at index 8.
                    bufferSize = new Reference(fcdBytes, fcdIdx).Get4CompX(FCD3_RECORD_AREA_MAX_LENGTH_OFFSET) + 12;
                    if ((fcdBytes[fcdIdx + FCD3_MISC_FLAGS2] & FCD3_ADV_SPECIFIED) != 0)
                    {
                        bufferSize++;
                    }
                    recordRef = new Reference(new byte[bufferSize], 8);
                    new Reference(fcdBytes, fcdIdx + FCD3_RECORD).PutPointer(recordRef, runUnit);
                }
                // Restore saved values
                if (saveRec != null)
                {
                    // Each pointer field is restored only when it was saved, and its pin is freed
                    // only then, so no handle is freed twice.
                    Array.Copy(saveRec, 0, fcdBytes, fcdIdx + FCD3_RECORD, 8);
                    hrecRef.Free();
                }
                if (saveName != null)
                {
                    Array.Copy(saveName, 0, fcdBytes, fcdIdx + FCD3_NAME, 8);
                    hnameFile.Free();
                }
                if (saveKeyDef != null)
                {
                    Array.Copy(saveKeyDef, 0, fcdBytes, fcdIdx + FCD3_KEYDEF, 8);
                    hKeyDef.Free();
                }
                if (localFilePointers != null)
                {
                    // For return-file-info, tempPtr holds whatever address the handler left in the
                    // index-name field before the original bytes replace it.
                    if (opBytes[opIdx] == FCD3_SPECIAL_OP && opBytes[opIdx + 1] == FCD3_OP_RETURN_FILE_INFO)
                    {
                        // Restore full User buffer pointer. FH may have only returned the 
                        // actual compat file size
                        IntPtr tempPtr = getPointer(runUnit, fcdBytes, fcdIdx, FCD3_IDXNAME);
                        Array.Copy(localFilePointers, 0, fcdBytes, fcdIdx + FCD3_IDXNAME, 8);
                        idxRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_IDXNAME, runUnit);
                        if (!idxRef.IsNull)
                        {
                            // Copy FH returned value back on to User buffer. 
                            ushort dataLen = new Reference(fcdBytes, fcdIdx).Get2CompX(FCD3_IDXNAME_LEN);
                            // Copies dataLen bytes from the handler's address into the caller's
                            // own buffer, so the caller reads the result through its original
                            // pointer.
                            Marshal.Copy(tempPtr, idxRef.Bytes, idxRef.Index, dataLen);
                        }
                    }

                    else
                    {
                        // User supplied pointers - just copy back
                        Array.Copy(localFilePointers, 0, fcdBytes, fcdIdx + FCD3_IDXNAME, 8);
                    }
                    // IsAllocated is checked because the bytes may have been saved for indexed or
                    // create-index files without any pin being taken.
                    if (hidxFile.IsAllocated)
                    {
                        hidxFile.Free();
                    }
                }
                if (saveCollSeq != null)
                {
                    Array.Copy(saveCollSeq, 0, fcdBytes, fcdIdx + FCD3_COL_SEQ, 8);
                    hcollSeq.Free();
                }
                if (saveFileDef != null)
                {
                    Array.Copy(saveFileDef, 0, fcdBytes, fcdIdx + FCD3_FILE_DEF, 8);

                    fileDefRef = new Reference(fcdBytes, fcdIdx).GetPointer(FCD3_FILE_DEF, runUnit);
                    // The saved list is put back first so that GetPointer resolves the original
                    // entries and not the pinned addresses.
                    Array.Copy(saveFileList, 0, fileDefRef.Bytes, fileDefRef.Index, numSortMergeFcds * 8);
                    for (int i = 0; i < numSortMergeFcds; i++)
                    {
                        // Only first occurrences have handles, so a block that is listed twice is
                        // restored and unpinned once.
                        if (sortMergeFcdArrayHandleArray[i].IsAllocated)
                        {
                            sortMergeFcdFree(fileDefRef.GetPointer(i * 8, runUnit), sortMergeFcdSaveAreaArray[i], sortMergeFcdSaveAreaHandleArray[i], runUnit);
                            // This would only be allocated in the first place as we wouldn't store off a handle in the dictionary
                            // unless it were pinned in the first place.
                            sortMergeFcdArrayHandleArray[i].Free();
                        }
                    }
                    hfileDef.Free();
                }
            }
        }      
        /// <summary>
        /// Writes the pinned object's address plus offset at position fcdIdx of fcd, using 8 bytes
        /// in a 64-bit process and 4 in a 32-bit one; for example, base 0x1000 with offset 16
        /// writes 0x1010.
        /// </summary>
        private void setPointer(RunUnit runUnit, byte[] fcd, int fcdIdx, GCHandle handle, int offset)
        {
            IntPtr tempPtr = handle.AddrOfPinnedObject();
            tempPtr = (IntPtr)(tempPtr.ToInt64() + offset);
            if (IntPtr.Size == 8)
            {
                Array.Copy(BitConverter.GetBytes(tempPtr.ToInt64()), 0, fcd, fcdIdx, 8);
            }
            else
            {
                Array.Copy(BitConverter.GetBytes(tempPtr.ToInt32()), 0, fcd, fcdIdx, 4);
            }
        }
        /// <summary>
        /// Reads a raw address at fcdIdx + offset, with the same width rule as setPointer.
        /// </summary>
        private IntPtr getPointer(RunUnit runUnit, byte[] fcd, int fcdIdx, int offset)
        {
            long idxPtrNum;
            if (IntPtr.Size == 8)
            {
                idxPtrNum = (long)BitConverter.ToUInt64(fcd, fcdIdx + offset);
            }
            else
            {
                idxPtrNum = BitConverter.ToUInt32(fcd, fcdIdx + offset);
            }
            return new IntPtr(idxPtrNum);
        }

        /// <summary>
        /// The save area holds the name pointer at bytes 0–7, the record pointer at 8–15 and the
        /// key-definition pointer at 16–23; name and record are always pinned, the key definition
        /// only when non-null.
        /// </summary>
        private void sortMergeFcdPin(Reference fcd, ref byte[] savearea, ref GCHandle[] hfcd, RunUnit runUnit)
        {
            savearea = new byte[24];
            hfcd = new GCHandle[3];

            // NAME ADDRESS
            Reference r = fcd.GetPointer(FCD3_NAME, runUnit);
            Array.Copy(fcd.Bytes, fcd.Index + FCD3_NAME, savearea, 0, 8);
            hfcd[0] = GCHandle.Alloc(r.Bytes, GCHandleType.Pinned);
            setPointer(runUnit, fcd.Bytes, fcd.Index + FCD3_NAME, hfcd[0], r.Index);

            // RECORD ADDRESS
            r = fcd.GetPointer(FCD3_RECORD, runUnit);
            Array.Copy(fcd.Bytes, fcd.Index + FCD3_RECORD, savearea, 8, 8);
            hfcd[1] = GCHandle.Alloc(r.Bytes, GCHandleType.Pinned);
            setPointer(runUnit, fcd.Bytes, fcd.Index + FCD3_RECORD, hfcd[1], r.Index);

            // KEY DEFINITION ADDRESS
            r = fcd.GetPointer(FCD3_KEYDEF, runUnit);
            if (!r.IsNull)
            {
                Array.Copy(fcd.Bytes, fcd.Index + FCD3_KEYDEF, savearea, 16, 8);
                hfcd[2] = GCHandle.Alloc(r.Bytes, GCHandleType.Pinned);
                setPointer(runUnit, fcd.Bytes, fcd.Index + FCD3_KEYDEF, hfcd[2], r.Index);
            }
        }

        /// <summary>
        /// Reverses sortMergeFcdPin by copying the saved bytes back and freeing the matching
        /// handles.
        /// </summary>
        private void sortMergeFcdFree(Reference fcd, byte[] savearea, GCHandle[] hfcd, RunUnit runUnit)
        {
            Array.Copy(savearea, 0, fcd.Bytes, fcd.Index + FCD3_NAME, 8);
            hfcd[0].Free();

            Array.Copy(savearea, 8, fcd.Bytes, fcd.Index + FCD3_RECORD, 8);
            hfcd[1].Free();

            // An unallocated key handle means the key pointer was null and was never rewritten.
            if (hfcd[2].IsAllocated)
            {
                Array.Copy(savearea, 16, fcd.Bytes, fcd.Index + FCD3_KEYDEF, 8);
                hfcd[2].Free();
            }

        }
        /// <summary>
        /// Copies 600 command bytes to a local array, calls the handler with a 2-byte local status
        /// area and copies that status back; the handler's int is returned.
        /// </summary>
        protected int CallRB(CS_RB pCS_CALLRB, byte[] cmdBytes, int cmdIdx, byte[] statusBytes, int statusIdx)
        {
            int ret = 0;
            using (new SafeThreadLock(this))
            {
                byte[] lcmdBytes = new byte[600];
                byte[] lstatusBytes = new byte[2];
                Array.Copy(cmdBytes, cmdIdx, lcmdBytes, 0, 600);
                if (pCS_CALLRB != null)
                {
                    ret = pCS_CALLRB(lcmdBytes, lstatusBytes);
                    Array.Copy(lstatusBytes, 0, statusBytes, statusIdx, 2);
                }
                else
                {
                    // Without a handler, status bytes 0 and 0xFF are written and 0xFF is returned.
                    statusBytes[statusIdx] = 0;
                    statusBytes[statusIdx + 1] = 0xff;
                    ret = 0xff;
                }
            }
            return ret;
        }
    }
}
