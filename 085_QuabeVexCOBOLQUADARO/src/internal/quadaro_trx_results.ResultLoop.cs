/*
 * Turns the entries of a table reached through _MF_LCDATA.cjs and cjt into XML records.
 * _MF_PERFORM_1261562_10 walks entries 1 up to a stored count and copies each entry's fields into
 * fixed slots of _MF_WSBLOCK, formatting a millisecond value as time parts on the way.
 * _MF_PERFORM_1261562_28 then picks a status literal for the 80-byte slot at 263304, and
 * _MF_PERFORM_1261562_29 feeds every slot that is not uniformly filled through the xmlchk
 * generator into the 63488-byte buffer at 132080. The three methods share those slots and the
 * current entry number _MF_LCDATA.cka, so 28 and 29 must run after the slots are filled and while
 * cka still names that entry. Entries lie 77336 bytes apart, and every indexed access throws
 * COBOLSubscriptOverflowException unless cka-1 is within 0..1023.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    public partial class quadaro_trx_results : QuabeVex.COBOL.Program.IObjectControl
    { 
        /// <summary>
        /// Builds one XML record for entry cka in the buffer at 132080 and passes it on. The buffer
        /// is blanked, the generator is reset, and an opening call is made with code 8. Each of ten
        /// slots that is not filled throughout with the one-byte literal at 258 is then emitted
        /// with code 72, or 64 for the status slot, and a closing call follows with code 264. Every
        /// call after the first runs only while anb stays 0, so a failing call skips the rest of
        /// the record but not the output steps that follow it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_29(ref quadaro_trx_results._MF_LCTYPE_1 _MF_LCDATA)
        {
            // xmlcode is passed by ref to every generate call and is later copied into amz, so it
            // starts at 0 for each record.
            int xmlcode = 0;
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // amz is cleared before the buffer is rebuilt; it is later set to xmlcode, and then to
            // 17 when a 17-byte literal is moved into the same buffer.
            this.amz = 0;
            // Fills the whole 63488-byte buffer with spaces (byte 32) so no bytes of the previous
            // record survive beyond the new content.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, ((byte)(32)), 63488);
            QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON;
            // The xmlchk instance is loaded on first use and cached in _MF_CIPTR_6; every later
            // call repeats this check, so it is loaded at most once while the field stays set.
            if ((this._MF_CIPTR_6 == null))
            {
                _MF_OBJCON = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                this._MF_CIPTR_6 = _MF_OBJCON;
            }
            else
            {
                _MF_OBJCON = this._MF_CIPTR_6;
            }
            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON)).MFCHK_XMLRESET(QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull());
            // Code 8 goes with the 14-byte element literal at 517 and no value; the calls below
            // use 72 for slot elements, 64 for the status slot and 264 for the closing call.
            int errorCode = 8;
            QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON0;
            if ((this._MF_CIPTR_6 == null))
            {
                _MF_OBJCON0 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                this._MF_CIPTR_6 = _MF_OBJCON0;
            }
            else
            {
                _MF_OBJCON0 = this._MF_CIPTR_6;
            }
            ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON0)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 517, 14), QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
            // anb is written by each generate call; a nonzero value after the opening call skips
            // every slot and the closing call.
            if ((this.anb == 0))
            {
                // A slot is emitted only when CompareAllAlphaToAlpha finds it is not made up
                // entirely of the one-byte literal at 258; for example, the 36 bytes at 262824 are
                // left out if every byte equals that literal.
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 262824, 1, 36) != 0))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON1;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON1;
                    }
                    else
                    {
                        _MF_OBJCON1 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON1)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 531, 11), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 262824, 36), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // From here each slot test also requires anb == 0, so the first failing call ends
                // the chain; the fixed order of these tests sets the element order in the record.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 262860, 1, 36) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON2;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON2;
                    }
                    else
                    {
                        _MF_OBJCON2 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON2)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 542, 6), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 262860, 36), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The 80-byte slot at 262896 holds the variable-length move made in
                // _MF_PERFORM_1261562_10.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 262896, 1, 80) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON3;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON3 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON3;
                    }
                    else
                    {
                        _MF_OBJCON3 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON3)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 548, 8), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 262896, 80), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The 80-byte slot at 262976 is copied from the unindexed area at cjt+4971, so it
                // carries the same content for every entry.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 262976, 1, 80) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON4;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON4 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON4;
                    }
                    else
                    {
                        _MF_OBJCON4 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON4)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 556, 12), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 262976, 80), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The 16-byte slot at 263056 holds the time text that _MF_PERFORM_1261562_10
                // copies from _MF_LCBLOCK at 6784.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 263056, 1, 16) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON5;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON5 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON5;
                    }
                    else
                    {
                        _MF_OBJCON5 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON5)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 568, 8), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 263056, 16), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The slot at 263072 holds 19 bytes from entry offset 85084, followed by the
                // spaces set before the move.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 263072, 1, 80) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON6;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON6 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON6;
                    }
                    else
                    {
                        _MF_OBJCON6 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON6)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 576, 9), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 263072, 80), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The slot at 263152 holds 19 bytes from entry offset 85103, followed by the
                // spaces set before the move.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 263152, 1, 80) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON7;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON7 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON7;
                    }
                    else
                    {
                        _MF_OBJCON7 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON7)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 585, 7), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 263152, 80), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The slot at 263232 is set once from the literal at 677 before the entry loop, so
                // this test gives the same result for every record.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 263232, 1, 36) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON8;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON8 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON8;
                    }
                    else
                    {
                        _MF_OBJCON8 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON8)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 592, 8), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 263232, 36), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The slot at 263268 receives the literal at 732 just before each record is built.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 263268, 1, 36) != 0)))
                {
                    errorCode = 72;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON9;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON9 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON9;
                    }
                    else
                    {
                        _MF_OBJCON9 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON9)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 600, 10), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 263268, 36), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The status slot at 263304, filled by _MF_PERFORM_1261562_28, is the only one
                // emitted with code 64, using the 7-byte literal at 259 as its element.
                if (((this.anb == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_WSBLOCK, 263304, 1, 80) != 0)))
                {
                    errorCode = 64;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON10;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON10 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON10;
                    }
                    else
                    {
                        _MF_OBJCON10 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON10)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 259, 7), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 263304, 80), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
                // The closing call with code 264 and no value is made only if every earlier call
                // left anb at 0.
                if ((this.anb == 0))
                {
                    errorCode = 264;
                    QuabeVex.COBOL.Program.IObjectControl _MF_OBJCON11;
                    if ((this._MF_CIPTR_6 == null))
                    {
                        _MF_OBJCON11 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        this._MF_CIPTR_6 = _MF_OBJCON11;
                    }
                    else
                    {
                        _MF_OBJCON11 = this._MF_CIPTR_6;
                    }
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)(_MF_OBJCON11)).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 610, 15), QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 132080, 63488), ref xmlcode, errorCode, ref this.anb);
                }
            }
            // Holds xmlcode as the last call made left it; if anb stopped the chain early, this is
            // the value from the failing call.
            this.amz = xmlcode;
            // 15 and then 13 run on the finished record before the buffer is overwritten below;
            // the same pair runs again for the 17-byte literal.
            this._MF_PERFORM_1261562_15(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_13(ref _MF_LCDATA);
            // Replaces the buffer content with the 17-byte literal at 42, and amz is set to 17 to
            // match that length.
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 42, _MF_WSBLOCK, 132080, 17, 63488);
            this.amz = 17;
            this._MF_PERFORM_1261562_15(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_13(ref _MF_LCDATA);
            // Reads the per-entry 32-bit unsigned field at 84241; entry n sits at cjt + 84241 +
            // (n-1)*77336, so cka 3 gives cjt + 84241 + 154672.
            byte[] _MF_ADDR1 = _MF_LCDATA.cjs;
            int _MF_IX1 = (_MF_LCDATA.cjt + 84241);
            int _MF_IDX1 = (_MF_LCDATA.cka - 1);
            if (((_MF_IDX1 >= 1024) 
                        || (_MF_IDX1 < 0)))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // A nonzero value adds _MF_PERFORM_1261562_30 for this entry.
            if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_ADDR1, (_MF_IX1 + (_MF_IDX1 * 77336)), 4) != 0))
            {
                this._MF_PERFORM_1261562_30(ref _MF_LCDATA);
            }
            // aoo is the same predicate that _MF_PERFORM_1261562_28 uses to select the literal at
            // 650; here it adds _MF_PERFORM_1261562_31.
            if (this.aoo(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
            {
                this._MF_PERFORM_1261562_31(ref _MF_LCDATA);
            }
            // This tail runs for every record whatever anb holds: 32 and 33, then 12, 34 and 12
            // again.
            this._MF_PERFORM_1261562_32(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_33(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_12(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_34(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Chooses the status text for entry cka and writes it into the 80-byte slot at 263304,
        /// which _MF_PERFORM_1261562_29 emits with code 64. A limit test runs first. If it does not
        /// fire, the predicates aom, aol, aoo, aop, aon and aok are tried in that order, the first
        /// one that holds wins, and the 6-byte literal at 301 is the fallback.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_28(ref quadaro_trx_results._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Blanks the slot first, so a shorter literal for this entry leaves none of the
            // previous entry's status behind.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 263304, ((byte)(32)), 80);
            bool limitExceeded = false;
            byte[] _MF_ADDR1 = _MF_LCDATA.cjs;
            // The per-entry 32-bit unsigned field at 12162 acts as a limit; when it is zero the
            // limit test is skipped and the predicates decide.
            int _MF_IX1 = (_MF_LCDATA.cjt + 12162);
            int _MF_IDX1 = (_MF_LCDATA.cka - 1);
            if (((_MF_IDX1 >= 1024) 
                        || (_MF_IDX1 < 0)))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_ADDR1, (_MF_IX1 + (_MF_IDX1 * 77336)), 4) != 0))
            {
                byte[] _MF_ADDR10 = _MF_LCDATA.cjs;
                int _MF_IX10 = (_MF_LCDATA.cjt + 85198);
                int _MF_IDX10 = (_MF_LCDATA.cka - 1);
                if (((_MF_IDX10 >= 1024) 
                            || (_MF_IDX10 < 0)))
                {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                // The double at 85198, the same value that _MF_PERFORM_1261562_10 formats as time,
                // is compared with the limit. Only a value strictly greater selects the 7-byte
                // literal at 625: with a limit of 5000, a value of 5000.0 does not fire but 5000.5
                // does.
                if (!(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_ADDR10, (_MF_IX10 + (_MF_IDX10 * 77336))) <= ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_ADDR10, (_MF_IX1 + (_MF_IDX1 * 77336)), 4)))))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 625, _MF_WSBLOCK, 263304, 7, 80);
                    limitExceeded = true;
                }
            }
            // limitExceeded gives the limit result priority over every predicate below.
            if (!limitExceeded)
            {
                // aom and aok both select the same 12-byte literal at 632; aok is reached only
                // after aom, aol, aoo, aop and aon have all failed.
                if (this.aom(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 632, _MF_WSBLOCK, 263304, 12, 80);
                }
                else
                {
                    if (this.aol(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 644, _MF_WSBLOCK, 263304, 6, 80);
                    }
                    else
                    {
                        if (this.aoo(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 650, _MF_WSBLOCK, 263304, 5, 80);
                        }
                        else
                        {
                            if (this.aop(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 655, _MF_WSBLOCK, 263304, 11, 80);
                            }
                            else
                            {
                                if (this.aon(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                                {
                                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 666, _MF_WSBLOCK, 263304, 11, 80);
                                }
                                else
                                {
                                    if (this.aok(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                                    {
                                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 632, _MF_WSBLOCK, 263304, 12, 80);
                                    }
                                    else
                                    {
                                        // No predicate held, so the 6-byte literal at 301 is used.
                                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 301, _MF_WSBLOCK, 263304, 6, 80);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the opening of the output, then loops cka from 1 up to the 32-bit count at
        /// cjt+8466. For each entry not excluded by aoq, it fills the shared slots and calls
        /// _MF_PERFORM_1261562_28 and then _MF_PERFORM_1261562_29 to emit the record.
        /// _MF_PERFORM_1261562_12 runs once after the loop, and cka is left one past the last entry
        /// visited.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_10(ref quadaro_trx_results._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The slot at 263232 is set once here and is not touched per entry, so every record
            // carries the same value in it.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 677, _MF_WSBLOCK, 263232, 36);
            // Moves the 19-byte literal at 713 into the XML buffer and sets amz to 19 before 15
            // and 13 run, the same pattern as the 17-byte step that ends each record.
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 713, _MF_WSBLOCK, 132080, 19, 63488);
            this.amz = 19;
            this._MF_PERFORM_1261562_15(ref _MF_LCDATA);
            this._MF_PERFORM_1261562_13(ref _MF_LCDATA);
            _MF_LCDATA.cka = 1;
            // The loop exits once cka exceeds the count; with a count of 0 no entry is processed
            // and only _MF_PERFORM_1261562_12 runs afterwards.
            while (true)
            {
                int tmpVar0 = _MF_LCDATA.cka;
                uint tmpVar1 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.cjs, (_MF_LCDATA.cjt + 8466), 4);
                if (((int)(tmpVar1) >= 0))
                {
                    if ((tmpVar0 > ((int)(tmpVar1))))
                    {
                        break;
                    }
                }
                // Entries for which aoq holds are skipped entirely: no slot changes and no record
                // is emitted, but cka still advances.
                if (!this.aoq(_MF_LCDATA.cjs, _MF_LCDATA.cjt, (_MF_LCDATA.cka - 1)))
                {
                    // The 80 bytes at cjt+4971 are not indexed by cka, so this slot gets the same
                    // content for all entries.
                    System.Buffer.BlockCopy(_MF_LCDATA.cjs, (_MF_LCDATA.cjt + 4971), _MF_WSBLOCK, 262976, 80);
                    byte[] _MF_ADDR13 = _MF_LCDATA.cjs;
                    int _MF_IX13 = (_MF_LCDATA.cjt + 8797);
                    int _MF_IDX13 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX13 >= 1024) 
                                || (_MF_IDX13 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // Each indexed read repeats the 0..1023 check on cka-1 before computing base +
                    // (cka-1)*77336.
                    System.Buffer.BlockCopy(_MF_ADDR13, (_MF_IX13 + (_MF_IDX13 * 77336)), _MF_WSBLOCK, 262824, 36);
                    byte[] _MF_ADDR14 = _MF_LCDATA.cjs;
                    int _MF_IX14 = (_MF_LCDATA.cjt + 8589);
                    int _MF_IDX14 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX14 >= 1024) 
                                || (_MF_IDX14 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    int _MF_OFS1 = (_MF_IX14 + (_MF_IDX14 * 77336));
                    byte[] _MF_ADDR15 = _MF_LCDATA.cjs;
                    int _MF_IX15 = (_MF_LCDATA.cjt + 8669);
                    int _MF_IDX15 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX15 >= 1024) 
                                || (_MF_IDX15 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The byte count for the move is the per-entry 32-bit value at 8669; that many
                    // bytes are taken from entry offset 8589 into the 80-byte slot at 262896.
                    _MF_IDX15 = ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_ADDR15, (_MF_IX15 + (_MF_IDX15 * 77336)), 4)));
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR14, _MF_OFS1, _MF_WSBLOCK, 262896, _MF_IDX15, 80);
                    byte[] _MF_ADDR16 = _MF_LCDATA.cjs;
                    int _MF_IX16 = (_MF_LCDATA.cjt + 8761);
                    int _MF_IDX16 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX16 >= 1024) 
                                || (_MF_IDX16 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    System.Buffer.BlockCopy(_MF_ADDR16, (_MF_IX16 + (_MF_IDX16 * 77336)), _MF_WSBLOCK, 262860, 36);
                    // Both 80-byte slots are blanked before the 19-byte moves, so bytes 20 to 80
                    // hold spaces rather than the previous entry's data.
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 263072, ((byte)(32)), 80);
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 263152, ((byte)(32)), 80);
                    byte[] _MF_ADDR17 = _MF_LCDATA.cjs;
                    int _MF_IX17 = (_MF_LCDATA.cjt + 85084);
                    int _MF_IDX17 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX17 >= 1024) 
                                || (_MF_IDX17 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR17, (_MF_IX17 + (_MF_IDX17 * 77336)), _MF_WSBLOCK, 263072, 19, 80);
                    byte[] _MF_ADDR18 = _MF_LCDATA.cjs;
                    int _MF_IX18 = (_MF_LCDATA.cjt + 85103);
                    int _MF_IDX18 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX18 >= 1024) 
                                || (_MF_IDX18 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR18, (_MF_IX18 + (_MF_IDX18 * 77336)), _MF_WSBLOCK, 263152, 19, 80);
                    byte[] _MF_ADDR19 = _MF_LCDATA.cjs;
                    int _MF_IX19 = (_MF_LCDATA.cjt + 85198);
                    int _MF_IDX19 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX19 >= 1024) 
                                || (_MF_IDX19 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The double at 85198 is split into hours mod 24, minutes mod 60, seconds mod
                    // 60 and a remainder mod 1000. The conditional floors each quotient: positive
                    // or whole values are truncated, while negative fractions go one lower, so
                    // -0.5 gives -1. For 3723456: 1.03 gives 1 hour, 62.06 gives 62 mod 60 = 2,
                    // 3723.46 gives 3723 mod 60 = 3, and 3723456 mod 1000 = 456.
                    double _MF_VAL4 = (QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_ADDR19, (_MF_IX19 + (_MF_IDX19 * 77336))) / 3600000);
                    QuabeVex.COBOL.Program.Display.Store64bitU(QuabeVex.COBOL.Program.Intrinsic.Mod((((_MF_VAL4 > 0) 
                                        || (_MF_VAL4 == ((long)(_MF_VAL4)))) 
                                        ? ((long)(_MF_VAL4)) : (((long)(_MF_VAL4)) 
                                        - 1)), 24L), _MF_LCDATA._MF_LCBLOCK, 6784, 2);
                    byte[] _MF_ADDR20 = _MF_LCDATA.cjs;
                    int _MF_IX20 = (_MF_LCDATA.cjt + 85198);
                    int _MF_IDX20 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX20 >= 1024) 
                                || (_MF_IDX20 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The minutes value goes into the 2-byte display field at 6787.
                    double _MF_VAL5 = (QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_ADDR20, (_MF_IX20 + (_MF_IDX20 * 77336))) / 60000);
                    QuabeVex.COBOL.Program.Display.Store64bitU(QuabeVex.COBOL.Program.Intrinsic.Mod((((_MF_VAL5 > 0) 
                                        || (_MF_VAL5 == ((long)(_MF_VAL5)))) 
                                        ? ((long)(_MF_VAL5)) : (((long)(_MF_VAL5)) 
                                        - 1)), 60L), _MF_LCDATA._MF_LCBLOCK, 6787, 2);
                    byte[] _MF_ADDR21 = _MF_LCDATA.cjs;
                    int _MF_IX21 = (_MF_LCDATA.cjt + 85198);
                    int _MF_IDX21 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX21 >= 1024) 
                                || (_MF_IDX21 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The seconds value goes into the 3-byte display field at 6790.
                    double _MF_VAL6 = (QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_ADDR21, (_MF_IX21 + (_MF_IDX21 * 77336))) / 1000);
                    QuabeVex.COBOL.Program.Display.Store64bitU(QuabeVex.COBOL.Program.Intrinsic.Mod((((_MF_VAL6 > 0) 
                                        || (_MF_VAL6 == ((long)(_MF_VAL6)))) 
                                        ? ((long)(_MF_VAL6)) : (((long)(_MF_VAL6)) 
                                        - 1)), 60L), _MF_LCDATA._MF_LCBLOCK, 6790, 3);
                    byte[] _MF_ADDR22 = _MF_LCDATA.cjs;
                    int _MF_IX22 = (_MF_LCDATA.cjt + 85198);
                    int _MF_IDX22 = (_MF_LCDATA.cka - 1);
                    if (((_MF_IDX22 >= 1024) 
                                || (_MF_IDX22 < 0)))
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The mod-1000 remainder goes into the 7-byte display field at 6794.
                    double _MF_VAL7 = QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_ADDR22, (_MF_IX22 + (_MF_IDX22 * 77336)));
                    QuabeVex.COBOL.Program.Display.Store64bitU(QuabeVex.COBOL.Program.Intrinsic.Mod((((_MF_VAL7 > 0) 
                                        || (_MF_VAL7 == ((long)(_MF_VAL7)))) 
                                        ? ((long)(_MF_VAL7)) : (((long)(_MF_VAL7)) 
                                        - 1)), 1000L), _MF_LCDATA._MF_LCBLOCK, 6794, 7);
                    // Copies the 16 bytes starting at 6784 into the slot at 263056; bytes between
                    // the digit fields are not written by this method.
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6784, _MF_WSBLOCK, 263056, 16);
                    // 28 must run after the slots are filled and before 29, because 29 emits the
                    // slot at 263304 that 28 sets.
                    this._MF_PERFORM_1261562_28(ref _MF_LCDATA);
                    // The slot at 263268 gets the fixed 36-byte literal at 732 for each entry,
                    // just before the record is built.
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 732, _MF_WSBLOCK, 263268, 36);
                    this._MF_PERFORM_1261562_29(ref _MF_LCDATA);
                }
                // cka advances for skipped and emitted entries alike; for an entry that is not
                // skipped, the subscript checks throw once cka-1 reaches 1024.
                _MF_LCDATA.cka = (_MF_LCDATA.cka + 1);
            }
            // Runs once, after the last entry has been handled.
            this._MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
    }
}
