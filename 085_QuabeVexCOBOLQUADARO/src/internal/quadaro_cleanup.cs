/*
 * Builds short fixed-width text messages about one test entry, deletes a file whose name lies in a
 * shared globals area, and tests single-byte flags in records handed in by the caller. The three
 * callable entry points follow one pattern: ProgramEnter, allocate a 9232-byte local block, bind
 * the external MFU-GLOBALS area, bind the caller's argument area if there is one, run one perform
 * routine, and call ProgramExit in a finally block. quadaro_cleanup_pre turns its argument count
 * into a one-based entry number. _MF_PERFORM_1270235_1 and _MF_PERFORM_1270235_0 then read that
 * entry's fields from the argument area, which holds up to 1024 entries of 77336 bytes each.
 * quadaro_shutdown only runs the delete.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [CallableAttribute]
    [SettingsAttribute(49155, 7172, 0)]
    [CharsetAttribute("ASCII")]
    public partial class quadaro_cleanup: IObjectControl
    {
        /// <summary>
        /// Status returned by CBL_DELETE_FILE in _MF_PERFORM_1270235_4. It is zeroed only on the
        /// first initialization after construction or _MF_CANCEL, so between those it keeps the
        /// last result across calls.
        /// </summary>
        internal long deleteResult;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        /// <summary>
        /// Zero until _MF_INITDAT_001361DB first runs. The constructor and _MF_CANCEL set it back
        /// to zero, so the next call repeats the one-time reset of deleteResult.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Constant bytes copied into messages. Fifteen bytes from offset 0 open every message. Ten
        /// bytes from 15 and thirteen from 25 close the two messages of _MF_PERFORM_1270235_1, and
        /// one byte from 54 closes each message of _MF_PERFORM_1270235_0.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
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

        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public byte[] globalsData;
            public int globalsIndex;
            public byte[] argumentsData;
            public int argumentsIndex;
            public ulong argumentCount;
            public int textLength;
            /// <summary>
            /// One-based entry number; every reader subtracts 1 and throws
            /// COBOLSubscriptOverflowException unless the result is 0..1023.
            /// </summary>
            public uint testIndex;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }

        [SpecialName]
        private bool _MF_PERFORM_1270235_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The file name is the first 1024 bytes of the globals area. The delete status goes to
            // the deleteResult field, not to the return value, which is set to 0 either way.
            deleteResult = FileAPI.CBL_DELETE_FILE(new Reference(_MF_LCDATA.globalsData, _MF_LCDATA.globalsIndex, 1024, -1744830464));
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        [SpecialName]
        private bool _MF_PERFORM_1270235_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The argument count doubles as the entry number. The uint cast keeps only its low 32
            // bits, so a count of 0 (or 2^32) yields index -1 and the readers throw.
            _MF_LCDATA.testIndex = (uint)_MF_LCDATA.argumentCount;
            // The two messages of _MF_PERFORM_1270235_1 are handed off before the three of
            // _MF_PERFORM_1270235_0, all for the same entry.
            _MF_PERFORM_1270235_1(ref _MF_LCDATA);
            _MF_PERFORM_1270235_0(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        [SpecialName]
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MOVE_1;
            int _MF_SBS;
            int _MF_IND_1;
            byte[] _MF_ADDR;
            int _MF_ADDO;
            // Fill the 1024-byte buffer with byte 32, so bytes past the built text hold fill
            // rather than leftovers from an earlier message.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,0,32,1024);
            _MF_MOVE_1 = _MF_LCDATA._MF_LCBLOCK;
            _MF_SBS = 0;
            _MF_ADDR = _MF_LCDATA.argumentsData;
            _MF_ADDO = _MF_LCDATA.argumentsIndex;
            // Entry 1 maps to index 0. For example, testIndex 2 gives index 1, so the text read
            // below starts at argumentsIndex + 8589 + 77336 = argumentsIndex + 85925.
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            int _MF_RS_1 = _MF_ADDO + 8589 + _MF_IND_1 * 77336;
            int _MF_LS_1;
            // The entry's text length is an unsigned 32-bit value stored 80 bytes after the text
            // start (8669 - 8589).
            _MF_LS_1 = (int)Comp5.Load32bitU(_MF_ADDR,_MF_ADDO + 8669 + _MF_IND_1 * 77336,4);
            int _MF_RSE_1 = _MF_RS_1;
            byte[] _MF_RD_1 = _MF_ADDR;
            int _MF_RDE_1 = 0;
            int _MF_CSZ_1 = 15;
            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + 0,_MF_LITBLOCK,0,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            // Room left after the 15-byte prefix is 1024 - 15 = 1009. A longer stored length is
            // cut to 1009 bytes.
            _MF_CSZ_1 = 1024 - _MF_RDE_1;
            if (_MF_LS_1 < _MF_CSZ_1)
            {
                _MF_CSZ_1 = _MF_LS_1;
            }

            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + _MF_RDE_1,_MF_RD_1,_MF_RSE_1,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            // The 10-byte literal suffix goes directly after the copied text, with no fill between
            // them.
            _MF_CSZ_1 = 10;
            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + _MF_RDE_1,_MF_LITBLOCK,15,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            // The finished buffer is handed to _MF_PERFORM_1270235_2 before it is cleared and
            // reused.
            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
            // The second message repeats the prefix and the same entry text but ends with the 13
            // literal bytes at offset 25.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,0,32,1024);
            _MF_MOVE_1 = _MF_LCDATA._MF_LCBLOCK;
            _MF_SBS = 0;
            _MF_ADDR = _MF_LCDATA.argumentsData;
            _MF_ADDO = _MF_LCDATA.argumentsIndex;
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            _MF_RS_1 = _MF_ADDO + 8589 + _MF_IND_1 * 77336;
            _MF_LS_1 = (int)Comp5.Load32bitU(_MF_ADDR,_MF_ADDO + 8669 + _MF_IND_1 * 77336,4);
            _MF_RSE_1 = _MF_RS_1;
            _MF_RD_1 = _MF_ADDR;
            _MF_RDE_1 = 0;
            _MF_CSZ_1 = 15;
            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + 0,_MF_LITBLOCK,0,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            _MF_CSZ_1 = 1024 - _MF_RDE_1;
            if (_MF_LS_1 < _MF_CSZ_1)
            {
                _MF_CSZ_1 = _MF_LS_1;
            }

            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + _MF_RDE_1,_MF_RD_1,_MF_RSE_1,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            _MF_CSZ_1 = 13;
            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + _MF_RDE_1,_MF_LITBLOCK,25,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
        }
        [SpecialName]
        private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MOVE_1;
            int _MF_SBS;
            int _MF_IND_1;
            byte[] _MF_ADDR;
            int _MF_ADDO;
            byte[] _MF_MOVE_2;
            byte[] _MF_MOVE_3;
            // Builds one message for each of three text fields of the entry. Each field is 255
            // bytes followed directly by its signed 32-bit length: text/length at 8837/9092,
            // 9096/9351 and 9355/9610 from the entry start.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,0,32,1024);
            // The index is recomputed and checked before every access, so a bad testIndex throws
            // before the first message is handed off.
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            // The length is kept in textLength in the shared state and is overwritten by each of
            // the three reads.
            _MF_LCDATA.textLength = Comp5.Load32bitS(_MF_LCDATA.argumentsData,_MF_LCDATA.argumentsIndex + 9092 + _MF_IND_1 * 77336,4);
            _MF_MOVE_1 = _MF_LCDATA._MF_LCBLOCK;
            _MF_SBS = 0;
            _MF_ADDR = _MF_LCDATA.argumentsData;
            _MF_ADDO = _MF_LCDATA.argumentsIndex;
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            int _MF_RS_1 = _MF_ADDO + 8837 + _MF_IND_1 * 77336;
            int _MF_LS_1;
            _MF_LS_1 = _MF_LCDATA.textLength;
            int _MF_RSE_1 = _MF_RS_1;
            byte[] _MF_RD_1 = _MF_ADDR;
            int _MF_RDE_1 = 0;
            int _MF_CSZ_1 = 15;
            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + 0,_MF_LITBLOCK,0,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            // Cap the text at 1009 bytes. For example, a stored length of 2000 copies 1009 bytes,
            // leaving no room for the closing byte.
            _MF_CSZ_1 = 1024 - _MF_RDE_1;
            if (_MF_LS_1 < _MF_CSZ_1)
            {
                _MF_CSZ_1 = _MF_LS_1;
            }

            Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + _MF_RDE_1,_MF_RD_1,_MF_RSE_1,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            // The one closing literal byte is added only while the buffer has room. After a
            // 1009-byte text the buffer is full, and the byte is skipped.
            if (1024 > _MF_RDE_1)
            {
                Alphanumeric.CopyBlock(_MF_MOVE_1,_MF_SBS + _MF_RDE_1,_MF_LITBLOCK,54,1);
                _MF_RDE_1 = 1 + _MF_RDE_1;
            }

            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,0,32,1024);
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            // Second field: its length is at 9351 and its text at 9096, built like the first.
            _MF_LCDATA.textLength = Comp5.Load32bitS(_MF_LCDATA.argumentsData,_MF_LCDATA.argumentsIndex + 9351 + _MF_IND_1 * 77336,4);
            _MF_MOVE_2 = _MF_LCDATA._MF_LCBLOCK;
            _MF_SBS = 0;
            _MF_ADDR = _MF_LCDATA.argumentsData;
            _MF_ADDO = _MF_LCDATA.argumentsIndex;
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            _MF_RS_1 = _MF_ADDO + 9096 + _MF_IND_1 * 77336;
            _MF_LS_1 = _MF_LCDATA.textLength;
            _MF_RSE_1 = _MF_RS_1;
            _MF_RD_1 = _MF_ADDR;
            _MF_RDE_1 = 0;
            _MF_CSZ_1 = 15;
            Alphanumeric.CopyBlock(_MF_MOVE_2,_MF_SBS + 0,_MF_LITBLOCK,0,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            _MF_CSZ_1 = 1024 - _MF_RDE_1;
            if (_MF_LS_1 < _MF_CSZ_1)
            {
                _MF_CSZ_1 = _MF_LS_1;
            }

            Alphanumeric.CopyBlock(_MF_MOVE_2,_MF_SBS + _MF_RDE_1,_MF_RD_1,_MF_RSE_1,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            if (1024 > _MF_RDE_1)
            {
                Alphanumeric.CopyBlock(_MF_MOVE_2,_MF_SBS + _MF_RDE_1,_MF_LITBLOCK,54,1);
                _MF_RDE_1 = 1 + _MF_RDE_1;
            }

            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,0,32,1024);
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            // Third field: its length is at 9610 and its text at 9355, built the same way.
            _MF_LCDATA.textLength = Comp5.Load32bitS(_MF_LCDATA.argumentsData,_MF_LCDATA.argumentsIndex + 9610 + _MF_IND_1 * 77336,4);
            _MF_MOVE_3 = _MF_LCDATA._MF_LCBLOCK;
            _MF_SBS = 0;
            _MF_ADDR = _MF_LCDATA.argumentsData;
            _MF_ADDO = _MF_LCDATA.argumentsIndex;
            _MF_IND_1 = (int)_MF_LCDATA.testIndex - 1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            _MF_RS_1 = _MF_ADDO + 9355 + _MF_IND_1 * 77336;
            _MF_LS_1 = _MF_LCDATA.textLength;
            _MF_RSE_1 = _MF_RS_1;
            _MF_RD_1 = _MF_ADDR;
            _MF_RDE_1 = 0;
            _MF_CSZ_1 = 15;
            Alphanumeric.CopyBlock(_MF_MOVE_3,_MF_SBS + 0,_MF_LITBLOCK,0,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            _MF_CSZ_1 = 1024 - _MF_RDE_1;
            if (_MF_LS_1 < _MF_CSZ_1)
            {
                _MF_CSZ_1 = _MF_LS_1;
            }

            Alphanumeric.CopyBlock(_MF_MOVE_3,_MF_SBS + _MF_RDE_1,_MF_RD_1,_MF_RSE_1,_MF_CSZ_1);
            _MF_RDE_1 = _MF_CSZ_1 + _MF_RDE_1;
            if (1024 > _MF_RDE_1)
            {
                Alphanumeric.CopyBlock(_MF_MOVE_3,_MF_SBS + _MF_RDE_1,_MF_LITBLOCK,54,1);
                _MF_RDE_1 = 1 + _MF_RDE_1;
            }

            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
        }
        [CallableAttribute]
        public long arx(Reference arguments)
        {
            // Fresh state per call, so only the instance fields carry values from one call to the
            // next.
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD_AREA = default(RunUnitThread);
            try
            {
                _MF_THREAD_AREA = Control.ProgramEnter(this);
                // 9232 bytes of local storage; the message buffer is its first 1024.
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_AREA,9232);
                // Must run after the local block exists and before any perform, because the
                // performs read the globals area it binds.
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                // The caller's Reference is split into array and offset. Every entry offset used
                // by the readers is relative to this offset.
                Reference _MF_BYREF_LINK_1 = arguments;
                _MF_LCDATA.argumentsData = _MF_BYREF_LINK_1.Bytes;
                _MF_LCDATA.argumentsIndex = _MF_BYREF_LINK_1.Index;
                // The Boolean from _MF_PERFORM_1270235_6 is not acted on; the return value comes
                // from _MF_RETTEMP.
                if (_MF_PERFORM_1270235_6(ref _MF_LCDATA))
                {
                }
            }

            finally
            {
                // Runs even when a perform throws, such as COBOLSubscriptOverflowException for a
                // bad entry number, so each ProgramEnter gets its ProgramExit.
                Control.ProgramExit(_MF_THREAD_AREA);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }
        [CallableAttribute]
        public long quadaro_cleanup_pre(Reference arguments, ref ulong numArgs)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD_AREA = default(RunUnitThread);
            try
            {
                _MF_THREAD_AREA = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_AREA,9232);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                Reference _MF_BYREF_LINK_1 = arguments;
                _MF_LCDATA.argumentsData = _MF_BYREF_LINK_1.Bytes;
                _MF_LCDATA.argumentsIndex = _MF_BYREF_LINK_1.Index;
                // Copied in so _MF_PERFORM_1270235_5 can derive the entry number from it.
                _MF_LCDATA.argumentCount = numArgs;
                _MF_PERFORM_1270235_5(ref _MF_LCDATA);
            }

            finally
            {
                Control.ProgramExit(_MF_THREAD_AREA);
            }

            // Reached only when no exception escaped. If a call fails, the caller's numArgs keeps
            // the value it passed in.
            numArgs = _MF_LCDATA.argumentCount;
            return _MF_LCDATA._MF_RETTEMP;
        }
        [CallableAttribute]
        public long quadaro_shutdown()
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD_AREA = default(RunUnitThread);
            try
            {
                _MF_THREAD_AREA = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_AREA,9232);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                // No argument area exists on this path, so only routines that work from the
                // globals area, such as the delete, can run.
                _MF_LCDATA.argumentsData = null;
                _MF_LCDATA.argumentsIndex = 0;
                _MF_PERFORM_1270235_4(ref _MF_LCDATA);
            }

            finally
            {
                Control.ProgramExit(_MF_THREAD_AREA);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }
        [SpecialName]
        private bool cleanupModeSet(byte[] _MF_ADDR,int _MF_ADDO)
        {
            bool _MF_IF_RESULT;
            // True when the byte at offset 1534 of the given record is any of 121, 89, 100, 68 or
            // 99. The checks stop at the first match.
            _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1534] == 121;;
            if (!_MF_IF_RESULT)
            {
                _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1534] == 89;;
                if (!_MF_IF_RESULT)
                {
                    _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1534] == 100;;
                    if (!_MF_IF_RESULT)
                    {
                        _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1534] == 68;;
                        if (!_MF_IF_RESULT)
                        {
                            _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1534] == 99;;
                        }
                    }
                }
            }

            return _MF_IF_RESULT;
        }
        [SpecialName]
        private bool flagOneIsYes(byte[] _MF_ADDR,int _MF_ADDO)
        {
            bool _MF_IF_RESULT;
            // True when byte 1543 is 121 or 89; any other value gives false.
            _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1543] == 121;;
            if (!_MF_IF_RESULT)
            {
                _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1543] == 89;;
            }

            return _MF_IF_RESULT;
        }
        [SpecialName]
        private bool flagTwoIsYes(byte[] _MF_ADDR,int _MF_ADDO)
        {
            bool _MF_IF_RESULT;
            // Same two-value test as flagOneIsYes, on byte 1547.
            _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1547] == 121;;
            if (!_MF_IF_RESULT)
            {
                _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1547] == 89;;
            }

            return _MF_IF_RESULT;
        }
        [SpecialName]
        private bool globalFlagIsYes(byte[] _MF_ADDR,int _MF_ADDO)
        {
            // Unlike the two-value tests above, only the value 121 counts here, at offset 8456.
            return _MF_ADDR[_MF_ADDO + 8456] == 121;
        }
        [SpecialName]
        private bool entryFlagIsYes(byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
        {
            int _MF_IND_1;
            // Takes a zero-based subscript directly, unlike the one-based testIndex. It accepts
            // 0..1023, and the flag byte sits 8576 bytes into that 77336-byte entry.
            _MF_IND_1 = _MF_SUB_1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8576 + _MF_IND_1 * 77336] == 121;
        }
        [SpecialName]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // One-time reset; after it, deleteResult keeps its value between calls.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                deleteResult = 0;
            }

            // Bound on every call, because the state struct is rebuilt per call. The 268318-byte
            // MFU-GLOBALS area is looked up by name through ExternalData.
            Reference _MF_TEMP_813838467_1 = ExternalData.GetExternalData("MFU-GLOBALS",268318,this);
            _MF_LCDATA.globalsData = _MF_TEMP_813838467_1.Bytes;
            _MF_LCDATA.globalsIndex = _MF_TEMP_813838467_1.Index;
        }
        public void _MF_CANCEL()
        {
            // Makes the next call repeat the one-time reset of deleteResult.
            _MF_FIRST_TIME_1 = 0;
        }
        /// Cleanup routine, called both after each test and after all the tests
        public quadaro_cleanup()
        {
            // Starts uninitialized, so the first call performs the one-time reset.
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
