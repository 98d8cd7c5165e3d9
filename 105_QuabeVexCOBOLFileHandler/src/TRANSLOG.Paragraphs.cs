using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The paragraphs of TRANSLOG that its entries perform, its first-call setup and its literal
    /// pool. Working storage (the offsets the given paragraphs already use are kept):
    /// 0 log-open flag (1 while the log file is open); 8 the log's byte-stream handle (x4);
    /// 16 the byte-stream offset (x8) and 24 the count (x4) of CBL_READ/WRITE_FILE; 32 the
    /// pointer to the table of open files (ALLOCATE-MEMORY); 40 the 28-byte header of a log
    /// record; 80 the log file name (256, TLOG-CREATE-FILE); 336 the name of the data file a
    /// restore writes (256); 704 its FCD3 (216) and 1072 the file-handler opcode (CALL-FILE-HANDLER);
    /// 1080 the record area (65536).
    /// A log record is the header followed by the data file's name and the record:
    /// +0 kind (exceptLen: 1 write, 2 delete, 3 rewrite; 4 commit, 5 close), +1 the file's
    /// organization (the byte TLOGOPEN was given), +4 the handle TLOGOPEN gave back, +8 the
    /// sequence number (txBaSeq + txCount), +16 the key or position (dlvl), +20 the name length,
    /// +24 the record length; all COMP-5.
    /// </summary>
    public partial class TRANSLOG
    {
        static TRANSLOG()
        {
            // 0: OPEN OUTPUT, 2: OPEN EXTEND, 4: CLOSE, 6: WRITE, 8: REWRITE, 10: DELETE.
            _MF_LITBLOCK = new byte[] { 0xFA, 0x01, 0xFA, 0x03, 0xFA, 0x80, 0xFA, 0xF3, 0xFA, 0xF4, 0xFA, 0xF7 };
        }

        private void _MF_INITDAT_TRANSLOG(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_THREAD_ID = Control.ProgramEnter(this);
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                _MF_WSBLOCK = new byte[66616];
                Alphanumeric.InitBlock(_MF_WSBLOCK, 80, (byte)32, 512);
                entrySize = 12;
                entryCount = 0;
                returnCode = 0;
            }
        }

        /// <summary>TLOGCFG: the log file's name (byteChar) and its flags (fcbPtr: 1 starts a new log).</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_27(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_TRANSLOG_44(_MF_LCDATA.linkage6Data, _MF_LCDATA.linkage6Offset, 80);
            fileFlags = _MF_LCDATA.linkage7Data == null ? (byte)0 : _MF_LCDATA.linkage7Data[_MF_LCDATA.linkage7Offset];
            returnCode = 0;
            return false;
        }

        /// <summary>TLOGINIT: TLOG-MAIN-LINE, the table of open files, and the log file opened (or created).</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_40(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_TRANSLOG_41(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
            returnCode = 0;
            if (Comp5.Load64bitU(_MF_WSBLOCK, 32, 8) == 0)
            {
                entryCount = 0;
                memorySize = entrySize * 64;
                _MF_PERFORM_TRANSLOG_37(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
                if (_MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
                {
                    return true;
                }
            }
            return _MF_PERFORM_TRANSLOG_42(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
        }

        /// <summary>
        /// TLOGOPEN: a data file (fileName, its organization in byteChar) joins the log; pid gets
        /// its handle. larkRootName names the log when no TLOGCFG named one.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_26(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            returnCode = 0;
            if (_MF_WSBLOCK[80] == 32 && _MF_LCDATA.linkage1Data != null)
            {
                _MF_PERFORM_TRANSLOG_44(_MF_LCDATA.linkage1Data, _MF_LCDATA.linkage1Offset, 80);
            }
            if (Comp5.Load64bitU(_MF_WSBLOCK, 32, 8) == 0 || _MF_WSBLOCK[0] != 1)
            {
                if (_MF_PERFORM_TRANSLOG_40(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
                {
                    return true;
                }
            }
            if (entryCount * entrySize >= memorySize)
            {
                returnCode = 14;    // the table of open files is full
                return true;
            }
            byte[] tbl = null;
            int ti = Reference.SetAddressToPointer(_MF_WSBLOCK, 32, ref tbl, this);
            txId++;
            entryCount++;
            workIndex = (uint)(ti + (int)((entryCount - 1) * entrySize));
            Comp5.Store32bit((int)txId, tbl, (int)workIndex);
            tbl[workIndex + 4] = _MF_LCDATA.linkage3Data == null ? (byte)0 : _MF_LCDATA.linkage3Data[_MF_LCDATA.linkage3Offset];
            Comp5.Store32bit(0, tbl, (int)workIndex + 8);
            fcbPtr = (uint)txId;
            // An open record (kind 0) names the data file; a restore passes over it.
            exceptOffset = workIndex;
            _MF_WSBLOCK[40] = 0;
            recordLength = 0;
            for (workLength = 0; workLength < 256 && _MF_LCDATA.linkage2Offset + workLength < _MF_LCDATA.linkage2Data.Length
                 && _MF_LCDATA.linkage2Data[_MF_LCDATA.linkage2Offset + workLength] != 0
                 && _MF_LCDATA.linkage2Data[_MF_LCDATA.linkage2Offset + workLength] != 32; workLength++) { }
            return _MF_PERFORM_TRANSLOG_45(fcbPtr, 0, _MF_LCDATA.linkage2Data, _MF_LCDATA.linkage2Offset, null, 0, ref _MF_LCDATA);
        }

        /// <summary>
        /// TLOG-WRITE-EXCEPT: one log record of kind exceptLen for the file cFilename (linkage 1),
        /// the record larkName (linkage 3) of dataLen bytes, at key or position dlvl.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_12(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            returnCode = 0;
            if (_MF_PERFORM_TRANSLOG_43(byteChar, ref _MF_LCDATA))
            {
                return true;
            }
            recordLength = (uint)_MF_wei_p;
            workLength = 0;
            while (workLength < 256 && _MF_LCDATA.linkage1Offset + workLength < _MF_LCDATA.linkage1Data.Length
                   && _MF_LCDATA.linkage1Data[_MF_LCDATA.linkage1Offset + workLength] != 0
                   && _MF_LCDATA.linkage1Data[_MF_LCDATA.linkage1Offset + workLength] != 32)
            {
                workLength++;
            }
            _MF_WSBLOCK[40] = exceptLen;
            return _MF_PERFORM_TRANSLOG_45(byteChar, fcbPtr, _MF_LCDATA.linkage1Data, _MF_LCDATA.linkage1Offset,
                _MF_LCDATA.linkage3Data, _MF_LCDATA.linkage3Offset, ref _MF_LCDATA);
        }

        /// <summary>TLOG-COMMIT-FILE: a commit record for pid; the log is flushed and a new transaction begins.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_16(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            returnCode = 0;
            if (_MF_PERFORM_TRANSLOG_43(byteChar, ref _MF_LCDATA))
            {
                return true;
            }
            _MF_WSBLOCK[40] = 4;
            workLength = 0;
            recordLength = 0;
            if (_MF_PERFORM_TRANSLOG_45(byteChar, 0, null, 0, null, 0, ref _MF_LCDATA))
            {
                return true;
            }
            returnCode = ByteStreamAPI.CBL_FLUSH_FILE(new Reference(_MF_WSBLOCK, 8, 4));
            if (_MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
                return true;
            }
            txBaseSequence += txCount;
            txCount = 0;
            return false;
        }

        /// <summary>TLOG-CLOSE-FILE: a close record for pid, whose entry then leaves the table.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_17(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            returnCode = 0;
            if (_MF_PERFORM_TRANSLOG_43(byteChar, ref _MF_LCDATA))
            {
                return true;
            }
            _MF_WSBLOCK[40] = 5;
            workLength = 0;
            recordLength = 0;
            if (_MF_PERFORM_TRANSLOG_45(byteChar, fcbPtr, null, 0, null, 0, ref _MF_LCDATA))
            {
                return true;
            }
            returnCode = ByteStreamAPI.CBL_FLUSH_FILE(new Reference(_MF_WSBLOCK, 8, 4));
            byte[] tbl = null;
            int ti = Reference.SetAddressToPointer(_MF_WSBLOCK, 32, ref tbl, this);
            _MF_PERFORM_TRANSLOG_15(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
            Buffer.BlockCopy(tbl, ti + (int)skipLength + 12, tbl, ti + (int)skipLength, (int)shuffleLength);
            entryCount--;
            return _MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
        }

        /// <summary>
        /// TLOGTERM's shutdown: the log file is closed and the table freed. True when all went
        /// well (TLOGTERM then has nothing to report).
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_21(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            returnCode = 0;
            if (_MF_WSBLOCK[0] == 1)
            {
                returnCode = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_WSBLOCK, 8, 4));
                _MF_WSBLOCK[0] = 0;
            }
            if (returnCode == 0 && Comp5.Load64bitU(_MF_WSBLOCK, 32, 8) != 0)
            {
                returnCode = MemoryAPI.CBL_FREE_MEM(new Reference(_MF_WSBLOCK, 32, 8));
                Comp5.Store64bit(0L, _MF_WSBLOCK, 32);
                entryCount = 0;
            }
            return returnCode == 0;
        }

        /// <summary>TLOGREST's first step: the log file (at 80) is opened for reading; false with return-code 0 when open.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_7(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[0] == 1)
            {
                ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_WSBLOCK, 8, 4));
                _MF_WSBLOCK[0] = 0;
            }
            createAccessMode = 1;
            createLockMode = 0;
            createDevice = 0;
            returnCode = ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_WSBLOCK, 80), ref createAccessMode, ref createLockMode, ref createDevice, new Reference(_MF_WSBLOCK, 8, 4));
            if (_MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
                return true;
            }
            _MF_WSBLOCK[0] = 1;
            return false;
        }

        /// <summary>
        /// TLOGREST's second step: every write, rewrite and delete up to the last commit or close
        /// is done again on its file through the file handler; the log is closed at the end.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_6(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The end of the last commit or close: what follows it was never committed.
            txPosition = 0;
            txOffset = 0;
            while (_MF_PERFORM_TRANSLOG_46(ref _MF_LCDATA))
            {
                if (ws[40] >= 4)
                {
                    txPosition = txOffset;
                }
            }
            Alphanumeric.InitBlock(ws, 336, (byte)32, 256);
            ws[704 + 7] = 128;
            txOffset = 0;
            while (returnCode == 0 && txOffset < txPosition && _MF_PERFORM_TRANSLOG_46(ref _MF_LCDATA))
            {
                if (ws[40] < 1 || ws[40] > 3)
                {
                    continue;
                }
                workLength = Comp5.Load32bitU(ws, 60, 4);
                recordLength = Comp5.Load32bitU(ws, 64, 4);
                if (ws[704 + 7] == 128 || Alphanumeric.CompareAlphaToAlpha(ws, 336, ws, 1080 + (int)recordLength, (int)workLength) != 0
                    || ws[336 + workLength] != 32)
                {
                    // A file other than the one open: that one is closed and this one opened to extend it.
                    if (ws[704 + 7] != 128)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 4, ws, 1072, 2);
                        _MF_PERFORM_TRANSLOG_28(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                    Alphanumeric.InitBlock(ws, 336, (byte)32, 256);
                    Buffer.BlockCopy(ws, 1080 + (int)recordLength, ws, 336, (int)workLength);
                    Alphanumeric.InitBlock(ws, 704, (byte)0, 216);
                    ws[704 + 3] = 216;
                    ws[704 + 4] = 1;
                    ws[704 + 5] = ws[41];
                    ws[704 + 7] = 128;
                    ws[704 + 54] = (byte)(workLength >> 8);
                    ws[704 + 55] = (byte)workLength;
                    CompX.Store32bit((int)Math.Max(recordLength, 1), ws, 704 + 96);
                    Comp5.Store64bit(Reference.GetPointer64(ws, 1080, 0, this), ws, 704 + 160);
                    Comp5.Store64bit(Reference.GetPointer64(ws, 336, 0, this), ws, 704 + 168);
                    Buffer.BlockCopy(_MF_LITBLOCK, 2, ws, 1072, 2);
                    _MF_PERFORM_TRANSLOG_28(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
                    if (ws[704] != 48)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 0, ws, 1072, 2);
                        _MF_PERFORM_TRANSLOG_28(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                    if (ws[704] != 48)
                    {
                        returnCode = 35;
                        break;
                    }
                }
                CompX.Store32bit((int)recordLength, ws, 704 + 88);
                // WRITE for a write, REWRITE for a rewrite, DELETE for a delete.
                Buffer.BlockCopy(_MF_LITBLOCK, ws[40] == 1 ? 6 : ws[40] == 3 ? 8 : 10, ws, 1072, 2);
                _MF_PERFORM_TRANSLOG_28(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
                if (ws[704] != 48)
                {
                    returnCode = (ws[704] - 48) * 10 + ws[705] - 48;
                }
            }
            if (ws[704 + 7] != 128)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 4, ws, 1072, 2);
                _MF_PERFORM_TRANSLOG_28(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
            }
            ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 8, 4));
            ws[0] = 0;
            return _MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
        }

        /// <summary>
        /// OPEN-LOG: the log file at 80 is opened to be added to, or created when it does not
        /// exist or fileFlags asks for a new log; txOffset is where the next record goes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_42(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[0] == 1)
            {
                return false;
            }
            if ((fileFlags & 1) == 0 && FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 80), new Reference(_MF_WSBLOCK, 40, 16)) == 0)
            {
                _MF_PERFORM_TRANSLOG_34(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA);
                returnCode = ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_WSBLOCK, 80), ref createAccessMode, ref createLockMode, ref createDevice, new Reference(_MF_WSBLOCK, 8, 4));
                if (_MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
                {
                    return true;
                }
                byte readFlags = 128;
                ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_WSBLOCK, 8, 4), new Reference(_MF_WSBLOCK, 16, 8), new Reference(_MF_WSBLOCK, 24, 4), ref readFlags, new Reference(_MF_WSBLOCK, 1080));
                txOffset = CompX.Load64bitU(_MF_WSBLOCK, 16, 8);
            }
            else
            {
                if (_MF_PERFORM_TRANSLOG_35(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
                {
                    return true;
                }
                txOffset = 0;
            }
            _MF_WSBLOCK[0] = 1;
            return false;
        }

        /// <summary>FIND-ENTRY: entryIndex (1-based) of the open file whose handle is pid; true (return-code 9) when none is.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_43(uint pid, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] tbl = null;
            int ti = Comp5.Load64bitU(_MF_WSBLOCK, 32, 8) == 0 ? 0 : Reference.SetAddressToPointer(_MF_WSBLOCK, 32, ref tbl, this);
            for (entryIndex = 1; entryIndex <= entryCount; entryIndex++)
            {
                if (_MF_WSBLOCK[0] == 1 && Comp5.Load32bitU(tbl, ti + (int)((entryIndex - 1) * entrySize), 4) == pid)
                {
                    exceptOffset = (uint)ti + (entryIndex - 1) * entrySize;
                    return false;
                }
            }
            returnCode = 9;
            return true;
        }

        /// <summary>COPY-NAME: a name (to its first space or NUL, at most 256 bytes) into the 256 spaces at 'to'.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_TRANSLOG_44(byte[] from, int fromOffset, int to)
        {
            Alphanumeric.InitBlock(_MF_WSBLOCK, to, (byte)32, 256);
            for (workIndex = 0; from != null && workIndex < 256 && fromOffset + workIndex < from.Length
                 && from[fromOffset + workIndex] != 0 && from[fromOffset + workIndex] != 32; workIndex++)
            {
                _MF_WSBLOCK[to + workIndex] = from[fromOffset + workIndex];
            }
        }

        /// <summary>
        /// WRITE-LOG-RECORD: the header at 40 (kind already at 40), then workLength bytes of name
        /// and recordLength bytes of record, written at txOffset; the entry's record count goes up.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_45(uint pid, uint dlvl, byte[] name, int nameOffset, byte[] data, int dataOffset, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] tbl = null;
            Reference.SetAddressToPointer(ws, 32, ref tbl, this);
            txCount++;
            ws[41] = tbl[exceptOffset + 4];
            ws[42] = 0;
            ws[43] = 0;
            Comp5.Store32bit((int)pid, ws, 44);
            Comp5.Store64bit(txBaseSequence + txCount, ws, 48);
            Comp5.Store32bit((int)dlvl, ws, 56);
            Comp5.Store32bit((int)workLength, ws, 60);
            Comp5.Store32bit((int)recordLength, ws, 64);
            if (workLength + recordLength > 65536)
            {
                returnCode = 44;   // the record is longer than the record area
                return true;
            }
            if (name != null)
            {
                Buffer.BlockCopy(name, nameOffset, ws, 1080, (int)workLength);
            }
            if (data != null)
            {
                Buffer.BlockCopy(data, dataOffset, ws, 1080 + (int)workLength, (int)recordLength);
            }
            writeLength = 28;
            byte flags = 0;
            CompX.Store64bit((long)txOffset, ws, 16);
            CompX.Store32bit((int)writeLength, ws, 24);
            returnCode = ByteStreamAPI.CBL_WRITE_FILE(new Reference(ws, 8, 4), new Reference(ws, 16, 8), new Reference(ws, 24, 4), ref flags, new Reference(ws, 40, 28));
            if (returnCode == 0 && workLength + recordLength > 0)
            {
                writeLength = workLength + recordLength;
                CompX.Store64bit((long)txOffset + 28, ws, 16);
                CompX.Store32bit((int)writeLength, ws, 24);
                returnCode = ByteStreamAPI.CBL_WRITE_FILE(new Reference(ws, 8, 4), new Reference(ws, 16, 8), new Reference(ws, 24, 4), ref flags, new Reference(ws, 1080, (int)writeLength));
            }
            uint key1 = 0, key2 = 0;
            ulong key3 = 0;
            if (_MF_PERFORM_TRANSLOG_33(ref key1, ref key2, ref key3, ref _MF_LCDATA))
            {
                return true;
            }
            txOffset += 28 + workLength + recordLength;
            Comp5.Store32bit((int)Comp5.Load32bitU(tbl, (int)exceptOffset + 8, 4) + 1, tbl, (int)exceptOffset + 8);
            return false;
        }

        /// <summary>READ-LOG-RECORD: the record at txOffset into 40 (header) and 1080 (record, then name); false at the end.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_46(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte flags = 0;
            CompX.Store64bit((long)txOffset, ws, 16);
            CompX.Store32bit(28, ws, 24);
            if (ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 8, 4), new Reference(ws, 16, 8), new Reference(ws, 24, 4), ref flags, new Reference(ws, 40, 28)) != 0)
            {
                return false;
            }
            readLength = Comp5.Load32bitU(ws, 60, 4) + Comp5.Load32bitU(ws, 64, 4);
            if (readLength > 65536)
            {
                return false;
            }
            if (readLength > 0)
            {
                // The record goes to 1080 (where the FCD points) and the name after it.
                CompX.Store64bit((long)(txOffset + 28 + Comp5.Load32bitU(ws, 60, 4)), ws, 16);
                CompX.Store32bit((int)Comp5.Load32bitU(ws, 64, 4), ws, 24);
                if (Comp5.Load32bitU(ws, 64, 4) > 0 && ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 8, 4), new Reference(ws, 16, 8), new Reference(ws, 24, 4), ref flags, new Reference(ws, 1080)) != 0)
                {
                    return false;
                }
                CompX.Store64bit((long)txOffset + 28, ws, 16);
                CompX.Store32bit((int)Comp5.Load32bitU(ws, 60, 4), ws, 24);
                if (Comp5.Load32bitU(ws, 60, 4) > 0 && ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 8, 4), new Reference(ws, 16, 8), new Reference(ws, 24, 4), ref flags, new Reference(ws, 1080 + (int)Comp5.Load32bitU(ws, 64, 4))) != 0)
                {
                    return false;
                }
            }
            txOffset += 28 + readLength;
            return true;
        }
    }
}
