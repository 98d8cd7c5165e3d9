/*
 * Runs the CEESDXPD entry on three doubles and a feedback-code area, and handles first-call setup
 * and cancel reset for CEEMATH. The entry copies its ref arguments into a local struct, lets
 * _MF_PERFORM_169_6 work on that copy, then writes the copy back and returns the field alq.
 * _MF_INITDAT_000000A9 zeroes the instance fields only while _MF_FIRST_TIME_1 is 0, and _MF_CANCEL
 * clears that flag so the next call zeroes them again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

public partial class CEEMATH : IObjectControl
{
    /// <summary>
    /// The body runs between ProgramEnter and ProgramExit. If an exception escapes, the finally
    /// still exits, but the copy-back of the three doubles is skipped, so the caller's values stay
    /// as they were.
    /// </summary>
    [CallableAttribute()]
    public int CEESDXPD(
         ref double parm1d,
         ref double parm2d,
         Reference FC,
         ref double resd)
    {
        RunUnitThread _MF_RUTHREAD = default(RunUnitThread);
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        try
        {
            _MF_RUTHREAD = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            // This entry passes no integer arguments, so each integer link slot is set to null
            // with offset 0.
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            Reference _MF_REFADDR_3 = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_REFADDR_3.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_REFADDR_3.Index;
            _MF_LCDATA.parm1d = parm1d;
            _MF_LCDATA.parm2d = parm2d;
            _MF_LCDATA.resd = resd;
            _MF_PERFORM_169_6(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_RUTHREAD);
        }
        parm1d = _MF_LCDATA.parm1d;
        parm2d = _MF_LCDATA.parm2d;
        resd = _MF_LCDATA.resd;
        return alq;
    }

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            tempi_00003317 = 0;
            ans_0000337B = 0f;
            ansd_000033DD = 0d;
            pwri_00003440 = 0;
            lastans_000034A3 = 0f;
            lastansd_00003509 = 0d;
            changeans_00003570 = 0f;
            changeansd_000035D8 = 0d;
            sinhs_0000369D = 0f;
            coshs_00003701 = 0f;
            sinhd_00003765 = 0d;
            coshd_000037C9 = 0d;
            alo = 0;
            alp = 0;
            alq = 0;
        }
        // This runs on every call, not only the first, so the fresh local struct always receives
        // the external block's array and index.
        Reference _MF_REFADDR_1 = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, (IObjectControl)this);
        _MF_LCDATA.leExternal = _MF_REFADDR_1.Bytes;
        _MF_LCDATA.leExternalOffset = _MF_REFADDR_1.Index;
    }

    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    public CEEMATH()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] leExternal;
        public int leExternalOffset;
        public byte[] _MF_LINK_parm1i;
        public int _MF_LNKO_parm1i;
        public float parm1s;
        public double parm1d;
        public byte[] _MF_LINK_parm2i;
        public int _MF_LNKO_parm2i;
        public float parm2s;
        public double parm2d;
        public byte[] _MF_LINK_resi;
        public int _MF_LNKO_resi;
        public float ress;
        public double resd;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
}
