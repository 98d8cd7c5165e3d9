/*
 * Exposes callable entry points that each lock the instance, enter the run unit, build a fresh
 * local-storage record, copy the caller's arguments into it, run one numbered routine and hand
 * back that record's `_MF_RETTEMP`. Numeric arguments pass in and out through `uint` fields such
 * as `ahi` and `ahn`. Buffer arguments are split into a byte array and a start offset held in
 * field pairs such as `aho`/`ahp`. Private helpers below read and write the shared working-storage
 * block `_MF_WSBLOCK` and instance fields such as `nz`, `ou` and `pb`.
 */
using System;
using System.Threading;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
public partial class gardeLio : IObjectControl
{
/// <summary>
/// Builds the per-call record in a fixed order: allocate the local block, run the data initialiser
/// on the record, then reset the linkage pairs.
/// </summary>
private void PrepareLocalStorage (RunUnitThread runUnit, ref gardeLio._MF_LCTYPE_1 localData)
{
    localData._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 15016);
    _MF_INITDAT_0000015A(ref localData);
    // Clearing runs last, so every linkage pair starts as null/0 and an entry point sets only the
    // pairs its own parameters map to.
    ClearLinkage(ref localData);
}

/// <summary>
/// Resets each linkage pair, a byte-array field followed by its offset field, to null and 0; the
/// `uint` argument fields `ahi` and `ahn` are not touched here.
/// </summary>
private static void ClearLinkage (ref gardeLio._MF_LCTYPE_1 localData)
{
    localData.ahg = null;
    localData.ahh = 0;
    localData.ahj = null;
    localData.ahk = 0;
    localData.ahl = null;
    localData.ahm = 0;
    localData.aho = null;
    localData.ahp = 0;
    localData.ahr = null;
    localData.ahs = 0;
    localData.aht = null;
    localData.ahu = 0;
    localData.ahv = null;
    localData.ahw = 0;
    localData.ahx = null;
    localData.ahy = 0;
    localData.ahz = null;
    localData.aia = 0;
    localData.aib = null;
    localData.aic = 0;
    localData.aid = null;
    localData.aie = 0;
    localData.aif = null;
    localData.aig = 0;
    localData.aih = null;
    localData.aii = 0;
    localData.ail = null;
    localData.aim = 0;
    localData.ain = null;
    localData.aio = 0;
    localData.aip = null;
    localData.aiq = 0;
    localData.air = null;
    localData.ais = 0;
    localData.ait = null;
    localData.aiu = 0;
    localData.aiv = null;
    localData.aiw = 0;
    localData.aix = null;
    localData.aiy = 0;
    localData.aiz = null;
    localData.aja = 0;
    localData.ajb = null;
    localData.ajc = 0;
    localData.ajg = null;
    localData.ajh = 0;
    localData.aji = null;
    localData.ajj = 0;
    localData.ajk = null;
    localData.ajl = 0;
    localData.ajn = null;
    localData.ajo = 0;
    localData.ajr = null;
    localData.ajs = 0;
    localData.ajt = null;
    localData.aju = 0;
    localData.ajv = null;
    localData.ajw = 0;
    localData.ajy = null;
    localData.ajz = 0;
    localData.aka = null;
    localData.akb = 0;
    localData._MF_LINK_jseb = null;
    localData._MF_LNKO_jseb = 0;
    localData.akc = null;
    localData.akd = 0;
    localData.ake = null;
    localData.akf = 0;
    localData.akg = null;
    localData.akh = 0;
    localData.aki = null;
    localData.akj = 0;
}

/// <summary>
/// Each callable entry point follows this shape; they differ only in which fields the arguments map
/// to and which routine runs.
/// </summary>
[Callable]
public int XFH_TLOGTERMALL (ref uint attr)
{
    // The lock is taken before the try block, so the finally always releases a lock that is held,
    // even when `ProgramEnter` or the routine throws. Calls on the same instance from other
    // threads wait here.
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.ahn = attr;
        _MF_PERFORM_346_314(ref localData);
    }
    finally
    {
        // The lock is released first, then the run unit is exited, on both normal and exceptional
        // paths.
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    // The argument is written back only after a normal return; if anything in the try block
    // throws, the exception propagates and the caller's `attr` keeps its old value.
    attr = localData.ahn;
    return localData._MF_RETTEMP;
}

[Callable]
public int XFH_TLOGTERM (ref uint attr)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.ahn = attr;
        _MF_PERFORM_346_313(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahn;
    return localData._MF_RETTEMP;
}

/// <summary>
/// Here the mapping differs from the single-argument term calls: `attr` goes to `ahi` and `fc` goes
/// to `ahn`, and both are copied back the same way.
/// </summary>
[Callable]
public int XFH_TLOGTERMB (ref uint fc, ref uint attr)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.ahi = attr;
        localData.ahn = fc;
        _MF_PERFORM_346_312(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    fc = localData.ahn;
    return localData._MF_RETTEMP;
}

[Callable]
public int XFH_TLOGENDS (ref uint attr)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.ahi = attr;
        _MF_PERFORM_346_311(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    return localData._MF_RETTEMP;
}

/// <summary>
/// The backup buffer is passed as its byte array and start index in `aho`/`ahp`, so the routine
/// works on the caller's array in place.
/// </summary>
[Callable]
public int XFH_TLOGCOMP (ref uint attr, Reference backup)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.aho = backup.Bytes;
        localData.ahp = backup.Index;
        localData.ahi = attr;
        _MF_PERFORM_346_310(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    return localData._MF_RETTEMP;
}

/// <summary>
/// Three buffers map to three pairs: `originalrec` to `aho`/`ahp`, `rec` to `aib`/`aic` and
/// `backup` to `aiz`/`aja`.
/// </summary>
[Callable]
public int XFH_TLOGCOMC (ref uint attr, Reference backup, Reference rec, Reference originalrec)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.aho = originalrec.Bytes;
        localData.ahp = originalrec.Index;
        localData.aib = rec.Bytes;
        localData.aic = rec.Index;
        localData.aiz = backup.Bytes;
        localData.aja = backup.Index;
        localData.ahi = attr;
        _MF_PERFORM_346_309(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    return localData._MF_RETTEMP;
}

[Callable]
public int XFH_TLOGCOMB (ref uint attr, Reference fcd)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.aho = fcd.Bytes;
        localData.ahp = fcd.Index;
        localData.ahi = attr;
        _MF_PERFORM_346_308(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    return localData._MF_RETTEMP;
}

[Callable]
public int XFH_TLOGROLL (ref uint attr, Reference backup)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.aho = backup.Bytes;
        localData.ahp = backup.Index;
        localData.ahi = attr;
        _MF_PERFORM_346_307(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    return localData._MF_RETTEMP;
}

[Callable]
public int XFH_TLOGROLB (ref uint attr, Reference fcd)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.aho = fcd.Bytes;
        localData.ahp = fcd.Index;
        localData.ahi = attr;
        _MF_PERFORM_346_306(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    attr = localData.ahi;
    return localData._MF_RETTEMP;
}

/// <summary>
/// No `uint` is copied back; the caller sees only the return code and whatever the routine writes
/// through the `tseq` array held in `ajr`/`ajs`.
/// </summary>
[Callable]
public int XFH_TLOGGETSEQ (Reference tseq)
{
    Monitor.Enter(this);
    gardeLio._MF_LCTYPE_1 localData = default(gardeLio._MF_LCTYPE_1);
    RunUnitThread runUnit = default(RunUnitThread);
    try
    {
        runUnit = Control.ProgramEnter(this);
        PrepareLocalStorage(runUnit, ref localData);
        localData.ajr = tseq.Bytes;
        localData.ajs = tseq.Index;
        _MF_PERFORM_346_305(ref localData);
    }
    finally
    {
        Monitor.Exit(this);
        Control.ProgramExit(runUnit);
    }
    return localData._MF_RETTEMP;
}

private void _MF_PERFORM_496014_23 (ref gardeLio._MF_LCTYPE_2 _MF_LCDATA)
{
    byte[] ws = _MF_WSBLOCK;
    // Compares 140 bytes of working storage from offset 20224 with literal data from offset 677; a
    // result of 0 means they match and selects `_60`, any other result selects `_61`.
    if (Alphanumeric.CompareAlphaToAllAlpha(ws, 20224, _MF_LITBLOCK, 677, 140, 1) == 0)
    {
        _MF_PERFORM_496014_60(ref _MF_LCDATA);
    }
    else
    {
        _MF_PERFORM_496014_61(ref _MF_LCDATA);
    }
}

private void _MF_PERFORM_496014_48 (ref gardeLio._MF_LCTYPE_2 _MF_LCDATA)
{
}

private void _MF_PERFORM_496014_8 (ref gardeLio._MF_LCTYPE_2 _MF_LCDATA)
{
    byte[] ws = _MF_WSBLOCK;
    // The first byte is 3, plus 128 when `ww()` is true. For example, with `ww()` true and `ou`
    // equal to 2, bytes 18008–18010 become 131, 0, 0. The sum fits in a byte, so it does not wrap.
    ws[18008] = 3;
    if (ww())
    {
        ws[18008] += 128;
    }
    // Only an `ou` of exactly 1 gives 3; every other value gives 0.
    if (ou == 1)
    {
        ws[18009] = 3;
    }
    else
    {
        ws[18009] = 0;
    }
    ws[18010] = 0;
}

private void _MF_PERFORM_496014_90 (ref gardeLio._MF_LCTYPE_2 _MF_LCDATA)
{
    byte[] ws = _MF_WSBLOCK;
    // Stores the property-get result in `nz` as a `uint`; the input and output areas are all
    // slices of working storage, so the result lands there rather than in locals.
    nz = (uint)ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915u,
        new Reference(ws, 15488, 4, 185122819),
        new Reference(ws, 16344, 271, -1744830464),
        Reference.getNull(),
        new Reference(ws, 16140, 4, 185122819));
}

private void _MF_PERFORM_496014_89 (ref gardeLio._MF_LCTYPE_2 _MF_LCDATA)
{
    _MF_PERFORM_496014_90(ref _MF_LCDATA);
    // `_91` runs only when the call in `_90` has just left `nz` at zero.
    if (nz == 0u)
    {
        _MF_PERFORM_496014_91(ref _MF_LCDATA);
    }
}

private bool wz ()
{
    // True only when `pb` equals 3.
    return pb == 3;
}

private void _MF_CANCEL2 ()
{
    // Clears `_MF_FIRST_TIME_2` back to 0; nothing else in this state is reset here.
    _MF_FIRST_TIME_2 = 0;
}
}
}
