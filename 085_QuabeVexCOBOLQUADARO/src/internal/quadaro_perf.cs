/*
 * Measures wall-clock time between two calls using a Stopwatch kept in the shared timer field.
 * quadaro_perf_start_timer replaces that field with a newly started Stopwatch.
 * quadaro_perf_end_timer reads the elapsed milliseconds into its ref argument. Every entry point
 * wraps its work in Control.ProgramEnter/ProgramExit and runs the first-time initialisation, which
 * sets timer to null. The end call therefore needs an earlier start call on the same instance.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.QUADARO.@internal 
{

[Callable]
[Settings(49155, 7684, 0)]
[Charset("ASCII")]
public class quadaro_perf : IObjectControl
{
    /// <summary>
    /// Null until quadaro_perf_start_timer runs, and set back to null by the first entry after
    /// construction or after _MF_CANCEL.
    /// </summary>
    private System.Diagnostics.Stopwatch timer;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return _MF_control;
        }
        set {
            _MF_control = value;
        }
    }


    /// <summary>
    /// Per-call locals, created fresh by each entry point, so _MF_RETTEMP starts at 0 and
    /// elapsedMilliseconds holds only what the caller passed in.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public double elapsedMilliseconds;
        public long _MF_RETTEMP;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_1267_1(ref quadaro_perf._MF_LCTYPE_1 _MF_LCDATA) {
        {
            // The Stopwatch keeps running, so repeated end calls measure from the same start: an
            // end call 250 ms after start yields about 250.0, and another 100 ms later yields
            // about 350.0.
            _MF_LCDATA.elapsedMilliseconds = timer.Elapsed.TotalMilliseconds;
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_1267_2(ref quadaro_perf._MF_LCTYPE_1 _MF_LCDATA) {
        {
            // Starting again discards the earlier Stopwatch, so any later end call measures from
            // this point.
            timer = System.Diagnostics.Stopwatch.StartNew();
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_1267_3(ref quadaro_perf._MF_LCTYPE_1 _MF_LCDATA) {
        {
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
    }
    [Callable]
    public long aae()
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TD = default(RunUnitThread);
        try {
            _MF_TD = Control.ProgramEnter(this);
            _MF_INITDAT_000004F3(ref _MF_LCDATA);
            // The perform routine always returns true, so the branch body never runs and aae only
            // produces a zero return code.
            if (!_MF_PERFORM_1267_3(ref _MF_LCDATA)) {
                // Unreachable code
            }
        } finally {
            Control.ProgramExit(_MF_TD);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }
    [Callable]
    public long quadaro_perf_start_timer()
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TD = default(RunUnitThread);
        try {
            _MF_TD = Control.ProgramEnter(this);
            _MF_INITDAT_000004F3(ref _MF_LCDATA);
            _MF_PERFORM_1267_2(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_TD);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    [Callable]
    public long quadaro_perf_end_timer(ref double elapsedMilliseconds)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TD = default(RunUnitThread);
        try {
            _MF_TD = Control.ProgramEnter(this);
            _MF_INITDAT_000004F3(ref _MF_LCDATA);
            // The caller's value is copied in only to be overwritten by the elapsed time before it
            // is copied back out at the end.
            _MF_LCDATA.elapsedMilliseconds = elapsedMilliseconds;
            _MF_PERFORM_1267_1(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_TD);
        }
        elapsedMilliseconds = _MF_LCDATA.elapsedMilliseconds;
        return _MF_LCDATA._MF_RETTEMP;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000004F3(ref _MF_LCTYPE_1 _MF_LCDATA) {
        {
            bool _MF_locked = false;
            Threading.MonitorEnter(this, ref _MF_locked);
            // The flag is checked and set under the monitor lock, so concurrent first entries
            // clear timer only once.
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                this.timer = null;
            }
            Threading.MonitorExit(this);
        }
    }
    static quadaro_perf() {
        Control.Init(typeof(quadaro_perf).TypeHandle);
    }
    public void _MF_CANCEL() {
        // Clearing the flag makes the next entry rerun initialisation, which discards any running
        // timer.
        _MF_FIRST_TIME_1 = 0;
    }
    public quadaro_perf() {
        _MF_FIRST_TIME_1 = 0;
    }
}
}
