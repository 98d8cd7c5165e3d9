/*
 * Builds and adjusts fixed-offset text and number fields in two byte buffers. One is the local
 * data buffer `_MF_LCDATA.bpu`, addressed from base `bpv`; the other is the instance block
 * `_MF_WSBLOCK`. One method fills a table of up to 1024 rows, 77336 bytes each: it writes three
 * space-padded 255-byte names made of a shared prefix plus a literal suffix, and stores the length
 * of each. Other methods copy the 255-byte field at `bpv+5609` into other fields with a suffix,
 * strip a leading and trailing double quote, test a field for a leading slash or backslash or for
 * a colon, and parse a number with optional suffixes. Results are passed on by writing to shared
 * buffer offsets and to 'y'/'n' bytes (121/110) in `_MF_WSBLOCK`, not through return values.
 */
namespace QuabeVex.COBOL.QUADARO.@internal {
    public partial class quadaro_cmdline {

        /// <summary>
        /// Runs once per table row, for the number of rows stored at `bpv+8466`. The 1-based
        /// counter `brb` selects the row, and row `brb` starts at `bpv + (brb-1)*77336`; for
        /// example, `brb` = 3 gives `bpv + 154672`. A row index outside 0..1023 throws a subscript
        /// overflow, so a stored count above 1024 fails on row 1025 after rows 1 to 1024 have been
        /// written.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.brb = 1;
            // The count is read once before the loop, and the loop decrements its local copy.
            // Changing the stored value inside the loop therefore does not change the number of
            // iterations, and `brb` ends one past the last row processed.
            uint count = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 8466, ((int) (4)));
            while (count != 0) {
                int index = ((int) (_MF_LCDATA.brb)) - 1;
                if (index >= 1024 || index < 0) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                int row = _MF_LCDATA.bpv + index * 77336;
                // The three 255-byte name fields are blanked to spaces first. After prefix and
                // suffix are copied in, the rest of each field is spaces, and that is the state
                // the length measurement below sees.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, row + 8837, ((byte) (32)), 255);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, row + 9096, ((byte) (32)), 255);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, row + 9355, ((byte) (32)), 255);
                // The prefix comes from `row+8589`, and its length, stored at `row+8669`, is
                // capped at 255. For example, a stored length of 10 copies 10 bytes, and the
                // suffix then starts at offset 10 of each name.
                int copied = System.Math.Min(((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, row + 8669, ((int) (4))))), 255);

                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, row + 8837, _MF_LCDATA.bpu, row + 8589, copied);
                // Appends a 12-byte literal directly after the prefix. The second and third names
                // use other literals, of 12 and 16 bytes.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, row + 8837 + copied, _MF_LITBLOCK, 233, 12);
                if (_MF_CIPTR_63 == null) {
                    // The quadaro_nls instance is loaded on first use and cached in the field for
                    // later rows.
                    _MF_CIPTR_63 = QuabeVex.COBOL.Program.Control.Load(typeof(quadaro_nls).TypeHandle, this);
                }
                // The field's length, as measured by quadaro_nls, goes into the 4 bytes right after
                // the field (8837 + 255 = 9092). The other two names follow the same pattern at
                // 9351 and 9610.
                QuabeVex.COBOL.Program.Comp5.Store64bitS(((quadaro_nls) (_MF_CIPTR_63)).quadaro_getlen_fn(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bpu, row + 8837, 255, -1744830464), 255), _MF_LCDATA.bpu, row + 9092, 4);

                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, row + 9096, _MF_LCDATA.bpu, row + 8589, copied);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, row + 9096 + copied, _MF_LITBLOCK, 245, 12);
                // Each of the three names uses its own cached instance field, and each is loaded
                // independently the first time it is null.
                if (_MF_CIPTR_64 == null) {
                    _MF_CIPTR_64 = QuabeVex.COBOL.Program.Control.Load(typeof(quadaro_nls).TypeHandle, this);
                }
                QuabeVex.COBOL.Program.Comp5.Store64bitS(((quadaro_nls) (_MF_CIPTR_64)).quadaro_getlen_fn(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bpu, row + 9096, 255, -1744830464), 255), _MF_LCDATA.bpu, row + 9351, 4);

                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, row + 9355, _MF_LCDATA.bpu, row + 8589, copied);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, row + 9355 + copied, _MF_LITBLOCK, 257, 16);
                if (_MF_CIPTR_65 == null) {
                    _MF_CIPTR_65 = QuabeVex.COBOL.Program.Control.Load(typeof(quadaro_nls).TypeHandle, this);
                }
                QuabeVex.COBOL.Program.Comp5.Store64bitS(((quadaro_nls) (_MF_CIPTR_65)).quadaro_getlen_fn(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bpu, row + 9355, 255, -1744830464), 255), _MF_LCDATA.bpu, row + 9610, 4);

                // Copies 80 bytes from the prefix area into `row+9614`, then overwrites the fourth
                // byte of that copy with one literal byte.
                System.Buffer.BlockCopy(_MF_LCDATA.bpu, row + 8589, _MF_LCDATA.bpu, row + 9614, 80);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 273, _MF_LCDATA.bpu, row + 9614 + 3, 1);
                // The 8-byte value at `bpv+7071` is copied in only when the 4-byte field at
                // `row+12162` is zero, so a nonzero value already present is kept.
                if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, row + 12162, ((int) (4))) == 0)) {
                    QuabeVex.COBOL.Program.Comp5.Store64bitS(((long) (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, ((int) (8))))), _MF_LCDATA.bpu, row + 12162, 4);
                }
                // Each processed row gets the byte value 55 at `row+8572`.
                _MF_LCDATA.bpu[row + 8572] = 55;
                _MF_LCDATA.brb = (_MF_LCDATA.brb + 1);
                count--;
            }
        }

        /// <summary>
        /// Copies the field at `5609` into `4461` only when `pw` or `pv` is true. It also requires
        /// that `5609` does not consist wholly of the one-byte literal at literal offset 4, while
        /// `4461` does. In that case it calls `_30`, then copies `bql` bytes of `5609` (capped at
        /// 255) into the blanked `4461` and adds a suffix of up to 7 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_29(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((pw(_MF_LCDATA.bpu, _MF_LCDATA.bpv) 
                        || pv(_MF_LCDATA.bpu, _MF_LCDATA.bpv))) {
                if ((0 != QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1))
                            && (0 == QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 4461, _MF_LITBLOCK, 4, 255, 1))) {
                    _MF_PERFORM_1261562_30(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 4461, ((byte) (32)), 255);
                    int copied = System.Math.Min(((int) (_MF_LCDATA.bql)), 255);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 4461, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, copied);
                    // The suffix length is `min(255 - copied, 7)`, so the result never runs past
                    // the 255-byte field. For example, `copied` = 250 leaves room for 5 suffix
                    // bytes.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 4461 + copied, _MF_LITBLOCK, 367, System.Math.Min(255 - copied, 7));
                }
            }
        }

        /// <summary>
        /// Works like `_29`, targeting `5099`, with no `pw`/`pv` check and no blanking step. The
        /// condition already requires `5099` to consist wholly of the fill literal, so the bytes
        /// after prefix plus suffix keep that literal.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_28(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((0 == QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5099, _MF_LITBLOCK, 4, 255, 1))
                        && (0 != QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1))) {
                _MF_PERFORM_1261562_30(ref _MF_LCDATA);
                int copied = System.Math.Min(((int) (_MF_LCDATA.bql)), 255);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5099, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, copied);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5099 + copied, _MF_LITBLOCK, 374, System.Math.Min(255 - copied, 7));
            }
        }

        /// <summary>
        /// Works like `_29`, targeting `3692`, with no `pw`/`pv` check. The field is blanked to
        /// spaces first and gets a suffix of up to 11 bytes from literal offset 438.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_27(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((0 == QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 3692, _MF_LITBLOCK, 4, 255, 1))
                        && (0 != QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1))) {
                _MF_PERFORM_1261562_30(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 3692, ((byte) (32)), 255);
                int copied = System.Math.Min(((int) (_MF_LCDATA.bql)), 255);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 3692, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, copied);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 3692 + copied, _MF_LITBLOCK, 438, System.Math.Min(255 - copied, 11));
            }
        }

        /// <summary>
        /// Sets byte 1808 of `_MF_WSBLOCK` to 'n'. It then changes it to 'y' only if the length at
        /// `5864` is nonzero and the field at `5609` either starts with '/' or '\' or contains ':'
        /// within its first length bytes. A zero length always leaves 'n'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_21(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[1808] = 110;
            if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, ((int) (4))) != 0)) {
                if (((_MF_LCDATA.bpu[_MF_LCDATA.bpv + 5609] == 47) 
                            || (_MF_LCDATA.bpu[_MF_LCDATA.bpv + 5609] == 92))) {
                    _MF_WSBLOCK[1808] = 121;
                }
                else {
                    _MF_LCDATA.bqw = 1;
                    // This scan uses a 1-based `bqw` and stops at the first ':' or once it passes
                    // the length. For example, with length 4 and text "C:\x", it stops at `bqw` =
                    // 2, which is within 4, so the result is 'y'. With no colon, `bqw` ends at
                    // length+1 and the flag stays 'n'.
                    while (((_MF_LCDATA.bqw <= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, ((int) (4))))
                                && (_MF_LCDATA.bpu[_MF_LCDATA.bpv + 5609 + _MF_LCDATA.bqw - 1] != 58))) {
                        _MF_LCDATA.bqw = (_MF_LCDATA.bqw + 1);
                    }

                    if ((_MF_LCDATA.bqw <= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, ((int) (4))))) {
                        _MF_WSBLOCK[1808] = 121;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when `ra()` is false, the length at `7372` is nonzero and `tb()` is
        /// true; that path ends by calling `_1`. `_21` always runs first whenever `ra()` is false.
        /// When the length is zero and `tb()` is false, the field at `7117` is filled from `462`,
        /// with its length taken from `1486`.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (!(ra(_MF_LCDATA.bpu, _MF_LCDATA.bpv))) {
                _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372, ((int) (4))) == 0)) {
                    if (!(tb())) {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117, ((byte) (32)), 255);
                        System.Buffer.BlockCopy(_MF_LCDATA.bpu, (_MF_LCDATA.bpv + 462), _MF_LCDATA.bpu, (_MF_LCDATA.bpv + 7117), 255);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 1486, ((int) (4))), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372);
                        // The environment variable `MFURUN_OUTDIR` is set to the first length
                        // bytes of `7117` before `_22` runs. It therefore gets the text as it was
                        // before any surrounding quotes are removed.
                        QuabeVex.COBOL.Program.EnvVar.SetName("MFURUN_OUTDIR", this);
                        QuabeVex.COBOL.Program.EnvVar.SetEnvVar(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117, ((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372, ((int) (4))))), this), this);
                        this._MF_PERFORM_1261562_22(ref _MF_LCDATA);
                    }
                }
                else {
                    if ((tb())) {
                        // Moves the 70-byte literal at literal offset 449 into the 80-byte field
                        // at `372`, and copies 255 bytes from `_MF_WSBLOCK` offset 1816 to offset
                        // 0 before calling `_1`.
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 449, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, 70, 80);
                        System.Buffer.BlockCopy(_MF_WSBLOCK, 1816, _MF_WSBLOCK, 0, 255);
                        mo = mq;
                        this._MF_PERFORM_1261562_1(ref _MF_LCDATA);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Parses the 255 bytes at `_MF_WSBLOCK` 1552 into the 8-byte value at `7071`, using `mp`
        /// as a 1-based position. If the two bytes ending at `mp` match the 2-byte literal at 522,
        /// it sets byte 1288 to 'y'. Otherwise, if the byte at `mp` matches the 1-byte literal at
        /// 524, it sets 'y' and multiplies the value by 1000.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_37(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.BigDecimal.StoreComp5S(QuabeVex.COBOL.Program.BigDecimal.NumVal(_MF_WSBLOCK, 1552, 255, _MF_LITBLOCK, 519), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, 8, 0, 0);
            // The offset is 0-based. With `mp` = 5, the two-byte test starts at offset 3 (bytes 4
            // and 5) and the one-byte test at offset 4 (byte 5). An offset above 255 throws a
            // reference-modification overflow.
            int offset = mp - 1 - 1;
            if (255 - offset < 0) {
                throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
            }
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 1552 + offset, _MF_LITBLOCK, 522, 255 - offset, 2) == 0)) {
                _MF_WSBLOCK[1288] = 121;
            }
            else {
                offset = mp - 1;
                if (255 - offset < 0) {
                    throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                }
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 1552 + offset, _MF_LITBLOCK, 524, 255 - offset, 1) == 0)) {
                    _MF_WSBLOCK[1288] = 121;
                    QuabeVex.COBOL.Program.BigDecimal.StoreComp5S(QuabeVex.COBOL.Program.BigDecimal.Multiply(QuabeVex.COBOL.Program.BigDecimal.LoadComp5U(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, 8, 0), QuabeVex.COBOL.Program.BigDecimal.LoadUInt(((uint) (1000)))), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, 8, 0, 0);
                }
            }
        }

        /// <summary>
        /// If the field at `_MF_WSBLOCK` 1552 starts with '"', this keeps only the `mp`-2 bytes
        /// after it, dropping the byte at position `mp`. For example, `"abc"` with `mp` = 5 becomes
        /// `abc` with `mp` = 3. The text passes through the 1024-byte scratch area at `_MF_LCBLOCK`
        /// 25368, which is blanked first, so the 255 bytes copied back are padded with spaces.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_36(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((_MF_WSBLOCK[1552] == 34)) {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 25368, ((byte) (32)), 1024);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 1552 + 1, _MF_LCDATA._MF_LCBLOCK, 25368, (mp - 2), 1024);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 1552, ((byte) (32)), 255);
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 25368, _MF_WSBLOCK, 1552, 255);
                mp = (mp - 2);
            }
        }

        /// <summary>
        /// Removes the quotes like `_36`, for the field at `7117`, using its length at `7372`. That
        /// length is reduced by 2, so callers that read it afterwards see the unquoted length.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.bpu[_MF_LCDATA.bpv + 7117] == 34)) {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 25368, ((byte) (32)), 1024);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117 + 1, _MF_LCDATA._MF_LCBLOCK, 25368, (((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372, ((int) (4))))) - 2), 1024);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117, ((byte) (32)), 255);
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 25368, _MF_LCDATA.bpu, (_MF_LCDATA.bpv + 7117), 255);
                QuabeVex.COBOL.Program.Comp5.Store32bit((((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372, ((int) (4))))) - 2), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372);
            }
        }

        /// <summary>
        /// Works like `_37`, for the field at `_MF_WSBLOCK` 768, with `mg` as the 1-based position.
        /// It writes the same value at `7071` and the same flag byte 1288, so whichever of the two
        /// runs last determines both.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_35(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.BigDecimal.StoreComp5S(QuabeVex.COBOL.Program.BigDecimal.NumVal(_MF_WSBLOCK, 768, 255, _MF_LITBLOCK, 519), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, 8, 0, 0);
            int offset = mg - 1 - 1;
            if (255 - offset < 0) {
                throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
            }
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768 + offset, _MF_LITBLOCK, 522, 255 - offset, 2) == 0)) {
                _MF_WSBLOCK[1288] = 121;
            }
            else {
                offset = mg - 1;
                if (255 - offset < 0) {
                    throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                }
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768 + offset, _MF_LITBLOCK, 524, 255 - offset, 1) == 0)) {
                    _MF_WSBLOCK[1288] = 121;
                    QuabeVex.COBOL.Program.BigDecimal.StoreComp5S(QuabeVex.COBOL.Program.BigDecimal.Multiply(QuabeVex.COBOL.Program.BigDecimal.LoadComp5U(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, 8, 0), QuabeVex.COBOL.Program.BigDecimal.LoadUInt(((uint) (1000)))), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, 8, 0, 0);
                }
            }
        }
    }
}
