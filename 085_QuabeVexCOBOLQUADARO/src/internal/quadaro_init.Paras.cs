using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The two paragraphs of quadaro_init that were missing (beu's init sequence and mfinit_apimode) and
    /// the literal pool. The pool's layout follows its readers: 0-1 and 2-3 the bitism values that
    /// _MF_PERFORM_1534734_4 moves to results 1532 and the report prints after its title, 4 the blank that
    /// the all-blank test of working storage 296 repeats, 16-19 the capability mask of _1 (no bit is
    /// required), 20-29 the zero time fields that _0 puts after the run's start time. The entry codes that
    /// the condition names compare at 222-234 are not set by this class and are blank.
    /// </summary>
    public partial class quadaro_init
    {
        static quadaro_init()
        {
            byte[] pool = new byte[235];
            Alphanumeric.InitBlock(pool, 0, 32, pool.Length);
            System.Text.Encoding.ASCII.GetBytes("3264", 0, 4, pool, 0);
            pool[16] = pool[17] = pool[18] = pool[19] = 0;
            System.Text.Encoding.ASCII.GetBytes("0000000000", 0, 10, pool, 20);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_init).TypeHandle);
        }

        /// <summary>
        /// beu: the init sequence. The caller's option word goes where _1 reads the capabilities it checks
        /// (local 22-25, big-endian); then the start time (_0), the capability flag (_1), flag 1546 (_2) and
        /// the bitism (_4) are set, and working storage byte 0 leaves 'n'.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1534734_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            uint option = _MF_LCDATA.initOption;
            _MF_LCDATA._MF_LCBLOCK[22] = (byte)(option >> 24);
            _MF_LCDATA._MF_LCBLOCK[23] = (byte)(option >> 16);
            _MF_LCDATA._MF_LCBLOCK[24] = (byte)(option >> 8);
            _MF_LCDATA._MF_LCBLOCK[25] = (byte)option;
            _MF_PERFORM_1534734_0(ref _MF_LCDATA);
            _MF_PERFORM_1534734_1(ref _MF_LCDATA);
            _MF_PERFORM_1534734_2(ref _MF_LCDATA);
            _MF_PERFORM_1534734_4(ref _MF_LCDATA);
            _MF_ADDR[0] = 121;
            _MF_LCDATA._MF_RETTEMP = statusCode;
            return true;
        }

        /// <summary>
        /// mfinit_apimode: a test program that uses the API outside the runner; the init sequence runs
        /// once, while byte 0 still holds 'n' (mfinit_init_completed's test).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1534734_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[0] == 110)
            {
                _MF_LCDATA.initOption = 0U;
                return _MF_PERFORM_1534734_16(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_RETTEMP = statusCode;
            return true;
        }
    }
}
