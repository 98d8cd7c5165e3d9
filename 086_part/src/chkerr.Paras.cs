using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// chkerr's paragraphs: the checker's error list. The checker that calls these entries is native and
/// not in the repo, so the layouts below are read from the entries' parameters, the working-storage
/// areas the setup prepares and the paragraphs that were there; where nothing fixes them they are
/// the plainest that serve:
///   message (the entries' first argument): 0-1 message number (COMP-X), 2 level (0 I, 1 W, 2 E,
///     3 S: the letters the setup puts at 26440), 3-4 the flagger's flag word (mfchk_flagger and
///     mfchk_flagselect only; _2 unpacks it from 26424).
///   insert: 0 its length, then up to 80 bytes of text.
///   scan area (mfchk_initscanerr): 0-3 the current line, 4-5 the current column (COMP-X); its
///     address is kept at 26980, so every message recorded later takes its position from it.
///   error record (the error list, mfchk_readerrnext): 96 bytes: 0-1 number, 2 level, 3 letter,
///     4-7 line, 8-9 column, 10 flag code (26431; 0 for a plain message), 11 insert length,
///     12-91 insert, 92-95 spaces. Built at 22160. The list is a virtual file (handle in
///     shortValue1, status at 0-1); longValue1 records are in it, longValue2 is the next one a
///     browse reads.
///   message counts (mfchk_get/setmsgcounts): the 22 bytes at 9080: a 4-byte count for each level
///     0-3 (9080 + 4 * level), the flagged-message count (9096), the highest level met plus one
///     (9100) and the fatal flag (9101).
///   ECM-DATA: 0-3 the four answer keys of the error prompt; the text of message n (1-2256) in the
///     96 bytes at 16 + 96 * (n - 1), which is what the area's 216,592 bytes hold.
///   The message line (display, prompt, listing, mfchk_getdorerrorextended): the lead at 13264,
///     the id prefix at 22144, "nnnn-L" at 80-85, a space, the message text and the insert;
///     built at 4984 with its length at 4976.
///   Stop type (33): 0 go on, 1 stop at the end of the source, 2 stop now.
/// </summary>
public partial class chkerr
{
	private const int RecordSize = 96;

	/// <summary>
	/// The eight values the setup copies: the prompt lead "** " (89), the built-in messages'
	/// descriptors (204: invalid state, out of memory, error list not writable; 222: file I/O error;
	/// 225: copy file error; number and level S each), the x"F6" unpack format of the flag word
	/// (186: no leading byte, 16 steps of one bit), the message id prefix "COBCH" (213, as the
	/// compiler-style error line prints it), the severity letters of levels 0-3 (218) and the x"F6"
	/// function number 1, unpack (38, a 2-byte COMP-X). Nothing else of the pool is read.
	/// </summary>
	static chkerr()
	{
		_MF_LITBLOCK = new byte[228];
		_MF_LITBLOCK[39] = 1;
		_MF_LITBLOCK[89] = 42; _MF_LITBLOCK[90] = 42; _MF_LITBLOCK[91] = 32;
		_MF_LITBLOCK[187] = 16;
		for (int i = 188; i < 204; i++) _MF_LITBLOCK[i] = 1;
		byte[] builtIn = { 0, 1, 3, 0, 2, 3, 0, 3, 3, 0, 4, 3, 0, 5, 3 };
		Buffer.BlockCopy(builtIn, 0, _MF_LITBLOCK, 204, 9);
		Buffer.BlockCopy(builtIn, 9, _MF_LITBLOCK, 222, 6);
		byte[] text = System.Text.Encoding.ASCII.GetBytes("COBCHIWES");
		Buffer.BlockCopy(text, 0, _MF_LITBLOCK, 213, 9);
	}

	// mfchk_initerr: counts, stop type and prompt answers afresh, and a new, empty error list.
	private bool _MF_PERFORM_143554_92(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		_MF_PERFORM_143554_66(ref _MF_LCDATA);
		Alphanumeric.InitBlock(storage, 9080, (byte)0, 22);
		storage[33] = 0;
		Alphanumeric.CopyBlock(storage, 4968, _MF_LCDATA.EcmData, _MF_LCDATA.EcmDataIndex, 4);
		CharAPI.CBL_TOUPPER(new Reference(storage, 4968, 4, -1744830464), 4u);
		HeapAPI.CBL_OPEN_VFILE(ref shortValue1, new Reference(storage, 0, 2, -1744830464));
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_initscanerr: keeps the scan area's address.
	private bool _MF_PERFORM_143554_91(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		new Reference(_MF_WSBLOCK, 26980, 8).PutPointer(new Reference(_MF_LCDATA.Ref13Bytes, _MF_LCDATA.Ref13Index, 6), null);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_warntest: 1 when the message is an error (E or S), 0 when it only warns or informs.
	private bool _MF_PERFORM_143554_90(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Ref1Bytes[_MF_LCDATA.Ref1Index + 2] >= 2 ? 1 : 0;
		return true;
	}

	// mfchk_warnmessage: records the message with its insert; the stop type goes back to the caller.
	private bool _MF_PERFORM_143554_89(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_11(ref _MF_LCDATA, _MF_LCDATA.Ref1Bytes, _MF_LCDATA.Ref1Index, 0);
		_MF_PERFORM_143554_12(ref _MF_LCDATA, _MF_LCDATA.Ref12Bytes, _MF_LCDATA.Ref12Index + 1, _MF_LCDATA.Ref12Bytes[_MF_LCDATA.Ref12Index]);
		_MF_PERFORM_143554_13(ref _MF_LCDATA);
		_MF_LCDATA.StopCodeValue = _MF_WSBLOCK[33];
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_getdorerror: the text of the message the key names (its 96 bytes).
	private bool _MF_PERFORM_143554_88(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_14(ref _MF_LCDATA, _MF_LCDATA.Ref9Bytes, _MF_LCDATA.Ref9Index);
		Alphanumeric.CopyBlock(_MF_LCDATA.Ref3Bytes, _MF_LCDATA.Ref3Index, _MF_LCDATA.EcmData, _MF_LCDATA.EcmDataIndex + (int)longValue5, RecordSize);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_getdorerrorextended: the same message as a message line ("COBCHnnnn-L text", 112 bytes).
	private bool _MF_PERFORM_143554_87(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		_MF_PERFORM_143554_14(ref _MF_LCDATA, _MF_LCDATA.Ref9Bytes, _MF_LCDATA.Ref9Index);
		_MF_PERFORM_143554_11(ref _MF_LCDATA, _MF_LCDATA.Ref9Bytes, _MF_LCDATA.Ref9Index, 0);
		storage[26432] = storage[22162];
		_MF_PERFORM_143554_23(ref _MF_LCDATA);
		storage[22163] = storage[85];
		_MF_PERFORM_143554_15(ref _MF_LCDATA);
		Alphanumeric.InitBlock(_MF_LCDATA.Ref3Bytes, _MF_LCDATA.Ref3Index, (byte)32, 112);
		Alphanumeric.CopyBlock(_MF_LCDATA.Ref3Bytes, _MF_LCDATA.Ref3Index, storage, 4984 + 3, Math.Min(112, (int)CompX.Load32bit(storage, 4976) - 3));
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_flagselect: the flag code (1-10) the flag word selects under the flagging options, 0 when
	// flagging is off.
	private bool _MF_PERFORM_143554_86(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 26424, _MF_LCDATA.Ref1Bytes, _MF_LCDATA.Ref1Index + 3, 2);
		_MF_PERFORM_143554_2(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = _MF_WSBLOCK[26431];
		return true;
	}

	// mfchk_flagger: a flagged message is recorded with its flag code when flagging selects one.
	private bool _MF_PERFORM_143554_85(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_86(ref _MF_LCDATA);
		if (_MF_WSBLOCK[26431] != 0)
		{
			_MF_PERFORM_143554_11(ref _MF_LCDATA, _MF_LCDATA.Ref1Bytes, _MF_LCDATA.Ref1Index, _MF_WSBLOCK[26431]);
			_MF_PERFORM_143554_12(ref _MF_LCDATA, _MF_LCDATA.Ref12Bytes, _MF_LCDATA.Ref12Index + 1, _MF_LCDATA.Ref12Bytes[_MF_LCDATA.Ref12Index]);
			_MF_PERFORM_143554_13(ref _MF_LCDATA);
		}
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_setlh: the listing's handle (an 8-byte item) that _8 writes the message lines to.
	private bool _MF_PERFORM_143554_84(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 9144, _MF_LCDATA.Ref8Bytes, _MF_LCDATA.Ref8Index, 8);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_errfatal: the message is recorded as severe, and the check stops now.
	private bool _MF_PERFORM_143554_83(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_11(ref _MF_LCDATA, _MF_LCDATA.Ref1Bytes, _MF_LCDATA.Ref1Index, 0);
		_MF_WSBLOCK[22160 + 2] = 3;
		_MF_PERFORM_143554_12(ref _MF_LCDATA, _MF_LCDATA.Ref12Bytes, _MF_LCDATA.Ref12Index + 1, _MF_LCDATA.Ref12Bytes[_MF_LCDATA.Ref12Index]);
		_MF_WSBLOCK[9101] = 1;
		_MF_WSBLOCK[33] = 2;
		_MF_PERFORM_143554_13(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_errfileio: the file I/O message with the file's name and status as its insert.
	private bool _MF_PERFORM_143554_80(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_16(ref _MF_LCDATA, 27288, _MF_LCDATA.Ref5Bytes, _MF_LCDATA.Ref5Index, _MF_LCDATA.Ref6Bytes, _MF_LCDATA.Ref6Index);
		return true;
	}

	// mfchk_copyerror: the copy-file message with the copy file's name and status as its insert.
	private bool _MF_PERFORM_143554_73(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_16(ref _MF_LCDATA, 27312, _MF_LCDATA.Ref4Bytes, _MF_LCDATA.Ref4Index, _MF_LCDATA.Ref7Bytes, _MF_LCDATA.Ref7Index);
		return true;
	}

	// mfchk_errinvalid: the built-in "invalid state" message.
	private void _MF_PERFORM_143554_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_16(ref _MF_LCDATA, 9152, null, 0, null, 0);
	}

	// mfchk_errmemory: the built-in "out of memory" message.
	private void _MF_PERFORM_143554_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_16(ref _MF_LCDATA, 9155, null, 0, null, 0);
	}

	// mfchk_pointpages: writes the line of every recorded message to the listing (a virtual file whose
	// handle mfchk_setlh gave, in the item's last two bytes), after what earlier calls wrote there
	// (longValue6); nothing without a listing.
	private void _MF_PERFORM_143554_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		ushort listing = CompX.Load16bit(storage, 9150);
		if (listing == 0)
		{
			return;
		}
		for (uint i = 0; i < longValue1; i++)
		{
			_MF_PERFORM_143554_17(ref _MF_LCDATA, i);
			int length = (int)CompX.Load32bit(storage, 4976);
			storage[4984 + length] = 10;
			HeapAPI.CBL_WRITE_VFILE(listing, longValue6, (uint)length + 1, new Reference(storage, 4984, length + 1, -1744830464));
			longValue6 += (uint)length + 1;
		}
	}

	// mfchk_writeok: ends the console line the prompt left open.
	private void _MF_PERFORM_143554_10(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		ConsoleIO.WriteLine("");
	}

	// mfchk_getmsgcounts / setmsgcounts / resetmsgcounts.
	private bool _MF_PERFORM_143554_78(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.CopyBlock(_MF_LCDATA.Ref2Bytes, _MF_LCDATA.Ref2Index, _MF_WSBLOCK, 9080, 22);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	private bool _MF_PERFORM_143554_77(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 9080, _MF_LCDATA.Ref2Bytes, _MF_LCDATA.Ref2Index, 22);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	private bool _MF_PERFORM_143554_76(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.InitBlock(_MF_WSBLOCK, 9080, (byte)0, 22);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_incerrcount: counts one message of the caller's level (a level above S counts as S).
	private bool _MF_PERFORM_143554_71(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_LCDATA.ByteValue > 3)
		{
			_MF_LCDATA.ByteValue = 3;
		}
		_MF_PERFORM_143554_19(ref _MF_LCDATA, _MF_LCDATA.ByteValue, 0);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_writeerrname: the name (up to its first space, at most 80 bytes) becomes the insert of
	// the next message recorded without one; its length goes back in nameCode.
	private bool _MF_PERFORM_143554_70(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		int length = 0;
		while (length < 80 && _MF_LCDATA.Ref10Bytes[_MF_LCDATA.Ref10Index + length] != 32 && _MF_LCDATA.Ref10Bytes[_MF_LCDATA.Ref10Index + length] != 0)
		{
			length++;
		}
		storage[13269] = 1;
		storage[13270] = (byte)length;
		Alphanumeric.CopyBlock(storage, 13271, _MF_LCDATA.Ref10Bytes, _MF_LCDATA.Ref10Index, length);
		_MF_LCDATA.ErrorNameCode = (uint)length;
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// mfchk_redisplayerrors: shows on the console the line of every recorded message whose level is
	// at least the mode; returns how many it showed.
	private bool _MF_PERFORM_143554_69(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		_MF_PERFORM_143554_30(ref _MF_LCDATA);
		long shown = 0;
		for (uint i = 0; i < longValue1; i++)
		{
			_MF_PERFORM_143554_17(ref _MF_LCDATA, i);
			if (storage[22160 + 2] >= _MF_LCDATA.RedisplayCode)
			{
				ConsoleIO.WriteLine(storage, 4984, (int)CompX.Load32bit(storage, 4976), this);
				shown++;
			}
		}
		_MF_LCDATA._MF_RETTEMP = shown;
		return true;
	}

	// mfchk_starterrbrowse: the browse starts at the first record; returns how many there are.
	private bool _MF_PERFORM_143554_68(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		longValue2 = 0u;
		_MF_LCDATA._MF_RETTEMP = longValue1;
		return true;
	}

	// mfchk_readerrnext: the next record into the caller's 96 bytes (0), or 1 past the last.
	private bool _MF_PERFORM_143554_67(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (shortValue1 == 0 || longValue2 >= longValue1)
		{
			_MF_LCDATA._MF_RETTEMP = 1;
			return true;
		}
		_MF_LCDATA._MF_RETTEMP = HeapAPI.CBL_READ_VFILE(shortValue1, longValue2 * RecordSize, RecordSize, new Reference(_MF_LCDATA.Ref11Bytes, _MF_LCDATA.Ref11Index, RecordSize, -1744830464));
		longValue2++;
		return true;
	}

	// mfchk_errheapclose: the error list goes.
	private bool _MF_PERFORM_143554_66(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (shortValue1 != 0)
		{
			HeapAPI.CBL_CLOSE_VFILE(shortValue1);
			shortValue1 = 0;
		}
		longValue1 = 0u;
		longValue2 = 0u;
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	// True when there is no error list, so an answer cannot change how the list's errors are asked.
	private bool _MF_PERFORM_143554_21(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return shortValue1 == 0;
	}

	// The prompt: the message line, then the four answer keys, then the beep the options ask for.
	private void _MF_PERFORM_143554_53(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		ConsoleIO.WriteLine(_MF_WSBLOCK, 4984, (int)CompX.Load32bit(_MF_WSBLOCK, 4976), this);
	}

	private void _MF_PERFORM_143554_54(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		for (int i = 0; i < 4; i++)
		{
			ConsoleIO.Write(_MF_WSBLOCK, 4968 + i, 1, this);
			ConsoleIO.Write(i < 3 ? "/" : "? ");
		}
	}

	private void _MF_PERFORM_143554_55(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_18(ref _MF_LCDATA);
	}

	// Starts the record at 22160 from a message descriptor (number and level; the flag code given),
	// with the pending error name as its insert and the scan area's position.
	private void _MF_PERFORM_143554_11(ref _MF_LCTYPE_1 _MF_LCDATA, byte[] message, int index, byte flagCode)
	{
		byte[] storage = _MF_WSBLOCK;
		Alphanumeric.InitBlock(storage, 22160, (byte)32, RecordSize);
		Alphanumeric.CopyBlock(storage, 22160, message, index, 3);
		Alphanumeric.InitBlock(storage, 22164, (byte)0, 6);
		storage[22170] = flagCode;
		storage[22171] = 0;
		if (CompX.Load64bit(storage, 26980) != 0)
		{
			Reference scan = new Reference(storage, 26980, 8).GetPointer(null);
			Alphanumeric.CopyBlock(storage, 22164, scan.Bytes, scan.Index, 6);
		}
	}

	// Sets the insert of the record at 22160 (the pending error name when there is none) and builds
	// the message line.
	private void _MF_PERFORM_143554_12(ref _MF_LCTYPE_1 _MF_LCDATA, byte[] insert, int index, int length)
	{
		byte[] storage = _MF_WSBLOCK;
		if (length == 0 && storage[13269] != 0)
		{
			insert = storage;
			index = 13271;
			length = storage[13270];
			storage[13269] = 0;
		}
		length = Math.Min(length, 80);
		storage[22171] = (byte)length;
		Alphanumeric.CopyBlock(storage, 22172, insert, index, length);
		storage[26432] = storage[22162];
		_MF_PERFORM_143554_23(ref _MF_LCDATA);
		storage[22163] = storage[85];
		_MF_PERFORM_143554_15(ref _MF_LCDATA);
	}

	// Adds the record at 22160 to the error list and counts it; asks the user when the options say so.
	private void _MF_PERFORM_143554_13(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		if (shortValue1 == 0)
		{
			HeapAPI.CBL_OPEN_VFILE(ref shortValue1, new Reference(storage, 0, 2, -1744830464));
		}
		if (HeapAPI.CBL_WRITE_VFILE(shortValue1, longValue1 * RecordSize, RecordSize, new Reference(storage, 22160, RecordSize, -1744830464)) != 0)
		{
			// The list cannot take it: the built-in message at 9158 is counted and the check stops.
			_MF_PERFORM_143554_19(ref _MF_LCDATA, storage[9160], 0);
			storage[33] = 2;
			return;
		}
		longValue1++;
		_MF_PERFORM_143554_19(ref _MF_LCDATA, storage[22162], storage[22170]);
		if (_MF_LCDATA.OptionSettings[_MF_LCDATA.OptionSettingsIndex + (storage[22170] == 0 ? 3526 : 3527)] != 0)
		{
			_MF_PERFORM_143554_52(ref _MF_LCDATA);
			if (userResponse == 2)
			{
				storage[33] = 2;
			}
			else if (userResponse == 3)
			{
				storage[33] = 1;
			}
			else if (userResponse == 4)
			{
				_MF_PERFORM_143554_36(ref _MF_LCDATA);
			}
		}
	}

	// The ECM-DATA offset of the text of the message the descriptor names, in longValue5 (that of
	// message 1 for a number outside the area).
	private void _MF_PERFORM_143554_14(ref _MF_LCTYPE_1 _MF_LCDATA, byte[] message, int index)
	{
		uint number = CompX.Load16bit(message, index);
		if (number == 0 || number > 2256)
		{
			number = 1;
		}
		longValue5 = 16u + RecordSize * (number - 1);
	}

	// Builds the message line of the record at 22160 at 4984, its length at 4976.
	private void _MF_PERFORM_143554_15(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		Display.Store32bitUU(CompX.Load16bit(storage, 22160), storage, 80, 4);
		storage[85] = storage[22163];
		_MF_PERFORM_143554_14(ref _MF_LCDATA, storage, 22160);
		int text = RecordSize;
		while (text > 0 && _MF_LCDATA.EcmData[_MF_LCDATA.EcmDataIndex + (int)longValue5 + text - 1] <= 32)
		{
			text--;
		}
		int length = 0;
		Alphanumeric.CopyBlock(storage, 4984, storage, 13264, 3);
		length += 3;
		Alphanumeric.CopyBlock(storage, 4984 + length, storage, 22144, 5);
		length += 5;
		Alphanumeric.CopyBlock(storage, 4984 + length, storage, 80, 6);
		length += 6;
		storage[4984 + length++] = 32;
		Alphanumeric.CopyBlock(storage, 4984 + length, _MF_LCDATA.EcmData, _MF_LCDATA.EcmDataIndex + (int)longValue5, text);
		length += text;
		if (storage[22171] != 0)
		{
			storage[4984 + length++] = 32;
			Alphanumeric.CopyBlock(storage, 4984 + length, storage, 22172, storage[22171]);
			length += storage[22171];
		}
		CompX.Store32bit(length, storage, 4976);
	}

	// A built-in message (its descriptor in working storage), with a name and a 2-byte status as the
	// insert when given.
	private void _MF_PERFORM_143554_16(ref _MF_LCTYPE_1 _MF_LCDATA, int descriptor, byte[] name, int nameIndex, byte[] status, int statusIndex)
	{
		byte[] storage = _MF_WSBLOCK;
		int length = 0;
		if (name != null)
		{
			while (length < 77 && name[nameIndex + length] != 32 && name[nameIndex + length] != 0)
			{
				length++;
			}
			Alphanumeric.CopyBlock(storage, 26000, name, nameIndex, length);
			storage[26000 + length++] = 32;
			Alphanumeric.CopyBlock(storage, 26000 + length, status, statusIndex, 2);
			length += 2;
		}
		_MF_PERFORM_143554_11(ref _MF_LCDATA, storage, descriptor, 0);
		_MF_PERFORM_143554_12(ref _MF_LCDATA, storage, 26000, length);
		_MF_PERFORM_143554_13(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = InputChar;
	}

	// Reads record i of the error list to 22160 and builds its message line.
	private void _MF_PERFORM_143554_17(ref _MF_LCTYPE_1 _MF_LCDATA, uint i)
	{
		HeapAPI.CBL_READ_VFILE(shortValue1, i * RecordSize, RecordSize, new Reference(_MF_WSBLOCK, 22160, RecordSize, -1744830464));
		_MF_PERFORM_143554_15(ref _MF_LCDATA);
	}

	// Counts a message of the level (flagged when the flag code is not 0) and keeps the highest level.
	private void _MF_PERFORM_143554_19(ref _MF_LCTYPE_1 _MF_LCDATA, byte level, byte flagCode)
	{
		byte[] storage = _MF_WSBLOCK;
		if (level <= 3)
		{
			CompX.Store32bit((int)CompX.Load32bit(storage, 9080 + 4 * level) + 1, storage, 9080 + 4 * level);
		}
		if (flagCode != 0)
		{
			CompX.Store32bit((int)CompX.Load32bit(storage, 9096) + 1, storage, 9096);
		}
		if (level + 1 > storage[9100])
		{
			storage[9100] = (byte)(level + 1);
		}
	}
}
