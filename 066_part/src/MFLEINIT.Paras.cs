using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// MFLEINIT's literal pool and its body: the trace set-up (164_0), the trace writer (164_1) and
/// MFLEINIT_TERM's termination (164_12). Termination undoes what MF_PIPI (program a) set up in
/// MF-LE-EXTERNAL: the heaps that were created are discarded, the heap file (+790) is closed, the
/// heap count (+806) goes back to 0 and the "set up" marker (+1) is cleared, so that the next
/// MF_PIPI sets the environment up again. Without MF_PIPI's set-up there is nothing to end.
/// </summary>
public partial class MFLEINIT
{
    static MFLEINIT()
    {
        // Offsets that no paragraph reads stay EBCDIC blanks (64).
        byte[] lit = new byte[638];
        Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
        // 0 the trace texts: the start of termination, and the end of it with the heap count
        Helper.MoveStringToAlphaE(lit, 0, 32, "MFLEINIT_TERM: ENDING LE", null);
        Helper.MoveStringToAlphaE(lit, 32, 32, "MFLEINIT_TERM: HEAPS ENDED", null);
        // 76 edit descriptor ZZZ9; 78 decimal point and comma
        lit[76] = 0x62; lit[77] = 0x40;
        lit[78] = 0x4B; lit[79] = 0x6B;
        // 268 the length of CBL_GET_OS_INFO's parameter block (28), moved to WS 1000
        lit[268] = 0; lit[269] = 28;
        // 614 the name in trace records; 622 the hex digits
        Helper.MoveStringToAlphaE(lit, 614, 8, "MFLEINIT", null);
        Helper.MoveStringToAlphaE(lit, 622, 16, "0123456789ABCDEF", null);
        _MF_LITBLOCK = lit;
    }

    /// <summary>
    /// Trace set-up once per load (WS 8 'N' becomes 'Y'): the level (WS 32), the flags (WS 36) and
    /// the call-back area (WS 40) come from MFLETRCE.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_164_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        if (ws[8] == 213)
        {
            ws[8] = 232;
            ((MFLETRCE)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 32, 8, -1744830464), new Reference(ws, 40, 636, -1744830464));
        }
    }

    /// <summary>
    /// Writes the 1000-byte trace text at local storage 0 as one LE trace record: name, traced
    /// flag 1, text, then the event words work2 and work1.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_164_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] tracm = new byte[1020];
        Buffer.BlockCopy(_MF_WSBLOCK, 0, tracm, 0, 8);
        Comp5.Store32bit(1, tracm, 8);
        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, tracm, 12, 1000);
        Comp5.Store32bit((int)_MF_LCDATA.work2, tracm, 1012);
        Comp5.Store32bit((int)_MF_LCDATA.work1, tracm, 1016);
        ((MFLETRCE)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
    }

    /// <summary>One trace line from the 32-byte text at the literal offset, when tracing is on.</summary>
    private void Trace(ref _MF_LCTYPE_1 _MF_LCDATA, int text)
    {
        if ((1u & Comp5.Load32bitU(_MF_WSBLOCK, 36, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 32, 4))
        {
            _MF_LCDATA.work2 = 0;
            _MF_LCDATA.work1 = 1;
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
            Buffer.BlockCopy(_MF_LITBLOCK, text, _MF_LCDATA._MF_LCBLOCK, 0, 32);
            Edited.Store32bitNumericEditedE((int)(maxUnit % 10000), _MF_WSBLOCK, 696, 4, _MF_LITBLOCK, 76, 2, _MF_LITBLOCK, 78);
            Buffer.BlockCopy(_MF_WSBLOCK, 696, _MF_LCDATA._MF_LCBLOCK, 33, 4);
            _MF_PERFORM_164_1(ref _MF_LCDATA);
        }
    }

    /// <summary>
    /// LE termination. The heaps that CEECRHP created (table entries 2 up to the count at +806,
    /// each with its id big-endian at 821 + 24 * entry; a negative id is a free entry) are
    /// discarded through CEEDSHP, the last first, so that CEEDSHP's shrinking of the count never
    /// passes over one. Heap 0 cannot be discarded: its storage ends with the run unit, and its
    /// records with the heap file, which is closed here.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_164_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] le = _MF_LCDATA.externalBytes;
        int at = _MF_LCDATA.externalIndex;
        _MF_PERFORM_164_0(ref _MF_LCDATA);
        _MF_LCDATA._MF_RETTEMP = 0;
        if (!cobfunc_eq_next_e8(le, at))
        {
            return;
        }
        maxUnit = (uint)PackedDecimal.Load32bit(le, at + 806, 3);
        Trace(ref _MF_LCDATA, 0);
        for (index = (ushort)maxUnit; index >= 2; index--)
        {
            int entry = at + 821 + (index - 1) * 24;
            if ((le[entry] & 0x80) == 0)
            {
                byte[] heapId = new byte[4];
                Buffer.BlockCopy(le, entry, heapId, 0, 4);
                byte[] fc = new byte[12];
                _MF_LCDATA._MF_RETTEMP = (int)Control.Call(0, "CEEDSHP", new object[] { new Reference(heapId, 0, 4, -1744830464), new Reference(fc, 0, 12, -1744830464) }, this);
            }
        }
        ushort vfile = (ushort)Comp5.Load32bitU(le, at + 790, 2);
        if (vfile != 0)
        {
            HeapAPI.CBL_CLOSE_VFILE(vfile);
            Alphanumeric.InitBlock(le, at + 790, (byte)0, 2);
        }
        PackedDecimal.Store32bitS(0, le, at + 806, 3);
        Trace(ref _MF_LCDATA, 32);
        le[at + 1] = 0;
    }
}
