using System;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
    [CallableAttribute]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class cbldc103 : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Working fields sized as 32-bit, matching the uint length parameters of the entry points
        /// below.
        /// </summary>
        private uint ws_2temp_len;
        private uint ws_2Olen;
        private byte ws_2flags;
        private uint ws_2OlenStore;
        /// <summary>
        /// Status handed back to the caller; it keeps the value set by the last call on this
        /// instance.
        /// </summary>
        internal int retURL;

        #region IObjectControl implementation
        virtual public QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            set
            {
                _MF_control = value;
                
            }
            get
            {
                return _MF_control;
            }
        }
        private QuabeVex.COBOL.Program.ObjectControl _MF_control = null;
        #endregion //IObjectControl implementation
        
        private int _MF_FIRST_TIME_1;
        
        private byte[] _MF_WSBLOCK; //Working storage variables
        
        private static readonly byte[] _MF_LITBLOCK;
                                                        
        [Callable]
        public int CBL_DATA_COMPRESS_103(QuabeVex.COBOL.Program.Reference Parm_2, ref uint Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref uint Parm_4, ref byte Parm_5){
            // New local data area per call; only the length and option values are copied, the
            // buffers are shared by reference and index.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc103 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                // Entered with code 65536; the lower-case entry point below uses code zero.
                _MF_PERFORM_423_16 (65536, ref _MF_LCDATA);
            }
            finally {
                // Always releases the run-unit thread, even if the routine throws.
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_1  = _MF_LCDATA.Parm_1;
            Parm_4  = _MF_LCDATA.Parm_4;
            Parm_5  = _MF_LCDATA.Parm_5;
            return retURL;
        }
        
        [Callable]
        public int cbl_data_compress_103(QuabeVex.COBOL.Program.Reference Parm_2, ref uint Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref uint Parm_4, ref byte Parm_5){
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc103 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                // Entered with code zero; the boolean result is ignored.
                if (!(_MF_PERFORM_423_16 (0, ref _MF_LCDATA))){
                }
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_1  = _MF_LCDATA.Parm_1;
            Parm_4  = _MF_LCDATA.Parm_4;
            Parm_5  = _MF_LCDATA.Parm_5;
            return retURL;
        }
        public void _MF_CANCEL(){
            // Resetting the flag forces initialisation again on the next call.
            if (_MF_FIRST_TIME_1 != 0){
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public cbldc103(){
            _MF_FIRST_TIME_1 = 0;
            //Initialize Memory for Working Storage
            _MF_WSBLOCK = new byte [96];
        }

        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] Parm_2;
            public int Parm_2_x;
            public byte[] Parm_3;
            public int Parm_3_x;
            public uint Parm_1;
            public uint Parm_4;
            public byte Parm_5;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }
    }
}
