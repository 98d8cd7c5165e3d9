using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The restore paragraphs of tlogrest: it reads a transaction log that TRANSLOG wrote (a
    /// 28-byte header, the data file's name, the record; see TRANSLOG.Paragraphs.cs) and does its writes,
    /// rewrites and deletes again on their files through the file handler. By default only what
    /// a commit or a close ended is done again; the forced restore (overrideFlag 1) does all.
    /// Working storage added to the given offsets: 5048 the log's byte-stream handle (x4), 5056
    /// the offset (x8) and 5064 the count (x4) of CBL_READ_FILE, 5072 the record header (28), 5100
    /// the log's name (256), 5356 the name of the data file that is open (256), 5612 the name of
    /// the data file a record names (256), 6096 the record area (4096, up to the role byte at
    /// 10192); the FCD at 4824 and the opcode at 5040 are the ones paragraph 74 passes.
    /// The session entries keep the log's handle in the caller's 4-byte session area (slot 17,
    /// which XFH_TLOGRESTINIT, XFH_TLOGRESTIF, XFH_TLOGRESTCLS, XFH_TLOGRESTREPL and
    /// XFH_TLOGFOVER share); XFH_TLOGRESTINIT and XFH_TLOGRESTIF take the log's name in slot 16.
    /// A log's name comes, as rbldmain passes it, as a 4-byte COMP-5 length and the name.
    /// </summary>
    public partial class tlogrest
    {
        static tlogrest()
        {
            // 0: OPEN OUTPUT, 2: OPEN EXTEND, 4: CLOSE, 6: WRITE, 8: REWRITE, 10: DELETE,
            // 12: "TLOGREST - " (11).
            _MF_LITBLOCK = new byte[] { 0xFA, 0x01, 0xFA, 0x03, 0xFA, 0x80, 0xFA, 0xF3, 0xFA, 0xF4, 0xFA, 0xF7,
                84, 76, 79, 71, 82, 69, 83, 84, 32, 45, 32 };
        }

        private void _MF_INITDAT_0000056A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 5100, (byte)32, 768);
                _MF_WSBLOCK[4824 + 7] = 128;
                _MF_PERFORM_1386_149(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_RETTEMP = 0;
        }

        /// <summary>XFH_TLOGREST: the log named in slot 24 is restored (committed work only).</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_197(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1386_202(_MF_LCDATA.CallArg24Bytes, _MF_LCDATA.CallArg24Index);
            workLong02 = 0;
            _MF_PERFORM_1386_205(ref _MF_LCDATA);
        }

        /// <summary>XFH_TLOGRESTF: the forced restore; all the log's work is done again, committed or not.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_200(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            overrideFlag = 1;
            _MF_PERFORM_1386_197(ref _MF_LCDATA);
            overrideFlag = 0;
        }

        /// <summary>XFH_TLOGRESTCFG: the log (slot 24) that RunRestoreDefault restores; bit 1 of the value forces.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_199(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1386_202(_MF_LCDATA.CallArg24Bytes, _MF_LCDATA.CallArg24Index);
            overrideFlag = (byte)(_MF_LCDATA.ConfigValue & 1);
        }

        /// <summary>
        /// RunRestoreDefault (key 65538): the log XFH_TLOGRESTCFG named is restored and slot 24 gets
        /// the number of records done again (4 bytes). XFH_TLOGRSTB (key 1): the log named in slot
        /// 24 is restored from the sequence number in slot 26 (8 bytes) on; slot 25 gets the number
        /// of records (4 bytes) and slot 27 the last sequence number done again (8 bytes).
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_201(int key, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            workLong02 = 0;
            if (key == 1)
            {
                _MF_PERFORM_1386_202(_MF_LCDATA.CallArg24Bytes, _MF_LCDATA.CallArg24Index);
                workLong02 = Comp5.Load64bitU(_MF_LCDATA.CallArg26Bytes, _MF_LCDATA.CallArg26Index, 8);
            }
            _MF_PERFORM_1386_205(ref _MF_LCDATA);
            if (key == 1)
            {
                Comp5.Store32bit((int)workWord03, _MF_LCDATA.CallArg25Bytes, _MF_LCDATA.CallArg25Index);
                Comp5.Store64bit(workLong03, _MF_LCDATA.CallArg27Bytes, _MF_LCDATA.CallArg27Index);
            }
            else
            {
                Comp5.Store32bit((int)workWord03, _MF_LCDATA.CallArg24Bytes, _MF_LCDATA.CallArg24Index);
            }
        }

        /// <summary>XFH_TLOGRSTD: each record of the log named in slot 24 is displayed, nothing is done again.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_195(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_1386_202(_MF_LCDATA.CallArg24Bytes, _MF_LCDATA.CallArg24Index);
            if (!_MF_PERFORM_1386_31(ref _MF_LCDATA))
            {
                _MF_LCDATA._MF_RETTEMP = 35;
                return;
            }
            workLong01 = 0;
            while (_MF_PERFORM_1386_203(ref _MF_LCDATA))
            {
                _MF_PERFORM_1386_207(ref _MF_LCDATA);
            }
            ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 5048, 4));
        }

        /// <summary>
        /// XFH_TLOGRESTINIT: a restore session on the log named in slot 16; its handle goes to the
        /// session area (slot 17), and the status byte is 0, or the open's error when it failed.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_193(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1386_202(_MF_LCDATA.CallArg16Bytes, _MF_LCDATA.CallArg16Index);
            if (_MF_PERFORM_1386_31(ref _MF_LCDATA))
            {
                stateCode = 1;
                _MF_LCDATA.InitStatusByte = 0;
                Buffer.BlockCopy(_MF_WSBLOCK, 5048, _MF_LCDATA.CallArg17Bytes, _MF_LCDATA.CallArg17Index, 4);
            }
            else
            {
                _MF_LCDATA.InitStatusByte = retrySubMode == 0 ? (byte)1 : retrySubMode;
                _MF_LCDATA._MF_RETTEMP = 35;
            }
        }

        /// <summary>
        /// XFH_TLOGRESTIF: a session as XFH_TLOGRESTINIT opens (slots 16, 17); the byte is 1 when the
        /// log holds committed work for the data file named in slot 24, else 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_196(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA.IfByteValue = 0;
            _MF_PERFORM_1386_193(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_RETTEMP != 0)
            {
                return;
            }
            _MF_PERFORM_1386_204(ref _MF_LCDATA);
            workLong01 = 0;
            while (workLong01 < workLong02 && _MF_PERFORM_1386_203(ref _MF_LCDATA))
            {
                workWord02 = Comp5.Load32bitU(ws, 5092, 4);
                if (ws[5072] >= 1 && ws[5072] <= 3
                    && Alphanumeric.CompareAlphaToAlpha(ws, 5612, _MF_LCDATA.CallArg24Bytes, _MF_LCDATA.CallArg24Index, (int)workWord02) == 0
                    && (_MF_LCDATA.CallArg24Bytes.Length == _MF_LCDATA.CallArg24Index + workWord02
                        || _MF_LCDATA.CallArg24Bytes[_MF_LCDATA.CallArg24Index + workWord02] == 32
                        || _MF_LCDATA.CallArg24Bytes[_MF_LCDATA.CallArg24Index + workWord02] == 0))
                {
                    _MF_LCDATA.IfByteValue = 1;
                    break;
                }
            }
        }

        /// <summary>XFH_TLOGCHKSES: return code 0 when the session area (slot 14) holds the log of an open session.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_194(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ((!IsStateOne() && !IsStateThree())
                || Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 5048, _MF_LCDATA.CallArg14Bytes, _MF_LCDATA.CallArg14Index, 4) != 0)
            {
                _MF_LCDATA._MF_RETTEMP = 1;
            }
        }

        /// <summary>
        /// XFH_TLOGRESTCLS (key 65538): the session (slot 17) ends and its log is closed.
        /// XFH_TLOGRESTREPL (key 1): the session's log is restored; slot 2 gets the number of records.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_191(int key, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.CallArg14Bytes = _MF_LCDATA.CallArg17Bytes;
            _MF_LCDATA.CallArg14Index = _MF_LCDATA.CallArg17Index;
            _MF_PERFORM_1386_194(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_RETTEMP != 0)
            {
                return;
            }
            if (key == 1)
            {
                workLong03 = 0;
                _MF_PERFORM_1386_206(ref _MF_LCDATA);
                Comp5.Store32bit((int)workWord03, _MF_LCDATA.CallArg02Bytes, _MF_LCDATA.CallArg02Index);
                return;
            }
            _MF_LCDATA._MF_RETTEMP = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_WSBLOCK, 5048, 4));
            stateCode = 0;
        }

        /// <summary>
        /// XFH_TLOGFOVER: this side's role (slot 11: P primary, B backup) is taken; a backup, or a
        /// forced restore, takes the session's (slot 17) work over and restores its log.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_190(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_WSBLOCK[10192] = _MF_LCDATA.CallArg11Bytes[_MF_LCDATA.CallArg11Index];
            _MF_LCDATA.CallArg14Bytes = _MF_LCDATA.CallArg17Bytes;
            _MF_LCDATA.CallArg14Index = _MF_LCDATA.CallArg17Index;
            _MF_PERFORM_1386_194(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_RETTEMP != 0)
            {
                return;
            }
            _MF_PERFORM_1386_141(ref _MF_LCDATA);
            if (IsStateThree())
            {
                workLong03 = 0;
                _MF_PERFORM_1386_206(ref _MF_LCDATA);
            }
        }

        /// <summary>The session state from the block 141 set: 3 (taken over) or 1 (open).</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_148(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[3232] == 1)
            {
                stateCode = _MF_WSBLOCK[3233] == 3 ? (byte)3 : (byte)1;
            }
            _MF_WSBLOCK[3234] = stateCode;
        }

        /// <summary>The component's trace property (the value at 668) once it has been read.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_178(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            workWord27 = Comp5.Load32bitU(_MF_WSBLOCK, 668, 4);
        }

        /// <summary>
        /// OPEN-LOG: the log at 5100 opened for reading; retryMode 0, 2 and 4 ask for it alone,
        /// shared with readers, and shared with all (its writer may still hold it). True when open;
        /// retrySubMode keeps a failed open's error.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_1386_101(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            workByte01 = 1;
            workByte02 = retryMode == 0 ? (byte)0 : retryMode == 2 ? (byte)1 : (byte)3;
            workByte03 = 0;
            workWord01 = (uint)ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_WSBLOCK, 5100), ref workByte01, ref workByte02, ref workByte03, new Reference(_MF_WSBLOCK, 5048, 4));
            if (workWord01 != 0)
            {
                retrySubMode = (byte)workWord01;
                return false;
            }
            return true;
        }

        /// <summary>LOG-NAME: the log's name from a 4-byte COMP-5 length and the name (to its first space or NUL) into 5100.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_202(byte[] area, int index)
        {
            Alphanumeric.InitBlock(_MF_WSBLOCK, 5100, (byte)32, 256);
            workWord02 = Comp5.Load32bitU(area, index, 4);
            for (workWord01 = 0; workWord01 < workWord02 && workWord01 < 256 && index + 4 + workWord01 < area.Length
                 && area[index + 4 + workWord01] != 0 && area[index + 4 + workWord01] != 32; workWord01++)
            {
                _MF_WSBLOCK[5100 + workWord01] = area[index + 4 + workWord01];
            }
        }

        /// <summary>READ-LOG-RECORD: the record at workLong01 into 5072 (header), 6096 (record) and 5612 (name); false at the end.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_1386_203(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            workByte04 = 0;
            CompX.Store64bit((long)workLong01, ws, 5056);
            CompX.Store32bit(28, ws, 5064);
            if (ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 5048, 4), new Reference(ws, 5056, 8), new Reference(ws, 5064, 4), ref workByte04, new Reference(ws, 5072, 28)) != 0)
            {
                return false;
            }
            workWord02 = Comp5.Load32bitU(ws, 5092, 4);
            workWord05 = Comp5.Load32bitU(ws, 5096, 4);
            if (workWord02 > 256 || workWord05 > 4096)
            {
                return false;
            }
            Alphanumeric.InitBlock(ws, 5612, (byte)32, 256);
            if (workWord02 > 0)
            {
                CompX.Store64bit((long)workLong01 + 28, ws, 5056);
                CompX.Store32bit((int)workWord02, ws, 5064);
                if (ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 5048, 4), new Reference(ws, 5056, 8), new Reference(ws, 5064, 4), ref workByte04, new Reference(ws, 5612, (int)workWord02)) != 0)
                {
                    return false;
                }
            }
            if (workWord05 > 0)
            {
                CompX.Store64bit((long)(workLong01 + 28 + workWord02), ws, 5056);
                CompX.Store32bit((int)workWord05, ws, 5064);
                if (ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 5048, 4), new Reference(ws, 5056, 8), new Reference(ws, 5064, 4), ref workByte04, new Reference(ws, 6096, (int)workWord05)) != 0)
                {
                    return false;
                }
            }
            workLong01 += 28 + workWord02 + workWord05;
            return true;
        }

        /// <summary>COMMIT-POINT: workLong02 = the end of the last commit or close (of the whole log when forced).</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_204(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            workLong02 = 0;
            workLong01 = 0;
            while (_MF_PERFORM_1386_203(ref _MF_LCDATA))
            {
                if (_MF_WSBLOCK[5072] >= 4 || overrideFlag == 1)
                {
                    workLong02 = workLong01;
                }
            }
        }

        /// <summary>RESTORE: the log at 5100 is opened (with retries), restored from sequence workLong03 on, and closed.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_205(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            workLong03 = workLong02;
            if (!_MF_PERFORM_1386_31(ref _MF_LCDATA))
            {
                _MF_LCDATA._MF_RETTEMP = 35;
                return;
            }
            _MF_PERFORM_1386_206(ref _MF_LCDATA);
            ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_WSBLOCK, 5048, 4));
        }

        /// <summary>
        /// REPLAY: each write, rewrite and delete up to the commit point, whose sequence number is
        /// at least workLong03, is done again on its file: a file is opened to be extended (or
        /// created) when its first record comes, and closed when another file's record or the end
        /// comes. workWord03 counts the records and workLong03 ends as the last sequence number.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_206(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ulong firstSequence = workLong03;
            _MF_PERFORM_1386_204(ref _MF_LCDATA);
            workWord03 = 0;
            workLong01 = 0;
            Alphanumeric.InitBlock(ws, 5356, (byte)32, 256);
            while (_MF_LCDATA._MF_RETTEMP == 0 && workLong01 < workLong02 && _MF_PERFORM_1386_203(ref _MF_LCDATA))
            {
                if (ws[5072] < 1 || ws[5072] > 3 || Comp5.Load64bitU(ws, 5080, 8) < firstSequence)
                {
                    continue;
                }
                if (ws[4824 + 7] == 128 || Alphanumeric.CompareAlphaToAlpha(ws, 5356, ws, 5612, 256) != 0)
                {
                    if (ws[4824 + 7] != 128)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 4, ws, 5040, 2);
                        _MF_PERFORM_1386_208(ref _MF_LCDATA);
                    }
                    Buffer.BlockCopy(ws, 5612, ws, 5356, 256);
                    Alphanumeric.InitBlock(ws, 4824, (byte)0, 216);
                    ws[4824 + 3] = 216;
                    ws[4824 + 4] = 1;
                    ws[4824 + 5] = ws[5073];
                    ws[4824 + 7] = 128;
                    ws[4824 + 54] = (byte)(workWord02 >> 8);
                    ws[4824 + 55] = (byte)workWord02;
                    CompX.Store32bit((int)Math.Max(workWord05, 1), ws, 4824 + 96);
                    Comp5.Store64bit(Reference.GetPointer64(ws, 6096, 0, this), ws, 4824 + 160);
                    Comp5.Store64bit(Reference.GetPointer64(ws, 5356, 0, this), ws, 4824 + 168);
                    Buffer.BlockCopy(_MF_LITBLOCK, 2, ws, 5040, 2);
                    _MF_PERFORM_1386_208(ref _MF_LCDATA);
                    if (ws[4824] != 48)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 0, ws, 5040, 2);
                        _MF_PERFORM_1386_208(ref _MF_LCDATA);
                    }
                    if (ws[4824] != 48)
                    {
                        ws[4824 + 7] = 128;
                        _MF_LCDATA._MF_RETTEMP = 35;
                        break;
                    }
                }
                CompX.Store32bit((int)workWord05, ws, 4824 + 88);
                // WRITE for a write, REWRITE for a rewrite, DELETE for a delete.
                Buffer.BlockCopy(_MF_LITBLOCK, ws[5072] == 1 ? 6 : ws[5072] == 3 ? 8 : 10, ws, 5040, 2);
                _MF_PERFORM_1386_208(ref _MF_LCDATA);
                if (workWord27 != 0)
                {
                    _MF_PERFORM_1386_207(ref _MF_LCDATA);
                }
                if (ws[4824] != 48)
                {
                    _MF_LCDATA._MF_RETTEMP = (ws[4824] - 48) * 10 + ws[4825] - 48;
                    break;
                }
                workWord03++;
                workLong03 = Comp5.Load64bitU(ws, 5080, 8);
            }
            if (ws[4824 + 7] != 128)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 4, ws, 5040, 2);
                _MF_PERFORM_1386_208(ref _MF_LCDATA);
                ws[4824 + 7] = 128;
            }
        }

        /// <summary>SHOW-RECORD: "TLOGREST - " with the record's kind, sequence number, length and file.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_207(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] _MF_dp = new byte[11];
            ConsoleIO.Write(_MF_LITBLOCK, 12, 11, this);
            Display.store64bitLS(ws[5072], _MF_dp, 0 + 11, 10);
            _MF_dp[10] = 32;
            ConsoleIO.Write(_MF_dp, 9, 2, this);
            Display.store64bitLS((long)Comp5.Load64bitU(ws, 5080, 8), _MF_dp, 0 + 11, 10);
            _MF_dp[10] = 32;
            ConsoleIO.Write(_MF_dp, 0, 11, this);
            Display.store64bitLS(workWord05, _MF_dp, 0 + 11, 10);
            _MF_dp[10] = 32;
            ConsoleIO.Write(_MF_dp, 0, 11, this);
            ConsoleIO.WriteLine(ws, 5612, (int)workWord02, this);
        }

        /// <summary>CALL-FILE-HANDLER: the opcode at 5040 on the FCD at 4824, through the file handler.</summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1386_208(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_1 == null)
            {
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            }
            ((GARDELIO)_MF_CIPTR_1).EXTFH(new Reference(_MF_WSBLOCK, 5040, 2), new Reference(_MF_WSBLOCK, 4824, 216));
        }
    }
}
