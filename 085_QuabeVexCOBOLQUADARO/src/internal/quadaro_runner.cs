/*
 * Runs one entry, aot, under the run-unit runtime: it copies the three Reference parameters and
 * exit_on_fail into a per-call _MF_LCTYPE_1, binds the shared "MFU-TEST-RESULTS" external block,
 * and branches on one flag byte in that block to one of two performs. The result is the instance
 * field aor, which persists across calls and is zeroed only on the first entry after construction
 * or _MF_CANCEL.
 */
namespace QuabeVex.COBOL.QUADARO.@internal;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#pragma warning disable 108
#pragma warning disable 109
[Callable]
[Settings(49155, 7172, 0)]
[Charset("ASCII")]
public partial class quadaro_runner: IObjectControl {
    /// <summary>
    /// Value aot returns; kept on the instance, so it carries over between calls.
    /// </summary>
    int aor;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    internal long aos;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
      get
      {
        return _MF_control;
      }
      set
      {
        _MF_control = value;
      }
    }

    static quadaro_runner()
    {
      Control.Init((typeof (quadaro_runner)).TypeHandle);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _MF_FIRST_TIME_1;

    /// <summary>
    /// Per-call state passed by ref to the performs: each byte[]/int pair is a buffer and start
    /// offset from a Reference (coq/cor the external block, cos/cot, cou/cov and cow/cox aot's
    /// three parameters), coy holds exit_on_fail, and _MF_RETTEMP carries the return value out.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    struct _MF_LCTYPE_1
    {
      public   byte[] coq;
      public   int cor;
      public   byte[] cos;
      public   int cot;
      public   byte[] cou;
      public   int cov;
      public   byte[] cow;
      public   int cox;
      public   int coy;
      public   long _MF_RETTEMP;
    }

    /// <summary>
    /// aou on the external block picks the branch, and aor is copied into _MF_RETTEMP only after
    /// that perform finishes.
    /// </summary>
    [SpecialName]
    bool _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      if (!aou(_MF_LCDATA.coq, _MF_LCDATA.cor))
      {
        _MF_PERFORM_1270235_0(ref _MF_LCDATA);
      }
      else
      {
        _MF_PERFORM_1270235_1(ref _MF_LCDATA);
      }
      _MF_LCDATA._MF_RETTEMP = aor;
      return true;
    }

    [Callable]
    public long aot(Reference l_addr_to_trr_options, Reference l_addr_to_trr_results, Reference lv_runner_state, int exit_on_fail)
    {
      _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
      RunUnitThread _MF_RUTHREAD = null;
      try
      {
        _MF_RUTHREAD = Control.ProgramEnter(this);
        _MF_INITDAT_001361DB(ref _MF_LCDATA);
        Reference _MF_TMPBINADR2 = l_addr_to_trr_options;
        _MF_LCDATA.cos = _MF_TMPBINADR2.Bytes;
        _MF_LCDATA.cot = _MF_TMPBINADR2.Index;
        Reference _MF_TMPBINADR3 = l_addr_to_trr_results;
        _MF_LCDATA.cou = _MF_TMPBINADR3.Bytes;
        _MF_LCDATA.cov = _MF_TMPBINADR3.Index;
        Reference _MF_TMPBINADR4 = lv_runner_state;
        _MF_LCDATA.cow = _MF_TMPBINADR4.Bytes;
        _MF_LCDATA.cox = _MF_TMPBINADR4.Index;
        _MF_LCDATA.coy = exit_on_fail;
        _MF_PERFORM_1270235_3(ref _MF_LCDATA);
      }
      finally
      {
        // Runs in finally, so the run-unit thread is released even when a perform throws.
        Control.ProgramExit(_MF_RUTHREAD);
      }
      return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// True when the byte 1535 past the given offset equals 121 or 89; any other value gives false.
    /// </summary>
    [SpecialName]
    bool aou(byte[] _MF_ADDR, int _MF_ADDO)
    {
      bool _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1535] == 121;
      if (!_MF_ISTRUE)
      {
        _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1535] == 89;
      }
      return _MF_ISTRUE;
    }

    [SpecialName]
    void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      // Only the first entry zeroes aor and aos, while the external block below is rebound on
      // every call.
      if (_MF_FIRST_TIME_1 == 0)
      {
        _MF_FIRST_TIME_1 = 1;
        aor = 0;
        aos = 0L;
      }
      Reference _MF_ADD4 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
      _MF_LCDATA.coq = _MF_ADD4.Bytes;
      _MF_LCDATA.cor = _MF_ADD4.Index;
    }

    public void _MF_CANCEL()
    {
      // The next aot entry will reset aor and aos again.
      _MF_FIRST_TIME_1 = 0;
    }

    public quadaro_runner()
    {
      _MF_FIRST_TIME_1 = 0;
    }
  }
#pragma warning restore 108
#pragma warning restore 109
