/*
 * Loads a configuration file, whose path comes from an environment variable, into an in-memory
 * virtual file of fixed 256-byte records, then serves the caller's read-first, read-next,
 * find-by-name, reload and close requests from that copy. MFLE_CFG is the entry point: it binds
 * the caller's function code, name, record and status into a per-call struct and hands it to
 * _MF_PERFORM_169_12, which loads on demand and dispatches on the function code. The instance
 * fields vfileHandle, fileSize, filePosition and configReady persist between calls, so a read-next
 * continues from where the previous read or find stopped. The file is read through an external
 * file handler driven by a 216-byte control block at working-storage offset 1312, and each record
 * is staged at offset 0 before it is written to the virtual file.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.SettingsAttribute(16385, 19620, (byte)0)]
[QuabeVex.COBOL.Info.CallableAttribute]
public partial class br : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Byte count used only when tracing a record: the length kept after trailing bytes of value 64
    /// or below are dropped.
    /// </summary>
    uint trimLength = (uint)0;
    /// <summary>
    /// Return code of the most recent CBL_OPEN/READ/WRITE/CLOSE_VFILE call; any nonzero value is
    /// treated as a failure.
    /// </summary>
    ushort vfileStatus = (ushort)0;
    /// <summary>
    /// Set to 1 once a load has finished, whether or not a file was found; while it is 0, the next
    /// call runs the load before acting on its function code.
    /// </summary>
    byte configReady = (byte)0;
    /// <summary>
    /// Total bytes written to the virtual file during the load, always a multiple of recordLength;
    /// reads past it report status 9.
    /// </summary>
    uint fileSize = (uint)0;
    /// <summary>
    /// Byte offset of the next record to read or write in the virtual file; each read or write
    /// moves it forward by recordLength.
    /// </summary>
    uint filePosition = (uint)0;
    /// <summary>
    /// Fixed record size, set to 256 on first initialisation and used as both the read and write
    /// length.
    /// </summary>
    uint recordLength = (uint)0;
    /// <summary>
    /// Handle returned by CBL_OPEN_VFILE; 0 means no virtual file is open.
    /// </summary>
    ushort vfileHandle = (ushort)0;
    byte nameLength = (byte)0;
    internal int returnCode = 0;
    /// <summary>
    /// Converts the 256-byte record staged at working-storage offset 0 through the runtime codeset
    /// helper, passing _MF_FIELD_1 as its mode argument.
    /// </summary>
    private void _MF_IMPLICIT_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        QuabeVex.COBOL.Program.Helper.CodesetConvert(_MF_WSBLOCK, 0, 256, _MF_FIELD_1, this);
    }

    /// <summary>
    /// Issues one file-handler request: _MF_FHPARAM is the operation byte, the control block at
    /// 1312 is passed with it, and afterwards the handler status is copied into the 2-byte field at
    /// 1000 that the load loop tests.
    /// </summary>
    private void CallFileHandler(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        {
            global::QuabeVex.COBOL.Program.IObjectControl _MF_LOCAL_1_ = _MF_CIPTR_1;
            if (_MF_LOCAL_1_ == null)
            {
                // The handler object is loaded once and cached in _MF_CIPTR_1, so later requests
                // reuse the same instance.
                _MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                _MF_LOCAL_1_ = _MF_CIPTR_1;
            }
            QuabeVex.COBOL.FileHandler.GARDELIO _MF_LOCAL_2_ = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_LOCAL_1_;
            // The 2-byte operation area at control-block offset 68 always carries 250 followed by
            // the request code; because the code is cast to byte, values above 255 would wrap.
            _MF_WSBLOCK[1312 + 68] = (byte)250;
            _MF_WSBLOCK[1312 + 69] = (byte)_MF_FHPARAM;
            _MF_LOCAL_2_.EXTFH(new Reference(_MF_WSBLOCK, 1312 + 68, 2), new Reference(_MF_WSBLOCK, 1312, 216));
            // Status is refreshed after every request, so any test of offset 1000 reflects the
            // most recent call.
            Helper.MoveStatusE(_MF_WSBLOCK, 1312, _MF_WSBLOCK, 1000, this);
        }
        return;
    }

    /// <summary>
    /// Close request: releases the virtual file if one is open, then clears the handle, size and
    /// ready flag so the next call of any kind loads the file again.
    /// </summary>
    private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        if (vfileHandle != (ushort)0)
        {
            vfileStatus = (ushort)HeapAPI.CBL_CLOSE_VFILE(vfileHandle);
            // Trace test used throughout: bit 16 of the 32-bit word at 300 enables file-level
            // traces, and they fire only when the word at 296 is 0, since an unsigned value is
            // never below 0.
            if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
            {
                _MF_LCDATA.traceIndent = 0;
                _MF_LCDATA.traceLevel = 6;
                // The status is taken modulo 10000 to fit the 4-character edited field at 969; for
                // example, 12345 would be shown as 2345.
                Edited.Store32bitNumericEditedE((int)vfileStatus % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                {
                    {
                        byte[] target;
                        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                        byte[] message = _MF_LCDATA._MF_LCBLOCK;
                        int messageStart = 0;
                        int offset = messageStart;
                        // The message is assembled in the first bytes of the local block after it
                        // has been filled with 64: an 11-byte literal followed by the 4 status
                        // characters.
                        Buffer.BlockCopy(_MF_LITBLOCK, 5, target = message, offset, 11);
                        Buffer.BlockCopy(workingStorage, 969, target, offset + 11, 4);
                    }
                }
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
        }
        // These resets run even when no file was open, so a close with nothing loaded still leaves
        // the program ready to reload.
        vfileHandle = (ushort)0;
        fileSize = (uint)0;
        configReady = (byte)0;
        return;
    }

    /// <summary>
    /// Find request: scans the virtual file from the start for the first record whose leading bytes
    /// equal the caller's name, and leaves that record in the caller's buffer.
    /// </summary>
    private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        // The name is copied into working storage at 1288 so its length can be measured; only its
        // first 20 bytes are ever used.
        Buffer.BlockCopy(_MF_LCDATA.nameBytes, _MF_LCDATA.nameOffset, workingStorage, 1288, 20);
        nameLength = (byte)0;
        int count = 0;
        // The name ends at the first byte equal to 64 or after 20 bytes; for a name of 5 bytes
        // followed by 64 fill, nameLength becomes 5.
        while (count < 20 && workingStorage[1288 + count] != (byte)64)
            count++;
        nameLength = (byte)(nameLength + count);
        filePosition = (uint)0;
        // Each pass reads one record through the read-next logic, which advances filePosition, so
        // the loop ends on a match or once the whole fileSize has been covered.
        while (true)
        {
            if (filePosition >= fileSize)
            {
                // When nothing matches, the record is returned filled with 64 and the status is
                // left as it was, 0 unless a read inside the loop set 5.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, (byte)64, 256);
                break;
            }
            _MF_PERFORM_169_4(ref _MF_LCDATA);
            // The match is a prefix test over nameLength bytes. After a hit, filePosition points
            // past the matched record, so a following read-next returns the record after it.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, workingStorage, 1288, (int)nameLength) == 0)
                break;
        }
        return;
    }

    /// <summary>
    /// Read-next request: copies the record at filePosition into the caller's 256-byte buffer and
    /// advances the position.
    /// </summary>
    private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        if (vfileHandle != (ushort)0)
        {
            uint position;
            // Status 9 is set when no file is open or filePosition has reached fileSize; for
            // example, with 3 records fileSize is 768, and a read at position 768 gets 9.
            if ((position = filePosition) < fileSize)
            {
                // The read goes straight into the caller's record area, whose offset comes from
                // the per-call struct.
                vfileStatus = (ushort)HeapAPI.CBL_READ_VFILE(vfileHandle, position, recordLength, new Reference(_MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, 256, -1207959552));
                if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
                {
                    _MF_LCDATA.traceIndent = 0;
                    _MF_LCDATA.traceLevel = 6;
                    Edited.Store32bitNumericEditedE((int)vfileStatus % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                    {
                        {
                            byte[] target;
                            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                            byte[] message = _MF_LCDATA._MF_LCBLOCK;
                            int messageStart = 0;
                            int offset = messageStart;
                            Buffer.BlockCopy(_MF_LITBLOCK, 16, target = message, offset, 10);
                            Buffer.BlockCopy(workingStorage, 969, target, offset + 10, 4);
                        }
                    }
                    _MF_PERFORM_169_1(ref _MF_LCDATA);
                }
                // The position moves forward before the status is checked, so a failed read still
                // skips that record on the next call.
                filePosition += recordLength;
                // On a read failure the caller gets status 5 and a record filled with 64 rather
                // than partial data.
                if (vfileStatus != (ushort)0)
                {
                    _MF_LCDATA.status = (ushort)5;
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, (byte)64, 256);
                }
            }
            else
                _MF_LCDATA.status = (ushort)9;
        }
        else
            _MF_LCDATA.status = (ushort)9;
        return;
    }

    /// <summary>
    /// Read-first request: rewinds to offset 0 and reuses the read-next path, so its statuses are
    /// the same.
    /// </summary>
    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        filePosition = (uint)0;
        _MF_PERFORM_169_4(ref _MF_LCDATA);
        return;
    }

    /// <summary>
    /// Formats the 2-byte status copied to local offset 1329 into a 5-byte printable field at 1334
    /// for trace messages.
    /// </summary>
    private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // When the first status byte is 249, the second byte is binary, so it is written as three
        // decimal digits after a 2-byte literal; for example, a second byte of 35 gives the
        // literal followed by 035. Any other status is copied as its two bytes, padded to 5.
        if (_MF_LCDATA._MF_LCBLOCK[1329] == (byte)249)
        {
            {
                byte[] target;
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1334, (byte)64, 5);
                Display.Store32bitUUE((uint)_MF_LCDATA._MF_LCBLOCK[1330], _MF_LCDATA._MF_LCBLOCK, 1331, 3);
                byte[] message = _MF_LCDATA._MF_LCBLOCK;
                int messageStart = 1334;
                int offset = messageStart;
                Buffer.BlockCopy(_MF_LITBLOCK, 26, target = message, offset, 2);
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1331, target, offset + 2, 3);
            }
        }
        else
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA._MF_LCBLOCK, 1329, _MF_LCDATA._MF_LCBLOCK, 1334, 2, 5);
        return;
    }

    /// <summary>
    /// Load or reload: closes any previous virtual file, reads the configuration path from an
    /// environment variable and, if a path is set, copies every record of that file into a new
    /// virtual file.
    /// </summary>
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        // The ready flag is cleared first, so any early return below leaves the next call to try
        // the load again.
        configReady = (byte)0;
        if (vfileHandle != (ushort)0)
        {
            vfileStatus = (ushort)HeapAPI.CBL_CLOSE_VFILE(vfileHandle);
            if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
            {
                _MF_LCDATA.traceIndent = 0;
                _MF_LCDATA.traceLevel = 6;
                Edited.Store32bitNumericEditedE((int)vfileStatus % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                {
                    {
                        byte[] target;
                        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                        byte[] message = _MF_LCDATA._MF_LCBLOCK;
                        int messageStart = 0;
                        int offset = messageStart;
                        Buffer.BlockCopy(_MF_LITBLOCK, 5, target = message, offset, 11);
                        Buffer.BlockCopy(workingStorage, 969, target, offset + 11, 4);
                    }
                }
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
        }
        vfileHandle = (ushort)0;
        fileSize = (uint)0;
        // The 10-byte literal is padded into the 12-byte field at 1264 and used as the
        // environment-variable name.
        Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 28, workingStorage, 1264, 10, 12);
        EnvVar.SetName(Helper.MoveAlphaEToString(workingStorage, 1264, 12, this), this);
        string configPath = EnvVar.GetEnvVar(this);
        // If the lookup raises an exception, the path field at 1008 keeps whatever it held before.
        if (!EnvVar.IsOnException(this))
            Helper.MoveStringToAlphaE(workingStorage, 1008, 256, configPath, this);
        // Bit 2 of the trace word enables a trace of the path that was found.
        if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 2) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
        {
            _MF_LCDATA.traceIndent = 0;
            _MF_LCDATA.traceLevel = 3;
            {
                {
                    byte[] target;
                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                    byte[] message = _MF_LCDATA._MF_LCBLOCK;
                    int messageStart = 0;
                    int offset = messageStart;
                    Buffer.BlockCopy(_MF_LITBLOCK, 38, target = message, offset, 16);
                    Buffer.BlockCopy(workingStorage, 1008, target, offset + 16, 256);
                }
            }
            _MF_PERFORM_169_1(ref _MF_LCDATA);
        }
        // A path consisting entirely of either of two one-byte literal values counts as no file
        // configured: the load is then marked ready with no handle, so reads return status 9 and
        // find returns a record filled with 64.
        if (Alphanumeric.CompareAlphaToAllAlpha(workingStorage, 1008, _MF_LITBLOCK, 54, 256, 1) == 0 || Alphanumeric.CompareAlphaToAllAlpha(workingStorage, 1008, _MF_LITBLOCK, 55, 256, 1) == 0)
        {
            configReady = (byte)1;
        }
        else
        {
            // The virtual file's 2-byte status is written to working storage at 1280 and traced
            // through _MF_PERFORM_169_7.
            vfileStatus = (ushort)HeapAPI.CBL_OPEN_VFILE(ref vfileHandle, new Reference(workingStorage, 1280, 2, -1207959552));
            if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
            {
                _MF_LCDATA.traceIndent = 0;
                _MF_LCDATA.traceLevel = 6;
                {
                    {
                        byte[] localBlock = _MF_LCDATA._MF_LCBLOCK;
                        {
                            byte[] target;
                            Buffer.BlockCopy(workingStorage, 1280, target = localBlock, 1329, 2);
                            _MF_PERFORM_169_7(ref _MF_LCDATA);
                            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(localBlock, 0, (byte)64, 1000);
                            byte[] message = localBlock;
                            int messageStart = 0;
                            int offset = messageStart;
                            Buffer.BlockCopy(_MF_LITBLOCK, 56, target = message, offset, 10);
                            Buffer.BlockCopy(localBlock, 1334, target, offset + 10, 5);
                        }
                        _MF_PERFORM_169_1(ref _MF_LCDATA);
                    }
                }
            }
            // A zero handle after the open is reported to the caller as status 3.
            if (vfileHandle == (ushort)0)
                _MF_LCDATA.status = (ushort)3;
            else
            {
                fileSize = (uint)0;
                filePosition = (uint)0;
                // The 256-byte path is copied to 1528 and converted to ASCII, and the control
                // block receives a pointer to that copy at offset 168 and a pointer to the record
                // staging area at offset 0 at offset 160; both must be in place before the first
                // handler request.
                workingStorage[1312 + 28] = (byte)0;
                Alphanumeric.CopyBlock(workingStorage, 1528, workingStorage, 1008, 256);
                Helper.ToAscii(workingStorage, 1528, 256, this);
                Comp5.Store32bit(QuabeVex.COBOL.Program.Reference.GetPointer32(workingStorage, 1528, 0, this), workingStorage, 1312 + 168);
                Comp5.Store32bit(QuabeVex.COBOL.Program.Reference.GetPointer32(workingStorage, 0, 0, this), workingStorage, 1312 + 160);
                // First handler request, code 0; a byte at 1000 other than 240 afterwards ends the
                // load with status 1.
                CallFileHandler(0, ref _MF_LCDATA);
                if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
                {
                    _MF_LCDATA.traceIndent = 0;
                    _MF_LCDATA.traceLevel = 6;
                    {
                        {
                            byte[] localBlock = _MF_LCDATA._MF_LCBLOCK;
                            {
                                byte[] target;
                                Buffer.BlockCopy(workingStorage, 1000, target = localBlock, 1329, 2);
                                _MF_PERFORM_169_7(ref _MF_LCDATA);
                                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(localBlock, 0, (byte)64, 1000);
                                byte[] message = localBlock;
                                int messageStart = 0;
                                int offset = messageStart;
                                Buffer.BlockCopy(_MF_LITBLOCK, 66, target = message, offset, 9);
                                Buffer.BlockCopy(localBlock, 1334, target, offset + 9, 5);
                            }
                            _MF_PERFORM_169_1(ref _MF_LCDATA);
                        }
                    }
                }
                if (workingStorage[1000] != (byte)240)
                    _MF_LCDATA.status = (ushort)1;
                else
                {
                    // The copy loop fetches one record per pass with code 245 and stops on a
                    // handler status, a failed write, or a first status byte of 49.
                    while (true)
                    {
                        CallFileHandler(245, ref _MF_LCDATA);
                        // A first status byte of 48 causes the staged record to be run through the
                        // codeset conversion before it is written.
                        if (workingStorage[1312] == (byte)48)
                        {
                            _MF_FIELD_1 = 1;
                            _MF_IMPLICIT_1(ref _MF_LCDATA);
                        }
                        // When the first status byte is 49, the loop ends: the handler gets code
                        // 128 and the load is marked ready.
                        if (workingStorage[1312] <= (byte)49 && workingStorage[1312] == (byte)49)
                        {
                            CallFileHandler(128, ref _MF_LCDATA);
                            configReady = (byte)1;
                            break;
                        }
                        if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
                        {
                            _MF_LCDATA.traceIndent = 0;
                            _MF_LCDATA.traceLevel = 6;
                            {
                                {
                                    byte[] target;
                                    Buffer.BlockCopy(workingStorage, 1000, target = _MF_LCDATA._MF_LCBLOCK, 1329, 2);
                                    _MF_PERFORM_169_7(ref _MF_LCDATA);
                                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                                    {
                                        byte[] message;
                                        // Finds the record's length for the trace by dropping
                                        // trailing bytes of value 64 or below and then adding one;
                                        // for a record with 10 leading bytes above 64 and the rest
                                        // 64, trimLength ends at 11, or at 1 for a record with no
                                        // byte above 64.
                                        trimLength = (uint)256;
                                        while (trimLength >= (uint)1 && workingStorage[(int)trimLength - 1] <= (byte)64)
                                            trimLength--;
                                        trimLength++;
                                        // The copy length is capped at 982 so the 18-byte prefix
                                        // plus record text fits the 1000-byte message area.
                                        int copyLength = 1000 - 18;
                                        if ((int)trimLength < copyLength)
                                            copyLength = (int)trimLength;
                                        Alphanumeric.CopyBlock(message = _MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 75, 9);
                                        Alphanumeric.CopyBlock(message, 0 + 9, _MF_LCDATA._MF_LCBLOCK, 1334, 5);
                                        Alphanumeric.CopyBlock(message, 0 + 9 + 5, _MF_LITBLOCK, 84, 4);
                                        Alphanumeric.CopyBlock(message, 0 + 9 + 5 + 4, workingStorage, 0, copyLength);
                                    }
                                }
                                _MF_PERFORM_169_1(ref _MF_LCDATA);
                            }
                        }
                        // Any other handler status ends the load with status 2 after code 128 is
                        // sent; configReady stays 0.
                        if (workingStorage[1000] != (byte)240)
                        {
                            CallFileHandler(128, ref _MF_LCDATA);
                            _MF_LCDATA.status = (ushort)2;
                            return;
                        }
                        // Records are appended one after another, each taking recordLength bytes
                        // at filePosition.
                        vfileStatus = (ushort)HeapAPI.CBL_WRITE_VFILE(vfileHandle, filePosition, recordLength, new Reference(workingStorage, 0, 256, -1207959552));
                        if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 16) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
                        {
                            _MF_LCDATA.traceIndent = 0;
                            _MF_LCDATA.traceLevel = 6;
                            {
                                Edited.Store32bitNumericEditedE((int)vfileStatus % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                                {
                                    byte[] target;
                                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                                    byte[] message = _MF_LCDATA._MF_LCBLOCK;
                                    int messageStart = 0;
                                    int offset = messageStart;
                                    Buffer.BlockCopy(_MF_LITBLOCK, 88, target = message, offset, 10);
                                    Buffer.BlockCopy(workingStorage, 969, target, offset + 10, 4);
                                }
                            }
                            _MF_PERFORM_169_1(ref _MF_LCDATA);
                        }
                        // A failed write sends code 128 and returns status 4, leaving the handle
                        // open and configReady at 0.
                        if (vfileStatus != (ushort)0)
                        {
                            CallFileHandler(128, ref _MF_LCDATA);
                            _MF_LCDATA.status = (ushort)4;
                            return;
                        }
                        // After three successful writes, both counters are 768; the position is
                        // then rewound so the first read starts at the beginning.
                        filePosition += recordLength;
                        fileSize += recordLength;
                    }
                    filePosition = (uint)0;
                }
            }
        }
        return;
    }

    /// <summary>
    /// Handles one request: ensures the configuration is loaded, runs the operation chosen by the
    /// function code, and traces the outcome; it returns true on every path.
    /// </summary>
    private bool _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        // _MF_PERFORM_169_0 runs before any trace test, so whatever it changes is visible to the
        // tests below.
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        // Bit 1 of the trace word enables call-level traces: the function code edited into 9
        // characters, then the name up to its first 64 byte or 20 bytes.
        if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 1) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
        {
            _MF_LCDATA.traceIndent = 0;
            _MF_LCDATA.traceLevel = 1;
            {
                {
                    byte[] target;
                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                    Edited.Store32bitNumericEditedE((int)_MF_LCDATA.function, workingStorage, 960, 9, _MF_LITBLOCK, 98, 2, _MF_LITBLOCK, 2);
                    byte[] message = _MF_LCDATA._MF_LCBLOCK;
                    int messageStart = 0;
                    int offset = messageStart;
                    Buffer.BlockCopy(_MF_LITBLOCK, 100, target = message, offset, 5);
                    Buffer.BlockCopy(workingStorage, 960, target, offset + 5, 9);
                    Buffer.BlockCopy(_MF_LITBLOCK, 105, target, offset + 5 + 9, 3);
                    int textLength = 0;
                    do
                    {
                        if (_MF_LCDATA.nameBytes[_MF_LCDATA.nameOffset + textLength] == (byte)64)
                            break;
                        textLength++;
                    } while (textLength < 20);
                    Buffer.BlockCopy(_MF_LCDATA.nameBytes, _MF_LCDATA.nameOffset, target, offset + 5 + 9 + 3, textLength);
                }
            }
            _MF_PERFORM_169_1(ref _MF_LCDATA);
        }
        // Every request starts with status 0 and a record filled with 64, so function codes other
        // than 0 to 4 return exactly that.
        _MF_LCDATA.status = (ushort)0;
        Alphanumeric.InitBlock(_MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, (byte)64, 256);
        // The load runs before the dispatch; if the request was itself a reload, or the load set a
        // nonzero status, the call returns here, so a reload is never run twice in one call.
        if (!IsConfigReady())
        {
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            if (IsReload(_MF_LCDATA.function) || _MF_LCDATA.status != (ushort)0)
            {
                if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 1) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
                {
                    _MF_LCDATA.traceIndent = 0;
                    _MF_LCDATA.traceLevel = 1;
                    {
                        byte[] message;
                        byte[] target;
                        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                        Edited.Store32bitNumericEditedE((int)_MF_LCDATA.status % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                        Alphanumeric.CopyBlock(message = _MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 108, 7);
                        Alphanumeric.CopyBlock(target = message, 0 + 7, workingStorage, 969, 4);
                        Alphanumeric.CopyBlock(target, 0 + 7 + 4, _MF_LITBLOCK, 115, 3);
                        int textLength = 0;
                        do
                        {
                            if (_MF_LCDATA.recordBytes[_MF_LCDATA.recordOffset + textLength] == (byte)64)
                                break;
                            textLength++;
                        } while (textLength < 256);
                        Alphanumeric.CopyBlock(target, 0 + 7 + 4 + 3, _MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, textLength);
                    }
                    _MF_PERFORM_169_1(ref _MF_LCDATA);
                }
                return true;
            }
        }
        // Codes: 0 read first, 1 read next, 2 find, 3 reload, 4 close. Statuses the caller can
        // see: 1 and 2 handler failures, 3 open failure, 4 write failure, 5 read failure, 9 no
        // record available.
        if (IsReadFirst(_MF_LCDATA.function))
            _MF_PERFORM_169_3(ref _MF_LCDATA);
        else if (IsReadNext(_MF_LCDATA.function))
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        else if (IsFind(_MF_LCDATA.function))
            _MF_PERFORM_169_5(ref _MF_LCDATA);
        else if (IsReload(_MF_LCDATA.function))
            _MF_PERFORM_169_2(ref _MF_LCDATA);
        else if (IsClose(_MF_LCDATA.function))
            _MF_PERFORM_169_6(ref _MF_LCDATA);
        // Failures and successes are traced with different 7-byte literals but share the same
        // layout: the status, a 3-byte separator and the record text up to its first 64 byte.
        if (_MF_LCDATA.status != (ushort)0)
        {
            if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 1) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
            {
                _MF_LCDATA.traceIndent = 0;
                _MF_LCDATA.traceLevel = 1;
                {
                    byte[] message;
                    byte[] target;
                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                    Edited.Store32bitNumericEditedE((int)_MF_LCDATA.status % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                    Alphanumeric.CopyBlock(message = _MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 118, 7);
                    Alphanumeric.CopyBlock(target = message, 0 + 7, workingStorage, 969, 4);
                    Alphanumeric.CopyBlock(target, 0 + 7 + 4, _MF_LITBLOCK, 115, 3);
                    int textLength = 0;
                    do
                    {
                        if (_MF_LCDATA.recordBytes[_MF_LCDATA.recordOffset + textLength] == (byte)64)
                            break;
                        textLength++;
                    } while (textLength < 256);
                    Alphanumeric.CopyBlock(target, 0 + 7 + 4 + 3, _MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, textLength);
                }
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
        }
        else if ((int)(Comp5.Load32bitU(workingStorage, 300, 4) & 1) != 0 && 0 >= Comp5.Load32bitU(workingStorage, 296, 4))
        {
            _MF_LCDATA.traceIndent = 0;
            _MF_LCDATA.traceLevel = 1;
            {
                byte[] message;
                byte[] target;
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
                Edited.Store32bitNumericEditedE((int)_MF_LCDATA.status % 10000, workingStorage, 969, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
                Alphanumeric.CopyBlock(message = _MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 125, 7);
                Alphanumeric.CopyBlock(target = message, 0 + 7, workingStorage, 969, 4);
                Alphanumeric.CopyBlock(target, 0 + 7 + 4, _MF_LITBLOCK, 115, 3);
                int textLength = 0;
                do
                {
                    if (_MF_LCDATA.recordBytes[_MF_LCDATA.recordOffset + textLength] == (byte)64)
                        break;
                    textLength++;
                } while (textLength < 256);
                Alphanumeric.CopyBlock(target, 0 + 7 + 4 + 3, _MF_LCDATA.recordBytes, _MF_LCDATA.recordOffset, textLength);
            }
            _MF_PERFORM_169_1(ref _MF_LCDATA);
        }
        return true;
    }

    /// <summary>
    /// Callable entry point: function and status are passed by reference and written back after the
    /// request, while name and record refer to the caller's buffers, so results go directly into
    /// the record.
    /// </summary>
    [QuabeVex.COBOL.Info.CallableAttribute]
    public int MFLE_CFG(ref ushort function, Reference name, Reference record, ref ushort status)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        global::QuabeVex.COBOL.Program.RunUnitThread _MF_LOCAL_1_ = null;
        try
        {
            _MF_LOCAL_1_ = Control.ProgramEnter(this);
            // Allocates 2384 bytes of local storage for this call: trace messages use the first
            // 1000 bytes, and status formatting uses offsets 1329 to 1338.
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LOCAL_1_, 2384);
            // Initialisation must run before the caller's references are stored, because on the
            // first call it resets all shared fields, including recordLength.
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA.nameBytes = name.Bytes;
            _MF_LCDATA.nameOffset = name.Index;
            _MF_LCDATA.recordBytes = record.Bytes;
            _MF_LCDATA.recordOffset = record.Index;
            _MF_LCDATA.function = function;
            _MF_LCDATA.status = status;
            _MF_PERFORM_169_12(ref _MF_LCDATA);
        }
        finally
        {
            // Program exit runs even if the request throws, and then the updated function and
            // status are copied back to the caller.
            Control.ProgramExit(_MF_LOCAL_1_);
        }
        function = _MF_LCDATA.function;
        status = _MF_LCDATA.status;
        // returnCode is set to 0 on first initialisation and is not changed by the request logic
        // shown.
        return returnCode;
    }

    /// <summary>
    /// True only after a load has finished; close and the start of a reload set it back to 0.
    /// </summary>
    private bool IsConfigReady()
    {
        return 1 == configReady;
    }

    private bool IsReadFirst(ushort function)
    {
        return function == (ushort)0;
    }

    private bool IsReadNext(ushort function)
    {
        return function == (ushort)1;
    }

    private bool IsFind(ushort function)
    {
        return function == (ushort)2;
    }

    private bool IsReload(ushort function)
    {
        return function == (ushort)3;
    }

    private bool IsClose(ushort function)
    {
        return function == (ushort)4;
    }

    /// <summary>
    /// On the first call, and again after _MF_CANCEL, fills working storage with the control-block
    /// template, clears the trace word and resets every shared field; on every call it refreshes 16
    /// bytes of local storage at 1313.
    /// </summary>
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            {
                byte[] target;
                byte[] literals;
                Alphanumeric.CopyBlock(target = workingStorage, 1312, literals = _MF_LITBLOCK, 132, 216);
                // The control block is given a pointer to the record staging area at offset 0 as
                // soon as it is copied; the load sets this pointer again.
                Comp5.Store32bit(QuabeVex.COBOL.Program.Reference.GetPointer32(workingStorage, 0, 0, this), workingStorage, 1312 + 160);
                Alphanumeric.CopyBlock(target, 264, literals, 348, 8);
                workingStorage[272] = (byte)213;
                // Clearing the word at 300 turns off all trace bits until something sets them.
                Alphanumeric.InitBlock(workingStorage, 300, (byte)0, 4);
                Alphanumeric.CopyBlock(target, 944, literals, 356, 16);
            }
            trimLength = (uint)0;
            vfileStatus = (ushort)0;
            configReady = (byte)0;
            fileSize = (uint)0;
            filePosition = (uint)0;
            // The record size is set here and not in the field initialiser, so reads and writes
            // see 256 only after this block has run.
            recordLength = (uint)256;
            vfileHandle = (ushort)0;
            nameLength = (byte)0;
            returnCode = 0;
        }
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1313, _MF_LITBLOCK, 356, 16);
        return;
    }

    /// <summary>
    /// Sends the handler code 128 when byte 7 of the control block is below 128, then clears the
    /// first-time flag so the next call starts again from the template.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            if (128U > _MF_WSBLOCK[1312 + 7])
            {
                global::QuabeVex.COBOL.Program.IObjectControl _MF_LOCAL_1_ = _MF_CIPTR_4;
                if (_MF_LOCAL_1_ == null)
                {
                    // This path caches its own handler instance in _MF_CIPTR_4, separately from
                    // the one used by CallFileHandler.
                    _MF_CIPTR_4 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                    _MF_LOCAL_1_ = _MF_CIPTR_4;
                }
                QuabeVex.COBOL.FileHandler.GARDELIO _MF_LOCAL_2_ = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_LOCAL_1_;
                _MF_WSBLOCK[1312 + 68] = (byte)250;
                _MF_WSBLOCK[1312 + 69] = (byte)128;
                _MF_LOCAL_2_.EXTFH(new Reference(_MF_WSBLOCK, 1312 + 68, 2), new Reference(_MF_WSBLOCK, 1312, 216));
            }
            _MF_FIRST_TIME_1 = 0;
        }
        return;
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        set
        {
            _MF_control = value;
        }
    }

    /// <summary>
    /// Mode argument passed to the codeset conversion; the load sets it to 1 just before each
    /// conversion.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIELD_1;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_4;

    /// <summary>
    /// 0 until the first call has run initialisation, and set back to 0 by _MF_CANCEL.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// 1784-byte working area: offset 0 holds the record staging area, 1000 the handler status,
    /// 1008 the path, 1264 the variable name, 1288 the search name, 1312 the control block and 1528
    /// the ASCII copy of the path.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    /// <summary>
    /// Shared literal bytes copied from at fixed offsets to build messages and to initialise the
    /// control block.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    public br()
    {
        _MF_FIRST_TIME_1 = 0;
        // Only the working area is allocated here; its contents are filled in by the first call's
        // initialisation.
        _MF_WSBLOCK = new byte[1784];
        return;
    }

    /// <summary>
    /// Per-call state passed by ref to every step: the caller's function code, status and buffer
    /// references, the trace level and indent, and the local work block.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    struct _MF_LCTYPE_1
    {
        public ushort function;
        public byte[] nameBytes;
        public int nameOffset;
        public byte[] recordBytes;
        public int recordOffset;
        public ushort status;
        public uint traceLevel;
        public uint traceIndent;
        public uint traceWork1;
        public uint traceWork2;
        public uint traceWork3;
        public byte traceFlag1;
        public byte traceFlag2;
        public byte traceFlag3;
        public byte traceFlag4;
        public byte[] _MF_LCBLOCK;
    }
}
