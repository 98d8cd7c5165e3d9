/*
 * Produces diagnostics, per-field data areas and program calls from several byte blocks. These are
 * a large working-storage block holding parsed header and line fields, a metadata block of
 * one-byte flags and counters, and named external areas. The static-data initializer must run
 * before any step method, because it binds the dd and globals references into the by-ref struct
 * that every step reads. Flag helpers test single bytes at fixed offsets. The steps use them to
 * choose between printing to standard error, copying field values into external areas or
 * environment variables, and loading a helper to refresh a metadata value before calling a program
 * by an 80-byte name. Helper instances are loaded lazily and cached in the numbered control slots,
 * so each slot loads its helper at most once per instance.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{

	[CharsetAttribute("ASCII")]
	[SettingsAttribute(49155, 7172, 0)]
	[CallableAttribute()]

public partial class quadaro_inproc_runner : QuabeVex.COBOL.Program.IObjectControl  
{ 
	 #region PrivateFields
	/// <summary>
	/// Scratch scalars, zeroed together with the working block on the first initializer run after
	/// construction or cancel.
	/// </summary>
	private double workDouble;
	private int workInt;
	/// <summary>
	/// Return value of the most recent helper or program call; every call in the step methods
	/// overwrites it.
	/// </summary>
	internal long callResult;
	#endregion

	#region ContextFields
	#region IObjectControl

	/// <summary>
	/// Backing field for the control property; the getter and setter pass it through unchanged.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control; 
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	{
	  get { return _MF_control; }
	  set { _MF_control = value; }
	}

	#endregion
	#region Private ContextFields
	/// <summary>
	/// Each slot caches one loaded helper instance and is filled on first use by a `slot ?? (slot =
	/// Control.Load(...))` expression, so later uses reuse the same object; different steps use
	/// different slots even for the same helper type.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_30;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_31;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_32;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_33;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_34;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_35;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_36;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_37;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_38;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_39;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_40;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_41;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_42;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_43;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_44;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_45;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_46;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_47;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_48;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_49;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_50;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_51;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_52;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_53;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_54;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_55;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_56;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_57;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_58;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_59;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_60;
	/// <summary>
	/// Zero means the working block still needs blanking; the initializer sets it to 1, and cancel
	/// puts it back to 0 so the next initializer run clears the block again.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	/// <summary>
	/// Working block of 463688 bytes. Offsets used here: 328 is the metadata-initialized flag and
	/// 336 is value scratch. 317793 holds the header field count, and 317797 and 321893 are 4-byte
	/// tables of name offset and length into name text at 325989. 391913 holds the line field
	/// count, and 391917 and 396013 are the matching tables into value text at 400109. Each table
	/// spans 4096 bytes, which is room for 1024 entries.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	/// <summary>
	/// Constant bytes, copied at fixed offsets into assert messages, program-name prefixes, edit
	/// pictures and comparison values.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
	#endregion
	#endregion

	#region PrivateRegion
	/// <summary>
	/// PERFORM implemention 1270235.4.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Prints a count of newline-separated messages from the metadata block. For a buffer
	// "ab\ncd\n" and a count of 2, the first pass stops at position 3 with length 2 and prints
	// "ab". The next pass starts at 4, stops at 6 and prints "cd".
	byte[] _MF_WS = _MF_WSBLOCK;
	// The header line appears only when the 32-bit message count at metadata offset 75675 is
	// non-zero.
	if (Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 75675, 4) != 0)
	{
		ConsoleIO.WriteErrorLine("Ignored error messages");
	}
	// The message text is read from inside the metadata block itself, starting at offset 67675.
	_MF_LCDATA.messageBytes = _MF_LCDATA.metadataBytes;
	_MF_LCDATA.messageIndex = _MF_LCDATA.metadataIndex + 67675;
	// Positions are 1-based, so every byte index below subtracts 1.
	_MF_LCDATA.charPosition = 1;
	_MF_LCDATA.lineStart = 1;
	_MF_LCDATA.lineNumber = 1;
	uint remainingMessages;
	remainingMessages = Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 75675, 4);
	// A zero count skips the loop entirely, leaving only the reset cursors.
	while (!(remainingMessages == 0))
	{
	_MF_LCDATA.lineLength = 0;
	// Scans forward until a line feed (byte 10); the line feed itself is not counted in the line
	// length.
	while (!(_MF_LCDATA.messageBytes[_MF_LCDATA.messageIndex + _MF_LCDATA.charPosition - 1] == 10))
	{
	_MF_LCDATA.lineLength = _MF_LCDATA.lineLength + 1;
	_MF_LCDATA.charPosition = _MF_LCDATA.charPosition + 1;
	// Stops a line without a terminator once the cursor passes the text length stored at metadata
	// offset 67671, so the scan cannot run past the stored text.
	if (_MF_LCDATA.charPosition > (int)Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 67671, 4))
	{
		break; // UNTIL
	}
	}
	ConsoleIO.WriteError(" ");
	// Each message line is printed indented by one space.
	ConsoleIO.WriteErrorLine(Helper.MoveAlphaToString(_MF_LCDATA.messageBytes, _MF_LCDATA.messageIndex + (_MF_LCDATA.lineStart - 1), _MF_LCDATA.lineLength, this));
	// Steps past the line feed so that the next line starts on the byte after it.
	_MF_LCDATA.charPosition = _MF_LCDATA.charPosition + 1;
	_MF_LCDATA.lineNumber = _MF_LCDATA.lineNumber + 1;
	_MF_LCDATA.lineStart = _MF_LCDATA.charPosition;
	remainingMessages = remainingMessages - 1;
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.6.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Reports an assertion failure through the message helper, using 40 literal bytes from offset
	// 0.
	byte[] _MF_WS = _MF_WSBLOCK;
	byte[] assertMessage = new byte[40];
	Alphanumeric.CopyBlock(assertMessage, 0, _MF_LITBLOCK, 0, 40);
	callResult = ((quadaro_api_msg) (_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(quadaro_api_msg).TypeHandle, this)))).MFU_ASSERT_FAIL_Z(new Reference(assertMessage, 0, 40, -1744830464));
	// Writes digit bytes '2' at offset 6 and '3' at offset 5, so that IsNlsData05Two and
	// IsNlsData04Three then return true for this metadata block.
	_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 6] = 50;
	_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 5] = 51;
	}

	/// <summary>
	/// PERFORM implemention 1270235.7.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	byte[] _MF_WS = _MF_WSBLOCK;
	// Sets only the offset-6 byte to '2', leaving offset 5 unchanged, unlike the assert steps.
	_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 6] = 50;
	}

	/// <summary>
	/// PERFORM implemention 1270235.21.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_21(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Runs only when the flag at metadata offset 17 is y or Y.
	byte[] _MF_WS = _MF_WSBLOCK;
	if (IsNlsDebugSet(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex))
	{
		// Builds an 80-byte space-padded program name at scratch offset 4632: a 5-byte literal
		// prefix followed by 75 bytes taken from metadata offset 27.
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 4632, 32, 80);
		Buffer.BlockCopy(_MF_LITBLOCK, 40, _MF_LCDATA._MF_LCBLOCK, 4632, 5);
		Buffer.BlockCopy(_MF_LCDATA.metadataBytes, (_MF_LCDATA.metadataIndex + 23) + 4, _MF_LCDATA._MF_LCBLOCK, 4632 + 5, 75);
		quadaro_cmdline commandLine = (quadaro_cmdline) (_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(quadaro_cmdline).TypeHandle, this)));
		ulong contextValue;
		// The 64-bit context value at offset 8470 is passed by reference, and whatever the helper
		// leaves in it is stored back, so the context block sees the update.
		contextValue = Comp5.Load64bitU(_MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470, 8);
		// Refreshes metadata through the command-line helper, passing a one-byte reference at
		// metadata offset 18.
		callResult = commandLine.quadaro_init_metadata_vars_only(ref contextValue, new Reference(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 18, 1, -1744830464));
		Comp5.Store64bit((long)contextValue, _MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470);
		object[] argsarray;
		argsarray = new object[0];
		try
		{
			// Calls the program by its trimmed-to-string name with no arguments. A
			// program-not-found exception is swallowed, so a missing program is silently skipped.
			callResult = Control.Call(0, Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 4632, 80, this), argsarray, this);
		}
		catch (COBOLProgramNotFound)
		{
		}
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.18.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_18(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Same sequence as the debug step, but gated by the flag at offset 14, using the literal
	// prefix at 260, passing the byte at offset 15, and caching in slot 22.
	byte[] _MF_WS = _MF_WSBLOCK;
	if (IsNlsExplicitSet(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex))
	{
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 4632, 32, 80);
		Buffer.BlockCopy(_MF_LITBLOCK, 260, _MF_LCDATA._MF_LCBLOCK, 4632, 5);
		Buffer.BlockCopy(_MF_LCDATA.metadataBytes, (_MF_LCDATA.metadataIndex + 23) + 4, _MF_LCDATA._MF_LCBLOCK, 4632 + 5, 75);
		quadaro_cmdline commandLine = (quadaro_cmdline) (_MF_CIPTR_22 ?? (_MF_CIPTR_22 = Control.Load(typeof(quadaro_cmdline).TypeHandle, this)));
		ulong contextValue;
		contextValue = Comp5.Load64bitU(_MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470, 8);
		callResult = commandLine.quadaro_init_metadata_vars_only(ref contextValue, new Reference(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 15, 1, -1744830464));
		Comp5.Store64bit((long)contextValue, _MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470);
		object[] argsarray;
		argsarray = new object[0];
		try
		{
			callResult = Control.Call(0, Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 4632, 80, this), argsarray, this);
		}
		catch (COBOLProgramNotFound)
		{
		}
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.14.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_14(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Does nothing unless the metadata byte at offset 3734 equals 121.
	byte[] _MF_WS = _MF_WSBLOCK;
	if (!IsNlsOhUsuallySet(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex))
	{
	}
	else
	{
		// Increments the 32-bit counter at metadata offset 76788 in place.
		Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 76788, 4) + 1, _MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 76788);
		_MF_LCDATA.leadingSpaces = 0;
		// Formats the 8-byte unsigned value at metadata offset 67227 into a 19-byte edited field
		// at scratch offset 4608, using the edit pictures in the literal block.
		BigDecimal.StoreEdited(BigDecimal.LoadCompXU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 67227, 8, 0), _MF_LCDATA._MF_LCBLOCK, 4608, 19, _MF_LITBLOCK, 326, 3, _MF_LITBLOCK, 329, 19, 0);
		int count0;
		count0 = 0;
		// Counts leading spaces, capped at 19. For an edited value with 17 spaces before "42",
		// count0 becomes 17, and the print below then starts at 4608+17 with length 2.
		while (!(19 <= count0 || !(32 == _MF_LCDATA._MF_LCBLOCK[4608 + count0])))
		{
		count0 = 1 + count0;
		}
		_MF_LCDATA.leadingSpaces = _MF_LCDATA.leadingSpaces + count0;
		// A zero-length name at dd offset 383 ends the line after the number; otherwise the text "
		// @ " is added, followed by that many bytes of the name at dd offset 128.
		if (Comp5.Load32bitU(_MF_LCDATA.ddBytes, _MF_LCDATA.ddIndex + 383, 4) == 0)
		{
			ConsoleIO.WriteError("return-code != 0 (");
			ConsoleIO.WriteErrorLine(Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 4608 + (1 + (_MF_LCDATA.leadingSpaces - 1)), 19 - (1 + (_MF_LCDATA.leadingSpaces - 1)), this));
		}
		else
		{
			ConsoleIO.WriteError("return-code != 0 (");
			ConsoleIO.WriteError(Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 4608 + (1 + (_MF_LCDATA.leadingSpaces - 1)), 19 - (1 + (_MF_LCDATA.leadingSpaces - 1)), this));
			ConsoleIO.WriteError(") @ ");
			ConsoleIO.WriteErrorLine(Helper.MoveAlphaToString(_MF_LCDATA.ddBytes, _MF_LCDATA.ddIndex + 128, (int)Comp5.Load32bitU(_MF_LCDATA.ddBytes, _MF_LCDATA.ddIndex + 383, 4), this));
		}
		// The field loop below always runs its first pass, so this check keeps a zero count from
		// reading table entry 1.
		if (Comp5.Load32bitS(_MF_WS, 391913, 4) > 0)
		{
			_MF_LCDATA.fieldIndex = 1;
			while (true)
			{
				ConsoleIO.WriteError(" ");
				// Prints each line field as " name=value". Name and value are located through the
				// 4-byte offset and length tables; for example, field 3 reads the entries at table
				// base + 8.
				ConsoleIO.WriteError(Helper.MoveAlphaToString(_MF_WS, 325989 + Comp5.Load32bitS(_MF_WS, 317797 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4) - 1, Comp5.Load32bitS(_MF_WS, 321893 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4), this));
				ConsoleIO.WriteError("=");
				ConsoleIO.WriteErrorLine(Helper.MoveAlphaToString(_MF_WS, 400109 + Comp5.Load32bitS(_MF_WS, 391917 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4) - 1, Comp5.Load32bitS(_MF_WS, 396013 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4), this));
				if (Comp5.Load32bitS(_MF_WS, 391913, 4) == _MF_LCDATA.fieldIndex)
				{
					break; // UNTIL
				}
				_MF_LCDATA.fieldIndex = _MF_LCDATA.fieldIndex + 1;
			}
		}
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.13.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_13(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Copies the current field's value into a per-field external area named after the field, after
	// optional code-set conversion.
	byte[] _MF_WS = _MF_WSBLOCK;
	int fillChar;
	fillChar = 32;
	_MF_LCDATA.valueBytes = _MF_WS;
	_MF_LCDATA.valueIndex = 336;
	// Blanks the scratch at working offset 336 to the field width stored at metadata offset 67223,
	// then copies in the value's own length.
	Alphanumeric.InitBlock(_MF_LCDATA.valueBytes, _MF_LCDATA.valueIndex, 32, (int)Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 67223, 4));
	Alphanumeric.MoveAlphaToAlpha(_MF_WS, 400109 + Comp5.Load32bitS(_MF_WS, 391917 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4) - 1, _MF_LCDATA.valueBytes, _MF_LCDATA.valueIndex, Comp5.Load32bitS(_MF_WS, 396013 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4), Comp5.Load32bitS(_MF_WS, 396013 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4));
	// When the flag at offset 22 is y or Y, converts the scratch value in place through the
	// code-set helper and switches the pad byte from 32 to 64.
	if (IsNlsIgnoredSet(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex))
	{
		_MF_LCDATA.codesetFlag = 1;
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 4832, _MF_LITBLOCK, 332, 4);
		callResult = ((QuabeVex.COBOL.FileHandler.CODESET) (_MF_CIPTR_28 ?? (_MF_CIPTR_28 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).@_CODESET(ref _MF_LCDATA.codesetFlag, new Reference(_MF_LCDATA._MF_LCBLOCK, 4832, 4, 168345603), new Reference(_MF_LCDATA.valueBytes, _MF_LCDATA.valueIndex, 1, -1744830464));
		fillChar = 64;
	}
	Reference ddEntry;
	// The whole name is uppercased, prefix included; for example, field "acct" maps to
	// "MFU-DD-ACCT", with the area sized to the field width.
	ddEntry = ExternalData.GetExternalData(("mfu-dd-" + Helper.MoveAlphaToString(_MF_WS, 325989 + Comp5.Load32bitS(_MF_WS, 317797 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4) - 1, Comp5.Load32bitS(_MF_WS, 321893 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4), this)).ToUpper(), (int)Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 67223, 4), this);
	// Fills the entire area with the pad byte, then overwrites only the first value-length bytes,
	// so shorter values are left padded at the end.
	Alphanumeric.InitBlock(ddEntry.Bytes, ddEntry.Index, (byte)fillChar, (int)Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 67223, 4));
	Buffer.BlockCopy(_MF_LCDATA.valueBytes, _MF_LCDATA.valueIndex, ddEntry.Bytes, ddEntry.Index, Comp5.Load32bitS(_MF_WS, 396013 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4));
	}

	/// <summary>
	/// PERFORM implemention 1270235.26.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_26(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Runs only when the flag at offset 19 is y or Y.
	byte[] _MF_WS = _MF_WSBLOCK;
	if (IsNlsWarningSet(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex))
	{
		// Refreshes metadata through the helper only while working byte 328 is not 121, passing
		// the byte at metadata offset 20.
		if (!IsMetadataInitialized())
		{
			quadaro_cmdline commandLine = (quadaro_cmdline) (_MF_CIPTR_31 ?? (_MF_CIPTR_31 = Control.Load(typeof(quadaro_cmdline).TypeHandle, this)));
			ulong contextValue;
			contextValue = Comp5.Load64bitU(_MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470, 8);
			callResult = commandLine.quadaro_init_metadata_vars_only(ref contextValue, new Reference(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 20, 1, -1744830464));
			Comp5.Store64bit((long)contextValue, _MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470);
		}
		// Copies the 80-byte name at metadata offset 23 into scratch offset 4712, then replaces
		// its fourth byte with one literal byte before calling that program.
		Buffer.BlockCopy(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 23, _MF_LCDATA._MF_LCBLOCK, 4712, 80);
		Buffer.BlockCopy(_MF_LITBLOCK, 384, _MF_LCDATA._MF_LCBLOCK, 4712 + 3, 1);
		object[] argsarray;
		argsarray = new object[0];
		try
		{
			callResult = Control.Call(0, Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 4712, 80, this), argsarray, this);
		}
		catch (COBOLProgramNotFound)
		{
		}
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.25.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_25(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// A header field count of zero at working offset 317793 skips everything.
	byte[] _MF_WS = _MF_WSBLOCK;
	if (Comp5.Load32bitS(_MF_WS, 317793, 4) == 0)
	{
	}
	else
	{
		// When the header and line field counts differ, prints a warning with both counts and the
		// dd name and processes no fields.
		if (Comp5.Load32bitS(_MF_WS, 317793, 4) != Comp5.Load32bitS(_MF_WS, 391913, 4))
		{
			ConsoleIO.WriteError("WARNING header has ");
			ConsoleIO.WriteError(Comp5.Load32bitS(_MF_WS, 317793, 4), 10, 2);
			ConsoleIO.WriteError(" fields but line read has ");
			ConsoleIO.WriteError(Comp5.Load32bitS(_MF_WS, 391913, 4), 10, 2);
			ConsoleIO.WriteError(" in ");
			ConsoleIO.WriteErrorLine(Helper.MoveAlphaToString(_MF_LCDATA.ddBytes, _MF_LCDATA.ddIndex + 128, (int)Comp5.Load32bitU(_MF_LCDATA.ddBytes, _MF_LCDATA.ddIndex + 383, 4), this));
		}
		else
		{
			// Counts match at this point, so the loop runs once for each header field, from 1 to
			// the count.
			_MF_LCDATA.fieldIndex = 1;
			while (true)
			{
				// Sets an environment variable named after each header field to a single space.
				EnvVar.SetName(Helper.MoveAlphaToString(_MF_WS, 325989 + Comp5.Load32bitS(_MF_WS, 317797 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4) - 1, Comp5.Load32bitS(_MF_WS, 321893 + ((int)_MF_LCDATA.fieldIndex - 1) * 4, 4), this), this);
				EnvVar.SetEnvVar(" ", this);
				if (Comp5.Load32bitS(_MF_WS, 317793, 4) == _MF_LCDATA.fieldIndex)
				{
					break; // UNTIL
				}
				_MF_LCDATA.fieldIndex = _MF_LCDATA.fieldIndex + 1;
			}
			// Saves the 63488-byte value text into the area at 190816 and blanks it for the nested
			// step; the restore afterwards brings the current line's values back.
			Buffer.BlockCopy(_MF_WS, 400109, _MF_WS, 190816, 63488);
			Alphanumeric.InitBlock(_MF_WS, 400109, 32, 63488);
			_MF_PERFORM_1270235_24(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_WS, 190816, _MF_WS, 400109, 63488);
		}
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.23.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_23(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Runs only when the flag at offset 12 is y or Y; the name's fourth byte comes from literal
	// offset 385.
	byte[] _MF_WS = _MF_WSBLOCK;
	if (IsNlsDefinedSet(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex))
	{
		Buffer.BlockCopy(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 23, _MF_LCDATA._MF_LCBLOCK, 4632, 80);
		Buffer.BlockCopy(_MF_LITBLOCK, 385, _MF_LCDATA._MF_LCBLOCK, 4632 + 3, 1);
		// The helper refresh is skipped once working byte 328 is 121; otherwise it passes the byte
		// at metadata offset 13.
		if (!IsMetadataInitialized())
		{
			quadaro_cmdline commandLine = (quadaro_cmdline) (_MF_CIPTR_32 ?? (_MF_CIPTR_32 = Control.Load(typeof(quadaro_cmdline).TypeHandle, this)));
			ulong contextValue;
			contextValue = Comp5.Load64bitU(_MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470, 8);
			callResult = commandLine.quadaro_init_metadata_vars_only(ref contextValue, new Reference(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 13, 1, -1744830464));
			Comp5.Store64bit((long)contextValue, _MF_LCDATA.contextBytes, _MF_LCDATA.contextIndex + 8470);
		}
		object[] argsarray;
		argsarray = new object[0];
		try
		{
			callResult = Control.Call(0, Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 4632, 80, this), argsarray, this);
		}
		catch (COBOLProgramNotFound)
		{
		}
	}
	}

	/// <summary>
	/// PERFORM implemention 1270235.9.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Only delegates to step 10 with the same local data.
	byte[] _MF_WS = _MF_WSBLOCK;
	_MF_PERFORM_1270235_10(ref _MF_LCDATA);
	}

	/// <summary>
	/// PERFORM implemention 1270235.8.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_1270235_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Same as the 40-byte assert step, but with 46 literal bytes from offset 405 and cached slot
	// 43.
	byte[] _MF_WS = _MF_WSBLOCK;
	byte[] assertMessage = new byte[46];
	Alphanumeric.CopyBlock(assertMessage, 0, _MF_LITBLOCK, 405, 46);
	callResult = ((quadaro_api_msg) (_MF_CIPTR_43 ?? (_MF_CIPTR_43 = Control.Load(typeof(quadaro_api_msg).TypeHandle, this)))).MFU_ASSERT_FAIL_Z(new Reference(assertMessage, 0, 46, -1744830464));
	_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 6] = 50;
	_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 5] = 51;
	}
	#endregion

	#region PrivateMethods
	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMetadataInitialized()
	{
	// Working byte 328 equal to 121 means metadata was initialized; the metadata steps test this
	// before refreshing.
	return _MF_WSBLOCK[328] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsLocalStorageInitialized()
	{
	// Bytes 389568 to 389571 of the working block hold single-character state flags.
	return _MF_WSBLOCK[389568] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsLocalStatusO()
	{
	return _MF_WSBLOCK[389569] == 111;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsLocalStatusA()
	{
	return _MF_WSBLOCK[389569] == 97;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsEndOfFile()
	{
	return _MF_WSBLOCK[389571] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlFlagOne(byte[] _MF_ADDR, int _MF_ADDO)
	{
	// Takes any array and offset, so the same test applies to whichever block the caller passes.
	return _MF_ADDR[_MF_ADDO] == 49;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlFlagTwo(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO] == 50;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag02Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	// Accepts five byte values at offset 1534: 121, 89, 100, 68 or 99; each test runs only while
	// the result is still false.
	result = _MF_ADDR[_MF_ADDO + 1534] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1534] == 89;
	}
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1534] == 100;
	}
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1534] == 68;
	}
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1534] == 99;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag15Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	// Two-value flags such as this one accept either 121 or 89, that is, y in either case.
	result = _MF_ADDR[_MF_ADDO + 1547] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1547] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag16Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 1566] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag20Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 1841] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1841] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag21Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 1842] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1842] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag27Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 1848] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 1848] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag68Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 3158] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 3158] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag69Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 3162] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsFlag71Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 3170] == 89;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsFlag127Set(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 8180] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 8180] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsHoldA(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 8462] == 97;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsHoldO(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 8462] == 111;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue1(byte[] _MF_ADDR, int _MF_ADDO)
	{
	// Compares the three bytes at offset 2 with literal bytes starting at 804; the value helpers
	// differ only in literal offset and final argument.
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 804, 3, 1) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue2(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 805, 3, 2) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue3(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 807, 3, 2) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue4(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 809, 3) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue5(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 812, 3, 2) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue6(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 814, 3, 1) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue7(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 815, 3, 2) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue8(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 817, 3, 2) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsMlsDataValue9(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 2, _MF_LITBLOCK, 819, 3, 1) == 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData04Two(byte[] _MF_ADDR, int _MF_ADDO)
	{
	// Digit tests on metadata bytes 5 and 6; the assert and status steps write '2' and '3' into
	// these bytes.
	return _MF_ADDR[_MF_ADDO + 5] == 50;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData04Three(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 5] == 51;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData04Five(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 5] == 53;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData04Six(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 5] == 54;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData05One(byte[] _MF_ADDR, int _MF_ADDO)
	{
	// Offset 6 accepts digits '1' through '6' through separate helpers.
	return _MF_ADDR[_MF_ADDO + 6] == 49;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData05Two(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 6] == 50;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData05Three(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 6] == 51;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData05Four(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 6] == 52;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData05Five(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 6] == 53;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData05Six(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 6] == 54;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsData07One(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 8] == 49;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsStatusY(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 10] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsDefinedSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	// The NLS flag helpers read offsets 12, 14, 17, 19, 22, 3600 and 3601, and each accepts 121 or
	// 89.
	result = _MF_ADDR[_MF_ADDO + 12] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 12] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsExplicitSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 14] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 14] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsDebugSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 17] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 17] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsWarningSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 19] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 19] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsIgnoredSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 22] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 22] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsActDefSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 3600] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 3600] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsActRedSet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	bool result;
	result = _MF_ADDR[_MF_ADDO + 3601] == 121;
	if (!result)
	{
		result = _MF_ADDR[_MF_ADDO + 3601] == 89;
	}
	return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsNlsOhUsuallySet(byte[] _MF_ADDR, int _MF_ADDO)
	{
	// Unlike its neighbours, this test accepts only 121 and not 89.
	return _MF_ADDR[_MF_ADDO + 3734] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsAbortProgram(byte[] _MF_ADDR, int _MF_ADDO)
	{
	// Offsets 76640 and 76641 hold single-byte abort and stop indicators.
	return _MF_ADDR[_MF_ADDO + 76640] == 121;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsStopRun(byte[] _MF_ADDR, int _MF_ADDO)
	{
	return _MF_ADDR[_MF_ADDO + 76641] == 121;
	}

	/// <summary>
	/// Static data declarations.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	// Must run before any step method so that the dd and globals references are bound; it can be
	// called repeatedly.
	byte[] _MF_WS = _MF_WSBLOCK;
	// Blanks the working block and resets the scalars only on the first call since construction or
	// cancel, so field tables persist across later calls.
	if (_MF_FIRST_TIME_1 == 0)
	{
		_MF_FIRST_TIME_1 = 1;
		// Fills all 463688 working bytes with spaces (byte 32).
		Alphanumeric.InitBlock(_MF_WS, 0, 32, 463688);
		workDouble = 0;
		workInt = 0;
		callResult = 0;
	}
	Reference external;
	// Binds the 521-byte "MFU-DD" area on every call; the steps read its name at offset 128 and
	// its length at offset 383.
	external = ExternalData.GetExternalData("MFU-DD", 521, this);
	_MF_LCDATA.ddBytes = external.Bytes;
	_MF_LCDATA.ddIndex = external.Index;
	// Binds the 268318-byte "MFU-GLOBALS" area into the local struct on every call.
	external = ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
	_MF_LCDATA.globalsBytes = external.Bytes;
	_MF_LCDATA.globalsIndex = external.Index;
	// Fills two 38-byte scratch areas, at offsets 64 and 104, with byte 48, the ASCII digit zero.
	Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 64, 48, 38);
	Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 104, 48, 38);
	_MF_LCDATA.codesetFlag = 0;
	}
	#endregion
	#region InternalMethods
	public void _MF_CANCEL() 
	{
	// Only resets the first-time flag; the working block keeps its bytes until the next
	// initializer run blanks them.
	if (_MF_FIRST_TIME_1 != 0)
	{
		_MF_FIRST_TIME_1 = 0;
	}
	}
	#endregion
	#region Constructors
	public quadaro_inproc_runner () 
	{ 
		// A zero first-time flag makes the first initializer call blank the new block.
		_MF_FIRST_TIME_1 = 0;
		// Allocated once per instance with the same size the initializer blanks.
		_MF_WSBLOCK = new byte[463688];
	}
	#endregion
	#region Structures
	/// <summary>
	/// Per-call local data passed by reference through every step, so that cursor and index changes
	/// made in one step are seen by the next.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		/// <summary>
		/// Each bytes/index pair addresses a region inside a larger array, and the offsets in the
		/// step methods are added to the index.
		/// </summary>
		public byte[] ddBytes;
		public int ddIndex;
		public byte[] globalsBytes;
		public int globalsIndex;
		/// <summary>
		/// Holds the 64-bit value at offset 8470 that the metadata refresh reads and writes back.
		/// </summary>
		public byte[] contextBytes;
		public int contextIndex;
		/// <summary>
		/// The metadata block carries the flags, counters, message text and program names read by
		/// the steps.
		/// </summary>
		public byte[] metadataBytes;
		public int metadataIndex;
		/// <summary>
		/// Set to the metadata block plus 67675 by the message printer.
		/// </summary>
		public byte[] messageBytes;
		public int messageIndex;
		/// <summary>
		/// Points at working offset 336 while a field value is copied and converted.
		/// </summary>
		public byte[] valueBytes;
		public int valueIndex;
		public uint tempUint1;
		public double tempDouble1;
		public double tempDouble2;
		public int tempInt1;
		public int tempInt2;
		/// <summary>
		/// The 1-based cursor, line start and line length used while splitting messages on line
		/// feeds.
		/// </summary>
		public int charPosition;
		public int lineStart;
		public int lineLength;
		public int lineNumber;
		public int tempInt3;
		public int tempInt4;
		public int tempInt5;
		/// <summary>
		/// Number of leading spaces in the 19-byte edited number, used to print it without padding.
		/// </summary>
		public int leadingSpaces;
		/// <summary>
		/// 1-based field number shared by the field loops and the per-field copy step, which reads
		/// the entry at this index.
		/// </summary>
		public uint fieldIndex;
		public uint tempUint2;
		public uint tempUint3;
		public uint tempUint4;
		public ulong tempUlong;
		public int tempInt6;
		public int tempInt7;
		/// <summary>
		/// Set to 1 before code-set conversion and passed by reference to the helper.
		/// </summary>
		public byte codesetFlag;
		/// <summary>
		/// Scratch block. Offsets used: 4608 holds the 19-byte edited number, 4632 and 4712 hold
		/// 80-byte program names, and 4832 holds 4 code-set bytes.
		/// </summary>
		public byte[] _MF_LCBLOCK;
		public long _MF_RETTEMP;
	}
	#endregion
}

}
