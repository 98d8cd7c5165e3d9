/*
 * Exposes ten callable entry points that each bind the caller's arguments into a fresh local-data
 * record, run a one-time initialization of shared working storage, hand control to one numbered
 * _MF_PERFORM_496014 routine, and then copy scalar results back into the ref parameters. Every
 * call follows the same order: Control.ProgramEnter, initialization, argument binding, the perform
 * routine, Control.ProgramExit in a finally block, copy-back, and return. State shared across
 * calls lives in _MF_WSBLOCK and the instance fields. These are filled only while _MF_FIRST_TIME_2
 * is zero, and _MF_CANCEL2 clears that flag again. All entries return the same four bytes of
 * working storage, read as a signed big-endian integer.
 */
namespace QuabeVex.COBOL.FileHandler {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

public partial class GARDELIO : IObjectControl {

/// <summary>
/// TLOGWRDT binds opCode to the ann/ano pair and passes cblReturnCode through anp. It is the only
/// entry here that routes the return code through anp; the others use ans. Slot meanings therefore
/// differ per entry, and each perform routine must read the slots its own entry fills.
/// </summary>
[CallableAttribute]
public int TLOGWRDT (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
ref ulong cblFeedback, 
Reference logName) {

// A new local-data record is created on every call, so argument bindings never carry over between
// calls. _MF_WSBLOCK and the instance fields do persist across calls.
_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
// ProgramEnter runs before the try, so ProgramExit in the finally is reached only after an enter
// that returned normally.
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
// The record is passed by ref, but the shown initialization body touches only working storage and
// instance fields, and it does so only on the first call after construction or after _MF_CANCEL2.
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
// Every slot pair not bound to a parameter of this entry is set to null with index 0, so the
// perform routine sees only this entry's references.
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = opCode.Bytes;
_MF_LCDATA.ano = opCode.Index;
_MF_LCDATA.anq = null; _MF_LCDATA.anr = 0;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
// Scalar inputs are stored after all reference pairs are bound. Each scalar goes into its own
// field, so the order among these assignments does not affect the result.
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.anp = cblReturnCode;
_MF_LCDATA.ant = cblFeedback;
// Control passes to the perform routine numbered 112, which reads and updates the bound slots.
_MF_PERFORM_496014_112(ref _MF_LCDATA);
}
finally {
// ProgramExit runs whether the perform routine returns or throws, balancing the earlier
// ProgramEnter.
Control.ProgramExit(_MF_RT);
}
// Results are copied back only after the finally block. If the perform routine throws, the
// caller's ref arguments keep the values they had on entry.
loggedOn = _MF_LCDATA.anc;
cblReturnCode = _MF_LCDATA.anp;
cblFeedback = _MF_LCDATA.ant;
// Because + binds tighter than <<, the expression is ((b0<<8)+b1)<<8 and so on, building a
// big-endian value from offsets 15464..15467. Casting b0 to sbyte sign-extends it. Bytes 00 00 01
// 02 give 258, and FF FF FF FE give -2, since -1<<8 plus 255 stays -1 until the last byte adds 254
// to -256. The initialization routine does not write these four bytes.
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGRWDT binds opCode to anq/anr and leaves ann/ano empty. recLocked travels in and out through
/// ank, and the return code uses ans instead of anp.
/// </summary>
[CallableAttribute]
public int TLOGRWDT (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
ref ulong cblFeedback, 
ref byte recLocked, 
Reference logName) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = null; _MF_LCDATA.ano = 0;
_MF_LCDATA.anq = opCode.Bytes;
_MF_LCDATA.anr = opCode.Index;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
_MF_LCDATA.anc = loggedOn;
// ank is a byte slot. Other entries reuse the same slot for commitLockData or emitBlankLine.
_MF_LCDATA.ank = recLocked;
_MF_LCDATA.ans = cblReturnCode;
_MF_LCDATA.ant = cblFeedback;
// Dispatches to perform routine 111. Note that the routine numbers decrease as the entries go down
// the file.
_MF_PERFORM_496014_111(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
// Four values come back, including recLocked, so the perform routine can report the lock state
// through the same byte the caller passed in.
loggedOn = _MF_LCDATA.anc;
recLocked = _MF_LCDATA.ank;
cblReturnCode = _MF_LCDATA.ans;
cblFeedback = _MF_LCDATA.ant;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGDLTE matches TLOGRWDT's opCode and return-code slots, has no lock byte, and passes cblRecLen
/// both ways through anv.
/// </summary>
[CallableAttribute]
public int TLOGDLTE (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
ref ulong cblFeedback, 
ref ulong cblRecLen, 
Reference logName) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = null; _MF_LCDATA.ano = 0;
_MF_LCDATA.anq = opCode.Bytes;
_MF_LCDATA.anr = opCode.Index;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.ans = cblReturnCode;
_MF_LCDATA.ant = cblFeedback;
_MF_LCDATA.anv = cblRecLen;
// Dispatches to perform routine 110.
_MF_PERFORM_496014_110(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
loggedOn = _MF_LCDATA.anc;
cblReturnCode = _MF_LCDATA.ans;
cblFeedback = _MF_LCDATA.ant;
cblRecLen = _MF_LCDATA.anv;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGREWR fills both ann/ano with logRec and anq/anr with opCode. logRecLen goes through anp and
/// cblRecLen through anv, and both are copied back after the call.
/// </summary>
[CallableAttribute]
public int TLOGREWR (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
Reference logRec, 
ref uint logRecLen, 
ref ulong cblFeedback, 
ref ulong cblRecLen, 
Reference logName) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = logRec.Bytes;
_MF_LCDATA.ano = logRec.Index;
_MF_LCDATA.anq = opCode.Bytes;
_MF_LCDATA.anr = opCode.Index;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.anp = logRecLen;
_MF_LCDATA.ans = cblReturnCode;
_MF_LCDATA.ant = cblFeedback;
_MF_LCDATA.anv = cblRecLen;
// Dispatches to perform routine 109.
_MF_PERFORM_496014_109(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
loggedOn = _MF_LCDATA.anc;
logRecLen = _MF_LCDATA.anp;
cblReturnCode = _MF_LCDATA.ans;
cblFeedback = _MF_LCDATA.ant;
cblRecLen = _MF_LCDATA.anv;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGWRTK takes the same record and length slots as TLOGREWR. It replaces cblRecLen with the
/// commitLockData byte in ank, so that byte is returned updated.
/// </summary>
[CallableAttribute]
public int TLOGWRTK (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
Reference logRec, 
ref uint logRecLen, 
ref ulong cblFeedback, 
ref byte commitLockData, 
Reference logName) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = logRec.Bytes;
_MF_LCDATA.ano = logRec.Index;
_MF_LCDATA.anq = opCode.Bytes;
_MF_LCDATA.anr = opCode.Index;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.anp = logRecLen;
_MF_LCDATA.ank = commitLockData;
_MF_LCDATA.ans = cblReturnCode;
_MF_LCDATA.ant = cblFeedback;
// Dispatches to perform routine 108.
_MF_PERFORM_496014_108(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
loggedOn = _MF_LCDATA.anc;
logRecLen = _MF_LCDATA.anp;
commitLockData = _MF_LCDATA.ank;
cblReturnCode = _MF_LCDATA.ans;
cblFeedback = _MF_LCDATA.ant;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGDLTK has no feedback parameter. Its cblRecLen goes into ant, the slot that other entries use
/// for cblFeedback.
/// </summary>
[CallableAttribute]
public int TLOGDLTK (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
ref ulong cblRecLen, 
ref byte commitLockData, 
Reference logName) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = null; _MF_LCDATA.ano = 0;
_MF_LCDATA.anq = opCode.Bytes;
_MF_LCDATA.anr = opCode.Index;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.ans = cblReturnCode;
// ant holds cblRecLen here. A perform routine shared with other entries would read this value as
// feedback.
_MF_LCDATA.ant = cblRecLen;
_MF_LCDATA.ank = commitLockData;
// Dispatches to perform routine 107.
_MF_PERFORM_496014_107(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
loggedOn = _MF_LCDATA.anc;
cblReturnCode = _MF_LCDATA.ans;
cblRecLen = _MF_LCDATA.ant;
commitLockData = _MF_LCDATA.ank;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGREWK is the widest entry, with ten parameters. cblRecLen goes through anu rather than anv,
/// and cblFeedback stays in ant.
/// </summary>
[CallableAttribute]
public int TLOGREWK (ref uint loggedOn, 
Reference fileHandle, 
Reference opCode, 
ref uint cblReturnCode, 
Reference logRec, 
ref uint logRecLen, 
ref ulong cblRecLen, 
ref ulong cblFeedback, 
ref byte commitLockData, 
Reference logName) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = fileHandle.Bytes;
_MF_LCDATA.amz = fileHandle.Index;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = logName.Bytes;
_MF_LCDATA.anf = logName.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = logRec.Bytes;
_MF_LCDATA.ano = logRec.Index;
_MF_LCDATA.anq = opCode.Bytes;
_MF_LCDATA.anr = opCode.Index;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.ank = commitLockData;
_MF_LCDATA.anp = logRecLen;
_MF_LCDATA.ans = cblReturnCode;
_MF_LCDATA.ant = cblFeedback;
_MF_LCDATA.anu = cblRecLen;
// Dispatches to perform routine 106.
_MF_PERFORM_496014_106(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
loggedOn = _MF_LCDATA.anc;
commitLockData = _MF_LCDATA.ank;
logRecLen = _MF_LCDATA.anp;
cblReturnCode = _MF_LCDATA.ans;
cblFeedback = _MF_LCDATA.ant;
cblRecLen = _MF_LCDATA.anu;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGNEWL binds no file handle. cblLineSeq occupies ane/anf, which file entries use for logName,
/// and emitBlankLine goes through ank. loggedOn is not passed, so anc keeps whatever the record
/// holds after creation and initialization.
/// </summary>
[CallableAttribute]
public int TLOGNEWL (Reference cblLineSeq, 
ref byte emitBlankLine) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = null; _MF_LCDATA.amz = 0;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = cblLineSeq.Bytes;
_MF_LCDATA.anf = cblLineSeq.Index;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = null; _MF_LCDATA.ano = 0;
_MF_LCDATA.anq = null; _MF_LCDATA.anr = 0;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
// Setting ank between the pair assignments has no effect on ordering, because it is an independent
// byte field.
_MF_LCDATA.ank = emitBlankLine;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
// Dispatches to perform routine 105. Only emitBlankLine is copied back.
_MF_PERFORM_496014_105(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
emitBlankLine = _MF_LCDATA.ank;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGCHKPNTB binds fileHandle to ani/anj rather than the amy/amz pair used by the other file
/// entries. loggedOn is its only scalar.
/// </summary>
[CallableAttribute]
public int TLOGCHKPNTB (ref uint loggedOn, Reference fileHandle) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = null; _MF_LCDATA.amz = 0;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = null; _MF_LCDATA.anf = 0;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = fileHandle.Bytes;
_MF_LCDATA.anj = fileHandle.Index;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = null; _MF_LCDATA.ano = 0;
_MF_LCDATA.anq = null; _MF_LCDATA.anr = 0;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = null; _MF_LCDATA.aof = 0;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.anc = loggedOn;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
// Dispatches to perform routine 104.
_MF_PERFORM_496014_104(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
loggedOn = _MF_LCDATA.anc;
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}

/// <summary>
/// TLOGGETSEQ binds cblLineSeq to aoe/aof and has no ref scalars, so nothing is copied back. Its
/// outcome reaches the caller through the return value and through that bound reference pair.
/// </summary>
[CallableAttribute]
public int TLOGGETSEQ (Reference cblLineSeq) {

_MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
RunUnitThread _MF_RT = Control.ProgramEnter(this);
try {
_MF_INITDAT_0007918E(ref _MF_LCDATA);
_MF_LCDATA.amy = null; _MF_LCDATA.amz = 0;
_MF_LCDATA.ana = null; _MF_LCDATA.anb = 0;
_MF_LCDATA.ane = null; _MF_LCDATA.anf = 0;
_MF_LCDATA.ang = null; _MF_LCDATA.anh = 0;
_MF_LCDATA.ani = null; _MF_LCDATA.anj = 0;
_MF_LCDATA.anl = null; _MF_LCDATA.anm = 0;
_MF_LCDATA.ann = null; _MF_LCDATA.ano = 0;
_MF_LCDATA.anq = null; _MF_LCDATA.anr = 0;
_MF_LCDATA.anw = null; _MF_LCDATA.anx = 0;
_MF_LCDATA.any = null; _MF_LCDATA.anz = 0;
_MF_LCDATA.aoa = null; _MF_LCDATA.aob = 0;
_MF_LCDATA.aoc = null; _MF_LCDATA.aod = 0;
_MF_LCDATA.aoe = cblLineSeq.Bytes;
_MF_LCDATA.aof = cblLineSeq.Index;
_MF_LCDATA.aog = null; _MF_LCDATA.aoh = 0;
_MF_LCDATA.aoi = null; _MF_LCDATA.aoj = 0;
_MF_LCDATA.aok = null; _MF_LCDATA.aol = 0;
_MF_LCDATA.aom = null; _MF_LCDATA.aon = 0;
_MF_LCDATA.aoo = null; _MF_LCDATA.aop = 0;
_MF_LCDATA.aoq = null; _MF_LCDATA.aor = 0;
_MF_LCDATA.aos = null; _MF_LCDATA.aot = 0;
_MF_LCDATA.aou = null; _MF_LCDATA.aov = 0;
_MF_LCDATA.aox = null; _MF_LCDATA.aoy = 0;
_MF_LCDATA.aoz = null; _MF_LCDATA.apa = 0;
_MF_LCDATA.apb = null; _MF_LCDATA.apc = 0;
// Dispatches to perform routine 103.
_MF_PERFORM_496014_103(ref _MF_LCDATA);
}
finally {
Control.ProgramExit(_MF_RT);
}
return ((((sbyte)_MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465] << 8) + _MF_WSBLOCK[15466] << 8) + _MF_WSBLOCK[15467];
}
/// <summary>
/// Each of wv through wz tests whether a 32-bit unsigned value at a fixed offset equals 1. All five
/// offsets fall inside the 36 bytes zeroed at 17856, so all five are false right after
/// initialization.
/// </summary>
private bool wv () { return Comp5.Load32bitU(_MF_WSBLOCK,17856,4) == 0x00000001; }
private bool ww () { return Comp5.Load32bitU(_MF_WSBLOCK,17864,4) == 0x00000001; }
private bool wx () { return Comp5.Load32bitU(_MF_WSBLOCK,17872,4) == 0x00000001; }
private bool wy () { return Comp5.Load32bitU(_MF_WSBLOCK,17876,4) == 0x00000001; }
private bool wz () { return Comp5.Load32bitU(_MF_WSBLOCK,17880,4) == 0x00000001; }
/// <summary>
/// xa compares the field pc with 3. Initialization sets pc to 0, so xa is false until some other
/// code changes pc.
/// </summary>
private bool xa () { return pc == 3; }
/// <summary>
/// Runs its body only when _MF_FIRST_TIME_2 is zero and sets the flag first. Later calls skip all
/// of this, and working storage keeps whatever the perform routines left in it.
/// </summary>
private void _MF_INITDAT_0007918E(ref _MF_LCTYPE_2 _MF_LCDATA) {
if (_MF_FIRST_TIME_2 == 0) {
	_MF_FIRST_TIME_2 = 1;
	// Fills 13456 bytes starting at 15472, which covers offsets 15472..28927, with 0x20. This must
	// run first, because every later fill and copy here overwrites part of this range.
	Alphanumeric.InitBlock(_MF_WSBLOCK,15472,0x20,0013456);
	// Overwrites the first byte of the range just filled with a fixed value.
	_MF_WSBLOCK[15472] = 0x4c;
	// Clears the next 288 bytes, 15480..15767, back to zero, replacing the fill just made.
	Alphanumeric.InitBlock(_MF_WSBLOCK,15480,0x00,0000288);
	// These copies place literals of 80, 10, 14, 17, 4 and 3 bytes end to end from 15768 to 15901.
	// Each one is taken from the matching offset in _MF_LITBLOCK.
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15768,_MF_LITBLOCK,2711,0000080);
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15848,_MF_LITBLOCK,2791,0000010);
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15864,_MF_LITBLOCK,2801,0000014);
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15878,_MF_LITBLOCK,2815,0000017);
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15895,_MF_LITBLOCK,2832,0000004);
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15899,_MF_LITBLOCK,2836,0000003);
	// Fills 15902..15928 with 0x03. The single byte set after it lands at 15929, directly past
	// this fill.
	Alphanumeric.InitBlock(_MF_WSBLOCK,15902,0x03,0000027);
	_MF_WSBLOCK[15929] = 0x02;
	// Copies the same three-byte literal used at 15899 again, then fills 187 bytes after it with
	// 0x03 up to 16119.
	Alphanumeric.CopyBlock(_MF_WSBLOCK,15930,_MF_LITBLOCK,2836,0000003);
	Alphanumeric.InitBlock(_MF_WSBLOCK,15933,0x03,0000187);
	oa = 0x00000000;
	Alphanumeric.CopyBlock(_MF_WSBLOCK,17628,_MF_LITBLOCK,2839,0000024);
	_MF_WSBLOCK[17668] = 0x01;
	// The three 32-bit stores write fixed constants. 0xfff00000 needs the unchecked cast because
	// it is larger than int.MaxValue.
	Comp5.Store32bit(0x7fffffff,_MF_WSBLOCK,17672);
	Comp5.Store32bit(unchecked((int)0xfff00000),_MF_WSBLOCK,17676);
	Comp5.Store32bit(0x000003ff,_MF_WSBLOCK,17680);
	Alphanumeric.InitBlock(_MF_WSBLOCK,17784,0x00,0000004);
	Alphanumeric.InitBlock(_MF_WSBLOCK,17792,0x00,0000016);
	// These 36 zero bytes at 17856 hold every flag tested by wv through wz.
	Alphanumeric.InitBlock(_MF_WSBLOCK,17856,0x00,0000036);
	Alphanumeric.InitBlock(_MF_WSBLOCK,17900,0x00,0000008);
	Alphanumeric.InitBlock(_MF_WSBLOCK,17912,0x00,0000032);
	ob = 0;
	Alphanumeric.CopyBlock(_MF_WSBLOCK,18013,_MF_LITBLOCK,2863,0000005);
	Alphanumeric.CopyBlock(_MF_WSBLOCK,18019,_MF_LITBLOCK,1104,0000002);
	Alphanumeric.InitBlock(_MF_WSBLOCK,18120,0x00,0000144);
	oc = 0x00000000;
	od = 0x00000000;
	oe = 0x00000000;
	of = 0x00000000;
	og = 0;
	oh = 0;
	// Moves a 7-byte literal into a 260-byte field at 19584. The two lengths are passed separately
	// to the call.
	Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2868,_MF_WSBLOCK,19584,0000007,0000260);
	oi = 0x00000000;
	// oj and ok both start at 7, and oq starts at 1. Nothing in the shown code changes them
	// afterwards.
	oj = 0x00000007;
	ok = 0x00000007;
	Alphanumeric.InitBlock(_MF_WSBLOCK,20224,0x00,0000140);
	Alphanumeric.InitBlock(_MF_WSBLOCK,21032,0x00,0000008);
	ol = 0;
	om = 0;
	oo = 0;
	op = 0x0a;
	Alphanumeric.InitBlock(_MF_WSBLOCK,26920,0x00,0000008);
	oq = 0x00000001;
	os = 0;
	ot = 0;
	ou = 0;
	ov = 0;
	Alphanumeric.InitBlock(_MF_WSBLOCK,27336,0x00,0000008);
	Alphanumeric.InitBlock(_MF_WSBLOCK,27344,0x00,0000008);
	ow = 0x00000000;
	ox = 0;
	oy = 0;
	oz = 0x03;
	pa = 0x00000000;
	pb = 0;
	pc = 0;
	// pd through pv are set to fixed byte values only here. Any code that reads them relies on
	// this routine having run.
	pd = 0x59;
	pe = 0x57;
	pf = 0x41;
	pg = 0x09;
	ph = 0x08;
	pi = 0x2f;
	pj = 0xbe;
	pk = 0x51;
	pl = 0x49;
	pm = 0x51;
	pn = 0x27;
	po = 0x27;
	pp = 0x29;
	pq = 0x27;
	pr = 0x0e;
	ps = 0x2f;
	pt = 0x27;
	pu = 0x27;
	pv = 0x33;
	// This last fill ends at 28927, the final byte covered by the space fill at the start of the
	// routine.
	Alphanumeric.InitBlock(_MF_WSBLOCK,28920,0x00,0000008);
	pw = 0;
	px = 0x00000000;
}}
/// <summary>
/// Clearing the flag makes the next entry call rerun the whole initialization, resetting working
/// storage and the fields listed above.
/// </summary>
private void _MF_CANCEL2 () { _MF_FIRST_TIME_2 = 0; }
}
}
