/*
 * Reads fields of a record block held in _MF_LCDATA and of a second block reached through it, and
 * hands them one at a time to output helpers through fixed slots of the shared working block ws.
 * Each output step copies a two-byte code from _MF_LITBLOCK into ws[2898]. It then puts either a
 * pointer to text into ws[2914] or a number into ws[4912], and calls a helper such as
 * _MF_PERFORM_346_51, _MF_PERFORM_346_55 or _MF_PERFORM_346_120, so those slots must be filled
 * before each call. _MF_PERFORM_346_9 issues requests through _MF_PERFORM_346_45 and
 * _MF_PERFORM_346_21 and copies the returned values into the fields baa to bah, and
 * _MF_PERFORM_346_10 reports those same fields. Both boolean methods return true on an early exit
 * and false after a full pass.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using global::System;
    using global::System.Collections;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::QuabeVex.COBOL.Info;
    using global::QuabeVex.COBOL.Program;
    
    public partial class rbldsub : IObjectControl
    {
        /// <summary>
        /// Reports one record: the trimmed name, then values chosen by the type bytes at offsets 5,
        /// 8, 9 and 12 of bbs, then counts. ayv is 1 while it runs and goes back to 0 only on the
        /// false return; the true return after _MF_PERFORM_346_13 leaves it at 1.
        /// </summary>
        [SpecialName()]
        private bool _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = this._MF_WSBLOCK;
            this.ayv = 1;
            int offset;
            byte[] target;
            Reference reference;
            // ws[491] picks which block supplies the name length and pointer: bbs at bbt when it
            // is 0, bbq at bbr otherwise. Both branches set bcs and bct, so later lines reach the
            // name through bcs alone.
            if ((ws[491] == 0))
            {
                // The length is two big-endian bytes at offsets 54 and 55; bytes 0x01 and 0x2C
                // give 300.
                this.azl = (uint)(((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 54)]) << 8) 
                            + _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 55)]);
                // The eight bytes at offset 168 hold an address that Reference.GetReference turns
                // into the array and index of the name text.
                reference = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_LCDATA.bbs, (_MF_LCDATA.bbt + 168), 8))), 0, this);
                _MF_LCDATA.bcs = reference.Bytes;
                _MF_LCDATA.bct = reference.@Index;
            }
            else
            {
                this.azl = (uint)(((int)(_MF_LCDATA.bbq[(_MF_LCDATA.bbr + 54)]) << 8) 
                            + _MF_LCDATA.bbq[(_MF_LCDATA.bbr + 55)]);
                reference = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_LCDATA.bbq, (_MF_LCDATA.bbr + 168), 8))), 0, this);
                _MF_LCDATA.bcs = reference.Bytes;
                _MF_LCDATA.bct = reference.@Index;
            }
            // Drops trailing bytes of value 32 from the length, scanning from the end. A name made
            // only of such bytes ends with azl at 0, and a zero length skips the loop entirely.
            for (
            ; (this.azl > 0U); 
            )
            {
                if ((_MF_LCDATA.bcs[(_MF_LCDATA.bct + ((int)(this.azl) - 1))] != 32))
                {
                    break;
                }
                this.azl -= 1U;
            }
            Buffer.BlockCopy(_MF_LITBLOCK, 0, _MF_LCDATA.bcs, (_MF_LCDATA.bct + (int)(this.azl)), 1);
            // ws[2914] receives a pointer to the name text and ws[2898] the two-byte code;
            // _MF_PERFORM_346_51 reads both.
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bcs, _MF_LCDATA.bct, 0, this), ws, 2914);
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 101, 2);
            this._MF_PERFORM_346_51(ref _MF_LCDATA);
            _MF_LCDATA.bcs[(_MF_LCDATA.bct + (int)(this.azl))] = 32;
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 5)]
                        == 1))
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 103, 2);
            }
            else
            {
                if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 5)]
                            == 2))
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 105, 2);
                }
                else
                {
                    if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 5)]
                                == 3))
                    {
                        Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 107, 2);
                    }
                }
            }
            // Each _MF_PERFORM_346_114 call is followed by copying 13 bytes from ws[2968] to
            // ws[4768] and pointing ws[2914] there. The text left at ws[2968] is therefore what
            // the next _MF_PERFORM_346_51 call receives.
            this._MF_PERFORM_346_114(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 2968, ws, 4768, 13);
            Comp5.Store64bit(Reference.GetPointer64(ws, 4768, 0, this), ws, 2914);
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 109, 2);
            this._MF_PERFORM_346_51(ref _MF_LCDATA);
            // This block, up to the next _MF_PERFORM_346_51 call, runs only when bbs[5] is 2.
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 5)]
                        == 2))
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 111, 2);
                if ((((((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)] <= 9) || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 15)) 
                            || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 16)) 
                            || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 12))))
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 113, 2);
                    target = ws;
                    offset = ((((int)(ws[2898]) << 8) + ws[2899]) + _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]);
                    target[2899] = ((byte)(offset));
                    target[2898] = ((byte)((offset >> 8)));
                }
                this._MF_PERFORM_346_114(ref _MF_LCDATA);
                Buffer.BlockCopy(ws, 2968, ws, 4768, 13);
                Comp5.Store64bit(Reference.GetPointer64(ws, 4768, 0, this), ws, 2914);
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 115, 2);
                this._MF_PERFORM_346_51(ref _MF_LCDATA);
            }
            // A bbs[8] of 0, of 1, or of any other value picks one of three codes.
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 8)] == 0))
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 117, 2);
            }
            else
            {
                if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 8)] == 1))
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 119, 2);
                }
                else
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 121, 2);
                }
            }
            this._MF_PERFORM_346_114(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 2968, ws, 4768, 13);
            Comp5.Store64bit(Reference.GetPointer64(ws, 4768, 0, this), ws, 2914);
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 123, 2);
            this._MF_PERFORM_346_51(ref _MF_LCDATA);
            // A zero bbs[12] gets its own code. Otherwise the byte is edited into three characters
            // at ws[4793] and a different code is used.
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 12)] == 0))
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 91, 2);
            }
            else
            {
                Edited.Store32bitNumericEdited(((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 12)])), ws, 4793, 3, _MF_LITBLOCK, 125, 2, _MF_LITBLOCK, 58);
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 89, 2);
            }
            this._MF_PERFORM_346_114(ref _MF_LCDATA);
            // Only one byte from ws[2968] is taken here, placed at ws[4784]. ws[2912] also gets a
            // two-byte value before _MF_PERFORM_346_37 runs.
            Buffer.BlockCopy(ws, 2968, ws, 4784, 1);
            Alphanumeric.CopyBlock(ws, 2912, _MF_LITBLOCK, 36, 2);
            Comp5.Store64bit(Reference.GetPointer64(ws, 4784, 0, this), ws, 2914);
            // The second pointer slot, ws[2922], points at ws[4792] when bbs[12] is nonzero, with
            // the value edited again so that ws[4793] holds it. It points at ws[31824] when
            // bbs[12] is zero.
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 12)] != 0))
            {
                Edited.Store32bitNumericEdited(((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 12)])), ws, 4793, 3, _MF_LITBLOCK, 125, 2, _MF_LITBLOCK, 58);
                Comp5.Store64bit(Reference.GetPointer64(ws, 4792, 0, this), ws, 2922);
            }
            else
            {
                Comp5.Store64bit(Reference.GetPointer64(ws, 31824, 0, this), ws, 2922);
            }
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 127, 2);
            this._MF_PERFORM_346_37(ref _MF_LCDATA);
            // Numbers reach _MF_PERFORM_346_120 through ws[4912]. Here bytes 96..99 of bbs form a
            // big-endian unsigned count, so 00 00 01 00 gives 256; bytes 92..95 are read the same
            // way next.
            Comp5.Store64bit(((long)((uint)(((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 96)]) << 24) 
                            + ((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 97)]) << 16) 
                            + ((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 98)]) << 8) 
                            + _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 99)]))), ws, 4912);
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 129, 2);
            this._MF_PERFORM_346_120(ref _MF_LCDATA);
            Comp5.Store64bit(((long)((uint)(((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 92)]) << 24) 
                            + ((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 93)]) << 16) 
                            + ((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 94)]) << 8) 
                            + _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 95)]))), ws, 4912);
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 131, 2);
            this._MF_PERFORM_346_120(ref _MF_LCDATA);
            // Only records with bbs[5] equal to 2 report bad, bab, baa, bae and baf, the fields
            // _MF_PERFORM_346_9 sets.
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 5)]
                        == 2))
            {
                Comp5.Store64bit(((long)(this.bad)), ws, 4912);
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 133, 2);
                this._MF_PERFORM_346_120(ref _MF_LCDATA);
                // bab is reported only when bag is nonzero. A bag of 1 gets one code and every
                // other nonzero value another.
                if ((0 != this.bag))
                {
                    if ((1 == this.bag))
                    {
                        Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 135, 2);
                    }
                    else
                    {
                        Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 137, 2);
                    }
                    Comp5.Store64bit(((long)(this.bab)), ws, 4912);
                    this._MF_PERFORM_346_120(ref _MF_LCDATA);
                }
                if (((ws[471] == 0) 
                            && (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                != 1)))
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 139, 2);
                    if (((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 3) 
                                || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 4)))
                    {
                        Comp5.Store64bit(((long)(this.baa)), ws, 4912);
                        this._MF_PERFORM_346_120(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 141, 2);
                    }
                    Comp5.Store64bit(((long)(this.bae)), ws, 4912);
                    this._MF_PERFORM_346_120(ref _MF_LCDATA);
                    Comp5.Store64bit(((long)(this.baf)), ws, 4912);
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 143, 2);
                    this._MF_PERFORM_346_120(ref _MF_LCDATA);
                }
                this._MF_PERFORM_346_20(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 145, 2);
                this._MF_PERFORM_346_55(ref _MF_LCDATA);
                // When the two bytes at bci+6 match the literal, the method reports one more line,
                // sets baj to 4, runs _MF_PERFORM_346_13 and returns true with ayv still 1.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bci, (_MF_LCDATA.bcj + 6), _MF_LITBLOCK, 147, 2) 
                            == 0))
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 149, 2);
                    this._MF_PERFORM_346_55(ref _MF_LCDATA);
                    this.baj = 4;
                    this._MF_PERFORM_346_13(ref _MF_LCDATA);
                    return true;
                }
                else
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 151, 2);
                    this._MF_PERFORM_346_55(ref _MF_LCDATA);
                    // ws[404] is a 32-bit counter started from a literal. The loop calls
                    // _MF_PERFORM_346_121 and adds 1 until the counter equals the big-endian value
                    // at bci+6 and bci+7, which is read again on every pass. A start of s and a
                    // target of t, with t at least s, gives t minus s calls.
                    Alphanumeric.CopyBlock(ws, 404, _MF_LITBLOCK, 31, 4);
                    do 
                    {
                        if ((((int)(Comp5.Load32bitU(ws, 404, 4)) 
                                        == (((int)(_MF_LCDATA.bci[(_MF_LCDATA.bcj + 6)]) << 8) 
                                            + _MF_LCDATA.bci[(_MF_LCDATA.bcj + 7)]))))
                        {
                            break;
                        }
                        this._MF_PERFORM_346_121(ref _MF_LCDATA);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(ws, 404, 4)) + 1), ws, 404);
                    }
                    while (true);
                }
            }
            this.ayv = 0;
            return false;
        }
        
        [SpecialName()]
        private bool _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = this._MF_WSBLOCK;
            // When bbs[7] is 128 the first request is skipped.
            if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 7)] != 128))
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 44, ws, 2560, 2);
                if (this._MF_PERFORM_346_45(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            Comp5.Store64bit(((long)(Comp5.Load64bitU(ws, 384, 8))), _MF_LCDATA.bbs, (_MF_LCDATA.bbt + 160));
            Buffer.BlockCopy(_MF_LITBLOCK, 153, ws, 2560, 2);
            if ((this._MF_PERFORM_346_45(ref _MF_LCDATA) == false))
            {
                // baa stays 0 unless bbs[9] is 3, 4 or 12. In that case a further request runs and
                // baa becomes the big-endian pair at bck+110.
                this.baa = 0;
                int offset;
                byte[] target;
                if ((((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                            == 3) 
                            || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                            == 4)) 
                            || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                            == 12)))
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 155, ws, 2560, 2);
                    if (this._MF_PERFORM_346_45(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    this.baa = (ushort)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 110)]) << 8) 
                                + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 111)]);
                }
                // Records with bbs[5] equal to 2 run _MF_PERFORM_346_21. If the eight bytes at
                // bck+184 differ from the literal and bbs at bbt matches the literal at offset 35,
                // bits are set and another request is made.
                if ((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 5)]
                            == 2))
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 1, ws, 2560, 2);
                    if (this._MF_PERFORM_346_21(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    if (((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bck, (_MF_LCDATA.bcl + 184), _MF_LITBLOCK, 15, 8) 
                                != 0) 
                                && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 35, 2, 1) 
                                == 0)))
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 157, ws, 2560, 2);
                        // ws[2616] serves as a scratch byte. OR-ing 80 (binary 01010000) into
                        // bbs+25 sets bits 4 and 6 and leaves the other bits as they were.
                        ws[2616] = 80;
                        target = _MF_LCDATA.bbs;
                        offset = (_MF_LCDATA.bbt + 25);
                        target[offset] = ((byte)((target[offset] 
                                        | ws[2616])));
                        this.baj = 0;
                        // The eight bytes at bck+184 are kept at bbs+128. bbs+160 then receives a
                        // pointer to ws[31504], passed through ws[31760].
                        Buffer.BlockCopy(_MF_LCDATA.bck, (_MF_LCDATA.bcl + 184), _MF_LCDATA.bbs, (_MF_LCDATA.bbt + 128), 8);
                        Comp5.Store64bit(Reference.GetPointer64(ws, 31504, 0, this), ws, 31760);
                        Comp5.Store64bit(((long)(Comp5.Load64bitU(ws, 31760, 8))), _MF_LCDATA.bbs, (_MF_LCDATA.bbt + 160));
                        if (this._MF_PERFORM_346_45(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                }
                Buffer.BlockCopy(_MF_LITBLOCK, 44, ws, 2560, 2);
                if ((this._MF_PERFORM_346_45(ref _MF_LCDATA) == false))
                {
                    // Types 1 and 2 read narrower fields. bad, bae and baf come from two-byte
                    // pairs, bac from the four bytes at bck+37..40, and bag is cleared; only
                    // bck[12] goes to ws[31496..31497].
                    if (((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 1) 
                                || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 2)))
                    {
                        this.bag = 0;
                        this.bad = (uint)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 6)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 7)]);
                        this.bac = (uint)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 37)]) << 24) 
                                    + ((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 38)]) << 16) 
                                    + ((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 39)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 40)]);
                        this.bae = (ushort)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 73)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 74)]);
                        this.baf = (ushort)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 77)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 78)]);
                        target = ws;
                        // A byte is already below 256, so the modulo leaves it unchanged and the
                        // high byte written to ws[31496] is always 0.
                        offset = (((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 12)])) 
                                    % 256);
                        target[31497] = ((byte)(offset));
                        target[31496] = ((byte)((offset >> 8)));
                    }
                    else
                    {
                        this.bab = (((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 64)]) << 56) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 65)]) << 48) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 66)]) << 40) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 67)]) << 32) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 68)]) << 24) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 69)]) << 16) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 70)]) << 8) 
                                        + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 71)]);
                        this.bag = _MF_LCDATA.bck[(_MF_LCDATA.bcl + 77)];
                        this.bad = (uint)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 172)]) << 24) 
                                    + ((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 173)]) << 16) 
                                    + ((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 174)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 175)]);
                        this.bac = (((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 120)]) << 56) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 121)]) << 48) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 122)]) << 40) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 123)]) << 32) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 124)]) << 24) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 125)]) << 16) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 126)]) << 8) 
                                        + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 127)]);
                        this.bae = (ushort)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 110)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 111)]);
                        this.baf = (ushort)(((int)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 114)]) << 8) 
                                    + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 115)]);
                        // The two bytes at bck+6 are copied unchanged into ws[31496], the slot the
                        // other branch fills from bck[12]. bah is set only on this branch.
                        Buffer.BlockCopy(_MF_LCDATA.bck, (_MF_LCDATA.bcl + 6), ws, 31496, 2);
                        this.bah = (((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 184)]) << 56) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 185)]) << 48) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 186)]) << 40) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 187)]) << 32) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 188)]) << 24) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 189)]) << 16) 
                                        + ((ulong)(_MF_LCDATA.bck[(_MF_LCDATA.bcl + 190)]) << 8) 
                                        + _MF_LCDATA.bck[(_MF_LCDATA.bcl + 191)]);
                        this.bab = (((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 144)]) << 56) 
                                        + ((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 145)]) << 48) 
                                        + ((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 146)]) << 40) 
                                        + ((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 147)]) << 32) 
                                        + ((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 148)]) << 24) 
                                        + ((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 149)]) << 16) 
                                        + ((ulong)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 150)]) << 8) 
                                        + _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 151)]);
                        this.bad = (uint)(((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 88)]) << 24) 
                                    + ((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 89)]) << 16) 
                                    + ((int)(_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 90)]) << 8) 
                                    + _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 91)]);
                    }
                    // Rounds bad plus 8 down to a multiple of 256: 500 becomes 256, 248 becomes
                    // 256, 247 becomes 0 and 760 becomes 768. The sum wraps in uint arithmetic if
                    // bad is within 8 of its maximum.
                    this.bad = (uint)((((this.bad + 8U) 
                                    / 256U) 
                                    * 256U));
                    // For types 1 and 2, bac becomes bac times the rounded bad; a bac of 10 and a
                    // bad of 512 give 5120.
                    if (((_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 1) 
                                || (_MF_LCDATA.bbs[(_MF_LCDATA.bbt + 9)]
                                == 2)))
                    {
                        this.bac *= this.bad;
                    }
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Moves the 256-byte buffers at ws[30328] and ws[30840] into the 265-byte fields at
        /// ws[32104] and ws[31832]. It then sets ws[468] to 1 and stores the 32-bit values 76 at
        /// ws[452] and 74 at ws[448], puts a code in ws[2898] and calls _MF_PERFORM_346_127. Both
        /// source buffers are filled with 32 only after that call, so the moves must stay ahead of
        /// the clearing.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_124(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = this._MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(ws, 30328, ws, 32104, 256, 265);
            Alphanumeric.MoveAlphaToAlpha(ws, 30840, ws, 31832, 256, 265);
            ws[468] = 1;
            Comp5.Store32bit(76, ws, 452);
            Comp5.Store32bit(74, ws, 448);
            Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 159, 2);
            this._MF_PERFORM_346_127(ref _MF_LCDATA);
            Alphanumeric.InitBlock(ws, 30328, 32, 256);
            Alphanumeric.InitBlock(ws, 30840, 32, 256);
        }
        
        /// <summary>
        /// Edits the signed 32-bit value at ws[4928] into a 19-character field at ws[4736], using
        /// parameters from the literal block. A pointer to that field goes in ws[2914] for
        /// _MF_PERFORM_346_134. ws[2898] is not touched, so the helper sees whatever code the
        /// caller left there.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_133(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = this._MF_WSBLOCK;
            Edited.Store64bitNumericEdited(((long)(Comp5.Load32bitS(ws, 4928, 4))), ws, 4736, 19, _MF_LITBLOCK, 161, 4, _MF_LITBLOCK, 58);
            Comp5.Store64bit(Reference.GetPointer64(ws, 4736, 0, this), ws, 2914);
            this._MF_PERFORM_346_134(ref _MF_LCDATA);
        }
    }
}
