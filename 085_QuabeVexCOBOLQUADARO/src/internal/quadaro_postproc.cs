/*
 * Keeps a 63984-byte working-storage block that holds a two-byte status, a file name and a
 * 216-byte control block passed to GARDELIO's EXTFH routine, and it reads single-byte flags from
 * records handed in by the caller. The first call to _MF_INITDAT_001361DB fills the block with
 * byte 32, loads the control block from literal bytes and writes 64-bit pointers to the file name
 * and to the block start into it. callFileHandler sets an opcode in the control block, calls EXTFH
 * and passes the status on to the field that isFileStatusOk compares. _MF_PERFORM_1270235_0
 * deletes the named file when two 64-bit globals values are both zero, and _MF_CANCEL may issue
 * one more EXTFH call before clearing the initialized flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [SettingsAttribute(49155, 7172, 0)]
    [CallableAttribute]
    [CharsetAttribute("ASCII")]
    public partial class quadaro_postproc: IObjectControl
    {
        private int statusFlag;

        internal long deleteResult;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Layout: status at 63488 (2 bytes), file name at 63496 (265 bytes) and control block at
        /// 63768 (216 bytes). Since 63768 + 216 = 63984, the control block ends the array.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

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
            public byte[] nlsData;
            public int nlsIndex;
            public byte[] globalsData;
            public int globalsIndex;
            public int workValue1;
            public int workValue2;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }

        [SpecialName]
        private void callFileHandler(int _MF_FHPARAM,ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_1 == null)
            {
                // Loaded on first use and kept for later calls.
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            }

            // Control-block bytes 68 and 69 form the 2-byte opcode passed as the first Reference:
            // 250, then the caller's code.
            _MF_WSBLOCK[63768 + 68] = 250;
            _MF_WSBLOCK[63768 + 69] = (byte)_MF_FHPARAM;
            ((GARDELIO)_MF_CIPTR_1).EXTFH(new Reference(_MF_WSBLOCK, 63768 + 68, 2), new Reference(_MF_WSBLOCK, 63768, 216));
            // The control block and the 63488 field go to Helper.MoveStatus. isFileStatusOk later
            // compares 63488 against the 2 literal bytes at offset 80.
            Helper.MoveStatus(_MF_WSBLOCK, 63768, _MF_WSBLOCK, 63488);
        }
        [SpecialName]
        private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Both unsigned 64-bit values, at globals offsets 79365026 and 79365034 (adjacent, 8
            // bytes apart), must be zero for the delete. Otherwise _MF_PERFORM_1270235_1 runs
            // instead.
            if (Comp5.Load64bitU(_MF_LCDATA.globalsData,_MF_LCDATA.globalsIndex + 79365026, 8) == 0 && Comp5.Load64bitU(_MF_LCDATA.globalsData,_MF_LCDATA.globalsIndex + 79365034, 8) == 0)
            {
                // Deletes the file named by the 265-byte field at 63496, the same field whose
                // pointer the control block holds at +168.
                deleteResult = FileAPI.CBL_DELETE_FILE(new Reference(_MF_WSBLOCK, 63496, 265, -1744830464));
            }

            else
            {
                _MF_PERFORM_1270235_1(ref _MF_LCDATA);
            }
        }
        [SpecialName]
        private bool isFileStatusOk()
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,63488,_MF_LITBLOCK,80,2) == 0;
        }
        [SpecialName]
        private bool flagOneIsYes(byte[] _MF_ADDR,int _MF_ADDO)
        {
            bool _MF_IF_RESULT;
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
            _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1547] == 121;;
            if (!_MF_IF_RESULT)
            {
                _MF_IF_RESULT = _MF_ADDR[_MF_ADDO + 1547] == 89;;
            }

            return _MF_IF_RESULT;
        }
        [SpecialName]
        private bool flagThreeIsYes(byte[] _MF_ADDR,int _MF_ADDO)
        {
            // Single-value test: byte 1578 must be 121.
            return _MF_ADDR[_MF_ADDO + 1578] == 121;
        }
        [SpecialName]
        private bool flagFourIsYes(byte[] _MF_ADDR,int _MF_ADDO)
        {
            // Single-value test: byte 3159 must be 121.
            return _MF_ADDR[_MF_ADDO + 3159] == 121;
        }
        [SpecialName]
        private bool modeIsE(byte[] _MF_ADDR,int _MF_ADDO)
        {
            // Single-value test: byte 3168 must be 101.
            return _MF_ADDR[_MF_ADDO + 3168] == 101;
        }
        [SpecialName]
        private bool entryStateIs3(byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
        {
            int _MF_IND_1;
            _MF_IND_1 = _MF_SUB_1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            // Zero-based subscript 0..1023. The byte at 8571 of that entry must be 51, while
            // entryStateIs4 tests the next byte, 8572, for 52.
            return _MF_ADDR[_MF_ADDO + 8571 + _MF_IND_1 * 77336] == 51;
        }
        [SpecialName]
        private bool entryStateIs4(byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
        {
            int _MF_IND_1;
            _MF_IND_1 = _MF_SUB_1;
            if (1024 <= _MF_IND_1 || 0 > _MF_IND_1)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_IND_1 * 77336] == 52;
        }
        [SpecialName]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK,0,32,63984);
                // The control block starts as the 216 literal bytes at offset 82, then gets two
                // pointers: at +168 to the file name and at +160 to the start of this block.
                Alphanumeric.CopyBlock(_MF_WSBLOCK,63768,_MF_LITBLOCK,82,216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK,63496,0,this),_MF_WSBLOCK,63768 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK,0,0,this),_MF_WSBLOCK,63768 + 160);
                statusFlag = 0;
                deleteResult = 0;
            }

            // Rebound every call because the state struct is rebuilt each time.
            Reference _MF_TEMP_1584643081_1 = ExternalData.GetExternalData("MFU-NLS",6400,this);
            _MF_LCDATA.nlsData = _MF_TEMP_1584643081_1.Bytes;
            _MF_LCDATA.nlsIndex = _MF_TEMP_1584643081_1.Index;
        }
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                // The extra EXTFH call runs only when control-block byte 7 is below 128. It uses
                // its own loader slot _MF_CIPTR_8 and code 128, and its status is not moved to
                // 63488.
                if (128 > _MF_WSBLOCK[63768 + 7])
                {
                    if (_MF_CIPTR_8 == null)
                    {
                        _MF_CIPTR_8 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }

                    _MF_WSBLOCK[63768 + 68] = 250;
                    _MF_WSBLOCK[63768 + 69] = 128;
                    ((GARDELIO)_MF_CIPTR_8).EXTFH(new Reference(_MF_WSBLOCK, 63768 + 68, 2), new Reference(_MF_WSBLOCK, 63768, 216));
                }

                // Cleared whenever it was set, so the next call refills the working storage and
                // rebuilds the control block.
                _MF_FIRST_TIME_1 = 0;
            }
        }
        /// Post-processing, that is called after each test
        public quadaro_postproc()
        {
            _MF_FIRST_TIME_1 = 0;
            // Allocated once per instance; a later first-time initialization refills this array
            // rather than replacing it.
            _MF_WSBLOCK = new byte[63984];
        }
    }
}
