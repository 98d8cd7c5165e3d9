/*
 * Works on one shared byte block, _MF_WSBLOCK, in which each field sits at a fixed offset and is
 * read or written as an unsigned 32- or 64-bit value through Comp5, plus buffer references carried
 * in the _MF_LCTYPE_3 passed by ref. _MF_PERFORM_802794_475 drives one pass: 483 loads block data
 * and three fields from the apx buffer, 484 saves the current position and repositions, and 485
 * copies the bytes from a source position to the old end into a new place before calling 489 to
 * reset the scan state. Entries between the start field at 64920 and the end field at 65120 are
 * found either by a binary search (566) or a forward scan (570, 571), with the byte at 35296
 * carrying the outcome of each compare. 575 measures how many leading bytes the key at 44612
 * shares with the buffer at 40520, which 489 refills with 255. Most steps that follow a call run
 * only while 35296 still holds 48, so one failing call skips the rest.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        #region "Program procedures"
        /// <summary>
        /// Restores the key saved at 48704 and shifts the 8-byte fields at 35320, 35328 and 35336,
        /// then, if 491 leaves status 48, resets the fields and counters that 575 and the scans
        /// start from.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_489(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            // _MF_LOCALS is the same array as _MF_WSBLOCK, so every write here is seen by the
            // called procedures and by later calls.
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            // 486 runs with vz placed in 65096; 475 sets vz from this same field after 236.
            Comp5.Store32bit((int)vz, _MF_LOCALS, 65096);
            this._MF_PERFORM_802794_486(ref _MF_LCDATA);
            // The 8 bytes left at 65100 by 486 become the value at 35336 that the else branch
            // later moves into vr.
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 65100, (System.Array)_MF_LOCALS, 35336, 8);
            // When 40352 is nonzero only 482 runs; otherwise the key is restored and the 8-byte
            // fields are shifted.
            if (Comp5.Load32bitU(_MF_LOCALS, 40352, 4) != 0u)
            {
                this._MF_PERFORM_802794_482(ref _MF_LCDATA);
            }
            else
            {
                byte[] _MF_LCTMP590 = _MF_LOCALS;
                int _MF_LCTMP591 = 48704;
                byte[] _MF_LCTMP592 = _MF_LOCALS;
                int _MF_LCTMP593 = 44612;
                int _MF_LCTMP589 = (int)Comp5.Load32bitU(_MF_LOCALS, 40216, 4);
                // Copies the key back from 48704 to 44612, undoing the save made by 495, 496 and
                // 497; the length is the field at 40216, and the buffers at 40520, 44612 and 48704
                // lie 4092 bytes apart.
                System.Buffer.BlockCopy((System.Array)_MF_LCTMP590,_MF_LCTMP591,(System.Array)_MF_LCTMP592,_MF_LCTMP593,_MF_LCTMP589);
                // The order matters: 35336 is read into vr before 35320 overwrites it, and the
                // field at 40200 then goes into both 35320 and 35328.
                vr = Comp5.Load64bitU(_MF_LOCALS, 35336, 8);
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 35320, (System.Array)_MF_LOCALS, 35336, 8);
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 40200, (System.Array)_MF_LOCALS, 35320, 8);
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 40200, (System.Array)_MF_LOCALS, 35328, 8);
                this._MF_PERFORM_802794_491(ref _MF_LCDATA);
                // Only when 491 leaves 48 in the status byte is the scan state reset.
                if (_MF_LOCALS[35296] == 48)
                {
                    Buffer.BlockCopy((System.Array)_MF_LOCALS, 40348, (System.Array)_MF_LOCALS, 65128, 4);
                    // 65128 becomes one more than the field at 40348; for 40348 = 4 it becomes 5.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 65128, 4) + 1), _MF_LOCALS, 65128);
                    Buffer.BlockCopy((System.Array)_MF_LOCALS, 60988, (System.Array)_MF_LOCALS, 65124, 4);
                    this._MF_PERFORM_802794_480(ref _MF_LCDATA);
                    // The value 480 leaves at 65120 becomes the current position at 40288.
                    Buffer.BlockCopy((System.Array)_MF_LOCALS, 65120, (System.Array)_MF_LOCALS, 40288, 4);
                    // Fills bytes 40520 to 44611 with 255, so the next 575 call finds a shared
                    // prefix only where the key also has 255 bytes at the start.
                    Alphanumeric.InitBlock(_MF_LOCALS, 40520, (byte)255, 4092);
                    Alphanumeric.CopyBlock(_MF_LOCALS, 40336, _MF_LITBLOCK, 2590, 8);
                    // sm, sn and sp are cleared with the buffer, so the next 575 call subtracts
                    // nothing for sp.
                    sm = 0u;
                    sn = 0u;
                    sp = 0u;
                }
            }
        }
        /// <summary>
        /// Moves the bytes between the saved source position and the old end to a target position,
        /// records the new end, clears the space after it, and then repositions according to where
        /// the saved position falls relative to that new end.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_485(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            // 65124 and 65128 are reloaded from 60988 and 40348 before the test, so the condition
            // sees the fresh 65128.
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 60988, (System.Array)_MF_LOCALS, 65124, 4);
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 40348, (System.Array)_MF_LOCALS, 65128, 4);
            // Same test that 484 uses: flag byte 40265 zero, or 65078 set while 65128 is zero;
            // then the target is the start field at 64920 and 480 is not called.
            if (((_MF_LOCALS[40265] == 0) || ((_MF_LOCALS[65078] != 0) && (Comp5.Load32bitU(_MF_LOCALS, 65128, 4) == 0u))))
            {
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 64920, (System.Array)_MF_LOCALS, 40288, 4);
            }
            else
            {
                this._MF_PERFORM_802794_480(ref _MF_LCDATA);
                // Otherwise both the source 35500 and the target 40288 are rebased by subtracting
                // the field at 64912; e.g. 35500 = 5000 and 64912 = 1000 give 4000.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 35500, 4) - Comp5.Load32bitU(_MF_LOCALS, 64912, 4)), _MF_LOCALS, 35500);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) - Comp5.Load32bitU(_MF_LOCALS, 64912, 4)), _MF_LOCALS, 40288);
            }
            // 35496 held the old end saved by 484 and becomes the byte count from the source to
            // that end; e.g. end 6000 and source 4000 give 2000.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 35496, 4) - Comp5.Load32bitU(_MF_LOCALS, 35500, 4)), _MF_LOCALS, 35496);
            ref GARDELIO._MF_LCTYPE_3 _MF_LCVAR561 = ref _MF_LCDATA;
            byte[] _MF_LCTMP561 = _MF_LCDATA.arp;
            int _MF_LCTMP562 = _MF_LCDATA.arq;
            // aqr/aqs are pointed at the arp/arq buffer so the copy below reads from it.
            _MF_LCVAR561.aqr = _MF_LCTMP561;
            _MF_LCDATA.aqs = _MF_LCTMP562;
            byte[] _MF_LCTMP563 = _MF_LCDATA.aqr;
            int _MF_LCTMP564 = _MF_LCDATA.aqs;
            _MF_LCTMP562 = ((int)Comp5.Load32bitU(_MF_LOCALS, 35500, 4) + 1) - 1;
            int _MF_LCTMP560 = _MF_LCTMP564 + _MF_LCTMP562;
            byte[] _MF_LCTMP565 = _MF_LCDATA.aqd;
            int _MF_LCTMP566 = _MF_LCDATA.aqe;
            int _MF_LCTMP568 = ((int)Comp5.Load32bitU(_MF_LOCALS, 40288, 4) + 1) - 1;
            int _MF_LCTMP567 = (int)Comp5.Load32bitU(_MF_LOCALS, 35496, 4);
            // Copies the 35496 counted bytes from offset 35500 of the arp buffer to offset 40288
            // of the aqd buffer.
            System.Buffer.BlockCopy((System.Array)_MF_LCTMP563,_MF_LCTMP560,(System.Array)_MF_LCTMP565,_MF_LCTMP566 + _MF_LCTMP568,_MF_LCTMP567);
            // 35500 now holds the distance the data moved, which the greater-than branch later
            // subtracts from 40288.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 35500, 4) - Comp5.Load32bitU(_MF_LOCALS, 40288, 4)), _MF_LOCALS, 35500);
            // sv keeps the end from before the move; the new end is the target plus the moved
            // length, e.g. 3000 + 2000 = 5000.
            sv = Comp5.Load32bitU(_MF_LOCALS, 65120, 4);
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 65120, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 65120, 4) + Comp5.Load32bitU(_MF_LOCALS, 35496, 4)), _MF_LOCALS, 65120);
            this._MF_PERFORM_802794_236(ref _MF_LCDATA);
            // wa keeps the 65096 value left by 236, while 486 runs again with vz; the branches
            // below switch 65096 between wa and vz before each 486 call.
            wa = Comp5.Load32bitU(_MF_LOCALS, 65096, 4);
            Comp5.Store32bit((int)vz, _MF_LOCALS, 65096);
            this._MF_PERFORM_802794_486(ref _MF_LCDATA);
            ref GARDELIO._MF_LCTYPE_3 _MF_LCVAR569 = ref _MF_LCDATA;
            byte[] _MF_LCTMP569 = _MF_LCDATA.arp;
            _MF_LCTMP562 = _MF_LCDATA.arq;
            _MF_LCVAR569.aqd = _MF_LCTMP569;
            _MF_LCDATA.aqe = _MF_LCTMP562;
            // st saves the new end so the comparison below does not depend on what 487 leaves at
            // 65120.
            st = Comp5.Load32bitU(_MF_LOCALS, 65120, 4);
            if (Comp5.Load32bitU(_MF_LOCALS, 65128, 4) != 0u)
            {
                this._MF_PERFORM_802794_487(ref _MF_LCDATA);
            }
            // 35480 becomes the distance from the new end to the field at 64776, and that many
            // bytes after the end are zeroed; e.g. 4096 and end 3000 clear 1096 bytes.
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 64776, (System.Array)_MF_LOCALS, 35480, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 35480, 4) - Comp5.Load32bitU(_MF_LOCALS, 65120, 4)), _MF_LOCALS, 35480);
            byte[] _MF_LCTMP570 = _MF_LCDATA.aqd;
            int _MF_LCTMP571 = _MF_LCDATA.aqe;
            _MF_LCTMP562 = ((int)Comp5.Load32bitU(_MF_LOCALS, 65120, 4) + 1) - 1;
            _MF_LCTMP568 = (int)Comp5.Load32bitU(_MF_LOCALS, 35480, 4);
            Alphanumeric.InitBlock(_MF_LCTMP570, _MF_LCTMP571 + _MF_LCTMP562, (byte)0, _MF_LCTMP568);
            // The position saved by 484 at 35508 is compared with the new end to pick one of three
            // orders of 481, 486 and 488.
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 35508, (System.Array)_MF_LOCALS, 40288, 4);
            if (Comp5.Load32bitU(_MF_LOCALS, 40288, 4) < st)
            {
                Comp5.Store32bit((int)wa, _MF_LOCALS, 65096);
                this._MF_PERFORM_802794_486(ref _MF_LCDATA);
                this._MF_PERFORM_802794_488(ref _MF_LCDATA);
                this._MF_PERFORM_802794_481(ref _MF_LCDATA);
                Comp5.Store32bit((int)vz, _MF_LOCALS, 65096);
                this._MF_PERFORM_802794_486(ref _MF_LCDATA);
                ref GARDELIO._MF_LCTYPE_3 _MF_LCVAR572 = ref _MF_LCDATA;
                byte[] _MF_LCTMP572 = _MF_LCDATA.arp;
                _MF_LCTMP562 = _MF_LCDATA.arq;
                _MF_LCVAR572.aqd = _MF_LCTMP572;
                _MF_LCDATA.aqe = _MF_LCTMP562;
            }
            else if (Comp5.Load32bitU(_MF_LOCALS, 40288, 4) > st)
            {
                this._MF_PERFORM_802794_481(ref _MF_LCDATA);
                Comp5.Store32bit((int)wa, _MF_LOCALS, 65096);
                this._MF_PERFORM_802794_486(ref _MF_LCDATA);
                this._MF_PERFORM_802794_488(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) - Comp5.Load32bitU(_MF_LOCALS, 35500, 4)), _MF_LOCALS, 40288);
            }
            else
            {
                // Saved position exactly at the end: the position returns to the start field at
                // 64920 and sn is cleared.
                this._MF_PERFORM_802794_481(ref _MF_LCDATA);
                Comp5.Store32bit((int)wa, _MF_LOCALS, 65096);
                this._MF_PERFORM_802794_486(ref _MF_LCDATA);
                this._MF_PERFORM_802794_488(ref _MF_LCDATA);
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 64920, (System.Array)_MF_LOCALS, 40288, 4);
                sn = 0u;
            }
            // With status 48, 35328 takes the value at 35336 before 470, 471 and 481 run; any
            // other status leads only to 472.
            if (_MF_LOCALS[35296] == 48)
            {
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 35336, (System.Array)_MF_LOCALS, 35328, 8);
                this._MF_PERFORM_802794_470(ref _MF_LCDATA);
                this._MF_PERFORM_802794_471(ref _MF_LCDATA);
                this._MF_PERFORM_802794_481(ref _MF_LCDATA);
            }
            else
            {
                this._MF_PERFORM_802794_472(ref _MF_LCDATA);
            }
            // The status is tested again because the calls above can change it; 489 runs only on
            // 48.
            if (_MF_LOCALS[35296] == 48)
            {
                this._MF_PERFORM_802794_489(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Points aqr/aqs 40 bytes past offset wb in the apx buffer and copies as many bytes as the
        /// field at 64776 holds into the aqd buffer, then reads the 32-bit values at wb+20, wb+24
        /// and wb+28 into 65120, 65124 and 65128. Example: apy = 0 and wb = 512 copy from offset
        /// 552 and read the fields at 532, 536 and 540.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_483(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            ref GARDELIO._MF_LCTYPE_3 _MF_LCVAR569 = ref _MF_LCDATA;
            byte[] _MF_LCTMP569 = _MF_LCDATA.apx;
            int _MF_LCTMP570 = _MF_LCDATA.apy;
            _MF_LCVAR569.aqr = _MF_LCTMP569;
            _MF_LCDATA.aqs = _MF_LCTMP570;
            _MF_LCDATA.aqs = _MF_LCDATA.aqs + (int)wb;
            _MF_LCDATA.aqs = _MF_LCDATA.aqs + 40;
            byte[] _MF_LCTMP571 = _MF_LCDATA.aqr;
            int _MF_LCTMP572 = _MF_LCDATA.aqs;
            byte[] _MF_LCTMP573 = _MF_LCDATA.aqd;
            int _MF_LCTMP574 = _MF_LCDATA.aqe;
            _MF_LCTMP570 = (int)Comp5.Load32bitU(_MF_LOCALS, 64776, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LCTMP571,_MF_LCTMP572,(System.Array)_MF_LCTMP573,_MF_LCTMP574,_MF_LCTMP570);
            ref GARDELIO._MF_LCTYPE_3 _MF_LCVAR575 = ref _MF_LCDATA;
            byte[] _MF_LCTMP575 = _MF_LCDATA.apx;
            _MF_LCTMP570 = _MF_LCDATA.apy;
            // arn/aro use the same base plus wb but without the 40, so the three fields come from
            // the bytes before the copied data.
            _MF_LCVAR575.arn = _MF_LCTMP575;
            _MF_LCDATA.aro = _MF_LCTMP570;
            _MF_LCDATA.aro = _MF_LCDATA.aro + (int)wb;
            System.Buffer.BlockCopy((System.Array)_MF_LCDATA.arn,_MF_LCDATA.aro + 20,(System.Array)_MF_LOCALS,65120,4);
            System.Buffer.BlockCopy((System.Array)_MF_LCDATA.arn,_MF_LCDATA.aro + 24,(System.Array)_MF_LOCALS,65124,4);
            System.Buffer.BlockCopy((System.Array)_MF_LCDATA.arn,_MF_LCDATA.aro + 28,(System.Array)_MF_LOCALS,65128,4);
        }
        /// <summary>
        /// Used by 484 when neither special case holds: starts from the field at 40228, calls 477,
        /// saves the key, sets 65120 to the position and 35532 to 35504, runs 304, keeps the
        /// resulting 40288 in 35500 and resets 40288 to 35504 before 490.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_497(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40228, (System.Array)_MF_LOCALS, 40288, 4);
            this._MF_PERFORM_802794_477(ref _MF_LCDATA);
            byte[] _MF_LCTMP584 = _MF_LOCALS;
            int _MF_LCTMP585 = 44612;
            byte[] _MF_LCTMP586 = _MF_LOCALS;
            int _MF_LCTMP587 = 48704;
            int _MF_LCTMP583 = (int)Comp5.Load32bitU(_MF_LOCALS, 40216, 4);
            // Saves the key at 44612 into 48704 so that 489 can restore it; the length is the
            // field at 40216.
            System.Buffer.BlockCopy((System.Array)_MF_LCTMP584,_MF_LCTMP585,(System.Array)_MF_LCTMP586,_MF_LCTMP587,_MF_LCTMP583);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 65120, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 35504, (System.Array)_MF_LOCALS, 35532, 4);
            this._MF_PERFORM_802794_304(ref _MF_LCDATA);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 35500, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 35504, (System.Array)_MF_LOCALS, 40288, 4);
            this._MF_PERFORM_802794_490(ref _MF_LCDATA);
        }
        /// <summary>
        /// Like 497 but runs 476 and 304 first, sets both the end 65120 and the source 35500 from
        /// the resulting 40288, and then saves the key; 35532 is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_496(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40228, (System.Array)_MF_LOCALS, 40288, 4);
            this._MF_PERFORM_802794_476(ref _MF_LCDATA);
            this._MF_PERFORM_802794_304(ref _MF_LCDATA);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 65120, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 35500, 4);
            byte[] _MF_LCTMP582 = _MF_LOCALS;
            int _MF_LCTMP583 = 44612;
            byte[] _MF_LCTMP584 = _MF_LOCALS;
            int _MF_LCTMP585 = 48704;
            int _MF_LCTMP581 = (int)Comp5.Load32bitU(_MF_LOCALS, 40216, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LCTMP582,_MF_LCTMP583,(System.Array)_MF_LCTMP584,_MF_LCTMP585,_MF_LCTMP581);
        }
        /// <summary>
        /// Sets the end 65120 and the source 35500 to the current position, steps the position back
        /// by 35480 and records that in 35532 before 304. Example: 40288 = 9000 and 35480 = 1200
        /// give 65120 = 35500 = 9000 and 40288 = 35532 = 7800.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_495(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 65120, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 35500, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) - Comp5.Load32bitU(_MF_LOCALS, 35480, 4)), _MF_LOCALS, 40288);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 35532, 4);
            this._MF_PERFORM_802794_304(ref _MF_LCDATA);
            byte[] _MF_LCTMP579 = _MF_LOCALS;
            int _MF_LCTMP580 = 44612;
            byte[] _MF_LCTMP581 = _MF_LOCALS;
            int _MF_LCTMP582 = 48704;
            int _MF_LCTMP578 = (int)Comp5.Load32bitU(_MF_LOCALS, 40216, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LCTMP579,_MF_LCTMP580,(System.Array)_MF_LCTMP581,_MF_LCTMP582,_MF_LCTMP578);
        }
        /// <summary>
        /// Saves the current position in 35508 and the end in 35496 for 485, copies 8 bytes from
        /// 65100 to 35328, and then picks how far back to reposition before 495, 496 or 497 runs.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_484(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 35508, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 65120, (System.Array)_MF_LOCALS, 35496, 4);
            System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 65100, (System.Array)_MF_LOCALS, 35328, 8);
            // Same test that 485 uses to skip 480; here 495 steps back by the fields at 64792 plus
            // 40252 when byte 64981 is zero, and 496 runs otherwise.
            if ((_MF_LOCALS[65078] != 0) && (Comp5.Load32bitU(_MF_LOCALS, 65128, 4) == 0u))
            {
                if (_MF_LOCALS[64981] == 0)
                {
                    System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40236, (System.Array)_MF_LOCALS, 40288, 4);
                    System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 64792, (System.Array)_MF_LOCALS, 35480, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 35480, 4) + Comp5.Load32bitU(_MF_LOCALS, 40252, 4)), _MF_LOCALS, 35480);
                    this._MF_PERFORM_802794_495(ref _MF_LCDATA);
                }
                else
                {
                    this._MF_PERFORM_802794_496(ref _MF_LCDATA);
                }
            }
            else if (_MF_LOCALS[40265] == 0)
            {
                System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40228, (System.Array)_MF_LOCALS, 40288, 4);
                // If the saved position lies before 40228, 40228 is replaced by 40232 and the
                // position becomes that value minus 40220; e.g. 6000 - 500 = 5500.
                if (Comp5.Load32bitU(_MF_LOCALS, 35508, 4) < Comp5.Load32bitU(_MF_LOCALS, 40228, 4))
                {
                    System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40232, (System.Array)_MF_LOCALS, 40228, 4);
                    System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40228, (System.Array)_MF_LOCALS, 40288, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) - Comp5.Load32bitU(_MF_LOCALS, 40220, 4)), _MF_LOCALS, 40288);
                }
                // 495 then subtracts 40220 once more, so in the example the end becomes 5500 and
                // the position 5000.
                System.Buffer.BlockCopy((System.Array)_MF_LOCALS, 40220, (System.Array)_MF_LOCALS, 35480, 4);
                this._MF_PERFORM_802794_495(ref _MF_LCDATA);
            }
            else
            {
                this._MF_PERFORM_802794_497(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Runs one pass: records an entry when 40352 is set, loads data through 483, saves and
        /// repositions through 484, and moves data through 485, each stage only while the status
        /// byte holds 48.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_475(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            // When 40352 is nonzero, the value at 35328 goes into vt at index uv, vu at the same
            // index is set to 1, and uv is incremented, so repeated calls fill consecutive slots.
            if (Comp5.Load32bitU(_MF_LOCALS, 40352, 4) != 0u)
            {
                ref ulong[] _MF_LCAREF626 = ref this.vt;
                uint _MF_LCIDX586 = (uint)uv + 1 - 1;
                _MF_LCAREF626[_MF_LCIDX586] = Comp5.Load64bitU(_MF_LOCALS, 35328, 8);
                ref byte[] _MF_LCAREF628 = ref this.vu;
                uint _MF_LCIDX587 = (uint)uv + 1 - 1;
                _MF_LCAREF628[_MF_LCIDX587] = 1;
                uv++;
            }
            // wb takes the 65096 value before 478 runs; 483 later adds it to the apx base.
            wb = Comp5.Load32bitU(_MF_LOCALS, 65096, 4);
            this._MF_PERFORM_802794_478(ref _MF_LCDATA);
            // The status byte is checked before each step, so a call that leaves a value other
            // than 48 skips everything after it.
            if (_MF_LOCALS[35296] == 48)
            {
                this._MF_PERFORM_802794_234(ref _MF_LCDATA);
            }
            if (_MF_LOCALS[35296] == 48)
            {
                this._MF_PERFORM_802794_483(ref _MF_LCDATA);
                // A nonzero 8-byte value at 40336, which 489 resets from the literal block, is
                // copied to 35368 and followed by 457.
                if (Comp5.Load64bitU(_MF_LOCALS, 40336, 8) != 0ul)
                {
                    Buffer.BlockCopy((System.Array)_MF_LOCALS, 40336, (System.Array)_MF_LOCALS, 35368, 8);
                    this._MF_PERFORM_802794_457(ref _MF_LCDATA);
                }
                _MF_LOCALS[65132] = this.tg;
                this._MF_PERFORM_802794_484(ref _MF_LCDATA);
                this._MF_PERFORM_802794_236(ref _MF_LCDATA);
                // vz keeps the 65096 value left by 236; 485 and 489 put it back into 65096 before
                // calling 486.
                this.vz = Comp5.Load32bitU(_MF_LOCALS, 65096, 4);
                ref GARDELIO._MF_LCTYPE_3 _MF_LCVAR629 = ref _MF_LCDATA;
                byte[] _MF_LCTMP588 = _MF_LCDATA.aqd;
                int _MF_LCTMP589 = _MF_LCDATA.aqe;
                // arp/arq now point at the aqd buffer that 483 filled, so 485 reads its source
                // bytes from there.
                _MF_LCVAR629.arp = _MF_LCTMP588;
                _MF_LCDATA.arq = _MF_LCTMP589;
                this._MF_PERFORM_802794_478(ref _MF_LCDATA);
            }
            if (_MF_LOCALS[35296] == 48)
            {
                this._MF_PERFORM_802794_234(ref _MF_LCDATA);
            }
            if (_MF_LOCALS[35296] == 48)
            {
                this._MF_PERFORM_802794_485(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Calls 305 only when the end field at 65120 differs from the start field at 64920, then
        /// keeps the current position in 40292 and moves to the position held at 35504.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_572(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LOCALS, 65120, 4) != Comp5.Load32bitU(_MF_LOCALS, 64920, 4))
            {
                this._MF_PERFORM_802794_305(ref _MF_LCDATA);
            }
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 40288, (System.Array)_MF_LOCALS, 40292, 4);
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 35504, (System.Array)_MF_LOCALS, 40288, 4);
        }
        /// <summary>
        /// Binary search over fixed-size entries between the start and end fields, followed by a
        /// short forward scan; each probe positions 40288 and calls 304 and 347, which leave the
        /// outcome in the status byte.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_566(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            // The low index 40360 starts from the first four bytes of the literal block; the high
            // index 40364 is the end minus the start divided by the entry size at 40376, e.g. 1600
            // - 1000 = 600 and size 40 give 15.
            Alphanumeric.CopyBlock(_MF_LOCALS, 40360, _MF_LITBLOCK, (int)(0u * 1u), (int)(4u * 1u));
            Buffer.BlockCopy((System.Array)_MF_LOCALS, 65120, (System.Array)_MF_LOCALS, 40364, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40364, 4) - Comp5.Load32bitU(_MF_LOCALS, 64920, 4)), _MF_LOCALS, 40364);
            uint _MF_LCTMP704 = Comp5.Load32bitU(_MF_LOCALS, 40364, 4);
            uint _MF_LCTMP705 = Comp5.Load32bitU(_MF_LOCALS, 40376, 4);
            // With a zero size the division is skipped and 40364 keeps the byte length.
            if (_MF_LCTMP705 == 0u)
            {
            }
            else
            {
                Comp5.Store32bit((int)(_MF_LCTMP704 / _MF_LCTMP705), _MF_LOCALS, 40364);
            }
            while (true)
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40364, 4) - Comp5.Load32bitU(_MF_LOCALS, 40360, 4)), _MF_LOCALS, 40368);
                // The search stops once low and high are fewer than 3 apart, setting status 2 so
                // that the forward scan below finishes the search.
                if (Comp5.Load32bitU(_MF_LOCALS, 40368, 4) < 3u)
                {
                    _MF_LOCALS[35296] = 2;
                    break;
                }
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 40360, (System.Array)_MF_LOCALS, 40372, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40372, 4) + Comp5.Load32bitU(_MF_LOCALS, 40364, 4)), _MF_LOCALS, 40372);
                // mid = (low + high) / 2, turned into mid * size + start; e.g. low 0, high 15,
                // size 40 and start 1000 give mid 7 and position 1280.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40372, 4) / 2u), _MF_LOCALS, 40372);
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 40372, (System.Array)_MF_LOCALS, 40288, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) * Comp5.Load32bitU(_MF_LOCALS, 40376, 4)), _MF_LOCALS, 40288);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) + Comp5.Load32bitU(_MF_LOCALS, 64920, 4)), _MF_LOCALS, 40288);
                this._MF_PERFORM_802794_304(ref _MF_LCDATA);
                this._MF_PERFORM_802794_347(ref _MF_LCDATA);
                byte _MF_LCTMP708 = _MF_LOCALS[35296];
                // Status 1 moves high down to mid, 2 moves low to mid + 1, and any other status
                // either ends the search or moves high to mid.
                if (_MF_LCTMP708 == 1)
                {
                    Buffer.BlockCopy((System.Array)_MF_LOCALS, 40372, (System.Array)_MF_LOCALS, 40364, 4);
                }
                else if (_MF_LCTMP708 == 2)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40372, 4) + 1), _MF_LOCALS, 40360);
                }
                else
                {
                    // Ends the search when flag 40262 is zero and ux equals the field at 40212, or
                    // when uy is 2, 10 or 11.
                    if (((_MF_LOCALS[40262] == 0) && (this.ux == Comp5.Load32bitU(_MF_LOCALS, 40212, 4))) || ((2 == this.uy) || (11 == this.uy) || (10 == this.uy)))
                    {
                        break;
                    }
                    Buffer.BlockCopy((System.Array)_MF_LOCALS, 40372, (System.Array)_MF_LOCALS, 40364, 4);
                }
            }
            // After a nonzero status, the position goes to entry low and 304 and 347 repeat while
            // the status is 2 and the position is below the end; the loop ends only if those calls
            // change one of them.
            if (_MF_LOCALS[35296] != 0)
            {
                Buffer.BlockCopy((System.Array)_MF_LOCALS, 40360, (System.Array)_MF_LOCALS, 40288, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) * Comp5.Load32bitU(_MF_LOCALS, 40376, 4)), _MF_LOCALS, 40288);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCALS, 40288, 4) + Comp5.Load32bitU(_MF_LOCALS, 64920, 4)), _MF_LOCALS, 40288);
                while (true)
                {
                    if (!((_MF_LOCALS[35296] == 2) && (Comp5.Load32bitU(_MF_LOCALS, 40288, 4) < Comp5.Load32bitU(_MF_LOCALS, 65120, 4))))
                    {
                        break;
                    }
                    this._MF_PERFORM_802794_304(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_347(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// One compare step of a forward scan, leaving its outcome in the status byte.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_571(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            // Being at the end field gives status 2 without calling 304.
            if (Comp5.Load32bitU(_MF_LOCALS, 40288, 4) == Comp5.Load32bitU(_MF_LOCALS, 65120, 4))
            {
                _MF_LOCALS[35296] = 2;
            }
            else
            {
                if (_MF_LOCALS[40265] == 0)
                {
                    this._MF_PERFORM_802794_304(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_347(ref _MF_LCDATA);
                }
                else
                {
                    this._MF_PERFORM_802794_304(ref _MF_LCDATA);
                    // With flag 40265 set, a byte at 35560 of 128 or more skips 347 and compares
                    // ux with the field at 40212: status 0 when ux is not larger, 1 when it is.
                    if (_MF_LOCALS[35560] < 128)
                    {
                        this._MF_PERFORM_802794_347(ref _MF_LCDATA);
                    }
                    else if (this.ux <= Comp5.Load32bitU(_MF_LOCALS, 40212, 4))
                    {
                        _MF_LOCALS[35296] = 0;
                    }
                    else
                    {
                        _MF_LOCALS[35296] = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Counts how many leading bytes of the key at 44612 match the buffer at 40520, up to the
        /// length field at 40212, and leaves the count in sm.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_575(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            this.sm = 0u;
            while (true)
            {
                if (this.sm == Comp5.Load32bitU(_MF_LOCALS, 40212, 4))
                {
                    break;
                }
                byte[] _MF_LCTMP706 = _MF_LOCALS;
                int _MF_LCTMP707 = 40520;
                int _MF_LCTMP708 = (int)this.sm + 1 - 1;
                byte _MF_LCTMP705 = _MF_LCTMP706[_MF_LCTMP707 + _MF_LCTMP708];
                byte[] _MF_LCTMP709 = _MF_LOCALS;
                int _MF_LCTMP710 = 44612;
                int _MF_LCTMP711 = (int)this.sm + 1 - 1;
                if (_MF_LCTMP705 != _MF_LCTMP709[_MF_LCTMP710 + _MF_LCTMP711])
                {
                    break;
                }
                this.sm++;
            }
            // Unless flag 40269 is set and the whole key matched, sm is capped at the length minus
            // sp and at 255; e.g. length 10, sp 3 and 8 matches give si 7, so sm becomes 7.
            if ((_MF_LOCALS[40269] == 0) || (this.sm != Comp5.Load32bitU(_MF_LOCALS, 40212, 4)))
            {
                this.si = Comp5.Load32bitU(_MF_LOCALS, 40212, 4);
                this.si -= this.sp;
                if (this.si < this.sm)
                {
                    this.sm = this.si;
                }
                if (this.sm > 255u)
                {
                    this.sm = 255u;
                }
            }
        }
        /// <summary>
        /// Forward scan: each pass calls 304, measures the shared prefix with 575 and compares with
        /// 347, continuing only while the status is 2, so sn ends holding the prefix count of the
        /// entry before the one that stopped the scan.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_570(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LOCALS = this._MF_WSBLOCK;
            this.sm = 0u;
            this.sn = 0u;
            while (true)
            {
                // Reaching the end sets status 2; if the end equals the start field at 64920, the
                // region holds no bytes and tl is set to 1.
                if (Comp5.Load32bitU(_MF_LOCALS, 40288, 4) >= Comp5.Load32bitU(_MF_LOCALS, 65120, 4))
                {
                    if (Comp5.Load32bitU(_MF_LOCALS, 65120, 4) == Comp5.Load32bitU(_MF_LOCALS, 64920, 4))
                    {
                        this.tl = 1;
                    }
                    _MF_LOCALS[35296] = 2;
                    break;
                }
                this._MF_PERFORM_802794_304(ref _MF_LCDATA);
                this._MF_PERFORM_802794_575(ref _MF_LCDATA);
                this._MF_PERFORM_802794_347(ref _MF_LCDATA);
                if (_MF_LOCALS[35296] != 2)
                {
                    break;
                }
                this.sn = this.sm;
            }
        }
        #endregion
    }
}
