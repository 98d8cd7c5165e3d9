#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using IO = QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.QUADARO.Ide;
    
    /// <summary>
    /// Working storage is a 16-byte block filled with spaces once per run; _MF_FIRST_TIME_1 records
    /// whether that fill has happened.
    /// </summary>
    [Callable]
    public class quadaro_nm_getfixture : IObjectControl
    {
        internal long quadaro_nm_getfixture_result;

        protected internal IObjectControl _MF_CIPTR_1;

        protected internal IObjectControl _MF_CIPTR_2;

        protected internal IObjectControl _MF_CIPTR_3;

        protected internal IObjectControl _MF_CIPTR_4;

        protected internal IObjectControl _MF_CIPTR_5;

        protected internal IObjectControl _MF_CIPTR_6;

        protected internal IObjectControl _MF_CIPTR_7;

        private int _MF_FIRST_TIME_1 = 0;

        private byte[] _MF_WSBLOCK;

        /// <summary>Provides generic access to the associated ObjectControl instance.</summary>
        public virtual ObjectControl _MF_CONTROL
        {
            get;
            set;
        }

        [SpecialName]
        private bool _MF_TEST_ddPa(byte[] _MF_ADDR, int _MF_ADDO)
        {
            // Reads a single byte at offset 2898 past the given address offset, so the array must
            // hold at least that many bytes beyond _MF_ADDO.
            return _MF_ADDR[_MF_ADDO + 2898] == 56;
        }

        [SpecialName]
        private void _MF_INITDAT_00133FFA()
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            /* IF _MF_FIRST_TIME_1 = 0 */
            if (_MF_FIRST_TIME_1 == 0)
            {
                /* MOVE 1 TO _MF_FIRST_TIME_1 */
                _MF_FIRST_TIME_1 = 1;
                // Fills all 16 bytes of working storage with byte 32, the space character.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 16);
                /* MOVE 0 TO quadaro_nm_getfixture-result */
                this.quadaro_nm_getfixture_result = 0L;
            }
        }

        /// <summary>
        /// Clearing the flag makes the next initialisation fill the storage and reset the result
        /// again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public quadaro_nm_getfixture()
        {
            this._MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[16];
        }
    }
}
