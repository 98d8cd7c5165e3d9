/*
 * Dispatches on the two-byte code at offset 368 of _MF_LCDATA._MF_LCBLOCK to chains of
 * _MF_PERFORM_346_* routines, with the caller's area at ahx/ahy and the working-storage block
 * _MF_WSBLOCK as the other shared state. A table of 64-bit entries at working-storage 1944, 12
 * bytes per slot, decides which slots _MF_PERFORM_346_25 runs; a slot number stored at offset 384
 * comes before each call to _MF_PERFORM_346_29. Records of 368 bytes at ajd/aje are chosen by the
 * 1-based number at offset 388. Addresses travel through offsets 14050 and 14104, and byte 14048
 * is tested after _MF_PERFORM_346_32 and _MF_PERFORM_346_46 return. Status values are written
 * big-endian to working-storage 15464 to 15467.
 */
namespace QuabeVex.COBOL.FileHandler { 
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;

    
    public partial class GARDELIO: IObjectControl {
        
        /// <summary>
        /// Compares the code at 368 with a chain of two-byte literals, and the first match wins;
        /// when none matches, the method does nothing. That includes literal 590 when its extra
        /// test on ahx[ahy+4] fails.
        /// </summary>
        private void _MF_PERFORM_346_27(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] workingStorage = _MF_WSBLOCK;
            {
                if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 571, 2) == 0) {
                    _MF_PERFORM_346_31(ref _MF_LCDATA);
                }
                else {
                    if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 573, 2) == 0) {
                        _MF_LCDATA.alu = 0;
                        ll = 0U/*0x0*/;
                        _MF_PERFORM_346_1(ref _MF_LCDATA);
                    }
                    else {
                        // Four different literals (461, 463, 465 and 575) share the same handling
                        // through _MF_PERFORM_346_30.
                        if ((Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 461, 2) == 0) ||
                        (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 463, 2) == 0) ||
                        (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 465, 2) == 0) ||
                        (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 575, 2) == 0)) {
                            _MF_PERFORM_346_30(ref _MF_LCDATA);
                        }
                        else {
                            if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 467, 2) == 0) {
                                if (Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK, 467, _MF_LITBLOCK, 577, 2, 1) == 0) {
                                    workingStorage[1391] = 1;
                                }
                                else {
                                    workingStorage[1391] = 0;
                                }
                                workingStorage[1391] = 1;
                                _MF_PERFORM_346_30(ref _MF_LCDATA);
                            }
                            else {
                                if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 578, 2) == 0) {
                                    // Before _MF_PERFORM_346_32 runs, the two bytes at 14048 are
                                    // primed from literal 324 and the four bytes at 388 from
                                    // literal 0, so the test after the call reads whatever the
                                    // call left there.
                                    Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
                                    Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 388, _MF_LITBLOCK, 0, 4);
                                    _MF_PERFORM_346_32(ref _MF_LCDATA);
                                    if (_MF_LCDATA._MF_LCBLOCK[14048] == 48) {
                                        // Turns the 64-bit address stored at 14104 into a byte
                                        // array and index, kept in ahz and aia, so the 260 bytes
                                        // from offset 968 can be copied to the place it addresses.
                                        Reference reference = Reference.GetReference((long)Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14104, 8), 0, this);
                                        
                                        _MF_LCDATA.ahz = reference.Bytes;
                                        _MF_LCDATA.aia = reference.Index;
                                        
                                        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA.ahz, _MF_LCDATA.aia, 260);
                                        // When the slot number at 384 is anything but 1, the
                                        // result at 14048 is replaced by literal 580 after the
                                        // 260-byte copy has already been done.
                                        if (Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 384, 4) != 1U/*0x1*/) {
                                            Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 580, 2);
                                        }
                                    }
                                    // Runs whether or not the address branch was taken, so the
                                    // caller's two-byte area at ahx/ahy gets the final value of
                                    // 14048 on every path through this branch.
                                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LCDATA.ahx, _MF_LCDATA.ahy, 2);
                                }
                                else {
                                    if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 582, 2) == 0) {
                                        // Codes 582, 584, 586 and 588 each pick one 93-byte
                                        // working-storage area, at 968, 1064, 1160 or 1256, which
                                        // lie 96 bytes apart. The area is copied to the scratch
                                        // area at 680, _MF_PERFORM_346_33 runs, and the scratch
                                        // area is copied back, so one routine serves all four
                                        // areas through offset 680.
                                        Buffer.BlockCopy(workingStorage, 968, workingStorage, 680, 93);
                                        _MF_PERFORM_346_33(ref _MF_LCDATA);
                                        Buffer.BlockCopy(workingStorage, 680, workingStorage, 968, 93);
                                    }
                                    else {
                                        if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 584, 2) == 0) {
                                            Buffer.BlockCopy(workingStorage, 1064, workingStorage, 680, 93);
                                            _MF_PERFORM_346_33(ref _MF_LCDATA);
                                            Buffer.BlockCopy(workingStorage, 680, workingStorage, 1064, 93);
                                        }
                                        else {
                                            if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 586, 2) == 0) {
                                                Buffer.BlockCopy(workingStorage, 1160, workingStorage, 680, 93);
                                                _MF_PERFORM_346_33(ref _MF_LCDATA);
                                                Buffer.BlockCopy(workingStorage, 680, workingStorage, 1160, 93);
                                            }
                                            else {
                                                if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 588, 2) == 0) {
                                                    Buffer.BlockCopy(workingStorage, 1256, workingStorage, 680, 93);
                                                    _MF_PERFORM_346_33(ref _MF_LCDATA);
                                                    Buffer.BlockCopy(workingStorage, 680, workingStorage, 1256, 93);
                                                }
                                                else {
                                                    // Needs both the code match and ahx[ahy+4] equal to
                                                    // 1. Values from working storage 4032 to 4046 are
                                                    // then copied into the caller's area at fixed
                                                    // offsets.
                                                    if ((Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 590, 2) == 0) && (_MF_LCDATA.ahx[_MF_LCDATA.ahy+4] == 1)) {
                                                        Buffer.BlockCopy(workingStorage, 4038, _MF_LCDATA.ahx, _MF_LCDATA.ahy, 2);
                                                        Buffer.BlockCopy(workingStorage, 4032, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 70, 4);
                                                        // Stores the 64-bit address of working-storage
                                                        // offset 4046, not the bytes found there, at
                                                        // ahy+168.
                                                        Comp5.Store64bit((long)Reference.GetPointer64( workingStorage, 4046, 0, this), _MF_LCDATA.ahx, _MF_LCDATA.ahy+168);
                                                        Buffer.BlockCopy(workingStorage, 4036, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 54, 2);
                                                        Buffer.BlockCopy(workingStorage, 4042, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 68, 2);
                                                        _MF_LCDATA.ahx[_MF_LCDATA.ahy+7] = workingStorage[4044];
                                                        _MF_LCDATA.ahx[_MF_LCDATA.ahy+5] = workingStorage[4045];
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
            }
        }
        
        /// <summary>
        /// Enters _MF_PERFORM_346_29 with slot number 2 at 384, then reads the code at 368. If it
        /// matches literal 592, 594 or 596 it is rewritten to literal 293; if it matches 598 it is
        /// rewritten to literal 309. Only these two rewrite cases continue into _MF_PERFORM_346_30;
        /// any other code returns at once.
        /// </summary>
        private void _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA) {
            {
                Comp5.Store32bit( 2, _MF_LCDATA._MF_LCBLOCK, 384);
                _MF_PERFORM_346_29(ref _MF_LCDATA);
                if ((Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 592, 2) == 0) ||
                (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 594, 2) == 0) ||
                (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 596, 2) == 0)) {
                    Buffer.BlockCopy(_MF_LITBLOCK, 293, _MF_LCDATA._MF_LCBLOCK, 368, 2);
                    _MF_PERFORM_346_30(ref _MF_LCDATA);
                }
                else {
                    if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 598, 2) == 0) {
                        Buffer.BlockCopy(_MF_LITBLOCK, 309, _MF_LCDATA._MF_LCBLOCK, 368, 2);
                        _MF_PERFORM_346_30(ref _MF_LCDATA);
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the set entries of the slot table, where slot n sits at 1944+(n-1)*12. Slot 2 is
        /// called directly under the entry name FHREDIR_FUNC. Slots 5, 4 and 9 to 13 go through
        /// _MF_PERFORM_346_29 with the slot number placed at 384. _MF_PERFORM_346_30 runs
        /// afterwards in every case.
        /// </summary>
        private void _MF_PERFORM_346_25(ref _MF_LCTYPE_1 _MF_LCDATA) {
            bool nullPointer = true;
            byte[] workingStorage = _MF_WSBLOCK;
            {
                // lj stays 1 through the rest of this method only when the code at 368 equals
                // literal 293, and the method resets it to 0 at the end.
                if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 293, 2) == 0) {
                    lj = 1;
                }
                // An entry counts as set when Compare64 against zero does not return true; offset
                // 1944+12 is slot 2.
                if (ProcedurePointer.Compare64((long)Comp5.Load64bitU( workingStorage, 1944+12, 8), 0L, this) != nullPointer) {
                    object[] arguments = new object[2];
                    NestedProgram nestedProgram = _MF_NESTED_1;
                    
                    int callFlags = 0;
                    string entryName = "FHREDIR_FUNC";
                    // Both arguments are Reference objects over the existing arrays: the two-byte
                    // code at 368 and 127 bytes of the caller's area at ahx/ahy. The flag value is
                    // the same for both.
                    arguments[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 368, 2, -1744830464);
                    arguments[1] = new Reference(_MF_LCDATA.ahx, _MF_LCDATA.ahy, 127, -1744830464);
                    int returnCode = (int)Control.Call(nestedProgram, (uint)callFlags, entryName, arguments, this);
                    
                    byte[] target = workingStorage;
                    
                    int value = returnCode;
                    
                    // Stores the return code big-endian in bytes 15464 to 15467. For 0x01020304,
                    // 15464 gets 0x01, 15465 gets 0x02, 15466 gets 0x03 and 15467 gets 0x04.
                    target[15467] = ((byte)(value));
                    target[15466] = ((byte)((value >>= 8)));
                    target[15465] = ((byte)((value >>= 8)));
                    target[15464] = ((byte)(value >> 8));
                }
                // Slot 5 (1944+48) also needs ns to be nonzero, while slot 4 (1944+36) needs only
                // a set entry; slot 5 is handled before slot 4.
                if ((ProcedurePointer.Compare64((long)Comp5.Load64bitU( workingStorage, 1944+48, 8), 0L, this) != nullPointer) && (0U/*0x0*/ != ns)) {
                    Comp5.Store32bit( 5, _MF_LCDATA._MF_LCBLOCK, 384);
                    _MF_PERFORM_346_29(ref _MF_LCDATA);
                }
                if (ProcedurePointer.Compare64((long)Comp5.Load64bitU( workingStorage, 1944+36, 8), 0L, this) != nullPointer) {
                    Comp5.Store32bit( 4, _MF_LCDATA._MF_LCBLOCK, 384);
                    _MF_PERFORM_346_29(ref _MF_LCDATA);
                }
                // With the counter at offset 44 running from 1 to 5, each 25-byte entry at
                // 2226+(i-1)*35 is compared with literal 444, and only a differing entry brings
                // slot 9+(i-1) into play. For i=3 that is the entry at 2296 and slot 11, whose
                // table entry sits at 1944+10*12 = 2064.
                if (mx > 0) {
                    Comp5.Store32bit( 1, _MF_LCDATA._MF_LCBLOCK, 44);
                    while ((Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 44, 4) <= 5U/*0x5*/)) {
                        {
                            if (Alphanumeric.CompareAlphaToAllAlpha( workingStorage, 2226+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 44, 4) - 1)) * 35, _MF_LITBLOCK, 444, 25, 1) != 0) {
                                // The slot number goes into 384 first because the table lookup
                                // just below reads it back from there, and _MF_PERFORM_346_29 is
                                // entered with it in place.
                                Comp5.Store32bit( 9+((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 44, 4) - 1), _MF_LCDATA._MF_LCBLOCK, 384);
                                if (ProcedurePointer.Compare64((long)Comp5.Load64bitU( workingStorage, 1944+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 384, 4) - 1)) * 12, 8), 0L, this) != nullPointer) {
                                    _MF_PERFORM_346_29(ref _MF_LCDATA);
                                }
                            }
                            // The increment sits outside the if, so entries 1 to 5 are all visited
                            // whether or not they are handled, and the loop ends when the counter
                            // reaches 6.
                            Comp5.Store32bit(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1, _MF_LCDATA._MF_LCBLOCK, 44);
                        }
                    }
                }
                _MF_PERFORM_346_30(ref _MF_LCDATA);
                lj = 0;
            }
        }
        
        /// <summary>
        /// Takes one of three paths: the code at 368 equals literal 600; otherwise ahx[ahy+7] is
        /// below 128; otherwise it is 128 or more. The first and last paths hand the address of
        /// _MF_LINK_JSEB to _MF_PERFORM_346_107 through offset 14050. All three paths end by
        /// merging flags into byte 14211.
        /// </summary>
        private void _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA) {
            {
                if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 600, 2) == 0) {
                    // _MF_PERFORM_346_182 runs here only when byte 79 is nonzero and the caller's
                    // two-byte area equals literal 324.
                    if ((_MF_LCDATA._MF_LCBLOCK[79] != 0) && (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 324, 2) == 0)) {
                        _MF_PERFORM_346_182(ref _MF_LCDATA);
                    }
                    Comp5.Store64bit((long)Reference.GetPointer64( _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, 0, this), _MF_LCDATA._MF_LCBLOCK, 14050);
                    _MF_PERFORM_346_107(ref _MF_LCDATA);
                }
                else {
                    if (_MF_LCDATA.ahx[_MF_LCDATA.ahy+7] < 128) {
                        // Literal 602 in the caller's area is replaced by literal 324 only when
                        // byte 12346 is set or byte 80 is zero.
                        if ((_MF_LCDATA._MF_LCBLOCK[12346] != 0) || (_MF_LCDATA._MF_LCBLOCK[80] == 0)) {
                            if (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 602, 2) == 0) {
                                Alphanumeric.CopyBlock( _MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 324, 2);
                            }
                        }
                        if (_MF_LCDATA._MF_LCBLOCK[12346] != 0) {
                            _MF_LCDATA.ahx[_MF_LCDATA.ahy+7] = 1;
                        }
                        // Adds one to the signed 16-bit value at JSEB+152; the short cast wraps
                        // it, so 32767 becomes -32768.
                        Comp5.Store16bit((short)(Comp5.Load32bitS( _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB+152, 2) + 1), _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB+152);
                        // _MF_PERFORM_346_182 runs when byte 79 is nonzero, or when the code at
                        // 368 matches none of literals 61, 604 and 606.
                        if ((_MF_LCDATA._MF_LCBLOCK[79] != 0) || 
                        ((Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 61, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 604, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 606, 2) != 0))) {
                            _MF_PERFORM_346_182(ref _MF_LCDATA);
                        }
                        if (_MF_LCDATA._MF_LCBLOCK[79] != 0) {
                            // Only the values 11 and 3 of byte 14234 change byte JSEB+90: 11
                            // writes 64, and 3 fills that one byte with 32. Any other value leaves
                            // it unchanged.
                            byte lockMode = _MF_LCDATA._MF_LCBLOCK[14234];
                            if (lockMode == 11) {
                                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+90] = 64;
                            }
                            else if (lockMode == 3) {
                                Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB+90, (byte)32, 1);
                            }
                        }
                        // The byte at +85 of record n, where n is the 1-based number at 388, is
                        // set to 1 when byte 80 is 2; otherwise _MF_PERFORM_346_188 runs. For n=3
                        // the byte sits at aje+85+2*368 = aje+821.
                        if (_MF_LCDATA._MF_LCBLOCK[80] == 2) {
                            _MF_LCDATA.ajd[(_MF_LCDATA.aje+85)+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368] = 1;
                        }
                        else {
                            _MF_PERFORM_346_188(ref _MF_LCDATA);
                        }
                        // Needs ml to be nonzero and the 8-byte values at +25 of record n and at
                        // 14128 both to be nonzero. The old 14128 value goes to
                        // _MF_PERFORM_346_107 through 14050. The record's value then replaces it
                        // at 14128 and is written to the caller's area at +79 or +184, chosen by
                        // ahx[ahy+4]. Finally the record's copy is zeroed, so the value does not
                        // stay in both places.
                        if ((0 != ml) && (Comp5.Load64bitU( _MF_LCDATA.ajd, _MF_LCDATA.aje+25+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368, 8) != 0UL) && (Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14128, 8) != 0UL)) {
                            Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14128, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
                            _MF_PERFORM_346_107(ref _MF_LCDATA);
                            Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA.ajd, _MF_LCDATA.aje+25+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368, 8), _MF_LCDATA._MF_LCBLOCK, 14128);
                            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy+4] == 0) {
                                Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA.ajd, _MF_LCDATA.aje+25+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy+79);
                            }
                            else {
                                Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA.ajd, _MF_LCDATA.aje+25+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy+184);
                            }
                            Comp5.Store64bit( 0L, _MF_LCDATA.ajd, _MF_LCDATA.aje+25+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368);
                        }
                    }
                    else {
                        Comp5.Store64bit((long)Reference.GetPointer64( _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, 0, this), _MF_LCDATA._MF_LCBLOCK, 14050);
                        _MF_PERFORM_346_107(ref _MF_LCDATA);
                    }
                }
                // Byte 14211 gains every bit of byte 12344. When byte 12345 is zero, bit 0x80 is
                // then cleared, because the 0xFFFFFF7F mask keeps the byte's other seven bits. For
                // 14211=0x01, 12344=0x80 and 12345 zero, the result is 0x01.
                _MF_LCDATA._MF_LCBLOCK[14211] = ((byte)(((uint)_MF_LCDATA._MF_LCBLOCK[14211] | (uint)_MF_LCDATA._MF_LCBLOCK[12344])));
                if (_MF_LCDATA._MF_LCBLOCK[12345] == 0) {
                    _MF_LCDATA._MF_LCBLOCK[14211] = ((byte)(((uint)_MF_LCDATA._MF_LCBLOCK[14211] & 4294967167U/*0xFFFFFF7F*/)));
                }
            }
        }
        
        /// <summary>
        /// Works out a size at offset 400, stores literal 608 at 14058 and runs _MF_PERFORM_346_46.
        /// When byte 14048 then equals 48, the address left at 14050 is recorded, and if md is
        /// nonzero that block is passed to CBL_MF_ADD_MEM. _MF_PERFORM_346_108 always runs last.
        /// </summary>
        private void _MF_PERFORM_346_55(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] workingStorage = _MF_WSBLOCK;
            {
                // The size starts as the 4-byte value at 14148, plus one when bit 0x10 of byte
                // 14228 is set. alj replaces it if alj exceeds the value at 14148 (the unadjusted
                // one). alk then replaces it if alk exceeds the current size, and 12 is added.
                // Example: 14148=100 with the bit set, alj=90 and alk=120 gives 101, unchanged,
                // 120, then 132.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14148, _MF_LCDATA._MF_LCBLOCK, 400, 4);
                if ((_MF_LCDATA._MF_LCBLOCK[14228] & 16U/*0x10*/) != 0) {
                    Comp5.Store32bit(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 400, 4)) + 1, _MF_LCDATA._MF_LCBLOCK, 400);
                }
                if (_MF_LCDATA.alj > Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14148, 4)) {
                    Comp5.Store32bit((int)_MF_LCDATA.alj, _MF_LCDATA._MF_LCBLOCK, 400);
                }
                if (_MF_LCDATA.alk > Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 400, 4)) {
                    Comp5.Store32bit((int)_MF_LCDATA.alk, _MF_LCDATA._MF_LCBLOCK, 400);
                }
                Comp5.Store32bit(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 400, 4)) + 12, _MF_LCDATA._MF_LCBLOCK, 400);
                Buffer.BlockCopy(_MF_LITBLOCK, 608, _MF_LCDATA._MF_LCBLOCK, 14058, 4);
                _MF_PERFORM_346_46(ref _MF_LCDATA);
                if (_MF_LCDATA._MF_LCBLOCK[14048] == 48) {
                    // The address at 14050 is copied to +8 of record n and to 14104, and only the
                    // copy at 14104 is given to ChangePointer64Address.
                    Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_LCDATA.ajd, _MF_LCDATA.aje+8+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368);
                    Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_LCDATA._MF_LCBLOCK, 14104);
                    Reference.ChangePointer64Address( _MF_LCDATA._MF_LCBLOCK, 14104, 8, 0, this);
                    if (0 != md) {
                        // Byte 76 combines bits 0-1 of byte 14212 with bit 2 of byte 14213, so it
                        // ranges from 0 to 7. Only kinds 1, 2 and 4 put a 4-byte literal at 416,
                        // and kind 4 picks 616 or 620 by bit 0x8 of 14213. For kinds 3, 5, 6 and
                        // 7, offset 416 keeps its earlier contents.
                        _MF_LCDATA._MF_LCBLOCK[76] = ((byte)(((uint)_MF_LCDATA._MF_LCBLOCK[14212] & 3U/*0x3*/)));
                        _MF_LCDATA._MF_LCBLOCK[76] = ((byte)(((uint)_MF_LCDATA._MF_LCBLOCK[76] | ((uint)_MF_LCDATA._MF_LCBLOCK[14213] & 4U/*0x4*/))));
                        if (_MF_LCDATA._MF_LCBLOCK[76] != 0) {
                            byte allocationKind = _MF_LCDATA._MF_LCBLOCK[76];
                            if (allocationKind == 1) {
                                Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 416, _MF_LITBLOCK, 0, 4);
                            }
                            else if (allocationKind == 2) {
                                Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 416, _MF_LITBLOCK, 612, 4);
                            }
                            else if (allocationKind == 4) {
                                if ((_MF_LCDATA._MF_LCBLOCK[14213] & 8U/*0x8*/) == 0) {
                                    Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 416, _MF_LITBLOCK, 616, 4);
                                }
                                else {
                                    Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 416, _MF_LITBLOCK, 620, 4);
                                }
                            }
                            // The byte at +82 of record n becomes 2 for kind 4 and 1 for every
                            // other nonzero kind.
                            if (_MF_LCDATA._MF_LCBLOCK[76] != 4) {
                                _MF_LCDATA.ajd[(_MF_LCDATA.aje+82)+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368] = 1;
                            }
                            else {
                                _MF_LCDATA.ajd[(_MF_LCDATA.aje+82)+(((int)Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 388, 4) - 1))*368] = 2;
                            }
                            // The size at 400 is rewritten big-endian into 412 to 415 because the
                            // call below rebuilds it from those four bytes, most significant
                            // first. A size of 132 gives 00 00 00 84.
                            uint allocationSize = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 400, 4);
                            byte[] target = _MF_LCDATA._MF_LCBLOCK;
                            
                            int value = (int)allocationSize;
                            
                            target[415] = ((byte)(value));
                            target[414] = ((byte)((value >>= 8)));
                            target[413] = ((byte)((value >>= 8)));
                            target[412] = ((byte)(value >> 8));
                            if (md != 0) {
                                byte[] source;
                                
                                int returnValue;
                                // Both branches read the memory type big-endian from 416 to 419
                                // and the address from 14050. Kind 4 differs only in the reference
                                // passed last: 8 bytes at 404 instead of 4 bytes at 400.
                                if (_MF_LCDATA._MF_LCBLOCK[76] != 4) {
                                    value = 0;
                                    source = _MF_LCDATA._MF_LCBLOCK;
                                    int memoryType = (((((source[416] << 8) + source[417]) << 8) + source[418]) << 8) + source[419];
                                    IntPtr memoryAddress = (IntPtr)(long)Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14050, 8);
                                    source = _MF_LCDATA._MF_LCBLOCK;
                                    int status = MfpmAPI.CBL_MF_ADD_MEM((uint)memoryType, memoryAddress, (((((((uint)source[412]) << 8) + source[413]) << 8) + source[414]) << 8) + source[415], new Reference(_MF_LCDATA._MF_LCBLOCK, 400, 4, 168345603));
                                    
                                    target = workingStorage;
                                    
                                    returnValue = status;
                                    
                                    // The status goes big-endian to working-storage 15464, the
                                    // same four bytes where _MF_PERFORM_346_25 stores the
                                    // FHREDIR_FUNC return code, so those bytes hold whichever
                                    // value was written most recently.
                                    target[15467] = ((byte)(returnValue));
                                    target[15466] = ((byte)((returnValue >>= 8)));
                                    target[15465] = ((byte)((returnValue >>= 8)));
                                    target[15464] = ((byte)(returnValue >> 8));
                                    if (value != 0) {
                                        md = 0;
                                    }
                                    else {
                                        md = 1;
                                    }
                                }
                                else {
                                    value = 0;
                                    source = _MF_LCDATA._MF_LCBLOCK;
                                    int memoryType = (((((source[416] << 8) + source[417]) << 8) + source[418]) << 8) + source[419];
                                    IntPtr memoryAddress = (IntPtr)(long)Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14050, 8);
                                    source = _MF_LCDATA._MF_LCBLOCK;
                                    int status = MfpmAPI.CBL_MF_ADD_MEM((uint)memoryType, memoryAddress, (((((((uint)source[412]) << 8) + source[413]) << 8) + source[414]) << 8) + source[415], new Reference(_MF_LCDATA._MF_LCBLOCK, 404, 8, 169000967));
                                    
                                    target = workingStorage;
                                    
                                    returnValue = status;
                                    
                                    target[15467] = ((byte)(returnValue));
                                    target[15466] = ((byte)((returnValue >>= 8)));
                                    target[15465] = ((byte)((returnValue >>= 8)));
                                    target[15464] = ((byte)(returnValue >> 8));
                                    if (value != 0) {
                                        md = 0;
                                    }
                                    else {
                                        md = 1;
                                    }
                                }
                                // When the 4-byte value at working-storage offset 44 is 0 or 1,
                                // the 14-byte literal 624 is moved into the 40-byte field at
                                // 14440, and 14 and md are stored at 14284 and 14296, before
                                // _MF_PERFORM_346_94 runs.
                                if (1U/*0x1*/ >= Comp5.Load32bitU( workingStorage, 44, 4)) {
                                    Alphanumeric.MoveAlphaToAlpha( _MF_LITBLOCK, 624, _MF_LCDATA._MF_LCBLOCK, 14440, 14, 40);
                                    Comp5.Store32bit( 14, _MF_LCDATA._MF_LCBLOCK, 14284);
                                    Comp5.Store32bit((int)md, _MF_LCDATA._MF_LCBLOCK, 14296);
                                    _MF_PERFORM_346_94(ref _MF_LCDATA);
                                }
                            }
                        }
                    }
                }
                // Runs whether or not byte 14048 was 48 and whether or not CBL_MF_ADD_MEM was
                // called.
                _MF_PERFORM_346_108(ref _MF_LCDATA);
            }
        }
    }
}
