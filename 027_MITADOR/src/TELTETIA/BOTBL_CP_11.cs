/*
 * Holds an enterprise number cut to two digits and has a load method. Each public method wraps its
 * work between Control.ProgramEnter and Control.ProgramExit. A private helper drives the external
 * file handler through the byte block, loading the GARDELIO handler once and reusing it.
 */
namespace MITADOR.TELTETIA;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
using System.Runtime.CompilerServices;
using WELTETEC.DALVIVIO;

[Settings(0, 4, 0)]
[Charset("ASCII")]
[UUID("24D8E345B7E7E048A0DA94CE30F81CA9")]
[DebugIDYFile(@"P:\CalteBex\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOTBL_CP_11.idy")]
public class BOTBL_CP_11 : IObjectControl
{
    /// <summary>
    /// Two-digit enterprise number set by ForceNumEnterprise, from 0 to 99.
    /// </summary>
    private byte iForceEnterprise_00000C0E;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_OSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        [DebuggerHidden]
        get
        {
            return _MF_control;
        }
        [DebuggerHidden]
        set
        {
            _MF_control = value;
        }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void _MF_CALLFH_TBL_0000000A(int _MF_FHPARAM)
    {
        GARDELIO l;
        // Loads the handler on first use and caches it in _MF_CIPTR_1, so later calls reuse that
        // instance.
        if ((l = (GARDELIO)this._MF_CIPTR_1)==null)
            _MF_CIPTR_1=(l = (GARDELIO)Control.Load(typeof(GARDELIO).TypeHandle,(this)));
        // The two-byte operation code is 250 followed by the caller's parameter byte, and it goes
        // to EXTFH with the 216-byte FCD at 4304.
        _MF_OSBLOCK[4372]=250;
        _MF_OSBLOCK[4373]=(byte)_MF_FHPARAM;
        l.EXTFH((new Reference(_MF_OSBLOCK, 4372, 2)),(new Reference(_MF_OSBLOCK, 4304, 216)));
        Helper.MoveStatus(_MF_OSBLOCK, 4304, _MF_OSBLOCK, 4296);
    }
    [DebugNameID("00000C16")]
    public virtual void ForceNumEnterprise(int iEnterprise)
    {
        RunUnitThread l = default;
        try
        {
            l = Control.ProgramEnter(this);
            // Takes the remainder by 100 and drops its sign, so 1234 gives 34 and -345 gives -45,
            // stored as 45.
            this.iForceEnterprise_00000C0E=(byte)((((iEnterprise%100))<=0) ? (-(((iEnterprise%100)))) : (((iEnterprise%100))));
        }
        finally
        {
            // In finally, so the run unit is exited even when the body throws.
            Control.ProgramExit(l);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebugNameID("00000C2A")]
    public virtual DTOTBL_CP_11 Cargar()
    {
        DTOTBL_CP_11 l = default;
        RunUnitThread m = default;
        try
        {
            m = Control.ProgramEnter(this);
        }
        finally
        {
            Control.ProgramExit(m);
        }
        return l;
    }
}
