/*
 * Entry class whose Execute wraps an empty initialisation step between ProgramEnter and a
 * ProgramExit in a finally block. Each entry is therefore paired with an exit, and the method
 * returns 0 when nothing throws.
 */
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Versioning;

[QuabeVex.COBOL.Info.CallableAttribute]
[QuabeVex.COBOL.Info.SettingsAttribute(0, 2052, 0)]
[QuabeVex.COBOL.Info.CharsetAttribute("UTF8")]
public class verb78 : QuabeVex.COBOL.Program.IObjectControl
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get => _MF_control; set => _MF_control = value; }
    [QuabeVex.COBOL.Info.CallableAttribute]
    public int Execute()
    {
        QuabeVex.COBOL.Program.RunUnitThread __MF__runUnitThread = null;
        try
        {
            __MF__runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The body of this method is empty, so entering and leaving the runtime is the only
            // effect of Execute.
            this._MF_INITDAT_00000523();
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(__MF__runUnitThread);
        }
        return 0;
    }
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_00000523()
    {
    }
    /// <summary>
    /// The cancel hook has an empty body, so cancelling leaves _MF_control and everything else
    /// unchanged.
    /// </summary>
    public void _MF_CANCEL()
    {
    }
}
