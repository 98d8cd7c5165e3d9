/*
 * Trims a length taken from working storage so that it stops before the trailing matching bytes of
 * the range at apj/apk, passes that range on, and builds length-prefixed records in art at aru.
 * The methods share state through fixed offsets in the byte array _MF_WSBLOCK. Offset 35396 serves
 * in turn as trimmed length, prefix width and write offset, so each step depends on what the step
 * before it left there. _816 drives one pass: it seeds 35396 and calls _793. It then either hands
 * the range on through _834 and _818, or optionally calls TLOGWRTE and runs further steps gated on
 * byte 35296 equalling 48. _898 builds a record: _137 writes the prefix, and the data, padding and
 * trailer follow at the offsets kept in 35396.
 */
#pragma warning disable 1591
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Shrinks the length in 35396 so it no longer counts trailing matching bytes at the end of
        /// apj[apk..apk+length), then saves the result to 35508. The length is first capped at the
        /// 32-bit limit at 64796. If bit 32 of byte 37440 is set, trimming is skipped, but the cap
        /// and the save still happen. A zero length skips every step and saves zero.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_793(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Capping before trimming keeps every offset below apk plus the limit; for example, a
            // length of 900 with a limit of 800 becomes 800.
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) > (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64796, 4)))
            {
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64796, _MF_WSBLOCK, 35396, 4);
            }
            if (((_MF_WSBLOCK[37440]) & 32) == 0)
            {
                // Removes whole 64-byte blocks while the last 64 bytes all match the one-byte
                // literal at 444. The loop stops at the first block holding any other byte, or
                // when fewer than 64 bytes remain, so afterwards the matching tail is shorter than
                // 64.
                while (true)
                {
                    if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) < ((uint)(64)))
                    {
                        break;
                    }
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apj, (_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (64)), _MF_LITBLOCK, 444, 64, 1)) != 0)
                    {
                        break;
                    }
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (64), _MF_WSBLOCK, 35396);
                }
                // The 32, 16, 8, 4, 2 and 1 steps each run once and peel off the remaining tail by
                // its binary digits. Trace: length 100 with a 45-byte tail that also passes the
                // last step. The 64 check fails, 32 gives 68, 16 fails on a 13-byte tail, 8 gives
                // 60, 4 gives 56, 2 fails and 1 gives 55.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) >= ((uint)(32)))
                {
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apj, (_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (32)), _MF_LITBLOCK, 444, 32, 1)) == 0)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (32), _MF_WSBLOCK, 35396);
                    }
                }
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) >= ((uint)(16)))
                {
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apj, (_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (16)), _MF_LITBLOCK, 444, 16, 1)) == 0)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (16), _MF_WSBLOCK, 35396);
                    }
                }
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) >= ((uint)(8)))
                {
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apj, (_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (8)), _MF_LITBLOCK, 444, 8, 1)) == 0)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (8), _MF_WSBLOCK, 35396);
                    }
                }
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) >= ((uint)(4)))
                {
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apj, (_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (4)), _MF_LITBLOCK, 444, 4, 1)) == 0)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (4), _MF_WSBLOCK, 35396);
                    }
                }
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) >= ((uint)(2)))
                {
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apj, (_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (2)), _MF_LITBLOCK, 444, 2, 1)) == 0)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (2), _MF_WSBLOCK, 35396);
                    }
                }
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) != 0)
                {
                    // The last step tests one byte against the value 32 directly instead of the
                    // literal. It runs only for a nonzero length, which keeps apk + length - 1
                    // from falling below apk.
                    if ((_MF_LCDATA.apj[(_MF_LCDATA.apk) + (((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (1))]) == 32)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))) - (1), _MF_WSBLOCK, 35396);
                    }
                }
            }
            // 35508 keeps the trimmed length once 35396 is reused by later steps; _816 reads it
            // back from here.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35396, _MF_WSBLOCK, 35508, 4);
        }
        /// <summary>
        /// _816 picks the starting length, trims it with _793, and then follows one of two paths
        /// chosen by the 32-bit value at 64880. When that value is zero, the range goes through
        /// _817, _834 and _818. Otherwise an optional TLOGWRTE call and a chain of steps gated by
        /// status byte 35296 follow, and 35396 is added to the 64-bit total at 64680.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_816(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The length comes from 64792 only when bytes 37035 and 64981 are both zero; any
            // nonzero flag switches the source to 37388.
            if (((_MF_WSBLOCK[37035]) == 0) && ((_MF_WSBLOCK[64981]) == 0))
            {
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64792, _MF_WSBLOCK, 35396, 4);
            }
            else
            {
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37388, _MF_WSBLOCK, 35396, 4);
            }
            _MF_PERFORM_802794_793(ref _MF_LCDATA);
            // The 8 bytes at 64680 are copied to 35320 before either path. The zero path copies
            // them again before _818, so _818 sees 64680 even if an earlier call wrote 35320.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64680, _MF_WSBLOCK, 35320, 8);
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64880, 4)) == 0)
            {
                if ((_MF_WSBLOCK[37089]) == 1)
                {
                    _MF_PERFORM_802794_817(ref _MF_LCDATA);
                }
                // Reloads the trimmed length saved by _793, whatever _817 left in 35396, and skips
                // _834 for an empty range.
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35508, _MF_WSBLOCK, 35396, 4);
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) != 0)
                {
                    _MF_PERFORM_802794_834(ref _MF_LCDATA);
                }
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64680, _MF_WSBLOCK, 35320, 8);
                _MF_PERFORM_802794_818(ref _MF_LCDATA);
            }
            else
            {
                // TLOGWRTE is called only when byte 64541 is 1, byte 37081 is not 255 and se is
                // zero; the other steps of this path run either way.
                if ((((_MF_WSBLOCK[64541]) == 1) && !((_MF_WSBLOCK[37081]) == 255)) && ((0) == (se)))
                {
                    // The object in _MF_CIPTR_70 is loaded on first use through Control.Load with
                    // this type's handle and is reused on later passes.
                    global::QuabeVex.COBOL.Program.IObjectControl lp_CIPTR_70 = _MF_CIPTR_70;
                    if (lp_CIPTR_70 == null)
                    {
                        _MF_CIPTR_70 = (global::QuabeVex.COBOL.Program.IObjectControl)global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this);
                        lp_CIPTR_70 = _MF_CIPTR_70;
                    }
                    global::QuabeVex.COBOL.FileHandler.GARDELIO L_CIPTR_70 = (global::QuabeVex.COBOL.FileHandler.GARDELIO)lp_CIPTR_70;
                    uint len = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64496, 4);
                    global::QuabeVex.COBOL.Program.Reference SQRTEXT = new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 30000, 8, -1627389952);
                    global::QuabeVex.COBOL.Program.Reference pp_SQLTEXT = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464);
                    // TLOGWRTE receives the trimmed length by reference and the same 8 bytes at
                    // 35320 in both 64-bit arguments. Each value is written back after the call;
                    // since both go to 35320, the later store of SQRCUOW is the one that remains.
                    uint sqllen = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                    ulong SQRUOW = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
                    ulong SQRCUOW = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
                    int SQR = L_CIPTR_70.TLOGWRTE(ref len, SQRTEXT, pp_SQLTEXT, ref sqllen, ref SQRUOW, ref SQRCUOW, new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 39896, 14, -1744830464));
                    // The int result is stored big-endian in 15464..15467, most significant byte
                    // first; for example, 100 becomes 00 00 00 64.
                    _MF_WSBLOCK[15467] = (byte)SQR;
                    _MF_WSBLOCK[15466] = (byte)(SQR >> 8);
                    _MF_WSBLOCK[15465] = (byte)(SQR >> 16);
                    _MF_WSBLOCK[15464] = (byte)(SQR >> 24);
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)len, _MF_WSBLOCK, 64496);
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)sqllen, _MF_WSBLOCK, 35396);
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)SQRUOW, _MF_WSBLOCK, 35320);
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)SQRCUOW, _MF_WSBLOCK, 35320);
                    // When those four bytes differ from the 4-byte literal at offset 0, the result
                    // is rebuilt as a signed int, with the sbyte cast carrying the sign. Its low
                    // two bytes then go big-endian to 35296..35297. Trace: -1 gives FF FF FF FF,
                    // rebuilds to -1 and sets both status bytes to 255, while 100 sets 0 and 100.
                    if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4)) != 0)
                    {
                        int sqlStatus = ((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
                        _MF_WSBLOCK[35297] = (byte)sqlStatus;
                        _MF_WSBLOCK[35296] = (byte)(sqlStatus >> 8);
                    }
                }
                // Byte 35303 is set to 1 on this path whatever the call returned.
                _MF_WSBLOCK[35303] = 1;
                // When flag 64971 or 64541 is 1, or 64991 is nonzero, the fields at 64752, 64888,
                // 64892 and 35492 are seeded here and 35488 gets the trimmed length. aqb/aqc are
                // then pointed at the bytes Reference.GetReference returns for the 64-bit value at
                // 64612. Otherwise _794 handles the case.
                if ((((_MF_WSBLOCK[64971]) == 1) || ((_MF_WSBLOCK[64541]) == 1)) || ((_MF_WSBLOCK[64991]) != 0))
                {
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64680, _MF_WSBLOCK, 64752, 8);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64888, _MF_LITBLOCK, 0, 4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64892, _MF_LITBLOCK, 0, 4);
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35396, _MF_WSBLOCK, 35488, 4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35492, _MF_LITBLOCK, 0, 4);
                    global::QuabeVex.COBOL.Program.Reference r_SE = global::QuabeVex.COBOL.Program.Reference.GetReference((long)(global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64612, 8)), 0, this);
                    _MF_LCDATA.aqb = r_SE.Bytes;
                    _MF_LCDATA.aqc = r_SE.Index;
                }
                else
                {
                    _MF_PERFORM_802794_794(ref _MF_LCDATA);
                }
                // 35396 is reset from the 4-byte literal at offset 0 before the status-gated
                // steps, so the sum added to 64680 below holds only what those steps put there.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35396, _MF_LITBLOCK, 0, 4);
                if ((_MF_WSBLOCK[37089]) == 1)
                {
                    _MF_PERFORM_802794_835(ref _MF_LCDATA);
                }
                // Byte 35296 is read again before each step, so a value other than 48 left by _797
                // or _819 stops the steps that follow.
                if ((_MF_WSBLOCK[35296]) == 48)
                {
                    _MF_PERFORM_802794_797(ref _MF_LCDATA);
                }
                if ((_MF_WSBLOCK[35296]) == 48)
                {
                    _MF_PERFORM_802794_819(ref _MF_LCDATA);
                    if ((_MF_WSBLOCK[35561]) != 0)
                    {
                        _MF_PERFORM_802794_798(ref _MF_LCDATA);
                    }
                }
                if ((((_MF_WSBLOCK[37089]) == 2) && ((_MF_WSBLOCK[35296]) == 48)))
                {
                    _MF_PERFORM_802794_835(ref _MF_LCDATA);
                }
                // Keeps the larger of the two 32-bit values in 64892; for example, 40 and 25 leave
                // 40 in both fields.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64888, 4)) > (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64892, 4)))
                {
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64888, _MF_WSBLOCK, 64892, 4);
                }
                // Adds the 32-bit value in 35396 to the 64-bit total at 64680; the sum is computed
                // as ulong, so it does not wrap at 32 bits.
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64680, 8)) + ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)))), _MF_WSBLOCK, 64680);
                if (((_MF_WSBLOCK[35296]) == 48) && ((_MF_WSBLOCK[64540]) == 1))
                {
                    _MF_PERFORM_802794_820(ref _MF_LCDATA);
                }
                // _90 runs only under the same flag test used above, and only while the status
                // byte still equals 48.
                if ((((_MF_WSBLOCK[64971]) == 1) || ((_MF_WSBLOCK[64541]) == 1)) || ((_MF_WSBLOCK[64991]) != 0))
                {
                    if ((_MF_WSBLOCK[35296]) == 48)
                    {
                        _MF_PERFORM_802794_90(ref _MF_LCDATA);
                    }
                }
            }
        }
        /// <summary>
        /// _819 sets byte 35561 to 13 or leaves it at 0, based on flags and the two-byte code at
        /// 37078; _816 and _818 act on it only when it is nonzero.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_819(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Cleared first so that every early return leaves a defined result.
            _MF_WSBLOCK[35561] = 0;
            // This test comes before any code comparison. With byte 64985 or 37089 nonzero and the
            // 32-bit value at 64936 equal to 2, the result is 13 whatever the code is.
            if ((((_MF_WSBLOCK[64985]) != 0) || ((_MF_WSBLOCK[37089]) != 0)) && ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64936, 4)) == 2))
            {
                _MF_WSBLOCK[35561] = 13;
                return;
            }
            // The code comparisons return at the first match, so their order decides the result; a
            // code matching none of the listed literals leaves 0.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 231, 2)) == 0)
            {
                return;
            }
            // For a code matching the literal at 241, 13 is set only when byte 64590 is nonzero.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 241, 2)) == 0)
            {
                if ((_MF_WSBLOCK[64590]) != 0)
                {
                    _MF_WSBLOCK[35561] = 13;
                }
                return;
            }
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 233, 2)) == 0)
            {
                return;
            }
            if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 3120, 2)) == 0)
                || ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 3122, 2)) == 0)
                || ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 235, 2)) == 0)
                || ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 237, 2)) == 0)
                || ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 239, 2)) == 0))
            {
                _MF_WSBLOCK[35561] = 13;
            }
        }
        /// <summary>
        /// _818 ends the path of _816 taken when 64880 is zero. While byte 35296 equals 48, it asks
        /// _819 for a code and, if one results, writes that single byte to art at aru and then
        /// calls _770. _817 follows only when byte 37089 is 2 and 35296 still equals 48.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_818(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((_MF_WSBLOCK[35296]) == 48)
            {
                _MF_PERFORM_802794_819(ref _MF_LCDATA);
                if ((_MF_WSBLOCK[35561]) != 0)
                {
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35561, _MF_LCDATA.art, _MF_LCDATA.aru, 1);
                    _MF_PERFORM_802794_770(ref _MF_LCDATA);
                }
            }
            // 35296 is tested again here, so a value changed by _770 prevents _817.
            if (((_MF_WSBLOCK[37089]) == 2) && ((_MF_WSBLOCK[35296]) == 48))
            {
                _MF_PERFORM_802794_817(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// _137 writes the 32-bit value in 35396 big-endian into art at aru, using 2 bytes when the
        /// width at 64952 is 2 and 4 bytes otherwise. It then sets 35396 to that width, so the next
        /// write starts just after the prefix. Higher bytes are dropped: 0x10005 is written as 00
        /// 05 with width 2, and as 00 01 00 05 with width 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_137(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4)) == 2)
            {
                uint temp_SE = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                int imax = 2;
                do
                {
                    imax -= 1;
                    _MF_LCDATA.art[_MF_LCDATA.aru + imax] = (global::System.Byte)(temp_SE);
                    temp_SE >>= 8;
                }
                while ((imax) > 0);
            }
            else
            {
                uint temp_SE = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                int imax = 4;
                do
                {
                    imax -= 1;
                    _MF_LCDATA.art[_MF_LCDATA.aru + imax] = (global::System.Byte)(temp_SE);
                    temp_SE >>= 8;
                }
                while ((imax) > 0);
            }
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64952, _MF_WSBLOCK, 35396, 4);
        }
        /// <summary>
        /// _898 assembles a record in art at aru, with 35396 as the running write offset. The
        /// record holds a prefix, the data, an optional part of tp, zero padding up to a fixed size
        /// and an optional trailer. The data length comes from 37384. If the end would pass the
        /// limit, it sets status 35296 from the literal at 3124 and returns without calling _361.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_898(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The data source is qc at qd only when byte 64990 is nonzero and byte 37082 is at
            // least 64, and _899 runs first when byte 37045 is zero. Otherwise the source is apj
            // at apk.
            if ((((_MF_WSBLOCK[64990]) != 0) && ((_MF_WSBLOCK[37082]) >= 64)))
            {
                if ((_MF_WSBLOCK[37045]) == 0)
                {
                    _MF_PERFORM_802794_899(ref _MF_LCDATA);
                }
                _MF_LCDATA.aqs = (int)(qd);
                _MF_LCDATA.aqr = (qc);
            }
            else
            {
                _MF_LCDATA.aqr = _MF_LCDATA.apj;
                _MF_LCDATA.aqs = _MF_LCDATA.apk;
            }
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37384, _MF_WSBLOCK, 35396, 4);
            // Byte 64979 selects the prefix form. Any value other than 255 uses the length prefix
            // from _137 with a value added to its first byte; 255 uses the two-field form below.
            if ((_MF_WSBLOCK[64979]) != 255)
            {
                _MF_PERFORM_802794_137(ref _MF_LCDATA);
                // The added value comes from the table at 29680 only when the code at 37078
                // matches the literal at 231 or 250, byte 64540 is 1, byte 64979 is above 2 and
                // byte 65078 is zero. The table index is the high four bits of 37082 minus one.
                // Trace: 37082 = 0x52 gives 5 and uses the byte at 29684.
                if ((((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 231, 2)) == 0) || ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 250, 2)) == 0)) && (((_MF_WSBLOCK[64540]) == 1) && (((_MF_WSBLOCK[64979]) > 2) && ((_MF_WSBLOCK[65078]) == 0))))
                {
                    _MF_WSBLOCK[37083] = _MF_WSBLOCK[37082];
                    _MF_WSBLOCK[37083] = (byte)((uint)(_MF_WSBLOCK[37083]) / 16u);
                    _MF_LCDATA.art[_MF_LCDATA.aru] = (byte)((uint)(_MF_LCDATA.art[_MF_LCDATA.aru]) + ((uint)(_MF_WSBLOCK[29680 + ((_MF_WSBLOCK[37083]) - 1)])));
                }
                else
                {
                    // Otherwise 37082 is added as it is; the sum is cast to byte, so it wraps
                    // modulo 256; for example, 0xF0 plus 0x20 gives 0x10.
                    _MF_LCDATA.art[_MF_LCDATA.aru] = (byte)((uint)(_MF_LCDATA.art[_MF_LCDATA.aru]) + ((uint)(_MF_WSBLOCK[37082])));
                }
            }
            else
            {
                // Writes two 16-bit big-endian fields derived from the data length, each followed
                // by the 2-byte literal at 696: bytes 0..1 hold length plus 8 and bytes 4..5 hold
                // length plus 4. Trace: length 100 gives 00 6C and 00 68. Only the low 16 bits of
                // the length are used, and each sum is cut back to 16 bits.
                uint temp_SE = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                _MF_LCDATA.art[_MF_LCDATA.aru] = (global::System.Byte)(temp_SE >> 8);
                _MF_LCDATA.art[_MF_LCDATA.aru + 1] = (global::System.Byte)(temp_SE);
                int headerLength = ((_MF_LCDATA.art[_MF_LCDATA.aru]) << 8) + (_MF_LCDATA.art[_MF_LCDATA.aru + 1]) + 8;
                _MF_LCDATA.art[_MF_LCDATA.aru] = (global::System.Byte)(headerLength >> 8);
                _MF_LCDATA.art[_MF_LCDATA.aru + 1] = (global::System.Byte)(headerLength);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.art, (_MF_LCDATA.aru) + (2), _MF_LITBLOCK, 696, 2);
                temp_SE = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                _MF_LCDATA.art[_MF_LCDATA.aru + 4] = (global::System.Byte)(temp_SE >> 8);
                _MF_LCDATA.art[_MF_LCDATA.aru + 5] = (global::System.Byte)(temp_SE);
                int dataLength = ((_MF_LCDATA.art[_MF_LCDATA.aru + 4]) << 8) + (_MF_LCDATA.art[_MF_LCDATA.aru + 5]) + 4;
                _MF_LCDATA.art[_MF_LCDATA.aru + 4] = (global::System.Byte)(dataLength >> 8);
                _MF_LCDATA.art[_MF_LCDATA.aru + 5] = (global::System.Byte)(dataLength);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.art, (_MF_LCDATA.aru) + (6), _MF_LITBLOCK, 696, 2);
                temp_SE = (uint)headerLength;
                // Bytes 0..1 are then rewritten with the first field, so it keeps its +8 and the
                // second field keeps its +4.
                _MF_LCDATA.art[_MF_LCDATA.aru] = (global::System.Byte)(temp_SE >> 8);
                _MF_LCDATA.art[_MF_LCDATA.aru + 1] = (global::System.Byte)(temp_SE);
                // The data then starts at the offset held in 64952.
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64952, _MF_WSBLOCK, 35396, 4);
            }
            // Copies the data after the prefix and advances the offset by its length; for example,
            // a 4-byte prefix and 150 data bytes leave 154.
            global::System.Buffer.BlockCopy(_MF_LCDATA.aqr, _MF_LCDATA.aqs, _MF_LCDATA.art, (_MF_LCDATA.aru) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))), ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37384, 4))));
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37384, 4))), _MF_WSBLOCK, 35396);
            if ((_MF_WSBLOCK[64979]) != 255)
            {
                // When byte 37082 is 80 or 128, tp is laid out big-endian in 35416..35419. The
                // number of bytes given by the 32-bit value at 64932 is then appended, starting
                // 64928 bytes into that field. Trace: 64928 = 2 and 64932 = 2 append the low two
                // bytes of tp.
                if (((_MF_WSBLOCK[37082]) == 80) || ((_MF_WSBLOCK[37082]) == 128))
                {
                    uint temp_SE = tp;
                    _MF_WSBLOCK[35419] = (global::System.Byte)(temp_SE);
                    temp_SE >>= 8;
                    _MF_WSBLOCK[35418] = (global::System.Byte)(temp_SE);
                    temp_SE >>= 8;
                    _MF_WSBLOCK[35417] = (global::System.Byte)(temp_SE);
                    temp_SE >>= 8;
                    _MF_WSBLOCK[35416] = (global::System.Byte)(temp_SE);
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, (35416) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64928, 4))), _MF_LCDATA.art, (_MF_LCDATA.aru) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))), ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64932, 4))));
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64932, 4))), _MF_WSBLOCK, 35396);
                }
                // The limit is the 32-bit value at 37380 plus the prefix width at 64952; for
                // example, 200 and 4 give 204.
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37380, _MF_WSBLOCK, 35392, 4);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4))), _MF_WSBLOCK, 35392);
                // An offset past the limit stops here with the status set from the literal at
                // 3124; an offset equal to the limit zero-fills nothing.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) > (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)))
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 3124, 2);
                    return;
                }
                else
                {
                    // 35392 becomes the gap, which is filled with zeros and added to the offset,
                    // so the offset then equals the limit. With 154 and 204, that is 50 zero bytes
                    // ending at 204.
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)) - (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4))), _MF_WSBLOCK, 35392);
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.art, ((_MF_LCDATA.aru) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)))), (byte)0, ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4))));
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4))), _MF_WSBLOCK, 35396);
                    // When byte 37094 is nonzero, a trailer is written at the limit, with 35392 as
                    // its own cursor. It consists of 64952 bytes from 65048, then the number of
                    // bytes given at 65056 taken from 62312, then 4 zero bytes. The offset in
                    // 35396 is then advanced by the 32-bit value at 65052.
                    if ((_MF_WSBLOCK[37094]) != 0)
                    {
                        global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35396, _MF_WSBLOCK, 35392, 4);
                        global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65048, _MF_LCDATA.art, ((_MF_LCDATA.aru) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)))), ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4))));
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4))), _MF_WSBLOCK, 35392);
                        global::System.Buffer.BlockCopy(_MF_WSBLOCK, 62312, _MF_LCDATA.art, ((_MF_LCDATA.aru) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)))), ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65056, 4))));
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65056, 4))), _MF_WSBLOCK, 35392);
                        global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.art, ((_MF_LCDATA.aru) + ((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4)))), (byte)0, (4));
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)) + (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65052, 4))), _MF_WSBLOCK, 35396);
                    }
                }
            }
            // _361 runs on every path that passes the limit check, with 35396 holding the final
            // offset.
            _MF_PERFORM_802794_361(ref _MF_LCDATA);
        }
        /// <summary>
        /// _834 points the file-buffer link fields at apj at apk, the range _793 trimmed, and then
        /// calls _629; _816 calls it only for a nonzero trimmed length.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_834(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apj;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apk;
            _MF_PERFORM_802794_629(ref _MF_LCDATA);
        }
    }
}

#pragma warning restore 1591
