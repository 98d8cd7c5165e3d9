/*
 * Exposes a set of callable entry points that share one fixed-size byte working-storage block and
 * a few counters, and route each call into a private routine. Every entry point registers with the
 * run-unit control and runs the one-time working-storage setup. It then binds the OPTION-SETTINGS,
 * ECM-DATA and CHK-TRACE external areas into a per-call struct, copies its arguments into that
 * struct and runs one routine; the entries with a long result return the struct's return slot.
 * Private routines read option flags by offset from the OPTION-SETTINGS bytes and keep their own
 * state at fixed working-storage offsets, such as the selection code at 26431 and the keystroke
 * byte at 32. Calling _MF_CANCEL makes the next entry rerun the first-time setup.
 */
using System;
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Settings(49155, 6148, 0)]
[QuabeVex.COBOL.Info.Callable]
public partial class chkerr
	: QuabeVex.COBOL.Program.IObjectControl
{
	/// <summary>
	/// These counters and flags live outside _MF_WSBLOCK, so the block fills in
	/// _MF_INITDAT_000230C2 do not touch them; that method resets each of them explicitly on the
	/// first call after construction or _MF_CANCEL.
	/// </summary>
	private ushort shortValue1;
	private ushort shortValue2;
	private uint longValue1;
	/// <summary>
	/// Set to 1 by mfchk_srcopened and back to 0 by mfchk_srcclosed, through _MF_PERFORM_143554_75
	/// and _74; first-time setup starts it at 0.
	/// </summary>
	private byte sourceOpen;
	private uint longValue2;
	private uint longValue3;
	private uint longValue4;
	private uint longValue5;
	private uint longValue6;
	/// <summary>
	/// Records which of the four response bytes at storage[4968] to storage[4971] the last key in
	/// _MF_PERFORM_143554_52 matched, as 1 to 4; first-time setup sets it to 0.
	/// </summary>
	private byte userResponse;
	/// <summary>
	/// Holds what CBL_TOUPPER returned for the last key read by _MF_PERFORM_143554_56; many
	/// routines copy it into the per-call return slot, so an entry's result is whatever this field
	/// held when its routine finished.
	/// </summary>
	internal long InputChar;

	/// <remarks>Backing field to store the current Program Control object.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	/// <summary> Declaration of the Program Control object as a property (member variable)</summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	{
		get { return _MF_control; }
		set
		{
			_MF_control = value;
		}
	}

	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 1.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 2.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 3.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 4.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 5.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 6.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 7.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 8.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 9.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 10.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 11.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
	/// <remarks>Backing field to store the Program Implicit Object Reference for Program 12.</remarks>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;

	/// <summary>
	/// Zero means working storage has not been set up yet; _MF_INITDAT_000230C2 sets it to 1 after
	/// the first setup and _MF_CANCEL clears it, so the next call rebuilds working storage.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// Working storage of 27320 bytes, addressed by fixed offsets throughout this class; it belongs
	/// to the instance and keeps its contents between calls, which is how state such as the
	/// selection code at 26431 survives from one entry to the next.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	/// <summary>
	/// Read-only literal bytes shared by all instances; first-time setup copies slices of it into
	/// working storage, e.g. 4 bytes from offset 218 to 26440, the table that _MF_PERFORM_143554_23
	/// picks from.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	/// <summary>
	/// Allocating the block here only sizes it; its contents are filled on the first entry call by
	/// _MF_INITDAT_000230C2, because the flag starts at 0.
	/// </summary>
	public chkerr()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[27320];
	}

	/// <summary>
	/// Copies the byte at working-storage offset 33 into the stop-code slot, which
	/// mfchk_getstoptype hands back to its caller, so the incoming value of that slot is
	/// overwritten.
	/// </summary>
	private bool _MF_PERFORM_143554_64(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.StopCodeValue = _MF_WSBLOCK[33];
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	/// <summary>
	/// Runs _MF_PERFORM_143554_10 and then takes the current InputChar as the result returned by
	/// mfchk_writeok.
	/// </summary>
	private bool _MF_PERFORM_143554_72(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_10(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	/// <summary>
	/// mfchk_srcclosed clears the source-open flag here and mfchk_srcopened sets it in the next
	/// routine; both still load InputChar into the return slot, although those entry points return
	/// void.
	/// </summary>
	private bool _MF_PERFORM_143554_74(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		sourceOpen = 0;
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	private bool _MF_PERFORM_143554_75(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		sourceOpen = 1;
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	/// <summary>
	/// Like _81 and _82 below, this only forwards to another routine and then loads InputChar as
	/// the return value; here it serves mfchk_pointpages.
	/// </summary>
	private bool _MF_PERFORM_143554_79(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_8(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	private bool _MF_PERFORM_143554_81(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_6(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	private bool _MF_PERFORM_143554_82(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_143554_5(ref _MF_LCDATA);
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	/// <summary>
	/// Picks a code from 1 to 10 into storage[26431] from the sixteen flag bytes at 9104 that
	/// CBL_XF6 fills. When entered with 255, the first three tests accept a flag only if its option
	/// byte (offsets 32, 706, 785) is set, and nothing else changes the code. When entered with 0,
	/// any set flag among 9105 to 9107 wins, and otherwise a fixed fallback order applies. Example:
	/// flags at 9106 and 9107 set, option 706 clear, option 785 set: entered with 255, the third
	/// test gives 4.
	/// </summary>
	private void _MF_PERFORM_143554_42(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		byte[] options = _MF_LCDATA.OptionSettings;
		int optionsIndex = _MF_LCDATA.OptionSettingsIndex;

		// Flag index n yields code n+1, so storage[9105] maps to 2; a set option byte lets the
		// flag win even on the 255 pass.
		if (storage[9104 + 1] != 0 && (options[optionsIndex + 32] != 0 || storage[26431] == 0))
		{
			storage[26431] = 2;
			return;
		}
		if (storage[9104 + 2] != 0 && (options[optionsIndex + 706] != 0 || storage[26431] == 0))
		{
			storage[26431] = 3;
			return;
		}
		if (storage[9104 + 3] != 0 && (options[optionsIndex + 785] != 0 || storage[26431] == 0))
		{
			storage[26431] = 4;
			return;
		}
		// Reached only with 0 in 26431, i.e. on the second pass from _MF_PERFORM_143554_41. The
		// order of preference is 9109, 9108, 9104, 9112, 9113, and with none of them set the code
		// still becomes 1, so this branch never leaves 0 behind.
		if (storage[26431] == 0)
		{
			if (storage[9104 + 5] != 0)
			{
				storage[26431] = 6;
			}
			else if (storage[9104 + 4] != 0)
			{
				storage[26431] = 5;
			}
			else if (storage[9104] != 0)
			{
				storage[26431] = 1;
			}
			else if (storage[9104 + 8] != 0)
			{
				storage[26431] = 9;
			}
			else if (storage[9104 + 9] != 0)
			{
				storage[26431] = 10;
			}
			else
			{
				storage[26431] = 1;
			}
		}
	}

	/// <summary>
	/// Two-pass choice: the 255 sentinel first restricts _MF_PERFORM_143554_42 to flags whose
	/// option byte is set; if 255 is still in place, resetting to 0 and calling again accepts any
	/// set flag or the fallback. Example: only storage[9106] set and option 706 clear: pass one
	/// leaves 255, pass two gives 3. The sentinel must differ from every code from 1 to 10 that
	/// pass one can write.
	/// </summary>
	private void _MF_PERFORM_143554_41(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		storage[26431] = 255;
		_MF_PERFORM_143554_42(ref _MF_LCDATA);
		if (storage[26431] == 255)
		{
			storage[26431] = 0;
			_MF_PERFORM_143554_42(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Clears the selection code and storage[26433] and may force the option byte at offset 15 to 2
	/// or 9. If that byte is nonzero, CBL_XF6 fills the flag bytes at 9104, and the code is
	/// recomputed through _MF_PERFORM_143554_41 when needed. The writes to offset 15 go into the
	/// OPTION-SETTINGS bytes, not into working storage.
	/// </summary>
	private void _MF_PERFORM_143554_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		byte[] options = _MF_LCDATA.OptionSettings;
		int optionsIndex = _MF_LCDATA.OptionSettingsIndex;

		storage[26433] = 0;
		storage[26431] = 0;
		// When option 682 is set, option 68 decides the requested code: 2 when it is zero, 9
		// otherwise; any earlier value at offset 15 is overwritten.
		if (options[optionsIndex + 682] != 0)
		{
			if (options[optionsIndex + 68] == 0)
			{
				options[optionsIndex + 15] = 2;
			}
			else
			{
				options[optionsIndex + 15] = 9;
			}
		}
		if (options[optionsIndex + 15] != 0)
		{
			// The 18 bytes at 9120 passed here are loaded from literals during first-time setup;
			// the 16 bytes at 9104 are the flags tested just below and in _MF_PERFORM_143554_42.
			QuabeVex.COBOL.Runtime.XF6API.CBL_XF6(
				ref storage[26969],
				new Reference(storage, 26424, 2, 168017921),
				new Reference(storage, 9104, 16, -1744830464),
				new Reference(storage, 9120, 18, -1744830464));
			// The requested code n is checked against flag byte n-1, e.g. code 9 reads
			// storage[9112]. A clear flag, or option 4152 equal to 1, makes the code be chosen
			// from the flags instead; otherwise the code stays 0 as cleared above.
			if (storage[9104 + (options[optionsIndex + 15] - 1)] == 0 || options[optionsIndex + 4152] == 1)
			{
				_MF_PERFORM_143554_41(ref _MF_LCDATA);
			}
		}
	}

	/// <summary>
	/// Keeps prompting until a key matches one of the four response bytes at storage[4968] to
	/// storage[4971]; each pass runs _53 to _56, and _56 leaves the key in storage[32]. The raw
	/// byte at 32 is compared, not InputChar, and if two response bytes are equal the earlier test
	/// wins. A match on the first, third or fourth byte also runs _MF_PERFORM_143554_10 before
	/// userResponse is set; a match on the second does not. With no match, CBL_XE5 runs and the
	/// loop repeats, so it ends only on a matching key.
	/// </summary>
	private void _MF_PERFORM_143554_52(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		while (true)
		{
			_MF_PERFORM_143554_53(ref _MF_LCDATA);
			_MF_PERFORM_143554_54(ref _MF_LCDATA);
			_MF_PERFORM_143554_55(ref _MF_LCDATA);
			_MF_PERFORM_143554_56(ref _MF_LCDATA);
			byte key = storage[32];
			if (key == storage[4968])
			{
				_MF_PERFORM_143554_10(ref _MF_LCDATA);
				userResponse = 1;
				break;
			}
			if (key == storage[4969])
			{
				userResponse = 2;
				break;
			}
			if (key == storage[4970])
			{
				_MF_PERFORM_143554_10(ref _MF_LCDATA);
				userResponse = 3;
				break;
			}
			if (key == storage[4971])
			{
				_MF_PERFORM_143554_10(ref _MF_LCDATA);
				userResponse = 4;
				break;
			}
			QuabeVex.COBOL.Runtime.ConsoleAPI.CBL_XE5();
		}
	}

	/// <summary>
	/// Discards keystrokes already waiting: CBL_GET_KBD_STATUS writes 0 into storage[32] when none
	/// is pending, and otherwise one character is read over it and the check repeats, so the
	/// following read in _MF_PERFORM_143554_56 waits for a fresh key.
	/// </summary>
	private void _MF_PERFORM_143554_50(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		while (true)
		{
			QuabeVex.COBOL.Runtime.KeyboardAPI.CBL_GET_KBD_STATUS(new Reference(storage, 32, 1, 167886848));
			if (storage[32] == 0)
			{
				break;
			}
			QuabeVex.COBOL.Runtime.KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(storage, 32, 1, 167886848));
		}
	}

	/// <summary>
	/// Option 741 chooses the input source: zero means a single keystroke read from the keyboard
	/// after draining typed-ahead keys, nonzero means a whole console line is moved into the
	/// one-byte field at storage[32]. Either way, the byte at 32 is then passed to CBL_TOUPPER with
	/// length 1, and its return value lands in InputChar.
	/// </summary>
	private void _MF_PERFORM_143554_56(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		if (_MF_LCDATA.OptionSettings[_MF_LCDATA.OptionSettingsIndex + 741] == 0)
		{
			_MF_PERFORM_143554_50(ref _MF_LCDATA);
			QuabeVex.COBOL.Runtime.KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(storage, 32, 1, 167886848));
		}
		else
		{
			Helper.MoveStringToAlpha(storage, 32, 1, ConsoleIO.ReadLine(), this);
		}
		InputChar = QuabeVex.COBOL.Runtime.CharAPI.CBL_TOUPPER(new Reference(storage, 32, 1, 167886848), 1u);
	}

	/// <summary>
	/// Returns true at once when _MF_PERFORM_143554_21 does. Otherwise, if storage[34] is zero, it
	/// clears option bytes 3526 and 3527 in OPTION-SETTINGS before returning false, so those clears
	/// happen only on the false path.
	/// </summary>
	private bool _MF_PERFORM_143554_36(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_PERFORM_143554_21(ref _MF_LCDATA))
		{
			return true;
		}
		if (_MF_WSBLOCK[34] == 0)
		{
			_MF_LCDATA.OptionSettings[_MF_LCDATA.OptionSettingsIndex + 3527] = 0;
			_MF_LCDATA.OptionSettings[_MF_LCDATA.OptionSettingsIndex + 3526] = 0;
		}
		return false;
	}

	/// <summary>
	/// Copies 4088 bytes from storage[4984] to storage[880]; the target ends at 4967, so it neither
	/// overlaps the source nor touches the response bytes at 4968 to 4971.
	/// </summary>
	private void _MF_PERFORM_143554_30(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		System.Buffer.BlockCopy(storage, 4984, storage, 872 + 8, 4088);
	}

	/// <summary>
	/// Runs CBL_XE5 only when option byte 75 is nonzero; otherwise it does nothing.
	/// </summary>
	private void _MF_PERFORM_143554_18(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_LCDATA.OptionSettings[_MF_LCDATA.OptionSettingsIndex + 75] != 0)
		{
			QuabeVex.COBOL.Runtime.ConsoleAPI.CBL_XE5();
		}
	}

	/// <summary>
	/// Sets the single byte at storage[85] from the level byte at 26432. Levels 0 to 3 index the
	/// four literal bytes loaded at 26440, e.g. level 2 copies storage[26442]; any higher level
	/// gets byte 45, the same value setup puts at storage[84]. Because the level is a byte, no
	/// negative index can occur.
	/// </summary>
	private void _MF_PERFORM_143554_23(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		byte level = storage[26432];
		if (level > 3)
		{
			storage[85] = 45;
		}
		else
		{
			storage[85] = storage[26440 + level];
		}
	}

	/// <summary>
	/// Only loads InputChar as the result; Initialize, which returns void, uses it, so that call's
	/// effect is the setup and external binding done before it.
	/// </summary>
	private bool _MF_PERFORM_143554_93(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA._MF_RETTEMP = InputChar;
		return true;
	}

	/// <summary>
	/// Each callable entry has the same shape: enter the run unit, run first-time setup and bind
	/// the external areas, copy arguments into a fresh per-call struct, run one routine, and exit
	/// the run unit in finally, so the exit happens even if the routine throws.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void Initialize()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_93(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_initerr()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_92(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// The scan area is bound to the Ref13 slot, the only entry point shown that uses it.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_initscanerr(Reference scanArea)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref13Bytes = scanArea.Bytes;
			data.Ref13Index = scanArea.Index;
			_MF_PERFORM_143554_91(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_warntest(Reference message)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref1Bytes = message.Bytes;
			data.Ref1Index = message.Index;
			_MF_PERFORM_143554_90(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// stopCode goes in through StopCodeValue and is written back after the routine, but only when
	/// no exception escapes, because the copy-back follows the finally block.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_warnmessage(Reference message, Reference insert, ref byte stopCode)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref1Bytes = message.Bytes;
			data.Ref1Index = message.Index;
			data.Ref12Bytes = insert.Bytes;
			data.Ref12Index = insert.Index;
			data.StopCodeValue = stopCode;
			_MF_PERFORM_143554_89(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		stopCode = data.StopCodeValue;
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// The key goes into Ref9 and the text into Ref3, the reverse of the parameter order;
	/// mfchk_getdorerrorextended binds them the same way and differs only in the routine it runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_getdorerror(Reference errorKey, Reference errorText)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref3Bytes = errorText.Bytes;
			data.Ref3Index = errorText.Index;
			data.Ref9Bytes = errorKey.Bytes;
			data.Ref9Index = errorKey.Index;
			_MF_PERFORM_143554_88(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_getdorerrorextended(Reference errorKey, Reference errorText)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref3Bytes = errorText.Bytes;
			data.Ref3Index = errorText.Index;
			data.Ref9Bytes = errorKey.Bytes;
			data.Ref9Index = errorKey.Index;
			_MF_PERFORM_143554_87(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_flagselect(Reference message)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref1Bytes = message.Bytes;
			data.Ref1Index = message.Index;
			_MF_PERFORM_143554_86(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// Message and insert use the Ref1 and Ref12 slots, the same pairing as mfchk_warnmessage and
	/// mfchk_errfatal.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_flagger(Reference message, Reference insert)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref1Bytes = message.Bytes;
			data.Ref1Index = message.Index;
			data.Ref12Bytes = insert.Bytes;
			data.Ref12Index = insert.Index;
			_MF_PERFORM_143554_85(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_setlh(Reference listingHandle)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref8Bytes = listingHandle.Bytes;
			data.Ref8Index = listingHandle.Index;
			_MF_PERFORM_143554_84(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_errfatal(Reference message, Reference insert)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref1Bytes = message.Bytes;
			data.Ref1Index = message.Index;
			data.Ref12Bytes = insert.Bytes;
			data.Ref12Index = insert.Index;
			_MF_PERFORM_143554_83(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// mfchk_errinvalid, mfchk_errmemory and mfchk_pointpages take no arguments; their result is
	/// InputChar as it stands after the forwarded routine runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_errinvalid()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_82(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_errmemory()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_81(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_errfileio(Reference fileName, Reference fileStatus)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref5Bytes = fileName.Bytes;
			data.Ref5Index = fileName.Index;
			data.Ref6Bytes = fileStatus.Bytes;
			data.Ref6Index = fileStatus.Index;
			_MF_PERFORM_143554_80(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_pointpages()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_79(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// mfchk_getmsgcounts and mfchk_setmsgcounts bind the caller's area to the same Ref2 slot and
	/// differ only in the routine they run, _78 or _77.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_getmsgcounts(Reference counts)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref2Bytes = counts.Bytes;
			data.Ref2Index = counts.Index;
			_MF_PERFORM_143554_78(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_setmsgcounts(Reference counts)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref2Bytes = counts.Bytes;
			data.Ref2Index = counts.Index;
			_MF_PERFORM_143554_77(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_resetmsgcounts()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_76(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_srcopened()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_75(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_srcclosed()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_74(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_copyerror(Reference copyName, Reference copyStatus)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref4Bytes = copyName.Bytes;
			data.Ref4Index = copyName.Index;
			data.Ref7Bytes = copyStatus.Bytes;
			data.Ref7Index = copyStatus.Index;
			_MF_PERFORM_143554_73(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_writeok()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_72(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// severity round-trips through ByteValue, so a change made by _MF_PERFORM_143554_71 reaches
	/// the caller; as with the other ref parameters, the copy-back is skipped if an exception
	/// escapes.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_incerrcount(ref byte severity)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.ByteValue = severity;
			_MF_PERFORM_143554_71(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		severity = data.ByteValue;
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// nameCode round-trips through ErrorNameCode in the same way as severity in mfchk_incerrcount.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_writeerrname(Reference errorName, ref uint nameCode)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref10Bytes = errorName.Bytes;
			data.Ref10Index = errorName.Index;
			data.ErrorNameCode = nameCode;
			_MF_PERFORM_143554_70(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		nameCode = data.ErrorNameCode;
		return data._MF_RETTEMP;
	}

	/// <summary>
	/// mode is passed by value through RedisplayCode, so no change to it reaches the caller.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_redisplayerrors(uint mode)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.RedisplayCode = mode;
			_MF_PERFORM_143554_69(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_starterrbrowse()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_68(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_readerrnext(Reference errorRecord)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.Ref11Bytes = errorRecord.Bytes;
			data.Ref11Index = errorRecord.Index;
			_MF_PERFORM_143554_67(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		return data._MF_RETTEMP;
	}

	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_errheapclose()
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			_MF_PERFORM_143554_66(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// The incoming stopType is copied in, but _MF_PERFORM_143554_64 overwrites it with
	/// storage[33], so the caller gets that byte back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_getstoptype(ref byte stopType)
	{
		_MF_LCTYPE_1 data = default;
		RunUnitThread runUnit = default;
		try
		{
			runUnit = Control.ProgramEnter(this);
			_MF_INITDAT_000230C2(ref data);
			data.StopCodeValue = stopType;
			_MF_PERFORM_143554_64(ref data);
		}
		finally
		{
			Control.ProgramExit(runUnit);
		}
		stopType = data.StopCodeValue;
	}

	/// <summary>
	/// On the first call after construction or _MF_CANCEL, it lays out working storage. On every
	/// call, it binds the three external areas into the per-call struct, which starts empty each
	/// time because the entries create it with default.
	/// </summary>
	private void _MF_INITDAT_000230C2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			byte[] storage = _MF_WSBLOCK;
			// Order matters: the whole block is filled with byte 32 first, and the later zero
			// fills and literal copies overwrite parts of it; swapping them would lose those
			// values.
			Alphanumeric.InitBlock(storage, 0, (byte)32, 27320);
			Alphanumeric.InitBlock(storage, 0, (byte)0, 4);
			storage[72] = 0;
			storage[84] = 45;
			shortValue1 = 0;
			shortValue2 = 0;
			longValue1 = 0u;
			Alphanumeric.InitBlock(storage, 9080, (byte)0, 22);
			byte[] literals = _MF_LITBLOCK;
			// The 18 bytes copied to 9120 are the third argument that _MF_PERFORM_143554_2 passes
			// to CBL_XF6.
			Alphanumeric.CopyBlock(storage, 9120, literals, 186, 18);
			Alphanumeric.InitBlock(storage, 9144, (byte)0, 8);
			Alphanumeric.CopyBlock(storage, 9152, literals, 204, 9);
			Alphanumeric.CopyBlock(storage, 13264, literals, 89, 3);
			storage[13269] = 0;
			sourceOpen = 0;
			longValue2 = 0u;
			longValue3 = 0u;
			Alphanumeric.CopyBlock(storage, 22144, literals, 213, 5);
			Alphanumeric.InitBlock(storage, 22152, (byte)0, 4);
			longValue4 = 0u;
			Alphanumeric.InitBlock(storage, 26426, (byte)0, 2);
			storage[26430] = 0;
			// Zeroing 26433 also covers offset 26434; the selection code at 26431 is not set here
			// and keeps the block fill until _MF_PERFORM_143554_2 clears it.
			Alphanumeric.InitBlock(storage, 26433, (byte)0, 2);
			storage[26436] = 0;
			Alphanumeric.CopyBlock(storage, 26440, literals, 218, 4);
			Alphanumeric.CopyBlock(storage, 26968, literals, 38, 2);
			Alphanumeric.InitBlock(storage, 26980, (byte)0, 43);
			Alphanumeric.CopyBlock(storage, 27288, literals, 222, 3);
			Alphanumeric.CopyBlock(storage, 27312, literals, 225, 3);
			longValue5 = 0u;
			longValue6 = 0u;
			userResponse = 0;
			InputChar = 0L;
		}

		// This runs on every call, not just the first, because the struct holding these
		// array-and-offset pairs is fresh each call; the option offsets used elsewhere, up to
		// 4152, fall inside the 20761-byte OPTION-SETTINGS area.
		Reference external = ExternalData.GetExternalData("OPTION-SETTINGS", 20761, this);
		_MF_LCDATA.OptionSettings = external.Bytes;
		_MF_LCDATA.OptionSettingsIndex = external.Index;

		external = ExternalData.GetExternalData("ECM-DATA", 216592, this);
		_MF_LCDATA.EcmData = external.Bytes;
		_MF_LCDATA.EcmDataIndex = external.Index;

		external = ExternalData.GetExternalData("CHK-TRACE", 8, this);
		_MF_LCDATA.ChkTrace = external.Bytes;
		_MF_LCDATA.ChkTraceIndex = external.Index;
	}

	/// <summary>
	/// Only clears the first-time flag; working storage keeps its bytes until the next entry call
	/// refills it through _MF_INITDAT_000230C2.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	/// <summary>
	/// Per-call state: array-and-offset pairs for the external areas and caller arguments, by-value
	/// arguments and the return slot. The entries create it with default, so unbound slots stay
	/// null or 0. Auto layout lets the runtime choose the field order, so nothing may depend on
	/// where fields are placed.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] OptionSettings;
		public int OptionSettingsIndex;
		public byte[] EcmData;
		public int EcmDataIndex;
		public byte[] ChkTrace;
		public int ChkTraceIndex;
		public byte[] Ref1Bytes;
		public int Ref1Index;
		public byte StopCodeValue;
		public byte[] Ref2Bytes;
		public int Ref2Index;
		public byte ByteValue;
		public byte[] Ref3Bytes;
		public int Ref3Index;
		public byte[] Ref4Bytes;
		public int Ref4Index;
		public byte[] Ref5Bytes;
		public int Ref5Index;
		public byte[] Ref6Bytes;
		public int Ref6Index;
		public byte[] Ref7Bytes;
		public int Ref7Index;
		public byte[] Ref8Bytes;
		public int Ref8Index;
		public byte[] Ref9Bytes;
		public int Ref9Index;
		public byte[] Ref10Bytes;
		public int Ref10Index;
		public uint ErrorNameCode;
		public byte[] Ref11Bytes;
		public int Ref11Index;
		public byte[] Ref12Bytes;
		public int Ref12Index;
		public byte[] Ref13Bytes;
		public int Ref13Index;
		public byte[] Ref14Bytes;
		public int Ref14Index;
		public uint RedisplayCode;
		public byte[] Ref15Bytes;
		public int Ref15Index;
		/// <summary>
		/// Return slot read by the entry points with a long result; each routine here that sets it
		/// fills it from InputChar.
		/// </summary>
		public long _MF_RETTEMP;
	}
}
