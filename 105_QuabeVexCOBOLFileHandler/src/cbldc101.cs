/*
 * Packs bytes with a run-length code when DIRECTION is 0 and unpacks them when it is 1, writing
 * into a caller buffer of given capacity. Bytes 32 to 127 pass through unchanged. Bytes 128 to 223
 * stand for 1 to 32 spaces, zero bytes or 48s, 224 to 255 for 1 to 32 copies of the next byte, and
 * 0 to 31 head a stored group of 1 to 32 bytes. Lengths are 32-bit values copied into a per-call
 * struct, processed by _MF_PERFORM_423_11, and copied back with NEWLMAXLEN replaced by the output
 * length. All positions are 1-based counters in fields, and _MF_WSBLOCK[0] carries the current
 * byte between steps.
 */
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
        /// <summary>
        /// Holds the source length, taken from the LMAXLEN parameter. The field named LMAXLEN holds
        /// the output capacity, taken from NEWLMAXLEN.
        /// </summary>
        private uint LPOS;
        private uint LMAXLEN;
        /// <summary>
        /// SRCPOS stays one past the current byte. DESTPOS advances for every output byte, written
        /// or not.
        /// </summary>
        private uint DESTPOS;
        private uint SRCPOS;
        private uint TEMPCHAR;
        private uint WORKPOS;
        private byte NEXTCHAR;
        private byte CHARHEX;
        internal int RETURN_CODE = 0;
        
        public virtual ObjectControl _MF_CONTROL {get;set; }
        
        /// <summary>
        /// Runs the chosen direction and reports DESTPOS - 1 as the output length, stored at full
        /// 32-bit width. start_end is not read, so both entry points act the same. Packing a source
        /// of 9, 48, 48 ends with DESTPOS at 4, giving length 3.
        /// </summary>
        private bool _MF_PERFORM_423_11(int start_end, ref _MF_LCTYPE_1 _MF_LCDATA) {
        	LPOS = _MF_LCDATA.LMAXLEN;
        	LMAXLEN = _MF_LCDATA.NEWLMAXLEN;
        		
        	DESTPOS = 1;
        	
        	_MF_PERFORM_423_0(ref _MF_LCDATA);
        		
        	// Overflowing writes are counted but not made, so a RETURN_CODE of 1 comes with the
        	// length a large enough buffer would need. The two tests compare with the same
        	// capacity here.
        	DESTPOS--;
        	if (DESTPOS > LMAXLEN || DESTPOS > _MF_LCDATA.NEWLMAXLEN)
        		RETURN_CODE = 1;
        	else
        		RETURN_CODE = 0;
        	_MF_LCDATA.NEWLMAXLEN = DESTPOS;
        	
        	return true;
        }
        
        
        /// <summary>
        /// Unpacks the source. Bytes 32 to 127 are copied and the next byte fetched, and other
        /// bytes go to _MF_PERFORM_423_6 as codes, until SRCPOS passes LPOS.
        /// </summary>
        private void _MF_PERFORM_423_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	_MF_WSBLOCK[0] = _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF];
        	
        	SRCPOS = 2;
        	do
        	{
        		if (_MF_WSBLOCK[0] >= 32 && _MF_WSBLOCK[0] <= 127)
        		{
        			_MF_PERFORM_423_4(ref _MF_LCDATA);
        			_MF_PERFORM_423_5(ref _MF_LCDATA);
        		}
        		else
        			_MF_PERFORM_423_6(ref _MF_LCDATA);
        	}
        	while (!(SRCPOS > LPOS));
        }
        
        
        /// <summary>
        /// Fetches the byte at SRCPOS as the current one and steps past it. The final source byte
        /// is finished here, because the callers' loops end before seeing it: it is copied if 32 to
        /// 127, otherwise packed or unpacked by DIRECTION. Past the end it only advances, which
        /// ends the loops.
        /// </summary>
        private void _MF_PERFORM_423_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (SRCPOS < LPOS)
        		_MF_WSBLOCK[0] = _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1];
        	else if (SRCPOS == LPOS)
        	{
        		_MF_WSBLOCK[0] = _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1];
        		// With SRCPOS already past the end, _MF_PERFORM_423_8 finds no later byte, so a
        		// final 200 while packing becomes header 0 and 200.
        		SRCPOS++;
        		if (_MF_WSBLOCK[0] >= 32 && _MF_WSBLOCK[0] <= 127)
        			_MF_PERFORM_423_4(ref _MF_LCDATA);
        		else if (_MF_LCDATA.DIRECTION == 0)
        			_MF_PERFORM_423_8(ref _MF_LCDATA);
        		else
        			_MF_PERFORM_423_6(ref _MF_LCDATA);
        	}
        	SRCPOS++;
        }
        
        
        /// <summary>
        /// Writes only within capacity but advances DESTPOS regardless, so the needed size is still
        /// measured.
        /// </summary>
        private void _MF_PERFORM_423_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!(DESTPOS > LMAXLEN))
        		_MF_LCDATA.DESTDATA[_MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1] = _MF_WSBLOCK[0];
        	DESTPOS++;
        }
        
        
        /// <summary>
        /// Writes the low byte of TEMPCHAR, used for run codes and group headers, with the same
        /// capacity rule as _MF_PERFORM_423_4.
        /// </summary>
        private void _MF_PERFORM_423_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!(DESTPOS > LMAXLEN))
        		_MF_LCDATA.DESTDATA[_MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1] = (byte)TEMPCHAR;
        	DESTPOS++;
        }
        
        
        /// <summary>
        /// Packs the source. A following byte equal to the current one starts a run; otherwise 32
        /// to 127 is copied as is, and other bytes begin a raw group. The LPOS &gt; 1 test keeps a
        /// one-byte source from reading past its end. For example, 9, 48, 48 packs to 0, 9, 193.
        /// </summary>
        private void _MF_PERFORM_423_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	_MF_WSBLOCK[0] = _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF];
        	
        	SRCPOS = 2;
        	do
        	{
        		if (LPOS > 1 && _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1] == _MF_WSBLOCK[0])
        			_MF_PERFORM_423_7(ref _MF_LCDATA);
        		else if (_MF_WSBLOCK[0] >= 32 && _MF_WSBLOCK[0] <= 127)
        		{
        			_MF_PERFORM_423_4(ref _MF_LCDATA);
        			_MF_PERFORM_423_5(ref _MF_LCDATA);
        		}
        		else
        			_MF_PERFORM_423_8(ref _MF_LCDATA);
        	}
        	while (!(SRCPOS > LPOS));
        }
        
        
        /// <summary>
        /// Expands one code byte held in _MF_WSBLOCK[0]: 128..159 give CHARHEX spaces, 160..191
        /// zero bytes, 192..223 bytes of 48, 224..255 repeat the byte that follows the code, and
        /// 0..31 copy the next code+1 bytes as they are. A run is written only if all of it fits,
        /// but DESTPOS always advances so the needed length is measured.
        /// </summary>
        private void _MF_PERFORM_423_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	CHARHEX = _MF_WSBLOCK[0];
        	if (_MF_WSBLOCK[0] >= 128 && _MF_WSBLOCK[0] <= 159)
        	{
        		CHARHEX = (byte)(CHARHEX - 127);
        		// WORKPOS is where the run would end. Code 163 at DESTPOS 2 means 4 zero bytes at
        		// positions 2 to 5, written only if the capacity is at least 5.
        		WORKPOS = CHARHEX + DESTPOS - 1;
        		if (WORKPOS <= LMAXLEN)
        			Alphanumeric.InitBlock(_MF_LCDATA.DESTDATA, _MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1, (byte)32, CHARHEX);
        	}
        	else if (_MF_WSBLOCK[0] >= 160 && _MF_WSBLOCK[0] <= 191)
        	{
        		CHARHEX = (byte)(CHARHEX - 159);
        		WORKPOS = CHARHEX + DESTPOS - 1;
        		if (WORKPOS <= LMAXLEN)
        			Alphanumeric.InitBlock(_MF_LCDATA.DESTDATA, _MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1, (byte)0, CHARHEX);
        	}
        	else if (_MF_WSBLOCK[0] >= 192 && _MF_WSBLOCK[0] <= 223)
        	{
        		CHARHEX = (byte)(CHARHEX - 191);
        		WORKPOS = CHARHEX + DESTPOS - 1;
        		if (WORKPOS <= LMAXLEN)
        			Alphanumeric.InitBlock(_MF_LCDATA.DESTDATA, _MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1, (byte)48, CHARHEX);
        	}
        	else if (_MF_WSBLOCK[0] >= 224)
        	{
        		// The repeated byte follows the code and is consumed here.
        		_MF_WSBLOCK[0] = _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1];
        		CHARHEX = (byte)(CHARHEX - 223);
        		WORKPOS = CHARHEX + DESTPOS - 1;
        		if (WORKPOS <= LMAXLEN)
        			Alphanumeric.InitBlock(_MF_LCDATA.DESTDATA, _MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1, _MF_WSBLOCK[0], CHARHEX);
        		SRCPOS++;
        	}
        	else if (_MF_WSBLOCK[0] <= 31)
        	{
        		// A group header holds its length minus 1.
        		CHARHEX = (byte)(CHARHEX + 1);
        		WORKPOS = CHARHEX + DESTPOS - 1;
        		if (WORKPOS <= LMAXLEN)
        			Buffer.BlockCopy(_MF_LCDATA.SRCDATA, _MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1, _MF_LCDATA.DESTDATA, _MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1, CHARHEX);
        		// SRCPOS moves past the stored bytes to the next code. With the header at position
        		// 1 and value 1, bytes 2 and 3 are copied and position 4 comes next.
        		SRCPOS += CHARHEX;
        	}
        	DESTPOS += CHARHEX;
        	_MF_PERFORM_423_5(ref _MF_LCDATA);
        }
        
        
        /// <summary>
        /// Packs a run of the byte in _MF_WSBLOCK[0]; the byte at SRCPOS already matched it, so the
        /// run starts at 2, and it stops at 32 so the code stays in one byte. Spaces, zero bytes
        /// and 48s get a code of their own range; any other byte gets a 224..255 code followed by
        /// the byte.
        /// </summary>
        private void _MF_PERFORM_423_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	TEMPCHAR = 2;
        	// Consumes the second run byte, which the caller only compared.
        	SRCPOS++;
        	NEXTCHAR = 0;
        	while (NEXTCHAR != 1)
        	{
        		if (SRCPOS > LPOS)
        			NEXTCHAR = 1;
        		else if (_MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1] == _MF_WSBLOCK[0])
        		{
        			TEMPCHAR++;
        			SRCPOS++;
        			// The run is capped at 32 even if equal bytes continue; the rest become a new
        			// run.
        			if (TEMPCHAR == 32)
        				NEXTCHAR = 1;
        		}
        		else
        			NEXTCHAR = 1;
        	}
        	// A run of two 48s gives TEMPCHAR 2 and code 193. Three bytes of 66 give code 226 and
        	// then 66.
        	switch (_MF_WSBLOCK[0]) {
        	case (byte)32:
        	  TEMPCHAR += 127;
        	  _MF_PERFORM_423_9(ref _MF_LCDATA);
        	  break;
        	case (byte)0:
        	  TEMPCHAR += 159;
        	  _MF_PERFORM_423_9(ref _MF_LCDATA);
        	  break;
        	case (byte)48:
        	  TEMPCHAR += 191;
        	  _MF_PERFORM_423_9(ref _MF_LCDATA);
        	  break;
        	default:
        	  TEMPCHAR += 223;
        	  _MF_PERFORM_423_9(ref _MF_LCDATA);
        	  _MF_PERFORM_423_4(ref _MF_LCDATA);
        	  break;
        	}
        	// Fetches the first byte after the run as the new current byte.
        	_MF_PERFORM_423_5(ref _MF_LCDATA);
        }
        
        
        /// <summary>
        /// Packs a group of up to 32 bytes that no run code covers, as a header of count-1 (0..31)
        /// and the bytes themselves. The group ends before a pair of spaces, zero bytes or 48s, or
        /// before three equal bytes, so that the run coder can take them.
        /// </summary>
        private void _MF_PERFORM_423_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	NEXTCHAR = 0;
        	// Counts the current byte, which SRCPOS has already passed.
        	TEMPCHAR = 1;
        	while (NEXTCHAR != 1)
        	{
        		if (SRCPOS > LPOS)
        		{
        			NEXTCHAR = 1;
        			continue;
        		}
        		// Looks at the candidate at SRCPOS and the byte after it. A candidate that is the
        		// source's last byte is added without looking ahead.
        		if (SRCPOS != LPOS && _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1] == _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS])
        		{
        			byte next = _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS];
        			// In 9, 48, 48 the pair of 48s stops the group at one byte so the run coder
        			// takes them; a pair of other bytes stays in the group unless a third equal
        			// byte follows.
        			if (next == 32 || next == 0 || next == 48)
        				NEXTCHAR = 1;
        			else if (SRCPOS + 1 < LPOS && _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS - 1] == _MF_LCDATA.SRCDATA[_MF_LCDATA.SRCDATA_OFF + (int)SRCPOS + 1])
        				NEXTCHAR = 1;
        		}
        		if (NEXTCHAR == 0)
        		{
        			TEMPCHAR++;
        			SRCPOS++;
        			if (TEMPCHAR == 32)
        				NEXTCHAR = 1;
        		}
        	}
        	// The header is the count minus 1, so TEMPCHAR drops for the write and is restored for
        	// the copy.
        	TEMPCHAR--;
        	_MF_PERFORM_423_9(ref _MF_LCDATA);
        	TEMPCHAR++;
        	WORKPOS = TEMPCHAR + DESTPOS - 1;
        	// The scan has moved past the whole group, so its bytes start TEMPCHAR back.
        	if (WORKPOS <= LMAXLEN)
        		Buffer.BlockCopy(_MF_LCDATA.SRCDATA, _MF_LCDATA.SRCDATA_OFF + (int)(SRCPOS - TEMPCHAR) - 1, _MF_LCDATA.DESTDATA, _MF_LCDATA.DESTDATA_OFF + (int)DESTPOS - 1, (int)TEMPCHAR);
        	// The group is copied only if it fits whole but is counted either way.
        	DESTPOS += TEMPCHAR;
        	_MF_PERFORM_423_5(ref _MF_LCDATA);
        }
        
        
        
        
        /// <summary>
        /// Enters the runtime program context and keeps the thread handle that the entry points
        /// pass to ProgramExit. RETURN_CODE is reset only on the first call after construction or
        /// _MF_CANCEL.
        /// </summary>
        private void _MF_INITDAT_cbldc101(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	_MF_LCDATA._MF_THREAD_ID = Control.ProgramEnter(this);
        	if (_MF_FIRST_TIME_1 == 0) {
        		_MF_FIRST_TIME_1 = 1;
        		RETURN_CODE = 0;
        	}
        }
        
        
        /// <summary>
        /// A zero source length, or a DIRECTION other than 0 or 1, leaves DESTPOS at 1, so the
        /// reported length is 0 with RETURN_CODE 0.
        /// </summary>
        private void _MF_PERFORM_423_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (LPOS == 0)
        		return;
        	switch (_MF_LCDATA.DIRECTION) {
        	case (byte)0x00:
        	  _MF_PERFORM_423_2(ref _MF_LCDATA);
        	  break;
        	case (byte)0x01:
        	  _MF_PERFORM_423_3(ref _MF_LCDATA);
        	  break;
        	}
        		
        }
        
        
        /// <summary>
        /// Runs _MF_PERFORM_423_11 for CBL_DATA_COMPRESS_101; the argument it passes is not read.
        /// </summary>
        private bool _MF_PERFORM_423_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	_MF_PERFORM_423_11(0x00010001, ref _MF_LCDATA);
        	return true;
        }
        /// <summary>
        /// LMAXLEN gives the source length and NEWLMAXLEN the output capacity. On return NEWLMAXLEN
        /// is the produced or needed length, LMAXLEN and DIRECTION are unchanged, and RETURN_CODE 1
        /// reports that the output did not fit. If an exception is thrown, the caller's variables
        /// are not updated.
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
        	LMAXLEN = _MF_LCDATA.LMAXLEN;
        	NEWLMAXLEN = _MF_LCDATA.NEWLMAXLEN;
        	DIRECTION = _MF_LCDATA.DIRECTION;
        	return RETURN_CODE;
        }
        
        /// <summary>
        /// Has the same contract as ENTRY_POINT. The position counters are instance fields, so
        /// overlapping calls on one instance would share them.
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
        /// <summary>
        /// Per-call copies of the parameters. Lengths are 32-bit, while byte positions are still
        /// bounded by int offsets into the arrays.
        /// </summary>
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
        	// Clears the first-time flag so the next entry resets RETURN_CODE again.
        	_MF_FIRST_TIME_1 = 0;
        }
        
        public cbldc101() {
            _MF_FIRST_TIME_1 = 0;
            // Only byte 0 is read or written, as the byte currently being coded.
            _MF_WSBLOCK = new byte[32];
        }
    }
}
