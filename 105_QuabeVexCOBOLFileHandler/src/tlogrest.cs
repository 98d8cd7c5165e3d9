/*
 * Exposes a set of callable entry points that share one 12112-byte working-storage array and a
 * group of scalar fields kept on the instance. Each entry point follows the same path. It builds a
 * fresh per-call data struct and enters the run unit. It initialises the struct, clears the 36
 * argument slots and binds each caller Reference into a fixed slot. It then runs one internal
 * routine, leaves the run unit in a finally block and returns the struct's _MF_RETTEMP. State
 * written to the array or fields persists between calls on the same instance, while argument
 * bindings last only for one call.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
[QuabeVex.COBOL.Info.SettingsAttribute(16387,6148,0)]
[QuabeVex.COBOL.Info.CallableAttribute()]
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
public partial class tlogrest: IObjectControl
{
	#region Working Fields
	/// <summary>
	/// Holds the status returned by CBL_CTF_COMP_PROPERTY_GET in _MF_PERFORM_1386_177;
	/// _MF_PERFORM_1386_176 continues to _MF_PERFORM_1386_178 only when this is zero.
	/// </summary>
	private uint ctfPropertyStatus;
	private uint workWord01;
	private ulong workLong01;
	private ushort workShort01;
	private byte workByte01;
	private byte workByte02;
	private uint workWord02;
	private uint workWord03;
	private uint workWord04;
	private uint workWord05;
	private uint workWord06;
	private uint workWord07;
	private uint workWord08;
	private ulong workLong02;
	private uint workWord09;
	private uint workWord10;
	private uint workWord11;
	private uint workWord12;
	private byte workByte03;
	private byte workByte04;
	private byte workByte05;
	private byte workByte06;
	private byte workByte07;
	private byte workByte08;
	private ulong workLong03;
	private uint workWord13;
	private uint workWord14;
	private uint workWord15;
	private uint workWord16;
	private uint workWord17;
	private ushort workShort02;
	private uint workWord18;
	private uint workWord19;
	private uint workWord20;
	private byte workByte09;
	private byte workByte10;
	private byte workByte11;
	private byte workByte12;
	private byte workByte13;
	private uint workWord21;
	private byte workByte14;
	/// <summary>
	/// When this is 1, _MF_PERFORM_1386_141 takes the same branch as the backup role and stores 3
	/// at offset 3233 regardless of the role byte.
	/// </summary>
	private byte overrideFlag;
	private byte workByte15;
	private byte workByte16;
	private uint workWord22;
	/// <summary>
	/// fieldLength01 through fieldLength22 get fixed values in _MF_PERFORM_1386_149, and running
	/// that routine again restores those values.
	/// </summary>
	private byte fieldLength01;
	private uint workWord23;
	private byte workByte17;
	private byte workByte18;
	/// <summary>
	/// Only the values 1 and 3 are tested here, by IsStateOne and IsStateThree; any other value
	/// makes both return false.
	/// </summary>
	private byte stateCode;
	private byte fieldLength02;
	private byte fieldLength03;
	private byte fieldLength04;
	private byte fieldLength05;
	private byte fieldLength06;
	private byte fieldLength07;
	private byte fieldLength08;
	private byte fieldLength09;
	private byte fieldLength10;
	private byte fieldLength11;
	private byte fieldLength12;
	private byte fieldLength13;
	private byte fieldLength14;
	private byte fieldLength15;
	private byte fieldLength16;
	private byte fieldLength17;
	private byte fieldLength18;
	private byte fieldLength19;
	private byte fieldLength20;
	private byte fieldLength21;
	private byte fieldLength22;
	private byte workByte19;
	private byte workByte20;
	private uint workWord24;
	private byte workByte21;
	private byte workByte22;
	private byte workByte23;
	private uint workWord25;
	private uint workWord26;
	/// <summary>
	/// retryMode and retrySubMode are set by _MF_PERFORM_1386_31 before each attempt of
	/// _MF_PERFORM_1386_101, so that routine sees the mode of the current attempt.
	/// </summary>
	private byte retryMode;
	private byte retrySubMode;
	private byte workByte24;
	private byte workByte25;
	private byte workByte26;
	private uint workWord27;
	private byte workByte27;
	#endregion
	
	#region Constructors
	public tlogrest()
	{
		_MF_FIRST_TIME_1 = 0;
		// A new byte array starts all zero, and every offset this class reads or writes falls
		// inside these 12112 bytes; the highest is 10192.
		_MF_WSBLOCK = new Byte[12112];
	}
	#endregion
	
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	/// <summary>
	/// Plain pass-through to _MF_control with no checks, so whatever is assigned, null included, is
	/// stored and returned as is.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { 
		get { return _MF_control; }
		set { _MF_control = value; }
	}
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_7;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_8;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_9;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_10;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_11;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_12;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_13;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_14;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_15;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_16;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_17;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_18;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_19;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_20;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private Byte[] _MF_WSBLOCK;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly Byte[] _MF_LITBLOCK;
	
	/// <summary>
	/// Per-call data: each entry point creates a new instance, so nothing in it carries over
	/// between calls. Each CallArgNN pair holds a caller's byte array and offset. InitStatusByte,
	/// IfByteValue and ConfigValue carry by-ref scalars in and back out, and _MF_RETTEMP becomes
	/// the return value. LayoutKind.Auto lets the runtime reorder fields, so the struct has no
	/// fixed memory layout.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public Byte[] CallArg01Bytes; public int CallArg01Index;
		public Byte[] CallArg02Bytes; public int CallArg02Index;
		public Byte[] CallArg03Bytes; public int CallArg03Index;
		public Byte[] CallArg04Bytes; public int CallArg04Index;
		public Byte[] CallArg05Bytes; public int CallArg05Index;
		public Byte[] CallArg06Bytes; public int CallArg06Index;
		public Byte[] CallArg07Bytes; public int CallArg07Index;
		public Byte[] CallArg08Bytes; public int CallArg08Index;
		public Byte[] CallArg09Bytes; public int CallArg09Index;
		public Byte[] CallArg10Bytes; public int CallArg10Index;
		public byte InitStatusByte;
		public Byte[] CallArg11Bytes; public int CallArg11Index;
		public Byte[] CallArg12Bytes; public int CallArg12Index;
		public Byte[] CallArg13Bytes; public int CallArg13Index;
		public Byte[] CallArg14Bytes; public int CallArg14Index;
		public Byte[] CallArg15Bytes; public int CallArg15Index;
		public Byte[] CallArg16Bytes; public int CallArg16Index;
		public Byte[] CallArg17Bytes; public int CallArg17Index;
		public Byte[] CallArg18Bytes; public int CallArg18Index;
		public byte IfByteValue;
		public Byte[] CallArg19Bytes; public int CallArg19Index;
		public Byte[] CallArg20Bytes; public int CallArg20Index;
		public Byte[] CallArg21Bytes; public int CallArg21Index;
		public Byte[] CallArg22Bytes; public int CallArg22Index;
		public Byte[] CallArg23Bytes; public int CallArg23Index;
		public Byte[] CallArg24Bytes; public int CallArg24Index;
		public uint ConfigValue;
		public Byte[] CallArg25Bytes; public int CallArg25Index;
		public Byte[] CallArg26Bytes; public int CallArg26Index;
		public Byte[] CallArg27Bytes; public int CallArg27Index;
		public Byte[] CallArg28Bytes; public int CallArg28Index;
		public Byte[] CallArg29Bytes; public int CallArg29Index;
		public Byte[] CallArg30Bytes; public int CallArg30Index;
		public Byte[] CallArg31Bytes; public int CallArg31Index;
		public Byte[] CallArg32Bytes; public int CallArg32Index;
		public Byte[] CallArg33Bytes; public int CallArg33Index;
		public Byte[] CallArg34Bytes; public int CallArg34Index;
		public Byte[] CallArg35Bytes; public int CallArg35Index;
		public Byte[] CallArg36Bytes; public int CallArg36Index;
		public int _MF_RETTEMP;
	}
	
	/// <summary>
	/// Nulls all 36 byte-array slots and zeroes their indexes, but leaves InitStatusByte,
	/// IfByteValue, ConfigValue and _MF_RETTEMP alone. Entry points call it after
	/// _MF_INITDAT_0000056A and before binding their arguments, so any slot an entry point does not
	/// bind reads as null with index 0.
	/// </summary>
	private static void ClearCallArgs(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.CallArg01Bytes = null; _MF_LCDATA.CallArg01Index = 0;
		_MF_LCDATA.CallArg02Bytes = null; _MF_LCDATA.CallArg02Index = 0;
		_MF_LCDATA.CallArg03Bytes = null; _MF_LCDATA.CallArg03Index = 0;
		_MF_LCDATA.CallArg04Bytes = null; _MF_LCDATA.CallArg04Index = 0;
		_MF_LCDATA.CallArg05Bytes = null; _MF_LCDATA.CallArg05Index = 0;
		_MF_LCDATA.CallArg06Bytes = null; _MF_LCDATA.CallArg06Index = 0;
		_MF_LCDATA.CallArg07Bytes = null; _MF_LCDATA.CallArg07Index = 0;
		_MF_LCDATA.CallArg08Bytes = null; _MF_LCDATA.CallArg08Index = 0;
		_MF_LCDATA.CallArg09Bytes = null; _MF_LCDATA.CallArg09Index = 0;
		_MF_LCDATA.CallArg10Bytes = null; _MF_LCDATA.CallArg10Index = 0;
		_MF_LCDATA.CallArg11Bytes = null; _MF_LCDATA.CallArg11Index = 0;
		_MF_LCDATA.CallArg12Bytes = null; _MF_LCDATA.CallArg12Index = 0;
		_MF_LCDATA.CallArg13Bytes = null; _MF_LCDATA.CallArg13Index = 0;
		_MF_LCDATA.CallArg14Bytes = null; _MF_LCDATA.CallArg14Index = 0;
		_MF_LCDATA.CallArg15Bytes = null; _MF_LCDATA.CallArg15Index = 0;
		_MF_LCDATA.CallArg16Bytes = null; _MF_LCDATA.CallArg16Index = 0;
		_MF_LCDATA.CallArg17Bytes = null; _MF_LCDATA.CallArg17Index = 0;
		_MF_LCDATA.CallArg18Bytes = null; _MF_LCDATA.CallArg18Index = 0;
		_MF_LCDATA.CallArg19Bytes = null; _MF_LCDATA.CallArg19Index = 0;
		_MF_LCDATA.CallArg20Bytes = null; _MF_LCDATA.CallArg20Index = 0;
		_MF_LCDATA.CallArg21Bytes = null; _MF_LCDATA.CallArg21Index = 0;
		_MF_LCDATA.CallArg22Bytes = null; _MF_LCDATA.CallArg22Index = 0;
		_MF_LCDATA.CallArg23Bytes = null; _MF_LCDATA.CallArg23Index = 0;
		_MF_LCDATA.CallArg24Bytes = null; _MF_LCDATA.CallArg24Index = 0;
		_MF_LCDATA.CallArg25Bytes = null; _MF_LCDATA.CallArg25Index = 0;
		_MF_LCDATA.CallArg26Bytes = null; _MF_LCDATA.CallArg26Index = 0;
		_MF_LCDATA.CallArg27Bytes = null; _MF_LCDATA.CallArg27Index = 0;
		_MF_LCDATA.CallArg28Bytes = null; _MF_LCDATA.CallArg28Index = 0;
		_MF_LCDATA.CallArg29Bytes = null; _MF_LCDATA.CallArg29Index = 0;
		_MF_LCDATA.CallArg30Bytes = null; _MF_LCDATA.CallArg30Index = 0;
		_MF_LCDATA.CallArg31Bytes = null; _MF_LCDATA.CallArg31Index = 0;
		_MF_LCDATA.CallArg32Bytes = null; _MF_LCDATA.CallArg32Index = 0;
		_MF_LCDATA.CallArg33Bytes = null; _MF_LCDATA.CallArg33Index = 0;
		_MF_LCDATA.CallArg34Bytes = null; _MF_LCDATA.CallArg34Index = 0;
		_MF_LCDATA.CallArg35Bytes = null; _MF_LCDATA.CallArg35Index = 0;
		_MF_LCDATA.CallArg36Bytes = null; _MF_LCDATA.CallArg36Index = 0;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool _MF_PERFORM_1386_31(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		#region Statement In 'tlogrest'
		retryMode = 0;
		retrySubMode = 0;
		if (_MF_PERFORM_1386_101(ref _MF_LCDATA) == false)
		{
			// Sub-mode is forced back to 0 for the second attempt, while the third attempt keeps
			// whatever sub-mode the second attempt left.
			retrySubMode = 0;
			retryMode = 2;
			if (_MF_PERFORM_1386_101(ref _MF_LCDATA) == false)
			{
				retryMode = 4;
				if (_MF_PERFORM_1386_101(ref _MF_LCDATA) == false)
				{
					return false;
				}
			}
		}
		#endregion
		return true;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_PERFORM_1386_73(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		return;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_PERFORM_1386_74(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		#region Statement In 'tlogrest'
		// Passes two areas of working storage: 2 bytes at offset 5040, which sit directly after a
		// 216-byte block at offsets 4824 to 5039. The call's return value is not kept, so any
		// outcome must be read back from those bytes.
		FileHandling.NATIVEFH(new Reference(_MF_WSLCL, 5040, 2, -1744830464), new Reference(_MF_WSLCL, 4824, 216, -1744830464));
		#endregion
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_PERFORM_1386_149(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		#region Statement In 'tlogrest'
		fieldLength01 = 2;
		fieldLength02 = 78;
		fieldLength03 = 8;
		fieldLength04 = 76;
		fieldLength05 = 54;
		fieldLength06 = 9;
		fieldLength07 = 8;
		fieldLength08 = 36;
		fieldLength09 = 178;
		fieldLength10 = 58;
		fieldLength11 = 70;
		fieldLength12 = 62;
		fieldLength13 = 70;
		fieldLength14 = 28;
		fieldLength15 = 28;
		fieldLength16 = 30;
		fieldLength17 = 28;
		fieldLength18 = 14;
		fieldLength19 = 36;
		fieldLength20 = 28;
		fieldLength21 = 28;
		fieldLength22 = 40;
		#endregion
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_PERFORM_1386_141(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		#region IF Statement In 'tlogrest'
		// Writes the three bytes at offsets 3232 to 3234. With role byte 66 or overrideFlag 1 they
		// become 1, 3, 0; otherwise they become 1, 0, 0. Offset 3232 gets 1 on both branches.
		if (IsRoleBackup() || overrideFlag == 1)
		{
			_MF_WSLCL[3232] = 1;
			_MF_WSLCL[3233] = 3;
		}
		else
		{
			_MF_WSLCL[3232] = 1;
			_MF_WSLCL[3233] = 0;
		}
		#endregion
		#region Statement In 'tlogrest'
		_MF_WSLCL[3234] = 0;
		#endregion
		#region Statement In 'tlogrest'
		// Runs only after the three bytes are set, so _MF_PERFORM_1386_148 always sees them filled
		// in.
		_MF_PERFORM_1386_148(ref _MF_LCDATA);
		#endregion
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_PERFORM_1386_177(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		#region Statement In 'tlogrest'
		// The inputs are 4 bytes at offset 16 and 271 bytes at offset 872, the third argument is
		// null, and 4 bytes at offset 668 are passed last. The int result is cast to uint and
		// stored for _MF_PERFORM_1386_176 to test.
		ctfPropertyStatus = (uint)ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915u,
			new Reference(_MF_WSLCL, 16, 4, 185122819),
			new Reference(_MF_WSLCL, 872, 271, -1744830464),
			Reference.getNull(),
			new Reference(_MF_WSLCL, 668, 4, 185122819));
		#endregion
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_PERFORM_1386_176(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		#region Data Area for 'tlogrest'
		Byte[] _MF_WSLCL = _MF_WSBLOCK;
		#endregion
		#region Statement In 'tlogrest'
		_MF_PERFORM_1386_177(ref _MF_LCDATA);
		#endregion
		#region IF Statement In 'tlogrest'
		// On a nonzero status nothing further happens, and the status stays in ctfPropertyStatus
		// where later code can see it.
		if (ctfPropertyStatus == 0)
		{
			_MF_PERFORM_1386_178(ref _MF_LCDATA);
		}
		#endregion
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int RunRestoreDefault(Reference p1)
	{
		// Each call gets a new, zeroed struct, so argument bindings from an earlier call can never
		// leak into this one.
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_201(65538, ref _MF_LCDATA);
			#endregion
		} finally {
			// Runs even when the routine throws, so the run unit is always exited. If ProgramEnter
			// itself throws, _MF_RUT is still its default and that default is what gets passed
			// here.
			Control.ProgramExit(_MF_RUT);
		}
		// The new struct starts with _MF_RETTEMP at 0, so 0 is returned unless initialisation or
		// the routine sets it.
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRSTB(Reference p1, Reference p2, Reference p3, Reference p4)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			_MF_LCDATA.CallArg25Bytes = p2.Bytes;
			_MF_LCDATA.CallArg25Index = p2.Index;
			_MF_LCDATA.CallArg26Bytes = p3.Bytes;
			_MF_LCDATA.CallArg26Index = p3.Index;
			_MF_LCDATA.CallArg27Bytes = p4.Bytes;
			_MF_LCDATA.CallArg27Index = p4.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_201(1, ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRESTF(Reference p1)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_200(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRESTCFG(Reference p1, ref uint p2)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			#endregion
			#region Inline Code in 'tlogrest'
			_MF_LCDATA.ConfigValue = p2;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_199(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		#region Inline Code in 'tlogrest'
		// The copy back happens after ProgramExit and only on a normal return. If the routine
		// throws, the caller's p2 keeps its old value.
		p2 = _MF_LCDATA.ConfigValue;
		#endregion
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGREST(Reference p1)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_197(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRESTIF(Reference p1, ref Byte p2, Reference p3, Reference p4)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg16Bytes = p3.Bytes;
			_MF_LCDATA.CallArg16Index = p3.Index;
			_MF_LCDATA.CallArg17Bytes = p4.Bytes;
			_MF_LCDATA.CallArg17Index = p4.Index;
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			#endregion
			#region Inline Code in 'tlogrest'
			_MF_LCDATA.IfByteValue = p2;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_196(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		#region Inline Code in 'tlogrest'
		p2 = _MF_LCDATA.IfByteValue;
		#endregion
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRSTD(Reference p1)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg24Bytes = p1.Bytes;
			_MF_LCDATA.CallArg24Index = p1.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_195(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGCHKSES(Reference p1)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg14Bytes = p1.Bytes;
			_MF_LCDATA.CallArg14Index = p1.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_194(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRESTINIT(ref Byte p1, Reference p2, Reference p3)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg16Bytes = p2.Bytes;
			_MF_LCDATA.CallArg16Index = p2.Index;
			_MF_LCDATA.CallArg17Bytes = p3.Bytes;
			_MF_LCDATA.CallArg17Index = p3.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_LCDATA.InitStatusByte = p1;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_193(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		#region Statement In 'tlogrest'
		p1 = _MF_LCDATA.InitStatusByte;
		#endregion
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRESTCLS(Reference p1)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg17Bytes = p1.Bytes;
			_MF_LCDATA.CallArg17Index = p1.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_191(65538, ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGRESTREPL(Reference p1, Reference p2)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg02Bytes = p1.Bytes;
			_MF_LCDATA.CallArg02Index = p1.Index;
			_MF_LCDATA.CallArg17Bytes = p2.Bytes;
			_MF_LCDATA.CallArg17Index = p2.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_191(1, ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int XFH_TLOGFOVER(Reference p1, Reference p2)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUT = default(RunUnitThread);
		try
		{
			_MF_RUT = Control.ProgramEnter(this);
			#region Data Area for 'tlogrest'
			_MF_INITDAT_0000056A(ref _MF_LCDATA);
			ClearCallArgs(ref _MF_LCDATA);
			_MF_LCDATA.CallArg11Bytes = p1.Bytes;
			_MF_LCDATA.CallArg11Index = p1.Index;
			_MF_LCDATA.CallArg17Bytes = p2.Bytes;
			_MF_LCDATA.CallArg17Index = p2.Index;
			#endregion
			#region Statement In 'tlogrest'
			_MF_PERFORM_1386_190(ref _MF_LCDATA);
			#endregion
		} finally {
			Control.ProgramExit(_MF_RUT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool IsRequestDash()
	{
		return _MF_WSBLOCK[2920] == 45;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool IsRequestSlash()
	{
		return _MF_WSBLOCK[2920] == 47;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool IsRolePrimary()
	{
		return _MF_WSBLOCK[10192] == 80;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool IsRoleBackup()
	{
		return _MF_WSBLOCK[10192] == 66;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool IsStateOne()
	{
		return stateCode == 1;
	}
	
	[System.Runtime.CompilerServices.SpecialName()]
	private bool IsStateThree()
	{
		return stateCode == 3;
	}
	
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}
	
}
}
