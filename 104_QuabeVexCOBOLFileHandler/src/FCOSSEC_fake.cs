/*
 * Two callable program classes for the QuabeVex COBOL runtime, both implementing IObjectControl
 * with a settable control object and a cancel method that clears a first-time flag. FHRDRPWD
 * exposes two entry points, g and XFH_FHRDRPWD, which follow the same steps. Each copies its
 * arguments into a fresh per-call struct, runs a numbered perform routine and always calls
 * ProgramExit in a finally block. On normal return it copies PAR1 back to the caller and returns
 * the instance field f.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using Info = QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
[Info.Settings(16387, 6148, 0)]
[Info.Charset("ASCII")]
[Info.Callable]
public class FCOSSEC
    : QuabeVex.COBOL.Program.IObjectControl
{
    private ushort ssecValue;
    private ushort ssecValueRedefined;
    internal int d;

    #region QuabeVex DECLARATIVE

    private Program.ObjectControl _MF_control;

    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get	{return _MF_control;}
        set	{_MF_control = value;}
    } // _MF_CONTROL

    /// <summary>
    /// First-time flag; it starts at zero and _MF_CANCEL puts it back to zero.
    /// </summary>
    private int _MF_FIRST_TIME_1 = new int();
    /// <summary>
    /// Per-instance working storage of 336 zeroed bytes, kept across calls until the instance is
    /// dropped.
    /// </summary>
    private byte[]	_MF_WSBLOCK = new byte[336];
    private static readonly byte[] _MF_LITBLOCK;

    #endregion // QuabeVex DECLARATIVE


    [System.Runtime.CompilerServices.SpecialName]
	internal void _MF_DUMMY ()
    {
    } // _MF_DUMMY



    #region QuabeVex CONSTRUCTOR and DESTRUCTOR
    //==============================================================
	public void _MF_CANCEL ()
    //--------------------------
    {

		// The test only skips a redundant write; after the call the flag is zero either way.
		if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    } // _MF_CANCEL

	#endregion // QuabeVex CONSTRUCTOR and DESTRUCTOR
} // FCOSSEC
}
namespace QuabeVex.COBOL.FileHandler
{
[Info.Settings(16387, 6148, 0)]
[Info.Charset("ASCII")]
[Info.Callable]
public partial class FHRDRPWD
    : QuabeVex.COBOL.Program.IObjectControl
{
    internal int f;

    #region QuabeVex DECLARATIVE

    private Program.ObjectControl _MF_control;

    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get	{return _MF_control;}
        set	{_MF_control = value;}
    } // _MF_CONTROL

    private int _MF_FIRST_TIME_1 = new int();
    /// <summary>
    /// Per-instance working storage of 56 zeroed bytes, shared by both entry points.
    /// </summary>
    private byte[]	_MF_WSBLOCK = new byte[56];

    #endregion // QuabeVex DECLARATIVE


    [System.Runtime.CompilerServices.SpecialName]
	internal void _MF_DUMMY ()
    {
    } // _MF_DUMMY

    /// <summary>
    /// Per-call locals, each linkage parameter held as a byte array plus start offset; Auto layout
    /// lets the runtime order the fields.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte PAR1;
        public byte[] _MF_LINK_PAR2;
        public int _MF_LNKO_PAR2;
        public byte[] _MF_LINK_PAR3;
        public int _MF_LNKO_PAR3;
        public Program.RunUnitThread _MF_THREAD_ID;
    } // _MF_LCTYPE_1

	[QuabeVex.COBOL.Info.Callable]
    public int g
    (
        ref byte PAR1,
        QuabeVex.COBOL.Program.Reference PAR2,
        QuabeVex.COBOL.Program.Reference PAR3
    )
    {
        // A new struct each call, so nested calls on one instance do not share linkage fields.
        _MF_LCTYPE_1 _MF_local_data = new _MF_LCTYPE_1();
        try
        {

            // Parameters are copied after this init call, so the caller's values replace whatever
            // it stored in those fields.
            _MF_INITDAT_FHRDRPWD (ref _MF_local_data);
            QuabeVex.COBOL.Program.Reference _MF_temp_local;
            _MF_temp_local = PAR2;
            _MF_local_data._MF_LINK_PAR2 = _MF_temp_local.Bytes;
            _MF_local_data._MF_LNKO_PAR2 = _MF_temp_local.Index;
            _MF_temp_local = PAR3;
            _MF_local_data._MF_LINK_PAR3 = _MF_temp_local.Bytes;
            _MF_local_data._MF_LNKO_PAR3 = _MF_temp_local.Index;
            _MF_local_data.PAR1 = PAR1;


            if 	(! _MF_PERFORM_129_1 (ref _MF_local_data))
            {
            }
        }
        finally
        {
            // Runs even if the perform throws, with the thread id the init call left in the
            // struct.
            QuabeVex.COBOL.Program.Control.ProgramExit (_MF_local_data._MF_THREAD_ID);
        }
        // Reached only on normal completion; if an exception escapes, the caller's PAR1 keeps its
        // old value.
        PAR1 = _MF_local_data.PAR1;
        // The result is the instance field f, not a value from this call's locals.
        return f;
    } // g

    //============================================================================
	[QuabeVex.COBOL.Info.Callable]
    public int XFH_FHRDRPWD
    (
        ref byte PAR1,
        QuabeVex.COBOL.Program.Reference PAR2,
        QuabeVex.COBOL.Program.Reference PAR3
    )
    {
        _MF_LCTYPE_1 _MF_local_data = new _MF_LCTYPE_1();
        try
        {

            _MF_INITDAT_FHRDRPWD (ref _MF_local_data);
            QuabeVex.COBOL.Program.Reference _MF_temp_local;
            _MF_temp_local = PAR2;
            _MF_local_data._MF_LINK_PAR2 = _MF_temp_local.Bytes;
            _MF_local_data._MF_LNKO_PAR2 = _MF_temp_local.Index;
            _MF_temp_local = PAR3;
            _MF_local_data._MF_LINK_PAR3 = _MF_temp_local.Bytes;
            _MF_local_data._MF_LNKO_PAR3 = _MF_temp_local.Index;
            _MF_local_data.PAR1 = PAR1;

            // Same steps as g, but this entry point calls the _0 perform routine, which returns no
            // result.
            _MF_PERFORM_129_0 (ref _MF_local_data);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit (_MF_local_data._MF_THREAD_ID);
        }
        PAR1 = _MF_local_data.PAR1;
        return f;
    } // XFH_FHRDRPWD


    #region QuabeVex CONSTRUCTOR and DESTRUCTOR
    //==============================================================
	public void _MF_CANCEL ()
    //--------------------------
    {

		if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    } // _MF_CANCEL

	#endregion // QuabeVex CONSTRUCTOR and DESTRUCTOR
} // FHRDRPWD
}
