/*
 * Parses option text one character at a time and records the choices in a 12168-byte working block
 * and in fields. The character under examination sits at byte 930. Each parsing method returns
 * true to stop the chain that called it. Callers pass a true result straight up and run their
 * later steps only while earlier ones return false. Option letters set bytes 950 and 10395, format
 * names are matched against literals into byte 928, and the console write, file existence check
 * and memory allocation report through fields or RETURN_CODE.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler {
    [Callable]
    [Settings(0x4003, 0x1804, 0x0000)]
    public partial class RBLDMAIN : IObjectControl
    {
        private ushort WS_FILE_INDEX;
        private ushort WS_RCD_INDEX;
        private byte WS_FILE_FORMAT;
        private byte WS_OPTION_CHAR;
        private byte WS_PARSE_FLAG;
        private byte WS_REBUILD_OPT;
        private byte WS_RCD_COUNT;
        private uint WS_RCD_LEN;
        private uint WS_ALLOC_FLAGS;
        private int WS_RESULT;
        private byte CONVERTCASE;
        private byte WS_FILE_EXIST;
        private uint WS_FILE_SIZE;
        private uint WS_BLK_SIZE;
        private ushort WS_KEY_COUNT;
        private ushort WS_DISPLAY_LEN;
        private byte RETVAL;
        private byte WS_DISPLAY_NEWLINE;
        private ushort WS_ARG_POS;
        private ushort WS_WHICH_FILE;
        private byte WS_CMD_LINE_FILENAME;
        private byte WS_REBUILD_MODE;
        internal int RETURN_CODE = 0;
        private IObjectControl _MF_CIPTR_1;
        private IObjectControl _MF_CIPTR_2;
        private IObjectControl _MF_CIPTR_3;
        
        public virtual ObjectControl _MF_CONTROL {get;set; }
        
        /// <summary>
        /// Quiet mode holds only while byte 10373 is zero; any nonzero value turns it off.
        /// </summary>
        private bool _QUIET() { return _MF_WSBLOCK[10373] == 0; }
        /// <summary>
        /// All four option tests read the same byte 10393, so at most one is true at a time, and a
        /// value outside 1 to 4 matches none of them.
        /// </summary>
        private bool WS_OPT_REWRITE() { return _MF_WSBLOCK[10393] == 1; }
        private bool WS_OPT_FIRST_FILE() { return _MF_WSBLOCK[10393] == 2; }
        private bool WS_OPT_SECOND_FILE() { return _MF_WSBLOCK[10393] == 3; }
        private bool WS_OPT_COMMENT() { return _MF_WSBLOCK[10393] == 4; }
        
        /// <summary>
        /// Marks the second file by setting WS_WHICH_FILE to 2 before _MF_PERFORM_423_66 runs, and
        /// hands back that call's result unchanged.
        /// </summary>
        private bool _MF_PERFORM_423_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	WS_WHICH_FILE = 2;
        	if (!_MF_PERFORM_423_66(0x00020002, ref _MF_LCDATA))
        		return false;
        	return true;
        }
        
        
        /// <summary>
        /// Tries _MF_PERFORM_423_40, _MF_PERFORM_423_41 and _MF_PERFORM_423_52 in that order; only
        /// when all three return false does it copy byte 934 into WS_OPTION_CHAR and set byte 933
        /// to 1.
        /// </summary>
        private bool _MF_PERFORM_423_36(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!_MF_PERFORM_423_40(ref _MF_LCDATA) && !_MF_PERFORM_423_41(ref _MF_LCDATA) && !_MF_PERFORM_423_52(ref _MF_LCDATA))
        	{
        		WS_OPTION_CHAR = _MF_WSBLOCK[934];
        		_MF_WSBLOCK[933] = 1;
        		return false;
        	}
        	return true;
        }
        
        
        /// <summary>
        /// When _MF_PERFORM_423_19, _MF_PERFORM_423_44 and _MF_PERFORM_423_45 all return false, the
        /// code in byte 928 becomes WS_FILE_FORMAT, which may be 255 if _MF_PERFORM_423_44 matched
        /// no name.
        /// </summary>
        private bool _MF_PERFORM_423_46(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!_MF_PERFORM_423_19(ref _MF_LCDATA) && !_MF_PERFORM_423_44(ref _MF_LCDATA) && !_MF_PERFORM_423_45(ref _MF_LCDATA))
        	{
        		WS_FILE_FORMAT = _MF_WSBLOCK[928];
        		return false;
        	}
        	return true;
        }
        
        
        /// <summary>
        /// Compares the 8-byte field at 9224 with four literals of 4, 3, 3 and 3 bytes and stores a
        /// code for the first match. The codes are 0, 1, 3 and 2 in that order, so the third
        /// literal gives 3 and the fourth gives 2.
        /// </summary>
        private bool _MF_PERFORM_423_44(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!_MF_PERFORM_423_41(ref _MF_LCDATA))
        	{
        		// 255 is the no-match marker that _MF_PERFORM_423_33 tests before it tries the
        		// short forms.
        		_MF_WSBLOCK[928] = 255;
        		if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 238, 8, 4) == 0)
        			_MF_WSBLOCK[928] = 0;
        		else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 242, 8, 3) == 0)
        			_MF_WSBLOCK[928] = 1;
        		else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 245, 8, 3) == 0)
        			_MF_WSBLOCK[928] = 3;
        		else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 248, 8, 3) == 0)
        			_MF_WSBLOCK[928] = 2;
        		// Reached whether or not a name matched, so this path always ends with false.
        		return false;
        	}
        	return true;
        }
        
        
        /// <summary>
        /// Reads a format name. Only if the long names left byte 928 at 255 does it try the short
        /// literals at 251 to 256. The two-byte forms also force WS_FILE_FORMAT to 2: a match on
        /// the literal at 254 stores 1 in byte 928 and 2 in WS_FILE_FORMAT.
        /// </summary>
        private bool _MF_PERFORM_423_33(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!_MF_PERFORM_423_40(ref _MF_LCDATA) && !_MF_PERFORM_423_44(ref _MF_LCDATA))
        	{
        		if (_MF_WSBLOCK[928] == 255)
        		{
        			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 251, 8, 1) == 0)
        				_MF_WSBLOCK[928] = 1;
        			else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 252, 8, 1) == 0)
        				_MF_WSBLOCK[928] = 2;
        			else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 253, 8, 1) == 0)
        				_MF_WSBLOCK[928] = 3;
        			else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 254, 8, 2) == 0)
        			{
        				_MF_WSBLOCK[928] = 1;
        				WS_FILE_FORMAT = 2;
        			}
        			else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 9224, _MF_LITBLOCK, 256, 8, 2) == 0)
        			{
        				_MF_WSBLOCK[928] = 3;
        				WS_FILE_FORMAT = 2;
        			}
        		}
        		if (!_MF_PERFORM_423_45(ref _MF_LCDATA))
        		{
        			// The code is copied to byte 10429 even when it is still 255.
        			_MF_WSBLOCK[10429] = _MF_WSBLOCK[928];
        			// Only a comma (byte 44) at 930 goes on to _MF_PERFORM_423_46. Any other
        			// character returns false, and after a comma a false from _MF_PERFORM_423_46
        			// also returns false.
        			if (_MF_WSBLOCK[930] != 44 || !_MF_PERFORM_423_46(ref _MF_LCDATA))
        				return false;
        		}
        	}
        	return true;
        }
        
        
        private bool _MF_PERFORM_423_30(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	// Cleared first so that it ends as 1 only when the character after _MF_PERFORM_423_42
        	// is not an option letter.
        	WS_CMD_LINE_FILENAME = 0;
        	if (!_MF_PERFORM_423_40(ref _MF_LCDATA))
        	{
        		_MF_PERFORM_423_42(ref _MF_LCDATA);
        		bool optionGiven = true;
        		// The letters a, r and v (ASCII 97, 114, 118) each set byte 950 to 1. r gives byte
        		// 10395 the value 3 and a and v give 2. Only r and v set WS_REBUILD_MODE, so after
        		// a it keeps its earlier value.
        		if (_MF_WSBLOCK[930] == 97)
        		{
        			_MF_WSBLOCK[950] = 1;
        			_MF_WSBLOCK[10395] = 2;
        		}
        		else if (_MF_WSBLOCK[930] == 114)
        		{
        			_MF_WSBLOCK[950] = 1;
        			WS_REBUILD_MODE = 1;
        			_MF_WSBLOCK[10395] = 3;
        		}
        		else if (_MF_WSBLOCK[930] == 118)
        		{
        			_MF_WSBLOCK[950] = 1;
        			WS_REBUILD_MODE = 1;
        			_MF_WSBLOCK[10395] = 2;
        		}
        		else
        		{
        			// Any other character leaves every option byte as it was and is treated as the
        			// start of a name, so only _MF_PERFORM_423_49 runs.
        			WS_CMD_LINE_FILENAME = 1;
        			optionGiven = false;
        		}
        		if (optionGiven)
        		{
        			// After an option letter, three steps run in order until one returns true.
        			if (!_MF_PERFORM_423_40(ref _MF_LCDATA) && 
        			    !_MF_PERFORM_423_19(ref _MF_LCDATA) && 
        			    !_MF_PERFORM_423_49(ref _MF_LCDATA))
        				return false;
        		}
        		else if (!_MF_PERFORM_423_49(ref _MF_LCDATA))
        			return false;
        	}
        	return true;
        }
        
        
        /// <summary>
        /// Skips to the next non-space character. If the two bytes at 930 match literal 268 and
        /// _MF_PERFORM_423_25 then returns true, it returns true. Otherwise it uppercases the
        /// character, which either sets bit 8 of byte 10455 or goes to _MF_PERFORM_423_42, and the
        /// method returns false.
        /// </summary>
        private bool _MF_PERFORM_423_27(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!_MF_PERFORM_423_19(ref _MF_LCDATA))
        	{
        		if (!_MF_PERFORM_423_23(ref _MF_LCDATA))
        		{
        			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 930, _MF_LITBLOCK, 268, 1, 2) != 0 || 
        			    !_MF_PERFORM_423_25(ref _MF_LCDATA))
        			{
        				_MF_PERFORM_423_22(ref _MF_LCDATA);
        				// Because the character was uppercased first, both c and C (67) set the
        				// bit. The OR keeps the other bits of byte 10455.
        				if (_MF_WSBLOCK[930] == 67)
        					_MF_WSBLOCK[10455] = (byte)(_MF_WSBLOCK[10455] | 8);
        				else
        					_MF_PERFORM_423_42(ref _MF_LCDATA);
        				return false;
        			}
        		}
        	}
        	return true;
        }
        
        
        /// <summary>
        /// If the first _MF_PERFORM_423_25 returns false, byte 936 is cleared, and when the two
        /// bytes at 930 match literal 268 a second call runs. A false from that call leaves 936 at
        /// 1, recording that the literal was seen; a true from either call returns true.
        /// </summary>
        private bool _MF_PERFORM_423_40(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (!_MF_PERFORM_423_25(ref _MF_LCDATA))
        	{
        		_MF_WSBLOCK[936] = 0;
        		if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 930, _MF_LITBLOCK, 268, 1, 2) == 0)
        		{
        			if (_MF_PERFORM_423_25(ref _MF_LCDATA))
        				return true;
        			_MF_WSBLOCK[936] = 1;
        		}
        		return false;
        	}
        	return true;
        }
        
        
        /// <summary>
        /// Turns a lowercase ASCII letter in byte 930 into uppercase by subtracting 32, so 97
        /// becomes 65; every other byte is left as it is.
        /// </summary>
        private void _MF_PERFORM_423_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if ((_MF_WSBLOCK[930] >= 97 && _MF_WSBLOCK[930] <= 122))
        	{
        		_MF_WSBLOCK[930] = (byte)(_MF_WSBLOCK[930] - 32);
        	}
        }
        
        
        /// <summary>
        /// Repeats _MF_PERFORM_423_19 while byte 930 holds 32. It returns false once another byte
        /// appears and true as soon as _MF_PERFORM_423_19 returns true.
        /// </summary>
        private bool _MF_PERFORM_423_23(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	while (_MF_WSBLOCK[930] == 32)
        	{
        		if (_MF_PERFORM_423_19(ref _MF_LCDATA))
        			return true;
        	}
        	return false;
        }
        
        
        /// <summary>
        /// Alternates skipping spaces with _MF_PERFORM_423_24 for as long as byte 930 equals byte
        /// 976. A true from either ends with true, and the first differing character ends with
        /// false.
        /// </summary>
        private bool _MF_PERFORM_423_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	while (true)
        	{
        		if (_MF_PERFORM_423_23(ref _MF_LCDATA))
        			return true;
        		if (_MF_WSBLOCK[930] != _MF_WSBLOCK[976])
        			break;
        		if (_MF_PERFORM_423_24(ref _MF_LCDATA))
        			return true;
        	}
        	return false;
        }
        
        
        /// <summary>
        /// Sends WS_DISPLAY_LEN bytes from offset 11864 to the console, adding a line end only when
        /// WS_DISPLAY_NEWLINE is 1.
        /// </summary>
        private void _MF_PERFORM_423_65(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	if (WS_DISPLAY_NEWLINE == 1)
        		ConsoleIO.WriteLine(_MF_WSBLOCK, 11864, WS_DISPLAY_LEN, this);
        	else
        		ConsoleIO.Write(_MF_WSBLOCK, 11864, WS_DISPLAY_LEN, this);
        }
        
        
        private bool _MF_PERFORM_423_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	WS_WHICH_FILE = 1;
        	if (!_MF_PERFORM_423_66(0x00020002, ref _MF_LCDATA))
        		return false;
        	return true;
        }
        
        
        private void _MF_PERFORM_423_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	// Checks the file named by the 260-byte field at 10860, with the 16-byte field at
        	// 11120 receiving its details. The status replaces RETURN_CODE, which the entry point
        	// returns unless a later step changes it.
        	RETURN_CODE = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 10860, 260, -1744830464), new Reference(_MF_WSBLOCK, 11120, 16, -1744830464));
        }
        
        
        private void _MF_PERFORM_423_51(ref _MF_LCTYPE_1 _MF_LCDATA) {
        	// Asks for WS_RCD_LEN bytes with flags 0. The call places the new address in the
        	// 8-byte field at 10256 and the status in RETURN_CODE.
        	WS_ALLOC_FLAGS = 0;
        	RETURN_CODE = MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WSBLOCK, 10256, 8, -1627389952), WS_RCD_LEN, WS_ALLOC_FLAGS);
        }
        /// <summary>
        /// Binds PARAM_01 to WS_FILE and PARAM_02 to WS_OPER as array-and-offset views and runs
        /// _MF_PERFORM_423_66 with a start code of 0. The result is whatever RETURN_CODE was last
        /// set to.
        /// </summary>
        [Callable]
        public int ENTRY_POINT(Reference PARAM_01, Reference PARAM_02) {
        	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        	try {
        		_MF_INITDAT_RBLDMAIN(ref _MF_LCDATA);
        		Reference _MF_TEMP;
        		_MF_TEMP = PARAM_01;
        		_MF_LCDATA.WS_FILE = _MF_TEMP.Bytes;
        		_MF_LCDATA.WS_FILE_OFF = _MF_TEMP.Index;
        		_MF_TEMP = PARAM_02;
        		_MF_LCDATA.WS_OPER = _MF_TEMP.Bytes;
        		_MF_LCDATA.WS_OPER_OFF = _MF_TEMP.Index;
        		// Only two parameters are passed, so the other linkage items get no storage.
        		_MF_LCDATA.WS_QUIET = null;
        		_MF_LCDATA.WS_QUIET_OFF = 0;
        		_MF_LCDATA.WS_VERSION = null;
        		_MF_LCDATA.WS_VERSION_OFF = 0;
        		_MF_LCDATA.WS_BLANK = null;
        		_MF_LCDATA.WS_BLANK_OFF = 0;
        		_MF_PERFORM_423_66(0x00000000, ref _MF_LCDATA);
        	}
        	finally {
        		// Runs on every exit, including when a step throws, so the program context is
        		// always left.
        		Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
        	}
        	return RETURN_CODE;
        }
        
        public void _MF_CANCEL() {
        	_MF_FIRST_TIME_1 = 0;
        }
        
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public byte[] WS_CMD_LINE;
            public int WS_CMD_LINE_OFF;
            public byte[] WS_FILE;
            public int WS_FILE_OFF;
            public byte[] WS_OPER;
            public int WS_OPER_OFF;
            public byte[] WS_QUIET;
            public int WS_QUIET_OFF;
            public byte[] WS_VERSION;
            public int WS_VERSION_OFF;
            public byte[] WS_BLANK;
            public int WS_BLANK_OFF;
            public RunUnitThread _MF_THREAD_ID;
        }
        private int _MF_FIRST_TIME_1;
        private byte[] _MF_WSBLOCK;
        private static readonly byte[] _MF_LITBLOCK;
        
        public RBLDMAIN() {
            _MF_FIRST_TIME_1 = 0;
            // Every parsing offset above indexes this block. It is made once per instance, not
            // once per call.
            _MF_WSBLOCK = new byte[12168];
        }
    }
}
