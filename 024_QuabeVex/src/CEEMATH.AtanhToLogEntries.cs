/*
 * Exposes twenty-five callable entry points on CEEMATH that all wrap one numbered _MF_PERFORM_169
 * routine in the same way, using a fresh _MF_LCTYPE_1 object as the working state for each call.
 * Each entry brackets its work between Control.ProgramEnter and Control.ProgramExit and runs
 * _MF_INITDAT_000000A9 on the new object. It then binds the FC reference as a byte buffer plus
 * offset and stores its operands in the object before invoking the routine. Every entry except
 * CEESIDIM copies Single or Double values in, and after exit copies them back to the caller's ref
 * parameters. All entries return the instance field alq. The Single and Double variants come in
 * twelve pairs that differ only in which fields they fill and which routine number they call,
 * while CEESIDIM binds all of its operands as references.
 */
using System;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

public partial class CEEMATH : IObjectControl
{
    /// <summary>
    /// Takes one Single input, the FC reference and a Single result slot, and runs routine 169_55
    /// on them. The ref parameters are round-tripped through obj, so the caller sees whatever the
    /// routine leaves in parm1s and ress. The int returned is alq, read from the instance after
    /// exit, and not a value computed here.
    /// </summary>
    [Callable]
    public int CEESSATH(ref Single parm1s, Reference FC, ref Single ress)
    {
        // A new state object per call means no operand or link field carries over from a previous
        // call through obj. Only instance members such as alq are shared across calls.
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        // Starts as null so that the finally block can still pass a variable if ProgramEnter
        // itself throws before the assignment completes.
        RunUnitThread th = null;
        try
        {
            // Entered before initialization, so both _MF_INITDAT_000000A9 and the perform routine
            // run inside the enter/exit bracket.
            th = Control.ProgramEnter(this);
            // Runs before any argument or link field is stored. Whatever it sets, the caller's
            // values written afterwards are the ones the routine reads.
            _MF_INITDAT_000000A9(ref obj);
            // The three integer link slots are left unbound, with a null buffer and offset 0,
            // because this entry has no integer operands. Setting them after the initializer makes
            // this state independent of what the initializer put there.
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            // FC is read once into a local, and both its Bytes and its Index are taken from that
            // same reference. For example, a Reference whose Index is 8 yields _MF_LNKO_FC = 8, so
            // the feedback area is described as starting at byte 8 of the buffer, not at byte 0.
            Reference _cblt_inner_ref_000000AA = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000AA.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000AA.Index;
            // The incoming ress is copied too, so the routine starts with the caller's prior
            // result value rather than only the initializer's value.
            obj.parm1s = parm1s;
            obj.ress = ress;
            // Single-precision fields only. parm1d and resd in obj keep whatever the initializer
            // gave them.
            _MF_PERFORM_169_55(ref obj);
        }
        finally
        {
            // Runs on both normal completion and an exception thrown by the initializer or the
            // routine.
            Control.ProgramExit(th);
        }
        // The copy-back sits after the finally block, so it is skipped when an exception escapes.
        // In that case the caller's parm1s and ress keep their values from entry, because nothing
        // assigned them earlier.
        parm1s = obj.parm1s;
        ress = obj.ress;
        // alq is an instance field, so its value reflects this instance's state at this point
        // rather than anything stored in the per-call obj.
        return alq;
    }

    /// <summary>
    /// Double counterpart of the previous entry. It uses the same setup, with parm1d and resd in
    /// place of the Single fields, and runs routine 169_54.
    /// </summary>
    [Callable]
    public int CEESDATH(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000AB = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000AB.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000AB.Index;
            // Only the double fields are filled here, so parm1s and ress in obj stay as the
            // initializer left them.
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_54(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        // The copy-back is skipped when the routine throws, leaving the caller's doubles
        // unchanged.
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// Same one-input Single wrapper around routine 169_53, with the integer links unbound and FC
    /// bound by buffer and offset.
    /// </summary>
    [Callable]
    public int CEESSATN(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000AC = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000AC.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000AC.Index;
            // The input and the result slot both go in and come back out, so an input modified by
            // the routine is visible to the caller afterwards.
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_53(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// Double form of the preceding entry, running routine 169_52 with parm1d and resd.
    /// </summary>
    [Callable]
    public int CEESDATN(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000AE = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000AE.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000AE.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_52(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// Two-input Single entry around routine 169_51. Both inputs and the result are round-tripped
    /// through obj.
    /// </summary>
    [Callable]
    public int CEESSAT2(ref Single parm1s, ref Single parm2s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000AF = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000AF.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000AF.Index;
            obj.parm1s = parm1s;
            // The second operand has its own field, so the order of these three assignments does
            // not affect what the routine reads.
            obj.parm2s = parm2s;
            obj.ress = ress;
            _MF_PERFORM_169_51(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        // parm2s is written back as well. A caller passing a variable it reuses sees any change
        // the routine made to it.
        parm2s = obj.parm2s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// Two-input Double entry around routine 169_50, with parm1d, parm2d and resd all copied in and
    /// back.
    /// </summary>
    [Callable]
    public int CEESDAT2(ref Double parm1d, ref Double parm2d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000B1 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000B1.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000B1.Index;
            obj.parm1d = parm1d;
            obj.parm2d = parm2d;
            obj.resd = resd;
            _MF_PERFORM_169_50(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        // All three doubles are restored from obj only on normal completion.
        parm1d = obj.parm1d;
        parm2d = obj.parm2d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_49.
    /// </summary>
    [Callable]
    public int CEESSCOS(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000B3 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000B3.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000B3.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            // The routine number is the only thing that distinguishes this body from the other
            // one-input Single entries.
            _MF_PERFORM_169_49(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_48.
    /// </summary>
    [Callable]
    public int CEESDCOS(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000B4 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000B4.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000B4.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_48(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_47.
    /// </summary>
    [Callable]
    public int CEESSCSH(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000B6 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000B6.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000B6.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_47(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_46.
    /// </summary>
    [Callable]
    public int CEESDCSH(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000B8 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000B8.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000B8.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_46(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_45.
    /// </summary>
    [Callable]
    public int CEESSCTN(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000B9 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000B9.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000B9.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_45(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_44.
    /// </summary>
    [Callable]
    public int CEESDCTN(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000BC = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000BC.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000BC.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_44(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// The only entry whose operands all arrive as Reference values. Each of parm1i, parm2i, resi
    /// and FC is bound as a buffer and an offset before routine 169_43 runs. No Single or Double
    /// fields are set, so those keep the initializer's values.
    /// </summary>
    [Callable]
    public int CEESIDIM(Reference parm1i, Reference parm2i, Reference FC, Reference resi)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            // Each reference is captured once so that its Bytes and Index come from the same
            // object. For example, a parm1i with Index 4 gives _MF_LNKO_parm1i = 4.
            Reference _cblt_inner_ref_000000BE = parm1i;
            obj._MF_LINK_parm1i = _cblt_inner_ref_000000BE.Bytes;
            obj._MF_LNKO_parm1i = _cblt_inner_ref_000000BE.Index;
            Reference _cblt_inner_ref_000000BF = parm2i;
            obj._MF_LINK_parm2i = _cblt_inner_ref_000000BF.Bytes;
            obj._MF_LNKO_parm2i = _cblt_inner_ref_000000BF.Index;
            // The result is bound like an input, so the routine is handed the caller's buffer and
            // offset for resi rather than a value.
            Reference _cblt_inner_ref_000000C0 = resi;
            obj._MF_LINK_resi = _cblt_inner_ref_000000C0.Bytes;
            obj._MF_LNKO_resi = _cblt_inner_ref_000000C0.Index;
            // FC is bound last here, but every binding targets separate fields, so the order has
            // no effect on what the routine receives.
            Reference _cblt_inner_ref_000000C1 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000C1.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000C1.Index;
            _MF_PERFORM_169_43(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        // Unlike the other entries, nothing is copied back after the finally block. The caller
        // receives only alq through the return value, plus whatever the bound references
        // themselves designate.
        return alq;
    }

    /// <summary>
    /// Two-input Single entry around routine 169_42, with the same shape as CEESSAT2 but a
    /// different routine number.
    /// </summary>
    [Callable]
    public int CEESSDIM(ref Single parm1s, ref Single parm2s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000C2 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000C2.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000C2.Index;
            obj.parm1s = parm1s;
            obj.parm2s = parm2s;
            obj.ress = ress;
            _MF_PERFORM_169_42(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        // The copy-back of all three Single fields follows the exit, so it is skipped if the
        // routine throws.
        parm1s = obj.parm1s;
        parm2s = obj.parm2s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// Two-input Double entry around routine 169_41.
    /// </summary>
    [Callable]
    public int CEESDDIM(ref Double parm1d, ref Double parm2d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000C4 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000C4.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000C4.Index;
            obj.parm1d = parm1d;
            obj.parm2d = parm2d;
            obj.resd = resd;
            _MF_PERFORM_169_41(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        parm2d = obj.parm2d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_40.
    /// </summary>
    [Callable]
    public int CEESSEXP(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000C6 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000C6.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000C6.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_40(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_39.
    /// </summary>
    [Callable]
    public int CEESDEXP(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000C7 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000C7.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000C7.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_39(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_38.
    /// </summary>
    [Callable]
    public int CEESSINT(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000C9 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000C9.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000C9.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_38(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_37.
    /// </summary>
    [Callable]
    public int CEESDINT(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000CA = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000CA.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000CA.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_37(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_36.
    /// </summary>
    [Callable]
    public int CEESSLG1(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000CC = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000CC.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000CC.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_36(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_35.
    /// </summary>
    [Callable]
    public int CEESDLG1(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000CD = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000CD.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000CD.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_35(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_34.
    /// </summary>
    [Callable]
    public int CEESSLG2(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000CF = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000CF.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000CF.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_34(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_33.
    /// </summary>
    [Callable]
    public int CEESDLG2(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000D0 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000D0.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000D0.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_33(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        return alq;
    }

    /// <summary>
    /// One-input Single entry around routine 169_32.
    /// </summary>
    [Callable]
    public int CEESSLOG(ref Single parm1s, Reference FC, ref Single ress)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000D2 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000D2.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000D2.Index;
            obj.parm1s = parm1s;
            obj.ress = ress;
            _MF_PERFORM_169_32(ref obj);
        }
        finally
        {
            Control.ProgramExit(th);
        }
        parm1s = obj.parm1s;
        ress = obj.ress;
        return alq;
    }

    /// <summary>
    /// One-input Double entry around routine 169_31, the lowest routine number used by these
    /// entries.
    /// </summary>
    [Callable]
    public int CEESDLOG(ref Double parm1d, Reference FC, ref Double resd)
    {
        _MF_LCTYPE_1  obj = new _MF_LCTYPE_1();
        RunUnitThread th = null;
        try
        {
            th = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref obj);
            obj._MF_LINK_parm1i = null;
            obj._MF_LNKO_parm1i = 0;
            obj._MF_LINK_parm2i = null;
            obj._MF_LNKO_parm2i = 0;
            obj._MF_LINK_resi = null;
            obj._MF_LNKO_resi = 0;
            Reference _cblt_inner_ref_000000D3 = FC;
            obj._MF_LINK_FC = _cblt_inner_ref_000000D3.Bytes;
            obj._MF_LNKO_FC = _cblt_inner_ref_000000D3.Index;
            obj.parm1d = parm1d;
            obj.resd = resd;
            _MF_PERFORM_169_31(ref obj);
        }
        finally
        {
            // Exit is paired with the enter at the start of the try, and runs even if the routine
            // throws.
            Control.ProgramExit(th);
        }
        parm1d = obj.parm1d;
        resd = obj.resd;
        // As in every entry, the returned int is the instance's alq and not the computed result,
        // which reaches the caller only through resd.
        return alq;
    }
}
