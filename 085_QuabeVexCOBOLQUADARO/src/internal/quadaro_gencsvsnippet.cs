/*
 * Holds a 135264-byte storage block and two counters for a callable object, and resets them on
 * demand. The constructor allocates the block and clears a first-time flag. The private init
 * routine fills the block with ASCII spaces and zeroes both counters only while that flag is
 * clear, then sets it. Cancel clears the flag, so the next init call repeats the reset. Two
 * helpers compare single bytes of a caller's buffer with fixed values.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [Charset("ASCII")]
    [Callable]
    [Settings(0xC003, 0x1C04, 0x0)]
    public class quadaro_gencsvsnippet : IObjectControl
    {
#region 01_ws_binary
        // ***********************************************************
        // * Storage for byte-oriented and binary data               *
        // ***********************************************************
#endregion
#region 01_orig_1
        private int _info_ws_lines;
        /// <summary>
        /// Zeroed with the lines counter on each reset; other types in the assembly can read or set
        /// it between resets.
        /// </summary>
        internal long _stop_line;
#endregion
#region Control stuff

        #region class variables

        #region _MF_CONTROL
        ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        #endregion
        #region _MF_CIPTR_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        #endregion
        #region _MF_CIPTR_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        #endregion
        #region _MF_CIPTR_3
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        #endregion
        #region _MF_CIPTR_4
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        #endregion
        #region _MF_CIPTR_5
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        #endregion
        #region _MF_CIPTR_6
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        #endregion
        #region _MF_CIPTR_7
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        #endregion
        #region _MF_CIPTR_8
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        #endregion
        #region _MF_CIPTR_9
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;
        #endregion

        #endregion
        #region _MF_INITDAT_00133FFA
        [SpecialName]
        private void _MF_INITDAT_00133FFA()
        {
            byte[] WSBLOCK = _MF_WSBLOCK;
            // With the flag at 1, repeated calls change nothing, so values written since the last
            // reset survive.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Covers bytes 0 through 135263, the whole block allocated in the constructor,
                // with byte 32, the ASCII space.
                Alphanumeric.InitBlock(WSBLOCK, 0, (byte)32, 135264);
                // ***********************************************************
                // 01  WS-BINARY                                               
                // ***********************************************************
                _info_ws_lines = 0;
                _stop_line = 0;
            }
        }
        #endregion

        #region _MF_CANCEL
        public void _MF_CANCEL()
        {
            // Only the flag is cleared; the block and counters keep their contents until the next
            // init call overwrites them.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        #endregion

        #region instance variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        #endregion
        #region static data
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #endregion
    #endregion

    [SpecialName]
    private bool _MF_EBCDIC_IS_ASCII(byte[] _MF_ADDR, int _MF_ADDO) 
    {
      // An offset outside the array throws IndexOutOfRangeException.
      return _MF_ADDR[_MF_ADDO] == 0x79;
    }

    [SpecialName]
    private bool _MF_EBCDIC_IS_EBCDIC(byte[] _MF_ADDR, int _MF_ADDO) 
    {
      // Reads 1543 bytes past the offset and accepts either of two values, so the array needs at
      // least offset + 1544 bytes.
      return ( _MF_ADDR[_MF_ADDO + 1543] == 0x79 || 
        _MF_ADDR[_MF_ADDO + 1543] == 0x59);
    }

        #region constructor
        public quadaro_gencsvsnippet()
        {
          // Initialize the instance storage
          _MF_FIRST_TIME_1 = 0;
#region allocate storage
          // Holds zero bytes, not spaces, until the first init call.
          _MF_WSBLOCK = new byte[135264];
#endregion
        }
        #endregion

    }
}
