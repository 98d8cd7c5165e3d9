/*
 * Takes a compression call by copying the caller's buffers, lengths and option into a per-call
 * struct, then recording the input length and output capacity. It runs the routine chosen by the
 * option, 0 or 1. Option 0 scans adjacent bytes for repeats, then writes out what remains.
 * Afterwards, the return code is 1 when the produced length exceeds the capacity, else 0, and the
 * produced length goes back in Parm_4.
 */
using System;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {
    /*******************************************************************************
     *   CBL_DATA_COMPRESS: Compression routine
     *******************************************************************************/
    [CallableAttribute]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
    public partial class CBLDC005 : QuabeVex.COBOL.Program.IObjectControl {
        
        // Length of buffer area to be compressed
        private uint Ws_AreaBLen;
        // Length of the output area
        private uint Ws_AreaAlen;
        // Length of the compressed output
        private uint Ws_AreaBOut;
        // Current position in the buffer
        private uint Ws_AreaAforD;
        // Position up to which the buffer has been written out
        private uint Ws_AreaBforD;
        private uint Ws_AreaBinLen;
        private uint Ws_AreaBIn;
        private uint Ws_AreaBSeq;
        private uint Ws_AreaBRun;
        private byte Ws_AreaABitMask;
        private byte Ws_AreaAByte;
        internal int retURL;

        // ****************************************************************
        //      Compress a buffer area
        // ****************************************************************
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Nothing has been written yet, and scanning starts at the first byte, counted from 1.
            Ws_AreaBforD = 0;
            Ws_AreaAforD = 1;
            // Look for repeated bytes
            while (Ws_AreaAforD < Ws_AreaBLen) {
                // Compares the byte after Ws_AreaAforD with the byte at it. Example: with a length
                // of 3 and no repeat, it compares bytes 2 and 1, then 3 and 2.
                if (_MF_LCDATA.Parm_1[_MF_LCDATA.Parm_1_x + ((int)Ws_AreaAforD + 1 - 1)] == _MF_LCDATA.Parm_1[_MF_LCDATA.Parm_1_x + ((int)Ws_AreaAforD - 1)]) {
                    _MF_PERFORM_423_2(ref _MF_LCDATA);
                }
                Ws_AreaAforD++;
            }
            // Make sure we don't go past end of field
            if (Ws_AreaAforD > Ws_AreaBLen) {
                // Example: a zero length skips the loop and drops Ws_AreaAforD from 1 to 0, which
                // equals Ws_AreaBforD, so nothing is written.
                Ws_AreaAforD = Ws_AreaBLen;
            }
            // Write out the bytes not yet written
            if (!(Ws_AreaBforD == Ws_AreaAforD)) {
                _MF_PERFORM_423_3(ref _MF_LCDATA);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_423_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Ws_AreaBLen = _MF_LCDATA.Parm_3;
            Ws_AreaAlen = _MF_LCDATA.Parm_4;
            Ws_AreaBOut = 0;
            // Select the routine by option type
            byte _MF_SW1 = _MF_LCDATA.Parm_5;
            // Options other than 0 and 1 run nothing, so Ws_AreaBOut stays 0 and the call returns
            // 0 with a produced length of 0.
            if (_MF_SW1 == 0) {
                _MF_PERFORM_423_0(ref _MF_LCDATA);
            } else if (_MF_SW1 == 1) {
                _MF_PERFORM_423_1(ref _MF_LCDATA);
            }
            // Non-zero return code if the output does not fit the output area
            if (Ws_AreaBOut > Ws_AreaAlen) {
                retURL = 1;
            } else {
                retURL = 0;
            }
            // A produced length above 65535 keeps only its low 16 bits in the 16-bit parameter.
            _MF_LCDATA.Parm_4 = (ushort) Ws_AreaBOut;
            return (true);
        }
        [CallableAttribute]
        public int CBL_DATA_COMPRESS(QuabeVex.COBOL.Program.Reference Parm_1, ref ushort Parm_3, QuabeVex.COBOL.Program.Reference Parm_2, ref ushort Parm_4, ref byte Parm_5) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_CBLDC005 (ref _MF_LCDATA);
                // Accept parameters into local data area
                _MF_LCDATA.Parm_1 = Parm_1.Bytes;
                _MF_LCDATA.Parm_1_x = Parm_1.Index;
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                if (!(_MF_PERFORM_423_4 (ref _MF_LCDATA))) {
                }
            } finally {
                // Matches the runtime entry made during init, even when a routine throws. The
                // caller's parameters are updated only after a normal return.
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_3 = _MF_LCDATA.Parm_3;
            Parm_4 = _MF_LCDATA.Parm_4;
            Parm_5 = _MF_LCDATA.Parm_5;
            return retURL;
        }

        #region IObjectControl implementation
        virtual public QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
            set {
                _MF_control = value;
            }
            get {
                return _MF_control;
            }
        }

        private QuabeVex.COBOL.Program.ObjectControl _MF_control = null;
        #endregion
        
        private int _MF_FIRST_TIME_1;
        
        private byte[] _MF_WSBLOCK;//Working storage variables
        
        private static readonly byte[] _MF_LITBLOCK;

        public void _MF_CANCEL() {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }


        /// <summary>
        /// Working storage starts as 16 zeroed bytes.
        /// </summary>
        public CBLDC005() {
            _MF_FIRST_TIME_1 = 0;
            // Initialize Memory for Working Storage
            _MF_WSBLOCK = new byte [16];
        }

        /// <summary>
        /// Per-call copy of the parameters, plus the runtime thread handle used at exit.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public byte[] Parm_1;
            public int Parm_1_x;
            public byte[] Parm_2;
            public int Parm_2_x;
            public ushort Parm_3;
            public ushort Parm_4;
            public byte Parm_5;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }
    }
}
