/*
 * Scans records forward from a saved 64-bit position in the shared working-storage byte array,
 * acting on a one-byte record code, and walks chained nodes whose entries are matched, removed by
 * shifting later bytes down, and written back. Every method reaches its data through fixed offsets
 * into that same array and reports through the two-byte status at 35296, whose first byte is 48 on
 * the paths that carry on. The methods also share the instance fields vk, vl, vn, uu and vr. The
 * buffer that 326 fills at 61288 is the one the scan in 80 copies out at its end, and both 672 and
 * 671 finish through 673, which makes the position at 35328 current before its last call.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        #region PERFORM 802794_80
        /// <summary>
        /// Resumes a pending multi-part transfer when one is open. Otherwise it advances from the
        /// position kept at 64424 until it passes the limit at 64680 or meets a record code that
        /// ends the scan, then stores the new position back in 64424 and moves the old one to
        /// 64432.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_80(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            // ra and rd are given values further down when a record's stored length exceeds 64920;
            // while rd is still below ra, this call only restores the destination buffer and
            // offset from qi and qj and continues that transfer through 351.
            if ((block[65078] != 0) && (ra != 0 && rd < ra))
            {
                _MF_LCDATA.apu = qj;
                _MF_LCDATA.apt = qi;
                _MF_PERFORM_802794_351(ref _MF_LCDATA);
                return;
            }
            if (block[64971] != 0)
            {
                // The same copy-then-323 step as in 322, run here before any record is read.
                Buffer.BlockCopy(block, 64956, block, 37072, 4);
                _MF_PERFORM_802794_323(ref _MF_LCDATA);
            }
            // The scan position lives at 35320 while the loop runs and starts from the saved value
            // at 64424.
            Buffer.BlockCopy(block, 64424, block, 35320, 8);
            // The value 255 at 64549 is left by the code-255 branch below, so the next scan runs
            // 352 first.
            if (block[64549] == 255)
            {
                _MF_PERFORM_802794_352(ref _MF_LCDATA);
            }
            while (true)
            {
                // Unsigned 64-bit compare. Reaching the limit at 64680 ends the scan only when 182
                // leaves a nonzero byte at 35298; otherwise the loop goes on to read another
                // record.
                if (Comp5.Load64bitU(block, 35320, 8) >= Comp5.Load64bitU(block, 64680, 8))
                {
                    _MF_PERFORM_802794_182(ref _MF_LCDATA);
                    if (block[35298] != 0)
                    {
                        // A nonzero value at 30208 is handed to 174 through 35432, then cleared
                        // together with rq, so it is processed once.
                        if (Comp5.Load64bitU(block, 30208, 8) != 0 ) {
                          Comp5.Store64bit((long) Comp5.Load64bitU(block, 30208, 8),block,35432);
                          _MF_PERFORM_802794_174(ref _MF_LCDATA);
                          Comp5.Store64bit(0L,block,30208);
                          rq = 0;
                        }
                        Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 1087, 2);
                        break;
                    }
                }
                _MF_PERFORM_802794_353(ref _MF_LCDATA);
                // Per-code tally: the code is divided by 16 and the quotient picks an 8-byte
                // counter counted from 36864. Example: code 48 gives 3, so the counter at 36864 +
                // 2 * 8 = 36880 is incremented; code 32 gives the counter at 36872. Code 255 is
                // skipped.
                if (block[37082] != 255)
                {
                    block[37457] = block[37082];
                    Comp5.Store32bit((int) block[37082],block,35480);
                    Comp5.Store32bit((int) (Comp5.Load32bitU(block, 35480, 4) / 16),block,35480);
                    Comp5.Store64bit((long) (Comp5.Load64bitU(block, 36864 + ((int) Comp5.Load32bitU(block, 35480, 4) - 1) * 8, 8) + 1),block,36864 + ((int) Comp5.Load32bitU(block, 35480, 4) - 1) * 8);
                }
                // Codes 64 and 80 always end the scan through 354. Codes 112 and 128 end it only
                // when the flag at 64560 is clear, and 96 only when it is set. In the other cases
                // these codes fall through to 357 with no further work.
                var code = block[37082];
                if (code == 64 || code == 80)
                {
                    _MF_PERFORM_802794_354(ref _MF_LCDATA);
                    break;
                }
                else if (code == 112 || code == 128)
                {
                    if (block[64560] == 0)
                    {
                        _MF_PERFORM_802794_354(ref _MF_LCDATA);
                        break;
                    }
                }
                else if (code == 96)
                {
                    if (block[64560] != 0)
                    {
                        _MF_PERFORM_802794_354(ref _MF_LCDATA);
                        break;
                    }
                }
                else if (code == 48)
                {
                    // The length at 35396 is widened by 64952 only for the copy from art to apt
                    // and then narrowed again, so the extra 64952 bytes travel with the record
                    // while 35396 keeps the plain length that is later added to 36856.
                    if ((block[65078] != 0) && (block[35715] == 0))
                    {
                        Comp5.Store32bit(
                         (int) (((int) Comp5.Load32bitU(block, 35396, 4)) 
                           + ((int) Comp5.Load32bitU(block, 64952, 4)))
                        ,block,35396
                        );
                        _MF_PERFORM_802794_331(ref _MF_LCDATA);
                        _MF_PERFORM_802794_355(ref _MF_LCDATA);
                        Buffer.BlockCopy(
                         _MF_LCDATA.art, _MF_LCDATA.aru
                        , _MF_LCDATA.apt, _MF_LCDATA.apu
                        , (int)
                          + Comp5.Load32bitU(block, 35396, 4)
                        );
                        Comp5.Store32bit(
                         (int) (((int) Comp5.Load32bitU(block, 35396, 4)) 
                           - ((int) Comp5.Load32bitU(block, 64952, 4)))
                        ,block,35396
                        );
                        // Two bytes are taken from the copied record at 64780 + 64952 - 2 from its
                        // start. The low seven bits of the second byte go to 65128, and a zero
                        // there lets the long-record check below run.
                        Buffer.BlockCopy(
                         _MF_LCDATA.apt, (int) (_MF_LCDATA.apu + (
                          Comp5.Load32bitU(block, 64780, 4) +
                          Comp5.Load32bitU(block, 64952, 4) - 1 -
                          1))
                        , block, 35298
                        , (int)
                          + 2
                        );
                        Comp5.Store32bit(
                         ((int) block[35299]) & 127
                        ,block,65128
                        );
                    }
                    if ((block[65078] != 0) && (Comp5.Load32bitU(block, 65128, 4) == 0))
                    {
                        // Runs when the two bytes just before offset 64920 of the record differ
                        // from the one-byte literal repeated. Those bytes are then read as a
                        // 15-bit big-endian length. Example: bytes 0x81 0x20 give 0x8120 & 32767 =
                        // 288.
                        if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.apt, (int) (_MF_LCDATA.apu + (
                          Comp5.Load32bitU(block, 64920, 4) -
                          1 -
                          1))
                        , _MF_LITBLOCK, 651
                        , 2
                        , 1
                        ) != 0)
                        {
                            Buffer.BlockCopy(
                             _MF_LCDATA.apt, (int) (_MF_LCDATA.apu + (
                              Comp5.Load32bitU(block, 64920, 4) -
                              1 -
                              1))
                            , block, 35298
                            , (int)
                              + 2
                            );
                            Comp5.Store32bit((((((int) block[35298]) << 8) + ((int) block[35299])) & 32767)
                            ,block,65120
                            );
                            // When that length exceeds 64920, the excess is rounded down to a
                            // multiple of 64792 and kept in ra, with rd starting at 64920. This is
                            // the pending state that the test at the top of the method resumes.
                            // Example: length 300, 64920 = 100 and 64792 = 64 give 200, then 3 *
                            // 64 = 192. With 64792 at zero the division is skipped and ra becomes
                            // 0.
                            if (Comp5.Load32bitU(block, 65120, 4) > Comp5.Load32bitU(block, 64920, 4))
                            {
                                ra = ((uint) Comp5.Load32bitU(block, 65120, 4));
                                ra = ((uint) (((int) ra) - ((int) Comp5.Load32bitU(block, 64920, 4))));
                                if (Comp5.Load32bitU(block, 64792, 4) != 0)
                                {
                                    ra = ra / Comp5.Load32bitU(block, 64792, 4);
                                }
                                ra = ((uint) (((int) ra) * ((int) Comp5.Load32bitU(block, 64792, 4))));
                                rh = 0;
                                rd = ((uint) Comp5.Load32bitU(block, 64920, 4));
                                // Before 351 runs, qz takes the scan limit and 35400 takes the
                                // divisor from 64792. Afterwards the status is set from literal
                                // 324 and the scan stops.
                                qz = Comp5.Load64bitU(block, 64680, 8);
                                Buffer.BlockCopy(block, 64792, block, 35400, 4);
                                _MF_PERFORM_802794_351(ref _MF_LCDATA);
                                Buffer.BlockCopy(block, 35320, block, 35368, 8);
                                _MF_PERFORM_802794_356(ref _MF_LCDATA);
                                _MF_PERFORM_802794_357(ref _MF_LCDATA);
                                Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 324, 2);
                                break;
                            }
                        }
                    }
                    // Applies only to code 48 records. 356 runs with the record position copied to
                    // 35368 whether or not the listing step below happens.
                    if (block[65074] != 0)
                    {
                        Buffer.BlockCopy(block, 35320, block, 35368, 8);
                        _MF_PERFORM_802794_356(ref _MF_LCDATA);
                        // The check with listings (64562) lists the nodes the file holds (slot
                        // 1): the blocks of this type but the file's header at its start.
                        if (block[64562] != 0 && Comp5.Load64bitU(block, 35320, 8) != 0)
                        {
                            Buffer.BlockCopy(block, 35320, block, 35432, 8);
                            Comp5.Store32bit(1, block, 35480);
                            _MF_PERFORM_802794_384(ref _MF_LCDATA);
                        }
                    }
                }
                else if (code == 32)
                {
                    // Code 32 passes the record position to 358 through 35368 and a 4-byte value
                    // through 35420. That value is the literal at offset 0 when the flag at 64981
                    // is clear, and otherwise the length that 136 leaves at 35396.
                    Buffer.BlockCopy(block, 35320, block, 35368, 8);
                    if (block[64981] == 0)
                    {
                        Alphanumeric.CopyBlock(block, 35420, _MF_LITBLOCK, 0, 4);
                    }
                    else
                    {
                        _MF_PERFORM_802794_136(ref _MF_LCDATA);
                        Buffer.BlockCopy(block, 35396, block, 35420, 4);
                    }
                    _MF_PERFORM_802794_358(ref _MF_LCDATA);
                }
                else if (code == 255)
                {
                    // Code 255 ends the scan with the status from literal 2881, keeps the position
                    // in 37296 and marks 64549 with 255 for the next call.
                    Alphanumeric.CopyBlock(block, 64348, _MF_LITBLOCK, 1210, 2);
                    _MF_PERFORM_802794_173(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 2881, 2);
                    _MF_PERFORM_802794_140(ref _MF_LCDATA);
                    Buffer.BlockCopy(block, 35320, block, 37296, 8);
                    block[64549] = 255;
                    break;
                }
                // Reached by every record that did not leave the loop. For code 48, the record
                // length is also added to the 64-bit total at 36856.
                _MF_PERFORM_802794_357(ref _MF_LCDATA);
                if (block[37082] == 48)
                {
                    Comp5.Store64bit(
                     (long) (((long) Comp5.Load64bitU(block, 36856, 8)) 
                       + ((long) Comp5.Load32bitU(block, 35396, 4)))
                    ,block,36856
                    );
                }
            }
            // The old position moves to 64432 before 64424 takes the new one; reversing the two
            // copies would lose it.
            Buffer.BlockCopy(block, 64424, block, 64432, 8);
            Buffer.BlockCopy(block, 35320, block, 64424, 8);
            if (block[64982] == 0)
            {
                Buffer.BlockCopy(block, 64796, block, 37388, 4);
            }
            // Copies out the 65056 bytes that 326 placed at 61288, into apj at apk + 64796. This
            // happens only when 37078 matches literal 2907, 65075 is set and 64549 holds 5.
            if ((Alphanumeric.CompareAlphaToAlpha(block, 37078, _MF_LITBLOCK, 2907, 2) == 0)
         && (block[65075] != 0)
         && (block[64549] == 5))
            {
                Buffer.BlockCopy(block, 61288, _MF_LCDATA.apj, (int) (_MF_LCDATA.apk + (
                  Comp5.Load32bitU(block, 64796, 4) + 1 -
                  1))
                , (int)
                  Comp5.Load32bitU(block, 65056, 4)
                );
            }
        }
        #endregion
        #region PERFORM 802794_673
        /// <summary>
        /// Runs 515, then 472 unless the status first byte is 255, and makes the value at 35328 the
        /// current position at 35320 before 514. Both 672 and 671 store the address in 35328 before
        /// calling.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_673(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            _MF_PERFORM_802794_515(ref _MF_LCDATA);
            if (block[35296] != 255)
            {
                _MF_PERFORM_802794_472(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(block, 35328, block, 35320, 8);
            _MF_PERFORM_802794_514(ref _MF_LCDATA);
        }
        #endregion
        #region PERFORM 802794_672
        /// <summary>
        /// Walks entries from offset 64920 until the value at 40288 reaches 65120 or the status
        /// equals literal 760. It descends through itself for entries whose 40348 field is not 1,
        /// and ends each step by storing vr at 35328 and running 673.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_672(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            Buffer.BlockCopy(block, 64920, block, 40292, 4);
            _MF_PERFORM_802794_328(ref _MF_LCDATA);
            // 328 runs once before the loop and again after each passed exit test, so the test
            // always sees the state left by the previous pass.
            while (true)
            {
                if (Comp5.Load32bitU(block, 40288, 4) == Comp5.Load32bitU(block, 65120, 4)
             || Alphanumeric.CompareAlphaToAlpha(block, 35296, _MF_LITBLOCK, 760, 2) == 0)
                {
                    break;
                }
                _MF_PERFORM_802794_328(ref _MF_LCDATA);
                _MF_PERFORM_802794_305(ref _MF_LCDATA);
                if (Comp5.Load32bitU(block, 40348, 4) != 1)
                {
                    _MF_PERFORM_802794_349(ref _MF_LCDATA);
                    // vr is parked at 40280 across 327 and the nested call, then reloaded from
                    // there, because the nested call itself writes vr.
                    Comp5.Store64bit((long) this.vr,block,40280);
                    _MF_PERFORM_802794_327(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(block, 35296, _MF_LITBLOCK, 760, 2) != 0)
                    {
                        _MF_PERFORM_802794_672(ref _MF_LCDATA);
                        this.vr = ((ulong) Comp5.Load64bitU(block, 40280, 8));
                    }
                    _MF_PERFORM_802794_373(ref _MF_LCDATA);
                    _MF_PERFORM_802794_327(ref _MF_LCDATA);
                }
                if (Alphanumeric.CompareAlphaToAlpha(block, 35296, _MF_LITBLOCK, 760, 2) != 0)
                {
                    Comp5.Store64bit((long) this.vr,block,35328);
                    _MF_PERFORM_802794_673(ref _MF_LCDATA);
                }
            
            }
        }
        #endregion
        #region PERFORM 802794_671
        /// <summary>
        /// Removes vn bytes starting at offset vk from the node held in art. It sums 40416 over the
        /// removed steps into 40212, shifts the remaining bytes down and reduces vl by vn before
        /// the node is written back through 232, 348 and 673.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_671(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            // Clears the 76 bytes from 40200 to 40275, so the sum at 40212 starts at zero.
            Alphanumeric.InitBlock(block, 40200, (byte) 0, 76);
            block[40265] = this.vo;
            Comp5.Store32bit((int) this.vk,block,35496);
            _MF_PERFORM_802794_253(ref _MF_LCDATA);
            // 35496 becomes the end of the removed range, vk + vn, and the loop calls 254 until vk
            // reaches it.
            Comp5.Store32bit((int) (((int) Comp5.Load32bitU(block, 35496, 4)) 
              + ((int) this.vn))
            ,block,35496
            );
            while (true)
            {
                if (this.vk == Comp5.Load32bitU(block, 35496, 4))
                {
                    break;
                }
                _MF_PERFORM_802794_254(ref _MF_LCDATA);
                Comp5.Store32bit((int) (((int) Comp5.Load32bitU(block, 40212, 4)) 
                  + ((int) Comp5.Load32bitU(block, 40416, 4)))
                ,block,40212
                );
            }
            block[40262] = this.vq;
            _MF_PERFORM_802794_598(ref _MF_LCDATA);
            Comp5.Store64bit((long) this.vm,block,40200);
            // Example: with vk 10, vn 4 and vl 30, the loop stops with vk at 14, vk returns to 10,
            // and 35484 = 30 - 14 = 16 bytes move from offset 14 to offset 10. vl then becomes 26.
            this.vk -= this.vn;
            Comp5.Store32bit((int) this.vl,block,35484);
            Comp5.Store32bit((int) (((int) Comp5.Load32bitU(block, 35484, 4)) 
              - ((int) Comp5.Load32bitU(block, 35496, 4)))
            ,block,35484
            );
            Buffer.BlockCopy(
             _MF_LCDATA.art, (int) (_MF_LCDATA.aru + (
              Comp5.Load32bitU(block, 35496, 4) + 1 - 1))
            , _MF_LCDATA.art, (int) (_MF_LCDATA.aru + (
              this.vk + 1 -
              1))
            , (int)
              Comp5.Load32bitU(block, 35484, 4)
            );
            this.vl -= this.vn;
            _MF_PERFORM_802794_232(ref _MF_LCDATA);
            _MF_PERFORM_802794_348(ref _MF_LCDATA);
            // The entry walk in 672 runs only when 40348 is nonzero. In both cases, 673 then makes
            // 40280 the current position.
            if (Comp5.Load32bitU(block, 40348, 4) != 0)
            {
                _MF_PERFORM_802794_672(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(block, 40280, block, 35328, 8);
            _MF_PERFORM_802794_673(ref _MF_LCDATA);
        }
        #endregion
        #region PERFORM 802794_675
        /// <summary>
        /// Calls 231 at least once and repeats while the 64-bit value at 40200 is nonzero and uu
        /// has not reached 64900.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_675(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            do
            {
                _MF_PERFORM_802794_231(ref _MF_LCDATA);
            }
            while (!(Comp5.Load64bitU(block, 40200, 8) == 0 )
           && !(this.uu == Comp5.Load32bitU(block, 64900, 4)));
        }
        #endregion
        #region PERFORM 802794_674
        /// <summary>
        /// Looks for an entry whose size at 35492 equals vn and whose fields match entry by entry.
        /// It sets the status from literal 324 on a match and from literal 735 otherwise, and calls
        /// 675 to move on until uu reaches 64900.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_674(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            _MF_PERFORM_802794_253(ref _MF_LCDATA);
            while (true)
            {
                _MF_PERFORM_802794_237(ref _MF_LCDATA);
                if (Comp5.Load32bitU(block, 35492, 4) != vn)
                {
                    Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 735, 2);
                }
                else
                {
                    Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 324, 2);
                    Buffer.BlockCopy(block, 40208, block, 35476, 4);
                    Alphanumeric.CopyBlock(block, 35504, _MF_LITBLOCK, 0, 4);
                    // Counts 35504 from the literal at offset 0 up to 40244. Each step compares
                    // 40420, 40416 and byte 40425 with 40404, 40400 and 40409, and vq with 40262;
                    // any difference gives status 735 and leaves the loop.
                    while (true)
                    {
                        if (Comp5.Load32bitU(block, 35504, 4) == Comp5.Load32bitU(block, 40244, 4))
                        {
                            break;
                        }
                        _MF_PERFORM_802794_254(ref _MF_LCDATA);
                        _MF_PERFORM_802794_239(ref _MF_LCDATA);
                        if ((((Comp5.Load32bitU(block, 40420, 4) != Comp5.Load32bitU(block, 40404, 4)
                       || Comp5.Load32bitU(block, 40416, 4) != Comp5.Load32bitU(block, 40400, 4))
                     || block[40425] != block[40409])
                   || vq != block[40262]))
                        {
                            Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 735, 2);
                            break;
                        }
                        Comp5.Store32bit((int) (((int) Comp5.Load32bitU(block, 35504, 4)) 
                          + 1)
                        ,block,35504
                        );
                    }
                    // After a full match, vm goes to 40200, and 40265 is updated to vo, with 598
                    // run only if it changed. When uu equals 35704, 675 advances the walk and
                    // 35704 takes the new uu.
                    if (block[35296] == 48)
                    {
                        Comp5.Store64bit((long) this.vm,block,40200);
                        if (this.vo != block[40265])
                        {
                            block[40265] = this.vo;
                            _MF_PERFORM_802794_598(ref _MF_LCDATA);
                        }
                        _MF_PERFORM_802794_242(ref _MF_LCDATA);
                        _MF_PERFORM_802794_230(ref _MF_LCDATA);
                        if ((((uint) uu) == Comp5.Load32bitU(block, 35704, 4)))
                        {
                            _MF_PERFORM_802794_675(ref _MF_LCDATA);
                            Comp5.Store32bit((int) uu,block,35704);
                        }
                    }
                }
                // A match ends the search. Otherwise 675 moves on, and reaching 64900 also ends
                // it, leaving the status set by the last attempt.
                if ((Alphanumeric.CompareAlphaToAlpha(block, 35296, _MF_LITBLOCK, 324, 2) == 0))
                {
                    break;
                }
                _MF_PERFORM_802794_675(ref _MF_LCDATA);
                if ((((uint) uu) == Comp5.Load32bitU(block, 64900, 4)))
                {
                    break;
                }
            
            }
        }
        #endregion
        #region PERFORM 802794_670
        /// <summary>
        /// Returns status 735 at once when 35704 already equals 64900, or when the flag at 64979 is
        /// clear after 280. Otherwise the search in 674 sets the status.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_670(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(block, 35704, 4) == Comp5.Load32bitU(block, 64900, 4))
            {
                Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 735, 2);
            }
            else
            {
                Buffer.BlockCopy(block, 35704, block, 35484, 4);
                _MF_PERFORM_802794_280(ref _MF_LCDATA);
                if (block[64979] == 0)
                {
                    Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 735, 2);
                }
                else
                {
                    _MF_PERFORM_802794_674(ref _MF_LCDATA);
                }
            }
            // A not-found result is turned into literal 324 when 37086 is set. 35704 then takes
            // uu, except when 37035 is 1 and 37079 is 51.
            if ((Alphanumeric.CompareAlphaToAlpha(block, 35296, _MF_LITBLOCK, 735, 2) == 0)
         && (block[37086] != 0))
            {
                Alphanumeric.CopyBlock(block, 35296, _MF_LITBLOCK, 324, 2);
                if ((block[37035] != 1) || (block[37035] == 1) && (block[37079] != 51))
                {
                    Comp5.Store32bit((int) uu,block,35704);
                }
            }
        }
        #endregion
        #region PERFORM 802794_668
        /// <summary>
        /// Clears 37086, then runs 230 and 231 with 40200 preset from literal 2590 until uu reaches
        /// 64900. It then follows the chain of nodes from the address at 65008, loading each with
        /// 252.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_668(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            block[37086] = 0;
            _MF_PERFORM_802794_228(ref _MF_LCDATA);
            while (true)
            {
                if (uu == Comp5.Load32bitU(block, 64900, 4))
                {
                    break;
                }
                Alphanumeric.CopyBlock(block, 40200, _MF_LITBLOCK, 2590, 8);
                _MF_PERFORM_802794_230(ref _MF_LCDATA);
                _MF_PERFORM_802794_231(ref _MF_LCDATA);
            
            }
            // The chain ends at a zero address or when a status first byte other than 48 comes
            // back. 35704 restarts from the literal at offset 0.
            Buffer.BlockCopy(block, 65008, block, 35320, 8);
            Alphanumeric.CopyBlock(block, 35704, _MF_LITBLOCK, 0, 4);
            while (true)
            {
                if (Comp5.Load64bitU(block, 35320, 8) == 0)
                {
                    break;
                }
                _MF_PERFORM_802794_252(ref _MF_LCDATA);
                if (block[35296] != 48)
                {
                    break;
                }
                // Visits the node's entries from vk to vl. When 670 reports no match, 671 removes
                // the entry and the node at vi is loaded again. vk is restored from 35500 around
                // those calls because 671 changes it.
                while (true)
                {
                    if (vk == vl)
                    {
                        break;
                    }
                    Comp5.Store32bit((int) this.vk,block,35500);
                    _MF_PERFORM_802794_670(ref _MF_LCDATA);
                    if (block[35296] != 48)
                    {
                        this.vk = ((uint) Comp5.Load32bitU(block, 35500, 4));
                        _MF_PERFORM_802794_671(ref _MF_LCDATA);
                        if (block[35296] != 48)
                        {
                            break;
                        }
                        Comp5.Store64bit((long) this.vi,block,35320);
                        _MF_PERFORM_802794_252(ref _MF_LCDATA);
                        this.vk = ((uint) Comp5.Load32bitU(block, 35500, 4));
                    }
                
                }
                if (block[35296] != 48)
                {
                    break;
                }
                // vj supplies the next node address in the chain.
                Comp5.Store64bit((long) this.vj,block,35320);
            
            }
        }
        #endregion
        #region PERFORM 802794_663
        /// <summary>
        /// Runs 680 and 681 twice, first with the value from 35688 stored at 30000 and then with
        /// the one from 64408. 682 runs only after the first pair.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_663(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            _MF_PERFORM_802794_676(ref _MF_LCDATA);
            Comp5.Store64bit((long) Comp5.Load64bitU(block, 35688, 8),block,30000);
            _MF_PERFORM_802794_680(ref _MF_LCDATA);
            _MF_PERFORM_802794_681(ref _MF_LCDATA);
            _MF_PERFORM_802794_682(ref _MF_LCDATA);
            Comp5.Store64bit((long) Comp5.Load64bitU(block, 64408, 8),block,30000);
            _MF_PERFORM_802794_680(ref _MF_LCDATA);
            _MF_PERFORM_802794_681(ref _MF_LCDATA);
        }
        #endregion
        #region PERFORM 802794_326
        /// <summary>
        /// After 330 and 331, fills the buffer at 61288 with 65056 bytes from art at aru + 64952;
        /// the scan in 80 later copies this buffer out.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_326(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            _MF_PERFORM_802794_330(ref _MF_LCDATA);
            _MF_PERFORM_802794_331(ref _MF_LCDATA);
            Buffer.BlockCopy(
             _MF_LCDATA.art, (int) (_MF_LCDATA.aru + (
              Comp5.Load32bitU(block, 64952, 4) + 1 - 1))
            , block, 61288
            , (int)
              Comp5.Load32bitU(block, 65056, 4)
            );
        }
        #endregion
        #region PERFORM 802794_324
        /// <summary>
        /// Advances 64424 in steps of 64784 while 327 reports status 48 and either 65128 or 65124
        /// is nonzero, then steps the offset at 64448 within the current step.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_324(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            while (true)
            {
                Buffer.BlockCopy(block, 64424, block, 40280, 8);
                _MF_PERFORM_802794_327(ref _MF_LCDATA);
                if (!(Comp5.Load32bitU(block, 65128, 4) == 0 && Comp5.Load32bitU(block, 65124, 4) == 0 ) && block[35296] == 48)
                {
                    Comp5.Store64bit((long) (((long) Comp5.Load64bitU(block, 64424, 8)) 
                      + ((long) Comp5.Load32bitU(block, 64784, 4)))
                    ,block,64424
                    );
                }
                else
                {
                    break;
                }
            }
            if (block[35296] == 48)
            {
                // A zero offset at 64448 restarts at 64920. If 328 moves it to or past 65120,
                // 64424 advances by 64784 and 64448 is reset from the literal at offset 0;
                // otherwise the new offset is kept.
                if (Comp5.Load32bitU(block, 64448, 4) == 0)
                {
                    Buffer.BlockCopy(block, 64920, block, 64448, 4);
                }
                Buffer.BlockCopy(block, 64448, block, 40292, 4);
                _MF_PERFORM_802794_328(ref _MF_LCDATA);
                if (Comp5.Load32bitU(block, 40292, 4) >= Comp5.Load32bitU(block, 65120, 4))
                {
                    Comp5.Store64bit((long) (((long) Comp5.Load64bitU(block, 64424, 8)) 
                      + ((long) Comp5.Load32bitU(block, 64784, 4)))
                    ,block,64424
                    );
                    Alphanumeric.CopyBlock(block, 64448, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Buffer.BlockCopy(block, 40292, block, 64448, 4);
                }
                _MF_PERFORM_802794_329(ref _MF_LCDATA);
                _MF_PERFORM_802794_299(ref _MF_LCDATA);
            }
        }
        #endregion
        #region PERFORM 802794_322
        /// <summary>
        /// Saves the byte at 64994 in vy, holds it at 1 for the duration and restores it on exit.
        /// The 65078 flag chooses between the position walk in 324 and a read loop over 325.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_322(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var block = this._MF_WSBLOCK;
            this.vy = block[64994];
            block[64994] = 1;
            if (block[65078] != 0)
            {
                if ((block[35296] == 48) && (block[64971] != 0))
                {
                    Buffer.BlockCopy(block, 64956, block, 37072, 4);
                    _MF_PERFORM_802794_323(ref _MF_LCDATA);
                }
                if (block[37095] != 0)
                {
                    _MF_PERFORM_802794_39(ref _MF_LCDATA);
                }
                _MF_PERFORM_802794_324(ref _MF_LCDATA);
            }
            else
            {
                // Records with codes above 96 are read past, so 112, 128 and 255 are skipped. The
                // loop stops on a status first byte other than 48 or at the first code up to 96,
                // whose data 326 copies when 65075 is set.
                while (true)
                {
                    _MF_PERFORM_802794_325(ref _MF_LCDATA);
                    if (block[35296] != 48)
                    {
                        break;
                    }
                    if (block[37082] > 96)
                    {
                        continue;
                    }
                    if (block[65075] != 0)
                    {
                        _MF_PERFORM_802794_326(ref _MF_LCDATA);
                    }
                    break;
                }
            }
            block[64994] = this.vy;
        }
        #endregion
    }
}
