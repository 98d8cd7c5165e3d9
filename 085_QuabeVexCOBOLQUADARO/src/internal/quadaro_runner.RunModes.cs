namespace QuabeVex.COBOL.QUADARO.@internal;

using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;

/// <summary>
/// The two run modes of quadaro_runner that were missing. _0 runs the test in this process through
/// quadaro_inproc_runner, which takes the run's options and the test's entry. _1 is the mode that
/// flag 1535 chooses; its own runner (quadaro_fork, the run in a separate process) is left out of the
/// build, so it runs the test in process as well.
/// </summary>
public partial class quadaro_runner
{
    [SpecialName]
    void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      quadaro_inproc_runner inproc = (quadaro_inproc_runner)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(quadaro_inproc_runner).TypeHandle, this)));
      aor = (int)inproc._quadaro_inproc_runner(new Reference(_MF_LCDATA.cos, _MF_LCDATA.cot, 8566, -1744830464), new Reference(_MF_LCDATA.cou, _MF_LCDATA.cov, 77336, -1744830464));
    }

    [SpecialName]
    void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      _MF_PERFORM_1270235_0(ref _MF_LCDATA);
    }
}
