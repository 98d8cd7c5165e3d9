using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Program = QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

public partial class RemoteFileHandler : Program.IObjectControl {

[QuabeVex.COBOL.Info.Callable]
public int fhr_cm(Program.Reference firstParameter, Program.Reference secondParameter) {
	// Each call builds a fresh local-storage record, so no linkage or local-storage state carries
	// over from one call to the next.
	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	Program.RunUnitThread _MF_RUNUNIT = null;
	// Both entry points lock on this instance, so calls from different threads into one handler
	// run one at a time, and the shared working-storage block is never touched by two calls at
	// once.
	bool _MF_TAKEN = false; Monitor.Enter(this, ref _MF_TAKEN);
	try {
		// ProgramEnter must come before local storage is allocated, because the allocation is tied
		// to the run-unit thread that it returns.
		_MF_RUNUNIT = Program.Control.ProgramEnter((Program.IObjectControl)this);
		// The 1920-byte size must match the layout the PERFORM bodies address inside _MF_LCBLOCK;
		// offsets 800 and 1132 used at initialisation fall inside it.
		_MF_LCDATA._MF_LCBLOCK = Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 1920);
		// Working storage is set up only on the first call after construction or cancel, but the
		// local-storage defaults are set again on every call.
		_MF_INITDAT_0000056A(ref _MF_LCDATA);
		// Every linkage slot starts out null with offset zero, so only the slots bound from this
		// call's parameters point at caller memory.
		_MF_LCDATA.Link01 = null; _MF_LCDATA.Link01Offset = 0;
		_MF_LCDATA.Link02 = null; _MF_LCDATA.Link02Offset = 0;
		_MF_LCDATA.Link03 = null; _MF_LCDATA.Link03Offset = 0;
		_MF_LCDATA.Link04 = null; _MF_LCDATA.Link04Offset = 0;
		_MF_LCDATA.Link05 = null; _MF_LCDATA.Link05Offset = 0;
		_MF_LCDATA.Link06 = null; _MF_LCDATA.Link06Offset = 0;
		_MF_LCDATA.Link07 = null; _MF_LCDATA.Link07Offset = 0;
		_MF_LCDATA.Link08 = null; _MF_LCDATA.Link08Offset = 0;
		_MF_LCDATA.Link09 = null; _MF_LCDATA.Link09Offset = 0;
		_MF_LCDATA.Link10 = null; _MF_LCDATA.Link10Offset = 0;
		_MF_LCDATA.Link11 = null; _MF_LCDATA.Link11Offset = 0;
		_MF_LCDATA.Link12 = null; _MF_LCDATA.Link12Offset = 0;
		_MF_LCDATA.Link13 = null; _MF_LCDATA.Link13Offset = 0;
		_MF_LCDATA.Link14 = null; _MF_LCDATA.Link14Offset = 0;
		_MF_LCDATA.Link15 = null; _MF_LCDATA.Link15Offset = 0;
		_MF_LCDATA.Link16 = null; _MF_LCDATA.Link16Offset = 0;
		_MF_LCDATA.Link17 = null; _MF_LCDATA.Link17Offset = 0;
		_MF_LCDATA.Link18 = null; _MF_LCDATA.Link18Offset = 0;
		_MF_LCDATA.Link19 = null; _MF_LCDATA.Link19Offset = 0;
		_MF_LCDATA.Link20 = null; _MF_LCDATA.Link20Offset = 0;
		_MF_LCDATA.Link21 = null; _MF_LCDATA.Link21Offset = 0;
		_MF_LCDATA.Link22 = null; _MF_LCDATA.Link22Offset = 0;
		_MF_LCDATA.Link23 = null; _MF_LCDATA.Link23Offset = 0;
		_MF_LCDATA.Link24 = null; _MF_LCDATA.Link24Offset = 0;
		_MF_LCDATA.Link25 = null; _MF_LCDATA.Link25Offset = 0;
		_MF_LCDATA.Link26 = null; _MF_LCDATA.Link26Offset = 0;
		_MF_LCDATA.Link27 = null; _MF_LCDATA.Link27Offset = 0;
		_MF_LCDATA.Link28 = null; _MF_LCDATA.Link28Offset = 0;
		_MF_LCDATA.Link29 = null; _MF_LCDATA.Link29Offset = 0;
		_MF_LCDATA.Link30 = null; _MF_LCDATA.Link30Offset = 0;
		_MF_LCDATA.Link31 = null; _MF_LCDATA.Link31Offset = 0;
		_MF_LCDATA.Link32 = null; _MF_LCDATA.Link32Offset = 0;
		_MF_LCDATA.Link33 = null; _MF_LCDATA.Link33Offset = 0;
		_MF_LCDATA.Link34 = null; _MF_LCDATA.Link34Offset = 0;
		_MF_LCDATA.Link35 = null; _MF_LCDATA.Link35Offset = 0;
		_MF_LCDATA.Link36 = null; _MF_LCDATA.Link36Offset = 0;
		_MF_LCDATA.Link37 = null; _MF_LCDATA.Link37Offset = 0;
		_MF_LCDATA.Link38 = null; _MF_LCDATA.Link38Offset = 0;
		_MF_LCDATA.Link39 = null; _MF_LCDATA.Link39Offset = 0;
		_MF_LCDATA.Link40 = null; _MF_LCDATA.Link40Offset = 0;
		_MF_LCDATA._MF_LINK_CALTAB = null; _MF_LCDATA._MF_LNKO_CALTAB = 0;
		_MF_LCDATA.Link41 = null; _MF_LCDATA.Link41Offset = 0;
		_MF_LCDATA.Link42 = null; _MF_LCDATA.Link42Offset = 0;
		_MF_LCDATA.Link43 = null; _MF_LCDATA.Link43Offset = 0;
		_MF_LCDATA.Link44 = null; _MF_LCDATA.Link44Offset = 0;
		_MF_LCDATA.Link45 = null; _MF_LCDATA.Link45Offset = 0;
		_MF_LCDATA.Link46 = null; _MF_LCDATA.Link46Offset = 0;
		_MF_LCDATA.Link47 = null; _MF_LCDATA.Link47Offset = 0;
		_MF_LCDATA.Link48 = null; _MF_LCDATA.Link48Offset = 0;
		_MF_LCDATA.Link49 = null; _MF_LCDATA.Link49Offset = 0;
		_MF_LCDATA.Link50 = null; _MF_LCDATA.Link50Offset = 0;
		_MF_LCDATA.Link51 = null; _MF_LCDATA.Link51Offset = 0;
		_MF_LCDATA.Link52 = null; _MF_LCDATA.Link52Offset = 0;
		_MF_LCDATA.Link53 = null; _MF_LCDATA.Link53Offset = 0;
		_MF_LCDATA.Link54 = null; _MF_LCDATA.Link54Offset = 0;
		_MF_LCDATA.Link55 = null; _MF_LCDATA.Link55Offset = 0;
		_MF_LCDATA.Link56 = null; _MF_LCDATA.Link56Offset = 0;
		_MF_LCDATA.Link57 = null; _MF_LCDATA.Link57Offset = 0;
		_MF_LCDATA.Link58 = null; _MF_LCDATA.Link58Offset = 0;
		_MF_LCDATA.Link59 = null; _MF_LCDATA.Link59Offset = 0;
		_MF_LCDATA.Link60 = null; _MF_LCDATA.Link60Offset = 0;
		_MF_LCDATA.Link61 = null; _MF_LCDATA.Link61Offset = 0;
		// Only Link62 and Link63 are bound here, to the caller's first and second parameters. They
		// alias the caller's byte arrays at the given index, so writes through them are seen by
		// the caller.
		Program.Reference _MF_TEMPBY = firstParameter;
		_MF_LCDATA.Link62 = _MF_TEMPBY.Bytes; _MF_LCDATA.Link62Offset = _MF_TEMPBY.Index;
		_MF_TEMPBY = secondParameter;
		_MF_LCDATA.Link63 = _MF_TEMPBY.Bytes; _MF_LCDATA.Link63Offset = _MF_TEMPBY.Index;
		_MF_LCDATA.Link64 = null; _MF_LCDATA.Link64Offset = 0;
		_MF_LCDATA.Link65 = null; _MF_LCDATA.Link65Offset = 0;
		_MF_LCDATA.Link66 = null; _MF_LCDATA.Link66Offset = 0;
		_MF_LCDATA.Link67 = null; _MF_LCDATA.Link67Offset = 0;
		_MF_LCDATA.Link68 = null; _MF_LCDATA.Link68Offset = 0;
		_MF_LCDATA.Link69 = null; _MF_LCDATA.Link69Offset = 0;
		_MF_LCDATA.Link70 = null; _MF_LCDATA.Link70Offset = 0;
		_MF_LCDATA.Link71 = null; _MF_LCDATA.Link71Offset = 0;
		_MF_LCDATA.Link72 = null; _MF_LCDATA.Link72Offset = 0;
		_MF_LCDATA.Link73 = null; _MF_LCDATA.Link73Offset = 0;
		_MF_LCDATA.Link74 = null; _MF_LCDATA.Link74Offset = 0;
		_MF_LCDATA.Link75 = null; _MF_LCDATA.Link75Offset = 0;
		_MF_LCDATA.Link76 = null; _MF_LCDATA.Link76Offset = 0;
		// The return value comes from whatever this PERFORM stores in _MF_RETTEMP. If it throws,
		// the finally block still releases the lock and the run unit.
		_MF_PERFORM_1386_230(ref _MF_LCDATA);
		} finally {
		// The lock is released before ProgramExit. The release only happens if Monitor.Enter
		// actually took the lock.
		if (_MF_TAKEN) { Monitor.Exit(this); }
		Program.Control.ProgramExit(_MF_RUNUNIT);
	}
	// The return value is read after the lock is released. This works because _MF_LCDATA is a
	// local struct that no other thread can reach.
	return _MF_LCDATA._MF_RETTEMP;
}

/// <summary>
/// This is the error-report entry point. It takes the caller's area by reference, plus an error
/// code and an in/out result that is copied back once the handler body finishes.
/// </summary>
[QuabeVex.COBOL.Info.Callable]
public int fs_commserr(Program.Reference callerArea, uint errorCode, ref uint result) {
	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	Program.RunUnitThread _MF_RUNUNIT = null;
	bool _MF_TAKEN = false; Monitor.Enter(this, ref _MF_TAKEN);
	try {
		_MF_RUNUNIT = Program.Control.ProgramEnter((Program.IObjectControl)this);
		_MF_LCDATA._MF_LCBLOCK = Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 1920);
		_MF_INITDAT_0000056A(ref _MF_LCDATA);
		_MF_LCDATA.Link01 = null; _MF_LCDATA.Link01Offset = 0;
		_MF_LCDATA.Link02 = null; _MF_LCDATA.Link02Offset = 0;
		_MF_LCDATA.Link03 = null; _MF_LCDATA.Link03Offset = 0;
		_MF_LCDATA.Link04 = null; _MF_LCDATA.Link04Offset = 0;
		_MF_LCDATA.Link05 = null; _MF_LCDATA.Link05Offset = 0;
		_MF_LCDATA.Link06 = null; _MF_LCDATA.Link06Offset = 0;
		_MF_LCDATA.Link07 = null; _MF_LCDATA.Link07Offset = 0;
		_MF_LCDATA.Link08 = null; _MF_LCDATA.Link08Offset = 0;
		_MF_LCDATA.Link09 = null; _MF_LCDATA.Link09Offset = 0;
		_MF_LCDATA.Link10 = null; _MF_LCDATA.Link10Offset = 0;
		_MF_LCDATA.Link11 = null; _MF_LCDATA.Link11Offset = 0;
		_MF_LCDATA.Link12 = null; _MF_LCDATA.Link12Offset = 0;
		_MF_LCDATA.Link13 = null; _MF_LCDATA.Link13Offset = 0;
		_MF_LCDATA.Link14 = null; _MF_LCDATA.Link14Offset = 0;
		_MF_LCDATA.Link15 = null; _MF_LCDATA.Link15Offset = 0;
		_MF_LCDATA.Link16 = null; _MF_LCDATA.Link16Offset = 0;
		_MF_LCDATA.Link17 = null; _MF_LCDATA.Link17Offset = 0;
		_MF_LCDATA.Link18 = null; _MF_LCDATA.Link18Offset = 0;
		_MF_LCDATA.Link19 = null; _MF_LCDATA.Link19Offset = 0;
		_MF_LCDATA.Link20 = null; _MF_LCDATA.Link20Offset = 0;
		_MF_LCDATA.Link21 = null; _MF_LCDATA.Link21Offset = 0;
		_MF_LCDATA.Link22 = null; _MF_LCDATA.Link22Offset = 0;
		_MF_LCDATA.Link23 = null; _MF_LCDATA.Link23Offset = 0;
		_MF_LCDATA.Link24 = null; _MF_LCDATA.Link24Offset = 0;
		_MF_LCDATA.Link25 = null; _MF_LCDATA.Link25Offset = 0;
		_MF_LCDATA.Link26 = null; _MF_LCDATA.Link26Offset = 0;
		_MF_LCDATA.Link27 = null; _MF_LCDATA.Link27Offset = 0;
		_MF_LCDATA.Link28 = null; _MF_LCDATA.Link28Offset = 0;
		_MF_LCDATA.Link29 = null; _MF_LCDATA.Link29Offset = 0;
		_MF_LCDATA.Link30 = null; _MF_LCDATA.Link30Offset = 0;
		_MF_LCDATA.Link31 = null; _MF_LCDATA.Link31Offset = 0;
		_MF_LCDATA.Link32 = null; _MF_LCDATA.Link32Offset = 0;
		_MF_LCDATA.Link33 = null; _MF_LCDATA.Link33Offset = 0;
		_MF_LCDATA.Link34 = null; _MF_LCDATA.Link34Offset = 0;
		_MF_LCDATA.Link35 = null; _MF_LCDATA.Link35Offset = 0;
		_MF_LCDATA.Link36 = null; _MF_LCDATA.Link36Offset = 0;
		_MF_LCDATA.Link37 = null; _MF_LCDATA.Link37Offset = 0;
		// Only Link38 is bound here, to the caller's area. Every other linkage slot stays null for
		// this entry point.
		Program.Reference _MF_TEMPBY = callerArea;
		_MF_LCDATA.Link38 = _MF_TEMPBY.Bytes; _MF_LCDATA.Link38Offset = _MF_TEMPBY.Index;
		_MF_LCDATA.Link39 = null; _MF_LCDATA.Link39Offset = 0;
		_MF_LCDATA.Link40 = null; _MF_LCDATA.Link40Offset = 0;
		_MF_LCDATA._MF_LINK_CALTAB = null; _MF_LCDATA._MF_LNKO_CALTAB = 0;
		_MF_LCDATA.Link41 = null; _MF_LCDATA.Link41Offset = 0;
		_MF_LCDATA.Link42 = null; _MF_LCDATA.Link42Offset = 0;
		_MF_LCDATA.Link43 = null; _MF_LCDATA.Link43Offset = 0;
		_MF_LCDATA.Link44 = null; _MF_LCDATA.Link44Offset = 0;
		_MF_LCDATA.Link45 = null; _MF_LCDATA.Link45Offset = 0;
		_MF_LCDATA.Link46 = null; _MF_LCDATA.Link46Offset = 0;
		_MF_LCDATA.Link47 = null; _MF_LCDATA.Link47Offset = 0;
		_MF_LCDATA.Link48 = null; _MF_LCDATA.Link48Offset = 0;
		_MF_LCDATA.Link49 = null; _MF_LCDATA.Link49Offset = 0;
		_MF_LCDATA.Link50 = null; _MF_LCDATA.Link50Offset = 0;
		_MF_LCDATA.Link51 = null; _MF_LCDATA.Link51Offset = 0;
		_MF_LCDATA.Link52 = null; _MF_LCDATA.Link52Offset = 0;
		_MF_LCDATA.Link53 = null; _MF_LCDATA.Link53Offset = 0;
		_MF_LCDATA.Link54 = null; _MF_LCDATA.Link54Offset = 0;
		_MF_LCDATA.Link55 = null; _MF_LCDATA.Link55Offset = 0;
		_MF_LCDATA.Link56 = null; _MF_LCDATA.Link56Offset = 0;
		_MF_LCDATA.Link57 = null; _MF_LCDATA.Link57Offset = 0;
		_MF_LCDATA.Link58 = null; _MF_LCDATA.Link58Offset = 0;
		_MF_LCDATA.Link59 = null; _MF_LCDATA.Link59Offset = 0;
		_MF_LCDATA.Link60 = null; _MF_LCDATA.Link60Offset = 0;
		_MF_LCDATA.Link61 = null; _MF_LCDATA.Link61Offset = 0;
		_MF_LCDATA.Link62 = null; _MF_LCDATA.Link62Offset = 0;
		_MF_LCDATA.Link63 = null; _MF_LCDATA.Link63Offset = 0;
		_MF_LCDATA.Link64 = null; _MF_LCDATA.Link64Offset = 0;
		_MF_LCDATA.Link65 = null; _MF_LCDATA.Link65Offset = 0;
		_MF_LCDATA.Link66 = null; _MF_LCDATA.Link66Offset = 0;
		_MF_LCDATA.Link67 = null; _MF_LCDATA.Link67Offset = 0;
		_MF_LCDATA.Link68 = null; _MF_LCDATA.Link68Offset = 0;
		_MF_LCDATA.Link69 = null; _MF_LCDATA.Link69Offset = 0;
		_MF_LCDATA.Link70 = null; _MF_LCDATA.Link70Offset = 0;
		_MF_LCDATA.Link71 = null; _MF_LCDATA.Link71Offset = 0;
		_MF_LCDATA.Link72 = null; _MF_LCDATA.Link72Offset = 0;
		_MF_LCDATA.Link73 = null; _MF_LCDATA.Link73Offset = 0;
		_MF_LCDATA.Link74 = null; _MF_LCDATA.Link74Offset = 0;
		_MF_LCDATA.Link75 = null; _MF_LCDATA.Link75Offset = 0;
		_MF_LCDATA.Link76 = null; _MF_LCDATA.Link76Offset = 0;
		_MF_LCDATA.ErrorCode = errorCode;
		// The incoming value of result is seeded into ErrorResult, so the body sees what the
		// caller passed and may overwrite it.
		_MF_LCDATA.ErrorResult = result;
		_MF_PERFORM_1386_229(ref _MF_LCDATA);
		} finally {
		if (_MF_TAKEN) { Monitor.Exit(this); }
		Program.Control.ProgramExit(_MF_RUNUNIT);
	}
	// result is written back after the finally block. If the body throws, the caller's result is
	// left unchanged.
	result = _MF_LCDATA.ErrorResult;
	return _MF_LCDATA._MF_RETTEMP;
}

[SpecialName]
private bool IsModeM() { return _MF_WSBLOCK[1256] == (byte)77; }

[SpecialName]
private bool IsModeC() { return _MF_WSBLOCK[1256] == (byte)67; }

[SpecialName]
private bool IsSessionStatus0(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)0; }

[SpecialName]
private bool IsSessionStatus1(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)1; }

[SpecialName]
private bool IsSessionStatus2(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)2; }

[SpecialName]
private bool IsSessionStatus3(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)3; }

[SpecialName]
private bool IsSessionStatus4(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)4; }

[SpecialName]
private bool IsFileStatus0(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)0; }

[SpecialName]
private bool IsFileStatus1(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)1; }

[SpecialName]
private bool IsFileStatus2(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)2; }

[SpecialName]
private bool IsFileStatus4(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)4; }

[SpecialName]
private bool IsByteM0() { return (0 == ByteM); }

[SpecialName]
private bool IsByteM1() { return (1 == ByteM); }

[SpecialName]
private bool IsByteM2() { return (2 == ByteM); }

[SpecialName]
private bool IsByteM3() { return (3 == ByteM); }

[SpecialName]
private bool IsByteM4() { return (4 == ByteM); }

[SpecialName]
private bool IsMatch() { return (MatchFlag == (byte)1); }

[SpecialName]
private bool IsRecordType3(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 127] == (byte)3; }

/// <summary>
/// This fills working storage and resets the object-level fields only when _MF_FIRST_TIME_1 is
/// zero, meaning on the first call or after _MF_CANCEL. The local-storage part at the end runs on
/// every call.
/// </summary>
[SpecialName]
private void _MF_INITDAT_0000056A(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_W = _MF_WSBLOCK;
	if (_MF_FIRST_TIME_1 == 0) {
		_MF_FIRST_TIME_1 = 1;
		// The whole 42456-byte block is first filled with spaces. Later steps overwrite chosen
		// ranges, so any byte not named below stays a space.
		Program.Alphanumeric.InitBlock(_MF_W, 0, ((byte)32), 42456);
		byte[] _MF_L = _MF_LITBLOCK;
		Program.Alphanumeric.CopyBlock(_MF_W, 0, _MF_L, 1216, 256);
		_MF_W[256] = ((byte)82);
		Program.Alphanumeric.InitBlock(_MF_W, 264, ((byte)0), 288);
		Program.Alphanumeric.CopyBlock(_MF_W, 552, _MF_L, 1472, 48);
		Program.Alphanumeric.CopyBlock(_MF_W, 600, _MF_L, 1520, 10);
		Program.Alphanumeric.CopyBlock(_MF_W, 616, _MF_L, 1530, 14);
		Program.Alphanumeric.CopyBlock(_MF_W, 630, _MF_L, 1544, 17);
		Program.Alphanumeric.CopyBlock(_MF_W, 647, _MF_L, 1561, 4);
		Program.Alphanumeric.CopyBlock(_MF_W, 651, _MF_L, 1565, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 654, ((byte)3), 27);
		_MF_W[681] = ((byte)2);
		Program.Alphanumeric.CopyBlock(_MF_W, 682, _MF_L, 1565, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 685, ((byte)3), 187);
		ConnectionFlag = ((byte)0);
		TcpConnection = null;
		TCPSTREAM_000289C1 = null;
		// The per-session stream and name dictionaries are replaced with empty ones on each
		// reinitialisation. Entries from before a cancel are dropped here without being closed.
		SESSIONTCPSTREAMS_00028A30 = new System.Collections.Generic.Dictionary<string,System.Net.Sockets.NetworkStream>();
		COMMHEADER_00028AAB = null;
		COMMBODY_00028B30 = null;
		COMMBODYLEN_00028BB3 = 0;
		COMMDATA_00028C1D = null;
		COMMDATALEN_00028CA0 = 0;
		IOEXCEPTION_00028D0A = null;
		REGEXMATCH_00028D7B = null;
		SERVERNAME_00028DEB = null;
		SERVERPORT_00028E5B = 0;
		SESSIONNAMES_00028EC4 = new System.Collections.Generic.Dictionary<string,string>();
		UserName = null;
		Password = null;
		StatusByte = ((byte)0);
		ModeByte = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 1196, ((byte)0), 17);
		SequenceNumber = 0UL;
		ResultCode = ((byte)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 1248, _MF_L, 1568, 8);
		// The mode byte starts at 67, which is the value IsModeC tests for.
		_MF_W[1256] = ((byte)67);
		Program.Alphanumeric.InitBlock(_MF_W, 1264, ((byte)0), 20);
		_MF_W[1539] = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 1628, ((byte)0), 5);
		Program.Alphanumeric.InitBlock(_MF_W, 1641, ((byte)0), 8);
		Program.Alphanumeric.InitBlock(_MF_W, 1656, ((byte)0), 136);
		Program.Alphanumeric.CopyBlock(_MF_W, 1792, _MF_L, 1576, 6);
		Program.Alphanumeric.CopyBlock(_MF_W, 1799, _MF_L, 1582, 19);
		HeaderLength = ((ushort)0);
		HeaderFlags = ((ushort)0);
		RecordCount = ((ushort)0);
		ReturnValue = ((ushort)0);
		BlockSize = 0U;
		BlockOffset = 0U;
		any = ((ushort)0);
		ScanIndex = ((ushort)0);
		FieldIndex = ((ushort)0);
		PartCount = ((ushort)0);
		SegmentLength = ((ushort)0);
		SegmentOffset = ((ushort)0);
		TokenLength = ((ushort)0);
		TokenOffset = ((ushort)0);
		Program.Alphanumeric.InitBlock(_MF_W, 1828, ((byte)255), 2);
		LimitLow = 0U;
		LimitHigh = 0U;
		WindowStart = 0U;
		WindowEnd = 0U;
		RangeStart = 0U;
		Program.Alphanumeric.InitBlock(_MF_W, 1840, ((byte)0), 16);
		Program.Alphanumeric.InitBlock(_MF_W, 3762, ((byte)0), 21);
		Program.Alphanumeric.CopyBlock(_MF_W, 3783, _MF_L, 1601, 768);
		Program.Alphanumeric.InitBlock(_MF_W, 4579, ((byte)48), 14);
		RangeEnd = 0U;
		MaxValue = 0U;
		MinValue = 0U;
		FlagA = ((byte)0);
		FlagB = ((byte)0);
		{int _MF_I = 0;
		int _MF_J;
		do {
		_MF_W[7494 + _MF_I] = ((byte)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 7496 + _MF_I, _MF_L, 2369, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 7647 + _MF_I, ((byte)0), 2);
		_MF_J = _MF_I + 205;
		_MF_I = _MF_J;
		} while (_MF_J < 3280);}
		_MF_W[10724] = ((byte)0);
		FlagC = ((byte)0);
		PacketLength = ((ushort)0);
		{int _MF_I = 0;
		int _MF_J;
		do {
		Program.Alphanumeric.InitBlock(_MF_W, 10736 + _MF_I, ((byte)0), 5);
		Program.Alphanumeric.InitBlock(_MF_W, 10741 + _MF_I, ((byte)32), 256);
		_MF_J = _MF_I + 401;
		_MF_I = _MF_J;
		} while (_MF_J < 6416);}
		PacketChecksum = 0U;
		ByteA = ((byte)0);
		ByteB = ((byte)1);
		ByteC = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 19144, ((byte)0), 8);
		Program.Alphanumeric.CopyBlock(_MF_W, 19156, _MF_L, 10, 4);
		Program.Alphanumeric.CopyBlock(_MF_W, 19162, _MF_L, 2372, 6);
		Program.Alphanumeric.InitBlock(_MF_W, 19179, ((byte)0), 2);
		Program.Alphanumeric.InitBlock(_MF_W, 19182, ((byte)0), 3);
		{int _MF_I = 0;
		int _MF_J;
		do {
		_MF_W[19720 + _MF_I] = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 19725 + _MF_I, ((byte)0), 8);
		_MF_J = _MF_I + 13;
		_MF_I = _MF_J;
		} while (_MF_J < 3315);}
		ShortA = ((ushort)0);
		FlagD = ((byte)0);
		FlagE = ((byte)0);
		FlagF = ((byte)0);
		FlagG = ((byte)0);
		_MF_W[24048] = ((byte)0);
		{int _MF_I = 0;
		int _MF_J;
		do {
		_MF_W[24064 + _MF_I] = ((byte)0);
		_MF_J = _MF_I + 9;
		_MF_I = _MF_J;
		} while (_MF_J < 72);}
		_MF_W[24140] = ((byte)0);
		_MF_W[24157] = ((byte)0);
		ItemTotal = ((byte)0);
		{int _MF_I = 0;
		int _MF_J;
		do {
		_MF_W[24160 + _MF_I] = ((byte)0);
		_MF_J = _MF_I + 17;
		_MF_I = _MF_J;
		} while (_MF_J < 136);}
		FlagH = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 24306, ((byte)0), 8);
		ElapsedHundredths = 0U;
		_MF_W[24708] = ((byte)0);
		FlagI = ((byte)0);
		FlagJ = ((byte)3);
		FlagK = ((byte)0);
		ShortB = ((ushort)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 25240, _MF_L, 2378, 56);
		// A new 16-byte array is allocated and then zeroed. The zeroing loop only repeats what the
		// allocation already guarantees.
		api = new byte[16];
		{int _MF_I = 0;
		int _MF_J;
		do {
		api[_MF_I] = ((byte)0);
		_MF_J = _MF_I + 1;
		_MF_I = _MF_J;
		} while (_MF_J < 16);}
		{int _MF_I = 0;
		int _MF_J;
		do {
		_MF_W[25304 + _MF_I] = ((byte)0);
		_MF_J = _MF_I + 11;
		_MF_I = _MF_J;
		} while (_MF_J < 11264);}
		SlotIndex = ((ushort)0);
		SlotCount = ((ushort)0);
		TimeValue = 0U;
		Program.Alphanumeric.CopyBlock(_MF_W, 36849, _MF_L, 2434, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 37107, ((byte)0), 5);
		FlagL = ((byte)0);
		ShortC = ((ushort)0);
		FlagM = ((byte)0);
		app = ((byte)0);
		FlagO = ((byte)0);
		FlagP = ((byte)0);
		FlagQ = ((byte)0);
		FlagR = ((byte)0);
		FlagS = ((byte)0);
		FlagT = ((byte)0);
		Counter32 = 0U;
		FlagU = ((byte)0);
		_MF_W[37208] = ((byte)32);
		Program.Alphanumeric.CopyBlock(_MF_W, 37216, _MF_L, 2437, 4);
		Program.Alphanumeric.CopyBlock(_MF_W, 37224, _MF_L, 130, 2);
		Program.Alphanumeric.CopyBlock(_MF_W, 37228, _MF_L, 2441, 2);
		Program.Alphanumeric.InitBlock(_MF_W, 37232, ((byte)0), 2);
		FlagV = ((byte)1);
		ShortD = ((ushort)0);
		FlagW = ((byte)0);
		FlagX = ((byte)0);
		FlagY = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 38376, ((byte)0), 5);
		FlagZ = ((byte)0);
		FlagAA = ((byte)0);
		BigCounterA = 0UL;
		BigCounterB = 0UL;
		ShortE = ((ushort)0);
		ByteD = ((byte)0);
		Number1 = 0U;
		Number2 = 0U;
		Number3 = 0U;
		ByteE = ((byte)0);
		ByteF = ((byte)0);
		ShortF = ((ushort)0);
		ShortG = ((ushort)0);
		ByteG = ((byte)0);
		ByteH = ((byte)0);
		ShortH = ((ushort)0);
		Limit1 = 0U;
		Limit2 = 0U;
		Number4 = 0U;
		ShortI = ((ushort)0);
		ShortJ = ((ushort)0);
		Number5 = 0U;
		ByteI = ((byte)0);
		ShortK = ((ushort)0);
		ByteJ = ((byte)0);
		ShortL = ((ushort)0);
		ShortM = ((ushort)0);
		Offset1 = 0U;
		Offset2 = 0U;
		arg = 0U;
		Offset4 = 0U;
		_MF_W[42080] = ((byte)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 42096, _MF_L, 2443, 8);
		Offset5 = 0U;
		Offset6 = 0U;
		Offset7 = 0U;
		ShortN = ((ushort)0);
		ByteK = ((byte)0);
		ByteL = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 42184, ((byte)0), 2);
		ByteM = ((byte)0);
		ByteN = ((byte)0);
		ByteO = ((byte)0);
		arr = ((byte)0);
		ByteQ = ((byte)0);
		MatchFlag = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 42448, ((byte)0), 4);
	}
	// These local-storage defaults are refreshed on every call, even after working storage has
	// been set up.
	Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 800, _MF_LITBLOCK, 2451, 2);
	_MF_LCDATA.Value5 = 0U;
	Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1132, _MF_LITBLOCK, 136, 2);
}

/// <summary>
/// Cancel only clears the first-time flag. The next call then reruns full initialisation, which
/// drops the session dictionaries and resets the connection fields to null without closing them.
/// </summary>
public void _MF_CANCEL() {
	if (_MF_FIRST_TIME_1 != 0) {
		_MF_FIRST_TIME_1 = 0;
	}
}

/// <summary>
/// The working-storage array is allocated once per instance, at the same 42456-byte size that
/// initialisation fills.
/// </summary>
public RemoteFileHandler() {
	_MF_FIRST_TIME_1 = 0;
	_MF_WSBLOCK = new byte[42456];
}

/// <summary>
/// With Auto layout the runtime may reorder these fields. All byte-level data lives in _MF_LCBLOCK
/// and the linkage arrays, not in the struct's own layout.
/// </summary>
[StructLayout(LayoutKind.Auto)]
private struct _MF_LCTYPE_1 {
	public byte[] Link01;
	public int Link01Offset;
	public int Work1;
	public int Work2;
	public int Work3;
	public byte[] Link02;
	public int Link02Offset;
	public byte[] Link03;
	public int Link03Offset;
	public byte[] Link04;
	public int Link04Offset;
	public byte[] Link05;
	public int Link05Offset;
	public byte[] Link06;
	public int Link06Offset;
	public byte[] Link07;
	public int Link07Offset;
	public byte[] Link08;
	public int Link08Offset;
	public byte[] Link09;
	public int Link09Offset;
	public byte[] Link10;
	public int Link10Offset;
	public byte[] Link11;
	public int Link11Offset;
	public byte[] Link12;
	public int Link12Offset;
	public byte[] Link13;
	public int Link13Offset;
	public byte[] Link14;
	public int Link14Offset;
	public byte[] Link15;
	public int Link15Offset;
	public byte[] Link16;
	public int Link16Offset;
	public byte[] Link17;
	public int Link17Offset;
	public byte[] Link18;
	public int Link18Offset;
	public byte[] Link19;
	public int Link19Offset;
	public byte[] Link20;
	public int Link20Offset;
	public byte[] Link21;
	public int Link21Offset;
	public byte[] Link22;
	public int Link22Offset;
	public byte[] Link23;
	public int Link23Offset;
	public byte[] Link24;
	public int Link24Offset;
	public byte[] Link25;
	public int Link25Offset;
	public byte[] Link26;
	public int Link26Offset;
	public byte[] Link27;
	public int Link27Offset;
	public byte[] Link28;
	public int Link28Offset;
	public byte[] Link29;
	public int Link29Offset;
	public byte[] Link30;
	public int Link30Offset;
	public byte[] Link31;
	public int Link31Offset;
	public byte[] Link32;
	public int Link32Offset;
	public byte[] Link33;
	public int Link33Offset;
	public byte[] Link34;
	public int Link34Offset;
	public byte[] Link35;
	public int Link35Offset;
	public byte[] Link36;
	public int Link36Offset;
	public byte[] Link37;
	public int Link37Offset;
	/// <summary>
	/// ErrorCode and ErrorResult are only filled by fs_commserr. For fhr_cm they keep their default
	/// of zero.
	/// </summary>
	public uint ErrorCode;
	public uint ErrorResult;
	public byte[] Link38;
	public int Link38Offset;
	public byte[] Link39;
	public int Link39Offset;
	public byte[] Link40;
	public int Link40Offset;
	public byte[] _MF_LINK_CALTAB;
	public int _MF_LNKO_CALTAB;
	public byte[] Link41;
	public int Link41Offset;
	public byte[] Link42;
	public int Link42Offset;
	public byte[] Link43;
	public int Link43Offset;
	public byte[] Link44;
	public int Link44Offset;
	public byte[] Link45;
	public int Link45Offset;
	public byte Flag1;
	public byte Flag2;
	public byte Flag3;
	public byte[] Link46;
	public int Link46Offset;
	public byte[] Link47;
	public int Link47Offset;
	public byte[] Link48;
	public int Link48Offset;
	public byte[] Link49;
	public int Link49Offset;
	public byte[] Link50;
	public int Link50Offset;
	public byte[] Link51;
	public int Link51Offset;
	public byte Flag4;
	public byte[] Link52;
	public int Link52Offset;
	public byte[] Link53;
	public int Link53Offset;
	public byte Flag5;
	public byte[] Link54;
	public int Link54Offset;
	public byte Flag6;
	public byte Flag7;
	public byte[] Link55;
	public int Link55Offset;
	public byte Flag8;
	public byte Flag9;
	public byte Flag10;
	public byte Flag11;
	public byte[] Link56;
	public int Link56Offset;
	public byte[] Link57;
	public int Link57Offset;
	public byte Flag12;
	public byte[] Link58;
	public int Link58Offset;
	public byte[] Link59;
	public int Link59Offset;
	public byte[] Link60;
	public int Link60Offset;
	public byte[] Link61;
	public int Link61Offset;
	public byte[] Link62;
	public int Link62Offset;
	public byte[] Link63;
	public int Link63Offset;
	public byte[] Link64;
	public int Link64Offset;
	public byte[] Link65;
	public int Link65Offset;
	public byte[] Link66;
	public int Link66Offset;
	public byte[] Link67;
	public int Link67Offset;
	public byte[] Link68;
	public int Link68Offset;
	public byte[] Link69;
	public int Link69Offset;
	public byte[] Link70;
	public int Link70Offset;
	public byte Flag13;
	public byte[] Link71;
	public int Link71Offset;
	public byte[] Link72;
	public int Link72Offset;
	public byte[] Link73;
	public int Link73Offset;
	public byte[] Link74;
	public int Link74Offset;
	public byte[] Link75;
	public int Link75Offset;
	public byte[] Link76;
	public int Link76Offset;
	public uint Value1;
	public uint Value2;
	public uint Value3;
	public byte Flag14;
	public uint Value4;
	public byte Flag15;
	public uint Value5;
	public byte Flag16;
	public ushort Short1;
	public uint Value6;
	public uint Value7;
	public byte[] _MF_LCBLOCK;
	/// <summary>
	/// This holds the int value that the entry points return after the PERFORM body sets it. It is
	/// zero if the body never assigns it.
	/// </summary>
	public int _MF_RETTEMP;
}
}
