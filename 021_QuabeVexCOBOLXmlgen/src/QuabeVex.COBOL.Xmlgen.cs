/*
 * Writes bytes into a target buffer at a running position, which is kept as a 4-byte value at the
 * start of _MF_TLBLOCK, after first checking that the projected end position fits.
 * _MF_PERFORM_169780_50 decodes a signed big-endian value from data.ai, then takes one of two
 * paths depending on whether data.g is null. On each path, _MF_PERFORM_169780_22 estimates data.ap
 * from the current position plus lengths and flags, and _MF_PERFORM_169780_40 compares that
 * estimate with data.an. On overflow, data.ah becomes 400 and _MF_PERFORM_169780_20 runs.
 * Otherwise the writing steps call AppendBytes and AppendAlpha, which advance the stored position
 * by exactly the count written.
 */
namespace QuabeVex.COBOL.Xmlgen {
    using System;
    using QuabeVex.COBOL.Program;
    
    
    public partial class xmlchk : QuabeVex.COBOL.Program.IObjectControl {

        /// <summary>
        /// Returns the 2-byte value at offset, or the 2-byte value at fallbackOffset when the first
        /// is zero; for example, 0 at offset 28 and 5 at offset 30 gives 5. When both are zero it
        /// returns 0, which callers treat as nothing to add.
        /// </summary>
        private static uint LoadLengthOrFallback(byte[] block, int offset, int fallbackOffset) {
            uint length = Comp5.Load32bitU(block, offset, 2);
            if (length != 0u) {
                return length;
            }
            return Comp5.Load32bitU(block, fallbackOffset, 2);
        }

        /// <summary>
        /// Copies length bytes to _MF_LNKO_TGT plus the stored position, then writes back position
        /// plus length, so consecutive calls lay their bytes end to end.
        /// </summary>
        private static void AppendBytes(ref _MF_LCTYPE_1 data, byte[] source, int sourceOffset, int length) {
            int position = (int)Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
            Buffer.BlockCopy(source, sourceOffset, data._MF_LINK_TGT, data._MF_LNKO_TGT + position, length);
            Comp5.Store32bit((int)Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + length, data._MF_TLBLOCK, 0);
        }

        /// <summary>
        /// Moves bytes through Alphanumeric.MoveAlphaToAlpha, but advances the position by count
        /// rather than sourceLength. _MF_PERFORM_169780_25 passes sourceLength 1000 with a smaller
        /// count.
        /// </summary>
        private static void AppendAlpha(ref _MF_LCTYPE_1 data, byte[] source, int sourceOffset, int sourceLength, int count) {
            int position = (int)Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
            Alphanumeric.MoveAlphaToAlpha(source, sourceOffset, data._MF_LINK_TGT, data._MF_LNKO_TGT + position, sourceLength, count);
            Comp5.Store32bit((int)Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + count, data._MF_TLBLOCK, 0);
        }

        /// <summary>
        /// Sets data.ap to the current position plus the bytes the chosen writing path will add,
        /// then returns _MF_PERFORM_169780_40's result. A true result means the limit was exceeded
        /// and _MF_PERFORM_169780_20 has already run.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_169780_22(ref _MF_LCTYPE_1 data) {
            if (data.g == null && data.j == null) {
                // Example: position 10, am 4, flag 3025 set, flag 3029 clear, prefix length 3
                // gives 10+4+2+1+(1+3) = 21. This matches the 11 bytes _MF_PERFORM_169780_25
                // writes for the same inputs.
                data.ap = Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + data.am + 2u;
                if (data._MF_LCBLOCK[3025] != 0) {
                    data.ap += 1u;
                }
                if (data._MF_LCBLOCK[3029] != 0) {
                    data.ap += 1u;
                }
                uint prefixLength = LoadLengthOrFallback(data._MF_TLBLOCK, 28, 30);
                if (prefixLength != 0u) {
                    data.ap += 1u + prefixLength;
                }
            } else if (data._MF_LCBLOCK[3026] != 0 && data._MF_TLBLOCK[8] == 0) {
                if (data._MF_LCBLOCK[3021] != 0) {
                    // ak is overwritten from al before use, so this estimate depends on al.
                    // Example: al 3, am 4, position 10 gives 6+4+8+10 = 28.
                    Comp5.Store32bit(1, data._MF_LCBLOCK, 3008);
                    data.ak = data.al;
                    data.ap = 2u * data.ak + data.am + 8u + Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
                } else {
                    if (data.am != 0u && data._MF_LCBLOCK[3027] == 0) {
                        data.ap = data.am + 4u + Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + data.ak;
                    } else {
                        data.ap = Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + data.ak;
                    }
                    data.ap += Comp5.Load32bitU(data._MF_LCBLOCK, 3016, 4);
                    data.ap += data._MF_LCBLOCK[3023];
                }
                if (data._MF_LCBLOCK[3025] != 0) {
                    data.ap += 1u;
                }
            } else {
                if (data._MF_LCBLOCK[3021] != 0) {
                    Comp5.Store32bit(1, data._MF_LCBLOCK, 3008);
                    data.ak = data.al;
                    // Example: am 4, al 3, position 10 gives 2*(4+3)+13+10 = 37.
                    data.ap = 2u * (data.am + data.ak) + 13u + Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
                } else {
                    data.ap = 2u * data.am + 5u + Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + data.ak;
                    data.ap += Comp5.Load32bitU(data._MF_LCBLOCK, 3016, 4);
                    data.ap += data._MF_LCBLOCK[3023];
                }
                if (data._MF_LCBLOCK[3025] != 0) {
                    data.ap += 2u;
                }
                // Here the prefix counts as 2 + 2*prefixLength, whereas the first branch counts it
                // as 1 + prefixLength.
                uint prefixLength = LoadLengthOrFallback(data._MF_TLBLOCK, 28, 30);
                if (prefixLength != 0u) {
                    data.ap += 2u + 2u * prefixLength;
                }
            }
            // Only the first and third branches can reach this with TLBLOCK[8] set, because the
            // second branch requires it to be zero.
            if (data._MF_TLBLOCK[8] != 0) {
                uint uriLength = LoadLengthOrFallback(data._MF_TLBLOCK, 24, 26);
                if (uriLength != 0u) {
                    // The 9 matches the 6, 2 and 1 literal bytes that _MF_PERFORM_169780_25 writes
                    // around the uriLength bytes; 1 + prefixLength covers the optional prefix
                    // there.
                    data.ap += 9u + uriLength;
                }
                uint prefixLength = LoadLengthOrFallback(data._MF_TLBLOCK, 28, 30);
                if (prefixLength != 0u) {
                    data.ap += 1u + prefixLength;
                }
            }
            return _MF_PERFORM_169780_40(ref data);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_169780_40(ref _MF_LCTYPE_1 data) {
            // An estimate equal to data.an still passes; only a strictly larger one is an
            // overflow.
            if (data.ap > data.an) {
                data.ah = 400;
                _MF_PERFORM_169780_20(ref data);
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_169780_21(ref _MF_LCTYPE_1 data) {
            // The fixed 22 does not include the current position, unlike the estimates in
            // _MF_PERFORM_169780_22.
            data.ap = 22u;
            if (!_MF_PERFORM_169780_40(ref data)) {
                AppendBytes(ref data, _MF_LITBLOCK, 230, 22);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The bytes written, in order, are: one literal byte, then the optional prefix plus one
        /// literal byte, then 4 bytes if flag 3021 is set, one byte if flag 3025 equals 1, then am
        /// bytes from LCBLOCK 3048, the optional block, and a closing literal byte.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169780_25(ref _MF_LCTYPE_1 data) {
            AppendBytes(ref data, _MF_LITBLOCK, 51, 1);
            if (Comp5.Load32bitU(data._MF_TLBLOCK, 28, 2) != 0u) {
                AppendAlpha(ref data, data._MF_TLBLOCK, 3032, 1000, (int)Comp5.Load32bitU(data._MF_TLBLOCK, 28, 2));
                AppendBytes(ref data, _MF_LITBLOCK, 229, 1);
            }
            if (data._MF_LCBLOCK[3021] != 0) {
                AppendBytes(ref data, _MF_LITBLOCK, 194, 4);
            }
            if (data._MF_LCBLOCK[3025] == 1) {
                AppendBytes(ref data, _MF_LITBLOCK, 198, 1);
            }
            AppendAlpha(ref data, data._MF_LCBLOCK, 3048, (int)data.am, (int)data.am);
            if (data._MF_TLBLOCK[8] != 0 && Comp5.Load32bitU(data._MF_TLBLOCK, 24, 2) != 0u) {
                AppendBytes(ref data, _MF_LITBLOCK, 252, 6);
                if (Comp5.Load32bitU(data._MF_TLBLOCK, 28, 2) != 0u) {
                    AppendBytes(ref data, _MF_LITBLOCK, 229, 1);
                    AppendAlpha(ref data, data._MF_TLBLOCK, 3032, 1000, (int)Comp5.Load32bitU(data._MF_TLBLOCK, 28, 2));
                }
                AppendBytes(ref data, _MF_LITBLOCK, 199, 2);
                int uriLength = (int)Comp5.Load32bitU(data._MF_TLBLOCK, 24, 2);
                AppendAlpha(ref data, data._MF_TLBLOCK, 32, uriLength, uriLength);
                AppendBytes(ref data, _MF_LITBLOCK, 60, 1);
            }
            AppendBytes(ref data, _MF_LITBLOCK, 42, 1);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_169780_50(ref _MF_LCTYPE_1 data) {
            byte[] source = data.ai;
            int offset = data.aj;
            // The sbyte cast sign-extends the first byte, and three more bytes are shifted in
            // big-endian; bytes FF FF FF FE give -2, stored in ar as 4294967294.
            int value = (sbyte)source[offset];
            for (int index = 1; index <= 3; index++) {
                value = (value << 8) + source[offset + index];
            }
            data.ar = (uint)value;
            _MF_PERFORM_169780_0(ref data);
            // Setting flag 3025 here makes _MF_PERFORM_169780_22 add extra length and makes
            // _MF_PERFORM_169780_25 write one extra literal byte.
            if (data.am != 0u && Display.IsNumericAlpha(data._MF_LCBLOCK, 3048, 1)) {
                data._MF_LCBLOCK[3025] = 1;
            }
            _MF_PERFORM_169780_1(ref data);
            // The limit is read only after _MF_PERFORM_169780_0 and _MF_PERFORM_169780_1 have run.
            data.an = (uint)data._MF_LNKL_TGT;
            if (data._MF_TLBLOCK[8] != 0) {
                if (data._MF_LCBLOCK[3028] != 0 && _MF_PERFORM_169780_21(ref data)) {
                    return true;
                }
                // The position stored here already includes the 22 bytes if _MF_PERFORM_169780_21
                // wrote them.
                Comp5.Store16bit((short)((int)Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + 1), data._MF_TLBLOCK, 16);
            }
            if (data.g == null) {
                // ak and al are cleared so the branches in _MF_PERFORM_169780_22 that add ak add
                // nothing when data.j is non-null.
                data.ak = 0u;
                data.al = 0u;
                if (_MF_PERFORM_169780_22(ref data)) {
                    return true;
                }
                if (data._MF_LCBLOCK[3029] != 0) {
                    // The position is saved before _MF_PERFORM_169780_23 and _MF_PERFORM_169780_24
                    // advance it.
                    data.TE_0002A7ED = Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
                    _MF_PERFORM_169780_23(ref data);
                    _MF_PERFORM_169780_24(ref data);
                } else {
                    _MF_PERFORM_169780_25(ref data);
                }
            } else {
                int count = data.i;
                data.ak = (uint)count;
                data.al = (uint)count;
                _MF_PERFORM_169780_6(ref data);
                if (data._MF_LCBLOCK[3022] != 0) {
                    if (data._MF_LCBLOCK[3024] == 0) {
                        _MF_PERFORM_169780_7(ref data);
                    } else {
                        _MF_PERFORM_169780_8(ref data);
                    }
                }
                _MF_PERFORM_169780_26(ref data);
                if (_MF_PERFORM_169780_22(ref data)) {
                    return true;
                }
                // This repeats the condition of the second branch in _MF_PERFORM_169780_22, so the
                // writing sequence chosen matches the estimate that was checked.
                if (data._MF_LCBLOCK[3026] != 0 && data._MF_TLBLOCK[8] == 0) {
                    if (data.am == 0u || data._MF_LCBLOCK[3027] != 0) {
                        _MF_PERFORM_169780_27(ref data);
                    } else {
                        _MF_PERFORM_169780_28(ref data);
                        _MF_PERFORM_169780_27(ref data);
                        _MF_PERFORM_169780_29(ref data);
                    }
                } else {
                    _MF_PERFORM_169780_25(ref data);
                    _MF_PERFORM_169780_27(ref data);
                    _MF_PERFORM_169780_23(ref data);
                }
            }
            // Paths that pass the size check reach _MF_PERFORM_169780_20 here, while overflow
            // paths have already reached it through _MF_PERFORM_169780_40 with ah set to 400;
            // every return in this method is true.
            _MF_PERFORM_169780_20(ref data);
            return true;
        }
    }
}
