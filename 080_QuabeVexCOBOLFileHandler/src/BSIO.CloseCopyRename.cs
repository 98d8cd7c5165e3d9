/*
 * Runs close, copy and rename requests against the shared working-storage array. Each outcome is
 * reported as a 4-byte big-endian status at 11936, which callers compare with the 4-byte literal
 * at offset 0 of the literal block. A close request resolves a 1-based slot in a table of 8-byte
 * entries addressed from 136, then closes one stream handle, a list of handles, or a handle plus a
 * virtual file after writing its buffer back. Copy and rename put names at 312 and 572, and the
 * flag at 307 picks the library call. Helpers share state only through fixed offsets and the
 * cursors in _MF_LCDATA.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler {
    public partial class BSIO : global::QuabeVex.COBOL.Program.IObjectControl {

        /// <summary>
        /// Writes one chunk with the byte-stream library and stores the int result as the status.
        /// The handle is the big-endian value at 292..295, the file offset is the 64-bit value at
        /// 224, the byte count is the 32-bit value at 268, and the source is the address held at
        /// 248.
        /// </summary>
        private void _MF_PERFORM_346_68(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            // The handle is assembled most-significant byte first, so bytes 00 00 01 02 at
            // 292..295 give handle 258.
            int _MF_T_4_BYTE_ALIGNED = ByteStreamAPI.CBL_FILE_WRITE(unchecked(((((((uint) _MF_W_0_OF_BSIO[292] << 8) + _MF_W_0_OF_BSIO[293]) << 8) + _MF_W_0_OF_BSIO[294]) << 8) + _MF_W_0_OF_BSIO[295]), Comp5.Load64bitU(_MF_W_0_OF_BSIO, 224, 8), Comp5.Load32bitU(_MF_W_0_OF_BSIO, 268, 4), Reference.GetReference(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 248, 8)), 0, this));
            {
                /* Move_NBR_AtomicEntityMove */
                uint _MF_Temp = (uint) _MF_T_4_BYTE_ALIGNED;
                // The return code is stored big-endian: the low byte goes to 11939 and the value
                // shifts right 8 bits before each higher byte, so a return of 258 leaves 00 00 01
                // 02 at 11936..11939.
                _MF_W_0_OF_BSIO[11939] = (byte) (_MF_Temp);
                _MF_W_0_OF_BSIO[11938] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11937] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11936] = (byte) ((_MF_Temp >>= 8));
            }
        }

        /// <summary>
        /// Writes the data up to the 64-bit limit at 1640 back to the stream handle at 292 in
        /// chunks. On return the status is 0 unless a write fails, in which case it holds that
        /// write's status.
        /// </summary>
        private void _MF_PERFORM_346_90(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            // Used only to test whether the buffer pointer at 248 still refers to offset 1680 of
            // this block.
            bool _MF_T_58_BOOL = true;
            // bp becomes the final status and changes only when a write fails, so whatever _41 or
            // _67 left in the status is overwritten at the end.
            bp = 0;
            {
                /* Perform_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 224, _MF_LITBLOCK, 8, 8);
            }
            {
                /* Move8_NBR_Other */
                Comp5.Store32bit(57344, _MF_W_0_OF_BSIO, 176);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store64bit(0, _MF_W_0_OF_BSIO, 152);
            }
            // Before this call the 32-bit value at 176 is set to 57344 and the 64-bit value at 152
            // to 0. If the status is then the literal, chunks of 57344 bytes are written from the
            // address at 152; otherwise chunks of 4096 bytes are written from the buffer at 1680
            // of this block. The starting offset at 224 is then reloaded from the literal block.
            _MF_PERFORM_346_41(ref _MF_LCDATA);
            {
                /* IF */
                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store32bit(57344, _MF_W_0_OF_BSIO, 268);
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 152, 8)), _MF_W_0_OF_BSIO, 248);
                    }
                } else {
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store32bit(4096, _MF_W_0_OF_BSIO, 268);
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit((Reference.GetPointer64(_MF_W_0_OF_BSIO, 1680, 0, this)), _MF_W_0_OF_BSIO, 248);
                    }
                }
            }
            {
                /* Perform_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 224, _MF_LITBLOCK, 8, 8);
            }
            {
                /* Perform_NBR_Until */
                for (; ; ) {
                    // The loop ends only when the offset at 224 equals the limit at 1640 exactly;
                    // the clamp below shortens the last chunk so that equality is reached.
                    // Example, with a limit 10000 bytes past the start and 4096-byte chunks:
                    // writes of 4096, 4096 and 1808 bytes. On the third pass 232 would lie 12288
                    // past the start, so 268 becomes 10000 - 8192 = 1808.
                    if ((Comp5.Load64bitU(_MF_W_0_OF_BSIO, 224, 8) == Comp5.Load64bitU(_MF_W_0_OF_BSIO, 1640, 8))) {
                        break;
                    }
                    {
                        /* Move_NBR_AtomicEntityMove */
                        System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 224, _MF_W_0_OF_BSIO, 232, 8);
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit(unchecked(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 232, 8) + Comp5.Load32bitU(_MF_W_0_OF_BSIO, 268, 4))), _MF_W_0_OF_BSIO, 232);
                    }
                    {
                        /* IF */
                        if ((Comp5.Load64bitU(_MF_W_0_OF_BSIO, 232, 8) > Comp5.Load64bitU(_MF_W_0_OF_BSIO, 1640, 8))) {
                            {
                                /* Move_NBR_AtomicEntityMove */
                                Comp5.Store64bitS((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 1640, 8), _MF_W_0_OF_BSIO, 268, 4);
                            }
                            {
                                /* Move8_NBR_Other */
                                Comp5.Store64bitS((Comp5.Load32bitU(_MF_W_0_OF_BSIO, 268, 4) - (long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 224, 8)), _MF_W_0_OF_BSIO, 268, 4);
                            }
                        }
                    }
                    // _67 runs before every write; _68 then sends exactly the 268 bytes at offset
                    // 224.
                    _MF_PERFORM_346_67(ref _MF_LCDATA);
                    // A non-literal write status is copied to bp and ends the loop before 224
                    // advances, so the final status names the failing write.
                    _MF_PERFORM_346_68(ref _MF_LCDATA);
                    {
                        /* IF */
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) != 0) {
                            {
                                /* Move_ALPHABETIC_OrAlphanumeric */
                                bp = unchecked((uint) (((((((_MF_W_0_OF_BSIO[11936] << 8) + _MF_W_0_OF_BSIO[11937]) << 8) + _MF_W_0_OF_BSIO[11938]) << 8) + _MF_W_0_OF_BSIO[11939])));
                            }
                            {
                                /* Perform_NBR_Until */
                                break;
                            }
                        }
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit(unchecked(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 224, 8) + Comp5.Load32bitU(_MF_W_0_OF_BSIO, 268, 4))), _MF_W_0_OF_BSIO, 224);
                    }
                }
            }
            {
                /* IF */
                if (((Reference.ComparePointerToAddress(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 248, 8)), _MF_W_0_OF_BSIO, 1680, 0, this)) != _MF_T_58_BOOL)) {
                    // When chunks came from the address at 152 rather than the internal buffer at
                    // 1680, _59 is called once after the loop, whether or not a write failed.
                    _MF_PERFORM_346_59(ref _MF_LCDATA);
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                uint _MF_Temp = (uint) bp;
                // The status is rewritten from bp here, replacing whatever _41, _67 or _68 left in
                // it.
                _MF_W_0_OF_BSIO[11939] = (byte) (_MF_Temp);
                _MF_W_0_OF_BSIO[11938] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11937] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11936] = (byte) ((_MF_Temp >>= 8));
            }
        }

        /// <summary>
        /// Closes a kind-2 slot after resetting the status to the literal. If the handle at 1648
        /// differs from the literal, it flushes through _90 when the flag byte at 1654 is nonzero,
        /// then closes that handle through _58. If the status is still the literal, it closes the
        /// virtual file whose 2-byte handle is at 1652.
        /// </summary>
        private void _MF_PERFORM_346_60(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4);
            }
            {
                /* IF */
                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 1648, _MF_LITBLOCK, 0, 4) != 0) {
                    {
                        /* IF */
                        if ((_MF_W_0_OF_BSIO[1654]) != 0) {
                            // The flush comes first, so _58 is skipped when _90 has left a
                            // non-literal status.
                            _MF_PERFORM_346_90(ref _MF_LCDATA);
                        }
                    }
                    {
                        /* IF */
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                            // _58 closes the handle at 292, which _77 copied from 1648.
                            _MF_PERFORM_346_58(ref _MF_LCDATA);
                        }
                    }
                }
            }
            {
                /* IF */
                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                    // Reached only while the status is the literal, so a failed flush or stream
                    // close also skips the virtual-file close; the 2-byte field at 1652 is read as
                    // unsigned.
                    int _MF_T_64_BYTE_ALIGNED = HeapAPI.CBL_CLOSE_VFILE(((ushort) (Comp5.Load32bitU(_MF_W_0_OF_BSIO, 1652, 2))));
                    {
                        /* Move_NBR_AtomicEntityMove */
                        uint _MF_Temp = (uint) _MF_T_64_BYTE_ALIGNED;
                        _MF_W_0_OF_BSIO[11939] = (byte) (_MF_Temp);
                        _MF_W_0_OF_BSIO[11938] = (byte) ((_MF_Temp >>= 8));
                        _MF_W_0_OF_BSIO[11937] = (byte) ((_MF_Temp >>= 8));
                        _MF_W_0_OF_BSIO[11936] = (byte) ((_MF_Temp >>= 8));
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 168, 8)), _MF_W_0_OF_BSIO, 152);
                    }
                    // _59 receives the record address cached at 168 through 152. Zeroing 168
                    // afterwards makes the next _77 call miss its cache and reload the record.
                    // These steps run whatever CBL_CLOSE_VFILE returned.
                    _MF_PERFORM_346_59(ref _MF_LCDATA);
                    {
                        /* Move_NBR_AtomicEntityMove */
                        Comp5.Store64bit(0, _MF_W_0_OF_BSIO, 168);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a kind-2 slot. The pointer in slot N (N from 290..291) is loaded into 152; for
        /// example, N=3 reads at cu+16. If it differs from the pointer cached at 168, _88 runs, the
        /// cache is updated, and the 15 bytes at that address are copied into 1640..1654. That copy
        /// holds the 64-bit limit at 1640, the 4-byte handle at 1648, the 2-byte handle at 1652 and
        /// the flag byte at 1654. The handle at 1648 is always copied to 292.
        /// </summary>
        private void _MF_PERFORM_346_77(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_LCDATA.ct, _MF_LCDATA.cu + (((((_MF_W_0_OF_BSIO[290] << 8) + _MF_W_0_OF_BSIO[291])) - 1) * 8), 8)), _MF_W_0_OF_BSIO, 152);
            }
            {
                /* IF */
                if ((Comp5.Load64bitU(_MF_W_0_OF_BSIO, 168, 8) != Comp5.Load64bitU(_MF_W_0_OF_BSIO, 152, 8))) {
                    // _88 runs before 168 is overwritten, so 168 still holds the previous record
                    // address at that point.
                    _MF_PERFORM_346_88(ref _MF_LCDATA);
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 152, 8)), _MF_W_0_OF_BSIO, 168);
                    }
                    Reference _MF_T_67_ADDRESS_OF = Reference.GetReference(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 168, 8)), 0, this);
                    _MF_LCDATA.cp = _MF_T_67_ADDRESS_OF.Bytes;
                    // cp/cq are left addressing the record after return; later steps read only the
                    // 15-byte copy at 1640.
                    _MF_LCDATA.cq = _MF_T_67_ADDRESS_OF.Index;
                    {
                        /* Move_ALPHABETIC_OrAlphanumeric */
                        System.Buffer.BlockCopy(_MF_LCDATA.cp, _MF_LCDATA.cq, _MF_W_0_OF_BSIO, 1640, 15);
                    }
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 1648, _MF_W_0_OF_BSIO, 292, 4);
            }
        }

        /// <summary>
        /// Resolves a kind-1 slot. When the slot pointer differs from the one cached at 160, _80
        /// runs and the block is copied into 5776 twice. The first copy takes a fixed 552 bytes,
        /// which brings in the 32-bit length at 6304; the second copies that full length, reaching
        /// the 12-byte entries from 6336 that lie past the first 552 bytes. Either way, the
        /// 260-byte name at 5784 then goes to 312 and 3 bytes at 6324 go to 1620.
        /// </summary>
        private void _MF_PERFORM_346_76(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_LCDATA.ct, _MF_LCDATA.cu + (((((_MF_W_0_OF_BSIO[290] << 8) + _MF_W_0_OF_BSIO[291])) - 1) * 8), 8)), _MF_W_0_OF_BSIO, 152);
            }
            {
                /* IF */
                if ((Comp5.Load64bitU(_MF_W_0_OF_BSIO, 160, 8) != Comp5.Load64bitU(_MF_W_0_OF_BSIO, 152, 8))) {
                    _MF_PERFORM_346_80(ref _MF_LCDATA);
                    Reference _MF_T_73_ADDRESS_OF = Reference.GetReference(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 152, 8)), 0, this);
                    _MF_LCDATA.cp = _MF_T_73_ADDRESS_OF.Bytes;
                    _MF_LCDATA.cq = _MF_T_73_ADDRESS_OF.Index;
                    {
                        /* Move_ALPHABETIC_OrAlphanumeric */
                        System.Buffer.BlockCopy(_MF_LCDATA.cp, _MF_LCDATA.cq, _MF_W_0_OF_BSIO, 5776, 552);
                    }
                    Byte[] _MF_T_76_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__ = _MF_LCDATA.cp;
                    int _MF_T_77_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__ = _MF_LCDATA.cq;
                    Byte[] _MF_T_78_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__ = _MF_W_0_OF_BSIO;
                    int _MF_T_79_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__ = 5776;
                    // The length comes from the first copy, so the second copy rewrites the prefix
                    // with the same bytes and extends to the stored length.
                    int _MF_T_80_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__ = ((int) Comp5.Load32bitU(_MF_W_0_OF_BSIO, 6304, 4));
                    {
                        /* Move_ALPHABETIC_OrAlphanumeric */
                        System.Buffer.BlockCopy(_MF_T_76_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__, _MF_T_77_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__, _MF_T_78_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__, _MF_T_79_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__, _MF_T_80_LPAREN__FUNCTION_CODESET_DATAPTR__RPAREN__);
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 152, 8)), _MF_W_0_OF_BSIO, 160);
                    }
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 5784, _MF_W_0_OF_BSIO, 312, 260);
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 6324, _MF_W_0_OF_BSIO, 1620, 3);
            }
        }

        /// <summary>
        /// Points ct/cu at the slot table whose address is at 136, then dispatches on the
        /// big-endian kind at 288..289. Kind 0 copies the slot's first 4 bytes straight into the
        /// handle at 292, kind 1 runs _76 and kind 2 runs _77. Any other kind leaves 292 unchanged.
        /// </summary>
        private void _MF_PERFORM_346_57(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                Reference _MF_T_83_ADDRESS_OF = Reference.GetReference(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 136, 8)), 0, this);
                // _76, _77 and _9 address slots through ct/cu, so _57 must run before them.
                _MF_LCDATA.ct = _MF_T_83_ADDRESS_OF.Bytes;
                _MF_LCDATA.cu = _MF_T_83_ADDRESS_OF.Index;
            }
            {
                /* Evaluate_ArithmeticNumeric_Literal */
                ushort _MF_T_85_LITERAL = unchecked(((ushort) (((_MF_W_0_OF_BSIO[288] << 8) + _MF_W_0_OF_BSIO[289]))));
                // The slot for index N starts at cu + (N-1)*8, so slot 1 is at cu itself.
                if (_MF_T_85_LITERAL == 0) {
                    {
                        /* Move_ALPHABETIC_OrAlphanumeric */
                        System.Buffer.BlockCopy(_MF_LCDATA.ct, _MF_LCDATA.cu + (((((_MF_W_0_OF_BSIO[290] << 8) + _MF_W_0_OF_BSIO[291])) - 1) * 8), _MF_W_0_OF_BSIO, 292, 4);
                    }
                } else if (_MF_T_85_LITERAL == 1) {
                    _MF_PERFORM_346_76(ref _MF_LCDATA);
                } else if (_MF_T_85_LITERAL == 2) {
                    _MF_PERFORM_346_77(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Closes the byte-stream handle at 292..295 only when it is nonzero and stores the result
        /// as the status; a zero handle leaves the status as it was.
        /// </summary>
        private void _MF_PERFORM_346_58(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* IF */
                if (((((((_MF_W_0_OF_BSIO[292] << 8) + _MF_W_0_OF_BSIO[293]) << 8) + _MF_W_0_OF_BSIO[294]) << 8) + _MF_W_0_OF_BSIO[295]) != 0) {
                    // The handle is passed by reference to the 4 bytes at 292.
                    int _MF_T_87_BYTE_ALIGNED = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_W_0_OF_BSIO, 292, 4, 168345603));
                    {
                        /* Move_NBR_AtomicEntityMove */
                        uint _MF_Temp = (uint) _MF_T_87_BYTE_ALIGNED;
                        _MF_W_0_OF_BSIO[11939] = (byte) (_MF_Temp);
                        _MF_W_0_OF_BSIO[11938] = (byte) ((_MF_Temp >>= 8));
                        _MF_W_0_OF_BSIO[11937] = (byte) ((_MF_Temp >>= 8));
                        _MF_W_0_OF_BSIO[11936] = (byte) ((_MF_Temp >>= 8));
                    }
                }
            }
        }

        /// <summary>
        /// Closes whatever _57 resolved. Kind 0 closes one handle, then overwrites the slot's first
        /// 4 bytes with the literal even if the close failed. Kind 1 closes each handle of the
        /// loaded block, hands the block pointer cached at 160 to _59, zeroes 160 and overwrites
        /// the slot. Kind 2 runs _60 and overwrites the slot only if the status is then the
        /// literal.
        /// </summary>
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            _MF_PERFORM_346_57(ref _MF_LCDATA);
            // The kind is big-endian, so bytes 00 02 select the kind-2 branch.
            ushort _MF_T_88_SWITCH = unchecked(((ushort) (((_MF_W_0_OF_BSIO[288] << 8) + _MF_W_0_OF_BSIO[289]))));
            if (_MF_T_88_SWITCH == 0) {
                _MF_PERFORM_346_58(ref _MF_LCDATA);
                {
                    /* Move_ALPHABETIC_OrAlphanumeric */
                    Alphanumeric.CopyBlock(_MF_LCDATA.ct, _MF_LCDATA.cu + (((((_MF_W_0_OF_BSIO[290] << 8) + _MF_W_0_OF_BSIO[291])) - 1) * 8), _MF_LITBLOCK, 0, 4);
                }
            } else if (_MF_T_88_SWITCH == 1) {
                {
                    /* Move_ALPHABETIC_OrAlphanumeric */
                    Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 200, _MF_LITBLOCK, 0, 4);
                }
                {
                    /* Perform_NBR_Until */
                    for (; ; ) {
                        {
                            /* Move_ALPHABETIC_OrAlphanumeric */
                            System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 6336 + (((((int) Comp5.Load32bitU(_MF_W_0_OF_BSIO, 200, 4)) + 1)) - 1) * 12, _MF_W_0_OF_BSIO, 292, 4);
                        }
                        // Entry c's handle is the first 4 bytes of the 12-byte record at 6336 +
                        // c*12, so c=2 reads 6360. The first failing close ends the loop with its
                        // status.
                        _MF_PERFORM_346_58(ref _MF_LCDATA);
                        {
                            /* IF */
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) != 0) {
                                break;
                            }
                        }
                        {
                            /* Move8_NBR_Other */
                            Comp5.Store32bit((int) Comp5.Load32bitU(_MF_W_0_OF_BSIO, 200, 4) + 1, _MF_W_0_OF_BSIO, 200);
                        }
                        // The counter is compared with the count at 6312 only after incrementing,
                        // so the entry whose index equals the count is never read.
                        if (Comp5.Load32bitU(_MF_W_0_OF_BSIO, 200, 4) == Comp5.Load32bitU(_MF_W_0_OF_BSIO, 6312, 4)) {
                            break;
                        }
                    }
                }
                {
                    /* Move8_NBR_Other */
                    Comp5.Store64bit(((long) Comp5.Load64bitU(_MF_W_0_OF_BSIO, 160, 8)), _MF_W_0_OF_BSIO, 152);
                }
                // These steps also run after a failed close, so the block pointer still reaches
                // _59 and the cache at 160 is cleared either way.
                _MF_PERFORM_346_59(ref _MF_LCDATA);
                {
                    /* Move_NBR_AtomicEntityMove */
                    Comp5.Store64bit(0, _MF_W_0_OF_BSIO, 160);
                }
                {
                    /* Move_ALPHABETIC_OrAlphanumeric */
                    Alphanumeric.CopyBlock(_MF_LCDATA.ct, _MF_LCDATA.cu + (((((_MF_W_0_OF_BSIO[290] << 8) + _MF_W_0_OF_BSIO[291])) - 1) * 8), _MF_LITBLOCK, 0, 4);
                }
            } else if (_MF_T_88_SWITCH == 2) {
                // _60 resets the status to the literal first, so the test below reflects only this
                // close.
                _MF_PERFORM_346_60(ref _MF_LCDATA);
                {
                    /* IF */
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                        {
                            /* Move_ALPHABETIC_OrAlphanumeric */
                            Alphanumeric.CopyBlock(_MF_LCDATA.ct, _MF_LCDATA.cu + (((((_MF_W_0_OF_BSIO[290] << 8) + _MF_W_0_OF_BSIO[291])) - 1) * 8), _MF_LITBLOCK, 0, 4);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Close entry point. When the value at 10536 is 0, _1 runs first. The 4 bytes at ce/cf are
        /// then copied to 288 (2-byte kind, 2-byte slot index) and _9 performs the close. When
        /// 10592 is 0 or 1, _10 follows. The method returns true on every path and leaves the
        /// outcome in the status.
        /// </summary>
        private bool _MF_PERFORM_346_139(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* IF */
                if ((Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10536, 4) == 0)) {
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                System.Buffer.BlockCopy(_MF_LCDATA.ce, _MF_LCDATA.cf, _MF_W_0_OF_BSIO, 288, 4);
            }
            _MF_PERFORM_346_9(ref _MF_LCDATA);
            {
                /* IF */
                if (((1) >= Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10592, 4))) {
                    _MF_PERFORM_346_10(ref _MF_LCDATA);
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the code at 11208 to 104 and builds the three-entry table through _120; _140 uses
        /// it after a rename.
        /// </summary>
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move8_NBR_Other */
                Comp5.Store32bit(104, _MF_W_0_OF_BSIO, 11208);
            }
            _MF_PERFORM_346_120(ref _MF_LCDATA);
        }

        /// <summary>
        /// Rename entry point. It copies 255 bytes from bt/bu into the 260-byte field at 312 and
        /// 255 bytes from cr/cs into 572, and sets 307 to 0 so _53 calls CBL_RENAME_FILE. It then
        /// runs _6 and calls _8 when 10592 is 0 or 1. The method returns true on every path.
        /// </summary>
        private bool _MF_PERFORM_346_140(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* IF */
                if ((Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10536, 4) == 0)) {
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, _MF_LCDATA.bu, _MF_W_0_OF_BSIO, 312, 255, 260);
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cr, _MF_LCDATA.cs, _MF_W_0_OF_BSIO, 572, 255, 260);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                _MF_W_0_OF_BSIO[307] = 0;
            }
            // _6 reads 312, 572 and 307, so they must be set before this call or the previous
            // request's names would be used.
            _MF_PERFORM_346_6(ref _MF_LCDATA);
            {
                /* IF */
                if (((1) >= Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10592, 4))) {
                    // The test is 1 >= value, so a value of 0 or 1 triggers the call and 2 or more
                    // skips it.
                    _MF_PERFORM_346_8(ref _MF_LCDATA);
                }
            }
            return true;
        }

        /// <summary>
        /// Fills three parallel tables for _119, with the count of 3 at 11200. Each entry has a
        /// 32-bit value at 11780, an 8-byte pointer at 11840 and a 32-bit length at 11724, stepping
        /// 4, 8 and 4 bytes. Entry 0 points at the 4-byte status; entries 1 and 2 point at the
        /// 255-byte areas at bt/bu and cr/cs. Callers set the code at 11208 first.
        /// </summary>
        private void _MF_PERFORM_346_120(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(3, _MF_W_0_OF_BSIO, 11200);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(7, _MF_W_0_OF_BSIO, 11780);
            }
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit((Reference.GetPointer64(_MF_W_0_OF_BSIO, 11936, 0, this)), _MF_W_0_OF_BSIO, 11840);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(4, _MF_W_0_OF_BSIO, 11724);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(1, _MF_W_0_OF_BSIO, unchecked((int) (11780 + 4)));
            }
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA.bt, _MF_LCDATA.bu, 0, this)), _MF_W_0_OF_BSIO, unchecked((int) (11840 + 8)));
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(255, _MF_W_0_OF_BSIO, unchecked((int) (11724 + 4)));
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(1, _MF_W_0_OF_BSIO, unchecked((int) (11780 + 8)));
            }
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA.cr, _MF_LCDATA.cs, 0, this)), _MF_W_0_OF_BSIO, unchecked((int) (11840 + 16)));
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(255, _MF_W_0_OF_BSIO, unchecked((int) (11724 + 8)));
            }
            // _119 runs only after all three entries are written.
            _MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        /// <summary>
        /// Same as _8 but with code 103; _141 uses it after a copy.
        /// </summary>
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move8_NBR_Other */
                Comp5.Store32bit(103, _MF_W_0_OF_BSIO, 11208);
            }
            _MF_PERFORM_346_120(ref _MF_LCDATA);
        }

        /// <summary>
        /// Copies the file named in the 260-byte field at 312 to the name in 572 with CBL_COPY_FILE
        /// and stores the return code big-endian as the status.
        /// </summary>
        private void _MF_PERFORM_346_56(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            int _MF_T_96_BYTE_ALIGNED = FileAPI.CBL_COPY_FILE(new Reference(_MF_W_0_OF_BSIO, 312, 260, unchecked((int) 2550136832L)), new Reference(_MF_W_0_OF_BSIO, 572, 260, unchecked((int) 2550136832L)));
            {
                /* Move_NBR_AtomicEntityMove */
                uint _MF_Temp = (uint) _MF_T_96_BYTE_ALIGNED;
                _MF_W_0_OF_BSIO[11939] = (byte) (_MF_Temp);
                _MF_W_0_OF_BSIO[11938] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11937] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11936] = (byte) ((_MF_Temp >>= 8));
            }
        }

        /// <summary>
        /// Renames the file named at 312 to the name at 572 with CBL_RENAME_FILE and stores the
        /// return code big-endian as the status.
        /// </summary>
        private void _MF_PERFORM_346_55(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            int _MF_T_98_BYTE_ALIGNED = FileAPI.CBL_RENAME_FILE(new Reference(_MF_W_0_OF_BSIO, 312, 260, unchecked((int) 2550136832L)), new Reference(_MF_W_0_OF_BSIO, 572, 260, unchecked((int) 2550136832L)));
            {
                /* Move_NBR_AtomicEntityMove */
                uint _MF_Temp = (uint) _MF_T_98_BYTE_ALIGNED;
                _MF_W_0_OF_BSIO[11939] = (byte) (_MF_Temp);
                _MF_W_0_OF_BSIO[11938] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11937] = (byte) ((_MF_Temp >>= 8));
                _MF_W_0_OF_BSIO[11936] = (byte) ((_MF_Temp >>= 8));
            }
        }

        /// <summary>
        /// The flag byte at 307 picks the call: 0, as set by _140, renames; any other value, such
        /// as the 1 set by _141, copies.
        /// </summary>
        private void _MF_PERFORM_346_53(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            if ((_MF_W_0_OF_BSIO[307]) == 0) {
                _MF_PERFORM_346_55(ref _MF_LCDATA);
            } else {
                _MF_PERFORM_346_56(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Loads the name at 1352 into 312, runs _82, then copies the result at 312 into 572, so
        /// both fields hold the same 260 bytes on return.
        /// </summary>
        private void _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 1352, _MF_W_0_OF_BSIO, 312, 260);
            }
            _MF_PERFORM_346_82(ref _MF_LCDATA);
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 312, _MF_W_0_OF_BSIO, 572, 260);
            }
        }

        /// <summary>
        /// Repeats _54, _46 and _53 until a non-literal status appears, incrementing the counter at
        /// 200 after each full pass. A failure from _54 or _46 ends the loop with its status. A
        /// failure from _53 is replaced by the literal when the counter at 200 is nonzero, so it is
        /// reported only when that counter is 0.
        /// </summary>
        private void _MF_PERFORM_346_52(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Perform_NBR_Until */
                for (; ; ) {
                    {
                        /* Move_NBR_AtomicEntityMove */
                        System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 2720, _MF_W_0_OF_BSIO, 6044, 260);
                    }
                    // 6044 is reloaded from 2720 before _54 and from 2460 before _46 on every
                    // pass, so each helper starts from its own saved 260 bytes.
                    _MF_PERFORM_346_54(ref _MF_LCDATA);
                    {
                        /* IF */
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) != 0) {
                            break;
                        }
                    }
                    {
                        /* Move_NBR_AtomicEntityMove */
                        System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 2460, _MF_W_0_OF_BSIO, 6044, 260);
                    }
                    _MF_PERFORM_346_46(ref _MF_LCDATA);
                    {
                        /* IF */
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) != 0) {
                            break;
                        }
                    }
                    // The loop has no other exit; it ends only when _54, _46 or _53 leaves a
                    // non-literal status.
                    _MF_PERFORM_346_53(ref _MF_LCDATA);
                    {
                        /* IF */
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) != 0) {
                            {
                                /* IF */
                                if ((Comp5.Load32bitU(_MF_W_0_OF_BSIO, 200, 4)) != 0) {
                                    {
                                        /* Move_ALPHABETIC_OrAlphanumeric */
                                        Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4);
                                    }
                                }
                            }
                            {
                                /* Perform_NBR_Until */
                                break;
                            }
                        }
                    }
                    {
                        /* Move8_NBR_Other */
                        Comp5.Store32bit((int) Comp5.Load32bitU(_MF_W_0_OF_BSIO, 200, 4) + 1, _MF_W_0_OF_BSIO, 200);
                    }
                }
            }
        }

        /// <summary>
        /// Shared body of copy and rename, run after _37 leaves the literal status. When the value
        /// at 188 is 1, _40's result at 6044 is saved at 2460; if the status is still the literal,
        /// the target name at 572 goes to 1352 and 312, _47 runs, 6044 is saved at 2720, the
        /// counter at 200 is reset to the literal, and _52 loops. Afterwards 160 is zeroed so the
        /// next kind-1 resolve reloads its block.
        /// </summary>
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            _MF_PERFORM_346_37(ref _MF_LCDATA);
            {
                /* IF */
                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                    {
                        /* IF */
                        if (((1) == Comp5.Load32bitU(_MF_W_0_OF_BSIO, 188, 4))) {
                            _MF_PERFORM_346_40(ref _MF_LCDATA);
                            {
                                /* Move_ALPHABETIC_OrAlphanumeric */
                                System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 6044, _MF_W_0_OF_BSIO, 2460, 260);
                            }
                            {
                                /* IF */
                                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                                    {
                                        /* Move_ALPHABETIC_OrAlphanumeric */
                                        System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 572, _MF_W_0_OF_BSIO, 1352, 260);
                                    }
                                    {
                                        /* Move_ALPHABETIC_OrAlphanumeric */
                                        System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 572, _MF_W_0_OF_BSIO, 312, 260);
                                    }
                                    // _47 runs with 312 holding the target name, and its result at
                                    // 6044 is kept at 2720 for every pass of _52.
                                    _MF_PERFORM_346_47(ref _MF_LCDATA);
                                    {
                                        /* Move_NBR_AtomicEntityMove */
                                        System.Buffer.BlockCopy(_MF_W_0_OF_BSIO, 6044, _MF_W_0_OF_BSIO, 2720, 260);
                                    }
                                    {
                                        /* Move_ALPHABETIC_OrAlphanumeric */
                                        Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 200, _MF_LITBLOCK, 0, 4);
                                    }
                                    _MF_PERFORM_346_52(ref _MF_LCDATA);
                                    {
                                        /* Move_NBR_AtomicEntityMove */
                                        Comp5.Store64bit(0, _MF_W_0_OF_BSIO, 160);
                                    }
                                }
                            }
                        } else {
                            // For any other value at 188, a single _53 call copies or renames 312
                            // to 572, with no counter reset and no change to 160.
                            _MF_PERFORM_346_53(ref _MF_LCDATA);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copy entry point with the same steps as _140, except that 307 is set to 1 so _53 calls
        /// CBL_COPY_FILE. The follow-up call when 10592 is 0 or 1 is _7, with code 103. The method
        /// returns true on every path.
        /// </summary>
        private bool _MF_PERFORM_346_141(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* IF */
                if ((Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10536, 4) == 0)) {
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, _MF_LCDATA.bu, _MF_W_0_OF_BSIO, 312, 255, 260);
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cr, _MF_LCDATA.cs, _MF_W_0_OF_BSIO, 572, 255, 260);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                _MF_W_0_OF_BSIO[307] = 1;
            }
            _MF_PERFORM_346_6(ref _MF_LCDATA);
            {
                /* IF */
                if (((1) >= Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10592, 4))) {
                    _MF_PERFORM_346_7(ref _MF_LCDATA);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a two-entry table for _119 with code 102. Entry 0 points at the 4-byte status and
        /// entry 1 at the 255-byte area at bt/bu, with the count of 2 at 11200. Unlike _120, it
        /// sets the code itself and writes no third entry.
        /// </summary>
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(102, _MF_W_0_OF_BSIO, 11208);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(2, _MF_W_0_OF_BSIO, 11200);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(7, _MF_W_0_OF_BSIO, 11780);
            }
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit((Reference.GetPointer64(_MF_W_0_OF_BSIO, 11936, 0, this)), _MF_W_0_OF_BSIO, 11840);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(4, _MF_W_0_OF_BSIO, 11724);
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(1, _MF_W_0_OF_BSIO, unchecked((int) (11780 + 4)));
            }
            {
                /* Move8_NBR_Other */
                Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA.bt, _MF_LCDATA.bu, 0, this)), _MF_W_0_OF_BSIO, unchecked((int) (11840 + 8)));
            }
            {
                /* Move_NBR_AtomicEntityMove */
                Comp5.Store32bit(255, _MF_W_0_OF_BSIO, unchecked((int) (11724 + 4)));
            }
            _MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        /// <summary>
        /// Body for the one-name request, run after _37 leaves the literal status. When 188 holds
        /// 1, _40 runs; if the status stays the literal, the counter at 200 is reset, _45 runs and
        /// 160 is zeroed. Any other value at 188 runs _51 instead. A non-literal status from _37 or
        /// _40 skips the remaining steps and stays in place.
        /// </summary>
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            _MF_PERFORM_346_37(ref _MF_LCDATA);
            {
                /* IF */
                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                    {
                        /* IF */
                        if (((1) == Comp5.Load32bitU(_MF_W_0_OF_BSIO, 188, 4))) {
                            _MF_PERFORM_346_40(ref _MF_LCDATA);
                            {
                                /* IF */
                                if (Alphanumeric.CompareAlphaToAlpha(_MF_W_0_OF_BSIO, 11936, _MF_LITBLOCK, 0, 4) == 0) {
                                    {
                                        /* Move_ALPHABETIC_OrAlphanumeric */
                                        Alphanumeric.CopyBlock(_MF_W_0_OF_BSIO, 200, _MF_LITBLOCK, 0, 4);
                                    }
                                    _MF_PERFORM_346_45(ref _MF_LCDATA);
                                    {
                                        /* Move_NBR_AtomicEntityMove */
                                        Comp5.Store64bit(0, _MF_W_0_OF_BSIO, 160);
                                    }
                                }
                            }
                        } else {
                            _MF_PERFORM_346_51(ref _MF_LCDATA);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point taking one name. After the 10536 check, 255 bytes from bt/bu go into 312, _4
        /// runs, and _5 follows when 10592 is 0 or 1. The fields 572 and 307 are not touched, and
        /// the method returns true on every path.
        /// </summary>
        private bool _MF_PERFORM_346_142(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Byte[] _MF_W_0_OF_BSIO = _MF_WSBLOCK;
            {
                /* IF */
                if ((Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10536, 4) == 0)) {
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                }
            }
            {
                /* Move_ALPHABETIC_OrAlphanumeric */
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, _MF_LCDATA.bu, _MF_W_0_OF_BSIO, 312, 255, 260);
            }
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            {
                /* IF */
                if (((1) >= Comp5.Load32bitU(_MF_W_0_OF_BSIO, 10592, 4))) {
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                }
            }
            return true;
        }
    }
}
