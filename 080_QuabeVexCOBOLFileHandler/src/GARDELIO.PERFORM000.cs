/*
 * Routines of one partial class that share the byte block _MF_WSBLOCK, reading and writing fields
 * at fixed offsets, and take a ref struct whose array and offset pairs (art/aru, aqr/aqs) point
 * into outside buffers. Many steps copy a two-byte value from _MF_LITBLOCK into offset 35296 and
 * run later steps only while its first byte is 48, so once a step changes that byte the steps
 * after it are skipped. 176 runs 421, 433 and then 443 or 444; 443 can run 427, which wraps 336
 * and restores 37296, 37410 and the 35296 field around it. 429 repeats 519 or 520, and 519 keeps a
 * stack of 8-byte entries in aqr, counted at 64940 and filled by 524. Its loop ends when ty
 * becomes 1 or 35296 no longer matches the literal at 324.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_271(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // ws is the shared block itself, so every write below is seen by the other routines
            // and by the callees they invoke.
            byte[] ws = _MF_WSBLOCK;
            // Three paths: 37035 and 37080 both zero compares the values at 64538 and 64520; 37080
            // nonzero hands off to 281; 37035 nonzero tests 37081 instead.
            if ((ws[37035] == 0))
            {
                if ((ws[37080] == 0))
                {
                    // One byte is compared with a 32-bit value, so the two can only be equal when
                    // the value at 64520 is 255 or less.
                    if ((ws[64538] != global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64520, 4)))
                    {
                        _MF_PERFORM_802794_279(ref _MF_LCDATA);
                    }
                    else
                    {
                        // Routine 280 is always entered with a 4-byte value staged at 35484: here
                        // from 64520, on the 37081 path from 64512, and in 281 from the index or
                        // table slot.
                        global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64520, ((global::System.Array)(ws)), 35484, 4);
                        _MF_PERFORM_802794_280(ref _MF_LCDATA);
                    }
                }
                else
                {
                    _MF_PERFORM_802794_281(ref _MF_LCDATA);
                }
            }
            else
            {
                if ((ws[37081] == 6))
                {
                    global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64512, ((global::System.Array)(ws)), 35484, 4);
                    _MF_PERFORM_802794_280(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_802794_282(ref _MF_LCDATA);
                }
            }
            // Runs after whichever branch was taken, and only if the first status byte is still
            // 48, uu is not 4294967295 (all bits set) and 37080 is neither 6 nor 7.
            if (((ws[35296] == 48)
                        && ((uu != 4294967295U)
                        && ((ws[37080] != 6)
                        && (ws[37080] != 7)))))
            {
                _MF_PERFORM_802794_283(ref _MF_LCDATA);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_337(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // 37080 is forced to 1, and the 8 bytes at 37296 are staged at 35320 before the status
            // is preset.
            ws[37080] = 1;
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37296, ((global::System.Array)(ws)), 35320, 8);
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            // When 64971 is 1, the value 1 is stored at 37072 before 189 runs.
            if ((ws[64971] == 1))
            {
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, ws, 37072);
                _MF_PERFORM_802794_189(ref _MF_LCDATA);
            }
            if ((ws[37095] != 0))
            {
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            // The loop runs only if the earlier calls left the status equal to the literal at 324.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 324, 2) == 0))
            {
                // The byte at 64994 is held in vy and set to 1 only while the loop runs, then
                // restored so callers see it unchanged.
                vy = ws[64994];
                ws[64994] = 1;
                do
                {
                    // 320 runs at least once and runs again each time it leaves byte 35298 at 1.
                    _MF_PERFORM_802794_320(ref _MF_LCDATA);
                }
                while ((ws[35298] == 1));
                ws[64994] = vy;
                // After the loop, a value of 32 at 37082 replaces the status with the literal at
                // 1196.
                if ((ws[37082] == 32))
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_281(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // When 64516 holds exactly 1, the 2-byte index at 37410 is reset from the literal at
            // 696 before the range check.
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64516, 4) == 1U))
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 37410, _MF_LITBLOCK, 696, 2);
            }
            // Index at 37410 (2 bytes) against the limit at 64516 (4 bytes), both unsigned: index
            // 5 with limit 5 gives the literal at 735, while index 2 continues.
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 37410, 2) >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64516, 4)))
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 735, 2);
            }
            else
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                if ((ws[64543] == 0))
                {
                    // With 64543 zero, the index itself becomes the 32-bit value at 35484.
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 37410, 2))), ws, 35484);
                }
                else
                {
                    _MF_PERFORM_802794_608(ref _MF_LCDATA);
                    // Reads a 4-byte slot of aqr at aqs plus index times 4, and the (1 - 1) term
                    // adds nothing, so index 3 reads aqs+12 through aqs+15.
                    global::System.Buffer.BlockCopy(((global::System.Array)(_MF_LCDATA.aqr)), (_MF_LCDATA.aqs + ((((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 37410, 2)))
                                    + (1 - 1))
                                    * 4)), ((global::System.Array)(ws)), 35484, 4);
                    // A slot with all 32 bits set replaces the status with the literal at 735, and
                    // 280 is then skipped unless that literal starts with 48.
                    if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 35484, 4) == 4294967295U))
                    {
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 735, 2);
                    }
                }
                if ((ws[35296] == 48))
                {
                    _MF_PERFORM_802794_280(ref _MF_LCDATA);
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_336(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_337(ref _MF_LCDATA);
            // Saves the status left by 337 at 37096 so that it can be put back at the end if every
            // later step keeps the first byte at 48.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 35296, ((global::System.Array)(ws)), 37096, 2);
            // A status equal to the literal at 2879 is replaced by the one at 324 before the gated
            // steps run.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 2879, 2) == 0))
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
            if ((ws[35296] == 48))
            {
                ws[37080] = 1;
                _MF_PERFORM_802794_271(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                _MF_PERFORM_802794_273(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                // 35320 is reloaded from 64424, which 427 filled from 35320 just before calling
                // this routine.
                ws[64549] = 6;
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64424, ((global::System.Array)(ws)), 35320, 8);
                _MF_PERFORM_802794_281(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                // uu is written to 64512, the value that 176 later compares with 64520.
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(uu)), ws, 64512);
                // The catch-up work runs only when the position 281 left at 35320 differs from the
                // 8 bytes at 37296.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 35320, 8) != global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 37296, 8)))
                {
                    _MF_PERFORM_802794_249(ref _MF_LCDATA);
                    // Repeats while vr differs from 37296, so each pass depends on 249 or 292
                    // moving one of them.
                    while ((vr != global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 37296, 8)))
                    {
                        byte[] keyBuffer = ws;
                        int keyOffset = 40520;
                        // Keys are compared over the length at 40212, but the copy at 163 uses the
                        // length at 40216.
                        int keyLength = ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 40212, 4)));
                        if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(keyBuffer, keyOffset, ws, 44612, keyLength) != 0))
                        {
                            // A key at 44612 that differs from the saved key at 40520 ends the
                            // loop with the literal at 1196.
                            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                            break;
                        }
                        global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 44612, ((global::System.Array)(ws)), 40520, ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 40216, 4))));
                        global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37296, ((global::System.Array)(ws)), 40304, 8);
                        // uy and ux are set for 292, with ux taken from the same length used for
                        // the key copy.
                        uy = 2;
                        ux = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 40216, 4);
                        _MF_PERFORM_802794_292(ref _MF_LCDATA);
                        // A first status byte of 2 after 292 also ends the loop with the literal
                        // at 1196.
                        if ((ws[35296] == 2))
                        {
                            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                            break;
                        }
                    }
                    // vr lands at 35320 whether the loop ran to its end or broke out early, and
                    // 290 and 64549 follow either way.
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(vr)), ws, 35320);
                    _MF_PERFORM_802794_290(ref _MF_LCDATA);
                    ws[64549] = 6;
                }
                if (((ws[64542] != 0)
                            && (ws[35296] == 48)))
                {
                    _MF_PERFORM_802794_275(ref _MF_LCDATA);
                    // After 275, a value of 2 at 37174 replaces the status with the literal at
                    // 1196.
                    if ((ws[37174] == 2))
                    {
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
                    }
                }
                _MF_PERFORM_802794_334(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                // Restores the status saved at 127, so a result from 337 survives the later steps
                // unless one of them changed the first byte.
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37096, ((global::System.Array)(ws)), 35296, 2);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_427(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Packs the two status bytes big-endian: bytes 48 and 49 give 48*256+49 = 12337.
            ui = (ushort)((((uint)(ws[35296]) << 8)
                        + ws[35297]));
            // The index at 37410 is saved at 37418 for 217. It is then loaded from 37416, which
            // 176 filled from 37410 on entry.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37410, ((global::System.Array)(ws)), 37418, 2);
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37416, ((global::System.Array)(ws)), 37410, 2);
            // 37296 is saved at 37288 and restored at 207, so 336 sees 35320 there and the caller
            // gets its own value back.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37296, ((global::System.Array)(ws)), 37288, 8);
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 35320, ((global::System.Array)(ws)), 37296, 8);
            // Also stages 35320 at 64424, which 336 copies back into 35320 before calling 281.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 35320, ((global::System.Array)(ws)), 64424, 8);
            _MF_PERFORM_802794_336(ref _MF_LCDATA);
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37288, ((global::System.Array)(ws)), 37296, 8);
            if ((ws[35296] == 48))
            {
                // Writes ui back high byte first, so a status that was present before 336 replaces
                // its result whenever the first byte is still 48.
                ushort savedStatus = ui;
                byte[] status = ws;
                int statusValue = savedStatus;
                status[35297] = ((byte)(statusValue));
                status[35296] = ((byte)((statusValue >> 8)));
            }
            _MF_PERFORM_802794_140(ref _MF_LCDATA);
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37418, ((global::System.Array)(ws)), 37410, 2);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_443(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Adds one to the 64-bit counter at 64704.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 64704, 8) + 1L))), ws, 64704);
            ws[64977] = 0;
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 40304, ((global::System.Array)(ws)), 35320, 8);
            if ((ws[37036] == 1))
            {
                ws[64549] = 5;
            }
            // A nonzero 37454 clears 64588, leaving the test below to depend on 64545 alone.
            if ((ws[37454] != 0))
            {
                ws[64588] = 0;
            }
            // Runs 127, 283 and 445 with 64549 set to 5 when 64545 is zero or 64588 is nonzero.
            if (((ws[64545] == 0)
                        || (ws[64588] != 0)))
            {
                ws[64549] = 5;
                _MF_PERFORM_802794_127(ref _MF_LCDATA);
                _MF_PERFORM_802794_283(ref _MF_LCDATA);
                _MF_PERFORM_802794_445(ref _MF_LCDATA);
            }
            if ((ws[64971] != 0))
            {
                _MF_PERFORM_802794_424(ref _MF_LCDATA);
            }
            // 427 runs here, so 336 and its status save and restore happen before the status
            // checks below.
            if ((ws[37454] != 0))
            {
                _MF_PERFORM_802794_427(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                // 446 runs only if 37081 is not 255, 64541 is nonzero and se is zero.
                if (((ws[37081] != 255)
                            && ((ws[64541] != 0)
                            && (0 == se))))
                {
                    _MF_PERFORM_802794_446(ref _MF_LCDATA);
                }
                // When 64540 is 1, 447 runs, with 399 before it if 65078 is nonzero and 394 after
                // it if 64971 is 1.
                if ((ws[64540] == 1))
                {
                    if ((ws[65078] != 0))
                    {
                        _MF_PERFORM_802794_399(ref _MF_LCDATA);
                    }
                    _MF_PERFORM_802794_447(ref _MF_LCDATA);
                    if ((ws[64971] == 1))
                    {
                        _MF_PERFORM_802794_394(ref _MF_LCDATA);
                    }
                }
            }
            if ((ws[35296] == 48))
            {
                _MF_PERFORM_802794_428(ref _MF_LCDATA);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_330(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_136(ref _MF_LCDATA);
            _MF_PERFORM_802794_332(ref _MF_LCDATA);
            // Advances the 64-bit position at 35320 by the 32-bit amount at 35396, then loads
            // 35396 from 65052: 4096 plus 512 gives 4608.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 35320, 8) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 35396, 4)))))), ws, 35320);
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 65052, ((global::System.Array)(ws)), 35396, 4);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_433(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // When 65075 is zero nothing is written to art.
            if ((ws[65075] == 0))
            {
                return;
            }
            // Copies a header of the length at 64952 from 65048 to art at aru, before 330 moves
            // the position on.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 65048, ((global::System.Array)(_MF_LCDATA.art)), _MF_LCDATA.aru, ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64952, 4))));
            _MF_PERFORM_802794_330(ref _MF_LCDATA);
            // InitBlock runs on art at aru plus the length at 65056, with the arguments 0 and 16;
            // the (1 - 1) term adds nothing.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.art, (_MF_LCDATA.aru
                            + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 65056, 4)))
                            + (1 - 1))), 0, 16);
            // The block at 62312 (filled by 441) follows the header: with 64952 = 16 and 65056 = 8
            // it takes aru+16 through aru+23.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 62312, ((global::System.Array)(_MF_LCDATA.art)), (_MF_LCDATA.aru
                            + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64952, 4)))
                            + (1 - 1))), ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 65056, 4))));
            _MF_PERFORM_802794_361(ref _MF_LCDATA);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_421(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // va, uz and the 32-bit field at 37068 are set to all ones, and the status is preset,
            // before either routine runs.
            va = 4294967295U;
            uz = 4294967295U;
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(-1, ws, 37068);
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            // 65078 decides the order: when it is zero, 448 runs first and 449 follows only if the
            // status byte is still 48, and when it is nonzero the order is reversed.
            if ((ws[65078] == 0))
            {
                _MF_PERFORM_802794_448(ref _MF_LCDATA);
                if ((ws[35296] == 48))
                {
                    _MF_PERFORM_802794_449(ref _MF_LCDATA);
                }
            }
            else
            {
                _MF_PERFORM_802794_449(ref _MF_LCDATA);
                if ((ws[35296] == 48))
                {
                    _MF_PERFORM_802794_448(ref _MF_LCDATA);
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_176(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if ((ws[37036] == 1))
            {
                _MF_PERFORM_802794_442(ref _MF_LCDATA);
            }
            // Saves the index at 37410 in 37416; 427 later loads 37410 from there, so 336 works
            // with the index as it was on entry.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37410, ((global::System.Array)(ws)), 37416, 2);
            vf = 0;
            vg = 0;
            // When 37036 is 1 and 64512 differs from 64520, 64512 is synced and 64550 is set to
            // 255.
            if (((ws[37036] == 1)
                        && (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64512, 4) != global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64520, 4))))
            {
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64520, ((global::System.Array)(ws)), 64512, 4);
                ws[64550] = 255;
            }
            vd = 0U;
            _MF_PERFORM_802794_421(ref _MF_LCDATA);
            // The header write runs only when 65078 is zero, 37041 and 65075 are nonzero and 421
            // kept the status byte at 48; 40304 and 37380 stage the position and length first.
            if ((((ws[65078] == 0)
                        && ((ws[37041] != 0)
                        && (ws[65075] != 0)))
                        && (ws[35296] == 48)))
            {
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 40304, ((global::System.Array)(ws)), 35320, 8);
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37380, ((global::System.Array)(ws)), 35396, 4);
                _MF_PERFORM_802794_433(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                // On status 48, 443 runs when 65078 is zero or the 64-bit value at 37120 is zero,
                // and otherwise nothing runs; any other status goes to 444.
                if (((ws[65078] == 0)
                            || (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 37120, 8) == 0UL)))
                {
                    _MF_PERFORM_802794_443(ref _MF_LCDATA);
                }
            }
            else
            {
                _MF_PERFORM_802794_444(ref _MF_LCDATA);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_520(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The 8 bytes at art[aru] are saved at 61280 and copied back at 438, whichever path
            // runs in between.
            global::System.Buffer.BlockCopy(((global::System.Array)(_MF_LCDATA.art)), _MF_LCDATA.aru, ((global::System.Array)(ws)), 61280, 8);
            // When the value at 37384 exceeds the one at 64796, 383 is skipped and 35384 gets the
            // 8-byte literal at 2590.
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 37384, 4) > global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64796, 4)))
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35384, _MF_LITBLOCK, 2590, 8);
            }
            else
            {
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37380, ((global::System.Array)(ws)), 35396, 4);
                _MF_PERFORM_802794_383(ref _MF_LCDATA);
            }
            if ((ws[35296] == 48))
            {
                // A value at 35384 equal to the literal at 2590 takes the 525 path and sets ty to
                // 1, ending 429's loop.
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35384, _MF_LITBLOCK, 2590, 8) == 0))
                {
                    _MF_PERFORM_802794_525(ref _MF_LCDATA);
                    _MF_PERFORM_802794_215(ref _MF_LCDATA);
                    ty = 1;
                }
                else
                {
                    {
                        byte[] source = ws;
                        byte[] bytes;
                        int position = 35384;
                        bytes = source;
                        // Reads the 8 bytes at 35384 big-endian, so bytes 0,0,0,0,0,0,1,2 give
                        // 1*256+2 = 258, stored at 35320.
                        int end = (position + 7);
                        long value = ((int)(bytes[position]));
                        do
                        {
                            long shifted = (value << 8);
                            source = bytes;
                            position = (1 + position);
                            value = (shifted + ((int)(source[position])));
                        }
                        while ((position != end));
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(value, ws, 35320);
                    }
                    _MF_PERFORM_802794_522(ref _MF_LCDATA);
                    // 35384 is reset to the literal at 2590 after its value has been used.
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35384, _MF_LITBLOCK, 2590, 8);
                    // When 522 has set ty, the position is rewound by the length at 64952 after
                    // 332 and 546.
                    if ((1 == ty))
                    {
                        _MF_PERFORM_802794_332(ref _MF_LCDATA);
                        _MF_PERFORM_802794_546(ref _MF_LCDATA);
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 35320, 8) - global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64952, 4)))))), ws, 35320);
                    }
                    global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 37380, ((global::System.Array)(ws)), 35396, 4);
                    // Saves the status before 547 and restores it if 547 leaves the literal at
                    // 324, so an earlier status is kept.
                    ui = (ushort)((((uint)(ws[35296]) << 8)
                                + ws[35297]));
                    _MF_PERFORM_802794_547(ref _MF_LCDATA);
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 324, 2) == 0))
                    {
                        ushort savedStatus = ui;
                        byte[] status = ws;
                        int statusValue = savedStatus;
                        status[35297] = ((byte)(statusValue));
                        status[35296] = ((byte)((statusValue >> 8)));
                    }
                }
            }
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 61280, ((global::System.Array)(_MF_LCDATA.art)), _MF_LCDATA.aru, 8);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_525(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The current end position at 64672 becomes 35320, and then 64672 grows by three
            // lengths: 1000 with 16, 200 and 8 leaves 35320 = 1000 and 64672 = 1224.
            global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64672, ((global::System.Array)(ws)), 35320, 8);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 64672, 8) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64952, 4)))))), ws, 64672);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 64672, 8) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 37380, 4)))))), ws, 64672);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 64672, 8) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 65052, 4)))))), ws, 64672);
            _MF_PERFORM_802794_143(ref _MF_LCDATA);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_524(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_379(ref _MF_LCDATA);
            if ((ws[35296] == 48))
            {
                // The starting position from 35320 is kept at 35344.
                global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 35320, ((global::System.Array)(ws)), 35344, 8);
                while (true)
                {
                    // vl steps down by the value at 64912 until it is no greater than the one at
                    // 64924: 100, step 20 and floor 40 push entries at 80, 60 and 40, then call
                    // 533.
                    if ((vl <= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64924, 4)))
                    {
                        _MF_PERFORM_802794_533(ref _MF_LCDATA);
                        break;
                    }
                    // Pushes stop once the count at 64940 reaches 64, and 534 runs instead.
                    if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4) >= 64U))
                    {
                        _MF_PERFORM_802794_534(ref _MF_LCDATA);
                        break;
                    }
                    vl = (vl - global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64912, 4));
                    // Copies the slice of art at aru+vl, of the length at 64912, into 35384 plus
                    // the offset at 64916.
                    global::System.Buffer.BlockCopy(((global::System.Array)(_MF_LCDATA.art)), (_MF_LCDATA.aru
                                    + ((int)(((int)(vl))
                                    + (1 - 1)))), ((global::System.Array)(ws)), (35384
                                    + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64916, 4)))
                                    + (1 - 1))), ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64912, 4))));
                    _MF_PERFORM_802794_380(ref _MF_LCDATA);
                    if ((ws[64979] < 3))
                    {
                        _MF_PERFORM_802794_381(ref _MF_LCDATA);
                    }
                    // Pushes the 8 bytes at 35368 into aqr at aqs + count*8 and then raises the
                    // count at 64940.
                    global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 35368, ((global::System.Array)(_MF_LCDATA.aqr)), (_MF_LCDATA.aqs + ((((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4)))
                                        + (1 - 1))
                                        * 8)), 8);
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4)))
                                    + 1), ws, 64940);
                }
            }
            // Any status other than 48 resets the count at 64940 from the literal at offset 0.
            if ((ws[35296] != 48))
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 64940, _MF_LITBLOCK, 0, 4);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_521(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_523(ref _MF_LCDATA);
            // Pops an entry: lowers the count at 64940 and loads the 8 bytes at aqs + count*8 into
            // 35320, so count 3 reads aqs+16.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4)))
                            - 1), ws, 64940);
            global::System.Buffer.BlockCopy(((global::System.Array)(_MF_LCDATA.aqr)), (_MF_LCDATA.aqs + ((((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4)))
                                + (1 - 1))
                                * 8)), ((global::System.Array)(ws)), 35320, 8);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_522(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Only a position at 35320 below the end at 64672 can set ty here; a zero length at
            // 64952 sets it directly.
            if ((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 35320, 8) < global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 64672, 8)))
            {
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64952, 4) != 0U))
                {
                    global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64952, ((global::System.Array)(ws)), 35396, 4);
                    _MF_PERFORM_802794_331(ref _MF_LCDATA);
                    _MF_PERFORM_802794_541(ref _MF_LCDATA);
                    // Status equal to the literal at 324 together with 32 at 37082 after 331 and
                    // 541 counts as found.
                    if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 324, 2) == 0)
                                && (ws[37082] == 32)))
                    {
                        ty = 1;
                    }
                }
                else
                {
                    ty = 1;
                }
            }
            // ty is not reset here, so 519's first branch, which sets ty to 1 beforehand, never
            // reaches this path. Otherwise 64362 becomes 11, 529 runs, and the status is set from
            // the literal at 2881.
            if ((0 == ty))
            {
                ws[64362] = 11;
                _MF_PERFORM_802794_529(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2881, 2);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_519(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // A nonzero count pops an entry and sets ty to 1; when the new count is below the mark
            // at 64948, 522 runs and the mark is lowered to the count.
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4) != 0U))
            {
                _MF_PERFORM_802794_521(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                ty = 1;
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4) < global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64948, 4)))
                {
                    _MF_PERFORM_802794_522(ref _MF_LCDATA);
                    global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64940, ((global::System.Array)(ws)), 64948, 4);
                }
            }
            else
            {
                // An empty stack is refilled by 524 from the 64-bit value at 64728, with byte
                // 35302 set to 254; the top entry is then popped and the mark recorded.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 64728, 8) != 0UL))
                {
                    _MF_PERFORM_802794_523(ref _MF_LCDATA);
                    ws[35302] = 254;
                    global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64728, ((global::System.Array)(ws)), 35320, 8);
                    _MF_PERFORM_802794_524(ref _MF_LCDATA);
                    if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 324, 2) == 0)
                                && (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 64940, 4) != 0U)))
                    {
                        _MF_PERFORM_802794_521(ref _MF_LCDATA);
                        _MF_PERFORM_802794_522(ref _MF_LCDATA);
                        global::System.Buffer.BlockCopy(((global::System.Array)(ws)), 64940, ((global::System.Array)(ws)), 64948, 4);
                    }
                }
                else
                {
                    // With nothing to pop and a zero value at 64728, 525 runs and ty is set to 1.
                    _MF_PERFORM_802794_525(ref _MF_LCDATA);
                    ty = 1;
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_429(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // ty starts at 0 and the status is preset. Each pass uses 520 when 64981 is nonzero
            // and 519 when it is zero.
            ty = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            do
            {
                if ((ws[64981] == 0))
                {
                    _MF_PERFORM_802794_519(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_802794_520(ref _MF_LCDATA);
                }
            }
            while (((1 != ty)
                        && (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 324, 2) == 0)));
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_155(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Copies the byte at 65075 to 37094 before 897 runs.
            ws[37094] = ws[65075];
            _MF_PERFORM_802794_897(ref _MF_LCDATA);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_441(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The counter at 35480 is loaded from the literal at 0. Each pass writes the 4-byte
            // literal at 686 into the next slot at 62312, and the loop runs while the counter is
            // below 65060: starting from 0 with 3 there, it fills 62312, 62316 and 62320.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 35480, _MF_LITBLOCK, 0, 4);
            while ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 35480, 4) < global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 65060, 4)))
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, (62312
                                + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 35480, 4)))
                                + (1 - 1))
                                * 4), _MF_LITBLOCK, 686, 4);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 35480, 4)))
                                + 1), ws, 35480);
            }
        }
    }
}

#pragma warning restore 1591
