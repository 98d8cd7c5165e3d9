/*
 * Builds and normalizes a length-tracked 260-byte text field at offset 968 of the per-call block
 * `_MF_LCDATA._MF_LCBLOCK`, whose used length is kept in `alb`, with `@as` aliasing the shared
 * working storage `_MF_WSBLOCK`. `_MF_PERFORM_346_152` loops, calling `_MF_PERFORM_346_151` to
 * append source bytes from offset 1228. That append in turn uses `_MF_PERFORM_346_66` (a latch
 * flag `amq`) and `_MF_PERFORM_346_159` (an 8-byte read window) to collapse runs of separator
 * bytes. Between passes the loop saves or restores the field through a copy at 2268 (`alf`/`alg`)
 * and 93-byte snapshots in working storage, and shifts the 4096-byte area at 3584.
 * `_MF_PERFORM_346_162` prepares that 3584 area, and `_MF_PERFORM_346_131` measures the field's
 * length without trailing bytes of value 32.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_152(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Every method takes this local alias of the working storage, so offsets on `@as`
            // address `_MF_WSBLOCK`, not the per-call block.
            byte[] @as = _MF_WSBLOCK;
            while (true) 
            {
                _MF_PERFORM_346_153(ref _MF_LCDATA);
                // Each pass seeds the 32-bit counter at offset 48 with the current length; the
                // shift further down increments it and uses it as the number of bytes to drop from
                // the front of the 3584 area.
                Comp5.Store32bit(((int)(_MF_LCDATA.alb)), _MF_LCDATA._MF_LCBLOCK, 48);
                if ((_MF_LCDATA._MF_LCBLOCK[83] != 0)) 
                {
                    _MF_PERFORM_346_154(ref _MF_LCDATA);
                    _MF_PERFORM_346_132(ref _MF_LCDATA);
                }
                
                if ((_MF_LCDATA._MF_LCBLOCK[79] != 0)) 
                {
                    // The 32-bit value at 56 is an offset into the source at 1228; while it is
                    // below `alc` there is still source left to append, otherwise
                    // `_MF_PERFORM_346_147` runs only when `ln` is nonzero.
                    if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4) < _MF_LCDATA.alc)) 
                    {
                        _MF_PERFORM_346_151(ref _MF_LCDATA);
                    }
                    else 
                    {
                        if ((0 != ln)) 
                        {
                            _MF_PERFORM_346_147(ref _MF_LCDATA);
                        }
                    }
                    
                    _MF_PERFORM_346_146(ref _MF_LCDATA);
                }
                
                _MF_PERFORM_346_149(ref _MF_LCDATA);
                // `amq` is the latch that `_MF_PERFORM_346_66` sets when the field's uppercased
                // start matches a 10-byte literal; with it set, the loop ends only when `ahx[ahy +
                // 9]` equals 17.
                if ((1 == _MF_LCDATA.amq)) 
                {
                    if ((_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 9)] == 17)) 
                    {
                        _MF_PERFORM_346_67(ref _MF_LCDATA);
                        break;
                    }
                }
                else 
                {
                    // Without the latch, the loop ends either when bytes 368–369 match a 2-byte
                    // literal while `lu` is zero, or when both state bytes 81 and 82 are zero.
                    if ((((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 490, 2) == 0) 
                                && (0 == lu)) 
                                || ((_MF_LCDATA._MF_LCBLOCK[82] == 0) 
                                && (_MF_LCDATA._MF_LCBLOCK[81] == 0)))) 
                    {
                        break;
                    }
                }
                
                // Bit 32 of byte 14221 chooses between two continuation routines; only the
                // `_MF_PERFORM_346_156` path sets `mj` to 1.
                if (((_MF_LCDATA._MF_LCBLOCK[14221] & 32) != 0)) 
                {
                    if ((_MF_LCDATA._MF_LCBLOCK[82] == 0)) 
                    {
                        System.Buffer.BlockCopy(@as, 872, @as, 680, 93);
                    }
                    
                    _MF_PERFORM_346_155(ref _MF_LCDATA);
                }
                else 
                {
                    _MF_PERFORM_346_156(ref _MF_LCDATA);
                    mj = 1;
                }
                
                // A 4-byte working-storage field matching the literal at offset 0 ends the loop
                // before any save or restore below.
                if ((Alphanumeric.CompareAlphaToAlpha(@as, 15464, _MF_LITBLOCK, 0, 4) == 0)) 
                {
                    break;
                }
                
                if ((1 == _MF_LCDATA.amq)) 
                {
                    // The latch is consumed here, so the next pass rechecks it from scratch.
                    _MF_LCDATA.amq = 0;
                    if (((_MF_LCDATA._MF_LCBLOCK[82] == 0) 
                                && (_MF_LCDATA._MF_LCBLOCK[81] == 0))) 
                    {
                        // With nothing saved (bytes 81 and 82 both zero), the field is rebuilt
                        // from the 1228 source with length `alc`, the 968 snapshot goes back to
                        // 680, and `mj` is cleared before leaving.
                        System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1228, _MF_LCDATA._MF_LCBLOCK, 968, 260);
                        _MF_LCDATA.alb = _MF_LCDATA.alc;
                        _MF_LCDATA.ale = 0;
                        System.Buffer.BlockCopy(@as, 968, @as, 680, 93);
                        mj = 0;
                        break;
                    }
                    else 
                    {
                        if ((_MF_LCDATA._MF_LCBLOCK[81] == 0)) 
                        {
                            // Byte 81 zero with byte 82 set means a saved copy exists at 2268, so
                            // the field, its lengths and the 776 snapshot are restored and the
                            // loop ends.
                            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 2268, _MF_LCDATA._MF_LCBLOCK, 968, 260);
                            _MF_LCDATA.alb = _MF_LCDATA.alf;
                            _MF_LCDATA.ale = _MF_LCDATA.alg;
                            System.Buffer.BlockCopy(@as, 776, @as, 680, 93);
                            break;
                        }
                        else 
                        {
                            if (((_MF_LCDATA._MF_LCBLOCK[82] == 0) 
                                        && (_MF_LCDATA._MF_LCBLOCK[81] == 1))) 
                            {
                                // Byte 82 marks that the save slot at 2268 is filled; setting it
                                // first ensures the 1228 source is copied there only once.
                                _MF_LCDATA._MF_LCBLOCK[82] = 1;
                                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1228, _MF_LCDATA._MF_LCBLOCK, 2268, 260);
                                _MF_LCDATA.alf = _MF_LCDATA.alc;
                                _MF_LCDATA.alg = 0;
                                System.Buffer.BlockCopy(@as, 968, @as, 776, 93);
                            }
                            
                            // The counter at 48 becomes the current length plus one; that many
                            // bytes are removed from `aln` and from the front of the 3584 area.
                            // For example, length 5 and `aln` 20 give counter 6, `aln` 14, and
                            // bytes 3590–3603 moved to 3584.
                            Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4)) + 1)), 
                                _MF_LCDATA._MF_LCBLOCK, 48);
                            _MF_LCDATA.aln = (_MF_LCDATA.aln - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4));
                            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                                (3584 
                                        + ((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4)) + 1) 
                                            - 1))), _MF_LCDATA._MF_LCBLOCK, 3584, 
                                ((int)(_MF_LCDATA.aln)), 4096);
                        }
                    }
                }
                else 
                {
                    // This mirrors the restore in the latched branch, but here byte 82 is not
                    // checked before restoring.
                    if ((_MF_LCDATA._MF_LCBLOCK[81] == 0)) 
                    {
                        System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 2268, _MF_LCDATA._MF_LCBLOCK, 968, 260);
                        _MF_LCDATA.alb = _MF_LCDATA.alf;
                        _MF_LCDATA.ale = _MF_LCDATA.alg;
                        System.Buffer.BlockCopy(@as, 776, @as, 680, 93);
                        break;
                    }
                    else 
                    {
                        if ((_MF_LCDATA._MF_LCBLOCK[82] == 0)) 
                        {
                            // Unlike the latched branch, this saves the current field at 968 with
                            // `alb`/`ale` and the 680 snapshot, not the 1228 source.
                            _MF_LCDATA._MF_LCBLOCK[82] = 1;
                            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 2268, 260);
                            _MF_LCDATA.alf = _MF_LCDATA.alb;
                            _MF_LCDATA.alg = _MF_LCDATA.ale;
                            System.Buffer.BlockCopy(@as, 680, @as, 776, 93);
                        }
                        
                        Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4)) + 1)), 
                            _MF_LCDATA._MF_LCBLOCK, 48);
                        _MF_LCDATA.aln = (_MF_LCDATA.aln - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4));
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                            (3584 
                                    + ((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4)) + 1) 
                                        - 1))), _MF_LCDATA._MF_LCBLOCK, 3584, 
                            ((int)(_MF_LCDATA.aln)), 4096);
                    }
                }
            }
            
            // State byte 81 equal to 2 after the loop triggers storing the remaining `aln` at 400
            // and calling `_MF_PERFORM_346_46` with a 4-byte literal at 14058.
            if ((_MF_LCDATA._MF_LCBLOCK[81] == 2)) 
            {
                Comp5.Store32bit(((int)(_MF_LCDATA.aln)), _MF_LCDATA._MF_LCBLOCK, 400);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 996, _MF_LCDATA._MF_LCBLOCK, 14058, 4);
                _MF_PERFORM_346_46(ref _MF_LCDATA);
                if ((_MF_LCDATA._MF_LCBLOCK[14048] == 48)) 
                {
                    _MF_PERFORM_346_157(ref _MF_LCDATA);
                    // `ajd` holds 368-byte entries indexed from 1 by the 32-bit value at 388; for
                    // index 3, the 8-byte value goes to `aje` + 752 and the flag byte to `aje` +
                    // 820.
                    Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8))), 
                        _MF_LCDATA.ajd, 
                        (_MF_LCDATA.aje 
                                + (16 + ((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4))) - 1) * 368))));
                    _MF_LCDATA.ajd[(_MF_LCDATA.aje 
                            + (84 + ((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4))) - 1) * 368)))] = 1;
                }
            }
        }
        
        /// <summary>
        /// Sets the latch `amq` only while it is clear, so once set it stays set until
        /// `_MF_PERFORM_346_152` resets it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_66(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            if ((0 == _MF_LCDATA.amq)) 
            {
                // The comparison runs on a scratch copy at 1488, padded to 260 bytes, so the field
                // at 968 keeps its original case.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, 
                    ((int)(_MF_LCDATA.alb)), 260);
                // Only the first 10 bytes are uppercased, which is exactly the span compared
                // against the literal at 1000.
                CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 1488, 260, -1744830464), 
                    ((uint)(10)));
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 1488, _MF_LITBLOCK, 1000, 10, 10) 
                            == 0)) 
                {
                    _MF_LCDATA.amq = 1;
                }
            }
        }
        
        /// <summary>
        /// Appends the source bytes at 1228, from the offset at 56 up to `alc`, onto the field at
        /// 968, then either hands the result to `_MF_PERFORM_346_143` or collapses separator runs.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_151(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            Comp5.Store32bit(((int)(_MF_LCDATA.alc)), _MF_LCDATA._MF_LCBLOCK, 44);
            // The offset at 56 is copied to 60 so that 60 can be advanced as a cursor without
            // changing 56.
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 56, _MF_LCDATA._MF_LCBLOCK, 60, 4);
            // An empty field is seeded with the one-byte literal at 1010, which
            // `_MF_PERFORM_346_162` also compares against.
            if ((_MF_LCDATA.alb == 0)) 
            {
                _MF_LCDATA.alb = 1;
                System.Buffer.BlockCopy(_MF_LITBLOCK, 1010, _MF_LCDATA._MF_LCBLOCK, 968, 1);
            }
            
            // Byte 360 matching either working-storage separator byte (649, 650) or value 58
            // decides whether one source byte is skipped, or, in mode 2 of byte 79, whether a
            // separator is appended.
            if ((((_MF_LCDATA._MF_LCBLOCK[360] == @as[649]) 
                        || ((_MF_LCDATA._MF_LCBLOCK[360] == @as[650]) 
                        || (_MF_LCDATA._MF_LCBLOCK[360] == 58))))) 
            {
                if ((_MF_LCDATA._MF_LCBLOCK[79] != 2)) 
                {
                    Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4)) + 1)), 
                        _MF_LCDATA._MF_LCBLOCK, 60);
                }
            }
            else 
            {
                if ((_MF_LCDATA._MF_LCBLOCK[79] == 2)) 
                {
                    _MF_LCDATA.alb = (_MF_LCDATA.alb + 1);
                    System.Buffer.BlockCopy(@as, 649, _MF_LCDATA._MF_LCBLOCK, (968 
                                + (((int)(_MF_LCDATA.alb)) - 1)), 1);
                }
            }
            
            // Offset 44 now holds how many source bytes remain from the cursor: `alc` minus the
            // value at 60.
            Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4))) 
                            - ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4)))), 
                _MF_LCDATA._MF_LCBLOCK, 44);
            _MF_LCDATA.ale = _MF_LCDATA.alb;
            // When the field is at least 6 bytes and starts with the 6-byte literal at 725, a
            // 24-byte parameter block at 12314 is built for `_MF_PERFORM_346_143` instead of
            // appending directly.
            if ((((_MF_LCDATA.alb >= 6) 
                        && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 725, 6, 
                        6) == 0)))) 
            {
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 12314, 0, 24);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12314, _MF_LITBLOCK, 1011, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12334, _MF_LITBLOCK, 1013, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12318, _MF_LITBLOCK, 721, 2);
                // Lengths in this block are stored as 16-bit big-endian values, high byte first;
                // for example, `alb` 300 gives 1 at 12320 and 44 at 12321.
                _MF_LCDATA._MF_LCBLOCK[12321] = ((byte)(_MF_LCDATA.alb));
                _MF_LCDATA._MF_LCBLOCK[12320] = ((byte)((_MF_LCDATA.alb >> 8)));
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, 
                    ((int)(_MF_LCDATA.alb)), 260);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12322, _MF_LITBLOCK, 721, 2);
                _MF_LCDATA._MF_LCBLOCK[12325] = ((byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)));
                _MF_LCDATA._MF_LCBLOCK[12324] = ((byte)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) 
                                        >> 8)));
                // A separator at the cursor is skipped by lowering the stored remaining length by
                // one and advancing the cursor by one.
                if ((((_MF_LCDATA._MF_LCBLOCK[(1228 
                                    + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4))))] == @as[649]) 
                            || (_MF_LCDATA._MF_LCBLOCK[(1228 
                                    + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4))))] == @as[650])))) 
                {
                    int decremented = ((_MF_LCDATA._MF_LCBLOCK[12324] << 8) 
                                + (_MF_LCDATA._MF_LCBLOCK[12325] - 1));
                    _MF_LCDATA._MF_LCBLOCK[12325] = ((byte)(decremented));
                    _MF_LCDATA._MF_LCBLOCK[12324] = ((byte)((decremented >> 8)));
                    Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4))) + 1), 
                        _MF_LCDATA._MF_LCBLOCK, 60);
                }
                
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                    (1228 
                            + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4)))), _MF_LCDATA._MF_LCBLOCK, 1748, (
                        (_MF_LCDATA._MF_LCBLOCK[12324] << 8) 
                                + _MF_LCDATA._MF_LCBLOCK[12325]), 260);
                _MF_PERFORM_346_143(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1488, _MF_LCDATA._MF_LCBLOCK, 968, 260);
                // After `_MF_PERFORM_346_143` runs, the field is taken back from 1488 and its
                // length from the big-endian pair at 12330–12331.
                _MF_LCDATA.alb = ((((uint)(_MF_LCDATA._MF_LCBLOCK[12330])) << 8) 
                            + _MF_LCDATA._MF_LCBLOCK[12331]);
                _MF_PERFORM_346_154(ref _MF_LCDATA);
            }
            else 
            {
                // Plain append: the remaining source bytes counted at 44 go directly after the
                // current `alb` bytes, and `alb` grows by the same count.
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 
                    (1228 
                            + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4)))), _MF_LCDATA._MF_LCBLOCK, 
                    (968 + ((int)(_MF_LCDATA.alb))), ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4))));
                _MF_LCDATA.alb = (_MF_LCDATA.alb 
                            + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
                _MF_PERFORM_346_66(ref _MF_LCDATA);
                if ((0 == _MF_LCDATA.amq)) 
                {
                    // Compacts the field in place: read position 44 and write position 60 both
                    // start at 1, so the first byte always stays, and 64 counts consecutive
                    // separator bytes.
                    Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 60);
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 64, _MF_LITBLOCK, 0, 4);
                    Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 44);
                    while (true) 
                    {
                        if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) >= _MF_LCDATA.alb)) 
                        {
                            break;
                        }
                        
                        _MF_PERFORM_346_159(ref _MF_LCDATA);
                        if ((((_MF_LCDATA._MF_LCBLOCK[352] == @as[649]) 
                                    || (_MF_LCDATA._MF_LCBLOCK[352] == @as[650])))) 
                        {
                            Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 64, 4))) + 1), 
                                _MF_LCDATA._MF_LCBLOCK, 64);
                        }
                        else 
                        {
                            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 64, _MF_LITBLOCK, 0, 4);
                        }
                        
                        // A byte is kept only while the run counter is below 2, so once a run of
                        // separator bytes reaches 2, that byte and later ones in the same run are
                        // dropped.
                        if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 64, 4) < 2)) 
                        {
                            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 352, _MF_LCDATA._MF_LCBLOCK, (968 
                                        + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4)))), 1);
                            Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4))) + 1), 
                                _MF_LCDATA._MF_LCBLOCK, 60);
                        }
                        
                        Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4))) + 1), 
                            _MF_LCDATA._MF_LCBLOCK, 44);
                    }
                    
                    // The write position equals the compacted length, because writing started at
                    // position 1 after the kept first byte.
                    _MF_LCDATA.alb = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                }
                
                _MF_PERFORM_346_154(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Sets `alb` to 260 minus the number of trailing bytes of value 32 in the field at 968,
        /// stopping at 0 when every byte has that value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_131(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            _MF_LCDATA.alb = 260;
            while (true) 
            {
                if ((_MF_LCDATA.alb == 0)) 
                {
                    break;
                }
                
                if ((_MF_LCDATA._MF_LCBLOCK[(968 
                            + (((int)(_MF_LCDATA.alb)) - 1))] != 32)) 
                {
                    break;
                }
                
                // As 32-bit unsigned arithmetic, adding 4294967295 wraps around and lowers `alb`
                // by exactly one.
                _MF_LCDATA.alb = (_MF_LCDATA.alb + 4294967295);
            }
        }
        
        /// <summary>
        /// Refills the 4096-byte area at 3584 through `_MF_PERFORM_346_86` after placing a 7-byte
        /// literal at 1748, unless bit 32 of byte 14221 is set while bit 32 of byte 14209 is clear.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_162(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            if ((((_MF_LCDATA._MF_LCBLOCK[14221] & 32) != 0) 
                        && ((_MF_LCDATA._MF_LCBLOCK[14209] & 32) == 0))) 
            {
                return;
            }
            
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1015, _MF_LCDATA._MF_LCBLOCK, 1748, 7, 260);
            _MF_PERFORM_346_86(ref _MF_LCDATA);
            // A non-32 first byte means the area has content, so the source cursor at 56 is reset
            // and byte 79 is set to mode 2, which `_MF_PERFORM_346_151` uses to append separators.
            if ((_MF_LCDATA._MF_LCBLOCK[3584] != 32)) 
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 56, _MF_LITBLOCK, 0, 4);
                _MF_LCDATA._MF_LCBLOCK[79] = 2;
                // If the area compares equal to the single-byte literal at 1010, it is replaced by
                // 260 bytes from working storage at 3152, padded to 4096.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1010, 4096, 
                            1) == 0)) 
                {
                    Alphanumeric.MoveAlphaToAlpha(@as, 3152, _MF_LCDATA._MF_LCBLOCK, 3584, 260, 4096);
                }
            }
        }
        
        /// <summary>
        /// Refills the 3584 area without the flag checks and literal setup that
        /// `_MF_PERFORM_346_162` does first.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_161(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            _MF_PERFORM_346_86(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Loads up to 8 bytes of the field at 968, starting at the position at 44, into the window
        /// at 352; byte 352 is the one the compaction loop tests. Near the end the length is cut to
        /// 261 minus the position, so position 255 copies 6 bytes and the padded move fills the
        /// rest.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_159(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            if ((((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 8L) 
                            > 260L))) 
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, (968 
                                + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)))), 
                    _MF_LCDATA._MF_LCBLOCK, 352, ((int)((261L 
                                - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)))), 8);
            }
            else 
            {
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, (968 
                                + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)))), _MF_LCDATA._MF_LCBLOCK, 352, 8);
            }
        }
    }
}
