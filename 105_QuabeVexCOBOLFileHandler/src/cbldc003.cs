using System;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
    public partial class cbldc003 : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Working fields sized as 16-bit, matching the 16-bit length parameters of the entry
        /// points below.
        /// </summary>
        private ushort ws_2temp_len;
        private ushort ws_2Olen;
        private byte ws_2flags;
        private ushort ws_2OlenStore;
        /// <summary>
        /// Status handed back to the caller by every entry point; it keeps whatever value the last
        /// call left in it.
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
        public int CBL_DATA_COMPRESS(QuabeVex.COBOL.Program.Reference Parm_2, ref ushort Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref ushort Parm_4, ref byte Parm_5){
            // A fresh local data area per call, so two calls never share parameter copies.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc003 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                // Runs the routine with a zero entry code; the boolean result is not used and the
                // status comes from retURL.
                if (!(_MF_PERFORM_423_16 (0, ref _MF_LCDATA))){
                }
            }
            finally {
                // Runs even when the routine throws, so the run-unit thread is released on every
                // path.
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_1  = _MF_LCDATA.Parm_1;
            Parm_4  = _MF_LCDATA.Parm_4;
            Parm_5  = _MF_LCDATA.Parm_5;
            return retURL;
        }
        
        [Callable]
        public int CBL_DATA_COMPRESS_003(QuabeVex.COBOL.Program.Reference Parm_2, ref ushort Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref ushort Parm_4, ref byte Parm_5){
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc003 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                // Same as the plain entry point except that the routine is entered with code 65536
                // instead of zero.
                _MF_PERFORM_423_16 (65536, ref _MF_LCDATA);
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
            // Clearing the first-time flag makes the next call initialise again.
            if (_MF_FIRST_TIME_1 != 0){
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        
        public cbldc003(){
            _MF_FIRST_TIME_1 = 0;
            //Initialize Memory for Working Storage
            _MF_WSBLOCK = new byte [64];
        }

        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] Parm_2;
            public int Parm_2_x;
            public byte[] Parm_3;
            public int Parm_3_x;
            public ushort Parm_1;
            public ushort Parm_4;
            public byte Parm_5;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }
    }
}
