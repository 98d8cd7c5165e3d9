/*
 * Reads one record of up to 3072 characters from a file named by path and returns it as a string.
 * CargarLlamadoDesdePath blanks the record and prepares an FCD in the byte block. It then calls
 * the private handler helper up to three times in a fixed order, checking after each step the
 * status that the helper copies to offset 3280. InstanceMethod only enters and leaves the run
 * unit.
 */
namespace MITADOR.TELTETIA;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

[Settings(0, 4, 0)]
[Charset("ASCII")]
[UUID("24D8E345B7E7E048A0DA94CE30F81CA9")]
[DebugIDYFile(@"P:\CalteBex\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOLLA.idy")]
public class BOLLA : IObjectControl
{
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
    private void _MF_CALLFH_LLA_0000000A(int _MF_FHPARAM)
    {
        GARDELIO l;
        if ((l = (GARDELIO)this._MF_CIPTR_1)==null)
            _MF_CIPTR_1=(l = (GARDELIO)Control.Load(typeof(GARDELIO).TypeHandle,(this)));
        // Sends the two-byte operation code, 250 plus the parameter byte, with the FCD at 3288,
        // then copies the resulting status to 3280.
        _MF_OSBLOCK[3356]=250;
        _MF_OSBLOCK[3357]=(byte)_MF_FHPARAM;
        l.EXTFH((new Reference(_MF_OSBLOCK, 3356, 2)),(new Reference(_MF_OSBLOCK, 3288, 216)));
        Helper.MoveStatus(_MF_OSBLOCK, 3288, _MF_OSBLOCK, 3280);
    }
    /// <summary>
    /// The block: the 3072-byte call record (0 to 3071), the file status at 3280 and the FCD from
    /// 3288.
    /// </summary>
    public BOLLA()
    {
        _MF_OSBLOCK = new byte[3288 + FCD.Tamano];
    }
    /// <summary>
    /// Reads the call record (one line of up to 3072 characters) from the line-sequential file
    /// sPath that the caller hands over; all spaces when the file cannot be read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebugNameID("000000D2")]
    public virtual string CargarLlamadoDesdePath(string sPath)
    {
        RunUnitThread l = default;
        try
        {
            l = Control.ProgramEnter(this);
            // Blanks the record first, so a failed call leaves spaces and not data from an earlier
            // call on this instance.
            Alphanumeric.InitBlock(_MF_OSBLOCK, 0, (byte)32, 3072);
            // Sets up the FCD at 3288 for this call, passing the path with leading and trailing
            // spaces trimmed.
            FCD.Preparar(_MF_OSBLOCK, 3288, 0, 3072, 0, 0, sPath.Trim(), this);
            _MF_CALLFH_LLA_0000000A(0x00);
            // The second and third handler calls happen only when the first reports success;
            // otherwise the record stays blank.
            if (FCD.Ok(_MF_OSBLOCK, 3280))
            {
                _MF_CALLFH_LLA_0000000A(0xF5);
                // A failed second call blanks the record again, since the handler may have partly
                // filled it.
                if (!FCD.Ok(_MF_OSBLOCK, 3280))
                    Alphanumeric.InitBlock(_MF_OSBLOCK, 0, (byte)32, 3072);
                // This call runs whether or not the 0xF5 call succeeded, as long as the first call
                // did.
                _MF_CALLFH_LLA_0000000A(0x80);
            }
        }
        finally
        {
            Control.ProgramExit(l);
        }
        // The conversion runs after ProgramExit, outside the try, and always covers all 3072 bytes
        // of the record.
        return Helper.MoveAlphaToString(_MF_OSBLOCK, 0, 3072, this);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebugNameID("000000C6")]
    public virtual void InstanceMethod()
    {
        RunUnitThread l = default;
        try
        {
            l = Control.ProgramEnter(this);
        }
        finally
        {
            Control.ProgramExit(l);
        }
    }
}
