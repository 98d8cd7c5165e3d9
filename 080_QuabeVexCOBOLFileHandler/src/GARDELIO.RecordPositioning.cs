/*
 * Runs a set of record-positioning steps that share the working-storage byte array _MF_WSBLOCK and
 * pass the _MF_LCDATA structure by reference to every routine they perform. A two-byte status at
 * offset 35296 runs through all of them: steps set it from literal-block constants, and most later
 * steps run only while its first byte is 48, so once a step changes it the remaining work is
 * skipped. Positions move by BlockCopy between fixed 8-byte slots such as 35320, 37296, 40304,
 * 40312 and 40328, and 4-byte lengths move between 35396, 35704, 35712 and 37380. Two paths in
 * _419 pass these slots to TLOGREWK on an instance loaded once through Control.Load and cached,
 * then copy the updated values back.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Stores 2 in byte 37174 and then performs _821; _426 is the same pair with 4, so that
        /// byte is the only difference between the two entry points.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_400(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            _MF_WSBLOCK[37174] = 2;
            this._MF_PERFORM_802794_821(ref _MF_LCDATA);
        }

        /// <summary>
        /// Sets up the working position in 35320 and the status at 35296, then runs follow-up
        /// steps. It rechecks the status before each block because every called step can change it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_392(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // With 37455 set, the position comes from _337 followed by the 8 bytes at 37296 when
            // 65078 is zero; if 65078 is nonzero, the status is set from literal 2963 instead.
            // With 37455 clear, _316 runs first.
            if (_MF_WSBLOCK[37455] != 0)
            {
                if (_MF_WSBLOCK[65078] == 0)
                {
                    this._MF_PERFORM_802794_337(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WSBLOCK, 37296, _MF_WSBLOCK, 35320, 8);
                }
                else
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2963, 2);
                }
            }
            else
            {
                this._MF_PERFORM_802794_316(ref _MF_LCDATA);
                // After _316, a status first byte of 0 is replaced by the literal at 324, and vr
                // is stored as a 64-bit value in the position slot 35320.
                if (_MF_WSBLOCK[35296] == 0)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
                    Comp5.Store64bit((long)this.vr, _MF_WSBLOCK, 35320);
                }
            }
            // _275 and _393 run only when the flag at 64542 is set and the status is still 48.
            if (_MF_WSBLOCK[64542] != 0 && _MF_WSBLOCK[35296] == 48)
            {
                this._MF_PERFORM_802794_275(ref _MF_LCDATA);
                this._MF_PERFORM_802794_393(ref _MF_LCDATA);
            }
            if (_MF_WSBLOCK[35296] == 48)
            {
                // Saves the position in both 40304 and 37296. The 64971 block and the 64540 block
                // further down copy 40304 back into 35320.
                Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 40304, 8);
                Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 37296, 8);
                if (_MF_WSBLOCK[37454] != 0)
                {
                    this._MF_PERFORM_802794_336(ref _MF_LCDATA);
                }
            }
            // With 64971 nonzero, the value 1 together with a set 64540 selects _394. Any other
            // nonzero value, or 1 with 64540 clear, selects _395.
            if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[64971] != 0)
            {
                if (_MF_WSBLOCK[64971] == 1 && _MF_WSBLOCK[64540] != 0)
                {
                    this._MF_PERFORM_802794_394(ref _MF_LCDATA);
                }
                else
                {
                    this._MF_PERFORM_802794_395(ref _MF_LCDATA);
                }
            }
            if (_MF_WSBLOCK[35296] == 48)
            {
                this._MF_PERFORM_802794_177(ref _MF_LCDATA);
                // Copies the 4 bytes at 35412 into 35724 after _177. 35724 is the slot that _419
                // later passes as param4 to TLOGREWK.
                Buffer.BlockCopy(_MF_WSBLOCK, 35412, _MF_WSBLOCK, 35724, 4);
                // All five conditions must hold: status 48, flag 65078 set, byte 64545 at most 1,
                // a nonzero unsigned 32-bit value at 64512, and 37455 clear.
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[65078] != 0 && _MF_WSBLOCK[64545] <= 1 && Comp5.Load32bitU(_MF_WSBLOCK, 64512, 4) != 0 && _MF_WSBLOCK[37455] == 0)
                {
                    this._MF_PERFORM_802794_127(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_283(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_291(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_343(ref _MF_LCDATA);
                    // The status test is inverted here. A first byte of 0 after _343 is replaced
                    // by literal 324. Any other value sets 64362 to 1, runs _396 and replaces the
                    // status with literal 2881, which stops the 48-gated steps that follow.
                    if (_MF_WSBLOCK[35296] == 0)
                    {
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
                    }
                    else
                    {
                        _MF_WSBLOCK[64362] = 1;
                        this._MF_PERFORM_802794_396(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2881, 2);
                    }
                }
                if (_MF_WSBLOCK[35296] == 48)
                {
                    this._MF_PERFORM_802794_397(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_180(ref _MF_LCDATA);
                    // _170 runs unless byte 64992 equals 1. _171 follows it only when 64980 is 0
                    // or 1 and 37043 is clear.
                    if (_MF_WSBLOCK[64992] != 1)
                    {
                        this._MF_PERFORM_802794_170(ref _MF_LCDATA);
                        if (_MF_WSBLOCK[64980] <= 1 && _MF_WSBLOCK[37043] == 0)
                        {
                            this._MF_PERFORM_802794_171(ref _MF_LCDATA);
                        }
                    }
                }
                // Any status other than 48 at this point stores 255 in byte 64550.
                if (_MF_WSBLOCK[35296] != 48)
                {
                    _MF_WSBLOCK[64550] = 255;
                }
                // This block is entered when 64971 is set, 64540 is clear, 37039 is set and bit
                // 0x40 of 37449 is clear. 35320 is rebuilt either by _339 or from the copy saved
                // in 40304, and then _398 runs.
                if (_MF_WSBLOCK[64971] != 0 && _MF_WSBLOCK[64540] == 0 && _MF_WSBLOCK[37039] != 0 && (_MF_WSBLOCK[37449] & 64) == 0)
                {
                    if (_MF_WSBLOCK[65078] != 0)
                    {
                        this._MF_PERFORM_802794_339(ref _MF_LCDATA);
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_WSBLOCK, 40304, _MF_WSBLOCK, 35320, 8);
                    }
                    this._MF_PERFORM_802794_398(ref _MF_LCDATA);
                    _MF_WSBLOCK[37038] = 0;
                    // The position is compared, as unsigned 64-bit values, with 64456 and with
                    // 64760. A match clears 64547 or 64972 respectively, and both can be cleared
                    // on the same pass.
                    if (Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) == Comp5.Load64bitU(_MF_WSBLOCK, 64456, 8))
                    {
                        _MF_WSBLOCK[64547] = 0;
                    }
                    if (Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) == Comp5.Load64bitU(_MF_WSBLOCK, 64760, 8))
                    {
                        _MF_WSBLOCK[64972] = 0;
                    }
                }
            }
            // With 64540 set, 35320 is restored from 40304 before _399 (which runs only when 65078
            // is set) and _400. Those steps therefore see the saved position, not whatever the
            // intervening steps left in 35320.
            if (_MF_WSBLOCK[64540] != 0 && _MF_WSBLOCK[35296] == 48)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 40304, _MF_WSBLOCK, 35320, 8);
                if (_MF_WSBLOCK[65078] != 0)
                {
                    this._MF_PERFORM_802794_399(ref _MF_LCDATA);
                }
                this._MF_PERFORM_802794_400(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Runs _391 and then dispatches to _258, _39 and _392 in that order. A 65152 value of 11
        /// turns a 48 status into literal 1196, which also blocks _258 and _392 because both need
        /// 48. _39 depends only on flag 37095 and runs whatever the status.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_59(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            this._MF_PERFORM_802794_391(ref _MF_LCDATA);
            if (_MF_WSBLOCK[65152] == 11 && _MF_WSBLOCK[35296] == 48)
            {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
            }
            if (_MF_WSBLOCK[64971] != 0 && _MF_WSBLOCK[35296] == 48)
            {
                // Both callers of _258 in this code fill the 32-bit slot 37072 first: this one
                // with 2, and _272 with the 4 bytes from 64956.
                Comp5.Store32bit(2, _MF_WSBLOCK, 37072);
                this._MF_PERFORM_802794_258(ref _MF_LCDATA);
            }
            if (_MF_WSBLOCK[37095] != 0)
            {
                this._MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            if (_MF_WSBLOCK[35296] == 48)
            {
                this._MF_PERFORM_802794_392(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Computes positions for the lengths at 35712 and 35704 by copying each into 37380,
        /// performing _429 and reading the result from 35320. When byte 64541 is 1, the results go
        /// to 40312 and 40328 and may be handed to TLOGREWK. Otherwise 37043, vd, 64540 and the
        /// length comparisons decide whether _429, _172 and _430 run. The method ends by copying
        /// 35712 into 35720 and 40312 into 35696.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_419(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            _MF_WSBLOCK[35737] = 0;
            _MF_WSBLOCK[35739] = 0;
            if (_MF_WSBLOCK[64541] == 1)
            {
                // If the unsigned value at 35712 exceeds either 35716 or 35704, it is sent through
                // _429, the resulting 35320 is saved in 40312, and 35738 is set. For example,
                // 35712=10 with 35716=8 takes this branch even when 35704 is larger.
                if (Comp5.Load32bitU(_MF_WSBLOCK, 35712, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 35716, 4) || Comp5.Load32bitU(_MF_WSBLOCK, 35712, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 35704, 4))
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 35712, _MF_WSBLOCK, 37380, 4);
                    this._MF_PERFORM_802794_429(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 40312, 8);
                    _MF_WSBLOCK[35738] = 1;
                }
                // On this branch the length at 35704 always goes through _429, and the resulting
                // 35320 is kept both in rt and in 40328.
                Buffer.BlockCopy(_MF_WSBLOCK, 35704, _MF_WSBLOCK, 37380, 4);
                this._MF_PERFORM_802794_429(ref _MF_LCDATA);
                this.rt = Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
                Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 40328, 8);
                // TLOGREWK is called here only with status 48, 65078 clear and se equal to 0.
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[65078] == 0 && 0 == this.se)
                {
                    uint param1;
                    uint param4;
                    uint param6;
                    ulong param7;
                    ulong param8;
                    // When 64990 is set and bit 8 of 37460 is set, the apz/aqa and apj/apk
                    // references are saved as 64-bit values at 35600 and 35608. The 4-byte values
                    // at 35724 and 37376 are saved in 35468 and 35464. The references are then
                    // replaced by ones built from 30184 and 30176, and the matching block after
                    // the call restores all four.
                    if (_MF_WSBLOCK[64990] != 0 && (_MF_WSBLOCK[37460] & 8) == 8 && _MF_WSBLOCK[35296] == 48)
                    {
                        Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.apz, _MF_LCDATA.aqa, 0, this), _MF_WSBLOCK, 35600);
                        Buffer.BlockCopy(_MF_WSBLOCK, 35724, _MF_WSBLOCK, 35468, 4);
                        Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 30184, 8), 0, this);
                        _MF_LCDATA.apz = reference.Bytes;
                        _MF_LCDATA.aqa = reference.Index;
                        // 35724 takes the unsigned 16-bit value at 35574 widened to 32 bits, and
                        // 37376 takes the 4 bytes at 35708 a few steps below.
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 35574, 2), _MF_WSBLOCK, 35724);
                        Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.apj, _MF_LCDATA.apk, 0, this), _MF_WSBLOCK, 35608);
                        Buffer.BlockCopy(_MF_WSBLOCK, 37376, _MF_WSBLOCK, 35464, 4);
                        reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 30176, 8), 0, this);
                        _MF_LCDATA.apj = reference.Bytes;
                        _MF_LCDATA.apk = reference.Index;
                        Buffer.BlockCopy(_MF_WSBLOCK, 35708, _MF_WSBLOCK, 37376, 4);
                    }
                    // When sd equals 1, the 8 bytes at 30000 are saved in 35592 and replaced by
                    // the 8 bytes found 14 bytes past the apl/apm reference. The saved value goes
                    // back into 30000 right after the call.
                    if (1 == this.sd)
                    {
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 30000, 8), _MF_WSBLOCK, 35592);
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.apl, _MF_LCDATA.apm + 14, 8), _MF_WSBLOCK, 30000);
                    }
                    IObjectControl _MF_TEMP_73;
                    // The called instance comes from Control.Load on first use and is cached in
                    // _MF_CIPTR_48, so later calls reuse it. The second call site below keeps its
                    // own cache in _MF_CIPTR_49.
                    if ((_MF_TEMP_73 = this._MF_CIPTR_48) == null)
                    {
                        _MF_TEMP_73 = this._MF_CIPTR_48 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }
                    GARDELIO _MF_LV_CITABLE = (GARDELIO)_MF_TEMP_73;
                    // Numeric arguments are loaded from working storage into locals, passed by
                    // ref, and stored back afterwards. The buffer arguments are Reference wrappers
                    // over 30000, the apz and apj positions, and 39896.
                    param1 = Comp5.Load32bitU(_MF_WSBLOCK, 64496, 4);
                    Reference _MF_LC0 = new Reference(_MF_WSBLOCK, 30000, 8, -1627389952);
                    Reference _MF_LC1 = new Reference(_MF_LCDATA.apz, _MF_LCDATA.aqa, 4096, -1744830464);
                    param4 = Comp5.Load32bitU(_MF_WSBLOCK, 35724, 4);
                    Reference _MF_LC2 = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464);
                    param6 = Comp5.Load32bitU(_MF_WSBLOCK, 37376, 4);
                    param7 = Comp5.Load64bitU(_MF_WSBLOCK, 40328, 8);
                    param8 = Comp5.Load64bitU(_MF_WSBLOCK, 40304, 8);
                    // Byte 64541 is passed by ref directly into the array, so the callee can
                    // change the very byte this method tested to choose its branch.
                    int _MF_CITEMP_75 = _MF_LV_CITABLE.TLOGREWK(ref param1, _MF_LC0, _MF_LC1, ref param4, _MF_LC2, ref param6, ref param7, ref param8, ref _MF_WSBLOCK[64541], new Reference(_MF_WSBLOCK, 39896, 14, -1744830464));
                    // Stores the int result big-endian in bytes 15464 to 15467, with the lowest
                    // byte last; for example, 0x00000102 leaves 00 00 01 02. Each assignment also
                    // shifts the temporary right by 8 for the next byte.
                    _MF_WSBLOCK[15467] = (byte)_MF_CITEMP_75;
                    _MF_WSBLOCK[15466] = (byte)(_MF_CITEMP_75 = _MF_CITEMP_75 >> 8);
                    _MF_WSBLOCK[15465] = (byte)(_MF_CITEMP_75 = _MF_CITEMP_75 >> 8);
                    _MF_WSBLOCK[15464] = (byte)(_MF_CITEMP_75 >> 8);
                    // Each ref argument is written back to the slot it came from. The int and long
                    // casts keep the same bit pattern as the unsigned values.
                    Comp5.Store32bit((int)param1, _MF_WSBLOCK, 64496);
                    Comp5.Store32bit((int)param4, _MF_WSBLOCK, 35724);
                    Comp5.Store32bit((int)param6, _MF_WSBLOCK, 37376);
                    Comp5.Store64bit((long)param7, _MF_WSBLOCK, 40328);
                    Comp5.Store64bit((long)param8, _MF_WSBLOCK, 40304);
                    if (1 == this.sd)
                    {
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 35592, 8), _MF_WSBLOCK, 30000);
                    }
                    if (_MF_WSBLOCK[64990] != 0 && (_MF_WSBLOCK[37460] & 8) == 8 && _MF_WSBLOCK[35296] == 48)
                    {
                        Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 35600, 8), 0, this);
                        _MF_LCDATA.apz = reference.Bytes;
                        _MF_LCDATA.aqa = reference.Index;
                        Buffer.BlockCopy(_MF_WSBLOCK, 35468, _MF_WSBLOCK, 35724, 4);
                        reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 35608, 8), 0, this);
                        _MF_LCDATA.apj = reference.Bytes;
                        _MF_LCDATA.apk = reference.Index;
                        Buffer.BlockCopy(_MF_WSBLOCK, 35464, _MF_WSBLOCK, 37376, 4);
                    }
                }
                // After the call, or when it was skipped, _172 runs on status 48. Any other status
                // fills 40328 with 36028797018963967, which is 2^55 - 1.
                if (_MF_WSBLOCK[35296] == 48)
                {
                    this._MF_PERFORM_802794_172(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store64bit(36028797018963967L, _MF_WSBLOCK, 40328);
                }
                // The status is rechecked because _172 can change it. If still 48, 40328 becomes
                // the working position and the length in 37380 goes to 35396 before _430.
                if (_MF_WSBLOCK[35296] == 48)
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 40328, _MF_WSBLOCK, 35320, 8);
                    Buffer.BlockCopy(_MF_WSBLOCK, 37380, _MF_WSBLOCK, 35396, 4);
                    this._MF_PERFORM_802794_430(ref _MF_LCDATA);
                }
            }
            else
            {
                // When 64541 is not 1, a set 37043 only marks 35738. Otherwise 35712 goes through
                // _429 and _172 when vd is not uint.MaxValue with 64980 zero, or 35712 exceeds
                // 35716, or it exceeds 35704 while 64540 is set. Failing all of those, _172 alone
                // runs when vd is not uint.MaxValue or 64540 is set.
                if (_MF_WSBLOCK[37043] != 0)
                {
                    _MF_WSBLOCK[35738] = 1;
                }
                else if ((this.vd != uint.MaxValue && _MF_WSBLOCK[64980] == 0)
                    || Comp5.Load32bitU(_MF_WSBLOCK, 35712, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 35716, 4)
                    || (Comp5.Load32bitU(_MF_WSBLOCK, 35712, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 35704, 4) && _MF_WSBLOCK[64540] != 0))
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 35712, _MF_WSBLOCK, 37380, 4);
                    this._MF_PERFORM_802794_429(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 40312, 8);
                    this._MF_PERFORM_802794_172(ref _MF_LCDATA);
                    _MF_WSBLOCK[35738] = 1;
                }
                else if (this.vd != uint.MaxValue || _MF_WSBLOCK[64540] != 0)
                {
                    this._MF_PERFORM_802794_172(ref _MF_LCDATA);
                }
                // Only with 64540 set and status 48 does 35704 go through _429 and _430. Every
                // other case, including a status change inside _430, leaves 40328 at 2^55 - 1.
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[64540] != 0)
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 35704, _MF_WSBLOCK, 37380, 4);
                    this._MF_PERFORM_802794_429(ref _MF_LCDATA);
                    this.rt = Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
                    Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 40328, 8);
                    Buffer.BlockCopy(_MF_WSBLOCK, 37380, _MF_WSBLOCK, 35396, 4);
                    this._MF_PERFORM_802794_430(ref _MF_LCDATA);
                    if (_MF_WSBLOCK[35296] != 48)
                    {
                        Comp5.Store64bit(36028797018963967L, _MF_WSBLOCK, 40328);
                    }
                }
                else
                {
                    Comp5.Store64bit(36028797018963967L, _MF_WSBLOCK, 40328);
                }
                // This second TLOGREWK call also requires 64541 to equal 2, skips the reference
                // swap and the sd handling, and passes 35708, 35688 and 40312 where the first call
                // passed 37376, 40328 and 40304.
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[65078] == 0 && _MF_WSBLOCK[64541] == 2 && 0 == this.se)
                {
                    uint param1;
                    uint param4;
                    uint param6;
                    ulong param7;
                    ulong param8;
                    IObjectControl _MF_TEMP_83;
                    if ((_MF_TEMP_83 = this._MF_CIPTR_49) == null)
                    {
                        _MF_TEMP_83 = this._MF_CIPTR_49 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }
                    GARDELIO _MF_LV_CITABLE = (GARDELIO)_MF_TEMP_83;
                    param1 = Comp5.Load32bitU(_MF_WSBLOCK, 64496, 4);
                    Reference _MF_LC0 = new Reference(_MF_WSBLOCK, 30000, 8, -1627389952);
                    Reference _MF_LC1 = new Reference(_MF_LCDATA.apz, _MF_LCDATA.aqa, 4096, -1744830464);
                    param4 = Comp5.Load32bitU(_MF_WSBLOCK, 35724, 4);
                    Reference _MF_LC2 = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464);
                    param6 = Comp5.Load32bitU(_MF_WSBLOCK, 35708, 4);
                    param7 = Comp5.Load64bitU(_MF_WSBLOCK, 35688, 8);
                    param8 = Comp5.Load64bitU(_MF_WSBLOCK, 40312, 8);
                    int _MF_CITEMP_85 = _MF_LV_CITABLE.TLOGREWK(ref param1, _MF_LC0, _MF_LC1, ref param4, _MF_LC2, ref param6, ref param7, ref param8, ref _MF_WSBLOCK[64541], new Reference(_MF_WSBLOCK, 39896, 14, -1744830464));
                    _MF_WSBLOCK[15467] = (byte)_MF_CITEMP_85;
                    _MF_WSBLOCK[15466] = (byte)(_MF_CITEMP_85 = _MF_CITEMP_85 >> 8);
                    _MF_WSBLOCK[15465] = (byte)(_MF_CITEMP_85 = _MF_CITEMP_85 >> 8);
                    _MF_WSBLOCK[15464] = (byte)(_MF_CITEMP_85 >> 8);
                    Comp5.Store32bit((int)param1, _MF_WSBLOCK, 64496);
                    Comp5.Store32bit((int)param4, _MF_WSBLOCK, 35724);
                    Comp5.Store32bit((int)param6, _MF_WSBLOCK, 35708);
                    Comp5.Store64bit((long)param7, _MF_WSBLOCK, 35688);
                    Comp5.Store64bit((long)param8, _MF_WSBLOCK, 40312);
                }
            }
            // 37041 is cleared on every path. _431 needs it set together with 65075, so _431 does
            // nothing right after this method unless something sets the flag again.
            _MF_WSBLOCK[37041] = 0;
            // This runs when 35738 was set above, vd is not uint.MaxValue and the status is 48. It
            // copies 35708 into 37384, 35712 into 37380 and 40312 into 35320, then runs _155 with
            // 112 in 37082 unless 37043 is set.
            if (this.vd != uint.MaxValue && _MF_WSBLOCK[35738] != 0 && _MF_WSBLOCK[35296] == 48)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 35708, _MF_WSBLOCK, 37384, 4);
                Buffer.BlockCopy(_MF_WSBLOCK, 35712, _MF_WSBLOCK, 37380, 4);
                Buffer.BlockCopy(_MF_WSBLOCK, 40312, _MF_WSBLOCK, 35320, 8);
                if (_MF_WSBLOCK[37043] == 0)
                {
                    _MF_WSBLOCK[37082] = 112;
                    this._MF_PERFORM_802794_155(ref _MF_LCDATA);
                }
            }
            // These two copies run whatever the status, so 35720 and 35696 end up holding the
            // final 35712 and 40312.
            Buffer.BlockCopy(_MF_WSBLOCK, 35712, _MF_WSBLOCK, 35720, 4);
            Buffer.BlockCopy(_MF_WSBLOCK, 40312, _MF_WSBLOCK, 35696, 8);
        }

        /// <summary>
        /// Repeats _258, _39, _273, _274, _275/_276 and _277 while byte 37087 equals 1. 37087 is
        /// cleared on each pass before the optional _278, so a pass where _278 does not run or does
        /// not set it ends the loop.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_272(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            _MF_WSBLOCK[37093] = 0;
            do
            {
                // Compares the 4 bytes at 30036 with the first 4 literal bytes. A match while
                // 64971 is set copies 64956 into 37072 before _258.
                if (_MF_WSBLOCK[64971] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 30036, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 64956, _MF_WSBLOCK, 37072, 4);
                    this._MF_PERFORM_802794_258(ref _MF_LCDATA);
                }
                if (_MF_WSBLOCK[37095] != 0)
                {
                    this._MF_PERFORM_802794_39(ref _MF_LCDATA);
                }
                if (_MF_WSBLOCK[35296] == 48)
                {
                    this._MF_PERFORM_802794_273(ref _MF_LCDATA);
                }
                if (_MF_WSBLOCK[35296] == 48)
                {
                    this._MF_PERFORM_802794_274(ref _MF_LCDATA);
                    // After _274, the working position is taken from the 8 bytes at 64424.
                    Buffer.BlockCopy(_MF_WSBLOCK, 64424, _MF_WSBLOCK, 35320, 8);
                    if (_MF_WSBLOCK[64540] == 1)
                    {
                        this._MF_PERFORM_802794_275(ref _MF_LCDATA);
                        // _276 runs only when byte 37174 is 2 after _275, the same value that _400
                        // stores before _821.
                        if (_MF_WSBLOCK[37174] == 2)
                        {
                            this._MF_PERFORM_802794_276(ref _MF_LCDATA);
                        }
                    }
                    this._MF_PERFORM_802794_277(ref _MF_LCDATA);
                }
                _MF_WSBLOCK[37087] = 0;
                // This test is stricter than the first one in the loop: 64971 must be exactly 1,
                // not merely nonzero.
                if (_MF_WSBLOCK[64971] == 1 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 30036, _MF_LITBLOCK, 0, 4) == 0)
                {
                    this._MF_PERFORM_802794_278(ref _MF_LCDATA);
                }
            } while (_MF_WSBLOCK[37087] == 1);
        }

        /// <summary>
        /// Runs _421, then on status 48 sets vg to 1 and runs _428. Otherwise it copies a block
        /// whose length is read from 65056. The status is parked in 37096 and vb is set to
        /// uint.MaxValue before _1042, and the status is restored afterwards only when vg is 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_420(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            this._MF_PERFORM_802794_421(ref _MF_LCDATA);
            if (_MF_WSBLOCK[35296] == 48)
            {
                this.vg = 1;
                this._MF_PERFORM_802794_428(ref _MF_LCDATA);
            }
            else
            {
                // Copies from 62312 to 61288 using the byte count at 65056. A count of zero copies
                // nothing, and Buffer.BlockCopy throws if the count runs past the end of the
                // array.
                Buffer.BlockCopy(_MF_WSBLOCK, 62312, _MF_WSBLOCK, 61288, (int)Comp5.Load32bitU(_MF_WSBLOCK, 65056, 4));
            }
            Buffer.BlockCopy(_MF_WSBLOCK, 35296, _MF_WSBLOCK, 37096, 2);
            this.vb = uint.MaxValue;
            // 405 on the record as read once the new entries are in (1042).
            this._MF_PERFORM_802794_1042(ref _MF_LCDATA);
            // vg is set to 1 only on the status-48 path above. If it reads 0 here and 35738 is
            // set, 40312 and 35712 are fed to _403 through 35320 and 40344 before the parked
            // status is copied back.
            if (0 == this.vg)
            {
                if (_MF_WSBLOCK[35738] != 0)
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 40312, _MF_WSBLOCK, 35320, 8);
                    Buffer.BlockCopy(_MF_WSBLOCK, 35712, _MF_WSBLOCK, 40344, 4);
                    this._MF_PERFORM_802794_403(ref _MF_LCDATA);
                }
                Buffer.BlockCopy(_MF_WSBLOCK, 37096, _MF_WSBLOCK, 35296, 2);
            }
        }

        /// <summary>
        /// Starts the status at literal 324. It is overridden by literal 326 when 64544 is neither
        /// 0 nor 2, or by literal 1196 when that test fails and the 4 bytes at 64820 match the
        /// first 4 literal bytes.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_270(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
            if (_MF_WSBLOCK[64544] != 0 && _MF_WSBLOCK[64544] != 2)
            {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 326, 2);
            }
            else
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 64820, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
                }
            }
            // Maps the 2-byte code at 37078 to a number from 0 to 8 in 37080 by comparing it with
            // nine 2-byte literals; for example, a match with the literal at 216 gives 3 and one
            // with 1190 gives 8. No match leaves 37080 as it was.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 216, 2) == 0)
            {
                _MF_WSBLOCK[37080] = 3;
            }
            else
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1194, 2) == 0)
                {
                    _MF_WSBLOCK[37080] = 2;
                }
                else
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1192, 2) == 0)
                    {
                        _MF_WSBLOCK[37080] = 1;
                    }
                    else
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 214, 2) == 0)
                        {
                            _MF_WSBLOCK[37080] = 0;
                        }
                        else
                        {
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 224, 2) == 0)
                            {
                                _MF_WSBLOCK[37080] = 5;
                            }
                            else
                            {
                                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 222, 2) == 0)
                                {
                                    _MF_WSBLOCK[37080] = 4;
                                }
                                else
                                {
                                    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 218, 2) == 0)
                                    {
                                        _MF_WSBLOCK[37080] = 6;
                                    }
                                    else
                                    {
                                        if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 220, 2) == 0)
                                        {
                                            _MF_WSBLOCK[37080] = 7;
                                        }
                                        else
                                        {
                                            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1190, 2) == 0)
                                            {
                                                _MF_WSBLOCK[37080] = 8;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs _270, then on status 48 takes one of two paths. If 65152 is 11, it replaces the
        /// status with literal 324 and sets 64549 to 1. Otherwise it runs _271 and, if the status
        /// is still 48, the _272 loop.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_60(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            this._MF_PERFORM_802794_270(ref _MF_LCDATA);
            if (_MF_WSBLOCK[35296] == 48)
            {
                if (_MF_WSBLOCK[65152] == 11)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
                    _MF_WSBLOCK[64549] = 1;
                }
                else
                {
                    this._MF_PERFORM_802794_271(ref _MF_LCDATA);
                    if (_MF_WSBLOCK[35296] == 48)
                    {
                        this._MF_PERFORM_802794_272(ref _MF_LCDATA);
                    }
                }
            }
        }

        /// <summary>
        /// Stores 4 in byte 37174 and performs _821, the counterpart of _400, which stores 2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_426(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            _MF_WSBLOCK[37174] = 4;
            this._MF_PERFORM_802794_821(ref _MF_LCDATA);
        }

        /// <summary>
        /// Builds a length in tn from 35396 and raises it to at least 4, then writes it back and
        /// runs _137. It then writes the 40312 position big-endian into 35384..35391 and copies
        /// part of that field into the art buffer, adding the copied count to 35396 before _361.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_432(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            this._MF_PERFORM_802794_542(ref _MF_LCDATA);
            this.tn = Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
            if (_MF_WSBLOCK[37082] == 80 || _MF_WSBLOCK[37082] == 128)
            {
                // For 37082 values 80 or 128, the position is saved in tu and advanced by tn for
                // _332 and _901, their length in 35396 is added to tn, and the position is
                // restored. For example, position 1000 and tn 20 give 1020; if 35396 then holds
                // 30, tn becomes 50 and 35320 goes back to 1000.
                this.tu = Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
                Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) + this.tn), _MF_WSBLOCK, 35320);
                this._MF_PERFORM_802794_332(ref _MF_LCDATA);
                this._MF_PERFORM_802794_901(ref _MF_LCDATA);
                this.tn += Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                Comp5.Store64bit((long)this.tu, _MF_WSBLOCK, 35320);
            }
            // Lengths below 4 are raised to 4, so a tn of 2 is stored as 4.
            if (this.tn < 4)
            {
                this.tn = 4;
            }
            Comp5.Store32bit((int)this.tn, _MF_WSBLOCK, 35396);
            this._MF_PERFORM_802794_137(ref _MF_LCDATA);
            // Adds 96 to the byte at art[aru]. The byte cast wraps, so 200 becomes 40.
            _MF_LCDATA.art[_MF_LCDATA.aru] = (byte)(_MF_LCDATA.art[_MF_LCDATA.aru] + 96);
            // Writes the 8-byte position lowest byte first at 35391 and works down to 35384, which
            // leaves it big-endian; for example, 0x0102 ends as 01 02 in the last two bytes.
            long position = (long)Comp5.Load64bitU(_MF_WSBLOCK, 40312, 8);
            for (int index = 35391; index >= 35384; index--)
            {
                _MF_WSBLOCK[index] = (byte)position;
                position >>= 8;
            }
            // Copies the number of bytes held at 64912, starting at the offset given by 64916
            // within that big-endian field, to art at aru plus the value at 64952. For example,
            // 64916=5 with 64912=3 copies the three low-order bytes.
            Buffer.BlockCopy(_MF_WSBLOCK, 35384 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 64916, 4), _MF_LCDATA.art, _MF_LCDATA.aru + (int)Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4), (int)Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4));
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 35396);
            this._MF_PERFORM_802794_361(ref _MF_LCDATA);
        }

        /// <summary>
        /// Runs _433 with 40312 as the position and 35712 as the length, but only when both 65075
        /// and 37041 are set.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_431(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            if (_MF_WSBLOCK[65075] != 0 && _MF_WSBLOCK[37041] != 0)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 40312, _MF_WSBLOCK, 35320, 8);
                Buffer.BlockCopy(_MF_WSBLOCK, 35712, _MF_WSBLOCK, 35396, 4);
                this._MF_PERFORM_802794_433(ref _MF_LCDATA);
            }
        }
    }
}
