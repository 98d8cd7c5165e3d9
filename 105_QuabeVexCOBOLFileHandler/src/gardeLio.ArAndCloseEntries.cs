/*
 * Exposes ten callable entry points on gardeLio, and all of them follow one pattern. Each takes
 * the instance lock, registers the call with Control.ProgramEnter, allocates and initialises a
 * fresh local block of type _MF_LCTYPE_1, binds the caller's Reference arguments into fixed pairs
 * of byte-array and offset fields in that block, and runs one _MF_PERFORM_346_* routine against
 * it. The listed slot pairs that an entry does not bind are reset to null and 0 after
 * initialisation. Each entry releases in a finally block, Monitor.Exit before Control.ProgramExit,
 * and returns the block's _MF_RETTEMP field. Entries with ref scalars copy them into the block
 * before the routine and back out after the finally.
 */
using System;
using System.Threading;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler {
public partial class gardeLio : IObjectControl {
/// <summary>
/// Binds its four references in argument order into slots ahv/ahw, ahz/aia, aib/aic and aif/aig,
/// then runs _MF_PERFORM_346_344. MF_AR_DELETE_R fills a different set of slots for its own
/// arguments.
/// </summary>
[CallableAttribute()]
public int MF_AR_DELETE_A(Reference param1, Reference param2, Reference param3, Reference param4) {
// The lock is taken on the instance before the try, so all ten entries on one gardeLio object run
// one at a time. Monitor is reentrant, so a nested call from the same thread does not block.
Monitor.Enter(this);
// The block is a value-type local, since its fields are written straight after default() without
// any allocation. Each call therefore works on its own copy, and helpers get it by ref so their
// writes land in this local.
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
// Declared outside the try so the finally can hand it to ProgramExit. If ProgramEnter throws,
// ProgramExit receives this default value.
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
// Must run before AllocateLocalStorage, which takes the RunUnitThread returned here.
_MF_PRIVATE = Control.ProgramEnter(this);
// Every entry in this file requests the same size, 15016, for the one shared block type.
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
// The initialiser runs before the slot assignments below, so the null/0 resets and bindings that
// follow override any value it left in those fields.
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
// Each slot is a byte-array field paired with an int offset. A null array with offset 0 is how an
// entry leaves a slot unbound.
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
// Each Reference is split into its Bytes array and its Index, and the block keeps both so the
// routine can address the caller's data at that offset.
Reference _MF_REF = param1;
_MF_LCBLOCK.ahv = _MF_REF.Bytes;
_MF_LCBLOCK.ahw = _MF_REF.Index;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_REF = param2;
_MF_LCBLOCK.ahz = _MF_REF.Bytes;
_MF_LCBLOCK.aia = _MF_REF.Index;
_MF_REF = param3;
_MF_LCBLOCK.aib = _MF_REF.Bytes;
_MF_LCBLOCK.aic = _MF_REF.Index;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_REF = param4;
_MF_LCBLOCK.aif = _MF_REF.Bytes;
_MF_LCBLOCK.aig = _MF_REF.Index;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// Does the work for this entry. Its result reaches the caller through _MF_RETTEMP and through any
// writes into the bound byte arrays.
_MF_PERFORM_346_344(ref _MF_LCBLOCK);
} finally {
// Runs on both normal return and exception: the lock is released first, then the ProgramEnter
// registration.
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 // Read after the finally; this field lives in the local block, so reading it touches nothing
 // another caller can change even though the lock is gone.
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Binds three references out of argument order: param1 into ahv/ahw, param3 into aib/aic and
/// param2 into aih/aii. The slots ahz/aia and aif/aig, which MF_AR_DELETE_A binds, stay null here,
/// and _MF_PERFORM_346_343 runs against the result.
/// </summary>
[CallableAttribute()]
public int MF_AR_DELETE_R(Reference param1, Reference param2, Reference param3) {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
Reference _MF_REF = param1;
_MF_LCBLOCK.ahv = _MF_REF.Bytes;
_MF_LCBLOCK.ahw = _MF_REF.Index;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_REF = param3;
_MF_LCBLOCK.aib = _MF_REF.Bytes;
_MF_LCBLOCK.aic = _MF_REF.Index;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
// param2 is bound after param3 and lands in aih/aii, the same slot the rename entries fill from
// their param3.
_MF_REF = param2;
_MF_LCBLOCK.aih = _MF_REF.Bytes;
_MF_LCBLOCK.aii = _MF_REF.Index;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// The routine reads the three bound slots; changing which slot an argument goes to changes what it
// reads.
_MF_PERFORM_346_343(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Seven references: param1, param2, param4, param5, param6 and param7 fill ahv/ahw through aif/aig
/// in that order. param3 goes to aih/aii, where MF_AR_DELETE_R puts its param2, and
/// _MF_PERFORM_346_342 runs.
/// </summary>
[CallableAttribute()]
public int MF_AR_RENAME_A(Reference param1, Reference param2, Reference param3, Reference param4, Reference param5, Reference param6, Reference param7) {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
Reference _MF_REF = param1;
_MF_LCBLOCK.ahv = _MF_REF.Bytes;
_MF_LCBLOCK.ahw = _MF_REF.Index;
_MF_REF = param2;
_MF_LCBLOCK.ahx = _MF_REF.Bytes;
_MF_LCBLOCK.ahy = _MF_REF.Index;
_MF_REF = param4;
_MF_LCBLOCK.ahz = _MF_REF.Bytes;
_MF_LCBLOCK.aia = _MF_REF.Index;
_MF_REF = param5;
_MF_LCBLOCK.aib = _MF_REF.Bytes;
_MF_LCBLOCK.aic = _MF_REF.Index;
_MF_REF = param6;
_MF_LCBLOCK.aid = _MF_REF.Bytes;
_MF_LCBLOCK.aie = _MF_REF.Index;
_MF_REF = param7;
_MF_LCBLOCK.aif = _MF_REF.Bytes;
_MF_LCBLOCK.aig = _MF_REF.Index;
// Bound last and out of argument order. The position of these lines does not matter, but the
// target slot does.
_MF_REF = param3;
_MF_LCBLOCK.aih = _MF_REF.Bytes;
_MF_LCBLOCK.aii = _MF_REF.Index;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// Every slot from ahv/ahw to aih/aii is bound before this call, the most of any entry in this
// file.
_MF_PERFORM_346_342(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Same layout as MF_AR_RENAME_A but with ahz/aia and aif/aig left null: param4 goes to aib/aic,
/// param5 to aid/aie and param3 to aih/aii. It runs _MF_PERFORM_346_341.
/// </summary>
[CallableAttribute()]
public int MF_AR_RENAME_R(Reference param1, Reference param2, Reference param3, Reference param4, Reference param5) {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
Reference _MF_REF = param1;
_MF_LCBLOCK.ahv = _MF_REF.Bytes;
_MF_LCBLOCK.ahw = _MF_REF.Index;
_MF_REF = param2;
_MF_LCBLOCK.ahx = _MF_REF.Bytes;
_MF_LCBLOCK.ahy = _MF_REF.Index;
// Left null here, whereas MF_AR_RENAME_A fills this pair from its param4.
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_REF = param4;
_MF_LCBLOCK.aib = _MF_REF.Bytes;
_MF_LCBLOCK.aic = _MF_REF.Index;
_MF_REF = param5;
_MF_LCBLOCK.aid = _MF_REF.Bytes;
_MF_LCBLOCK.aie = _MF_REF.Index;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_REF = param3;
_MF_LCBLOCK.aih = _MF_REF.Bytes;
_MF_LCBLOCK.aii = _MF_REF.Index;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// Sees param1 and param2 in the same slots as MF_AR_RENAME_A, so both rename entries share that
// part of the layout.
_MF_PERFORM_346_341(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Binds its two references into the later slots ajg/ajh (param2) and aji/ajj (param1) and leaves
/// every slot from ahg to ajc null. Three scalars pass by value through block fields and are copied
/// back after the call, which runs _MF_PERFORM_346_340.
/// </summary>
[CallableAttribute()]
public int GARDELIO_VALIDATE_DCB(Reference param1, Reference param2, ref short param3, ref short param4, ref uint param5) {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
_MF_LCBLOCK.ahv = null;
_MF_LCBLOCK.ahw = 0;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_LCBLOCK.aib = null;
_MF_LCBLOCK.aic = 0;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
// param2 is bound before param1, into the earlier of the two slots.
Reference _MF_REF = param2;
_MF_LCBLOCK.ajg = _MF_REF.Bytes;
_MF_LCBLOCK.ajh = _MF_REF.Index;
_MF_REF = param1;
_MF_LCBLOCK.aji = _MF_REF.Bytes;
_MF_LCBLOCK.ajj = _MF_REF.Index;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// The ref scalars are copied in after all slot resets and just before the routine: param4 to ajd,
// param5 to aje and param3 to ajf.
_MF_LCBLOCK.ajd = param4;
_MF_LCBLOCK.aje = param5;
_MF_LCBLOCK.ajf = param3;
_MF_PERFORM_346_340(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
// Reached only on normal return. If the routine throws, the finally still releases, but these
// lines are skipped and the caller's param3, param4 and param5 keep their values. Example: param4
// passed as 5 comes back as whatever the routine left in ajd, which is still 5 if it never wrote
// ajd.
param4 = _MF_LCBLOCK.ajd;
param5 = _MF_LCBLOCK.aje;
param3 = _MF_LCBLOCK.ajf;
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Binds param1 into the first slot ahg/ahh and param2 into ahr/ahs, leaves the other listed slots
/// null, and runs _MF_PERFORM_346_339.
/// </summary>
[CallableAttribute()]
public int XFH_FUNC(Reference param1, Reference param2) {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
// This is the only entry in this file that fills the first slot.
Reference _MF_REF = param1;
_MF_LCBLOCK.ahg = _MF_REF.Bytes;
_MF_LCBLOCK.ahh = _MF_REF.Index;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
// param2 skips ahj/ahk, ahl/ahm and aho/ahp, which stay null.
_MF_REF = param2;
_MF_LCBLOCK.ahr = _MF_REF.Bytes;
_MF_LCBLOCK.ahs = _MF_REF.Index;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
_MF_LCBLOCK.ahv = null;
_MF_LCBLOCK.ahw = 0;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_LCBLOCK.aib = null;
_MF_LCBLOCK.aic = 0;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// Any output reaches the caller only through the two bound byte arrays and _MF_RETTEMP.
_MF_PERFORM_346_339(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Takes no arguments, so every listed slot is null when _MF_PERFORM_346_338 runs.
/// </summary>
[CallableAttribute()]
public int XFH_CLOSE_MVS() {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
_MF_LCBLOCK.ahv = null;
_MF_LCBLOCK.ahw = 0;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_LCBLOCK.aib = null;
_MF_LCBLOCK.aic = 0;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// Its only result is _MF_RETTEMP, since no slot is bound.
_MF_PERFORM_346_338(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Same as XFH_CLOSE_MVS except that level travels through the block field aik and is copied back.
/// It runs _MF_PERFORM_346_337.
/// </summary>
[CallableAttribute()]
public int XFH_CLOSE_MVS_LEVEL(ref uint level) {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
_MF_LCBLOCK.ahv = null;
_MF_LCBLOCK.ahw = 0;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_LCBLOCK.aib = null;
_MF_LCBLOCK.aic = 0;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// Set after the slot resets, just before the routine, so the initialiser cannot overwrite it.
_MF_LCBLOCK.aik = level;
_MF_PERFORM_346_337(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
// Reached only if the routine returns normally. On an exception, level keeps the value the caller
// passed.
level = _MF_LCBLOCK.aik;
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// No arguments, so every listed slot is null and _MF_PERFORM_346_336 runs against a freshly
/// initialised block.
/// </summary>
[CallableAttribute()]
public int XFH_CLOSE_MAPPER() {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
_MF_LCBLOCK.ahv = null;
_MF_LCBLOCK.ahw = 0;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_LCBLOCK.aib = null;
_MF_LCBLOCK.aic = 0;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
_MF_PERFORM_346_336(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 return _MF_LCBLOCK._MF_RETTEMP;
}


/// <summary>
/// Same shape as XFH_CLOSE_MAPPER but runs _MF_PERFORM_346_335. The perform routines called in this
/// file run from 335 to 344, one per entry.
/// </summary>
[CallableAttribute()]
public int FHR_CLOSE() {
Monitor.Enter(this);
_MF_LCTYPE_1 _MF_LCBLOCK = default(_MF_LCTYPE_1);
RunUnitThread _MF_PRIVATE = default(RunUnitThread);
try {
_MF_PRIVATE = Control.ProgramEnter(this);
_MF_LCBLOCK._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PRIVATE, 15016);
_MF_INITDAT_0000015A(ref _MF_LCBLOCK);
_MF_LCBLOCK.ahg = null;
_MF_LCBLOCK.ahh = 0;
_MF_LCBLOCK.ahj = null;
_MF_LCBLOCK.ahk = 0;
_MF_LCBLOCK.ahl = null;
_MF_LCBLOCK.ahm = 0;
_MF_LCBLOCK.aho = null;
_MF_LCBLOCK.ahp = 0;
_MF_LCBLOCK.ahr = null;
_MF_LCBLOCK.ahs = 0;
_MF_LCBLOCK.aht = null;
_MF_LCBLOCK.ahu = 0;
_MF_LCBLOCK.ahv = null;
_MF_LCBLOCK.ahw = 0;
_MF_LCBLOCK.ahx = null;
_MF_LCBLOCK.ahy = 0;
_MF_LCBLOCK.ahz = null;
_MF_LCBLOCK.aia = 0;
_MF_LCBLOCK.aib = null;
_MF_LCBLOCK.aic = 0;
_MF_LCBLOCK.aid = null;
_MF_LCBLOCK.aie = 0;
_MF_LCBLOCK.aif = null;
_MF_LCBLOCK.aig = 0;
_MF_LCBLOCK.aih = null;
_MF_LCBLOCK.aii = 0;
_MF_LCBLOCK.ail = null;
_MF_LCBLOCK.aim = 0;
_MF_LCBLOCK.ain = null;
_MF_LCBLOCK.aio = 0;
_MF_LCBLOCK.aip = null;
_MF_LCBLOCK.aiq = 0;
_MF_LCBLOCK.air = null;
_MF_LCBLOCK.ais = 0;
_MF_LCBLOCK.ait = null;
_MF_LCBLOCK.aiu = 0;
_MF_LCBLOCK.aiv = null;
_MF_LCBLOCK.aiw = 0;
_MF_LCBLOCK.aix = null;
_MF_LCBLOCK.aiy = 0;
_MF_LCBLOCK.aiz = null;
_MF_LCBLOCK.aja = 0;
_MF_LCBLOCK.ajb = null;
_MF_LCBLOCK.ajc = 0;
_MF_LCBLOCK.ajg = null;
_MF_LCBLOCK.ajh = 0;
_MF_LCBLOCK.aji = null;
_MF_LCBLOCK.ajj = 0;
_MF_LCBLOCK.ajk = null;
_MF_LCBLOCK.ajl = 0;
_MF_LCBLOCK.ajn = null;
_MF_LCBLOCK.ajo = 0;
_MF_LCBLOCK.ajr = null;
_MF_LCBLOCK.ajs = 0;
_MF_LCBLOCK.ajt = null;
_MF_LCBLOCK.aju = 0;
_MF_LCBLOCK.ajv = null;
_MF_LCBLOCK.ajw = 0;
_MF_LCBLOCK.ajy = null;
_MF_LCBLOCK.ajz = 0;
_MF_LCBLOCK.aka = null;
_MF_LCBLOCK.akb = 0;
_MF_LCBLOCK._MF_LINK_jseb = null;
_MF_LCBLOCK._MF_LNKO_jseb = 0;
_MF_LCBLOCK.akc = null;
_MF_LCBLOCK.akd = 0;
_MF_LCBLOCK.ake = null;
_MF_LCBLOCK.akf = 0;
_MF_LCBLOCK.akg = null;
_MF_LCBLOCK.akh = 0;
_MF_LCBLOCK.aki = null;
_MF_LCBLOCK.akj = 0;
// The routine gets no caller data, so its behaviour depends only on the initialised block and
// whatever state the instance holds.
_MF_PERFORM_346_335(ref _MF_LCBLOCK);
} finally {
Monitor.Exit(this);
Control.ProgramExit(_MF_PRIVATE);
}
 // Returns the block field, read outside the lock as in the other entries.
 return _MF_LCBLOCK._MF_RETTEMP;
}



}
}
