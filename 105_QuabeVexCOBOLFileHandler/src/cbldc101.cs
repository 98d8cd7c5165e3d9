using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler {
    [Callable]
    [Charset("ASCII")]
    [Settings(0x4003, 0x1804, 0x0000)]
    public partial class cbldc101 : IObjectControl
    {
        internal int RETURN_CODE = 0;
        
        public virtual ObjectControl _MF_CONTROL {get;set; }
        
        /// <summary>
        /// Direction 0 and 1 take the two paths; any other value leaves the output untouched.
        /// </summary>
        private void _MF_PERFORM_423_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	switch (_MF_LCDATA.DIRECTION) {
        	case (byte)0x00:
        	  _MF_PERFORM_423_2(ref _MF_LCDATA);
        	  break;
        	case (byte)0x01:
        	  _MF_PERFORM_423_3(ref _MF_LCDATA);
        	  break;
        	}
        		
        }
        
        
        private bool _MF_PERFORM_423_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	_MF_PERFORM_423_11(0x00010001, ref _MF_LCDATA);
        	return true;
        }
        /// <summary>
        /// Same interface as the 16-bit routine but with 32-bit lengths, so records longer than
        /// 65535 bytes can be handled.
        /// </summary>
        [Callable]
        public int ENTRY_POINT(QuabeVex.COBOL.Program.Reference SRCDATA, ref uint LMAXLEN, QuabeVex.COBOL.Program.Reference DESTDATA, ref uint NEWLMAXLEN, ref byte DIRECTION) {
        	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        	try {
        		_MF_INITDAT_cbldc101(ref _MF_LCDATA);
        		Reference _MF_TEMP;
        		_MF_TEMP = SRCDATA;
        		_MF_LCDATA.SRCDATA = _MF_TEMP.Bytes;
        		_MF_LCDATA.SRCDATA_OFF = _MF_TEMP.Index;
        		_MF_TEMP = DESTDATA;
        		_MF_LCDATA.DESTDATA = _MF_TEMP.Bytes;
        		_MF_LCDATA.DESTDATA_OFF = _MF_TEMP.Index;
        		_MF_LCDATA.LMAXLEN = LMAXLEN;
        		_MF_LCDATA.NEWLMAXLEN = NEWLMAXLEN;
        		_MF_LCDATA.DIRECTION = DIRECTION;
        		_MF_PERFORM_423_11(0x00000000, ref _MF_LCDATA);
        	}
        	finally {
        		Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
        	}
        	// By-reference lengths are written back so the caller gets the produced size in
        	// NEWLMAXLEN.
        	LMAXLEN = _MF_LCDATA.LMAXLEN;
        	NEWLMAXLEN = _MF_LCDATA.NEWLMAXLEN;
        	DIRECTION = _MF_LCDATA.DIRECTION;
        	return RETURN_CODE;
        }
        
        /// <summary>
        /// Public name for the same work as ENTRY_POINT, except that it is reached through the
        /// wrapper at 10.
        /// </summary>
        [Callable]
        public int CBL_DATA_COMPRESS_101(QuabeVex.COBOL.Program.Reference SRCDATA, ref uint LMAXLEN, QuabeVex.COBOL.Program.Reference DESTDATA, ref uint NEWLMAXLEN, ref byte DIRECTION) {
        	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        	try {
        		_MF_INITDAT_cbldc101(ref _MF_LCDATA);
        		Reference _MF_TEMP;
        		_MF_TEMP = SRCDATA;
        		_MF_LCDATA.SRCDATA = _MF_TEMP.Bytes;
        		_MF_LCDATA.SRCDATA_OFF = _MF_TEMP.Index;
        		_MF_TEMP = DESTDATA;
        		_MF_LCDATA.DESTDATA = _MF_TEMP.Bytes;
        		_MF_LCDATA.DESTDATA_OFF = _MF_TEMP.Index;
        		_MF_LCDATA.LMAXLEN = LMAXLEN;
        		_MF_LCDATA.NEWLMAXLEN = NEWLMAXLEN;
        		_MF_LCDATA.DIRECTION = DIRECTION;
        		_MF_PERFORM_423_10(ref _MF_LCDATA);
        	}
        	finally {
        		Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
        	}
        	LMAXLEN = _MF_LCDATA.LMAXLEN;
        	NEWLMAXLEN = _MF_LCDATA.NEWLMAXLEN;
        	DIRECTION = _MF_LCDATA.DIRECTION;
        	return RETURN_CODE;
        }
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public byte[] SRCDATA;
            public int SRCDATA_OFF;
            public byte[] DESTDATA;
            public int DESTDATA_OFF;
            public uint LMAXLEN;
            public uint NEWLMAXLEN;
            public byte DIRECTION;
            public RunUnitThread _MF_THREAD_ID;
        }
        private int _MF_FIRST_TIME_1;
        private byte[] _MF_WSBLOCK;
        private static readonly byte[] _MF_LITBLOCK;
        
        public void _MF_CANCEL() {
        	_MF_FIRST_TIME_1 = 0;
        }
        
        public cbldc101() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[32];
        }
    }
}
