/*
 * Methods of one partial class that read and write fixed offsets in the shared block _MF_WSBLOCK,
 * with a two-byte status at 0x89e0 that is reset to the literal at _MF_LITBLOCK 0x144; loops
 * continue while the status equals it. _727 clamps the position at 0x91b0 and then either steps up
 * from a lower bound with _734 and _726 or hands a forward scan to _785. _828 sizes a request
 * through _810 and the cached value ro, points aqj/aqk at the address in 0x75f0, and then fills
 * the apj buffer itself, through _830, or through the two calls in _827. The remaining methods set
 * flags, limits and copied defaults.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
public partial class GARDELIO : IObjectControl
{
/// <summary>
/// Scans forward from 0x91b0 toward the upper bound at 0x8a20, with a step length built from 0x920c
/// and 0xfdb8. 0x91a8 keeps the position where the current attempt began: a hit restores it, and a
/// miss moves it on by one. The method returns early on a hit; otherwise it ends when 0x91b0
/// reaches 0x8a20 or the status changes.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_785(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var setPortMembers = _MF_WSBLOCK;
    Comp5.Store32bit(1, setPortMembers, 0x920c);
    Buffer.BlockCopy(setPortMembers, 0x91b0, setPortMembers, 0x91a8, 8);
    setPortMembers[0x924e] = 0x01;
    while (!((Comp5.Load64bitU(setPortMembers, 0x91b0, 8) >= Comp5.Load64bitU(setPortMembers, 0x8a20, 8) || Alphanumeric.CompareAlphaToAlpha(setPortMembers, 0x89e0, _MF_LITBLOCK, 0x144, 2) != 0)))
    {
        _MF_PERFORM_802794_784(ref _MF_LCDATA);
        _MF_PERFORM_802794_786(ref _MF_LCDATA);
        while (!((Alphanumeric.CompareAlphaToAlpha(setPortMembers, 0x89e0, _MF_LITBLOCK, 0x144, 2) != 0)))
        {
            // The step is 0x920c + 0xfdb8, rounded up to a multiple of 4 by the next test. For
            // example, 1 + 6 = 7, 7 & 3 = 3, and 4 - 3 = 1 is added to give 8.
            Comp5.Store32bit((int)(Comp5.Load32bitU(setPortMembers, 0x920c, 4) + Comp5.Load32bitU(setPortMembers, 0xfdb8, 4)), setPortMembers, 0x8a44);
            if ((int)(Comp5.Load32bitU(setPortMembers, 0x8a44, 4) & 0x03) > 0)
            {
                Comp5.Store32bit((int)Comp5.Load32bitU(setPortMembers, 0x8a44, 4) + ((int)(0x04 - (Comp5.Load32bitU(setPortMembers, 0x920c, 4) + Comp5.Load32bitU(setPortMembers, 0xfdb8, 4) & 0x03))), setPortMembers, 0x8a44);
            }
            // Only a step that ends strictly below the upper bound runs _726 and _786 again. A
            // step that reaches or passes the bound leaves the inner loop.
            if (BigDecimal.Compare(BigDecimal.Add(BigDecimal.LoadComp5U(setPortMembers, 0x91b0, 8, 0), BigDecimal.LoadComp5U(setPortMembers, 0x8a44, 4, 0)), BigDecimal.LoadComp5U(setPortMembers, 0x8a20, 8, 0)) < 0)
            {
                _MF_PERFORM_802794_726(ref _MF_LCDATA);
                _MF_PERFORM_802794_786(ref _MF_LCDATA);
            }
            else
            {
                break;
            }
        }
        // && binds tighter than ||, so this reads as (the 0x144 status and the step ends exactly
        // on 0x8a20) or the status equals the literal at 0x43f.
        if (Alphanumeric.CompareAlphaToAlpha(setPortMembers, 0x89e0, _MF_LITBLOCK, 0x144, 2) == 0 && BigDecimal.Compare(BigDecimal.Add(BigDecimal.LoadComp5U(setPortMembers, 0x91b0, 8, 0), BigDecimal.LoadComp5U(setPortMembers, 0x8a44, 4, 0)), BigDecimal.LoadComp5U(setPortMembers, 0x8a20, 8, 0)) == 0 || Alphanumeric.CompareAlphaToAlpha(setPortMembers, 0x89e0, _MF_LITBLOCK, 0x43f, 2) == 0)
        {
            Buffer.BlockCopy(setPortMembers, 0x91a8, setPortMembers, 0x91b0, 8);
            Alphanumeric.CopyBlock(setPortMembers, 0x89e0, _MF_LITBLOCK, 0x144, 2);
            Buffer.BlockCopy(setPortMembers, 0x91b0, setPortMembers, 0xfba8, 8);
            _MF_PERFORM_802794_784(ref _MF_LCDATA);
            return;
        }
        // No hit from this start, so the saved start moves up by one and the scan restarts there
        // with a reset status. The unchecked add wraps silently.
        ulong lhs1389 = unchecked((ulong)1uL);
        ulong rhs1389 = unchecked(Comp5.Load64bitU(setPortMembers, 0x91a8, 8));
        Comp5.Store64bit((Int64)(lhs1389 + rhs1389), setPortMembers, 0x91a8);
        Buffer.BlockCopy(setPortMembers, 0x91a8, setPortMembers, 0x91b0, 8);
        Alphanumeric.CopyBlock(setPortMembers, 0x89e0, _MF_LITBLOCK, 0x144, 2);
    }
}

/// <summary>
/// Works only when byte 0xfdd9 is zero; otherwise it sets 0x924f and calls _726. Flag 4 is kept in
/// 0x89e3, which lies outside the two-byte status at 0x89e0, so the status resets here and in _785
/// leave it intact until it is tested after the search.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_727(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var setbufsiz = _MF_WSBLOCK;
    if (setbufsiz[0xfdd9] == 0x00)
    {
        Alphanumeric.CopyBlock(setbufsiz, 0x89e0, _MF_LITBLOCK, 0x144, 2);
        // A position whose sum with 0x91fc passes 0xfca8 is pulled back: 9800 + 512 > 10000 gives
        // 10000 - 512 = 9488.
        if (BigDecimal.Compare(BigDecimal.Add(BigDecimal.LoadComp5U(setbufsiz, 0x91b0, 8, 0), BigDecimal.LoadComp5U(setbufsiz, 0x91fc, 4, 0)), BigDecimal.LoadComp5U(setbufsiz, 0xfca8, 8, 0)) > 0)
        {
            BigDecimal.StoreComp5S(BigDecimal.Subtract(BigDecimal.LoadComp5U(setbufsiz, 0xfca8, 8, 0), BigDecimal.LoadComp5U(setbufsiz, 0x91fc, 4, 0)), setbufsiz, 0x91b0, 8, 0, 0);
        }
        // A position above 0x91fc moves back by that amount and sets flag 4: 9488 becomes 8976. A
        // position of 512 or less stays and clears the flag.
        if (Comp5.Load64bitU(setbufsiz, 0x91b0, 8) > ((ulong)((Int64)(Comp5.Load32bitU(setbufsiz, 0x91fc, 4)))))
        {
            ulong lhs1436 = unchecked((ulong)Comp5.Load64bitU(setbufsiz, 0x91b0, 8) - Comp5.Load32bitU(setbufsiz, 0x91fc, 4));
            Comp5.Store64bit((Int64)lhs1436, setbufsiz, 0x91b0);
            setbufsiz[0x89e3] = 0x04;
        }
        else
        {
            setbufsiz[0x89e3] = 0x00;
        }
        // When 0xfca8 is 0x80 or less, the status becomes the 0x43f literal. With that status, the
        // walk below is skipped and _785 does no scanning.
        if (Comp5.Load64bitU(setbufsiz, 0x91b0, 8) < 0x80 || Comp5.Load64bitU(setbufsiz, 0x91b0, 8) > Comp5.Load64bitU(setbufsiz, 0xfca8, 8))
        {
            Comp5.Store64bit((Int64)0x80, setbufsiz, 0x91b0);
            setbufsiz[0x89e3] = 0x00;
            if (Comp5.Load64bitU(setbufsiz, 0xfca8, 8) <= 0x80)
            {
                Alphanumeric.CopyBlock(setbufsiz, 0x89e0, _MF_LITBLOCK, 0x43f, 2);
                Buffer.BlockCopy(setbufsiz, 0xfca8, setbufsiz, 0x91b0, 8);
            }
        }
        Buffer.BlockCopy(setbufsiz, 0xfca8, setbufsiz, 0x8a20, 8);
        Comp5.Store64bit((Int64)0x80, setbufsiz, 0x8a30);
        // When byte 0xfc25 is 5, the value at 0xfba8 becomes the upper bound if it lies above the
        // position, and the lower bound otherwise.
        if (setbufsiz[0xfc25] == 0x05)
        {
            if (Comp5.Load64bitU(setbufsiz, 0xfba8, 8) > Comp5.Load64bitU(setbufsiz, 0x91b0, 8))
            {
                Buffer.BlockCopy(setbufsiz, 0xfba8, setbufsiz, 0x8a20, 8);
            }
            else
            {
                Buffer.BlockCopy(setbufsiz, 0xfba8, setbufsiz, 0x8a30, 8);
            }
        }
        // If the gap to the upper bound exceeds the gap to the lower bound, the position is saved
        // in 0x91a8 and the walk restarts from the lower bound up to it. Otherwise _785 scans
        // onward from the position. With position 300 and bounds 128 and 10000, 9700 > 172, so the
        // lower-bound walk runs.
        if (Alphanumeric.CompareAlphaToAlpha(setbufsiz, 0x89e0, _MF_LITBLOCK, 0x144, 2) == 0 && BigDecimal.Compare(BigDecimal.Subtract(BigDecimal.LoadComp5U(setbufsiz, 0x8a20, 8, 0), BigDecimal.LoadComp5U(setbufsiz, 0x91b0, 8, 0)), BigDecimal.Subtract(BigDecimal.LoadComp5U(setbufsiz, 0x91b0, 8, 0), BigDecimal.LoadComp5U(setbufsiz, 0x8a30, 8, 0))) > 0)
        {
            Buffer.BlockCopy(setbufsiz, 0x91b0, setbufsiz, 0x91a8, 8);
            Buffer.BlockCopy(setbufsiz, 0x8a30, setbufsiz, 0x91b0, 8);
            _MF_PERFORM_802794_734(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(setbufsiz, 0x89e0, _MF_LITBLOCK, 0x4ac, 2) == 0)
            {
                _MF_PERFORM_802794_726(ref _MF_LCDATA);
            }
            // This loop ends only when _726 raises 0x91b0 to the saved position or changes the
            // status.
            while (!((Comp5.Load64bitU(setbufsiz, 0x91b0, 8) >= Comp5.Load64bitU(setbufsiz, 0x91a8, 8) || Alphanumeric.CompareAlphaToAlpha(setbufsiz, 0x89e0, _MF_LITBLOCK, 0x144, 2) != 0)))
            {
                _MF_PERFORM_802794_726(ref _MF_LCDATA);
            }
        }
        else
        {
            _MF_PERFORM_802794_785(ref _MF_LCDATA);
        }
        if ((setbufsiz[0x89e3] & 0x04) == 0x04)
        {
            _MF_PERFORM_802794_726(ref _MF_LCDATA);
        }
        _MF_PERFORM_802794_786(ref _MF_LCDATA);
    }
    else
    {
        setbufsiz[0x924f] = 0x01;
        _MF_PERFORM_802794_726(ref _MF_LCDATA);
    }
}

/// <summary>
/// Runs CBL_DBCS_EBC_2_ASC_STRIPSOSI from apj into aqj. When its result equals the 4-byte literal
/// at _MF_LITBLOCK 0, it runs CBL_DBCS_ASC_ADDSOSI from aqj back into apj. The source length is
/// kept big-endian in 0x8b50..0x8b53, so 300 is stored as 00 00 01 2C. 0x8b24, which is cleared
/// first and passed by reference, supplies the second call's source length. Each result is stored
/// big-endian at 0x3c68.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_827(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var waitCond = _MF_WSBLOCK;
    Alphanumeric.CopyBlock(waitCond, 0x8b24, _MF_LITBLOCK, 0x0, 4);
    var NumberOfBytesProcessedResult12871 = SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464), (UInt32)((((UInt32)(waitCond[0x8b50]) * 0x100) + (UInt32)(waitCond[0x8b51])) * 0x100 + (UInt32)(waitCond[0x8b52])) * 0x100 + (UInt32)(waitCond[0x8b53]), new Reference(_MF_LCDATA.aqj, _MF_LCDATA.aqk, 4096, -1744830464), Comp5.Load32bitU(waitCond, 0x8b20, 4), new Reference(waitCond, 0x8b24, 4, 185122819));
    waitCond[0x3c6b] = (Byte)NumberOfBytesProcessedResult12871;
    waitCond[0x3c6a] = (Byte)(NumberOfBytesProcessedResult12871 >> 8);
    waitCond[0x3c69] = (Byte)(NumberOfBytesProcessedResult12871 >> 16);
    waitCond[0x3c68] = (Byte)(NumberOfBytesProcessedResult12871 >> 24);
    if (Alphanumeric.CompareAlphaToAlpha(waitCond, 0x3c68, _MF_LITBLOCK, 0x0, 4) == 0)
    {
        var tmpOctal671 = (UInt32)Comp5.Load32bitU(waitCond, 0x8b24, 4);
        waitCond[0x8b53] = (Byte)tmpOctal671;
        waitCond[0x8b52] = (Byte)(tmpOctal671 >> 8);
        waitCond[0x8b51] = (Byte)(tmpOctal671 >> 16);
        waitCond[0x8b50] = (Byte)(tmpOctal671 >> 24);
        Alphanumeric.CopyBlock(waitCond, 0x8b24, _MF_LITBLOCK, 0x0, 4);
        var NumberOfBytesProcessedResult12872 = SOSIAPI.CBL_DBCS_ASC_ADDSOSI(new Reference(_MF_LCDATA.aqj, _MF_LCDATA.aqk, 4096, -1744830464), (UInt32)((((UInt32)(waitCond[0x8b50]) * 0x100) + (UInt32)(waitCond[0x8b51])) * 0x100 + (UInt32)(waitCond[0x8b52])) * 0x100 + (UInt32)(waitCond[0x8b53]), new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464), Comp5.Load32bitU(waitCond, 0x8b20, 4), new Reference(waitCond, 0x8b24, 4, 185122819));
        waitCond[0x3c6b] = (Byte)NumberOfBytesProcessedResult12872;
        waitCond[0x3c6a] = (Byte)(NumberOfBytesProcessedResult12872 >> 8);
        waitCond[0x3c69] = (Byte)(NumberOfBytesProcessedResult12872 >> 16);
        waitCond[0x3c68] = (Byte)(NumberOfBytesProcessedResult12872 >> 24);
    }
}

/// <summary>
/// Fills apj with 0x40 for the length at 0x8a40, then scans aqj backward from its last byte.
/// Finding byte 0x0f first copies the whole length; finding byte 0x0e first copies a shortened
/// prefix. If neither byte occurs, or the length is zero, apj keeps only the fill.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_830(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var doPortions = _MF_WSBLOCK;
    Alphanumeric.InitBlock(_MF_LCDATA.apj, _MF_LCDATA.apk, (byte)0x40, (Int32)(Comp5.Load32bitU(doPortions, 0x8a40, 4)));
    Buffer.BlockCopy(doPortions, 0x8a40, doPortions, 0x8a98, 4);
    Buffer.BlockCopy(doPortions, 0x8a98, doPortions, 0x8a9c, 4);
    while (!((Comp5.Load32bitU(doPortions, 0x8a9c, 4) == 0x00)))
    {
        var tmpRef1322 = unchecked((int)(Comp5.Load32bitU(doPortions, 0x8a9c, 4)) - 0x1);
        var num172 = _MF_LCDATA.aqk + tmpRef1322;
        var src172 = _MF_LCDATA.aqj;
        var dst172 = _MF_LCDATA.apj;
        var item1322 = _MF_LCDATA.apk;
        var num173 = (Int32)(Comp5.Load32bitU(doPortions, 0x8a98, 4));
        if (src172[num172] == 0xf)
        {
            Buffer.BlockCopy(src172, _MF_LCDATA.aqk, dst172, item1322, num173);
            return;
        }
        if (src172[num172] == 0xe)
        {
            // A 0x0e in the last position is dropped, and all bytes before it are copied.
            if (Comp5.Load32bitU(doPortions, 0x8a9c, 4) == Comp5.Load32bitU(doPortions, 0x8a98, 4))
            {
                Comp5.Store32bit(-1 + (Int32)(Comp5.Load32bitU(doPortions, 0x8a9c, 4)), doPortions, 0x8aa0);
            }
            else
            {
                // Otherwise the bytes after the 0x0e are cut to an even count, and the literal
                // byte at _MF_LITBLOCK 0x1d8 goes right after them. For length 10 with counter 5:
                // 10-5-1 = 4, halved is 2, doubled is 4, plus 5 gives 9, so index 9 gets the
                // literal and 9 bytes are copied.
                Buffer.BlockCopy(doPortions, 0x8a98, doPortions, 0x8aa0, 4);
                Comp5.Store32bit(-1 + ((Int32)(Comp5.Load32bitU(doPortions, 0x8aa0, 4) - Comp5.Load32bitU(doPortions, 0x8a9c, 4))), doPortions, 0x8aa0);
                Comp5.Store32bit((Int32)(Comp5.Load32bitU(doPortions, 0x8aa0, 4) / 0x2), doPortions, 0x8aa0);
                Comp5.Store64bitS((Int64)(2L * Comp5.Load32bitU(doPortions, 0x8aa0, 4)), doPortions, 0x8aa0, 4);
                Comp5.Store32bit(1 + (Int32)((Comp5.Load32bitU(doPortions, 0x8aa0, 4) + Comp5.Load32bitU(doPortions, 0x8a9c, 4)) - 0x1), doPortions, 0x8aa0);
                var item1353 = _MF_LITBLOCK;
                var num177 = 0x1d8;
                var dst177 = _MF_LCDATA.apj;
                var num179 = (Int32)(Comp5.Load32bitU(doPortions, 0x8aa0, 4)) + 1 - 1;
                Buffer.BlockCopy(item1353, num177, dst177, _MF_LCDATA.apk + num179, 1);
            }
            // The copy stops below index 0x8aa0, so the literal written at that index survives.
            Buffer.BlockCopy(_MF_LCDATA.aqj, _MF_LCDATA.aqk, _MF_LCDATA.apj, _MF_LCDATA.apk, (Int32)(Comp5.Load32bitU(doPortions, 0x8aa0, 4)));
            return;
        }
        Comp5.Store32bit(-1 + (Int32)(Comp5.Load32bitU(doPortions, 0x8a9c, 4)), doPortions, 0x8a9c);
    }
}

/// <summary>
/// When ro is nonzero, this copies 0x75f0 into 0x8a68, calls _174 and zeroes ro, so a repeat call
/// does nothing.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_988(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var addVertex = _MF_WSBLOCK;
    if (ro != 0x00)
    {
        Comp5.Store64bit((Int64)Comp5.Load64bitU(addVertex, 0x75f0, 8), addVertex, 0x8a68);
        _MF_PERFORM_802794_174(ref _MF_LCDATA);
        ro = 0x00;
    }
}

/// <summary>
/// Does nothing unless the request in 0x8a44 exceeds ro. The request is parked in 0x8af0 across
/// _988 and _36. With the 0x144 status afterwards, ro takes the value 0x8a44 then holds, the
/// request is put back, and 0x8a68 becomes the address in 0x75f0. Any other status zeroes ro.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_810(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var doBook = _MF_WSBLOCK;
    if (Comp5.Load32bitU(doBook, 0x8a44, 4) > ro)
    {
        Buffer.BlockCopy(doBook, 0x8a44, doBook, 0x8af0, 4);
        _MF_PERFORM_802794_988(ref _MF_LCDATA);
        _MF_PERFORM_802794_36(ref _MF_LCDATA);
        if (Alphanumeric.CompareAlphaToAlpha(doBook, 0x89e0, _MF_LITBLOCK, 0x144, 2) == 0)
        {
            ro = (UInt32)(Comp5.Load32bitU(doBook, 0x8a44, 4));
            Buffer.BlockCopy(doBook, 0x8af0, doBook, 0x8a44, 4);
            Comp5.Store64bit((Int64)Comp5.Load64bitU(doBook, 0x8a68, 8), doBook, 0x75f0);
        }
        else
        {
            ro = 0x00;
        }
    }
}

/// <summary>
/// Builds apj from data at the address in 0x75f0. If byte 0x8b54 equals 0x71e9, the size grows and
/// the data pass through _829; if it equals 0x71e8, _827 runs instead. Other values only reset
/// aqj/aqk.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_828(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var logFailCondition1367 = _MF_WSBLOCK;
    Buffer.BlockCopy(logFailCondition1367, 0x8a40, logFailCondition1367, 0x8b20, 4);
    if (logFailCondition1367[0x8b54] == logFailCondition1367[0x71e9])
    {
        // The size is length + ((length + 1) / 3) * 2 with integer division: 100 gives 101 / 3 =
        // 33, then 66, for a size of 166.
        Comp5.Store32bit((Int32)(1 + ((Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8b20, 4)))), logFailCondition1367, 0x8a98);
        Comp5.Store32bit((Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8a98, 4) / 0x3), logFailCondition1367, 0x8a9c);
        Comp5.Store32bit((Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8a9c, 4)) * 0x2, logFailCondition1367, 0x8a9c);
        Comp5.Store32bit((Int32)((Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8b20, 4)) + ((Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8a9c, 4)))), logFailCondition1367, 0x8b20);
    }
    // 0x8b54 is saved and restored around _810, so the tests below see its value on entry.
    logFailCondition1367[0x8b28] = logFailCondition1367[0x8b54];
    Buffer.BlockCopy(logFailCondition1367, 0x8b20, logFailCondition1367, 0x8a44, 4);
    _MF_PERFORM_802794_810(ref _MF_LCDATA);
    logFailCondition1367[0x8b54] = logFailCondition1367[0x8b28];
    var proc171 = (UInt32)Comp5.Load32bitU(logFailCondition1367, 0x8a40, 4);
    logFailCondition1367[0x8b53] = (Byte)proc171;
    logFailCondition1367[0x8b52] = (Byte)(proc171 >> 8);
    logFailCondition1367[0x8b51] = (Byte)(proc171 >> 16);
    logFailCondition1367[0x8b50] = (Byte)(proc171 >> 24);
    // aqj/aqk is taken after _810, which may have replaced the address in 0x75f0.
    var proc172 = Reference.GetReference((Int64)(Comp5.Load64bitU(logFailCondition1367, 0x75f0, 8)), 0, this);
    _MF_LCDATA.aqj = proc172.Bytes;
    _MF_LCDATA.aqk = proc172.Index;
    if (logFailCondition1367[0x8b54] == logFailCondition1367[0x71e9])
    {
        _MF_PERFORM_802794_829(ref _MF_LCDATA);
        // A result other than the literal at 0 retries _829 once with the big-endian length one
        // smaller.
        if (Alphanumeric.CompareAlphaToAlpha(logFailCondition1367, 0x3c68, _MF_LITBLOCK, 0x0, 4) != 0)
        {
            var TempMemBlock1367 = (Int32)((((UInt32)(logFailCondition1367[0x8b50]) * 0x100 + (UInt32)(logFailCondition1367[0x8b51])) * 0x100 + (UInt32)(logFailCondition1367[0x8b52])) * 0x100 + (UInt32)(logFailCondition1367[0x8b53]) - 0x1);
            logFailCondition1367[0x8b53] = (Byte)TempMemBlock1367;
            logFailCondition1367[0x8b52] = (Byte)(TempMemBlock1367 >> 8);
            logFailCondition1367[0x8b51] = (Byte)(TempMemBlock1367 >> 16);
            logFailCondition1367[0x8b50] = (Byte)(TempMemBlock1367 >> 24);
            _MF_PERFORM_802794_829(ref _MF_LCDATA);
        }
        if (Alphanumeric.CompareAlphaToAlpha(logFailCondition1367, 0x3c68, _MF_LITBLOCK, 0x0, 4) == 0)
        {
            // If the count in 0x8b24 exceeds 0xfd18, _830 builds apj and 0x920c takes 0xfd18.
            // Otherwise, 0x8b24 bytes of aqj are moved into the 0x8a40-byte field.
            if (Comp5.Load32bitU(logFailCondition1367, 0x8b24, 4) > Comp5.Load32bitU(logFailCondition1367, 0xfd18, 4))
            {
                _MF_PERFORM_802794_830(ref _MF_LCDATA);
                Buffer.BlockCopy(logFailCondition1367, 0xfd18, logFailCondition1367, 0x920c, 4);
            }
            else
            {
                Alphanumeric.InitBlock(_MF_LCDATA.apj, _MF_LCDATA.apk, (byte)0x40, (Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8a40, 4)));
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aqj, _MF_LCDATA.aqk, _MF_LCDATA.apj, _MF_LCDATA.apk, (Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8b24, 4)), (Int32)(Comp5.Load32bitU(logFailCondition1367, 0x8a40, 4)));
            }
        }
        return;
    }
    if (logFailCondition1367[0x8b54] == logFailCondition1367[0x71e8])
    {
        _MF_PERFORM_802794_827(ref _MF_LCDATA);
    }
}

/// <summary>
/// Byte 0x8add ends as 0xfc42 when 0xfc43 is 1. Otherwise it is 3 when mi and 0xfc42 are both 1 (2
/// plus that 1), and 4 in every other case.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_777(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var doPreviousTier = _MF_WSBLOCK;
    if (doPreviousTier[0xfc43] == 0x01)
    {
        doPreviousTier[0x8add] = doPreviousTier[0xfc42];
        return;
    }
    if (0x01 == mi && doPreviousTier[0xfc42] == 0x01)
    {
        doPreviousTier[0x8add] = 0x02;
        doPreviousTier[0x8add] += doPreviousTier[0xfc42];
        return;
    }
    doPreviousTier[0x8add] = 0x04;
}

/// <summary>
/// Calls _331 with 256 in 0x8a44 and the 8-byte literal at 0xa1e in 0x89f8. 0xfc41 is written only
/// under the 0x144 status afterwards: 1 when art/aru matches the literal at 0xc3c, and 0 otherwise.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_766(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var doSegment = _MF_WSBLOCK;
    Alphanumeric.CopyBlock(doSegment, 0x89f8, _MF_LITBLOCK, 0xa1e, 8);
    Comp5.Store32bit(0x100, doSegment, 0x8a44);
    _MF_PERFORM_802794_331(ref _MF_LCDATA);
    if (Alphanumeric.CompareAlphaToAlpha(doSegment, 0x89e0, _MF_LITBLOCK, 0x144, 2) == 0)
    {
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 0xc3c, 0x32, 0x2a) == 0)
        {
            doSegment[0xfc41] = 0x01;
            return;
        }
        doSegment[0xfc41] = 0x00;
    }
}

/// <summary>
/// A 0xfd90 of 8 is kept, with 0xfd94 cleared and 0xfd9c set to 10. Any other value is replaced by
/// 6, with 0xfd94 = 2 and 0xfd9c = 8. The remaining fields get the same values in both cases.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_207(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var addNeighbor = _MF_WSBLOCK;
    if (Comp5.Load32bitU(addNeighbor, 0xfd90, 4) == 0x08)
    {
        Alphanumeric.CopyBlock(addNeighbor, 0xfd94, _MF_LITBLOCK, 0x0, 4);
        Comp5.Store32bit(0xa, addNeighbor, 0xfd9c);
    }
    else
    {
        Comp5.Store32bit(0x6, addNeighbor, 0xfd90);
        Comp5.Store32bit(0x2, addNeighbor, 0xfd94);
        Comp5.Store32bit(0x8, addNeighbor, 0xfd9c);
    }
    Comp5.Store32bit(0x2, addNeighbor, 0xfd98);
    Comp5.Store32bit(0x7, addNeighbor, 0xfd68);
    Alphanumeric.CopyBlock(addNeighbor, 0xfda0, _MF_LITBLOCK, 0x0, 4);
    Comp5.Store32bit(0x4, addNeighbor, 0xfda4);
    addNeighbor[0xfe37] = 0x01;
    // The size limits of the data and index files (0xfc90, 0xfc98) that 143 and 144 check
    // follow the offset width at 0xfd90: 6 bytes reach 2^48, 8 bytes have no limit.
    Comp5.Store64bit(Comp5.Load32bitU(addNeighbor, 0xfd90, 4) == 0x08 ? -1L : 1L << 48, addNeighbor, 0xfc90);
    Buffer.BlockCopy(addNeighbor, 0xfc90, addNeighbor, 0xfc98, 8);
}

/// <summary>
/// When 0xfd60 is zero, the value at 0x91fc is copied into 0xfd18, 0xfd1c and 0xfd20, and the value
/// at 0x91f8 into 0xfd14. Any other value leaves all four unchanged.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_802794_200(ref _MF_LCTYPE_3 _MF_LCDATA)
{
    var waitFactor = _MF_WSBLOCK;
    if (Comp5.Load32bitU(waitFactor, 0xfd60, 4) == 0x00)
    {
        Buffer.BlockCopy(waitFactor, 0x91fc, waitFactor, 0xfd18, 4);
        Buffer.BlockCopy(waitFactor, 0x91fc, waitFactor, 0xfd1c, 4);
        Buffer.BlockCopy(waitFactor, 0x91fc, waitFactor, 0xfd20, 4);
        Buffer.BlockCopy(waitFactor, 0x91f8, waitFactor, 0xfd14, 4);
    }
}
}
}
