/*
 * Builds XML elements for one entry of a table of up to 1024 entries, each 77336 bytes long inside
 * _MF_LCDATA.cjs starting at cjt, with the 1-based entry number in cka range-checked by
 * CheckedSubscript. Each generator blanks the shared execCall buffer (WSBLOCK offset 132080,
 * length in amz), resets the lazily loaded xmlchk instance, then adds pieces through
 * MFCHK_XMLGENERATE, skipping later pieces once the status anb turns nonzero. Every generated
 * element is followed by a perform of _13. _34 writes two 255-byte fields of an entry, and _30
 * splits the entry's output buffer into lines, both placing their elements between a literal
 * written through _15 and a final _12. _37 is separate: it unwraps a quoted 1024-byte field into
 * the local block.
 */
#pragma warning disable 626, 162, 219, 1591, 1573
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Xmlgen;

    public partial class quadaro_trx_results : IObjectControl
    {
        /// <summary>
        /// Returns the 0-based index unchanged when it lies in 0 to count - 1; every caller here
        /// passes cka - 1 with count 1024, so cka must be 1 to 1024, and cka = 0 or 1025 throws
        /// COBOLSubscriptOverflowException before any offset is computed.
        /// </summary>
        private static int CheckedSubscript(int index, int count)
        {
            if ((index >= count) || (index < 0))
            {
                throw new COBOLSubscriptOverflowException();
            }

            return index;
        }

        /// <summary>
        /// Generates a result element for the current entry into execCall.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_36(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] WSBLOCK = this._MF_WSBLOCK;
            int XCHK_GENERATE = 0; // XMLCHK call param XChk-Option
            // amz is passed by reference to every generate call, so each call works from the
            // length left by the one before; zeroing it here starts the element at the front of
            // the blank buffer.
            amz = 0; // execCall_Length := 0
            Alphanumeric.InitBlock(WSBLOCK, 132080, ((byte)(32)), 63488); // execCall := ' '
            // xmlchk is loaded once and cached in _MF_CIPTR_6; each later call in this class
            // reuses it, which is why every call repeats the null check.
            IObjectControl _MF_TEMP_52 = _MF_CIPTR_6;
            if ((_MF_TEMP_52 == null))
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                _MF_TEMP_52 = _MF_CIPTR_6;
            }

            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_52)).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            XCHK_GENERATE = 8;
            IObjectControl _MF_TEMP_53 = _MF_CIPTR_6;
            if ((_MF_TEMP_53 == null))
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                _MF_TEMP_53 = _MF_CIPTR_6;
            }

            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_53)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 307, 10), Reference.getNull(), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
            // A nonzero anb from the first piece skips both later pieces, but _13 below still
            // runs.
            if ((anb == 0))
            {
                // The 1024 bytes at 263384, filled by _34 just before this is performed, are
                // compared with the one-byte literal at 258 repeated; if they are all that byte
                // the content piece is left out and only the option-264 piece follows.
                if ((Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, WSBLOCK, 263384, 1, 1024) != 0))
                {
                    XCHK_GENERATE = 64;
                    IObjectControl _MF_TEMP_54 = _MF_CIPTR_6;
                    if ((_MF_TEMP_54 == null))
                    {
                        _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                        _MF_TEMP_54 = _MF_CIPTR_6;
                    }

                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_54)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 317, 4), new Reference(WSBLOCK, 263384, 1024), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
                }

                if ((anb == 0))
                {
                    XCHK_GENERATE = 264;
                    IObjectControl _MF_TEMP_56 = _MF_CIPTR_6;
                    if ((_MF_TEMP_56 == null))
                    {
                        _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                        _MF_TEMP_56 = _MF_CIPTR_6;
                    }

                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_56)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 321, 11), Reference.getNull(), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
                }
            }

            // Runs whatever anb is, so execCall goes through _13 even after a failed generate.
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The 1024-byte field at cjt + 462 is copied to local offset 4096, its length taken
            // from the signed 32-bit value at cjt + 1486, and the result area at 5120 filled with
            // spaces.
            byte[] _MF_LCBLOCK = _MF_LCDATA._MF_LCBLOCK;
            // CONVERT-PIC-X-TO-UTF8.
            Buffer.BlockCopy(_MF_LCDATA.cjs, (_MF_LCDATA.cjt + 462), _MF_LCBLOCK, 4096, 1024);
            _MF_LCDATA.cju = Comp5.Load32bitS(_MF_LCDATA.cjs, (_MF_LCDATA.cjt + 1486), 4);
            Alphanumeric.InitBlock(_MF_LCBLOCK, 5120, ((byte)(32)), 1024);
            _MF_LCDATA.cjv = 0;
            // Only a value whose first byte is a double quote (34) is unwrapped; otherwise the
            // result at 5120 stays all spaces and cjv stays 0.
            if ((_MF_LCBLOCK[4096] == 34))
            {
                // Both quote bytes come off the length and the copy starts one byte past the
                // opening quote: for a 5-byte quoted value of abc, cju is 5, cjv becomes 3, and
                // 5120 receives abc padded with spaces to 1024.
                _MF_LCDATA.cjv = (_MF_LCDATA.cju - 2);
                Alphanumeric.MoveAlphaToAlpha(_MF_LCBLOCK, (4096 + 1), _MF_LCBLOCK, 5120, _MF_LCDATA.cjv, 1024);
            }

        }

        /// <summary>
        /// Writes the results of the current entry, unless both its section and program are blank.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_34(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] WSBLOCK = this._MF_WSBLOCK;
            // The entry base is cjt + (cka - 1) * 77336, so cka = 2 starts at cjt + 77336; the two
            // 255-byte fields at base + 84829 and base + 84574 are checked against the repeated
            // literal at 258.
            if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84829) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), _MF_LITBLOCK, 258, 255, 1) == 0) 
                && (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84574) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), _MF_LITBLOCK, 258, 255, 1) == 0)))
            {
                return;
            }

            // A 27-byte literal is written with amz set to its length and passed through _15 and
            // _13 before any field element; the _12 at the end runs on the same path, so the field
            // elements always sit between the two.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 334, WSBLOCK, 132080, 27, 63488);
            amz = 27;
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);

            // Each non-blank field gets its own element, the one at 84829 first; a blank field is
            // skipped without affecting the other.
            if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84829) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), _MF_LITBLOCK, 258, 255, 1) != 0)))
            {
                // The field is staged at 130024 padded to 1024 bytes for _35, whose result is read
                // back starting at 131049.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84829) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), WSBLOCK, 130024, 255, 1024);
                _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                // Blanking first keeps bytes of an earlier, longer value from remaining past the
                // new length.
                Alphanumeric.InitBlock(WSBLOCK, 263384, ((byte)(32)), 1024);
                // The length is a big-endian 16-bit value in bytes 131049 and 131050, with the
                // data from 131051: bytes 1 and 44 give 1 * 256 + 44 = 300 bytes copied into
                // 263384, which _36 then reads.
                Alphanumeric.MoveAlphaToAlpha(WSBLOCK, 131051, WSBLOCK, 263384, ((WSBLOCK[131049] << 8) 
                                + WSBLOCK[131050]), 1024);
                _MF_PERFORM_1261562_36(ref _MF_LCDATA);
            }

            if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84574) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), _MF_LITBLOCK, 258, 255, 1) != 0)))
            {
                // The same staging as the field above, reusing 130024 and 263384, so the first
                // field's element must already be generated before this overwrites them.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84574) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), WSBLOCK, 130024, 255, 1024);
                _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                Alphanumeric.InitBlock(WSBLOCK, 263384, ((byte)(32)), 1024);
                Alphanumeric.MoveAlphaToAlpha(WSBLOCK, 131051, WSBLOCK, 263384, ((WSBLOCK[131049] << 8) 
                                + WSBLOCK[131050]), 1024);
                _MF_PERFORM_1261562_36(ref _MF_LCDATA);
            }

            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }

        /// <summary>
        /// Generates one line of malformed output as an element into execCall.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_43(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] WSBLOCK = this._MF_WSBLOCK;
            int XCHK_GENERATE = 0; // XMLCHK call param XChk-Option
            amz = 0; // execCall_Length := 0
            Alphanumeric.InitBlock(WSBLOCK, 132080, ((byte)(32)), 63488); // execCall := ' '
            IObjectControl _MF_TEMP_44 = _MF_CIPTR_6;
            if ((_MF_TEMP_44 == null))
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                _MF_TEMP_44 = _MF_CIPTR_6;
            }

            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_44)).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            // A single option-264 call carries the line at 264408 under the 7-byte literal at 452,
            // the same literal _42 uses for its content piece; the caller performs _13 afterwards.
            XCHK_GENERATE = 264;
            IObjectControl _MF_TEMP_45 = _MF_CIPTR_6;
            if ((_MF_TEMP_45 == null))
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                _MF_TEMP_45 = _MF_CIPTR_6;
            }

            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_45)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 452, 7), new Reference(WSBLOCK, 264408, 63488), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
        }

        /// <summary>
        /// Generates the malformed result element into execCall.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] WSBLOCK = this._MF_WSBLOCK;
            int XCHK_GENERATE = 0; // XMLCHK call param XChk-Option
            amz = 0; // execCall_Length := 0
            Alphanumeric.InitBlock(WSBLOCK, 132080, ((byte)(32)), 63488); // execCall := ' '
            IObjectControl _MF_TEMP_46 = _MF_CIPTR_6;
            if ((_MF_TEMP_46 == null))
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                _MF_TEMP_46 = _MF_CIPTR_6;
            }

            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_46)).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            // The first piece uses the 9-byte literal at 459 with no content and option 8.
            XCHK_GENERATE = 8;
            IObjectControl _MF_TEMP_47 = _MF_CIPTR_6;
            if ((_MF_TEMP_47 == null))
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                _MF_TEMP_47 = _MF_CIPTR_6;
            }

            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_47)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 459, 9), Reference.getNull(), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
            if ((anb == 0))
            {
                // The converted first line at 264408 is added only when it is not all the literal
                // byte at 258.
                if ((Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, WSBLOCK, 264408, 1, 63488) != 0))
                {
                    XCHK_GENERATE = 8;
                    IObjectControl _MF_TEMP_48 = _MF_CIPTR_6;
                    if ((_MF_TEMP_48 == null))
                    {
                        _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                        _MF_TEMP_48 = _MF_CIPTR_6;
                    }

                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_48)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 452, 7), new Reference(WSBLOCK, 264408, 63488), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
                }

                // The 80 bytes at 327896 are added with option 0 only when the earlier pieces
                // succeeded and the field is not blank.
                if ((anb == 0) && (Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, WSBLOCK, 327896, 1, 80) != 0))
                {
                    XCHK_GENERATE = 0;
                    IObjectControl _MF_TEMP_50 = _MF_CIPTR_6;
                    if ((_MF_TEMP_50 == null))
                    {
                        _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                        _MF_TEMP_50 = _MF_CIPTR_6;
                    }

                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_50)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 468, 10), new Reference(WSBLOCK, 327896, 80), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
                }

                // The option-264 piece is added whenever anb is still 0, even when both content
                // pieces were skipped.
                if ((anb == 0))
                {
                    XCHK_GENERATE = 264;
                    IObjectControl _MF_TEMP_52 = _MF_CIPTR_6;
                    if ((_MF_TEMP_52 == null))
                    {
                        _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, ((IObjectControl)(this)));
                        _MF_TEMP_52 = _MF_CIPTR_6;
                    }

                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_TEMP_52)).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, 478, 10), Reference.getNull(), new Reference(WSBLOCK, 132080, 63488), ref amz, XCHK_GENERATE, ref anb);
                }
            }
        }

        /// <summary>
        /// Splits the malformed child output at line feeds and writes each line as a result element.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] WSBLOCK = this._MF_WSBLOCK;
            // cjq and cjr address the entry's output buffer at offset 76241; its byte count is the
            // unsigned 32-bit value at 76237 and its line count the one at 84241.
            _MF_LCDATA.cjq = _MF_LCDATA.cjs;
            _MF_LCDATA.cjr = (_MF_LCDATA.cjt + 76241) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336;
            // amo is the 1-based scan position, amp the 1-based start of the current line, and amq
            // the 1-based number of the line being written.
            amo = 1;
            amp = 1;
            amq = 1;
            // A line count of 0 writes nothing and does not perform _12.
            if ((Comp5.Load32bitU(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84241) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), 4) != 0))
            {
                uint lineCount = Comp5.Load32bitU(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 84241) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), 4);
                while (lineCount != 0)
                {
                    amn = 0;
                    // Counts bytes into amn up to the next line feed (10), and stops once amo
                    // passes the stored byte count, so a final line without a line feed ends at
                    // the buffer end: for ab, line feed, cd with length 5, the first pass stops at
                    // amo 3 with amn 2, the second starts at amo 4 and breaks at amo 6 with amn 2.
                    while (_MF_LCDATA.cjq[_MF_LCDATA.cjr + (amo - 1)] != 10)
                    {
                        amn++;
                        amo++;
                        int resultLength = (int)Comp5.Load32bitU(_MF_LCDATA.cjs, ((_MF_LCDATA.cjt + 76237) + CheckedSubscript((_MF_LCDATA.cka - 1), 1024) * 77336), 4);
                        if ((resultLength >= 0) && (amo > resultLength))
                        {
                            break;
                        }

                    }

                    // Cleared each pass so a shorter line does not keep bytes of the one before
                    // it.
                    Alphanumeric.InitBlock(WSBLOCK, 264408, ((byte)(32)), 63488); // execCall := ' '
                    // Only the first line is converted by quadaro_picx2utf8 (loaded once into
                    // _MF_CIPTR_21) and written through _42; later lines are copied byte for byte
                    // and written through _43.
                    if ((amq == 1))
                    {
                        IObjectControl _MF_TEMP_60 = _MF_CIPTR_21;
                        if ((_MF_TEMP_60 == null))
                        {
                            _MF_CIPTR_21 = Control.Load(typeof(quadaro_nls).TypeHandle, ((IObjectControl)(this)));
                            _MF_TEMP_60 = _MF_CIPTR_21;
                        }

                        // The source covers exactly amn bytes from amp; the return value is kept
                        // in ang and not checked here.
                        this.ang = ((quadaro_nls)(_MF_TEMP_60)).quadaro_picx2utf8(new Reference(_MF_LCDATA.cjq, _MF_LCDATA.cjr + (amp - 1), amn, -1744830464), amn, new Reference(WSBLOCK, 264408, 63488, -1744830464), 63488);
                        _MF_PERFORM_1261562_42(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
                    }
                    else
                    {
                        if ((amq == 2))
                        {
                            // Runs once, before the second line's element, writing the 29-byte
                            // literal through _15 and _13; the third and later lines go straight
                            // to their own element.
                            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 488, WSBLOCK, 132080, 29, 63488);
                            amz = 29;
                            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
                            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
                        }

                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cjq, _MF_LCDATA.cjr + (amp - 1), WSBLOCK, 264408, amn, 63488);
                        _MF_PERFORM_1261562_43(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
                    }

                    // Steps past the line feed so the next line, and amp with it, starts on the
                    // byte after it.
                    amo++;
                    amq = (amq + 1);
                    amp = amo;
                    lineCount--;
                }

                // amq ends at the line count plus one, so a value above 2 means at least two lines
                // were written and the literal at 488 went out; a single-line output ends without
                // _12.
                if ((amq > 2))
                {
                    _MF_PERFORM_1261562_12(ref _MF_LCDATA);
                }

            }

        }
    }
}
#pragma warning restore 626, 162, 219, 1591, 1573
