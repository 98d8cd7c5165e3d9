/*
 * Builds XML text in a shared working-storage buffer and passes it on to other paragraphs of the
 * class. _MF_PERFORM_1261562_8 and _MF_PERFORM_1261562_9 each place a fixed literal in the buffer
 * and run _15 and _13. They then fill small working-storage fields and perform a generator
 * paragraph, _26 or _27. That paragraph clears the buffer, resets xmlchk and calls
 * MFCHK_XMLGENERATE three ways: once with a name and no value, once for each field that is not all
 * filler, and once more with another name and no value. The buffer at 132080 (63488 bytes) and the
 * count in amz are shared by every step, so each _13 call must follow the step that filled them.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    public partial class quadaro_trx_results : QuabeVex.COBOL.Program.IObjectControl
    {

       /// <summary>
       /// Generates XML from the five fields at 260072 through 260295 into the output buffer,
       /// stores the generator's count in amz, then runs _13 itself.
       /// </summary>
       [SpecialName]
       private void _MF_PERFORM_1261562_27(ref _MF_LCTYPE_1 _MF_LCDATA)
       {
        // xmlrc goes by ref to every generator call and ends up in amz, so it has to start at zero
        // on each run.
        int xmlrc = 0;

        byte[] _MF_BASE;
        _MF_BASE = _MF_WSBLOCK;
        // 260180 is the fourth checked field; it is reset from the literal at 732 on every run, so
        // the value tested below is always that literal and never what the caller left there.
        System.Buffer.BlockCopy(_MF_LITBLOCK, 732, _MF_BASE, 260180, 36);
        this.amz = 0;
        // Fills the whole 63488-byte output area at 132080 with byte 32 (an ASCII space), so no
        // text from an earlier step trails the new XML.
        Alphanumeric.InitBlock(_MF_BASE, 132080, 32, 63488);
        _MF_BASE = _MF_WSBLOCK;
        byte[] _MF_BASE_1;
        _MF_BASE_1 = _MF_WSBLOCK;
        IObjectControl _cip_0;
        // The xmlchk instance is created only on first use and cached in _MF_CIPTR_6; the same
        // null check repeats before every later call.
        _cip_0 = this._MF_CIPTR_6;
        if (_cip_0 == null)
            this._MF_CIPTR_6 = _cip_0 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
        ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_0).MFCHK_XMLRESET (Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
        // The first call passes a literal name with a null value and flag 8. Field calls use 72,
        // or 64 for the last field, and the closing call uses 264.
        int _parmFlag;
        _parmFlag = 8;
        IObjectControl _cip_1;
        _cip_1 = this._MF_CIPTR_6;
        if (_cip_1 == null)
            this._MF_CIPTR_6 = _cip_1 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
        ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_1).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 768, 9), Reference.getNull(), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
        // A nonzero anb after any call skips every later call, and the same test guards each field
        // below; xmlrc still reaches amz either way.
        if (this.anb == 0)
        {
            // IF
            if (Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE_1, 260072, 1, 36) != 0)
            {
                // CompareAllAlphaToAlpha tests the 36-byte field at 260072 against the single byte
                // at literal offset 258 repeated. A nonzero result means the field differs from
                // that filler, and the field is written under its literal name.
                _parmFlag = 72;
                IObjectControl _cip_2;
                _cip_2 = this._MF_CIPTR_6;
                if (_cip_2 == null)
                    this._MF_CIPTR_6 = _cip_2 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_2).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 542, 6), new Reference(_MF_BASE, 260072, 36), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 260108, 1, 36) != 0)
            {
                _parmFlag = 72;
                IObjectControl _cip_3;
                _cip_3 = this._MF_CIPTR_6;
                if (_cip_3 == null)
                    this._MF_CIPTR_6 = _cip_3 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_3).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 531, 11), new Reference(_MF_BASE, 260108, 36), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 260144, 1, 36) != 0)
            {
                _parmFlag = 72;
                IObjectControl _cip_4;
                _cip_4 = this._MF_CIPTR_6;
                if (_cip_4 == null)
                    this._MF_CIPTR_6 = _cip_4 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_4).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 777, 17), new Reference(_MF_BASE, 260144, 36), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 260180, 1, 36) != 0)
            {
                _parmFlag = 72;
                IObjectControl _cip_5;
                _cip_5 = this._MF_CIPTR_6;
                if (_cip_5 == null)
                    this._MF_CIPTR_6 = _cip_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_5).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 600, 10), new Reference(_MF_BASE, 260180, 36), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 260216, 1, 80) != 0)
            {
                // The last field is the 80-byte one at 260216, and it is the only one passed with
                // flag 64 instead of 72.
                _parmFlag = 64;
                IObjectControl _cip_6;
                _cip_6 = this._MF_CIPTR_6;
                if (_cip_6 == null)
                    this._MF_CIPTR_6 = _cip_6 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_6).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 794, 13), new Reference(_MF_BASE, 260216, 80), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // Ends the sequence with the name at literal 807 and no value, but only if every
            // earlier call left anb at zero.
            if (this.anb == 0)
            {
                _parmFlag = 264;
                IObjectControl _cip_7;
                _cip_7 = this._MF_CIPTR_6;
                if (_cip_7 == null)
                    this._MF_CIPTR_6 = _cip_7 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_7).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 807, 10), Reference.getNull(), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
        }

        // amz takes the count the generator left in xmlrc, replacing the 0 set above, so the
        // following _13 call sees the new buffer together with this value.
        this.amz = xmlrc;
        // END-IF
        // EXIT PARAGRAPH, Paragraph returns after completion.
        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
       }

       /// <summary>
       /// Writes a 27-byte literal to the buffer and runs _15 and _13. It then walks a table in the
       /// caller's data (cjs at cjt). For each entry where aoq returns false, it copies two 36-byte
       /// fields into working storage and performs _27. _12 runs once after the loop.
       /// </summary>
       [SpecialName]
       private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
       {
        byte[] _MF_BASE;
        _MF_BASE = _MF_WSBLOCK;
        // The literal is 27 bytes long, and amz is set to the same 27 so the buffer and the count
        // agree before _15 and _13.
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 817, _MF_BASE, 132080, 27, 63488);
        this.amz = 27;
        _MF_PERFORM_1261562_15(ref _MF_LCDATA);
        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        // cka is a 1-based entry number held in _MF_LCDATA; the table index used below is cka - 1.
        _MF_LCDATA.cka = 1;
        do
        {
            Boolean _cond1;
            // The bound is an unsigned 32-bit count at cjt + 8466, reread on each pass; a count of
            // 0 leaves the loop before any entry is touched.
            _cond1 = _MF_LCDATA.cka <= Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8466, 4);
            // PERFORM-TEST-BEFORE
            if (!_cond1)
                break;
            // Entries for which aoq returns true are skipped, but cka still advances past them.
            if (!aoq(_MF_LCDATA.cjs, _MF_LCDATA.cjt, _MF_LCDATA.cka - 1))
            {
                int _subscript = _MF_LCDATA.cka - 1;
                // Only 1024 entries are allowed. For example, cka = 1025 gives subscript 1024 and
                // throws, so a count above 1024 reaches this throw unless aoq skips that entry.
                if (_subscript >= 1024 || _subscript < 0)
                    throw new COBOLSubscriptOverflowException();
                // Entries are 77336 bytes apart. For cka = 3 the subscript is 2, and the first
                // field is read from cjt + 8761 + 154672 = cjt + 163433. The two copies fill
                // 260072 and 260108, the first two fields _27 checks.
                System.Buffer.BlockCopy(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8761 + _subscript * 77336, _MF_BASE, 260072, 36);
                System.Buffer.BlockCopy(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8797 + _subscript * 77336, _MF_BASE, 260108, 36);
                _MF_PERFORM_1261562_27(ref _MF_LCDATA);
            }
            _MF_LCDATA.cka = _MF_LCDATA.cka + 1;
        } while (true);
        // END-PERFORM
        _MF_PERFORM_1261562_12(ref _MF_LCDATA);
       }

       /// <summary>
       /// Runs the same generation sequence as _27, but over the four fields from 259840 to 260071
       /// (36, 80, 80 and 36 bytes) with other literal names. Unlike _27 it does not call _13, so
       /// each caller runs _13 right after it.
       /// </summary>
       [SpecialName]
       private void _MF_PERFORM_1261562_26(ref _MF_LCTYPE_1 _MF_LCDATA)
       {
        int xmlrc = 0;

        byte[] _MF_BASE;
        _MF_BASE = _MF_WSBLOCK;
        this.amz = 0;
        // The buffer is cleared before XMLRESET, so text from the step just before cannot remain
        // after the new output.
        Alphanumeric.InitBlock(_MF_BASE, 132080, 32, 63488);
        _MF_BASE = _MF_WSBLOCK;
        byte[] _MF_BASE_1;
        _MF_BASE_1 = _MF_WSBLOCK;
        IObjectControl _cip_0;
        _cip_0 = this._MF_CIPTR_6;
        if (_cip_0 == null)
            this._MF_CIPTR_6 = _cip_0 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
        ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_0).MFCHK_XMLRESET (Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
        int _parmFlag;
        _parmFlag = 8;
        IObjectControl _cip_1;
        _cip_1 = this._MF_CIPTR_6;
        if (_cip_1 == null)
            this._MF_CIPTR_6 = _cip_1 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
        ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_1).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 844, 8), Reference.getNull(), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
        if (this.anb == 0)
        {
            // IF
            if (Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE_1, 259840, 1, 36) != 0)
            {
                _parmFlag = 72;
                IObjectControl _cip_2;
                _cip_2 = this._MF_CIPTR_6;
                if (_cip_2 == null)
                    this._MF_CIPTR_6 = _cip_2 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_2).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 852, 2), new Reference(_MF_BASE, 259840, 36), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 259876, 1, 80) != 0)
            {
                _parmFlag = 72;
                IObjectControl _cip_3;
                _cip_3 = this._MF_CIPTR_6;
                if (_cip_3 == null)
                    this._MF_CIPTR_6 = _cip_3 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_3).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 854, 4), new Reference(_MF_BASE, 259876, 80), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 259956, 1, 80) != 0)
            {
                _parmFlag = 72;
                IObjectControl _cip_4;
                _cip_4 = this._MF_CIPTR_6;
                if (_cip_4 == null)
                    this._MF_CIPTR_6 = _cip_4 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_4).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 858, 7), new Reference(_MF_BASE, 259956, 80), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            // IF
            if (this.anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BASE, 260036, 1, 36) != 0)
            {
                // Here the final 36-byte field at 260036 is the one passed with flag 64, as the
                // 80-byte field is in _27.
                _parmFlag = 64;
                IObjectControl _cip_5;
                _cip_5 = this._MF_CIPTR_6;
                if (_cip_5 == null)
                    this._MF_CIPTR_6 = _cip_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_5).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 865, 12), new Reference(_MF_BASE, 260036, 36), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
 
            if (this.anb == 0)
            {
                _parmFlag = 264;
                IObjectControl _cip_6;
                _cip_6 = this._MF_CIPTR_6;
                if (_cip_6 == null)
                    this._MF_CIPTR_6 = _cip_6 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, ((IObjectControl)(this)));
                ((QuabeVex.COBOL.Xmlgen.xmlchk)_cip_6).MFCHK_XMLGENERATE (new Reference(_MF_LITBLOCK, 877, 9), Reference.getNull(), new Reference(_MF_BASE, 132080, 63488), ref xmlrc, _parmFlag, ref this.anb);
            }
 
        }

        // The generator's count replaces amz; the caller's _13 call afterwards depends on this
        // value.
        this.amz = xmlrc;
        // END-IF
        // EXIT PARAGRAPH, Paragraph returns after completion.
       }

       /// <summary>
       /// Clears _26's four input fields, writes a 23-byte literal to the buffer and runs _15 and
       /// _13. It then sets two of those fields twice, running _26 and _13 after each, and ends
       /// with _12.
       /// </summary>
       [SpecialName]
       private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA)
       {
        byte[] _MF_BASE;
        _MF_BASE = _MF_WSBLOCK;
        // 232 bytes covers 259840 through 260071. This method later writes only 259840 and 259876,
        // so the fields at 259956 and 260036 keep this fill for both _26 passes.
        Alphanumeric.InitBlock(_MF_BASE, 259840, 32, 232);
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 886, _MF_BASE, 132080, 23, 63488);
        this.amz = 23;
        _MF_PERFORM_1261562_15(ref _MF_LCDATA);
        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        // The 21-byte literal goes into the 80-byte field at 259876. The second pass overwrites
        // the same field with an 18-byte literal, and 259840 with another 36 bytes.
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 909, _MF_BASE, 259876, 21, 80);
        // These are the same 36 literal bytes at 732 that _27 places at 260180.
        System.Buffer.BlockCopy(_MF_LITBLOCK, 732, _MF_BASE, 259840, 36);
        _MF_PERFORM_1261562_26(ref _MF_LCDATA);
        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 930, _MF_BASE, 259876, 18, 80);
        System.Buffer.BlockCopy(_MF_LITBLOCK, 948, _MF_BASE, 259840, 36);
        _MF_PERFORM_1261562_26(ref _MF_LCDATA);
        _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        // _12 runs once after both passes, as it does after the loop in _9.
        _MF_PERFORM_1261562_12(ref _MF_LCDATA);
       }
    }
}
