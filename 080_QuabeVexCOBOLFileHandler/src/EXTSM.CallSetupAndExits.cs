/*
 * Sets up and drives record handling for a program whose state sits in one shared working-storage
 * byte array, _MF_WSBLOCK, with binary fields read and written at fixed offsets through the Comp5
 * helpers. Pointer fields are turned into byte-array/index pairs with Reference.GetReference and
 * kept in _MF_LCDATA, so later steps can reach the data they point to. _MF_PERFORM_346_31 runs
 * first: it copies a control area into offset 267024, works out the largest record length at 5260,
 * and obtains its buffers. _MF_PERFORM_346_67 then handles one record, calling out through
 * _MF_PERFORM_346_246 and _MF_PERFORM_346_200. Each buffer comes from _MF_PERFORM_346_26: a size
 * is stored at 13952 first, and the pointer is read from 640 afterwards. A true return from a
 * helper is passed straight up as an early exit.
 */
#pragma warning disable 626

namespace QuabeVex.COBOL.FileHandler
{
    using QuabeVex.COBOL.Program;


    public partial class EXTSM : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Clears 26400 bytes from 14256, loads the control area, then derives lengths and gets
        /// buffers. Returns true only when _MF_PERFORM_346_240 does; the caller must stop at once,
        /// because the rest of the setup has not run. Otherwise it returns false with setup
        /// complete.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_346_31(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 14256, ((byte)(0)), 26400);
            // The 64-bit pointer at 5232 is resolved into a byte array and index (adv/adw), so the
            // block it names can be copied with BlockCopy.
            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_9 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 5232, 8))), 0, this);
            _MF_LCDATA.adv = _MF_LIC_REF_9.Bytes;
            _MF_LCDATA.adw = _MF_LIC_REF_9.Index;
            // Every later test of offsets 267032 to 267125 reads inside this 17285-byte copy
            // (267024 to 284308), so the copy must come before those tests.
            System.Buffer.BlockCopy(_MF_LCDATA.adv, _MF_LCDATA.adw, _MF_WSBLOCK, 267024, 17285);
            QuabeVex.COBOL.Program.Comp5.Store64bit(0, _MF_WSBLOCK, 13456);
            // The 4 bytes at 5256 come from the literal at offset 0, the same literal that the
            // return-code checks at 284920 compare against.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 5256, _MF_LITBLOCK, 0, 4);
            this._MF_PERFORM_346_239(ref _MF_LCDATA);
            // A non-null pointer at 267032 is handed to _MF_PERFORM_346_240 through 640. The
            // length it starts from is the big-endian value in bytes 267040 to 267043, copied into
            // 1012 and 13800.
            if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267032, 8) != 0)) {
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267032, 8))), _MF_WSBLOCK, 640);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 14156, _MF_LITBLOCK, 0, 4);
                // Builds a big-endian 32-bit value from four bytes; for example 00 00 01 F4 gives
                // 1*256 + 244 = 500.
                QuabeVex.COBOL.Program.Comp5.Store32bit((((((((_MF_WSBLOCK[267040]) << 8) + (_MF_WSBLOCK[267041])) << 8) + (_MF_WSBLOCK[267042])) << 8) + (_MF_WSBLOCK[267043])), _MF_WSBLOCK, 1012);
                QuabeVex.COBOL.Program.Comp5.Store32bit((((((((_MF_WSBLOCK[267040]) << 8) + (_MF_WSBLOCK[267041])) << 8) + (_MF_WSBLOCK[267042])) << 8) + (_MF_WSBLOCK[267043])), _MF_WSBLOCK, 13800);
                // Byte 625 is 1 only while _MF_PERFORM_346_240 runs from here. It is set back to 0
                // after the call, but stays 1 if that call returns true and this method exits
                // early.
                _MF_WSBLOCK[625] = ((byte)(1));
                if (this._MF_PERFORM_346_240(ref _MF_LCDATA)) {
                    return true;
                }
                _MF_WSBLOCK[625] = ((byte)(0));
                // Whatever _MF_PERFORM_346_240 left at 13800 becomes the record length, passing
                // through 5256 into 5248.
                System.Buffer.BlockCopy(_MF_WSBLOCK, 13800, _MF_WSBLOCK, 5256, 4);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 5256, _MF_WSBLOCK, 5248, 4);
            }
            // A non-zero byte at 267120 adds 4 to the length; for example 80 becomes 84.
            if ((_MF_WSBLOCK[267120] != 0)) {
                QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4))) + 4), _MF_WSBLOCK, 5248);
            }
            // 5260 keeps the largest length seen so far. It only grows here and in the two yu
            // checks below; for example 5248 = 84 with 5260 = 80 gives 84.
            if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4) > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5260, 4))) {
                System.Buffer.BlockCopy(_MF_WSBLOCK, 5248, _MF_WSBLOCK, 5260, 4);
            }
            // With a non-null pointer at 267060, three buffers are requested after 13952 is set
            // once from 5248. Their pointers land in 14064, 14072 and 14080, which
            // _MF_PERFORM_346_246 later passes to age.
            if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267060, 8) != 0)) {
                System.Buffer.BlockCopy(_MF_WSBLOCK, 5248, _MF_WSBLOCK, 13952, 4);
                this._MF_PERFORM_346_26(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14064);
                this._MF_PERFORM_346_26(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14072);
                this._MF_PERFORM_346_26(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14080);
            }
            // Byte 626 records that the pointer at 267068 is set; _MF_PERFORM_346_67 takes its
            // second branch on that same pointer.
            if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267068, 8) != 0)) {
                _MF_WSBLOCK[626] = ((byte)(1));
            }
            // The structure at 267052 holds a 4-byte byte limit and entries starting 8 bytes in.
            // The loop walks those entries by offset (14136) and counts them in 14112, which
            // starts at 1.
            if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267052, 8) != 0)) {
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_10 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267052, 8))), 0, this);
                _MF_LCDATA.aeb = _MF_LIC_REF_10.Bytes;
                _MF_LCDATA.aec = _MF_LIC_REF_10.Index;
                QuabeVex.COBOL.Program.Comp5.Store64bit(0, _MF_WSBLOCK, 14048);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 14136, _MF_LITBLOCK, 0, 4);
                QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 14112);
                for (bool __exit = false; !__exit; ) {
                    // An unsigned compare; once the offset meets or passes the limit, no further
                    // entry is copied.
                    if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14136, 4) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aeb, _MF_LCDATA.aec, 4))) {
                        __exit = true;
                    }
                    else {
                        // Each entry is copied whole (1098 bytes) into 265920, so its fields can
                        // be read at fixed offsets there.
                        System.Buffer.BlockCopy(_MF_LCDATA.aeb, (_MF_LCDATA.aec + 8 + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14136, 4)))), _MF_WSBLOCK, 265920, 1098);
                        // Steps to the next entry by that entry's own length, held at 266204 (284
                        // bytes into the copy). For example, offset 0 with length 300 gives 300.
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14136, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 266204, 4))), _MF_WSBLOCK, 14136);
                        // Two buffers of length 5248 (pointers at 14048 and 13456, resolved into
                        // adf/adg and adt/adu) are obtained for the first entry whose field at
                        // 265988 is non-zero. Once the pointer at 14048 is non-zero, later entries
                        // skip this.
                        if (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 265988, 4) != 0) 
                                    && (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14048, 8) == 0))) {
                            System.Buffer.BlockCopy(_MF_WSBLOCK, 5248, _MF_WSBLOCK, 13952, 4);
                            this._MF_PERFORM_346_26(ref _MF_LCDATA);
                            QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14048);
                            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_11 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), 0, this);
                            _MF_LCDATA.adf = _MF_LIC_REF_11.Bytes;
                            _MF_LCDATA.adg = _MF_LIC_REF_11.Index;
                            this._MF_PERFORM_346_26(ref _MF_LCDATA);
                            QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 13456);
                            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_12 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), 0, this);
                            _MF_LCDATA.adt = _MF_LIC_REF_12.Bytes;
                            _MF_LCDATA.adu = _MF_LIC_REF_12.Index;
                        }
                        // Inner loop over the entry's pointer table: index 14124 runs from 1 to
                        // the count at 266188. It stops early as soon as byte 13476 differs from
                        // 48, and that byte is written by _MF_PERFORM_346_246 when age returns a
                        // non-matching code.
                        QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 14124);
                        for (bool __exit2 = false; !__exit2; ) {
                            if (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14124, 4) > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 266188, 4)) 
                                        || (_MF_WSBLOCK[13476] != 48))) {
                                __exit2 = true;
                            }
                            else {
                                // Slot i is read at 266218 + (i-1)*8; for example i = 3 reads the
                                // pointer at 266234.
                                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_13 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, (266218 
                                                            + (((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14124, 4))) 
                                                            + (-1)) 
                                                            * 8), 8))), 0, this);
                                _MF_LCDATA.acw = _MF_LIC_REF_13.Bytes;
                                _MF_LCDATA.acx = _MF_LIC_REF_13.Index;
                                this._MF_PERFORM_346_89(ref _MF_LCDATA);
                                // Whenever yu exceeds the largest length at 5260, yu replaces it.
                                if ((this.yu > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5260, 4))) {
                                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(this.yu)), _MF_WSBLOCK, 5260);
                                }
                                QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14124, 4))) + 1), _MF_WSBLOCK, 14124);
                            }
                        }
                        QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14112, 4))) + 1), _MF_WSBLOCK, 14112);
                    }
                }
                // The counter began at 1, so one less than it is the number of entries; three
                // entries leave 14112 at 4 and 13508 at 3.
                QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 14112, 4))) 
                                + (-1)), _MF_WSBLOCK, 13508);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 13508, _MF_WSBLOCK, 13952, 4);
                // Size = entry count * max(length, 8000). For example 3 entries at length 84 give
                // 24000, and at length 9000 give 27000.
                if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4) > 8000)) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4))) 
                                    * ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4)))), _MF_WSBLOCK, 13952);
                }
                else {
                    QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4))) 
                                    * 8000), _MF_WSBLOCK, 13952);
                }
                this._MF_PERFORM_346_26(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_14 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), 0, this);
                _MF_LCDATA.aef = _MF_LIC_REF_14.Bytes;
                _MF_LCDATA.aeg = _MF_LIC_REF_14.Index;
            }
            else {
                // With no entry structure, the 1098-byte entry area is zeroed so no earlier entry
                // stays there.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 265920, ((byte)(0)), 1098);
            }
            // Size = (byte 5272 + byte 5273) * 16; for example 2 and 3 give 80 bytes. The buffer
            // obtained is kept in aeh/aei and at 13448, then zeroed for that size.
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(_MF_WSBLOCK[5272])), _MF_WSBLOCK, 13952);
            QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4))) + _MF_WSBLOCK[5273]), _MF_WSBLOCK, 13952);
            QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4))) * 16), _MF_WSBLOCK, 13952);
            this._MF_PERFORM_346_26(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_15 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), 0, this);
            _MF_LCDATA.aeh = _MF_LIC_REF_15.Bytes;
            _MF_LCDATA.aei = _MF_LIC_REF_15.Index;
            QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 13448);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.aeh, _MF_LCDATA.aei, ((byte)(0)), ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 
                        13952, 4))));
            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_16 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 5216, 8))), 0, this);
            _MF_LCDATA.solbenor = _MF_LIC_REF_16.Bytes;
            _MF_LCDATA.acv = _MF_LIC_REF_16.Index;
            // 13488 starts at byte 5272 and is raised before each call, so _MF_PERFORM_346_72 sees
            // 5272+1 through 5272+5273; for example 2 and 3 give 3, 4 and 5. When byte 5273 is 0,
            // the body never runs.
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(_MF_WSBLOCK[5272])), _MF_WSBLOCK, 13488);
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 13492);
            for (bool __exit = false; !__exit; ) {
                if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13492, 4) > _MF_WSBLOCK[5273])) {
                    __exit = true;
                }
                else {
                    QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13488, 4))) + 1), _MF_WSBLOCK, 13488);
                    this._MF_PERFORM_346_72(ref _MF_LCDATA);
                    if ((this.yu > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 5260, 4))) {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(this.yu)), _MF_WSBLOCK, 5260);
                    }
                    QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13492, 4))) + 1), _MF_WSBLOCK, 13492);
                }
            }
            // This buffer is one byte longer than the largest length (84 gives 85). Its pointer at
            // 14016 then goes through ChangePointer64Address with 1, and _MF_PERFORM_346_67
            // resolves 14016 as the source record it copies from.
            System.Buffer.BlockCopy(_MF_WSBLOCK, 5260, _MF_WSBLOCK, 13952, 4);
            QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4))) + 1), _MF_WSBLOCK, 13952);
            this._MF_PERFORM_346_26(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14016);
            QuabeVex.COBOL.Program.Reference.ChangePointer64Address(_MF_WSBLOCK, 14016, 1, 0, this);
            // A second buffer of the size still at 13952 is obtained into 14024 only when 267092
            // is not filled entirely with the one-character literal at 8 and either pointer 267032
            // or 267052 is set.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 267092, _MF_LITBLOCK, 8, 8, 1) 
                        != 0)) {
                if (((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267032, 8) != 0) 
                            || (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267052, 8) != 0))) {
                    this._MF_PERFORM_346_26(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14024);
                    QuabeVex.COBOL.Program.Reference.ChangePointer64Address(_MF_WSBLOCK, 14024, 1, 0, this);
                }
            }
            // The zero test on 14032 means the buffer at 14032 and the procedure pointer for
            // ICESELE_SUB at 40992 are set up only once, while 267100 matches the literal at 9.
            if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 267100, _MF_LITBLOCK, 9, 8, 7) == 0) 
                        && (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14032, 8) == 0))) {
                this._MF_PERFORM_346_26(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14032);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("ICESELE_SUB", this), _MF_WSBLOCK, 
                            40992);
            }
            // A 9-byte buffer (aed/aee, pointer at 14088) is obtained and zeroed. The three 8-byte
            // fields start from the literal at 72, and 14000 is later raised by one per record as
            // a 64-bit counter in _MF_PERFORM_346_67.
            QuabeVex.COBOL.Program.Comp5.Store32bit(9, _MF_WSBLOCK, 13952);
            this._MF_PERFORM_346_26(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 640, 8))), _MF_WSBLOCK, 14088);
            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_17 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14088, 8))), 0, this);
            _MF_LCDATA.aed = _MF_LIC_REF_17.Bytes;
            _MF_LCDATA.aee = _MF_LIC_REF_17.Index;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.aed, _MF_LCDATA.aee, ((byte)(0)), 9);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 13992, _MF_LITBLOCK, 72, 8);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 14000, _MF_LITBLOCK, 72, 8);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 14008, _MF_LITBLOCK, 72, 8);
            _MF_WSBLOCK[14207] = ((byte)(0));
            // False tells the caller that setup ran to the end.
            return false;
        }
        
        /// <summary>
        /// Clears the 4 bytes at 41000, which include the 16-bit field at 41002 that
        /// _MF_PERFORM_346_67 sets to 2 only while it is zero. Also resets aak.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_25(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 41000, ((byte)(0)), 4);
            this.aak = ((byte)(0));
        }
        
        /// <summary>
        /// Calls the program MVS_JOB_STEP_EXECUTION_MGR with the value 1 and the 268-byte linkage
        /// item jseb, whose first field is set to 268 first. Byte 629 is set to 1 only when the
        /// returned code equals the literal at 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_29(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store32bit(268, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb);
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 284880);
            object[] _MF_LARGS_1 = new object[2];
            int _MF_DO2_temp = 0;
            try {
                _MF_LARGS_1[0] = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 284880, 4);
                // The reference covers exactly 268 bytes from jseb, the same length written into
                // its first field above.
                _MF_LARGS_1[1] = new Reference(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb, 268, -1744830464);
                int _MF_LDUMMY = 
                    ((int)(Control.Call(EXTSM._MF_NESTED_1, 0, "MVS_JOB_STEP_EXECUTION_MGR", _MF_LARGS_1, this)));
                // Stores the int result big-endian in 284920 to 284923; for example 0x00000102
                // becomes 00 00 01 02.
                _MF_WSBLOCK[284923] = ((byte)(_MF_LDUMMY));
                _MF_WSBLOCK[284922] = ((byte)((_MF_LDUMMY = (_MF_LDUMMY >> 8))));
                _MF_WSBLOCK[284921] = ((byte)((_MF_LDUMMY = (_MF_LDUMMY >> 8))));
                _MF_WSBLOCK[284920] = ((byte)((_MF_LDUMMY >> 8)));
            }
            catch (QuabeVex.COBOL.Program.COBOLProgramNotFound) {
                // If the program cannot be found, the code at 284920 comes from the literal at 36
                // instead of a call result, so the check below still has a value to test.
                _MF_DO2_temp = 1;
            }
            if ((_MF_DO2_temp != 0)) {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 284920, _MF_LITBLOCK, 36, 4);
            }
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 284920, _MF_LITBLOCK, 0, 4) == 0)) {
                _MF_WSBLOCK[629] = ((byte)(1));
            }
            else {
                _MF_WSBLOCK[629] = ((byte)(0));
            }
        }
        
        /// <summary>
        /// Runs its body when byte 1046 is 0 or 255, or when _MF_PERFORM_346_16 returns false; 16
        /// is only called for byte values 1 to 254. Otherwise it returns true at once.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_346_6(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((((_MF_WSBLOCK[1046] == 0) 
                        || (_MF_WSBLOCK[1046] == 255)) 
                        || !this._MF_PERFORM_346_16(ref _MF_LCDATA))) {
                _MF_WSBLOCK[1050] = ((byte)(0));
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 13478, _MF_LITBLOCK, 4, 2);
                // Short-circuit order: 17, then 18, then, only when byte 5272 is non-zero, 19 and
                // 20. The first one returning true stops the rest and makes this method return
                // true.
                if (((this._MF_PERFORM_346_17(ref _MF_LCDATA) 
                        || this._MF_PERFORM_346_18(ref _MF_LCDATA)) 
                            || ((_MF_WSBLOCK[5272] != 0) 
                                && (this._MF_PERFORM_346_19(ref _MF_LCDATA) || this._MF_PERFORM_346_20(ref _MF_LCDATA))))) {
                    return true;
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Copies the 8 bytes at 267100 into 40680, directly before the 4-byte code that
        /// _MF_PERFORM_346_67 puts at 40688, and sets byte 14206 to 35. Returns whatever
        /// _MF_PERFORM_346_247 returns.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_346_200(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_WSBLOCK, 267100, _MF_WSBLOCK, 40680, 8);
            _MF_WSBLOCK[14206] = ((byte)(35));
            if (this._MF_PERFORM_346_247(ref _MF_LCDATA)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Skipped only when 267100 matches the literal at 27 and acb() returns true; acb is not
        /// called when the literal does not match.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_246(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (!((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 267100, _MF_LITBLOCK, 27, 8, 7) == 0) 
                        && this.acb())) {
                QuabeVex.COBOL.Program.IObjectControl _MF_LDUMMY1 = this._MF_CIPTR_8;
                // The mfjs1100 instance is loaded on first use and kept in _MF_CIPTR_8, so later
                // calls reuse the same one.
                if ((_MF_LDUMMY1 == null)) {
                    this._MF_CIPTR_8 = QuabeVex.COBOL.Program.Control.Load(typeof(mfjs1100).TypeHandle, this);
                    _MF_LDUMMY1 = this._MF_CIPTR_8;
                }
                mfjs1100 _MF_LDUMMY2 = ((mfjs1100)(_MF_LDUMMY1));
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_18 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267060, 8))), 0, this);
                // A fixed 8000-byte window over the adc/ade buffer is passed, whatever the record
                // length.
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_19 = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 
                            8000, -1744830464);
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_20 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14064, 8))), 0, this);
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_21 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14072, 8))), 0, this);
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_22 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14080, 8))), 0, this);
                // The two 32-bit fields travel as uint locals and are written back afterwards, so
                // changes made by age reach 13800 and 13804. The byte fields are passed by ref and
                // change in place.
                uint _MF_LDUMMY6 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13800, 4);
                uint _MF_LDUMMY7 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13804, 4);
                int _MF_LDUMMY4 = 
                    _MF_LDUMMY2.age(_MF_LIC_REF_18, _MF_LIC_REF_19, _MF_LIC_REF_20, _MF_LIC_REF_21, _MF_LIC_REF_22, ref _MF_WSBLOCK[14174], ref _MF_WSBLOCK[14202], 
                        ref _MF_WSBLOCK[14203], ref _MF_LDUMMY6, ref _MF_LDUMMY7, ref _MF_WSBLOCK[13960], ref _MF_WSBLOCK[1056], ref _MF_WSBLOCK[14204],
                         ref _MF_WSBLOCK[267122]);
                // The return code is laid out big-endian, in the same way as after the call in
                // _MF_PERFORM_346_29.
                _MF_WSBLOCK[284923] = ((byte)(_MF_LDUMMY4));
                _MF_WSBLOCK[284922] = ((byte)((_MF_LDUMMY4 = (_MF_LDUMMY4 >> 8))));
                _MF_WSBLOCK[284921] = ((byte)((_MF_LDUMMY4 = (_MF_LDUMMY4 >> 8))));
                _MF_WSBLOCK[284920] = ((byte)((_MF_LDUMMY4 >> 8)));
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(_MF_LDUMMY6)), _MF_WSBLOCK, 13800);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(_MF_LDUMMY7)), _MF_WSBLOCK, 13804);
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 284920, _MF_LITBLOCK, 0, 4) != 0)) {
                    // On a code other than the literal at 0, its low 16 bits go big-endian into
                    // 13476 and 13477. For example 0x00010203 gives 02 and 03; this byte at 13476
                    // is what ends the inner loop in _MF_PERFORM_346_31.
                    int _MF_LDUMMY5 = ((((((((_MF_WSBLOCK[284920]) << 8) + (_MF_WSBLOCK[284921])) << 8) + (_MF_WSBLOCK[284922])) 
                                        << 8) + (_MF_WSBLOCK[284923])));
                    _MF_WSBLOCK[13477] = ((byte)(_MF_LDUMMY5));
                    _MF_WSBLOCK[13476] = ((byte)((_MF_LDUMMY5 >> 8)));
                }
            }
        }
        
        /// <summary>
        /// Handles one record. The source record is at the pointer in 14016, and byte 14174 (1 by
        /// default, passed by ref to age) picks the path. Returns true as soon as a called helper
        /// does, and false otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_346_67(ref EXTSM._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference _MF_LIC_REF_23 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14016, 8))), 0, this);
            _MF_LCDATA.adx = _MF_LIC_REF_23.Bytes;
            _MF_LCDATA.ady = _MF_LIC_REF_23.Index;
            _MF_WSBLOCK[14174] = ((byte)(1));
            if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267060, 8) != 0)) {
                this._MF_PERFORM_346_246(ref _MF_LCDATA);
                // The 16-bit field at 41002 becomes 2 only when it is still zero, 267100 matches
                // the literal at 27 and age left byte 14204 at 1.
                if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 267100, _MF_LITBLOCK, 27, 8, 7) == 0) 
                            && ((_MF_WSBLOCK[14204] == 1) 
                            && (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 41002, 2) == 0)))) {
                    QuabeVex.COBOL.Program.Comp5.Store16bit(2, _MF_WSBLOCK, 41002);
                }
            }
            // When 14174 is still set and the pointer at 267044 is non-null, that pointer goes to
            // _MF_PERFORM_346_240 with the largest length in 1012.
            if (((_MF_WSBLOCK[14174] != 0) 
                        && (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267044, 8) != 0))) {
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267044, 8))), _MF_WSBLOCK, 640);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 14156, _MF_LITBLOCK, 0, 4);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 5260, _MF_WSBLOCK, 1012, 4);
                if (this._MF_PERFORM_346_240(ref _MF_LCDATA)) {
                    return true;
                }
                // The output buffer is first filled to the largest length at 5260 with byte 32 or
                // 64, chosen by byte 13960. Then the 13800-byte record overwrites its start; for
                // example 5260 = 84 and 13800 = 60 leave bytes 60 to 83 as fill.
                if ((_MF_WSBLOCK[13960] == 0)) {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.adc, _MF_LCDATA.ade, ((byte)(32)), ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 
                                5260, 4))));
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.adc, _MF_LCDATA.ade, ((byte)(64)), ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 
                                5260, 4))));
                }
                System.Buffer.BlockCopy(_MF_LCDATA.adx, _MF_LCDATA.ady, _MF_LCDATA.adc, _MF_LCDATA.ade, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 
                                13800, 4))));
            }
            // Second path, when age cleared 14174 and the pointer at 267068 is set. acw/acx and
            // 13488 are saved in aev/aew and 13496 first, and put back at the end so the caller's
            // position survives.
            if (((_MF_WSBLOCK[14174] == 0) 
                        && (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267068, 8) != 0))) {
                QuabeVex.COBOL.Program.Comp5.Store64bit((((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 14000, 8))) + 1), _MF_WSBLOCK, 14000);
                _MF_LCDATA.aev = _MF_LCDATA.acw;
                _MF_LCDATA.aew = _MF_LCDATA.acx;
                System.Buffer.BlockCopy(_MF_WSBLOCK, 13488, _MF_WSBLOCK, 13496, 4);
                // When the 8 bytes at 267076 are not filled entirely with the literal-8 character,
                // the index (taken from 13500 if 267052 is set) is raised. Those 8 bytes are then
                // stored in table slot 267125 + (n-1)*8; for example n = 4 writes 267149.
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 267076, _MF_LITBLOCK, 8, 8, 1) 
                            != 0)) {
                    if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267052, 8) != 0)) {
                        System.Buffer.BlockCopy(_MF_WSBLOCK, 13500, _MF_WSBLOCK, 13488, 4);
                    }
                    QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13488, 4))) + 1), _MF_WSBLOCK, 13488);
                    System.Buffer.BlockCopy(_MF_WSBLOCK, 267076, _MF_WSBLOCK, (267125 
                                    + (((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13488, 4))) 
                                    + (-1)) * 8), 8);
                }
                else {
                    QuabeVex.COBOL.Program.Comp5.Store32bit((((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 13488, 4))) + 1), _MF_WSBLOCK, 13488);
                }
                QuabeVex.COBOL.Program.Reference _MF_LIC_REF_24 = QuabeVex.COBOL.Program.Reference.GetReference(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 267068, 8))), 0, this);
                _MF_LCDATA.acw = _MF_LIC_REF_24.Bytes;
                _MF_LCDATA.acx = _MF_LIC_REF_24.Index;
                // When the byte at offset 7 of the structure at 267068 is above 8, a 2-byte code
                // from literal 58 is put at 1044 and _MF_PERFORM_346_202 runs; a true result ends
                // this method.
                if ((_MF_LCDATA.acw[_MF_LCDATA.acx + 7] > 8)) {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 58, _MF_WSBLOCK, 1044, 2);
                    if (this._MF_PERFORM_346_202(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                this._MF_PERFORM_346_89(ref _MF_LCDATA);
                // The output buffer's address is stored at offset 1050 of local storage and copied
                // to 1064 before _MF_PERFORM_346_189 and _MF_PERFORM_346_191 run.
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, this), _MF_LCDATA._MF_LCBLOCK, 
                            1050);
                QuabeVex.COBOL.Program.Comp5.Store64bit(((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8))), _MF_WSBLOCK, 1064);
                this._MF_PERFORM_346_189(ref _MF_LCDATA);
                if (this._MF_PERFORM_346_191(ref _MF_LCDATA)) {
                    return true;
                }
                _MF_LCDATA.acw = _MF_LCDATA.aev;
                _MF_LCDATA.acx = _MF_LCDATA.aew;
                System.Buffer.BlockCopy(_MF_WSBLOCK, 13496, _MF_WSBLOCK, 13488, 4);
            }
            // When 14174 is set and 267100 is not filled entirely with the literal-8 character, a
            // 4-byte code is put at 40688: literal 23 if 267100 matches literal 16 and 13480
            // matches literal 70, otherwise literal 257. _MF_PERFORM_346_200 then fills the 8
            // bytes before it.
            if (((_MF_WSBLOCK[14174] != 0) 
                        && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 267100, _MF_LITBLOCK, 8, 8, 1) 
                        != 0))) {
                if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 267100, _MF_LITBLOCK, 16, 8, 7) == 0) 
                            && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13480, _MF_LITBLOCK, 70, 2) == 
                            0))) {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 40688, _MF_LITBLOCK, 23, 4);
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 40688, _MF_LITBLOCK, 257, 4);
                }
                if (this._MF_PERFORM_346_200(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }
    }
}

#pragma warning restore 626
