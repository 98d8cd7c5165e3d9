namespace QuabeVex.COBOL.QUADARO.@internal
{
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;

    /// <summary>
    /// The two paragraphs of quadaro_runner_timeout that were missing and the end of its literal pool.
    /// _9 is aoz's body: it keeps the arguments (_0), starts the guard thread named at working storage
    /// 72, then runs the test thread named at 104 and waits for it (_1), and for the guard. _3 is the
    /// test thread's work: it is the thread the guard interrupts, and it runs the test through
    /// quadaro_runner.aot with the same four arguments, then raises the finish flag (_6).
    /// The pool's two 32-byte thread entry names, at 71 and 103, are the entries of this program that
    /// the guard and the test thread start at: quadaro_thr_guard and quadaro_thr_runner.
    /// </summary>
    public partial class quadaro_runner_timeout
    {
        static quadaro_runner_timeout()
        {
            byte[] pool = new byte[135];
            System.Buffer.BlockCopy(_MF_LITBLOCK, 0, pool, 0, 71);
            Alphanumeric.InitBlock(pool, 71, 32, 64);
            System.Text.Encoding.ASCII.GetBytes("quadaro_thr_guard", 0, 17, pool, 71);
            System.Text.Encoding.ASCII.GetBytes("quadaro_thr_runner", 0, 18, pool, 103);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_runner_timeout).TypeHandle);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            guardedThread = System.Threading.Thread.CurrentThread;
            if (_MF_CIPTR_3 == null)
            {
                _MF_CIPTR_3 = Control.Load(typeof(quadaro_runner).TypeHandle, this);
            }
            quadaro_runner runner = (quadaro_runner)_MF_CIPTR_3;
            _MF_LCDATA.statusCode = runner.aot(
                new Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 8566, -1744830464),
                new Reference(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset, 77336, -1744830464),
                new Reference(_MF_LCDATA.arg3Bytes, _MF_LCDATA.arg3Offset, 8192, -1744830464),
                Comp5.Load32bitS(_MF_LCDATA.arg4Bytes, _MF_LCDATA.arg4Offset, 4));
            long testStatus = _MF_LCDATA.statusCode;
            _MF_PERFORM_1270235_6(ref _MF_LCDATA);
            _MF_LCDATA.statusCode = testStatus;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1270235_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_1270235_0(ref _MF_LCDATA);
            Comp5.Store64bit(0L, _MF_LCDATA._MF_LCBLOCK, 5120);
            _MF_LCDATA.statusCode = ThreadingAPI.CBL_THREAD_CREATE(
                new Reference(_MF_WSBLOCK, 72, 32, -1744830464),
                Reference.getNull(),
                threadParamSize,
                threadFlags,
                threadPriority,
                threadStackSize,
                new Reference(_MF_LCDATA._MF_LCBLOCK, 5120, 8, -1627389952));
            _MF_PERFORM_1270235_1(ref _MF_LCDATA);
            if (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 5120, 8) != 0)
            {
                ThreadingAPI.CBL_THREAD_WAIT(
                    (nint)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 5120, 8),
                    new Reference(_MF_LCDATA._MF_LCBLOCK, 5128, 8, -1627389952));
            }
            _MF_LCDATA._MF_RETTEMP = (long)Comp5.Load64bitU(_MF_WSBLOCK, 57, 8);
            return true;
        }
    }
}
