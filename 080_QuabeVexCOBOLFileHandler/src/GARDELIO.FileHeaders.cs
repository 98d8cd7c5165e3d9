/*
 * Builds and checks a 16384-byte record in the caller's buffer (_MF_LCDATA.art, starting at aru),
 * trading fields with the shared working-storage block _MF_WSBLOCK. All methods share state only
 * through that block. The two-byte field at 35296 carries each step's outcome: callees overwrite
 * it with literal values, and callers test it, often its first byte against 48, before they go on.
 * _219 and _768 fill and stamp a new record, _767 and _199 check a stored one against working
 * storage, and _763 and _764 drive those paths and set the 8-byte size field at 64424. Counters at
 * record offsets +54 and +58 are big-endian, while their working-storage copies use Comp5 layout.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;


namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {

        /// <summary>
        /// Writes the most significant byte first, so 0x01020304 becomes bytes 01 02 03 04 at
        /// offset through offset+3. Each cast keeps only the low 8 bits of the shifted value. The
        /// caller must leave four bytes of room, or the array write throws.
        /// </summary>
        private static void StoreBigEndian32(uint value, Byte[] buffer, int offset)
        {
            buffer[offset] = (Byte)(value >> 24);
            buffer[offset + 1] = (Byte)(value >> 16);
            buffer[offset + 2] = (Byte)(value >> 8);
            buffer[offset + 3] = (Byte)value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_199(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // With bit 8 of 37435 clear, the record is checked against working storage. With it
            // set, the record's values are adopted instead.
            if((_MF_LCWS[37435] & (Byte)8) == (Byte)0)
            {
                // The check fails (35296 gets literal 735) unless all of these hold. Record +48
                // equals 37438, or 64969 is 1. When 37438 is zero, the 32-bit value at 37372
                // equals record +54. 37372 is at least +54. When 37438 is 1, either 37078 matches
                // literal 61, or 37372 is at most +54 with 37368 at least +58 (or 64583 nonzero).
                // Example: 37372=10 and +54=12 fails the "at least" test.
                if(!((_MF_LCDATA.art[_MF_LCDATA.aru + 48] == _MF_LCWS[37438] || _MF_LCWS[64969] == (Byte)1) && (_MF_LCWS[37438] != (Byte)0 || Comp5.Load32bitU(_MF_LCWS, 37372, 4) == (uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 54)) && Comp5.Load32bitU(_MF_LCWS, 37372, 4) >= (uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 54) && (_MF_LCWS[37438] != (Byte)1 || Alphanumeric.CompareAlphaToAlpha(_MF_LCWS, 37078, _MF_LITBLOCK, 61, 2) == 0 || Comp5.Load32bitU(_MF_LCWS, 37372, 4) <= (uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 54) && (Comp5.Load32bitU(_MF_LCWS, 37368, 4) >= (uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 58) || _MF_LCWS[64583] != (Byte)0))))
                    Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2);
            }
            else
            {
                _MF_LCWS[37438] = _MF_LCDATA.art[_MF_LCDATA.aru + 48];
                // The record's big-endian counters are stored as int, so a value above int's range
                // keeps its bit pattern.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 54), _MF_LCWS, 37372);
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 58), _MF_LCWS, 37368);
                // The limit is tested after the values are already copied, so an oversized value
                // stays in 37372 even though 37447 is set to 28 and 35296 to literal 2881.
                if((uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 54) > 268433408u)
                {
                    _MF_LCWS[37447] = (Byte)(28);
                    Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 2881, 2);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_45(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // _871 resets the counter at 35320 and sets 35396 to 128 before _331 runs.
            _MF_PERFORM_802794_871(ref _MF_LCDATA);
            _MF_PERFORM_802794_331(ref _MF_LCDATA);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_767(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // _45 runs first on every call, even when the checks below later reject the record.
            _MF_PERFORM_802794_45(ref _MF_LCDATA);
            // When 64990 is nonzero and bit 1 of 37459 is clear, a record fails with ut=47 if +39
            // exceeds 3, +48 exceeds 1, or its first byte is neither 48 nor 51. The early return
            // skips all later checks.
            if(_MF_LCWS[64990] != (Byte)0 && (_MF_LCWS[37459] & (Byte)1) == (Byte)0)
            {
                if(_MF_LCDATA.art[_MF_LCDATA.aru + 39] > (Byte)3 || _MF_LCDATA.art[_MF_LCDATA.aru + 48] > (Byte)1 || _MF_LCDATA.art[_MF_LCDATA.aru] != (Byte)48 && _MF_LCDATA.art[_MF_LCDATA.aru] != (Byte)51)
                {
                    Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2);
                    ut = (Byte)47;
                    return;
                }
            }
            // When the display fields at +53 (3 bytes), +58 (2) and +62 (5) all hold digits, and
            // the header bytes match this pattern, those fields are cleared to zero bytes. _77
            // then runs unless 35753 is 1.
            if(Display.IsNumericAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 53, 3) && Display.IsNumericAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 58, 2) && Display.IsNumericAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 62, 5) && (_MF_LCDATA.art[_MF_LCDATA.aru] == (Byte)48 || _MF_LCDATA.art[_MF_LCDATA.aru] == (Byte)51) && _MF_LCDATA.art[_MF_LCDATA.aru + 2] == (Byte)0 && (_MF_LCDATA.art[_MF_LCDATA.aru + 1] != (Byte)0 || _MF_LCDATA.art[_MF_LCDATA.aru + 3] != (Byte)0))
            {
                Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 53, (Byte)0, 3);
                Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 58, (Byte)0, 2);
                Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 62, (Byte)0, 5);
                if(_MF_LCWS[35753] != (Byte)1)
                    _MF_PERFORM_802794_77(ref _MF_LCDATA);
            }
            // Only a result equal to literal 324 lets _199 and _200 run. Any other result is
            // replaced by literal 735 with ut=46.
            if((Alphanumeric.CompareAlphaToAlpha(_MF_LCWS, 35296, _MF_LITBLOCK, 324, 2)) == 0)
            {
                _MF_PERFORM_802794_199(ref _MF_LCDATA);
                _MF_PERFORM_802794_200(ref _MF_LCDATA);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2);
                ut = (Byte)46;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_763(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // _186 is skipped only when 65152 holds 6. _765 runs in every case.
            if(_MF_LCWS[65152] != (Byte)6)
                _MF_PERFORM_802794_186(ref _MF_LCDATA);
            _MF_PERFORM_802794_765(ref _MF_LCDATA);
            if(_MF_LCWS[64573] != (Byte)0)
            {
                System.Buffer.BlockCopy(_MF_LCWS, 64680, _MF_LCWS, 64424, 8);
            }
            // The record is examined only when the result's first byte is 48 and the 32-bit value
            // at 64772 is nonzero.
            if(_MF_LCWS[35296] == (Byte)48 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 64772, 4) != 0u)
            {
                if(_MF_LCWS[64571] != (Byte)0)
                    _MF_PERFORM_802794_766(ref _MF_LCDATA);
                // 64577 is set by _764 when 64571 is nonzero. Zero here takes the _767 checking
                // path; nonzero takes the fixed 256-size path below.
                if((_MF_LCWS[64577]) == 0)
                {
                    _MF_PERFORM_802794_767(ref _MF_LCDATA);
                    if(Alphanumeric.CompareAlphaToAlpha(_MF_LCWS, 35296, _MF_LITBLOCK, 324, 2) == 0)
                    {
                        // On success, record +41 goes to both 64990 and 37443, and +44 goes to
                        // 64572.
                        _MF_LCWS[64990] = _MF_LCDATA.art[_MF_LCDATA.aru + 41];
                        _MF_LCWS[37443] = _MF_LCDATA.art[_MF_LCDATA.aru + 41];
                        _MF_LCWS[64572] = _MF_LCDATA.art[_MF_LCDATA.aru + 44];
                        // A mismatch between +45 and 64571 marks failure with ut=43, but the width
                        // setup below still runs.
                        if(_MF_LCDATA.art[_MF_LCDATA.aru + 45] != _MF_LCWS[64571])
                        {
                            ut = (Byte)43;
                            Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2);
                        }
                        // A mode of 8 or 12 in +43 takes the first width from +50 and runs _207.
                        // Any other mode gets _132's fixed widths and a size of 128 at 64424.
                        if(_MF_LCDATA.art[_MF_LCDATA.aru + 43] == (Byte)8 || _MF_LCDATA.art[_MF_LCDATA.aru + 43] == (Byte)12)
                        {
                            QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA.art[_MF_LCDATA.aru + 50], _MF_LCWS, 64912);
                            _MF_PERFORM_802794_207(ref _MF_LCDATA);
                        }
                        else
                        {
                            _MF_PERFORM_802794_132(ref _MF_LCDATA);
                            QuabeVex.COBOL.Program.Comp5.Store64bit(128L, _MF_LCWS, 64424);
                        }
                    }
                    else if(_MF_LCWS[37438] == (Byte)0 && (Alphanumeric.CompareAlphaToAlpha(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2)) == 0)
                    {
                        // A 735 failure with 37438 zero is turned back into success. 64981 and
                        // 64990 are cleared, 64772 is reset from literal 0, and 35296 gets literal
                        // 324.
                        _MF_LCWS[64981] = (Byte)0;
                        _MF_LCWS[64990] = (Byte)0;
                        Alphanumeric.CopyBlock(_MF_LCWS, 64772, _MF_LITBLOCK, 0, 4);
                        Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 324, 2);
                    }
                }
                else
                {
                    QuabeVex.COBOL.Program.Comp5.Store64bit(256L, _MF_LCWS, 64424);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_LCWS, 64772);
                    // _768 writes literal 3174 at +132, so records built there set 64572 to 0 and
                    // any other content sets it to 1.
                    if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 132, _MF_LITBLOCK, 3174, 2)) == 0)
                        _MF_LCWS[64572] = (Byte)0;
                    else
                        _MF_LCWS[64572] = (Byte)1;
                    // _768 stores 64571 as four display digits at +128, so a differing value means
                    // the record does not match; the failure is marked with ut=44.
                    if(Display.Load32bitU(_MF_LCDATA.art, _MF_LCDATA.aru + 128, 4) != _MF_LCWS[64571])
                    {
                        Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2);
                        ut = (Byte)44;
                    }
                }
            }
            // Even after a passing check, a zero value at 37372 fails the call with ut=45.
            if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 37372, 4) == 0u && _MF_LCWS[35296] == (Byte)48)
            {
                Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 735, 2);
                ut = (Byte)45;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_194(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // 37072 is set to 2 before _189 runs, only when 64971 is 1 and 64544 is nonzero.
            if((_MF_LCWS[64971]) == 1 && _MF_LCWS[64544] != (Byte)0)
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCWS, 37072);
                _MF_PERFORM_802794_189(ref _MF_LCDATA);
            }
            if((_MF_LCWS[35753] | (Byte)8) != (Byte)0)
            {
                // The 4 bytes at 64816 are copied to 35460 before _181 so that _181 sees them.
                System.Buffer.BlockCopy(_MF_LCWS, 64816, _MF_LCWS, 35460, 4);
                _MF_PERFORM_802794_181(ref _MF_LCDATA);
                // A zero 64-bit value at 35312 after _181 sets 35692 to 1 and 35296 to literal
                // 662.
                if((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCWS, 35312, 8)) == 0ul)
                {
                    _MF_LCWS[35692] = (Byte)1;
                    Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 662, 2);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_627(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // 35756 takes its value from 64993 before each _872/_873 pair, so every retry by _41
            // starts from the same value.
            _MF_LCWS[35756] = _MF_LCWS[64993];
            _MF_PERFORM_802794_872(ref _MF_LCDATA);
            _MF_PERFORM_802794_873(ref _MF_LCDATA);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_41(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // 38252 is a 260-byte area also filled by _768 (from 37464) and passed to
            // CBL_CHECK_FILE_EXIST by _879. Here it is loaded from 37732.
            System.Buffer.BlockCopy(_MF_LCWS, 37732, _MF_LCWS, 38252, 260);
            _MF_PERFORM_802794_627(ref _MF_LCDATA);
            // When the first attempt fails and 64544 is zero, one retry follows. 35753 changes
            // from 3 to 1, or else 35755 changes from 1 to 3 when bit 64 of 37448 is clear. The
            // retry's result is not checked here.
            if(_MF_LCWS[35296] != (Byte)48 && _MF_LCWS[64544] == (Byte)0)
            {
                if(_MF_LCWS[35753] == (Byte)3)
                {
                    _MF_LCWS[35753] = (Byte)1;
                    _MF_PERFORM_802794_627(ref _MF_LCDATA);
                }
                else if(_MF_LCWS[35755] == (Byte)1 && (_MF_LCWS[37448] & (Byte)64) == (Byte)0)
                {
                    _MF_LCWS[35755] = (Byte)3;
                    _MF_PERFORM_802794_627(ref _MF_LCDATA);
                }
            }
            // _878 runs whether or not the attempts succeeded.
            _MF_PERFORM_802794_878(ref _MF_LCDATA);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_192(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // 64971 is raised only when 64544 is zero and 35755 holds 3, which is the value _41's
            // second retry sets.
            if(_MF_LCWS[64544] == (Byte)0 && _MF_LCWS[35755] == (Byte)3)
                _MF_LCWS[64971] = (Byte)1;
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_762(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            _MF_LCWS[37088] = (Byte)1;
            if(_MF_LCWS[64544] != (Byte)0 && _MF_LCWS[37438] != (Byte)0 && _MF_LCWS[37426] != (Byte)0 && (_MF_LCWS[37435] & (Byte)32) == (Byte)0)
                _MF_LCWS[35753] = (Byte)(_MF_LCWS[35753] | (Byte)8u);
            _MF_PERFORM_802794_41(ref _MF_LCDATA);
            // 64816 is refreshed from 64820 after _41, whatever its outcome.
            System.Buffer.BlockCopy(_MF_LCWS, 64820, _MF_LCWS, 64816, 4);
            if(_MF_LCWS[35296] == (Byte)48)
            {
                _MF_PERFORM_802794_192(ref _MF_LCDATA);
                // A value of 11 at 65152 runs _46 and forces literal 662 into 35296, which also
                // excludes the _194 branch below.
                if(_MF_LCWS[65152] == (Byte)11)
                {
                    _MF_PERFORM_802794_46(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 662, 2);
                }
                if((_MF_LCWS[35753] & (Byte)8) != (Byte)0 && _MF_LCWS[65152] != (Byte)11)
                {
                    System.Buffer.BlockCopy(_MF_LCWS, 64820, _MF_LCWS, 64816, 4);
                    _MF_PERFORM_802794_194(ref _MF_LCDATA);
                }
            }
            // Results equal to literal 708 or 2977 are both mapped to literal 662.
            if(((Alphanumeric.CompareAlphaToAlpha(_MF_LCWS, 35296, _MF_LITBLOCK, 708, 2)) == 0) || ((Alphanumeric.CompareAlphaToAlpha(_MF_LCWS, 35296, _MF_LITBLOCK, 2977, 2)) == 0))
                Alphanumeric.CopyBlock(_MF_LCWS, 35296, _MF_LITBLOCK, 662, 2);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_770(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // _770 sets 35396 to 1 before _361, where _871 sets it to 128.
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCWS, 35396);
            _MF_PERFORM_802794_361(ref _MF_LCDATA);
            // The 64-bit counter at 35320 is incremented as unsigned, so 128 becomes 129. In the
            // default unchecked context, the maximum value wraps to 0.
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)((long)((ulong)Comp5.Load64bitU(_MF_LCWS, 35320, 8) + (ulong)(1ul))), _MF_LCWS, 35320);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_220(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            Byte timestampMode;
            // When xf() returns false, new date and time stamps are written. Otherwise the 14
            // bytes at 39896 are used.
            if(!(xf()))
            {
                timestampMode = _MF_LCWS[64979];
                if(timestampMode == (Byte)2)
                {
                    // The modulo keeps the last six date digits and eight time digits; a date
                    // value of 12345678 is stored as 345678. The 6- and 8-digit fields are
                    // adjacent, so the 14-byte copy from +53 takes both.
                    Display.Store32bitUU((uint)(Date.GetDate() % 1000000), _MF_LCDATA.art, _MF_LCDATA.aru + 53, 6);
                    Display.Store32bitUU((uint)(Date.GetTime() % 100000000), _MF_LCDATA.art, _MF_LCDATA.aru + 59, 8);
                    System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 53, _MF_LCWS, 64850, 14);
                    // Mode 2 sets 64836 from literal 3015 rather than from the record.
                    Alphanumeric.CopyBlock(_MF_LCWS, 64836, _MF_LITBLOCK, 3015, 14);
                }
                else if(timestampMode != (Byte)1)
                {
                    // Every mode except 1 and 2 stamps at +22 and +28 and also copies record +8
                    // into 64836. Mode 1 writes nothing in this branch.
                    Display.Store32bitUU((uint)(Date.GetDate() % 1000000), _MF_LCDATA.art, _MF_LCDATA.aru + 22, 6);
                    Display.Store32bitUU((uint)(Date.GetTime() % 100000000), _MF_LCDATA.art, _MF_LCDATA.aru + 28, 8);
                    System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 22, _MF_LCWS, 64850, 14);
                    System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 8, _MF_LCWS, 64836, 14);
                }
            }
            else
            {
                timestampMode = _MF_LCWS[64979];
                if(timestampMode == (Byte)2)
                    System.Buffer.BlockCopy(_MF_LCWS, 39896, _MF_LCDATA.art, _MF_LCDATA.aru + 53, 14);
                else if(timestampMode != (Byte)1)
                    System.Buffer.BlockCopy(_MF_LCWS, 39896, _MF_LCDATA.art, _MF_LCDATA.aru + 22, 14);
                // In this branch 64850 is always filled from 39896, whatever the mode.
                System.Buffer.BlockCopy(_MF_LCWS, 39896, _MF_LCWS, 64850, 14);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_219(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // Zero-fills 16384 bytes from aru, so the caller's buffer must hold that many bytes
            // past aru.
            Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru, (Byte)0, 16384);
            _MF_PERFORM_802794_220(ref _MF_LCDATA);
            // With xg() false, +8 copies the stamp at +22. For modes 1 and 2, _220 did not write
            // +22, so the copy is still zero bytes.
            if(xg())
                System.Buffer.BlockCopy(_MF_LCWS, 39912, _MF_LCDATA.art, _MF_LCDATA.aru + 8, 14);
            else
                System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 22, _MF_LCDATA.art, _MF_LCDATA.aru + 8, 14);
            // This overwrites whatever _220 put in 64836 with the final +8 value.
            System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 8, _MF_LCWS, 64836, 14);
            System.Buffer.BlockCopy(_MF_LCWS, 28928, _MF_LCDATA.art, _MF_LCDATA.aru + 108, 4);
            Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 36, _MF_LITBLOCK, 291, 2);
            _MF_LCDATA.art[_MF_LCDATA.aru + 38] = (Byte)0;
            _MF_LCDATA.art[_MF_LCDATA.aru + 39] = _MF_LCWS[64969];
            // The counters are stored big-endian here, and _199 reads them back with
            // LoadBigEndian32.
            StoreBigEndian32(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 37372, 4), _MF_LCDATA.art, _MF_LCDATA.aru + 54);
            StoreBigEndian32(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 37368, 4), _MF_LCDATA.art, _MF_LCDATA.aru + 58);
            _MF_LCDATA.art[_MF_LCDATA.aru + 76] = _MF_LCWS[64980];
            _MF_LCDATA.art[_MF_LCDATA.aru + 78] = _MF_LCWS[64578];
            _MF_LCDATA.art[_MF_LCDATA.aru + 48] = _MF_LCWS[37438];
            // The first four bytes come from literal 3176 when 37372 is below 4095, and from
            // literal 3180 otherwise.
            if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 37372, 4) < 4095u)
                Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 3176, 4);
            else
                Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 3180, 4);
            // +44 and +45 are filled only when 64969 is at most 1; otherwise they stay zero from
            // the fill.
            if(_MF_LCWS[64969] <= (Byte)1)
            {
                _MF_LCDATA.art[_MF_LCDATA.aru + 44] = _MF_LCWS[64572];
                _MF_LCDATA.art[_MF_LCDATA.aru + 45] = _MF_LCWS[64571];
            }
            _MF_LCDATA.art[_MF_LCDATA.aru + 41] = _MF_LCWS[64990];
            _MF_LCDATA.art[_MF_LCDATA.aru + 42] = _MF_LCWS[65074];
            // +43 receives the same mode that _220 tested. _763 later reads it, expecting 8 or 12
            // for the _207 path.
            _MF_LCDATA.art[_MF_LCDATA.aru + 43] = _MF_LCWS[64979];
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_768(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // Fills the record with byte 32, whereas _219 fills with zero bytes.
            Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru, (Byte)32, 16384);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3132, _MF_LCDATA.art, _MF_LCDATA.aru, 42, 50);
            // The name area at 38252 is loaded before _857 and _859, and its first 20 bytes go to
            // +50.
            System.Buffer.BlockCopy(_MF_LCWS, 37464, _MF_LCWS, 38252, 260);
            _MF_PERFORM_802794_857(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(_MF_LCWS, 39038, _MF_LITBLOCK, 696, 2);
            _MF_PERFORM_802794_859(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_LCWS, 38252, _MF_LCDATA.art, _MF_LCDATA.aru + 50, 20);
            Display.Store32bitUU((uint)(Date.GetDate() % 1000000), _MF_LCDATA.art, _MF_LCDATA.aru + 70, 6);
            Display.Store32bitUU((uint)(Date.GetTime() % 100000000), _MF_LCDATA.art, _MF_LCDATA.aru + 76, 8);
            // _763 later compares these four digits at +128 with 64571.
            Display.Store32bitUU((uint)_MF_LCWS[64571], _MF_LCDATA.art, _MF_LCDATA.aru + 128, 4);
            // _763 tests this literal at +132 to choose the value of 64572.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 3174, _MF_LCDATA.art, _MF_LCDATA.aru + 132, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 134, _MF_LITBLOCK, 3184, 12);
            // The modulo keeps six digits, so 1234567 is stored as 234567.
            Display.Store32bitUU((uint)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 37372, 4) % 1000000), _MF_LCDATA.art, _MF_LCDATA.aru + 146, 6);
            Display.Store32bitUU((uint)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 37368, 4) % 1000000), _MF_LCDATA.art, _MF_LCDATA.aru + 152, 6);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3196, _MF_LCDATA.art, _MF_LCDATA.aru + 240, 15, 16);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_871(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // _764 resets 64680 from the same 8-byte literal at 2590.
            Alphanumeric.CopyBlock(_MF_LCWS, 35320, _MF_LITBLOCK, 2590, 8);
            QuabeVex.COBOL.Program.Comp5.Store32bit(128, _MF_LCWS, 35396);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_77(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            _MF_PERFORM_802794_871(ref _MF_LCDATA);
            _MF_PERFORM_802794_361(ref _MF_LCDATA);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_764(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWS, 64680, _MF_LITBLOCK, 2590, 8);
            // A record is built only when 64772 is nonzero. A zero 64571 gives _219's record with
            // size 128. Otherwise 64577 is raised, _768 and _769 run, and the size fields get 256.
            if(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCWS, 64772, 4) != 0u)
            {
                if((_MF_LCWS[64571]) == 0)
                {
                    _MF_PERFORM_802794_219(ref _MF_LCDATA);
                    _MF_PERFORM_802794_77(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Comp5.Store64bit(128L, _MF_LCWS, 64680);
                }
                else
                {
                    _MF_LCWS[64577] = (Byte)1;
                    _MF_PERFORM_802794_768(ref _MF_LCDATA);
                    _MF_PERFORM_802794_769(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Comp5.Store64bit(256L, _MF_LCWS, 64680);
                    Comp5.Store32bit(256, _MF_LCWS, 64772);
                }
            }
            // When 64985 is 1, 35320 is loaded from 64680 and record byte 0 from 64960 before
            // _770. A successful _770 increments the value, and it is copied back, so 128 becomes
            // 129.
            if(_MF_LCWS[35296] == (Byte)48 && _MF_LCWS[64985] == (Byte)1)
            {
                System.Buffer.BlockCopy(_MF_LCWS, 64680, _MF_LCWS, 35320, 8);
                System.Buffer.BlockCopy(_MF_LCWS, 64960, _MF_LCDATA.art, _MF_LCDATA.aru, 1);
                _MF_PERFORM_802794_770(ref _MF_LCDATA);
                if(_MF_LCWS[35296] == (Byte)48)
                    System.Buffer.BlockCopy(_MF_LCWS, 35320, _MF_LCWS, 64680, 8);
            }
            // 64424 always receives the final size from 64680, and 64549 is set to 20 on every
            // path.
            System.Buffer.BlockCopy(_MF_LCWS, 64680, _MF_LCWS, 64424, 8);
            _MF_LCWS[64549] = (Byte)20;
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_132(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // Sets six widths (4, 4, 2, 6, 2, 2) from 64912 onward. The 8/12 mode path in _763
            // sets only 64912 itself.
            QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_LCWS, 64912);
            QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_LCWS, 64916);
            QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCWS, 64920);
            QuabeVex.COBOL.Program.Comp5.Store32bit(6, _MF_LCWS, 64924);
            QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCWS, 64928);
            QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCWS, 64932);
            // Offsets are 4 bytes wide (64912), so the data and index files may grow to 4 GB: the
            // limits that 143 and 144 hold the end positions (64672, 64688) below.
            QuabeVex.COBOL.Program.Comp5.Store64bit(0x100000000L, _MF_LCWS, 64656);
            QuabeVex.COBOL.Program.Comp5.Store64bit(0x100000000L, _MF_LCWS, 64664);
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_879(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Byte[] _MF_LCWS = _MF_WSBLOCK;
            // The integer result is stored big-endian in 4 bytes at 15464. The uint cast keeps a
            // negative result as its bit pattern.
            StoreBigEndian32((uint)QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(_MF_LCWS, 38252, 260, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCWS, 35664, 16, -1744830464)), _MF_LCWS, 15464);
        }
    }
}
