/*
 * Builds text in a national target area, at two bytes per character, and formats a runtime message
 * for the console. A 32-bit position at offset 0 of _MF_TLBLOCK holds the number of the last
 * character written. _MF_PERFORM_169780_32 and _MF_PERFORM_169780_43 write at and after that
 * position and advance it, while _MF_PERFORM_169780_38 may blank a span and move it back.
 * _MF_PERFORM_169780_47 fills an OS-information block under the program lock, resolves a pointer
 * and then, like _MF_PERFORM_169780_48, calls _MF_PERFORM_169780_39, which gathers inserts and
 * asks CBL_NLS_GET_MSG for the text. State is shared through _MF_WSBLOCK, _MF_LITBLOCK and the
 * _MF_LCTYPE_1 record passed by ref.
 */
namespace QuabeVex.COBOL.Xmlgen {
    using System;
    
    
    [QuabeVex.COBOL.Info.CallableAttribute()]
    [QuabeVex.COBOL.Info.Settings(49155, 3588, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class xmlchk : QuabeVex.COBOL.Program.IObjectControl {
        
        /// <summary>
        /// Backing store for _MF_CONTROL; the property's getter and setter pass it through
        /// unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// Working-storage bytes addressed by fixed offsets. Bytes 0 to 12 go to CBL_NLS_GET_MSG, a
        /// table of 256 four-byte items starts at 528, and a 28-byte OS-information block starts at
        /// 1552, right after the table ends.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        /// <summary>
        /// Literal bytes shared by all instances; the methods here only copy or compare short
        /// slices of them at fixed offsets.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                this._MF_control = value;
            }
        }
        
        /// <summary>
        /// Gets OS information if needed, resolves an address into the ac/ad pair and then builds
        /// the message through _MF_PERFORM_169780_39; always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_169780_47(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] __TMP_468 = this._MF_WSBLOCK;
            // The OS-information block is refilled only while its first two bytes equal the two
            // literal bytes at offset 0.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(__TMP_468, 1552, _MF_LITBLOCK, 0, 2) == 0)) {
                // Taking the program lock keeps the compare-then-fill sequence from running on two
                // threads at once; each call's status overwrites au, so only the unlock status is
                // kept.
                _MF_LCDATA.au = QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_PROG_LOCK();
                // The first two bytes of the block are set from a literal before CBL_GET_OS_INFO
                // is given the 28 bytes starting at 1552.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(__TMP_468, 1552, _MF_LITBLOCK, 2, 2);
                _MF_LCDATA.au = QuabeVex.COBOL.Runtime.OsInfoAPI.CBL_GET_OS_INFO(new QuabeVex.COBOL.Program.Reference(__TMP_468, 1552, 28, -1744830464));
                _MF_LCDATA.au = 
                QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_PROG_UNLOCK();
            }
            // Bytes 1566 to 1569, which lie inside the OS-information block, are read as a
            // big-endian 32-bit value, and only the bit with value 4 is tested.
            if (((long)(((int)(((int)(((int)(((int)(((int)(((int)(__TMP_468[1566])<<8)) 
                            + __TMP_468[1567])) 
                        <<8)) 
                        + __TMP_468[1568])) 
                    <<8)) 
                    + __TMP_468[1569])) & 4) == 4) {
                // With the bit set, the 32-bit address read at ae/af is resolved directly into a
                // reference.
                QuabeVex.COBOL.Program.Reference byref = QuabeVex.COBOL.Program.Reference.GetReference(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.ae, _MF_LCDATA.af, 4))), 0, this);
                _MF_LCDATA.ac = byref.Bytes;
                _MF_LCDATA.ad = byref.Index;
            }
            else {
                // Without the bit, the same address goes through the pointer slot at 3520, which
                // is cleared first, and is then resolved from that slot; both branches end with ac
                // and ad set.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(0)), _MF_LCDATA._MF_LCBLOCK, 3520);
                QuabeVex.COBOL.Program.Reference.ChangePointer32Address(_MF_LCDATA._MF_LCBLOCK, 3520, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.ae, _MF_LCDATA.af, 4))), 0, this);
                QuabeVex.COBOL.Program.Reference byref = QuabeVex.COBOL.Program.Reference.GetReference(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3520, 4))), 0, this);
                _MF_LCDATA.ac = byref.Bytes;
                _MF_LCDATA.ad = byref.Index;
            }
            this._MF_PERFORM_169780_39(ref _MF_LCDATA);
            return true;
        }
        
        /// <summary>
        /// Builds the numeric and pointer inserts and the parameter blocks in _MF_LCBLOCK, calls
        /// CBL_NLS_GET_MSG and writes the returned text to the console on success. It is called by
        /// both _MF_PERFORM_169780_47 and _MF_PERFORM_169780_48.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_39(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] __TMP_469 = this._MF_WSBLOCK;
            // Bytes 3224 to 3233 form the ten-byte block passed to the message call; its fixed
            // parts come from literals, and bytes 3226 and 3227 are set below.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 3228, _MF_LITBLOCK, 4, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 3224, _MF_LITBLOCK, 6, 2);
            byte[] __TMP_470 = _MF_LCDATA.y;
            int __TMP_471 = _MF_LCDATA.z;
            byte[] __TMP_472 = __TMP_470;
            // The loop reads four bytes from y at z as a big-endian number: bytes 00 00 01 2C give
            // 300.
            int __TMP_473 = (__TMP_471 + 3);
            int __TMP_474 = __TMP_472[__TMP_471];
            for (; (__TMP_471 < __TMP_473); ) {
                __TMP_474 = ((int)(((__TMP_474 * 256)) + __TMP_472[(__TMP_471 = (__TMP_471 + 1))]));
            }
            __TMP_472 = _MF_LCDATA._MF_LCBLOCK;
            __TMP_471 = ((int)(__TMP_474));
            // Only the low 16 bits are kept, stored big-endian at 3226 and 3227, so 70000 is
            // stored as 4464.
            __TMP_472[3227] = ((byte)(__TMP_471));
            __TMP_472[3226] = ((byte)((__TMP_471 >> 8)));
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 3232, _MF_LITBLOCK, 8, 2);
            // Bytes 3240 and 3241 hold a big-endian insert count, followed by up to four 32-bit
            // insert pointers at 3242, 3246, 3250 and 3254, eighteen bytes in all.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 3240, _MF_LITBLOCK, 8, 2);
            // aa modulo 1,000,000,000 is written as nine display digits at 3192 to 3200, and byte
            // 3201 is set to zero to end the string.
            QuabeVex.COBOL.Program.Display.Store32bitUU(((uint)((int)(((int)(_MF_LCDATA.aa) % 1000000000)))), _MF_LCDATA._MF_LCBLOCK, 3192, 9);
            _MF_LCDATA._MF_LCBLOCK[3201] = 0;
            _MF_LCDATA.C1_0002A8AF = 0;
            __TMP_472 = _MF_LCDATA._MF_LCBLOCK;
            __TMP_471 = 3192;
            __TMP_470 = __TMP_472;
            __TMP_473 = 0;
            __TMP_474 = 0;
            // Leading '0' characters (code 48) are counted, but never more than eight, so at least
            // one digit is left: 000001234 gives 5 and 000000000 gives 8.
            for (; (!(((8 <= __TMP_474) 
                        || (48 != __TMP_470[(__TMP_471 + __TMP_474)])))); ) {
                __TMP_473 = ((int)((1 + __TMP_473)));
                __TMP_474 = ((int)((1 + __TMP_474)));
            }
            _MF_LCDATA.C1_0002A8AF = ((uint)((_MF_LCDATA.C1_0002A8AF + __TMP_473)));
            byte[] __TMP_475 = _MF_LCDATA._MF_LCBLOCK;
            int __TMP_476 = 3192;
            // The first pointer aims past the leading zeros, at 3192 + 5 for the example above, so
            // the insert reads 1234; it fills slot 0 without changing the count.
            __TMP_471 = ((int)((((_MF_LCDATA.C1_0002A8AF + 1) - 1) + __TMP_476)));
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Reference.GetPointer32(__TMP_475, __TMP_471, 0, this))), _MF_LCDATA._MF_LCBLOCK, 3242);
            // A non-null ac adds a pointer to ac at ad. The count is raised first and the pointer
            // goes to slot count - 1, so a count of 1 becomes 2 and the pointer goes to 3246.
            if ((_MF_LCDATA.ac != null)) {
                __TMP_470 = _MF_LCDATA._MF_LCBLOCK;
                __TMP_471 = ((int)((((__TMP_470[3240] << 8)) 
                            + (__TMP_470[3241] + 1))));
                __TMP_472 = _MF_LCDATA._MF_LCBLOCK;
                __TMP_473 = __TMP_471;
                __TMP_472[3241] = ((byte)(__TMP_473));
                __TMP_472[3240] = ((byte)((__TMP_473 >> 8)));
                int __TMP_477 = QuabeVex.COBOL.Program.Reference.GetPointer32(_MF_LCDATA.ac, _MF_LCDATA.ad, 0, this);
                __TMP_471 = __TMP_477;
                __TMP_473 = ((((_MF_LCDATA._MF_LCBLOCK[3240] << 8)) 
                            + _MF_LCDATA._MF_LCBLOCK[3241]) - 1);
                // Slots outside 0 to 3 throw COBOLSubscriptOverflowException before any store.
                if (((4 <= __TMP_473) 
                            || (__TMP_473 < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                QuabeVex.COBOL.Program.Comp5.Store32bit(__TMP_471, _MF_LCDATA._MF_LCBLOCK, ((int)((3242 + (__TMP_473 * 4)))));
            }
            // A nonzero ab is formatted the same way as aa, at 3208 with its end byte at 3217, and
            // added as the next insert; a zero ab adds nothing.
            if ((_MF_LCDATA.ab != 0)) {
                byte[] __TMP_478 = _MF_LCDATA._MF_LCBLOCK;
                __TMP_471 = ((int)((((__TMP_478[3240] << 8)) 
                            + (__TMP_478[3241] + 1))));
                __TMP_472 = _MF_LCDATA._MF_LCBLOCK;
                __TMP_473 = __TMP_471;
                __TMP_472[3241] = ((byte)(__TMP_473));
                __TMP_472[3240] = ((byte)((__TMP_473 >> 8)));
                QuabeVex.COBOL.Program.Display.Store32bitUU(((uint)((int)(((int)(_MF_LCDATA.ab) % 1000000000)))), _MF_LCDATA._MF_LCBLOCK, 3208, 9);
                _MF_LCDATA._MF_LCBLOCK[3217] = 0;
                _MF_LCDATA.C1_0002A8AF = 0;
                __TMP_472 = _MF_LCDATA._MF_LCBLOCK;
                __TMP_471 = 3208;
                __TMP_470 = __TMP_472;
                __TMP_473 = 0;
                __TMP_474 = 0;
                for (; (!(((8 <= __TMP_474) 
                            || (48 != __TMP_470[(__TMP_471 + __TMP_474)])))); ) {
                    __TMP_473 = ((int)((1 + __TMP_473)));
                    __TMP_474 = ((int)((1 + __TMP_474)));
                }
                _MF_LCDATA.C1_0002A8AF = ((uint)((_MF_LCDATA.C1_0002A8AF + __TMP_473)));
                byte[] __TMP_479 = _MF_LCDATA._MF_LCBLOCK;
                __TMP_476 = 3208;
                __TMP_471 = ((int)((((_MF_LCDATA.C1_0002A8AF + 1) - 1) + __TMP_476)));
                __TMP_476 = QuabeVex.COBOL.Program.Reference.GetPointer32(__TMP_479, __TMP_471, 0, this);
                __TMP_471 = __TMP_476;
                __TMP_473 = ((((_MF_LCDATA._MF_LCBLOCK[3240] << 8)) 
                            + _MF_LCDATA._MF_LCBLOCK[3241]) - 1);
                if (((4 <= __TMP_473) 
                            || (__TMP_473 < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                QuabeVex.COBOL.Program.Comp5.Store32bit(__TMP_471, _MF_LCDATA._MF_LCBLOCK, ((int)((3242 + (__TMP_473 * 4)))));
            }
            // The call receives the first 13 working-storage bytes in three pieces, the ten-byte
            // block at 3224, a 256-byte output buffer at 3264 and the eighteen-byte insert list at
            // 3240; its status is kept in at.
            _MF_LCDATA.at = ((uint)(QuabeVex.COBOL.Runtime.NLSMessageAPI.CBL_NLS_GET_MSG(new QuabeVex.COBOL.Program.Reference(__TMP_469, 0, 1, -1744830464), new QuabeVex.COBOL.Program.Reference(__TMP_469, 1, 8, -1744830464), new QuabeVex.COBOL.Program.Reference(__TMP_469, 9, 4, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 3224, 10, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 3264, 256, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 3240, 18, -1744830464))));
            // Only a zero status prints; any other status leaves the console untouched.
            if ((_MF_LCDATA.at == 0)) {
                byte[] __TMP_480 = _MF_LCDATA._MF_LCBLOCK;
                int __TMP_481 = 3264;
                byte[] __TMP_478 = _MF_LCDATA._MF_LCBLOCK;
                // The line length is the big-endian value in bytes 3230 and 3231, inside the
                // ten-byte block given to the call.
                __TMP_471 = ((__TMP_478[3230] << 8)) 
                            + __TMP_478[3231];
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(__TMP_480, __TMP_481, __TMP_471, this);
            }
        }
        
        /// <summary>
        /// Builds and shows the message through _MF_PERFORM_169780_39 without the OS check or
        /// pointer setup in _MF_PERFORM_169780_47, so it relies on ac and ad as they already are;
        /// always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_169780_48(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] __TMP_482 = this._MF_WSBLOCK;
            this._MF_PERFORM_169780_39(ref _MF_LCDATA);
            return true;
        }
        
        /// <summary>
        /// Appends a fixed sequence to the national target. With position P read from _MF_TLBLOCK
        /// offset 0, character n lies at byte offset (n - 1) * 2. The first step overwrites
        /// character P itself, and every later step writes after P and then advances P by the
        /// number of characters written.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_32(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] __TMP_483 = this._MF_WSBLOCK;
            int __TMP_484;
            byte[] __TMP_485 = _MF_LITBLOCK;
            int __TMP_486 = 10;
            byte[] __TMP_487 = _MF_LCDATA._MF_LINK_NATTGT;
            int __TMP_488 = _MF_LCDATA._MF_LNKO_NATTGT;
            uint __TMP_489 = (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1);
            int __TMP_490 = ((int)(((__TMP_489 + __TMP_489))));
            // The one-byte literal at 10 is converted into a single national character at P, and P
            // stays unchanged.
            QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat(__TMP_485, __TMP_486, __TMP_487, ((int)((__TMP_488 + __TMP_490))), 1, 2, false, this);
            // A nonzero byte at 3021 adds four characters (eight bytes) from the literal at 11,
            // and P grows by 4.
            if ((_MF_LCDATA._MF_LCBLOCK[3021] != 0)) {
                byte[] __TMP_491 = _MF_LITBLOCK;
                int __TMP_492 = 11;
                byte[] __TMP_493 = _MF_LCDATA._MF_LINK_NATTGT;
                int __TMP_494 = _MF_LCDATA._MF_LNKO_NATTGT;
                __TMP_489 = (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) 
                            - 1));
                __TMP_490 = ((int)(((__TMP_489 + __TMP_489))));
                QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_491, __TMP_492, __TMP_493, ((int)((__TMP_494 + __TMP_490))), 8, 8, false);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4)))), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            byte __TMP_495 = _MF_LCDATA._MF_LCBLOCK[3025];
            // Byte 3025 must equal exactly 1 to add the single character at literal 19.
            if ((1 == ((int)(__TMP_495)))) {
                byte[] __TMP_496 = _MF_LITBLOCK;
                int __TMP_497 = 19;
                byte[] __TMP_498 = _MF_LCDATA._MF_LINK_NATTGT;
                int __TMP_499 = _MF_LCDATA._MF_LNKO_NATTGT;
                __TMP_489 = (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) 
                            - 1));
                __TMP_490 = ((int)(((__TMP_489 + __TMP_489))));
                QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_496, __TMP_497, __TMP_498, ((int)((__TMP_499 + __TMP_490))), 2, 2, false);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)))), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            byte[] __TMP_500 = _MF_LCDATA._MF_LCBLOCK;
            int __TMP_501 = 3048;
            byte[] __TMP_502 = _MF_LCDATA._MF_LINK_NATTGT;
            int __TMP_503 = _MF_LCDATA._MF_LNKO_NATTGT;
            __TMP_489 = (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) 
                        - 1));
            __TMP_490 = ((int)(((__TMP_489 + __TMP_489))));
            uint __TMP_504 = _MF_LCDATA.am;
            __TMP_484 = ((int)(((__TMP_504 + __TMP_504))));
            // am characters are taken from the 128-byte alphanumeric field at 3048 and converted
            // to national, and P grows by am. For example, P = 15 and am = 5 fill characters 16 to
            // 20.
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(__TMP_500, __TMP_501, __TMP_502, ((int)((__TMP_503 + __TMP_490))), 128, __TMP_484, false, this);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am))), _MF_LCDATA._MF_TLBLOCK, 0);
            byte[] __TMP_505 = _MF_LITBLOCK;
            int __TMP_506 = 21;
            byte[] __TMP_507 = _MF_LCDATA._MF_LINK_NATTGT;
            int __TMP_508 = _MF_LCDATA._MF_LNKO_NATTGT;
            __TMP_489 = (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) 
                        - 1));
            __TMP_490 = ((int)(((__TMP_489 + __TMP_489))));
            // Two closing characters from literal 21 end the sequence, and P grows by 2. Starting
            // from P = 10 with both flags set and am = 5, P ends at 22.
            QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_505, __TMP_506, __TMP_507, ((int)((__TMP_508 + __TMP_490))), 4, 4, false);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2)))), _MF_LCDATA._MF_TLBLOCK, 0);
        }
        
        /// <summary>
        /// Looks for the repeat of a just-written span and can erase it. The character at TE must
        /// match literal 25, and the ao = P - TE - 3 characters from TE + 3 to P - 1 are saved at
        /// _MF_LCBLOCK 1000. A backward scan then looks for literal 27, and if the saved span
        /// follows it and ends exactly at TE, the whole tail is blanked and P is rewound.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_38(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] __TMP_509 = this._MF_WSBLOCK;
            byte[] __TMP_510 = _MF_LCDATA._MF_LINK_NATTGT;
            int __TMP_511 = _MF_LCDATA._MF_LNKO_NATTGT;
            uint __TMP_512 = (_MF_LCDATA.TE_0002A7ED - 1);
            int __TMP_513 = ((int)(((__TMP_512 + __TMP_512))));
            byte[] __TMP_514 = _MF_LITBLOCK;
            int __TMP_515 = 25;
            // If the character at TE is not the one at literal 25, the method leaves everything as
            // it was.
            if ((0 != QuabeVex.COBOL.Program.National.CompareNatToNat(__TMP_510, ((int)((__TMP_511 + __TMP_513))), __TMP_514, __TMP_515, 2, 2, false))) {
                return;
            }
            _MF_LCDATA.ao = ((ushort)((((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - _MF_LCDATA.TE_0002A7ED) 
                            - 3))));
            byte[] __TMP_516 = _MF_LCDATA._MF_LINK_NATTGT;
            int __TMP_517 = _MF_LCDATA._MF_LNKO_NATTGT;
            ushort __TMP_519 = _MF_LCDATA.ao;
            int __TMP_520 = ((int)(((__TMP_519 + __TMP_519))));
            __TMP_512 = ((_MF_LCDATA.TE_0002A7ED + 3) - 1);
            __TMP_515 = ((int)(((__TMP_512 + __TMP_512))));
            byte[] __TMP_521 = _MF_LCDATA._MF_LCBLOCK;
            int __TMP_522 = 1000;
            ushort __TMP_523 = _MF_LCDATA.ao;
            int __TMP_524 = ((int)(((__TMP_523 + __TMP_523))));
            QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_516, ((int)((__TMP_517 + __TMP_515))), __TMP_521, __TMP_522, __TMP_520, __TMP_524, false);
            // Starting at TE, the scan moves down one position at a time until it meets the 16-bit
            // limit at _MF_TLBLOCK offset 16. The limit position itself is never compared.
            _MF_LCDATA.TS_0002A84E = _MF_LCDATA.TE_0002A7ED;
            for (; !((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 16, 2) == _MF_LCDATA.TS_0002A84E)); ) {
                byte[] __TMP_525 = _MF_LCDATA._MF_LINK_NATTGT;
                int __TMP_526 = _MF_LCDATA._MF_LNKO_NATTGT;
                __TMP_512 = (_MF_LCDATA.TS_0002A84E - 1);
                __TMP_513 = ((int)(((__TMP_512 + __TMP_512))));
                byte[] __TMP_527 = _MF_LITBLOCK;
                int __TMP_528 = 27;
                if ((0 == QuabeVex.COBOL.Program.National.CompareNatToNat(__TMP_525, ((int)((__TMP_526 + __TMP_513))), __TMP_527, __TMP_528, 2, 2, false))) {
                    break;
                }
                // Adding uint.MaxValue subtracts 1 by wrap-around.
                _MF_LCDATA.TS_0002A84E = ((uint)((_MF_LCDATA.TS_0002A84E + uint.MaxValue)));
            }
            // Reaching the limit means no match was found, and nothing more happens.
            if ((_MF_LCDATA.TS_0002A84E != QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 16, 2))) {
                byte[] __TMP_529 = _MF_LCDATA._MF_LINK_NATTGT;
                int __TMP_530 = _MF_LCDATA._MF_LNKO_NATTGT;
                __TMP_512 = ((_MF_LCDATA.TS_0002A84E + 1) - 1);
                __TMP_513 = ((int)(((__TMP_512 + __TMP_512))));
                byte[] __TMP_531 = _MF_LCDATA._MF_LCBLOCK;
                int __TMP_532 = 1000;
                __TMP_519 = _MF_LCDATA.ao;
                __TMP_520 = ((int)(((__TMP_519 + __TMP_519))));
                __TMP_523 = _MF_LCDATA.ao;
                __TMP_524 = ((int)(((__TMP_523 + __TMP_523))));
                // The ao characters after the match at TS must equal the span saved at 1000.
                if ((QuabeVex.COBOL.Program.National.CompareNatToNat(__TMP_529, ((int)((__TMP_530 + __TMP_513))), __TMP_531, __TMP_532, __TMP_520, __TMP_524, false) == 0)) {
                    // C1 is the position just after that span. With TE = 20 and P = 30, ao is 7,
                    // and a match at TS = 12 gives C1 = 20.
                    _MF_LCDATA.C1_0002A8AF = ((uint)((((_MF_LCDATA.TS_0002A84E + _MF_LCDATA.ao) 
                                        + 1))));
                    byte[] __TMP_533 = _MF_LCDATA._MF_LINK_NATTGT;
                    int __TMP_534 = _MF_LCDATA._MF_LNKO_NATTGT;
                    __TMP_512 = (_MF_LCDATA.C1_0002A8AF - 1);
                    __TMP_513 = ((int)(((__TMP_512 + __TMP_512))));
                    byte[] __TMP_535 = _MF_LITBLOCK;
                    int __TMP_536 = 25;
                    // Erasing also needs C1 to land exactly on TE, the character there to match
                    // literal 25 again, and byte 3033 to be zero.
                    if (((0 == QuabeVex.COBOL.Program.National.CompareNatToNat(__TMP_533, ((int)((__TMP_534 + __TMP_513))), __TMP_535, __TMP_536, 2, 2, false)) 
                                && ((_MF_LCDATA.C1_0002A8AF == _MF_LCDATA.TE_0002A7ED) 
                                && (0 == _MF_LCDATA._MF_LCBLOCK[3033])))) {
                        __TMP_512 = (_MF_LCDATA.TS_0002A84E - 1);
                        __TMP_513 = ((int)(((__TMP_512 + __TMP_512))));
                        byte[] __TMP_539 = _MF_LITBLOCK;
                        int __TMP_540 = 10;
                        byte[] __TMP_541 = _MF_LCDATA._MF_LINK_NATTGT;
                        int __TMP_542 = _MF_LCDATA._MF_LNKO_NATTGT;
                        __TMP_512 = ((uint)((((long)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4)) 
                                            - _MF_LCDATA.TS_0002A84E) 
                                            + 1)));
                        __TMP_524 = ((int)(((__TMP_512 + __TMP_512))));
                        // Characters TS to P (P - TS + 1 of them, 19 in the example) are filled
                        // with the one-byte literal at 10, and P becomes TS - 1 (11), so the next
                        // write starts at TS.
                        QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat(__TMP_539, __TMP_540, __TMP_541, ((int)((__TMP_542 + __TMP_513))), 1, __TMP_524, false, this);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)((_MF_LCDATA.TS_0002A84E - 1))), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                }
            }
        }
        
        /// <summary>
        /// For each of the ak national characters in j at k, writes four characters after P: a
        /// table item chosen by the character's first byte, then one chosen by its second byte. P
        /// grows by 4 each time, so ak = 2 and P = 40 fill 41 to 48 and end with P = 48.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_43(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] __TMP_543 = this._MF_WSBLOCK;
            int __TMP_544;
            byte[] __TMP_545;
            int __TMP_546;
            byte[] __TMP_547;
            int __TMP_548;
            int __TMP_549;
            byte[] __TMP_550;
            int __TMP_551;
            uint __TMP_552;
            int __TMP_555;
            byte[] __TMP_556;
            int __TMP_557;
            uint __TMP_558;
            _MF_LCDATA.TEMP_0002AAA8 = 1;
            for (; (_MF_LCDATA.TEMP_0002AAA8 <= _MF_LCDATA.ak); ) {
                __TMP_545 = _MF_LCDATA.j;
                __TMP_546 = _MF_LCDATA.k;
                __TMP_552 = (_MF_LCDATA.TEMP_0002AAA8 - 1);
                __TMP_549 = ((int)(((__TMP_552 + __TMP_552))));
                // The current two-byte character is staged at 3184 and 3185 so each byte can serve
                // as a table subscript.
                QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_545, ((int)((__TMP_546 + __TMP_549))), _MF_LCDATA._MF_LCBLOCK, 3184, 2, 2, false);
                __TMP_547 = __TMP_543;
                __TMP_544 = 528;
                __TMP_555 = ((int)(((_MF_LCDATA._MF_LCBLOCK[3184] + 1) 
                            - 1)));
                if (((256 <= __TMP_555) 
                            || (__TMP_555 < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                // Item n of the table starts at working-storage offset 528 + n * 4; a byte value
                // of 3 selects offset 540.
                __TMP_548 = ((int)((__TMP_544 + (__TMP_555 * 4))));
                __TMP_550 = _MF_LCDATA._MF_LINK_NATTGT;
                __TMP_551 = _MF_LCDATA._MF_LNKO_NATTGT;
                __TMP_552 = ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) 
                            - 1);
                __TMP_549 = ((int)(((__TMP_552 + __TMP_552))));
                // The first byte's item fills characters P + 1 and P + 2.
                QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_547, __TMP_548, __TMP_550, ((int)((__TMP_551 + __TMP_549))), 4, 4, false);
                __TMP_556 = __TMP_543;
                __TMP_544 = 528;
                __TMP_555 = ((int)(((_MF_LCDATA._MF_LCBLOCK[3185] + 1) 
                            - 1)));
                if (((256 <= __TMP_555) 
                            || (__TMP_555 < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                __TMP_557 = ((int)((__TMP_544 + (__TMP_555 * 4))));
                __TMP_547 = _MF_LCDATA._MF_LINK_NATTGT;
                __TMP_548 = _MF_LCDATA._MF_LNKO_NATTGT;
                __TMP_558 = ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 3) 
                            - 1);
                __TMP_549 = ((int)(((__TMP_558 + __TMP_558))));
                // The second byte's item fills characters P + 3 and P + 4, before P is advanced.
                QuabeVex.COBOL.Program.National.MoveNatToNat(__TMP_556, __TMP_557, __TMP_547, ((int)((__TMP_548 + __TMP_549))), 4, 4, false);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4)))), _MF_LCDATA._MF_TLBLOCK, 0);
                _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 + 1;
            }
        }
    }
}
