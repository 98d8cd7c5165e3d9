#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using IO = QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.QUADARO.Ide;

    /// <summary>
    /// Same layout as quadaro_nm_getfixture but with no working-storage block, so initialisation
    /// only sets the flag and clears the result.
    /// </summary>
    [Callable]
    public class quadaro_nm_getfixstream : IObjectControl
    {
        internal long quadaro_nm_getfixture_result;

        protected internal IObjectControl _MF_CIPTR_1;

        protected internal IObjectControl _MF_CIPTR_2;

        protected internal IObjectControl _MF_CIPTR_3;

        protected internal IObjectControl _MF_CIPTR_4;

        protected internal IObjectControl _MF_CIPTR_5;

        protected internal IObjectControl _MF_CIPTR_6;

        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>Provides generic access to the associated ObjectControl instance.</summary>
        public virtual ObjectControl _MF_CONTROL
        {
            get;
            set;
        }

        [SpecialName]
        private bool _MF_TEST_ddPx(byte[] _MF_ADDR, int _MF_ADDO)
        {
            // Reads a single byte at offset 2898 past the given address offset, so the array must
            // hold at least that many bytes beyond _MF_ADDO.
            return _MF_ADDR[_MF_ADDO + 2898] == 56;
        }

        [SpecialName]
        private void _MF_INITDAT_00133FFA()
        {
            /* IF _MF_FIRST_TIME_1 = 0 */
            if (_MF_FIRST_TIME_1 == 0)
            {
                /* MOVE 1 TO _MF_FIRST_TIME_1 */
                _MF_FIRST_TIME_1 = 1;
                /* MOVE 0 TO quadaro_nm_getfixture-result */
                this.quadaro_nm_getfixture_result = 0L;
            }
        }

        public void _MF_CANCEL()
        {
            // Clears the flag unconditionally, so the next initialisation resets the result again.
            this._MF_FIRST_TIME_1 = 0;
        }

        public quadaro_nm_getfixstream()
        {
            this._MF_FIRST_TIME_1 = 0;
        }
    }
}
