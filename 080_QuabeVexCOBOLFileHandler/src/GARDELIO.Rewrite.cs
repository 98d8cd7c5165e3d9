/*
 * Drives record updates through one shared work area, the byte array _MF_WSBLOCK, which every
 * method reads and writes at fixed offsets together with a few instance fields and the buffer
 * references held in _MF_LCDATA. _MF_PERFORM_802794_415 prepares the record image and lengths,
 * runs an optional check, and then hands off to 397 and 179. 179 saves the keys, searches with 418
 * and takes either a success or a failure path; on success it may call the TLOGREWR and TLOGRWDT
 * log entry points on lazily loaded GARDELIO instances. After almost every step the code tests the
 * byte at 35296, and later steps run only while it holds 48. 316 picks one of three lookup routes
 * from the byte at 37036 and then normalises the resulting status byte.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Picks the source of the 8-byte value at 40312 and the 4-byte value at 35392 by comparing
        /// the unsigned values at 35712, 35704 and 35716. It counts pending 403 calls in 35737 and,
        /// when 35298 stays set, runs 155 with lengths staged at 37384 and 37380. It then runs 403
        /// up to twice, always runs 431, and runs 432 only when the third branch set 35739.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_423(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                // Only the third branch can clear this flag, and only when vd is not
                // uint.MaxValue; a cleared flag skips the 155 block below.
                ws[35298] = (byte)1;
                // Example: with 35712=100 and 35704=120 the first branch runs; with 35704=80,
                // 35716=150 and 64540 zero the second runs; otherwise the third runs.
                if (Comp5.Load32bitU(ws, 35712, 4) <= Comp5.Load32bitU(ws, 35704, 4))
                {
                    if (ws[37040] != 0)
                    {
                        ws[37040] = (byte)0;
                        ws[37041] = (byte)((uint)ws[37041]+2u);
                        if (ws[64540] == 0)
                        {
                            ws[35737] = (byte)1;
                        }
                    }
                    if ((uint)ws[35738] != 0 || (uint)ws[37043] != 0)
                    {
                        ws[35737] = (byte)((uint)ws[35737]+2u);
                    }
                    // The first branch stages 40320 and the length at 35704; the second stages
                    // 35688 and the length at 35716.
                    System.Buffer.BlockCopy(ws, 40320, ws, 40312, 8);
                    System.Buffer.BlockCopy(ws, 35704, ws, 35392, 4);
                }
                else if (Comp5.Load32bitU(ws, 35712, 4) <= Comp5.Load32bitU(ws, 35716, 4) && (uint)ws[64540] == 0)
                {
                    if ((uint)ws[35738] != 0 || (uint)ws[37043] != 0)
                    {
                        ws[35737] = (byte)((uint)ws[35737]+2u);
                    }
                    System.Buffer.BlockCopy(ws, 35688, ws, 40312, 8);
                    System.Buffer.BlockCopy(ws, 35716, ws, 35392, 4);
                }
                else
                {
                    ws[37041] = (byte)((uint)ws[37041]+2u);
                    if ((uint)ws[37040] == 1 && (uint)ws[64540] == 0)
                    {
                        ws[35737] = (byte)1;
                    }
                    ws[35739] = (byte)1;
                    ws[37040] = (byte)1;
                    if (vd != uint.MaxValue)
                    {
                        ws[35298] = (byte)0;
                    }
                    // Fills 35392 with the same four literal bytes at offset 0 that 179 compares
                    // the log status against.
                    Alphanumeric.CopyBlock(ws, 35392, _MF_LITBLOCK, 0, 4);
                }
                if ((uint)ws[35298] != 0)
                {
                    // When 35392 exceeds 35712, 35712 is raised to it and tp gets 35392 minus
                    // 35708. Example: 35392=200 and 35708=150 give tp=50 and 37082=80; otherwise
                    // 37082 is 64.
                    if (Comp5.Load32bitU(ws, 35712, 4) < Comp5.Load32bitU(ws, 35392, 4))
                    {
                        System.Buffer.BlockCopy(ws, 35392, ws, 35712, 4);
                        tp = Comp5.Load32bitU(ws, 35392, 4);
                        tp -= Comp5.Load32bitU(ws, 35708, 4);
                        ws[37082] = (byte)80;
                    }
                    else
                    {
                        ws[37082] = (byte)64;
                    }
                    // 37384 is later used by 179 as the comparison and rewrite length, and 178
                    // copies 37380 back into 35716 and 35704, so this staging has to happen before
                    // 155 runs.
                    System.Buffer.BlockCopy(ws, 35708, ws, 37384, 4);
                    System.Buffer.BlockCopy(ws, 35712, ws, 37380, 4);
                    System.Buffer.BlockCopy(ws, 40312, ws, 35320, 8);
                    if ((uint)ws[37040] == 1)
                    {
                        // Example: 80 becomes 128 and 64 becomes 112 when 37040 is 1.
                        ws[37082] = (byte)((uint)ws[37082]+48u);
                    }
                    _MF_PERFORM_802794_155(ref _MF_LCDATA);
                    if ((uint)ws[35296] == 48)
                    {
                        ws[64997] = (byte)1;
                    }
                    ws[37041] = (byte)0;
                }
                // Before each 403 call, the 8-byte value is loaded at 35320 and the 4-byte value
                // at 40344.
                if ((uint)ws[35296] == 48 && (uint)ws[35737] >= 2)
                {
                    System.Buffer.BlockCopy(ws, 35696, ws, 35320, 8);
                    System.Buffer.BlockCopy(ws, 35720, ws, 40344, 4);
                    _MF_PERFORM_802794_403(ref _MF_LCDATA);
                    ws[35737] = (byte)((uint)ws[35737]-2u);
                }
                if ((uint)ws[35296] == 48 && (uint)ws[35737] != 0)
                {
                    System.Buffer.BlockCopy(ws, 35688, ws, 35320, 8);
                    System.Buffer.BlockCopy(ws, 35716, ws, 40344, 4);
                    _MF_PERFORM_802794_403(ref _MF_LCDATA);
                }
                // 431 runs on every path, whatever the status byte holds.
                _MF_PERFORM_802794_431(ref _MF_LCDATA);
                if ((uint)ws[35296] == 48 && (uint)ws[35739] != 0)
                {
                    System.Buffer.BlockCopy(ws, 40304, ws, 35320, 8);
                    _MF_PERFORM_802794_432(ref _MF_LCDATA);
                }
                return;
            }
        }

        /// <summary>
        /// Runs 228 once and then loops until one of two exits. When 40244 is nonzero it runs 417
        /// and stops on a nonzero status, recording uu in vd. Otherwise it runs 231 and stops once
        /// uu reaches the limit at 64900, leaving uint.MaxValue in vd.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_418(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                vf = (byte)0;
                _MF_PERFORM_802794_228(ref _MF_LCDATA);
                while (true)
                {
                    if (Comp5.Load32bitU(ws, 40244, 4) != 0u)
                    {
                        _MF_PERFORM_802794_417(ref _MF_LCDATA);
                        if ((uint)ws[35296] != 0)
                        {
                            // Callers compare vd with uint.MaxValue to tell a stop on an entry
                            // apart from an exhausted search.
                            vd = uu;
                            break;
                        }
                    }
                    _MF_PERFORM_802794_231(ref _MF_LCDATA);
                    // Because the test is >=, a uu equal to the limit also ends the loop.
                    if (uu >= Comp5.Load32bitU(ws, 64900, 4))
                    {
                        vd = uint.MaxValue;
                        break;
                    }
                }
                return;
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_179(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                byte[] source;
                source = ws;
                int sourceOffset;
                // The keys of the record as read (61288) are kept at 62312, where 444 and 67.cs
                // take them back from when the rewrite fails (the same 65056 bytes).
                sourceOffset = 61288;
                byte[] target;
                target = ws;
                int targetOffset;
                targetOffset = 62312;
                int value;
                value = (int)Comp5.Load32bitU(ws, 65056, 4);
                System.Buffer.BlockCopy(source, sourceOffset, target, targetOffset, value);
                // Moves two bytes down from 37418 to 37416 before the search begins.
                System.Buffer.BlockCopy(ws, 37418, ws, 37416, 2);
                _MF_PERFORM_802794_418(ref _MF_LCDATA);
                // The status byte is set to a known literal before 419 or 172 runs, so only what
                // those calls write decides the branches below.
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                ws[35738] = (byte)0;
                vf = (byte)1;
                if ((uint)ws[65078] == 0)
                {
                    _MF_PERFORM_802794_419(ref _MF_LCDATA);
                }
                else
                {
                    // Fills both 40304 and 40312 from the same eight literal bytes before 172
                    // runs.
                    Alphanumeric.CopyBlock(ws, 40304, _MF_LITBLOCK, 2590, 8);
                    Alphanumeric.CopyBlock(ws, 40312, _MF_LITBLOCK, 2590, 8);
                    _MF_PERFORM_802794_172(ref _MF_LCDATA);
                }
                if ((uint)ws[35296] == 48)
                {
                    vg = (byte)0;
                    if (vd != uint.MaxValue)
                    {
                        _MF_PERFORM_802794_420(ref _MF_LCDATA);
                    }
                    else
                    {
                        if (2 == (uint)vf)
                        {
                            _MF_PERFORM_802794_421(ref _MF_LCDATA);
                        }
                    }
                }
                if ((uint)ws[35296] != 48)
                {
                    // The failure path stages 40328 and the length at 35716 for 403 only when
                    // 65078 is zero, 64540 is set and 40328 differs from this constant.
                    if ((uint)ws[65078] == 0 && (uint)ws[64540] != 0 && Comp5.Load64bitU(ws, 40328, 8) != 36028797018963967ul)
                    {
                        _MF_PERFORM_802794_249(ref _MF_LCDATA);
                        System.Buffer.BlockCopy(ws, 40328, ws, 35320, 8);
                        System.Buffer.BlockCopy(ws, 35716, ws, 40344, 4);
                        _MF_PERFORM_802794_403(ref _MF_LCDATA);
                        _MF_PERFORM_802794_140(ref _MF_LCDATA);
                        // The GARDELIO instance is loaded into _MF_CIPTR_50 on first use and
                        // reused after that.
                        if ((uint)ws[64541] == 1 && 0 == (uint)se)
                        {
                            IObjectControl skipControl;
                            skipControl = _MF_CIPTR_50;
                            if (skipControl is null)
                            {
                                _MF_CIPTR_50 = skipControl = Control.Load(typeof(GARDELIO).TypeHandle, this);
                            }
                            GARDELIO skipLog;
                            skipLog = (GARDELIO)skipControl;
                            uint logHandle;
                            logHandle = Comp5.Load32bitU(ws, 64496, 4);
                            int skipStatus;
                            // logHandle is passed by ref and stored back at 64496, so later log
                            // calls see any change the call made.
                            skipStatus = skipLog.TLOGSKIP(ref logHandle);
                            byte[] statusBytes;
                            statusBytes = ws;
                            value = (int)skipStatus;
                            // The int result is stored most significant byte first. Example:
                            // 0x00003031 becomes 0, 0, 0x30, 0x31 at 15464 to 15467.
                            statusBytes[15467] = (byte)value;
                            statusBytes[15466] = (byte)(value = value >> 8);
                            statusBytes[15465] = (byte)(value = value >> 8);
                            statusBytes[15464] = (byte)(value >> 8);
                            Comp5.Store32bit((int)logHandle, ws, 64496);
                        }
                    }
                    ws[64550] = (byte)255;
                }
                else
                {
                    if ((uint)ws[65078] != 0)
                    {
                        _MF_PERFORM_802794_422(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_802794_423(ref _MF_LCDATA);
                    }
                    System.Buffer.BlockCopy(ws, 40320, ws, 35320, 8);
                    // 424 runs only when 64971 is set and both 37039 and 37038 are zero.
                    if ((uint)ws[64971] != 0 && (uint)ws[37039] == 0 && (uint)ws[37038] == 0)
                    {
                        _MF_PERFORM_802794_424(ref _MF_LCDATA);
                    }
                    // Example: with 64545 at 0 or 1, a 64549 of 5 becomes 8, while 3 stays 3.
                    if ((uint)ws[64545] <= 1 && (uint)ws[64549] >= 4)
                    {
                        ws[64549] = (byte)8;
                    }
                }
                if ((uint)ws[35296] == 48)
                {
                    // On success the status is replaced by the two bytes at 37096, and every later
                    // test reads that copy.
                    System.Buffer.BlockCopy(ws, 37096, ws, 35296, 2);
                }
                _MF_PERFORM_802794_170(ref _MF_LCDATA);
                // 170 always runs; 171 runs only when 64980 is 0 or 1.
                if ((uint)ws[64980] <= 1)
                {
                    _MF_PERFORM_802794_171(ref _MF_LCDATA);
                }
                if ((uint)ws[35296] == 48 && (uint)ws[64540] == 1)
                {
                    if ((uint)ws[65078] == 0)
                    {
                        System.Buffer.BlockCopy(ws, 40304, ws, 35320, 8);
                        System.Buffer.BlockCopy(ws, 40328, ws, 37120, 8);
                        if ((uint)ws[64971] == 1)
                        {
                            _MF_PERFORM_802794_394(ref _MF_LCDATA);
                        }
                        _MF_PERFORM_802794_425(ref _MF_LCDATA);
                        System.Buffer.BlockCopy(ws, 40328, ws, 35320, 8);
                        _MF_PERFORM_802794_426(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_802794_425(ref _MF_LCDATA);
                    }
                }
                if ((uint)ws[35296] == 48 && (uint)ws[64541] == 1 && (uint)ws[65078] != 0 && 0 == (uint)se)
                {
                    Reference recordReference;
                    recordReference = Reference.GetReference((long)Comp5.Load64bitU(ws, 37120, 8), (int)0, this);
                    _MF_LCDATA.aqx = recordReference.Bytes;
                    _MF_LCDATA.aqy = recordReference.Index;
                    byte[] recordBytes;
                    recordBytes = _MF_LCDATA.aqx;
                    int recordIndex;
                    recordIndex = _MF_LCDATA.aqy;
                    // Compares 37384 bytes of the resolved record with the buffer at apj/apk.
                    // TLOGREWR is called only when they differ.
                    if (Alphanumeric.CompareAlphaToAlpha(recordBytes, (int)recordIndex, _MF_LCDATA.apj, _MF_LCDATA.apk, (int)Comp5.Load32bitU(ws, 37384, 4)) != 0)
                    {
                        IObjectControl rewriteControl;
                        rewriteControl = _MF_CIPTR_51;
                        if (rewriteControl is null)
                        {
                            _MF_CIPTR_51 = rewriteControl = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        }
                        GARDELIO rewriteLog;
                        rewriteLog = (GARDELIO)rewriteControl;
                        uint logHandle;
                        logHandle = Comp5.Load32bitU(ws, 64496, 4);
                        uint length;
                        length = Comp5.Load32bitU(ws, 37164, 4);
                        uint compareLength;
                        compareLength = Comp5.Load32bitU(ws, 37384, 4);
                        ulong position;
                        position = Comp5.Load64bitU(ws, 40304, 8);
                        ulong previousPosition;
                        previousPosition = Comp5.Load64bitU(ws, 37304, 8);
                        int rewriteStatus;
                        // Each ref argument is written back to its work-area offset right after
                        // the call.
                        rewriteStatus = rewriteLog.TLOGREWR(ref logHandle, new Reference(ws, 30000, 8, -1627389952), new Reference(_MF_LCDATA.aqx, _MF_LCDATA.aqy, 65536, -1744830464), ref length, new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464), ref compareLength, ref position, ref previousPosition, new Reference(ws, 39896, 14, -1744830464));
                        byte[] statusBytes;
                        statusBytes = ws;
                        value = (int)rewriteStatus;
                        statusBytes[15467] = (byte)value;
                        statusBytes[15466] = (byte)(value = value >> 8);
                        statusBytes[15465] = (byte)(value = value >> 8);
                        statusBytes[15464] = (byte)(value >> 8);
                        Comp5.Store32bit((int)logHandle, ws, 64496);
                        Comp5.Store32bit((int)length, ws, 37164);
                        Comp5.Store32bit((int)compareLength, ws, 37384);
                        Comp5.Store64bit((long)position, ws, 40304);
                        Comp5.Store64bit((long)previousPosition, ws, 37304);
                        // TLOGRWDT follows only when TLOGREWR returned the four literal bytes at
                        // offset 0 and the value at 37120 is nonzero. Its length comes from 37384,
                        // which the first call may have updated.
                        if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0 && Comp5.Load64bitU(ws, 37120, 8) != 0ul)
                        {
                            IObjectControl dataControl;
                            dataControl = _MF_CIPTR_52;
                            if (dataControl is null)
                            {
                                _MF_CIPTR_52 = dataControl = Control.Load(typeof(GARDELIO).TypeHandle, this);
                            }
                            GARDELIO dataLog;
                            dataLog = (GARDELIO)dataControl;
                            logHandle = Comp5.Load32bitU(ws, 64496, 4);
                            length = Comp5.Load32bitU(ws, 37384, 4);
                            position = Comp5.Load64bitU(ws, 40304, 8);
                            int dataStatus;
                            dataStatus = dataLog.TLOGRWDT(ref logHandle, new Reference(ws, 30000, 8, -1627389952), new Reference(_MF_LCDATA.aqx, _MF_LCDATA.aqy, 65536, -1744830464), ref length, ref position, ref ws[64541], new Reference(ws, 39896, 14, -1744830464));
                            statusBytes = ws;
                            value = (int)dataStatus;
                            statusBytes[15467] = (byte)value;
                            statusBytes[15466] = (byte)(value = value >> 8);
                            statusBytes[15465] = (byte)(value = value >> 8);
                            statusBytes[15464] = (byte)(value >> 8);
                            Comp5.Store32bit((int)logHandle, ws, 64496);
                            Comp5.Store32bit((int)length, ws, 37384);
                            Comp5.Store64bit((long)position, ws, 40304);
                        }
                    }
                    // A status that differs from the literal is folded into the two status bytes,
                    // and only its low 16 bits are kept. Example: 0x00003031 gives 0x30 at 35296
                    // and 0x31 at 35297.
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
                    {
                        int fileStatus;
                        // The cast to sbyte sign-extends the top byte while the 32-bit value is
                        // rebuilt.
                        fileStatus = ((((sbyte)ws[15464] << 8)+ws[15465] << 8)+ws[15466] << 8)+ws[15467];
                        byte[] statusBytes;
                        statusBytes = ws;
                        value = (int)fileStatus;
                        statusBytes[35297] = (byte)value;
                        statusBytes[35296] = (byte)(value >> 8);
                    }
                }
                if ((uint)ws[35296] == 48 && (uint)ws[37454] != 0)
                {
                    // 427 runs with 40320 staged at 35320 only when 37454 is set.
                    System.Buffer.BlockCopy(ws, 40320, ws, 35320, 8);
                    _MF_PERFORM_802794_427(ref _MF_LCDATA);
                }
                _MF_PERFORM_802794_140(ref _MF_LCDATA);
                return;
            }
        }

        /// <summary>
        /// Runs 22 and then 25, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_397(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                _MF_PERFORM_802794_22(ref _MF_LCDATA);
                _MF_PERFORM_802794_25(ref _MF_LCDATA);
                return;
            }
        }

        /// <summary>
        /// When rx is nonzero, passes the 64-bit value at 30240 to 174 through 35432 and then
        /// clears both 30240 and rx. A second call does nothing until rx is set again.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_993(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                if (rx != 0u)
                {
                    Comp5.Store64bit((long)Comp5.Load64bitU(ws, 30240, 8), ws, 35432);
                    _MF_PERFORM_802794_174(ref _MF_LCDATA);
                    Comp5.Store64bit((long)0, ws, 30240);
                    rx = (uint)0;
                }
                return;
            }
        }

        /// <summary>
        /// Points arl/arm at the buffer whose 64-bit value is kept at 30240. When 35396 exceeds rx
        /// it first runs 993, records the new size in rx and runs 36. Otherwise it re-resolves the
        /// existing value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_416(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                // Example: with rx=100, a 35396 of 80 reuses the current buffer, while 150
                // releases it through 993 and calls 36 with rx=150.
                if (Comp5.Load32bitU(ws, 35396, 4) > rx)
                {
                    _MF_PERFORM_802794_993(ref _MF_LCDATA);
                    rx = Comp5.Load32bitU(ws, 35396, 4);
                    _MF_PERFORM_802794_36(ref _MF_LCDATA);
                    // 36's result at 35432 is kept only when the status differs from the literal
                    // at 760.
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 760, 2) != 0)
                    {
                        Comp5.Store64bit((long)Comp5.Load64bitU(ws, 35432, 8), ws, 30240);
                        Reference reference;
                        reference = Reference.GetReference((long)Comp5.Load64bitU(ws, 30240, 8), (int)0, this);
                        _MF_LCDATA.arl = reference.Bytes;
                        _MF_LCDATA.arm = reference.Index;
                    }
                    else
                    {
                        // Resetting rx to 0 makes the next call try again and leaves arl/arm as
                        // they were. It also makes the copy guard in 415 skip.
                        rx = (uint)0;
                    }
                }
                else
                {
                    Reference reference;
                    reference = Reference.GetReference((long)Comp5.Load64bitU(ws, 30240, 8), (int)0, this);
                    _MF_LCDATA.arl = reference.Bytes;
                    _MF_LCDATA.arm = reference.Index;
                }
                return;
            }
        }

        /// <summary>
        /// Runs 335 and then sets the lengths at 35716 and 35704. When 64981 is zero, both come
        /// from 37380, which 423 staged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_178(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                _MF_PERFORM_802794_335(ref _MF_LCDATA);
                if ((uint)ws[64981] == 0)
                {
                    System.Buffer.BlockCopy(ws, 37380, ws, 35716, 4);
                    System.Buffer.BlockCopy(ws, 37380, ws, 35704, 4);
                }
                else
                {
                    // For the values 15 and 16 at 64979, a mismatch between 35708 and 35412 sets
                    // the status to a literal, but the steps below still run.
                    if ((uint)ws[64979] == 15 || (uint)ws[64979] == 16)
                    {
                        if (Comp5.Load32bitU(ws, 35708, 4) != Comp5.Load32bitU(ws, 35412, 4))
                        {
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 3013, 2);
                        }
                    }
                    // 35716 takes the old 35396 before 35408 overwrites it; 35704 takes the value
                    // that is left after 136 runs.
                    System.Buffer.BlockCopy(ws, 35396, ws, 35716, 4);
                    System.Buffer.BlockCopy(ws, 35408, ws, 35396, 4);
                    _MF_PERFORM_802794_136(ref _MF_LCDATA);
                    System.Buffer.BlockCopy(ws, 35396, ws, 35704, 4);
                }
                return;
            }
        }

        /// <summary>
        /// Stages 40304 at 35320 and, unless 37455 is set, builds the record image through 177 and
        /// 416. It sets lengths through 178 and records 35320 in ru. An optional 127/417 check can
        /// turn the status into one of three literals. 397 and 179 run only while the status stays
        /// 48.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_415(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                System.Buffer.BlockCopy(ws, 40304, ws, 35320, 8);
                if ((uint)ws[37455] == 0)
                {
                    _MF_PERFORM_802794_177(ref _MF_LCDATA);
                    // 35412 is kept at 35724 before 416 can change the sizes.
                    System.Buffer.BlockCopy(ws, 35412, ws, 35724, 4);
                    if (0 == (uint)ry)
                    {
                        _MF_PERFORM_802794_416(ref _MF_LCDATA);
                        // Copies 35396 bytes from apj into arl only when rx covers that length,
                        // which is not the case when 416 reset rx to 0.
                        if (rx >= Comp5.Load32bitU(ws, 35396, 4))
                        {
                            byte[] source;
                            source = _MF_LCDATA.apj;
                            int sourceOffset;
                            sourceOffset = _MF_LCDATA.apk;
                            byte[] target;
                            target = _MF_LCDATA.arl;
                            int targetOffset;
                            targetOffset = _MF_LCDATA.arm;
                            int length;
                            length = (int)Comp5.Load32bitU(ws, 35396, 4);
                            System.Buffer.BlockCopy(source, sourceOffset, target, targetOffset, length);
                        }
                    }
                    // 399 runs only when both 64540 and 65078 are set.
                    if ((uint)ws[64540] != 0 && (uint)ws[65078] != 0)
                    {
                        _MF_PERFORM_802794_399(ref _MF_LCDATA);
                    }
                }
                else
                {
                    System.Buffer.BlockCopy(ws, 35716, ws, 35396, 4);
                }
                if ((uint)ws[35296] == 48)
                {
                    _MF_PERFORM_802794_178(ref _MF_LCDATA);
                    // 35688 is taken from tm when 37040 is 1 and from 35320 otherwise.
                    if ((uint)ws[37040] == 1)
                    {
                        Comp5.Store64bit((long)tm, ws, 35688);
                    }
                    else
                    {
                        System.Buffer.BlockCopy(ws, 35320, ws, 35688, 8);
                    }
                    ru = Comp5.Load64bitU(ws, 35320, 8);
                }
                // The check runs only on success, with 64545 at 0 or 1, a nonzero 64512 and 37455
                // clear.
                if ((uint)ws[35296] == 48 && (uint)ws[64545] <= 1 && Comp5.Load32bitU(ws, 64512, 4) != 0u && (uint)ws[37455] == 0)
                {
                    _MF_PERFORM_802794_127(ref _MF_LCDATA);
                    _MF_PERFORM_802794_417(ref _MF_LCDATA);
                    // A zero from 417 leads to the literal at 324 unless 291/343 change it. A
                    // nonzero from 291/343 sets 64362 to 1 and runs 396 before the literal at
                    // 2881. A nonzero from 417 gives the literal at 2961.
                    if ((uint)ws[35296] == 0)
                    {
                        if ((uint)ws[65078] != 0)
                        {
                            _MF_PERFORM_802794_291(ref _MF_LCDATA);
                            _MF_PERFORM_802794_343(ref _MF_LCDATA);
                        }
                        if ((uint)ws[35296] == 0)
                        {
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                        }
                        else
                        {
                            ws[64362] = (byte)1;
                            _MF_PERFORM_802794_396(ref _MF_LCDATA);
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2881, 2);
                        }
                    }
                    else
                    {
                        Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2961, 2);
                    }
                }
                if ((uint)ws[35296] == 48)
                {
                    _MF_PERFORM_802794_397(ref _MF_LCDATA);
                    _MF_PERFORM_802794_179(ref _MF_LCDATA);
                }
                return;
            }
        }

        /// <summary>
        /// Runs 723 and, when it left 48 while 35298 is set, replaces the status with the literal
        /// at 1196.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_552(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                _MF_PERFORM_802794_723(ref _MF_LCDATA);
                if ((uint)ws[35296] == 48 && (uint)ws[35298] != 0)
                {
                    Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                }
                return;
            }
        }

        /// <summary>
        /// Runs 510. On a zero status it runs 327 and, only after a 48, 372; any other status sends
        /// it to 301.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_302(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                _MF_PERFORM_802794_510(ref _MF_LCDATA);
                if ((uint)ws[35296] == 0)
                {
                    _MF_PERFORM_802794_327(ref _MF_LCDATA);
                    if ((uint)ws[35296] == 48)
                    {
                        _MF_PERFORM_802794_372(ref _MF_LCDATA);
                    }
                }
                else
                {
                    _MF_PERFORM_802794_301(ref _MF_LCDATA);
                }
                return;
            }
        }

        /// <summary>
        /// Copies as many bytes as 40216 holds from apv, starting 496 bytes past apw, into the work
        /// area at 40520.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_553(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                byte[] source;
                source = _MF_LCDATA.apv;
                int sourceOffset;
                sourceOffset = _MF_LCDATA.apw+(int)496;
                byte[] target;
                target = ws;
                int targetOffset;
                targetOffset = (int)40520;
                int length;
                length = (int)Comp5.Load32bitU(ws, 40216, 4);
                System.Buffer.BlockCopy(source, sourceOffset, target, targetOffset, length);
                return;
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_297(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                // An all-ones 64512 skips the lookup: vr is taken from 64424 and the status byte
                // becomes 0.
                if (Comp5.Load32bitU(ws, 64512, 4) == uint.MaxValue)
                {
                    vr = Comp5.Load64bitU(ws, 64424, 8);
                    ws[35296] = (byte)0;
                    return;
                }
                else
                {
                    // 64512 is staged at 35484 for 280, and ux gets the 40216 length that 553 used
                    // for its copy.
                    System.Buffer.BlockCopy(ws, 64512, ws, 35484, 4);
                    _MF_PERFORM_802794_280(ref _MF_LCDATA);
                    _MF_PERFORM_802794_553(ref _MF_LCDATA);
                    ux = Comp5.Load32bitU(ws, 40216, 4);
                    _MF_PERFORM_802794_292(ref _MF_LCDATA);
                    // 302 runs only when uy is 0, 37081 is 5 and 64549 is 4 or more.
                    if ((0 == (uint)uy && (uint)ws[37081] == 5 && (uint)ws[64549] >= 4))
                    {
                        _MF_PERFORM_802794_302(ref _MF_LCDATA);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Chooses the lookup route from 37036. The value 2 goes through 551/182 and 552. A value
        /// of 1, or 64545 at 0 or 1, goes through 297. Anything else uses the key at 64520. After
        /// that the first status byte is normalised and 64550 is updated.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_802794_316(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            {
                byte[] ws;
                ws = _MF_WSBLOCK;
                if ((uint)ws[37036] == 2)
                {
                    _MF_PERFORM_802794_551(ref _MF_LCDATA);
                    _MF_PERFORM_802794_182(ref _MF_LCDATA);
                    // Only the first status byte is copied from the flag; 35297 keeps whatever it
                    // held before.
                    ws[35296] = (byte)ws[35298];
                    if ((uint)ws[35298] == 0)
                    {
                        vr = Comp5.Load64bitU(ws, 35320, 8);
                        // uu is set to uint.MaxValue before 552 runs, and a 48 from 552 is turned
                        // into 0.
                        uu = uint.MaxValue;
                        _MF_PERFORM_802794_552(ref _MF_LCDATA);
                        if ((uint)ws[35296] == 48)
                        {
                            ws[35296] = (byte)0;
                        }
                    }
                }
                else
                {
                    if ((uint)ws[37036] == 1 || (uint)ws[64545] <= 1)
                    {
                        // uy becomes 1 when 40262 is zero and 3 otherwise, before 297 runs.
                        if ((uint)ws[40262] == 0)
                        {
                            uy = (byte)1;
                        }
                        else
                        {
                            uy = (byte)3;
                        }
                        _MF_PERFORM_802794_297(ref _MF_LCDATA);
                    }
                    else
                    {
                        // An all-ones 64520 is treated as no key and gets the literal at 1196.
                        if (Comp5.Load32bitU(ws, 64520, 4) == uint.MaxValue)
                        {
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                        }
                        else
                        {
                            // The record is found by its prime key (64520, tested above), not by
                            // the key an earlier request left in uu.
                            uu = Comp5.Load32bitU(ws, 64520, 4);
                            _MF_PERFORM_802794_127(ref _MF_LCDATA);
                            _MF_PERFORM_802794_283(ref _MF_LCDATA);
                            uy = (byte)1;
                            // The search compares ux bytes: the whole key, as 297 sets it.
                            ux = Comp5.Load32bitU(ws, 40216, 4);
                            _MF_PERFORM_802794_292(ref _MF_LCDATA);
                            // 461 runs, and 64550 is set to 1, only when an earlier step left 255,
                            // the search returned 0 and 64512 equals the key in uu.
                            if ((uint)ws[64550] == 255 && (uint)ws[35296] == 0 && Comp5.Load32bitU(ws, 64512, 4) == uu)
                            {
                                _MF_PERFORM_802794_461(ref _MF_LCDATA);
                                ws[64550] = (byte)1;
                            }
                        }
                    }
                }
                byte status;
                status = ws[35296];
                // The status is tested as a raw byte. Example: a 48 counts as above 2 and sets
                // 64550 to 255, 0 leaves everything as it is, and 1 or 2 is rewritten below.
                if (status > 2)
                {
                    ws[64550] = (byte)255;
                }
                else
                {
                    if (status != 0)
                    {
                        // With 64545 and 64971 both zero, 64362 is set to 8 and 396 runs before
                        // the literal at 2881; otherwise the literal at 1196 is used.
                        if ((uint)ws[64545] == 0 && (uint)ws[64971] == 0)
                        {
                            ws[64362] = (byte)8;
                            _MF_PERFORM_802794_396(ref _MF_LCDATA);
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2881, 2);
                        }
                        else
                        {
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                        }
                    }
                }
                return;
            }
        }
    }
}
