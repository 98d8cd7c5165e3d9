/*
 * Serves a label file that sits beside a data file; its name is derived from the caller's file
 * name, and it holds sixteen 80-byte label slots, each starting with a fixed 4-byte key.
 * AccessLabel copies its arguments into a per-call struct and passes it to a dispatcher. The
 * dispatcher builds the label name, unpacks the caller's position byte into two counters, runs one
 * of four operations chosen by the function code, and packs the counters back. The read and update
 * operations open the file, read all 1280 bytes and check every key before acting, while the
 * create operation writes a fresh key template; status carries each outcome between the helpers.
 * Working storage is one byte block kept across calls, so the previous label name survives until a
 * cancel.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
    #region XFHLABEL
    /// <summary>
    /// Callable program object whose entry point keeps all of its state in the shared block
    /// _MF_WSBLOCK plus a few scalar fields.
    /// </summary>
    [global::QuabeVex.COBOL.Info.Charset("ASCII")]
    [global::QuabeVex.COBOL.Info.Settings(16387, 7172, 0)]
    [global::QuabeVex.COBOL.Info.Callable]
    public class xfhlabel : global::QuabeVex.COBOL.Program.IObjectControl
    {
    	#region Working-Storage
    	/// <summary>
    	/// Count of characters in the caller's file name after trailing spaces are dropped.
    	/// </summary>
    	private byte nameLength;
    	/// <summary>
    	/// Outcome shared by the helpers: 0 after a good open, read and key check, 1 when the open
    	/// failed, and 2 when the read failed or a slot key did not match.
    	/// </summary>
    	private ushort status;
    	/// <summary>
    	/// Shared loop counter: a 1-based slot number in the slot loops and a character position in
    	/// the name scans.
    	/// </summary>
    	private ushort index;
    	/// <summary>
    	/// Packed position byte that is handed back to the caller.
    	/// </summary>
    	private byte combinedPositions;
    	/// <summary>
    	/// Result of the most recent byte-stream call, which AccessLabel returns.
    	/// </summary>
    	internal int returnCode;
    	#endregion

    	#region Entry point
    	/// <summary>Call byte stream file access routine</summary>
    	[global::QuabeVex.COBOL.Info.Callable]
    	public Int32 AccessLabel(
    		global::QuabeVex.COBOL.Program.Reference function,
    		global::QuabeVex.COBOL.Program.Reference fileName,
    		global::QuabeVex.COBOL.Program.Reference record,
    		ref byte labelType,
    		ref byte encoding,
    		ref byte positions
    	)
    	{
    	// Holds the argument buffers and the three by-ref bytes for this call only, so the helpers
    	// work on copies.
    	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    	RunUnitThread _MF_TASK=null;
    	try {
    		_MF_TASK = Control.ProgramEnter(this);
    			_MF_INITDAT_0000015A(ref _MF_LCDATA);
    			_MF_LCDATA.functionBytes = function.Bytes;
    			_MF_LCDATA.functionIndex = function.Index;
    			_MF_LCDATA.fileNameBytes = fileName.Bytes;
    			_MF_LCDATA.fileNameIndex = fileName.Index;
    			_MF_LCDATA.recordBytes = record.Bytes;
    			_MF_LCDATA.recordIndex = record.Index;
    			_MF_LCDATA.positions = positions;
    			_MF_LCDATA.labelType = labelType;
    			_MF_LCDATA.encoding = encoding;
    			_MF_PERFORM_346_14(ref _MF_LCDATA);
    	} finally {
    		Control.ProgramExit(_MF_TASK);
    	}
    	// The by-ref bytes are written back only after a normal return; if a helper throws, the
    	// caller's values stay as they were.
    	positions = _MF_LCDATA.positions;
    	labelType = _MF_LCDATA.labelType;
    	encoding = _MF_LCDATA.encoding;
    	// For the four handled function codes the last byte-stream call is the close, so this is
    	// the close's result; for any other code returnCode keeps its earlier value.
    	return returnCode;
    	}
    	#endregion

    	#region _MF_INITIALIZATION
    	/// <summary>
    	/// Runs its body only once until _MF_CANCEL clears the flag, so later calls keep working
    	/// storage, including the remembered label name.
    	/// </summary>
    	private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA) {
    		if (_MF_FIRST_TIME_1 == 0) {
    			_MF_FIRST_TIME_1 = 1;
    			// Fills all 1952 bytes with spaces before the fixed tables are laid over them.
    			Alphanumeric.InitBlock(_MF_WSBLOCK,0,(byte)32,1952);
    			Alphanumeric.InitBlock(_MF_WSBLOCK,256,(byte)32,256);
    			nameLength = 0;
    			status = 0;
    			index = 0;
    			combinedPositions = 0;
    			// Loads from the literal block the 16 four-byte keys at 1800, a second key set at
    			// 1864 used when encoding is 128 or more, three open/create bytes at 1928, and at
    			// 1935 the 8-byte offset, 4-byte length and flags byte used by read and write.
    			Alphanumeric.CopyBlock(_MF_WSBLOCK,1800,_MF_LITBLOCK,4,64);
    			Alphanumeric.CopyBlock(_MF_WSBLOCK,1864,_MF_LITBLOCK,68,64);
    			Alphanumeric.CopyBlock(_MF_WSBLOCK,1928,_MF_LITBLOCK,132,3);
    			Alphanumeric.CopyBlock(_MF_WSBLOCK,1935,_MF_LITBLOCK,135,13);
    			returnCode = 0;
    		}
    	}
    	#endregion

    	#region PERFORM routines
    	/// <summary>
    	/// Per-call copy of AccessLabel's arguments, passed by ref so helpers can change positions,
    	/// labelType and encoding.
    	/// </summary>
    	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    	private struct _MF_LCTYPE_1 {
    		public byte[] functionBytes;
    		public int functionIndex;
    		public byte[] fileNameBytes;
    		public int fileNameIndex;
    		public byte[] recordBytes;
    		public int recordIndex;
    		public byte positions;
    		public byte labelType;
    		public byte encoding;
    	}
    	#endregion

    	/// <summary>
    	/// Packs the counters into the position byte, with byte 512 in the low nibble and byte 513
    	/// in the high nibble; counters 4 and 3 give 4 + 3*16 = 52.
    	/// </summary>
    	private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		combinedPositions = _MF_WSLOCAL[512];
    		// The low nibble holds at most 15; a count of 16 is kept as 15 so the next call
    		// reads slot 16 again.
    		if (combinedPositions > 15) combinedPositions = 15;
    		// Byte 513 is at most 8 here, so the product fits in a byte.
    		_MF_WSLOCAL[513]= (byte)(_MF_WSLOCAL[513] * 16);
    		combinedPositions = (byte)((uint)combinedPositions+_MF_WSLOCAL[513]);
    		_MF_LCDATA.positions = combinedPositions;
    	}

    	/// <summary>
    	/// Puts the caller's record into the slot whose key equals the record's first 4 bytes and
    	/// rewrites the whole file; with no match nothing is written. If the open failed, the file
    	/// is first created with the key template and the record then placed over it.
    	/// </summary>
    	private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		_MF_PERFORM_346_7(ref _MF_LCDATA);
    		// A failed read or a bad key skips the update, but the close below still runs.
    		if (!(2 == status)) {
    			_MF_WSLOCAL[514]= (byte)(0);
    			// Encoding below 128 selects the key table at 1800 and anything higher the table
    			// at 1864; every key loop follows this rule.
    			if (_MF_LCDATA.encoding < 128) {
    				index = 1;
    				while (true) {
    					if (index > 16) break;
    					if (_MF_WSLOCAL[514] > 0) break;
    					// Byte 514 keeps the first matching slot number, which ends the loop on
    					// the next pass.
    					if (Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL,1800 + ((index - 1)* 4),_MF_LCDATA.recordBytes,_MF_LCDATA.recordIndex,4,4) == 0) {
    						_MF_WSLOCAL[514]= (byte)(index);
    					}
    					index++;
    				}
    			} else { // else of __IF__
    				index = 1;
    				while (true) {
    					if (index > 16) break;
    					if (_MF_WSLOCAL[514] > 0) break;
    					if (Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL,1864 + ((index - 1)* 4),_MF_LCDATA.recordBytes,_MF_LCDATA.recordIndex,4,4) == 0) {
    						_MF_WSLOCAL[514]= (byte)(index);
    					}
    					index++;
    				}
    			} // end of __IF__
    			if (_MF_WSLOCAL[514] > 0) {
    				// Status 1 means the open failed; the create fills the buffer with the
    				// template that the record is copied into next.
    				if (1 == status) {
    					_MF_PERFORM_346_9(ref _MF_LCDATA);
    				}
    				// Slot n starts at 520 + (n - 1) * 80, so slot 3 starts at 680.
    				System.Buffer.BlockCopy(_MF_LCDATA.recordBytes,_MF_LCDATA.recordIndex,_MF_WSLOCAL,520 + ((_MF_WSLOCAL[514] - 1)* 80),80);
    				_MF_PERFORM_346_10(ref _MF_LCDATA);
    			}
    		}
    		_MF_PERFORM_346_8(ref _MF_LCDATA);
    	}

    	/// <summary>
    	/// Reads the next slot of the second group, slots 9 to 16. Byte 513 goes up by one and
    	/// stops at 8, so a counter of 2 returns slot 11, and once at slot 16 each call returns
    	/// slot 16 again.
    	/// </summary>
    	private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		_MF_PERFORM_346_7(ref _MF_LCDATA);
    		if (0 == status) {
    			_MF_WSLOCAL[513]= (byte)(_MF_WSLOCAL[513] + 1);
    			if (_MF_WSLOCAL[513] > 8) {
    				_MF_WSLOCAL[513]= (byte)(8);
    			}
    			System.Buffer.BlockCopy(_MF_WSLOCAL,520 + ((_MF_WSLOCAL[513] + 8 - 1)* 80),_MF_LCDATA.recordBytes,_MF_LCDATA.recordIndex,80);
    		}
    		_MF_PERFORM_346_8(ref _MF_LCDATA);
    	}

    	/// <summary>
    	/// Checks that the 16 slots in the buffer begin with their expected keys, setting status 2
    	/// at the first slot that does not.
    	/// </summary>
    	private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		status = 0;
    		if (_MF_LCDATA.encoding < 128) {
    			index = 1;
    			while (true) {
    				if (index > 16) break;
    				if (0 != status) break;
    				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL,1800 + ((index - 1)* 4),_MF_WSLOCAL,520 + ((index - 1)* 80),4) != 0) {
    					status = 2;
    				}
    				index++;
    			}
    		} else { // else of __IF__
    			index = 1;
    			while (true) {
    				if (index > 16) break;
    				if (0 != status) break;
    				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL,1864 + ((index - 1)* 4),_MF_WSLOCAL,520 + ((index - 1)* 80),4) != 0) {
    					status = 2;
    				}
    				index++;
    			}
    		} // end of __IF__
    	}

    	/// <summary>
    	/// Copies the last return code into status, where zero means success.
    	/// </summary>
    	private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		status = (ushort)(returnCode);
    	}

    	/// <summary>
    	/// Opens the label file by the name at offset 0, reads all sixteen slots into the buffer at
    	/// 520 and checks them, leaving the outcome in status. The handle at 1931 stays open for
    	/// the caller's write and close.
    	/// </summary>
    	private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		returnCode = ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_WSLOCAL, 0, 256,-1744830464),
    ref _MF_WSLOCAL[1928],
    ref _MF_WSLOCAL[1929],
    ref _MF_WSLOCAL[1930],
    new Reference(_MF_WSLOCAL, 1931, 4,-1744830464));
    		_MF_PERFORM_346_11(ref _MF_LCDATA);
    		if (0 == status) {
    			returnCode = ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_WSLOCAL, 1931, 4,-1744830464),
    new Reference(_MF_WSLOCAL, 1935, 8,169000967),
    new Reference(_MF_WSLOCAL, 1943, 4,168345603),
    ref _MF_WSLOCAL[1947],
    new Reference(_MF_WSLOCAL, 520, 1280,-1744830464));
    			_MF_PERFORM_346_11(ref _MF_LCDATA);
    			if (0 == status) {
    				_MF_PERFORM_346_12(ref _MF_LCDATA);
    			} else { // else of __IF__
    				// A failed read is reported as status 2, the same as a key mismatch.
    				status = 2;
    			} // end of __IF__
    		} else { // else of __IF__
    			// Set only when the open fails; the update path uses it to decide whether to
    			// create the file.
    			status = 1;
    		} // end of __IF__
    	}

    	/// <summary>
    	/// Reads the next slot of the first group. Byte 512 goes up by one, capped at 16 when
    	/// labelType is 3 and at 8 otherwise, and that slot is copied to the record; a counter of 3
    	/// returns slot 4.
    	/// </summary>
    	private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		_MF_PERFORM_346_7(ref _MF_LCDATA);
    		if (0 == status) {
    			_MF_WSLOCAL[512]= (byte)(_MF_WSLOCAL[512] + 1);
    			if (3 == _MF_LCDATA.labelType) {
    				if (_MF_WSLOCAL[512] > 16) {
    					_MF_WSLOCAL[512]= (byte)(16);
    				}
    			} else { // else of __IF__
    				if (_MF_WSLOCAL[512] > 8) {
    					_MF_WSLOCAL[512]= (byte)(8);
    				}
    			} // end of __IF__
    			System.Buffer.BlockCopy(_MF_WSLOCAL,520 + ((_MF_WSLOCAL[512] - 1)* 80),_MF_LCDATA.recordBytes,_MF_LCDATA.recordIndex,80);
    		}
    		_MF_PERFORM_346_8(ref _MF_LCDATA);
    	}

    	/// <summary>
    	/// Closes the handle at 1931; each handled operation ends here.
    	/// </summary>
    	private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		returnCode = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_WSLOCAL, 1931, 4,-1744830464));
    	}

    	/// <summary>
    	/// Writes the whole 1280-byte buffer through the handle at 1931, using the same offset,
    	/// length and flags as the read.
    	/// </summary>
    	private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		returnCode = ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_WSLOCAL, 1931, 4,-1744830464),
    new Reference(_MF_WSLOCAL, 1935, 8,169000967),
    new Reference(_MF_WSLOCAL, 1943, 4,168345603),
    ref _MF_WSLOCAL[1947],
    new Reference(_MF_WSLOCAL, 520, 1280,-1744830464));
    	}

    	/// <summary>
    	/// Builds a fresh image: all 1280 bytes are filled with byte 32 below encoding 128 and byte
    	/// 64 otherwise, and each slot gets its key. The file is then created with the same name
    	/// and parameter bytes as the open, and the new handle lands at 1931.
    	/// </summary>
    	private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		if (_MF_LCDATA.encoding < 128) {
    			Alphanumeric.InitBlock(_MF_WSLOCAL,520,(byte)32,1280);
    			index = 1;
    			while (true) {
    				if (index > 16) break;
    				System.Buffer.BlockCopy(_MF_WSLOCAL,1800 + ((index - 1)* 4),_MF_WSLOCAL,520 + ((index - 1)* 80),4);
    				index++;
    			}
    		} else { // else of __IF__
    			Alphanumeric.InitBlock(_MF_WSLOCAL,520,(byte)64,1280);
    			index = 1;
    			while (true) {
    				if (index > 16) break;
    				System.Buffer.BlockCopy(_MF_WSLOCAL,1864 + ((index - 1)* 4),_MF_WSLOCAL,520 + ((index - 1)* 80),4);
    				index++;
    			}
    		} // end of __IF__
    		returnCode = ByteStreamAPI.CBL_CREATE_FILE(new Reference(_MF_WSLOCAL, 0, 256,-1744830464),
    ref _MF_WSLOCAL[1928],
    ref _MF_WSLOCAL[1929],
    ref _MF_WSLOCAL[1930],
    new Reference(_MF_WSLOCAL, 1931, 4,-1744830464));
    	}

    	/// <summary>
    	/// Function code 1 creates the file, writes the key template and closes it, with no open or
    	/// check first.
    	/// </summary>
    	private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		_MF_PERFORM_346_9(ref _MF_LCDATA);
    		_MF_PERFORM_346_10(ref _MF_LCDATA);
    		_MF_PERFORM_346_8(ref _MF_LCDATA);
    	}

    	/// <summary>
    	/// Scans back from the end of the name for a '.' and writes 4 literal bytes starting at
    	/// that dot, or right after the name when there is none. For "DATA.DAT" the scan stops at
    	/// index 5, index drops to 4, and bytes 4 to 7 are replaced; for "DATA" it reaches 0 and
    	/// the bytes go at offset 4.
    	/// </summary>
    	private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		index = nameLength;
    		while (true) {
    			if (0 == index) break;
    			if (_MF_WSLOCAL[(0) + ( (index - 1)* 1)] == 46) break;
    			index--;
    		}
    		if (0 == index) {
    			index = nameLength;
    		} else { // else of __IF__
    			index--;
    		} // end of __IF__
    		System.Buffer.BlockCopy(_MF_LITBLOCK,0,_MF_WSLOCAL,(0) + (index + 1 - 1),4);
    	}

    	private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		System.Buffer.BlockCopy(_MF_LCDATA.fileNameBytes,_MF_LCDATA.fileNameIndex + (0),_MF_WSLOCAL,0,256);
    		index = 256;
    		while (true) {
    			if (0 == index) break;
    			if (!(_MF_WSLOCAL[(0) + ( (index - 1)* 1)] == 32)) break;
    			index--;
    		}
    		nameLength = (byte)(index);
    		_MF_PERFORM_346_6(ref _MF_LCDATA);
    		// A label name that differs from the previous call's clears bytes 512 to 514 and
    		// stores the new name; the counters are then set from positions in any case.
    		if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL,0,_MF_WSLOCAL,256,256) != 0) {
    			Alphanumeric.InitBlock(_MF_WSLOCAL,512,(byte)0,3);
    			System.Buffer.BlockCopy(_MF_WSLOCAL,0,_MF_WSLOCAL,256,256);
    		}
    		_MF_WSLOCAL[512]= (byte)(_MF_LCDATA.positions);
    		_MF_WSLOCAL[513]= (byte)(_MF_WSLOCAL[512]);
    		_MF_WSLOCAL[513]= (byte)(_MF_WSLOCAL[513] / 16);
    		// Multiplying in a byte drops the high nibble: positions 35 gives 35*16 = 560, which
    		// wraps to 48, and 48/16 = 3, while byte 513 holds 35/16 = 2.
    		_MF_WSLOCAL[512]= (byte)(_MF_WSLOCAL[512] * 16);
    		_MF_WSLOCAL[512]= (byte)(_MF_WSLOCAL[512] / 16);
    	}

    	private bool _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
    	var _MF_WSLOCAL=_MF_WSBLOCK;
    		_MF_PERFORM_346_0(ref _MF_LCDATA);
    		// The second byte of the function argument chooses the operation: 1 creates, 251 and
    		// 252 read the next slot of the first or second group, and 253 writes the record into
    		// its matching slot. Any other value runs no file call.
    		byte _MF_SWITCH_97 = _MF_LCDATA.functionBytes[_MF_LCDATA.functionIndex+1];
    		if (_MF_SWITCH_97 == 1) {
    			_MF_PERFORM_346_1(ref _MF_LCDATA);
    		} else if (_MF_SWITCH_97 == 251) {
    			_MF_PERFORM_346_2(ref _MF_LCDATA);
    		} else if (_MF_SWITCH_97 == 252) {
    			_MF_PERFORM_346_3(ref _MF_LCDATA);
    		} else if (_MF_SWITCH_97 == 253) {
    			_MF_PERFORM_346_4(ref _MF_LCDATA);
    		}
    		// Runs for every code, so the position byte is written back even when no operation
    		// ran.
    		_MF_PERFORM_346_5(ref _MF_LCDATA);
    		return true;
    	}

    	#region _MF_ATTRIBUTES
    	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
    		get { return this._MF_control; }
    		set { this._MF_control = value; }
    	}
    	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
    	#endregion

    	#region _MF_FIELDS
    	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	private int _MF_FIRST_TIME_1;
    	/// <summary>
    	/// Working storage: name at 0, previous name at 256, counters at 512 and 513, match slot at
    	/// 514, slot buffer at 520, key tables and file parameters from 1800.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	private byte[] _MF_WSBLOCK;
    	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    	private static readonly byte[] _MF_LITBLOCK;
    	#endregion

    	#region _MF_ACTION_ROUTINES
    	/// <summary>
    	/// Clears the first-time flag so the next call reinitializes working storage and forgets
    	/// the remembered name.
    	/// </summary>
    	public void _MF_CANCEL() {
    		if (_MF_FIRST_TIME_1 != 0) {
    			_MF_FIRST_TIME_1 = 0;
    		}
    	}
    	#endregion

    	#region CONSTRUCTOR
    	public xfhlabel()
    	{
    		_MF_FIRST_TIME_1 = 0;
    		_MF_WSBLOCK = new byte[1952];
    	}
    	#endregion
    }
    #endregion
}
