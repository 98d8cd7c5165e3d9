/*
 * Builds one record in working storage and copies it into the buffer whose address is held at
 * 18152. The record is a fixed 85-byte header at 16880, followed by a name at 16965 that may lose
 * a matched leading prefix, followed by trailing data reached through aok, aos and aoq. The
 * finished record is handed to _MF_PERFORM_496014_20. All state lives in the shared _MF_WSBLOCK
 * array and the _MF_LCDATA fields, which the other _MF_PERFORM_496014_ methods also read and
 * write, so the order of calls matters. The 4-byte status at 15464 is reset to the literal at
 * _MF_LITBLOCK offset 0, and later steps run only while it still equals that literal. Lengths
 * stored inside the record use the big-endian helpers at the end, while counters and pointers go
 * through Comp5.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Every return path yields true, so callers learn nothing from the result; what matters is
        /// the side effects on working storage and _MF_LCDATA. The method first chooses aoc/aod,
        /// either from the pointer at 22208 or from a 1-based table entry. It may leave early
        /// through _MF_PERFORM_496014_17 or _MF_PERFORM_496014_18. Otherwise it builds the record,
        /// appends it, then updates counters and runs follow-up performs according to the status
        /// and the value at 15540.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_496014_124(ref GARDELIO._MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // _MF_PERFORM_496014_1 runs only while the 32-bit value at 15480 is zero, before
            // anything below reads the shared state.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(15480)), 4) == ((uint)(0u))) {
                this._MF_PERFORM_496014_1(ref _MF_LCDATA);
            }

            QuabeVex.COBOL.Program.Reference REF1;
            // The type byte at aok+4 chooses which flag byte is tested: for type 0 bit 0x80 of
            // byte 125, for type 1 bit 0x80 of byte 31. The first branch is taken only when the
            // chosen bit is clear; any other type byte falls to the later branches.
            if (((_MF_LCDATA.aok[_MF_LCDATA.aol + 4]) == ((byte)(0)) 
                        && ((_MF_LCDATA.aok[_MF_LCDATA.aol + 125] & 128) != ((int)(128))))
                || ((_MF_LCDATA.aok[_MF_LCDATA.aol + 4]) == ((byte)(1)) 
                        && ((_MF_LCDATA.aok[_MF_LCDATA.aol + 31] & 128) != ((int)(128))))) {
                // Turns the 64-bit value at 22208 into a byte array and index pair, kept in
                // aoc/aod for every later read of that area.
                REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, ((int)(22208)), 8))), 0, this);
                _MF_LCDATA.aoc = REF1.Bytes;
                _MF_LCDATA.aod = REF1.Index;
                // The early return needs all three tests in order: the value 3 at aoc+8, 12 bytes
                // at aoc+48 equal to the repeated literal at 651, and then _MF_PERFORM_496014_17
                // returning true. If any test fails, control falls through to record building with
                // this aoc.
                if ((((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) == ((uint)(3u))) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, GARDELIO._MF_LITBLOCK, ((int)(651)), 12, ((byte)(1))) == ((int)(0))))) 
                            && this._MF_PERFORM_496014_17(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else  if ((_MF_LCDATA.anc == ((uint)(0u)))) {
                // When the value at 15540 is 3 or less, 4 is stored at 17652 before
                // _MF_PERFORM_496014_18 runs; the method returns either way.
                if (((uint)(3u) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(15540)), 4))) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK, ((int)(17652)));
                    this._MF_PERFORM_496014_18(ref _MF_LCDATA);
                }
                return true;
            }
            else {
                // _MF_PERFORM_496014_10 may set 17696; a nonzero result there ends the method the
                // same way as the anc == 0 branch.
                this._MF_PERFORM_496014_10(ref _MF_LCDATA);
                if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4)) != ((uint)(0u)))) {
                    if (((uint)(3u) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(15540)), 4))) {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK, ((int)(17652)));
                        this._MF_PERFORM_496014_18(ref _MF_LCDATA);
                    }
                    return true;
                }
                else {
                    // The table in any/anz has 24-byte entries starting 8 bytes in, indexed from 1
                    // by the value at 17792. For example, index 3 reads the pointer at anz + 8 +
                    // 48.
                    REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 8 + (((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17792)), 4))) - 1) * 24, 8))), 0, this);
                    _MF_LCDATA.aoc = REF1.Bytes;
                    _MF_LCDATA.aod = REF1.Index;
                }
            }

            // Countdown at 17900, here only when 17904 holds 1. A count of 1 runs
            // _MF_PERFORM_496014_4 without changing the count, while a larger count is
            // decremented, so 3 becomes 2 on this pass.
            if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17904)), 4)) == ((uint)(1u))) 
                        && (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17900)), 4) != ((uint)(0u)))) {
                if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17900)), 4)) == ((uint)(1u)))) {
                    this._MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17900)), 4))) - 1, _MF_WSBLOCK, ((int)(17900)));
                }
            }

            // Resets the status to the literal at offset 0; every later "status still equals
            // offset 0" test compares against this value.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 0, 4);
            // Names longer than 260 bytes set the status from the literal at 2608 and skip all
            // record building; 260 is also the size of every conversion buffer used below.
            if (((uint)(_MF_LCDATA.anp) > ((uint)(260)))) {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 2608, 4);
            }
            else {
                // Fills the fixed header fields at 16882 through 16957 from _MF_LCDATA. The copies
                // write disjoint ranges, so their order among themselves does not matter.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16882, GARDELIO._MF_LITBLOCK, 2639, 2);
                GARDELIO.StoreBinary32(_MF_WSBLOCK, 16884, ((int)(_MF_LCDATA.anc)));
                System.Buffer.BlockCopy(_MF_LCDATA.amy, _MF_LCDATA.amz, _MF_WSBLOCK, 16917, 8);
                System.Buffer.BlockCopy(_MF_LCDATA.ang, _MF_LCDATA.anh, _MF_WSBLOCK, 16939, 14);
                System.Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, _MF_WSBLOCK, 16925, 14);
                System.Buffer.BlockCopy(_MF_LCDATA.anl, _MF_LCDATA.anm + 5, _MF_WSBLOCK, 16957, 2);
                System.Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 60, _MF_WSBLOCK, 16953, 4);
                // The name length anp, stored big-endian at 16961, is the working length that
                // prefix stripping reduces and every later name copy uses.
                GARDELIO.StoreBinary16(_MF_WSBLOCK, 16961, ((int)(_MF_LCDATA.anp)));
                if (((((int)(1)) == ((int)(this.ou))))) {
                    // Prefix handling splits on whether the name's first byte is 34: such names
                    // are compared after conversion, other names are compared raw.
                    if (((_MF_LCDATA.ann[_MF_LCDATA.ano]) == ((byte)(34)))) {
                        this.oy = ((byte)(0));
                        // Each conversion writes its return into 15464, so only the third call's
                        // return survives there, and the prefix-match path resets it at 98.
                        GARDELIO.StoreBinary32(_MF_WSBLOCK, 15464, QuabeVex.COBOL.Runtime.FileNameAPI.CBL_FILENAME_CONVERT(ref this.oy, new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 27352, 260, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 27876, 260, -1744830464), ((uint)(260u)), ((uint)(260u))));
                        GARDELIO.StoreBinary32(_MF_WSBLOCK, 15464, QuabeVex.COBOL.Runtime.FileNameAPI.CBL_FILENAME_CONVERT(ref this.oy, new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 27612, 260, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 28136, 260, -1744830464), ((uint)(260u)), ((uint)(260u))));
                        GARDELIO.StoreBinary32(_MF_WSBLOCK, 15464, QuabeVex.COBOL.Runtime.FileNameAPI.CBL_FILENAME_CONVERT(ref this.oy, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ann, _MF_LCDATA.ano, 4096, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 28396, 260, -1744830464), ((uint)(260u)), ((uint)(260u))));
                        // When the first prefix starts with byte 34, the compare length at 27872
                        // is cut by 2. The matched path adds it back below; the unmatched path
                        // does not.
                        if (((_MF_WSBLOCK[27352]) == ((byte)(34)))) {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))) - 2, _MF_WSBLOCK, 27872);
                        }

                        if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 28396, _MF_WSBLOCK, 27876, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))))) == ((int)(0))) 
                                    || ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 28396, _MF_WSBLOCK, 28136, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))))) == ((int)(0)))) {
                            // The stored name length drops by the prefix length; for example, a
                            // 40-byte name with a 12-byte prefix leaves 28.
                            GARDELIO.StoreBinary16(_MF_WSBLOCK, 16961, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))));
                            // The rest of the converted name after the prefix goes to 28656 as a
                            // staging area before it is placed at 16965.
                            System.Buffer.BlockCopy(_MF_WSBLOCK, 28396 + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))), _MF_WSBLOCK, 28656, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                            // Unless the prefix started with byte 34, the remaining length minus 2
                            // is framed by the literal byte at 988 at both ends. For length 28
                            // this writes one byte at 16965, 26 bytes at 16966, and one byte at
                            // 16992.
                            if (((_MF_WSBLOCK[27352]) != ((byte)(34)))) {
                                System.Buffer.BlockCopy(GARDELIO._MF_LITBLOCK, 988, _MF_WSBLOCK, 16965, 1);
                                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 28656, _MF_WSBLOCK, 16965 + 1, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - 2, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - 2);
                                System.Buffer.BlockCopy(GARDELIO._MF_LITBLOCK, 988, _MF_WSBLOCK, 16965 + (GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - 1), 1);
                            }
                            else {
                                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 28656, _MF_WSBLOCK, 16965, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - 2, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - 2);
                            }

                            // Clears whatever the conversions left in the status, so record
                            // appending below can proceed.
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 0, 4);
                            // The stored length loses 2 more unless the first byte now at 16965 is
                            // 34.
                            if (((_MF_WSBLOCK[16965]) != ((byte)(34)))) {
                                GARDELIO.StoreBinary16(_MF_WSBLOCK, 16961, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - 2);
                            }

                            // Restores the prefix length at 27872 so the cut made for the
                            // comparison does not persist.
                            if (((_MF_WSBLOCK[27352]) == ((byte)(34)))) {
                                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))) + 2, _MF_WSBLOCK, 27872);
                            }
                        }
                        else {
                            // When neither prefix matches, the unconverted name goes straight
                            // into the entry at 16965.
                            System.Buffer.BlockCopy(_MF_LCDATA.ann, _MF_LCDATA.ano, _MF_WSBLOCK, 16965, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                        }
                    }
                    else {
                        // Raw name compared against the unconverted prefixes at 27352 and 27612
                        // for the prefix length; on a match the name is copied without those
                        // leading bytes.
                        if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ann, _MF_LCDATA.ano, _MF_WSBLOCK, 27352, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))))) == ((int)(0))) 
                                    || ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ann, _MF_LCDATA.ano, _MF_WSBLOCK, 27612, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))))) == ((int)(0)))) {
                            GARDELIO.StoreBinary16(_MF_WSBLOCK, 16961, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961) - ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))));
                            System.Buffer.BlockCopy(_MF_LCDATA.ann, _MF_LCDATA.ano + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(27872)), 4))), _MF_WSBLOCK, 16965, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                        }
                        else {
                            System.Buffer.BlockCopy(_MF_LCDATA.ann, _MF_LCDATA.ano, _MF_WSBLOCK, 16965, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                        }
                    }
                }
                else {
                    System.Buffer.BlockCopy(_MF_LCDATA.ann, _MF_LCDATA.ano, _MF_WSBLOCK, 16965, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                }

                // When aok is null the record gets the short trailer from the literal at 696 and
                // goes to _MF_PERFORM_496014_21 instead of being appended here.
                if (_MF_LCDATA.aok != null) {
                    // Type byte 0 takes the 2-byte trailer length from literal 2641 and pointers
                    // from aok+79/+87; any other type uses literal 2643 and aok+184/+192. In both
                    // cases the byte at aok+5 lands in 17696.
                    if (((_MF_LCDATA.aok[_MF_LCDATA.aol + 4]) == ((byte)(0)))) {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16963, GARDELIO._MF_LITBLOCK, 2641, 2);
                        REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.aok, _MF_LCDATA.aol + 79, 8))), 0, this);
                        _MF_LCDATA.aos = REF1.Bytes;
                        _MF_LCDATA.aot = REF1.Index;
                        REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.aok, _MF_LCDATA.aol + 87, 8))), 0, this);
                        _MF_LCDATA.aoq = REF1.Bytes;
                        _MF_LCDATA.aor = REF1.Index;
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(_MF_LCDATA.aok[_MF_LCDATA.aol + 5])), _MF_WSBLOCK, 17696);
                    }
                    else {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16963, GARDELIO._MF_LITBLOCK, 2643, 2);
                        REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.aok, _MF_LCDATA.aol + 184, 8))), 0, this);
                        _MF_LCDATA.aos = REF1.Bytes;
                        _MF_LCDATA.aot = REF1.Index;
                        REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.aok, _MF_LCDATA.aol + 192, 8))), 0, this);
                        _MF_LCDATA.aoq = REF1.Bytes;
                        _MF_LCDATA.aor = REF1.Index;
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(_MF_LCDATA.aok[_MF_LCDATA.aol + 5])), _MF_WSBLOCK, 17696);
                    }

                    // Only when the byte at aok+5 is 2 are extra parts appended. The aos part
                    // takes its length from the big-endian 16-bit value at aos, and the aoq part
                    // is a fixed 256 bytes; a null reference gives that part the offset-0 literal
                    // instead.
                    if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4)) == ((uint)(2u)))) {
                        if (((_MF_LCDATA.aos != null))) {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(GARDELIO.LoadBinary16(_MF_LCDATA.aos, _MF_LCDATA.aot), _MF_WSBLOCK, 17696);
                        }
                        else {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 17696, GARDELIO._MF_LITBLOCK, 0, 4);
                        }

                        if (((_MF_LCDATA.aoq != null))) {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_WSBLOCK, 17700);
                        }
                        else {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 17700, GARDELIO._MF_LITBLOCK, 0, 4);
                        }
                    }
                    else {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 17696, GARDELIO._MF_LITBLOCK, 0, 4);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 17700, GARDELIO._MF_LITBLOCK, 0, 4);
                    }

                    // Total size at 17988 = pe + name length + trailer length + both extra
                    // lengths. For example, pe 100, name 28, trailer 6, aos 10 and aoq 256 sum to
                    // 400, and a total above od runs _MF_PERFORM_496014_19 first.
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, this.pe);
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988) + GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988) + GARDELIO.LoadBinary16(_MF_WSBLOCK, 16963));
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988) + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4))));
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988) + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17700)), 4))));
                    if (((uint)(GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988)) > this.od)) {
                        this._MF_PERFORM_496014_19(ref _MF_LCDATA);
                    }

                    // _MF_PERFORM_496014_19 can change the status, so the append happens only if
                    // it still equals the offset-0 literal.
                    if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 0, 4) == ((int)(0))))) {
                        REF1 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, ((int)(18152)), 8))), 0, this);
                        _MF_LCDATA.aom = REF1.Bytes;
                        _MF_LCDATA.aon = REF1.Index;
                        // The name goes right after the 85 header bytes in the target; 17704 then
                        // tracks the running write offset, e.g. 85 + 28 = 113.
                        System.Buffer.BlockCopy(_MF_WSBLOCK, 16965, _MF_LCDATA.aom, _MF_LCDATA.aon + 85, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                        QuabeVex.COBOL.Program.Comp5.Store32bit(85, _MF_WSBLOCK, 17704);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4))) + GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961), _MF_WSBLOCK, 17704);
                        System.Buffer.BlockCopy(_MF_LCDATA.aok, _MF_LCDATA.aol, _MF_LCDATA.aom, _MF_LCDATA.aon + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4))), GARDELIO.LoadBinary16(_MF_WSBLOCK, 16963));
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4))) + GARDELIO.LoadBinary16(_MF_WSBLOCK, 16963), _MF_WSBLOCK, 17704);
                        if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4)) != ((uint)(0u)))) {
                            System.Buffer.BlockCopy(_MF_LCDATA.aos, _MF_LCDATA.aot, _MF_LCDATA.aom, _MF_LCDATA.aon + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4))), ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4))));
                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4))), _MF_WSBLOCK, 17704);
                            // The trailer length at 16963 grows by each appended part, so it ends
                            // as the full length of everything after the name.
                            GARDELIO.StoreBinary16(_MF_WSBLOCK, 16963, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16963) + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17696)), 4))));
                        }

                        if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17700)), 4)) != ((uint)(0u)))) {
                            System.Buffer.BlockCopy(_MF_LCDATA.aoq, _MF_LCDATA.aor, _MF_LCDATA.aom, _MF_LCDATA.aon + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4))), ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17700)), 4))));
                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17704)), 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17700)), 4))), _MF_WSBLOCK, 17704);
                            GARDELIO.StoreBinary16(_MF_WSBLOCK, 16963, GARDELIO.LoadBinary16(_MF_WSBLOCK, 16963) + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17700)), 4))));
                        }

                        // The header is copied last so that it carries the final lengths at 16961
                        // and 16963.
                        System.Buffer.BlockCopy(_MF_WSBLOCK, 16880, _MF_LCDATA.aom, _MF_LCDATA.aon, 85);
                        this._MF_PERFORM_496014_20(ref _MF_LCDATA);
                    }
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16963, GARDELIO._MF_LITBLOCK, 696, 2);
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, this.pe);
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988) + GARDELIO.LoadBinary16(_MF_WSBLOCK, 16961));
                    GARDELIO.StoreBinary32(_MF_WSBLOCK, 17988, GARDELIO.LoadBinary32(_MF_WSBLOCK, 17988) + GARDELIO.LoadBinary16(_MF_WSBLOCK, 16963));
                    this._MF_PERFORM_496014_21(ref _MF_LCDATA);
                }

                if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 0, 4) == ((int)(0))))) {
                    // The 4 bytes at aoc+20 replace aoc+60 only after a record was written; the
                    // header above already took the old aoc+60 value.
                    System.Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.aoc, _MF_LCDATA.aod + 60, 4);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17888)), 4))) + 1, _MF_WSBLOCK, 17888);
                    // A big-endian 32-bit value at aoc+56 is compared with a Comp5 value at
                    // aoc+1148; exceeding it runs _MF_PERFORM_496014_22.
                    if (((uint)(GARDELIO.LoadBinary32(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56)) > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))) {
                        this._MF_PERFORM_496014_22(ref _MF_LCDATA);
                    }
                }

                // The same countdown as above, but here it does not depend on 17904.
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17900)), 4) != ((uint)(0u))) {
                    if (((uint)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17900)), 4)) == ((uint)(1u)))) {
                        this._MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(17900)), 4))) - 1, _MF_WSBLOCK, ((int)(17900)));
                    }
                }

                // An unsigned value is never below 0, so this runs only when the value at 15540 is
                // exactly 0.
                if (((uint)(0u) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(15540)), 4))) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK, ((int)(17652)));
                    this._MF_PERFORM_496014_6(ref _MF_LCDATA);
                }

                // A status that differs from the offset-0 literal, together with a value of 3 or
                // less at 15540, runs _MF_PERFORM_496014_5; this can follow the
                // _MF_PERFORM_496014_6 call above in the same pass.
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 0, 4) != ((int)(0))) 
                            && ((uint)(3u) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, ((int)(15540)), 4))) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK, ((int)(17652)));
                    this._MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
            }

            return true;
        }

        /// <summary>
        /// Sets oe to 4096 before _MF_PERFORM_496014_11, which runs while that value is in place.
        /// If the status then still equals the offset-0 literal, the buffer at 18120 is bound to
        /// aox/aoy and its address is copied to 27336. After that, 37 bytes from 27296 are zeroed,
        /// ending at 27332 before the copied address, and oe bytes of the buffer are cleared; ow
        /// takes the same value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_496014_16(ref GARDELIO._MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            this.oe = ((uint)(4096u));
            this._MF_PERFORM_496014_11(ref _MF_LCDATA);
            if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, GARDELIO._MF_LITBLOCK, 0, 4) == ((int)(0))))) {
                QuabeVex.COBOL.Program.Reference REF2 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, ((int)(18120)), 8))), 0, this);
                _MF_LCDATA.aox = REF2.Bytes;
                _MF_LCDATA.aoy = REF2.Index;
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, ((int)(18120)), 8))), _MF_WSBLOCK, 27336);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 27296, ((byte)(0)), ((int)(37)));
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.aox, _MF_LCDATA.aoy, ((byte)(0)), ((int)(this.oe)));
                this.ow = ((uint)(this.oe));
            }
        }

        /// <summary>
        /// Reads a big-endian unsigned 16-bit value, so bytes 0x01 0x04 give 260; the result is
        /// always between 0 and 65535.
        /// </summary>
        private static int LoadBinary16(byte[] buffer, int offset) {
            return (buffer[offset] << 8) + buffer[offset + 1];
        }

        /// <summary>
        /// Addition binds tighter than the shift, so each byte is shifted into place in big-endian
        /// order. A first byte of 0x80 or more gives a negative int, which callers cast to uint.
        /// </summary>
        private static int LoadBinary32(byte[] buffer, int offset) {
            return (((buffer[offset] << 8) + buffer[offset + 1] << 8) + buffer[offset + 2] << 8) + buffer[offset + 3];
        }

        /// <summary>
        /// Keeps only the low 16 bits of value: 260 becomes 0x01 0x04, and -2 becomes 0xFF 0xFE,
        /// which LoadBinary16 reads back as 65534.
        /// </summary>
        private static void StoreBinary16(byte[] buffer, int offset, int value) {
            buffer[offset + 1] = ((byte)(value));
            buffer[offset] = ((byte)(value >> 8));
        }

        /// <summary>
        /// Writes value big-endian, most significant byte at offset, matching LoadBinary32.
        /// </summary>
        private static void StoreBinary32(byte[] buffer, int offset, int value) {
            buffer[offset + 3] = ((byte)(value));
            buffer[offset + 2] = ((byte)(value >> 8));
            buffer[offset + 1] = ((byte)(value >> 16));
            buffer[offset] = ((byte)(value >> 24));
        }
    }
}
