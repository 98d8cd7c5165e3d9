/*
 * Reads and checks entries in byte tables, follows a chain of linked entries, and drives an
 * external call whose result becomes a status code. All state is shared through the
 * working-storage array _MF_WSBLOCK at fixed offsets, a few instance fields (uu, uz, va, vb, vd
 * and others), and the by-ref _MF_LCDATA, whose array/index pairs locate outside buffers. The two
 * bytes at 35296 carry the result: callers go on only while the first byte is 48, and failure
 * paths set a code byte at 37447 and overwrite those two bytes with a literal. The usual call
 * chain is 953 → 180 → 402 → 405 → 406, then 406 → 373 and 327 → 491 → 515/617 → 556 → 615. Order
 * matters because each step reads offsets that an earlier step stored.
 */
namespace QuabeVex.COBOL.FileHandler {
    using System;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    
    
    public partial class GARDELIO : IObjectControl {

        /// <summary>
        /// Copies the 8 bytes at 35328 to 65100 and clears 65132 before the three helpers run. If
        /// the status byte is still 48, it then reads two byte pairs from the aqd table,
        /// range-checks the 16-bit value they form, and compares the kept bytes with 40348 and
        /// 60988. A failed check sets code 24 or 26 in 37447 and replaces the status with the
        /// literal at 2881. It runs an extra step first when the four bytes at 30036 differ from
        /// the literal at 0.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_615(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WS, 35328, _MF_WS, 65100, 8);
            this._MF_PERFORM_802794_612(ref _MF_LCDATA);
            _MF_WS[65132] = 0;
            this._MF_PERFORM_802794_616(ref _MF_LCDATA);
            this._MF_PERFORM_802794_614(ref _MF_LCDATA);
            if ((_MF_WS[35296] == 48)) {
                byte[] LKSTBLK2 = _MF_LCDATA.aqd;
                int LKSTIDX = _MF_LCDATA.aqe;
                // The +1 and -1 cancel, so the pair is read at aqe plus the value held at 64776.
                int LKY = ((int)(Comp5.Load32bitU(_MF_WS, 64776, 4)) + 1 - 1);
                int _MF_STA = (LKSTIDX + LKY);
                Buffer.BlockCopy(LKSTBLK2, _MF_STA, _MF_WS, 35298, 2);
                // Each byte of this first pair is widened into its own 32-bit slot, at 65124 and
                // 65128. This keeps both bytes after 35298 is overwritten by the second read
                // below.
                Comp5.Store32bit(_MF_WS[35298], _MF_WS, 65124);
                Comp5.Store32bit(_MF_WS[35299], _MF_WS, 65128);
                byte[] LKSTBLK3 = _MF_LCDATA.aqd;
                int LKSTIDX3 = _MF_LCDATA.aqe;
                // The second pair sits two bytes before the value at 64920. For example, 64920
                // holding 10 reads bytes 8 and 9 past aqe.
                LKY = ((int)(Comp5.Load32bitU(_MF_WS, 64920, 4)) - 1 - 1);
                _MF_STA = (LKSTIDX3 + LKY);
                Buffer.BlockCopy(LKSTBLK3, _MF_STA, _MF_WS, 35298, 2);
                // 65133 defaults to 128 and drops to 0 when the test below finds the high bit set
                // in the first pair's second byte.
                _MF_WS[65133] = 128;
                // For example, if that byte was 133, then 65128 becomes 5, 65133 becomes 0, and
                // 128 is taken off the first byte of the second pair, now at 35298.
                if ((Comp5.Load32bitU(_MF_WS, 65128, 4) > 127)) {
                    _MF_WS[65133] = 0;
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WS, 65128, 4)) - 128), _MF_WS, 65128);
                    _MF_WS[35298] = ((byte)((_MF_WS[35298] - 128)));
                }
                // Combines the second pair big-endian. Bytes 1 and 44 give 1*256+44 = 300, which
                // is stored at 65120.
                Comp5.Store32bit(((_MF_WS[35298] * 256) + _MF_WS[35299]), _MF_WS, 65120);
                // The value must lie between the value at 64920 and the value at 64776, both
                // inclusive. Anything outside that range takes the code-24 path.
                if (((Comp5.Load32bitU(_MF_WS, 65120, 4) < Comp5.Load32bitU(_MF_WS, 64920, 4)) 
                            || (Comp5.Load32bitU(_MF_WS, 65120, 4) > Comp5.Load32bitU(_MF_WS, 64776, 4)))) {
                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 30036, _MF_LITBLOCK, 0, 4) != 0)) {
                        _MF_WS[64362] = 3;
                        this._MF_PERFORM_802794_365(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(_MF_WS, 64348, _MF_LITBLOCK, 723, 2);
                        this._MF_PERFORM_802794_173(ref _MF_LCDATA);
                    }
                    _MF_WS[37447] = 24;
                    Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 2881, 2);
                }
                // 4294967295 (uint.MaxValue) at 40348 disables the comparison.
                if ((Comp5.Load32bitU(_MF_WS, 40348, 4) != 4294967295)) {
                    // Fails if the first pair's second byte (65128) differs from 40348, or its
                    // first byte (65124) differs from 60988.
                    if (((Comp5.Load32bitU(_MF_WS, 65128, 4) != Comp5.Load32bitU(_MF_WS, 40348, 4)) 
                                || (Comp5.Load32bitU(_MF_WS, 65124, 4) != Comp5.Load32bitU(_MF_WS, 60988, 4)))) {
                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 30036, _MF_LITBLOCK, 0, 4) != 0)) {
                            _MF_WS[64362] = 5;
                            this._MF_PERFORM_802794_365(ref _MF_LCDATA);
                            Alphanumeric.CopyBlock(_MF_WS, 64348, _MF_LITBLOCK, 719, 2);
                            this._MF_PERFORM_802794_173(ref _MF_LCDATA);
                        }
                        _MF_WS[37447] = 26;
                        Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 2881, 2);
                    }
                }
            }
        }
        
        /// <summary>
        /// When the status byte is 255, it runs 516 and then the full read-and-check in 615.
        /// Otherwise it repeats only the final comparison, using the values currently at 65124 and
        /// 65128, with code 6 and literal 2639. 518 follows only when the status byte is 48, and
        /// 236 always runs last.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_556(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            if ((_MF_WS[35296] == 255)) {
                this._MF_PERFORM_802794_516(ref _MF_LCDATA);
                this._MF_PERFORM_802794_615(ref _MF_LCDATA);
            }
            else {
                if ((Comp5.Load32bitU(_MF_WS, 40348, 4) != 4294967295)) {
                    if (((Comp5.Load32bitU(_MF_WS, 65128, 4) != Comp5.Load32bitU(_MF_WS, 40348, 4)) 
                                || (Comp5.Load32bitU(_MF_WS, 65124, 4) != Comp5.Load32bitU(_MF_WS, 60988, 4)))) {
                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 30036, _MF_LITBLOCK, 0, 4) != 0)) {
                            _MF_WS[64362] = 5;
                            this._MF_PERFORM_802794_365(ref _MF_LCDATA);
                            Alphanumeric.CopyBlock(_MF_WS, 64348, _MF_LITBLOCK, 2639, 2);
                            this._MF_PERFORM_802794_173(ref _MF_LCDATA);
                        }
                        _MF_WS[37447] = 6;
                        Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 2881, 2);
                    }
                }
            }
            if ((_MF_WS[35296] == 48)) {
                this._MF_PERFORM_802794_518(ref _MF_LCDATA);
            }
            this._MF_PERFORM_802794_236(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Runs only while the flag byte at 64559 is set. The flag is tested again after 995, so
        /// the rest is skipped if 995 clears it. It then passes three values through the two bytes
        /// at 64348, one at a time: the key from 65100 (first written big-endian to 64328), the low
        /// 16 bits of uu, and the length at 40216. After that it appends that many bytes from 40520
        /// to the arv buffer.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_396(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            if ((_MF_WS[64559] != 0)) {
                this._MF_PERFORM_802794_995(ref _MF_LCDATA);
            }
            if ((_MF_WS[64559] != 0)) {
                ulong LKSTARG1 = Comp5.Load64bitU(_MF_WS, 65100, 8);
                int LKPTR4 = 64328;
                // Stores the 8-byte value big-endian by filling from the last byte backwards. The
                // value 0x0102030405060708 puts 0x01 at 64328 and 0x08 at 64335.
                int LKTPTR4 = (LKPTR4 + 8);
                ulong LKTX3 = LKSTARG1;
                while ((LKPTR4 != LKTPTR4)) {
                    LKTPTR4 = (LKTPTR4 - 1);
                    _MF_WS[LKTPTR4] = ((byte)(LKTX3));
                    LKTX3 = (LKTX3 >> 8);
                }
                this._MF_PERFORM_802794_998(ref _MF_LCDATA);
                uint LKNUMARG1 = this.uu;
                // Only the low 16 bits of uu are kept, high byte first at 64348. A uu of 0x1234
                // gives 0x12 then 0x34.
                _MF_WS[64349] = ((byte)((LKNUMARG1 & 255)));
                _MF_WS[64348] = ((byte)((LKNUMARG1 >> 8)));
                this._MF_PERFORM_802794_997(ref _MF_LCDATA);
                uint LKNUMARG2 = Comp5.Load32bitU(_MF_WS, 40216, 4);
                _MF_WS[64349] = ((byte)((LKNUMARG2 & 255)));
                _MF_WS[64348] = ((byte)((LKNUMARG2 >> 8)));
                this._MF_PERFORM_802794_997(ref _MF_LCDATA);
                byte[] LKSTBLK6 = _MF_WS;
                int LKSTIDX6 = 40520;
                byte[] LKSTBLK7 = _MF_LCDATA.arv;
                int LKSTIDX7 = _MF_LCDATA.arw;
                // The append position is arw plus the running offset at 64312.
                var LKY = ((int)(Comp5.Load32bitU(_MF_WS, 64312, 4)) + 1 - 1);
                int _MF_STA = (LKSTIDX7 + LKY);
                var LKB = (int)(Comp5.Load32bitU(_MF_WS, 40216, 4));
                Buffer.BlockCopy(LKSTBLK6, LKSTIDX6, LKSTBLK7, _MF_STA, LKB);
                // Moves the running offset past the bytes just copied, so the next append follows
                // on. With 64312 at 100 and a length of 20, bytes 100 to 119 are written and 64312
                // becomes 120.
                Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WS, 64312, 4) + Comp5.Load32bitU(_MF_WS, 40216, 4))), _MF_WS, 64312);
                this._MF_PERFORM_802794_996(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Walks a linked chain of entries, looking for the key at 65100. The key at 35328 is first
        /// written big-endian to 35384. The start link is taken from the 4-byte aqp table, indexed
        /// by the byte at 35298. The loop ends on one of four outcomes: too many steps, a zero
        /// link, a match while 65132 holds 3, or a plain match. When the walk continues, the next
        /// link is taken from 65108.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_617(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            ulong LKSTARG1 = Comp5.Load64bitU(_MF_WS, 35328, 8);
            int LKPTR4 = 35384;
            int LKTPTR4 = (LKPTR4 + 8);
            ulong LKTX3 = LKSTARG1;
            while ((LKPTR4 != LKTPTR4)) {
                LKTPTR4 = (LKTPTR4 - 1);
                _MF_WS[LKTPTR4] = ((byte)(LKTX3));
                LKTX3 = (LKTX3 >> 8);
            }
            this._MF_PERFORM_802794_618(ref _MF_LCDATA);
            this._MF_PERFORM_802794_610(ref _MF_LCDATA);
            this.ti = _MF_WS[35298];
            byte[] LKSTBLK1 = _MF_LCDATA.aqp;
            int LKSTIDX1 = _MF_LCDATA.aqq;
            // Entries are 4 bytes wide, so a ti of 3 reads bytes 12 to 15 past aqq.
            var LKY = ((int)((this.ti + 1 - 1)) * 4);
            int _MF_STA = (LKSTIDX1 + LKY);
            Buffer.BlockCopy(LKSTBLK1, _MF_STA, _MF_WS, 65096, 4);
            // The step counter at 35528 starts from the 4-byte literal at offset 0 and is
            // incremented before each test.
            Alphanumeric.CopyBlock(_MF_WS, 35528, _MF_LITBLOCK, 0, 4);
            while (true) {
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WS, 35528, 4)) + 1), _MF_WS, 35528);
                // Once the counter passes the limit at 65092, the walk stops with code 3. This
                // holds even if the links never reach zero, and 396 is then run with 64362 set to
                // 23.
                if ((Comp5.Load32bitU(_MF_WS, 35528, 4) > Comp5.Load32bitU(_MF_WS, 65092, 4))) {
                    Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 1188, 2);
                    _MF_WS[37447] = 3;
                    _MF_WS[64362] = 23;
                    this._MF_PERFORM_802794_396(ref _MF_LCDATA);
                    break;
                }
                // A zero link means the end of the chain was reached without a match.
                if ((Comp5.Load32bitU(_MF_WS, 65096, 4) == 0)) {
                    Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 3031, 2);
                    break;
                }
                // 486 must refresh 35328 and 65108 for the current link before the comparisons
                // below use them.
                this._MF_PERFORM_802794_486(ref _MF_LCDATA);
                // A match with 65132 equal to 3 is treated like the end of the chain. This test
                // must come before the plain-match test, which would otherwise take it.
                if (((Comp5.Load64bitU(_MF_WS, 35328, 8) == Comp5.Load64bitU(_MF_WS, 65100, 8)) 
                            && (_MF_WS[65132] == 3))) {
                    Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 3031, 2);
                    break;
                }
                if ((Comp5.Load64bitU(_MF_WS, 35328, 8) == Comp5.Load64bitU(_MF_WS, 65100, 8))) {
                    Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 324, 2);
                    this._MF_PERFORM_802794_488(ref _MF_LCDATA);
                    break;
                }
                // Follows the link, so the next pass starts from the value stored at 65108.
                Buffer.BlockCopy(_MF_WS, 65108, _MF_WS, 65096, 4);
            }
        }
        
        /// <summary>
        /// Skips the chain walk when the target at 65100 already equals the key at 35328. In that
        /// case it runs 488 and sets the literal at 324 directly.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_515(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            if ((Comp5.Load64bitU(_MF_WS, 65100, 8) == Comp5.Load64bitU(_MF_WS, 35328, 8))) {
                this._MF_PERFORM_802794_488(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 324, 2);
            }
            else {
                this._MF_PERFORM_802794_617(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// A zero 8-byte key at 35328 is rejected with code 4 and the literal at 2881. Any other
        /// key is looked up through 515 and then checked through 556.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_491(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            if ((Comp5.Load64bitU(_MF_WS, 35328, 8) == 0)) {
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 30036, _MF_LITBLOCK, 0, 4) != 0)) {
                    _MF_WS[64362] = 3;
                    this._MF_PERFORM_802794_365(ref _MF_LCDATA);
                }
                _MF_WS[37447] = 4;
                Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 2881, 2);
            }
            else {
                this._MF_PERFORM_802794_515(ref _MF_LCDATA);
                this._MF_PERFORM_802794_556(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Uses the 8 bytes at 40280 as the key at 35328 and also as 35320 while 491 runs. The
        /// earlier 35320 is kept at 35376 and put back afterwards, so callers see it unchanged.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_327(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WS, 40280, _MF_WS, 35328, 8);
            Buffer.BlockCopy(_MF_WS, 35320, _MF_WS, 35376, 8);
            Buffer.BlockCopy(_MF_WS, 40280, _MF_WS, 35320, 8);
            this._MF_PERFORM_802794_491(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_WS, 35376, _MF_WS, 35320, 8);
        }
        
        /// <summary>
        /// The count at 40352 must be 1 to 12. Because it is read unsigned, the &lt;= 0 test only
        /// catches 0. A valid count is decremented while 40348 is incremented, and the 24-byte
        /// entry it now indexes is copied to 40280. For example, a count of 3 becomes 2, and the
        /// entry is copied from 60992 + 48.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_373(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            if (((Comp5.Load32bitU(_MF_WS, 40352, 4) > 12) 
                        || (Comp5.Load32bitU(_MF_WS, 40352, 4) <= 0))) {
                Alphanumeric.CopyBlock(_MF_WS, 64348, _MF_LITBLOCK, 2606, 2);
                this._MF_PERFORM_802794_173(ref _MF_LCDATA);
                _MF_WS[37447] = 11;
                Alphanumeric.CopyBlock(_MF_WS, 35296, _MF_LITBLOCK, 2881, 2);
            }
            else {
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WS, 40352, 4)) - 1), _MF_WS, 40352);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WS, 40348, 4)) + 1), _MF_WS, 40348);
                Buffer.BlockCopy(_MF_WS, (60992 + ((int)((Comp5.Load32bitU(_MF_WS, 40352, 4) + 1 - 1)) * 24)), _MF_WS, 40280, 24);
            }
        }
        
        /// <summary>
        /// Clears uv and uw first. The byte at 64549 is set to 2 only when 64424 equals 40304,
        /// 64512 equals uu, and the byte is between 3 and 9. It then pops an entry (373) and looks
        /// it up (327). 504 runs only if the status byte is 48, and 469 always runs.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_406(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            this.uv = 0;
            this.uw = 0;
            if ((((Comp5.Load64bitU(_MF_WS, 64424, 8) == Comp5.Load64bitU(_MF_WS, 40304, 8)) 
                        && (Comp5.Load32bitU(_MF_WS, 64512, 4) == this.uu)) 
                        && ((_MF_WS[64549] <= 9) 
                        && (_MF_WS[64549] >= 3)))) {
                _MF_WS[64549] = 2;
            }
            this._MF_PERFORM_802794_373(ref _MF_LCDATA);
            this._MF_PERFORM_802794_327(ref _MF_LCDATA);
            if ((_MF_WS[35296] == 48)) {
                this._MF_PERFORM_802794_504(ref _MF_LCDATA);
            }
            this._MF_PERFORM_802794_469(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// A uv of 4294967295 is a marker for "none", so 406 and 249 are skipped. Otherwise the
        /// loop handles va when the byte at 40262 is zero, or uz when it is not. When uu equals the
        /// chosen value, that value is set to the marker before 407 runs. The loop ends once both
        /// are marked or 64992 holds 1. Until then it depends on 407 and 231 to change uu, 40262 or
        /// 64992.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_405(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            if ((this.vb != 4294967295)) {
                this._MF_PERFORM_802794_406(ref _MF_LCDATA);
                this._MF_PERFORM_802794_249(ref _MF_LCDATA);
            }
            Comp5.Store32bit(((int)(this.vd)), _MF_WS, 35484);
            this._MF_PERFORM_802794_280(ref _MF_LCDATA);
            while (true) {
                if ((_MF_WS[40262] == 0)) {
                    if ((this.va != 4294967295)) {
                        if ((this.uu == this.va)) {
                            this.va = 4294967295;
                        }
                        this._MF_PERFORM_802794_407(ref _MF_LCDATA);
                    }
                }
                else {
                    if ((this.uz != 4294967295)) {
                        if ((this.uu == this.uz)) {
                            this.uz = 4294967295;
                        }
                        this._MF_PERFORM_802794_407(ref _MF_LCDATA);
                    }
                }
                if ((((this.uz == 4294967295) 
                            && (this.va == 4294967295)) 
                            || (_MF_WS[64992] == 1))) {
                    break;
                }
                this._MF_PERFORM_802794_231(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Loads uz from 64908 and va from 64904, and clears vd, which 405 then stores at 35484.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_402(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            this.uz = Comp5.Load32bitU(_MF_WS, 64908, 4);
            this.va = Comp5.Load32bitU(_MF_WS, 64904, 4);
            this.vd = 0;
            this._MF_PERFORM_802794_405(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Sets up the area at 65216 before calling 863. A pointer to that area goes to 65824, and
        /// 65708 holds 100, the length that 180 uses when it fills this area.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_401(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_WS, 65192);
            Comp5.Store32bit(1, _MF_WS, 65196);
            Comp5.Store32bit(1, _MF_WS, 65184);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 65216, 0, this), _MF_WS, 65824);
            Comp5.Store32bit(100, _MF_WS, 65708);
            Comp5.Store32bit(1, _MF_WS, 65764);
            this._MF_PERFORM_802794_863(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// After its preparatory steps, calls one of two external routines when 64541 is nonzero,
        /// 37081 is not 255 and se is 0. Which routine depends on 65078. The result is stored
        /// big-endian at 15464. Values passed by ref are copied back into their working-storage
        /// slots after the call. It then may start the linked walk (402), picks 403 or 404 when the
        /// conditions at the end hold, and decrements the 64-bit counter at 64704.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_180(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            this._MF_PERFORM_802794_277(ref _MF_LCDATA);
            if ((_MF_WS[64981] != 0)) {
                this._MF_PERFORM_802794_136(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_WS, 35396, _MF_WS, 40344, 4);
            if ((_MF_WS[37043] == 0)) {
                this._MF_PERFORM_802794_172(ref _MF_LCDATA);
            }
            if (((_MF_WS[64541] != 0) 
                        && ((_MF_WS[37081] != 255) 
                        && (0 == this.se)))) {
                if ((_MF_WS[65078] != 0)) {
                    // The loaded instance is cached in the field, so Control.Load runs only on
                    // first use.
                    if ((this._MF_CIPTR_59 == null)) {
                        this._MF_CIPTR_59 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }
                    int LKNUMRESULT1;
                    uint LKNUMARG1 = Comp5.Load32bitU(_MF_WS, 64496, 4);
                    Reference LKADDR2 = new Reference(_MF_WS, 30000, 8, -1627389952);
                    Reference LKADDR3 = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464);
                    uint LKNUMARG3 = Comp5.Load32bitU(_MF_WS, 37384, 4);
                    ulong LKNUMARG4 = Comp5.Load64bitU(_MF_WS, 40304, 8);
                    ulong LKNUMARG5 = Comp5.Load64bitU(_MF_WS, 37304, 8);
                    Reference LKADDR6 = new Reference(_MF_WS, 39896, 14, -1744830464);
                    LKNUMRESULT1 = ((GARDELIO)this._MF_CIPTR_59).TLOGDLTE(ref LKNUMARG1,LKADDR2,LKADDR3,ref LKNUMARG3,ref LKNUMARG4,ref LKNUMARG5,LKADDR6);
                    int TMP0000006 = LKNUMRESULT1;
                    // Stores the 32-bit result high byte first, in 15464 through 15467.
                    _MF_WS[15467] = ((byte)((TMP0000006 & 255)));
                    _MF_WS[15466] = ((byte)((TMP0000006 >> 8)));
                    _MF_WS[15465] = ((byte)((TMP0000006 >> 16)));
                    _MF_WS[15464] = ((byte)((TMP0000006 >> 24)));
                    Comp5.Store32bit((int)(LKNUMARG1), _MF_WS, 64496);
                    Comp5.Store32bit((int)(LKNUMARG3), _MF_WS, 37384);
                    Comp5.Store64bit((long)(LKNUMARG4), _MF_WS, 40304);
                    Comp5.Store64bit((long)(LKNUMARG5), _MF_WS, 37304);
                }
                else {
                    // Fills the 100-byte area at 65216 from 16 literal bytes before the call. The
                    // area is filled again from 21 other literal bytes afterwards, and 401 runs
                    // each time.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3033, _MF_WS, 65216, 16, 100);
                    this._MF_PERFORM_802794_401(ref _MF_LCDATA);
                    if (((_MF_WS[64990] != 0) 
                                && ((_MF_WS[35296] == 48) 
                                && ((_MF_WS[37460] & 8) == 8)))) {
                        // Swaps the apj/apk buffer for the one at the address held at 30184. The
                        // old buffer's address is saved at 35600 and 35724 is saved at 35468, and
                        // both are restored after the call.
                        Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.apj, _MF_LCDATA.apk, 0, this), _MF_WS, 35600);
                        Buffer.BlockCopy(_MF_WS, 35724, _MF_WS, 35468, 4);
                        Reference TMP0000007 = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_WS, 30184, 8))), 0, (GARDELIO)this);
                        _MF_LCDATA.apj = TMP0000007.Bytes;
                        _MF_LCDATA.apk = TMP0000007.Index;
                        // Widens the 2-byte value at 35574 into the 4-byte slot at 35724, which is
                        // passed to the call by ref.
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS, 35574, 2)), _MF_WS, 35724);
                    }
                    if ((1 == this.sd)) {
                        // With sd equal to 1, the 8 bytes at 30000 are replaced for the call by
                        // the 8 bytes at apm+14 in apl. The original is kept at 35592 and put back
                        // afterwards.
                        Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WS, 30000, 8)), _MF_WS, 35592);
                        Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_LCDATA.apl, (_MF_LCDATA.apm + 14), 8)), _MF_WS, 30000);
                    }
                    if ((this._MF_CIPTR_60 == null)) {
                        this._MF_CIPTR_60 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }
                    int LKNUMRESULT8;
                    uint LKNUMARG6 = Comp5.Load32bitU(_MF_WS, 64496, 4);
                    Reference LKADDR9 = new Reference(_MF_WS, 30000, 8, -1627389952);
                    Reference LKADDR10 = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464);
                    uint LKNUMARG8 = Comp5.Load32bitU(_MF_WS, 35724, 4);
                    ulong LKNUMARG9 = Comp5.Load64bitU(_MF_WS, 40304, 8);
                    Reference LKADDR11 = new Reference(_MF_WS, 39896, 14, -1744830464);
                    LKNUMRESULT8 = ((GARDELIO)this._MF_CIPTR_60).TLOGDLTK(ref LKNUMARG6,LKADDR9,LKADDR10,ref LKNUMARG8,ref LKNUMARG9,ref _MF_WS[64541],LKADDR11);
                    int TMP0000012 = LKNUMRESULT8;
                    _MF_WS[15467] = ((byte)((TMP0000012 & 255)));
                    _MF_WS[15466] = ((byte)((TMP0000012 >> 8)));
                    _MF_WS[15465] = ((byte)((TMP0000012 >> 16)));
                    _MF_WS[15464] = ((byte)((TMP0000012 >> 24)));
                    Comp5.Store32bit((int)(LKNUMARG6), _MF_WS, 64496);
                    Comp5.Store32bit((int)(LKNUMARG8), _MF_WS, 35724);
                    Comp5.Store64bit((long)(LKNUMARG9), _MF_WS, 40304);
                    if ((1 == this.sd)) {
                        Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WS, 35592, 8)), _MF_WS, 30000);
                    }
                    // Uses the same test as before the call, so the buffer swap is undone only
                    // when those bytes still meet it.
                    if (((_MF_WS[64990] != 0) 
                                && ((_MF_WS[35296] == 48) 
                                && ((_MF_WS[37460] & 8) == 8)))) {
                        Reference TMP0000013 = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_WS, 35600, 8))), 0, (GARDELIO)this);
                        _MF_LCDATA.apj = TMP0000013.Bytes;
                        _MF_LCDATA.apk = TMP0000013.Index;
                        Buffer.BlockCopy(_MF_WS, 35468, _MF_WS, 35724, 4);
                    }
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 3049, _MF_WS, 65216, 21, 100);
                    this._MF_PERFORM_802794_401(ref _MF_LCDATA);
                }
                // When the result differs from the literal at 0, it is read back as a signed
                // big-endian int. Its low 16 bits replace the two bytes at 35296, so a result of
                // 258 leaves 1 and 2 there.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) != 0)) {
                    int TMP0000014 = ((((((((int)((sbyte)(_MF_WS[15464]))) * 256) 
                                + _MF_WS[15465]) * 256) 
                                + _MF_WS[15466]) * 256) 
                                + _MF_WS[15467]);
                    _MF_WS[35297] = ((byte)((TMP0000014 & 255)));
                    _MF_WS[35296] = ((byte)((TMP0000014 >> 8)));
                }
            }
            // Unless 37078 matches either literal, the chain walk is started. vb takes the "none"
            // marker when 37455 or 64540 is set, so that 405 skips 406, and otherwise takes uu.
            if (((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 37078, _MF_LITBLOCK, 289, 2) != 0) 
                        && (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 37078, _MF_LITBLOCK, 305, 2) != 0))) {
                this.vf = 0;
                this.vg = 1;
                if (((_MF_WS[37455] != 0) 
                            || (_MF_WS[64540] != 0))) {
                    this.vb = 4294967295;
                }
                else {
                    this.vb = this.uu;
                }
                this._MF_PERFORM_802794_402(ref _MF_LCDATA);
            }
            // Copies 40304 after the call, because the call may have updated it through its by-ref
            // argument.
            Buffer.BlockCopy(_MF_WS, 40304, _MF_WS, 35320, 8);
            if (((_MF_WS[64992] != 1) 
                        && ((_MF_WS[65078] == 0) 
                        && ((_MF_WS[64540] == 0) 
                        || (_MF_WS[37081] == 255))))) {
                if ((_MF_WS[37040] == 0)) {
                    this._MF_PERFORM_802794_403(ref _MF_LCDATA);
                }
                else {
                    this._MF_PERFORM_802794_404(ref _MF_LCDATA);
                }
            }
            // Pairs with the increment in 953, so that counter changes by 0 for the two codes
            // tested there and by -1 otherwise.
            Comp5.Store64bit((long)((Comp5.Load64bitU(_MF_WS, 64704, 8) - 1)), _MF_WS, 64704);
            this._MF_PERFORM_802794_140(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Sets uu to the "none" marker before 177 runs. It runs 180 only when the status byte is
        /// 48. First it increments 64704 when 37078 matches the literal at 293 or 2947, which
        /// offsets the unconditional decrement in 180. A status other than 48 after these steps
        /// sets 64550 to 255, and 249 always runs.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_953(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            this.uu = 4294967295;
            this._MF_PERFORM_802794_177(ref _MF_LCDATA);
            if ((_MF_WS[35296] == 48)) {
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 37078, _MF_LITBLOCK, 293, 2) == 0) 
                            || (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 37078, _MF_LITBLOCK, 2947, 2) == 0))) {
                    Comp5.Store64bit((long)((Comp5.Load64bitU(_MF_WS, 64704, 8) + 1)), _MF_WS, 64704);
                }
                this._MF_PERFORM_802794_180(ref _MF_LCDATA);
            }
            if ((_MF_WS[35296] != 48)) {
                _MF_WS[64550] = 255;
            }
            this._MF_PERFORM_802794_249(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Copies the number of bytes given at 65056 from the aqd buffer into 61288, starting at
        /// aqe plus the value at 35504.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_343(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            byte[] LKSTBLK1 = _MF_LCDATA.aqd;
            int LKSTIDX1 = _MF_LCDATA.aqe;
            var LKY = ((int)(Comp5.Load32bitU(_MF_WS, 35504, 4)) + 1 - 1);
            int _MF_STA = (LKSTIDX1 + LKY);
            byte[] LKSTBLK2 = _MF_WS;
            int LKSTIDX2 = 61288;
            var LKB = (int)(Comp5.Load32bitU(_MF_WS, 65056, 4));
            Buffer.BlockCopy(LKSTBLK1, _MF_STA, LKSTBLK2, LKSTIDX2, LKB);
        }
        
        /// <summary>
        /// Runs 136 first, then copies only when 65075 holds 1. With 65078 zero, the source in art
        /// is at aru + 35396 + 2×(value at 64952). For example, 10 and 4 give 18. Otherwise the
        /// copy comes from aqd through 343, with the same length and destination.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_342(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            this._MF_PERFORM_802794_136(ref _MF_LCDATA);
            if ((_MF_WS[65075] == 1)) {
                if ((_MF_WS[65078] == 0)) {
                    byte[] LKSTBLK1 = _MF_LCDATA.art;
                    int LKSTIDX1 = _MF_LCDATA.aru;
                    var LKY = ((int)((((Comp5.Load32bitU(_MF_WS, 35396, 4) 
                                    + Comp5.Load32bitU(_MF_WS, 64952, 4)) 
                                    + Comp5.Load32bitU(_MF_WS, 64952, 4))) + 1 
                                    - 1));
                    int _MF_STA = (LKSTIDX1 + LKY);
                    byte[] LKSTBLK2 = _MF_WS;
                    int LKSTIDX2 = 61288;
                    var LKB = (int)(Comp5.Load32bitU(_MF_WS, 65056, 4));
                    Buffer.BlockCopy(LKSTBLK1, _MF_STA, LKSTBLK2, LKSTIDX2, LKB);
                }
                else {
                    this._MF_PERFORM_802794_343(ref _MF_LCDATA);
                }
            }
        }
    }
}
