    /*
     * A group of steps that share one working-storage byte block (_MF_WSBLOCK) and one literal
     * block (_MF_LITBLOCK), and pass data to each other through fixed byte offsets and fields such
     * as qs, qu, sd and un. _MF_PERFORM_802794_1024 runs step 0, then the dispatcher
     * _MF_PERFORM_802794_10, then step 9, and always returns true. The dispatcher chooses a branch
     * from the 2-byte code at 37078 and then copies the 2-byte status at 35296 into 37422.
     * Multi-byte fields are read and written big-endian or through Comp5 helpers. The walk over
     * linked records follows 8-byte addresses that Reference.GetReference turns into a byte array
     * and an index.
     */
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO :IObjectControl
    {
        /// <summary>
        /// When byte 34366 is nonzero, calls TLOGROLB on a cached GARDELIO instance and copies any
        /// result that does not match the literal into the status at 35296. It then always resets
        /// 30036 and runs step 921, followed by 922 or 923.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_867(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            wc = 0;
            // Step 13 sets this byte to 2; any nonzero value enables the call.
            if ((_WORKAREARECORD[34366] != 0))
            {
                QuabeVex.COBOL.Program.IObjectControl _CITMP_1 = _MF_CIPTR_43;
                // The instance is loaded only once through Control.Load and kept in _MF_CIPTR_43,
                // so later passes reuse it.
                if (object.ReferenceEquals((_CITMP_1), null))
                {
                    _MF_CIPTR_43 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    _CITMP_1 = _MF_CIPTR_43;
                }
                QuabeVex.COBOL.FileHandler.GARDELIO _NEW1_TLOGROLB = ((QuabeVex.COBOL.FileHandler.GARDELIO) (_CITMP_1));
                // The 4-byte value at 37396 is passed by ref and stored back after the call, so
                // any change TLOGROLB makes to it stays in the work area. The 14 bytes at 39896
                // are passed as a Reference.
                uint _PFMTRIDF_17 = Comp5.Load32bitU(_WORKAREARECORD, 37396, 4);
                int _CUstarID_276 = _NEW1_TLOGROLB.TLOGROLB(ref _PFMTRIDF_17, new Reference(_WORKAREARECORD, 39896, 14, (-1744830464)));
                byte[] _PFMTRIF = _WORKAREARECORD;
                int _PFMTRCU = _CUstarID_276;
                // The int result is written big-endian with its most significant byte at 15464, so
                // 0x00000123 becomes 00 00 01 23.
                _PFMTRIF[15467] = ((byte) (_PFMTRCU));
                _PFMTRIF[15466] = ((byte) ((_PFMTRCU = (_PFMTRCU >> 8))));
                _PFMTRIF[15465] = ((byte) ((_PFMTRCU = (_PFMTRCU >> 8))));
                _PFMTRIF[15464] = ((byte) ((_PFMTRCU >> 8)));
                Comp5.Store32bit(((int) (_PFMTRIDF_17)), _WORKAREARECORD, 37396);
                // A result that matches the 4-byte literal at offset 0 leaves the status at 35296
                // unchanged.
                if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 15464, _MF_LITBLOCK, 0, 4) != 0))
                {
                    // The sbyte cast sign-extends the top byte, so FF FF FF FE reads back as -2.
                    // Only the low 16 bits are stored, big-endian: FF FE, or 01 23 in the earlier
                    // example.
                    int _Eitem_LNK_ERR = ((((((((sbyte) (_WORKAREARECORD[15464])) << 8) + (_WORKAREARECORD[15465])) << 8) + (_WORKAREARECORD[15466])) << 8) + (_WORKAREARECORD[15467]));
                    _PFMTRIF = _WORKAREARECORD;
                    _PFMTRCU = _Eitem_LNK_ERR;
                    _PFMTRIF[35297] = ((byte) (_PFMTRCU));
                    _PFMTRIF[35296] = ((byte) ((_PFMTRCU >> 8)));
                }
            }
            Alphanumeric.CopyBlock(_WORKAREARECORD, 30036, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_802794_921(ref _MF_LCDATA);
            if ((1 == DISTRIBUTED_000D78F7))
            {
                _MF_PERFORM_802794_922(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_802794_923(ref _MF_LCDATA);
            }
            return;
        }

        /// <summary>
        /// Runs the main sequence for codes that reach the dispatcher's default branch. It hands
        /// nonzero slots at 29992 and 30000 to their performs and calls 866 or 867 when 30144 is
        /// set. It then walks one of two record lists, clears both slots, and finishes with a
        /// TLOGCOMC or TLOGROLL call.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_17(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            if ((0 != qu))
            {
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            _WORKAREARECORD[37081] = 255;
            // A nonzero 8-byte value in either slot is passed to its pair of performs before the
            // walks below begin.
            if ((Comp5.Load64bitU(_WORKAREARECORD, 29992, 8) != 0))
            {
                _MF_PERFORM_802794_678(ref _MF_LCDATA);
                _MF_PERFORM_802794_677(ref _MF_LCDATA);
            }
            if ((Comp5.Load64bitU(_WORKAREARECORD, 30000, 8) != 0))
            {
                _MF_PERFORM_802794_680(ref _MF_LCDATA);
                _MF_PERFORM_802794_676(ref _MF_LCDATA);
            }
            // un is set to 0 here and 1 otherwise, and the TLOG block near the end of this method
            // runs only while un is 0.
            if ((Comp5.Load64bitU(_WORKAREARECORD, 30144, 8) != 0UL))
            {
                un = 0;
                _WORKAREARECORD[37427] = 2;
                // The value at 37396 is reset to the literal only when qs is 0 and bit value 4 of
                // byte 37444 is clear. Otherwise it keeps its earlier contents.
                if (((0 == qs) && ((_WORKAREARECORD[37444] & 4) == 0)))
                {
                    Alphanumeric.CopyBlock(_WORKAREARECORD, 37396, _MF_LITBLOCK, 0, 4);
                }
                // The 14 bytes at the address stored in 37328 become the area at 39896 that the
                // TLOG calls receive. Step 14 sets sd from bit value 2 of byte 37449.
                if (((1 == sd) && (Comp5.Load64bitU(_WORKAREARECORD, 37328, 8) != 0UL)))
                {
                    Reference _ADDRESS_205_SHADDR = Reference.GetReference(((long) (Comp5.Load64bitU(_WORKAREARECORD, 37328, 8))), 0, this);
                    _MF_LCDATA.apl = _ADDRESS_205_SHADDR.Bytes;
                    _MF_LCDATA.apm = _ADDRESS_205_SHADDR.Index;
                    System.Buffer.BlockCopy(_MF_LCDATA.apl, _MF_LCDATA.apm, _WORKAREARECORD, 39896, 14);
                }
                // Literal 293 selects 866 here and TLOGCOMC at the end. Any other code selects 867
                // here and TLOGROLL at the end.
                if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 293, 2) == 0))
                {
                    _MF_PERFORM_802794_866(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_802794_867(ref _MF_LCDATA);
                }
            }
            else
            {
                un = 1;
            }
            // This walk and the walk below never both run. This one needs qs == 0 or byte 34361 !=
            // 0, and the other needs qs == 1 with byte 34361 == 0. With any other qs and 34361 ==
            // 0, neither runs.
            if (((0 == qs) || (_WORKAREARECORD[34361] != 0)))
            {
                if ((Comp5.Load64bitU(_WORKAREARECORD, 30000, 8) != 0))
                {
                    _MF_PERFORM_802794_680(ref _MF_LCDATA);
                    _MF_PERFORM_802794_676(ref _MF_LCDATA);
                }
                // The list head comes from 30232. Each pass copies the 8 bytes at 64600 into
                // 30000, so the loop ends once that value is zero.
                Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 30232, 8))), _WORKAREARECORD, 30000);
                while ((Comp5.Load64bitU(_WORKAREARECORD, 30000, 8) != 0))
                {
                    _MF_PERFORM_802794_680(ref _MF_LCDATA);
                    _MF_PERFORM_802794_681(ref _MF_LCDATA);
                    if (((_WORKAREARECORD[64971] == 1) && (_WORKAREARECORD[64986] == 0)))
                    {
                        _MF_PERFORM_802794_115(ref _MF_LCDATA);
                    }
                    // When byte 34361 is 2, the record needs a positive big-endian count at
                    // 64998..65001. For example, 00 00 00 05 gives 5 and passes. Byte 64986 must
                    // also be 0.
                    if (((_WORKAREARECORD[34361] == 1) || ((_WORKAREARECORD[34361] == 2) && (((uint) (((((((_WORKAREARECORD[64998]) << 8) + (_WORKAREARECORD[64999])) << 8) + (_WORKAREARECORD[65000])) << 8) + (_WORKAREARECORD[65001]))) > 0U))))
                    {
                        if ((_WORKAREARECORD[64986] == 0))
                        {
                            _MF_PERFORM_802794_868(ref _MF_LCDATA);
                        }
                    }
                    _MF_PERFORM_802794_676(ref _MF_LCDATA);
                    Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 64600, 8))), _WORKAREARECORD, 30000);
                }
            }
            // The same list walk, but it reacts only to records whose byte 64969 is 2. The 4 bytes
            // at 64998 then choose step 171 or step 75.
            if (((1 == qs) && (_WORKAREARECORD[34361] == 0)))
            {
                if (((_WORKAREARECORD[34364] == 1) || (_WORKAREARECORD[34366] != 0)))
                {
                    if ((Comp5.Load64bitU(_WORKAREARECORD, 30000, 8) != 0))
                    {
                        _MF_PERFORM_802794_680(ref _MF_LCDATA);
                        _MF_PERFORM_802794_676(ref _MF_LCDATA);
                    }
                    Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 30232, 8))), _WORKAREARECORD, 30000);
                    while ((Comp5.Load64bitU(_WORKAREARECORD, 30000, 8) != 0))
                    {
                        _MF_PERFORM_802794_680(ref _MF_LCDATA);
                        _MF_PERFORM_802794_681(ref _MF_LCDATA);
                        if ((_WORKAREARECORD[64969] == 2))
                        {
                            _MF_PERFORM_802794_92(ref _MF_LCDATA);
                            _MF_PERFORM_802794_170(ref _MF_LCDATA);
                            if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 64998, _MF_LITBLOCK, 0, 4) == 0))
                            {
                                _MF_PERFORM_802794_171(ref _MF_LCDATA);
                            }
                            else
                            {
                                _MF_PERFORM_802794_75(ref _MF_LCDATA);
                            }
                        }
                        _MF_PERFORM_802794_676(ref _MF_LCDATA);
                        Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 64600, 8))), _WORKAREARECORD, 30000);
                    }
                }
            }
            // Final release: each slot still set is passed to its closing perform and then zeroed,
            // so the next call starts with both slots empty.
            if ((Comp5.Load64bitU(_WORKAREARECORD, 29992, 8) != 0))
            {
                _MF_PERFORM_802794_677(ref _MF_LCDATA);
            }
            if ((Comp5.Load64bitU(_WORKAREARECORD, 30000, 8) != 0))
            {
                _MF_PERFORM_802794_676(ref _MF_LCDATA);
            }
            Comp5.Store64bit(0, _WORKAREARECORD, 29992);
            Comp5.Store64bit(0, _WORKAREARECORD, 30000);
            Alphanumeric.CopyBlock(_WORKAREARECORD, 30008, _MF_LITBLOCK, 545, 4);
            // Byte 37095 takes qu's value here. The dispatcher sets it to 0 on entry.
            _WORKAREARECORD[37095] = qu;
            // Runs only when byte 34366 is set and un is still 0 from the 30144 test.
            if (((_WORKAREARECORD[34366] != 0) && (0 == un)))
            {
                if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 293, 2) == 0))
                {
                    // 35484 is reset, then passed both as a Reference and as a ref uint. It is
                    // stored back from the uint after the call, so it ends up holding that value.
                    Alphanumeric.CopyBlock(_WORKAREARECORD, 35484, _MF_LITBLOCK, 0, 4);
                    QuabeVex.COBOL.Program.IObjectControl _CITMP_17 = _MF_CIPTR_44;
                    if (object.ReferenceEquals((_CITMP_17), null))
                    {
                        _MF_CIPTR_44 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _CITMP_17 = _MF_CIPTR_44;
                    }
                    QuabeVex.COBOL.FileHandler.GARDELIO _NEW2_TLOGCOMC = ((QuabeVex.COBOL.FileHandler.GARDELIO) (_CITMP_17));
                    uint _PFMTRIDF_18 = Comp5.Load32bitU(_WORKAREARECORD, 37396, 4);
                    Reference _YRLbCT = new Reference(_WORKAREARECORD, 35484, 4, 185122819);
                    uint _PFMTRF = Comp5.Load32bitU(_WORKAREARECORD, 35484, 4);
                    int _CUstarID_296 = _NEW2_TLOGCOMC.TLOGCOMC(ref _PFMTRIDF_18, _YRLbCT, ref _PFMTRF, new Reference(_WORKAREARECORD, 39896, 14, (-1744830464)));
                    byte[] _PFMTRIF = _WORKAREARECORD;
                    int _PFMTRCU = _CUstarID_296;
                    _PFMTRIF[15467] = ((byte) (_PFMTRCU));
                    _PFMTRIF[15466] = ((byte) ((_PFMTRCU = (_PFMTRCU >> 8))));
                    _PFMTRIF[15465] = ((byte) ((_PFMTRCU = (_PFMTRCU >> 8))));
                    _PFMTRIF[15464] = ((byte) ((_PFMTRCU >> 8)));
                    Comp5.Store32bit(((int) (_PFMTRIDF_18)), _WORKAREARECORD, 37396);
                    Comp5.Store32bit(((int) (_PFMTRF)), _WORKAREARECORD, 35484);
                    // The same error handling as after TLOGROLB: a result that differs from the
                    // literal goes, as its low 16 bits, into the status at 35296.
                    if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 15464, _MF_LITBLOCK, 0, 4) != 0))
                    {
                        int _Eitem_LNK_ERR = ((((((((sbyte) (_WORKAREARECORD[15464])) << 8) + (_WORKAREARECORD[15465])) << 8) + (_WORKAREARECORD[15466])) << 8) + (_WORKAREARECORD[15467]));
                        _PFMTRIF = _WORKAREARECORD;
                        _PFMTRCU = _Eitem_LNK_ERR;
                        _PFMTRIF[35297] = ((byte) (_PFMTRCU));
                        _PFMTRIF[35296] = ((byte) ((_PFMTRCU >> 8)));
                    }
                }
                else
                {
                    QuabeVex.COBOL.Program.IObjectControl _CITMP_18 = _MF_CIPTR_45;
                    if (object.ReferenceEquals((_CITMP_18), null))
                    {
                        _MF_CIPTR_45 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _CITMP_18 = _MF_CIPTR_45;
                    }
                    QuabeVex.COBOL.FileHandler.GARDELIO _NEW3_TLOGROLL = ((QuabeVex.COBOL.FileHandler.GARDELIO) (_CITMP_18));
                    uint _PFMTRIDF_19 = Comp5.Load32bitU(_WORKAREARECORD, 37396, 4);
                    int _CUstarID_329 = _NEW3_TLOGROLL.TLOGROLL(ref _PFMTRIDF_19, new Reference(_WORKAREARECORD, 39896, 14, (-1744830464)));
                    byte[] _PFMTRIF = _WORKAREARECORD;
                    int _PFMTRCU = _CUstarID_329;
                    _PFMTRIF[15467] = ((byte) (_PFMTRCU));
                    _PFMTRIF[15466] = ((byte) ((_PFMTRCU = (_PFMTRCU >> 8))));
                    _PFMTRIF[15465] = ((byte) ((_PFMTRCU = (_PFMTRCU >> 8))));
                    _PFMTRIF[15464] = ((byte) ((_PFMTRCU >> 8)));
                    Comp5.Store32bit(((int) (_PFMTRIDF_19)), _WORKAREARECORD, 37396);
                    if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 15464, _MF_LITBLOCK, 0, 4) != 0))
                    {
                        int _Eitem_LNK_ERR = ((((((((sbyte) (_WORKAREARECORD[15464])) << 8) + (_WORKAREARECORD[15465])) << 8) + (_WORKAREARECORD[15466])) << 8) + (_WORKAREARECORD[15467]));
                        _PFMTRIF = _WORKAREARECORD;
                        _PFMTRCU = _Eitem_LNK_ERR;
                        _PFMTRIF[35297] = ((byte) (_PFMTRCU));
                        _PFMTRIF[35296] = ((byte) ((_PFMTRCU >> 8)));
                    }
                }
            }
            // un is cleared on exit, so the next call starts from 0.
            un = 0;
            return;
        }

        /// <summary>
        /// Splits the count at 37396 into passes of at most 57 and runs step 962 for each pass
        /// while the status at 35296 matches literal 324. The count moves to 35468 as the remaining
        /// amount, and 37396 is reset and then advances by 57 per pass.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_973(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_WORKAREARECORD, 37396, _WORKAREARECORD, 35468, 4);
            Alphanumeric.CopyBlock(_WORKAREARECORD, 37396, _MF_LITBLOCK, 0, 4);
            while ((((Comp5.Load32bitU(_WORKAREARECORD, 35468, 4) != 0) && (Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 35296, _MF_LITBLOCK, 324, 2) == 0))))
            {
                _MF_PERFORM_802794_962(ref _MF_LCDATA);
                // The test keeps the unsigned subtraction from wrapping. For example, 130 becomes
                // 73, then 16, and the next pass replaces 16 with the literal instead of
                // subtracting.
                if ((Comp5.Load32bitU(_WORKAREARECORD, 35468, 4) > 57))
                {
                    Comp5.Store32bit(((int) ((Comp5.Load32bitU(_WORKAREARECORD, 35468, 4) - 57))), _WORKAREARECORD, 35468);
                }
                else
                {
                    Alphanumeric.CopyBlock(_WORKAREARECORD, 35468, _MF_LITBLOCK, 0, 4);
                }
                Comp5.Store32bit(((int) ((Comp5.Load32bitU(_WORKAREARECORD, 37396, 4) + 57))), _WORKAREARECORD, 37396);
            }
            return;
        }

        /// <summary>
        /// Runs its body only when qt was 0 on entry, because qt is set to 1 on every exit. After
        /// each of steps 973, 295 and 810 it checks the status at 35296 against literal 324 and
        /// stops at the first mismatch.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_11(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            if ((0 == qt))
            {
                _MF_PERFORM_802794_973(ref _MF_LCDATA);
                if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 35296, _MF_LITBLOCK, 324, 2) == 0))
                {
                    _MF_PERFORM_802794_208(ref _MF_LCDATA);
                    // The 4-byte value at 64800 is copied to 35396, and rl and rm are later both
                    // read from there.
                    System.Buffer.BlockCopy(_WORKAREARECORD, 64800, _WORKAREARECORD, 35396, 4);
                    _MF_PERFORM_802794_295(ref _MF_LCDATA);
                    if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 35296, _MF_LITBLOCK, 324, 2) == 0))
                    {
                        _MF_PERFORM_802794_810(ref _MF_LCDATA);
                        if (((_WORKAREARECORD[37443] > 0) && (Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 35296, _MF_LITBLOCK, 324, 2) == 0)))
                        {
                            rl = Comp5.Load32bitU(_WORKAREARECORD, 35396, 4);
                            rm = Comp5.Load32bitU(_WORKAREARECORD, 35396, 4);
                            _MF_PERFORM_802794_974(ref _MF_LCDATA);
                            _MF_PERFORM_802794_889(ref _MF_LCDATA);
                        }
                    }
                }
            }
            qt = 1;
            return;
        }

        /// <summary>
        /// Copies matching records from the list that starts at 30160 into a chain of blocks that
        /// begins at the address in 37328. Each block holds an 8-byte link at +0, a 2-byte
        /// big-endian entry count at +8, and 120-byte entries from +16. A block is closed after 524
        /// entries and the chain moves on to a new one.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_15(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            Reference _ADDRESS_273_SHADDR = Reference.GetReference(((long) (Comp5.Load64bitU(_WORKAREARECORD, 37328, 8))), 0, this);
            _MF_LCDATA.aqv = _ADDRESS_273_SHADDR.Bytes;
            _MF_LCDATA.aqw = _ADDRESS_273_SHADDR.Index;
            // The first block's link is zeroed, so the chain ends there until a new block is
            // linked.
            Comp5.Store64bit(((long) (0)), _MF_LCDATA.aqv, _MF_LCDATA.aqw);
            Alphanumeric.CopyBlock(_WORKAREARECORD, 35480, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 30160, 8))), _WORKAREARECORD, 37248);
            // The walk stops on a zero link or once the 2-byte code at 37096 matches literal 760.
            while ((((Comp5.Load64bitU(_WORKAREARECORD, 37248, 8) != 0) && (Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37096, _MF_LITBLOCK, 760, 2) != 0))))
            {
                // When a block is full, step 36 runs and the value it leaves at 35432 is written
                // as this block's link. The count of 524 is written, then the linked block becomes
                // current, with its link zeroed and the counter reset.
                if ((Comp5.Load32bitU(_WORKAREARECORD, 35480, 4) == 524))
                {
                    Comp5.Store32bit(63000, _WORKAREARECORD, 35396);
                    _MF_PERFORM_802794_36(ref _MF_LCDATA);
                    Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 35432, 8))), _MF_LCDATA.aqv, _MF_LCDATA.aqw);
                    uint _CRYJMStarIBOUND = Comp5.Load32bitU(_WORKAREARECORD, 35480, 4);
                    byte[] _YRLBSA = _MF_LCDATA.aqv;
                    // Writes the count big-endian from the last byte backwards. For example, 524 =
                    // 0x020C puts 0C at +9 and 02 at +8.
                    int _YRLBSAs = (_MF_LCDATA.aqw + 8);
                    byte[] _YRLBSXst = _YRLBSA;
                    int _YRLBSXs = ((_YRLBSAs + 2));
                    int _YRLBSXcurr = ((int) (_CRYJMStarIBOUND));
                    do
                    {
                        byte[] _YRLBSXdst = _YRLBSXst;
                        _YRLBSXs = _YRLBSXs - 1;
                        int _YRLBSXi = _YRLBSXs;
                        int _YRLBSXbits = _YRLBSXcurr;
                        _YRLBSXcurr = _YRLBSXcurr >> 8;
                        _YRLBSXdst[_YRLBSXi] = ((byte) (((int) (_YRLBSXbits))));
                    }
                    while ((_YRLBSXs != _YRLBSAs));
                    _ADDRESS_273_SHADDR = Reference.GetReference(((long) (Comp5.Load64bitU(_MF_LCDATA.aqv, _MF_LCDATA.aqw, 8))), 0, this);
                    _MF_LCDATA.aqv = _ADDRESS_273_SHADDR.Bytes;
                    _MF_LCDATA.aqw = _ADDRESS_273_SHADDR.Index;
                    Comp5.Store64bit(((long) (0)), _MF_LCDATA.aqv, _MF_LCDATA.aqw);
                    Alphanumeric.CopyBlock(_WORKAREARECORD, 35480, _MF_LITBLOCK, 0, 4);
                }
                if ((Comp5.Load64bitU(_WORKAREARECORD, 37248, 8) != 0))
                {
                    // The link is tested again before use because step 36 runs between the loop
                    // test and this point.
                    Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 37248, 8))), _WORKAREARECORD, 35424);
                    _ADDRESS_273_SHADDR = Reference.GetReference(((long) (Comp5.Load64bitU(_WORKAREARECORD, 35424, 8))), 0, this);
                    _MF_LCDATA.aqr = _ADDRESS_273_SHADDR.Bytes;
                    _MF_LCDATA.aqs = _ADDRESS_273_SHADDR.Index;
                    // 71 bytes of the current record are copied to 37104..37174. The next link at
                    // 37144 therefore comes from this copy.
                    System.Buffer.BlockCopy(_MF_LCDATA.aqr, _MF_LCDATA.aqs, _WORKAREARECORD, 37104, 71);
                    // Load32bitU with length 2 reads a 2-byte value. Only records whose big-endian
                    // key at 37172 equals the value at 37420 are copied.
                    if ((((((_WORKAREARECORD[37172]) << 8) + (_WORKAREARECORD[37173])) == Comp5.Load32bitU(_WORKAREARECORD, 37420, 2))))
                    {
                        Comp5.Store32bit(((int) ((Comp5.Load32bitU(_WORKAREARECORD, 35480, 4) + 1))), _WORKAREARECORD, 35480);
                        System.Buffer.BlockCopy(_WORKAREARECORD, 37172, _MF_LCDATA.aqv, (_MF_LCDATA.aqw + 132 + ((int) ((Comp5.Load32bitU(_WORKAREARECORD, 35480, 4) - 1)) * 120)), 2);
                        ulong _CRYJMStarIBOUND = Comp5.Load64bitU(_WORKAREARECORD, 37112, 8);
                        byte[] _YRLBSA = _MF_LCDATA.aqv;
                        // Entry i starts at block + 16 + (i-1)*120. With counter 3, the 8-byte
                        // value goes to +256..263, the 4-byte value to +368..371, the key to
                        // +372..373 and byte 37174 to +374. The 524th entry ends at 16 + 524*120 =
                        // 62896.
                        int _YRLBSAs = (_MF_LCDATA.aqw + 16 + ((int) ((Comp5.Load32bitU(_WORKAREARECORD, 35480, 4) - 1)) * 120));
                        byte[] _YRLBSXst = _YRLBSA;
                        int _YRLBSXs = ((_YRLBSAs + 8));
                        long _YRLBSXcurr = ((long) (_CRYJMStarIBOUND));
                        do
                        {
                            byte[] _YRLBSXdst = _YRLBSXst;
                            _YRLBSXs = _YRLBSXs - 1;
                            int _YRLBSXi = _YRLBSXs;
                            long _YRLBSXbits = _YRLBSXcurr;
                            _YRLBSXcurr = _YRLBSXcurr >> 8;
                            _YRLBSXdst[_YRLBSXi] = ((byte) (((int) (_YRLBSXbits))));
                        }
                        while ((_YRLBSXs != _YRLBSAs));
                        uint _CRYJMStarIBOUND_1 = Comp5.Load32bitU(_WORKAREARECORD, 37160, 4);
                        _YRLBSA = _MF_LCDATA.aqv;
                        _YRLBSAs = (_MF_LCDATA.aqw + 128 + ((int) ((Comp5.Load32bitU(_WORKAREARECORD, 35480, 4) - 1)) * 120));
                        _YRLBSXst = _YRLBSA;
                        _YRLBSXs = ((_YRLBSAs + 4));
                        _YRLBSXcurr = ((int) (_CRYJMStarIBOUND_1));
                        do
                        {
                            byte[] _YRLBSXdst = _YRLBSXst;
                            _YRLBSXs = _YRLBSXs - 1;
                            int _YRLBSXi = _YRLBSXs;
                            long _YRLBSXbits = _YRLBSXcurr;
                            _YRLBSXcurr = _YRLBSXcurr >> 8;
                            _YRLBSXdst[_YRLBSXi] = ((byte) (((int) (_YRLBSXbits))));
                        }
                        while ((_YRLBSXs != _YRLBSAs));
                        _MF_LCDATA.aqv[_MF_LCDATA.aqw + 134 + ((int) ((Comp5.Load32bitU(_WORKAREARECORD, 35480, 4) - 1)) * 120)]= _WORKAREARECORD[37174];
                    }
                }
                _WORKAREARECORD[35298] = 0;
                // The loop advances using the link from the copied record.
                Comp5.Store64bit(((long) (Comp5.Load64bitU(_WORKAREARECORD, 37144, 8))), _WORKAREARECORD, 37248);
            }
            // The last block's count is written when the walk ends, because the full-block branch
            // writes a count only when it closes a block.
            uint _CRYJMStarIBOUND_2 = Comp5.Load32bitU(_WORKAREARECORD, 35480, 4);
            byte[] _YRLBSA_1 = _MF_LCDATA.aqv;
            int _YRLBSAs_1 = (_MF_LCDATA.aqw + 8);
            byte[] _YRLBSXst_1 = _YRLBSA_1;
            int _YRLBSXs_1 = ((_YRLBSAs_1 + 2));
            int _YRLBSXcurr_1 = ((int) (_CRYJMStarIBOUND_2));
            do
            {
                byte[] _YRLBSXdst = _YRLBSXst_1;
                _YRLBSXs_1 = _YRLBSXs_1 - 1;
                int _YRLBSXi = _YRLBSXs_1;
                int _YRLBSXbits = _YRLBSXcurr_1;
                _YRLBSXcurr_1 = _YRLBSXcurr_1 >> 8;
                _YRLBSXdst[_YRLBSXi] = ((byte) (((int) (_YRLBSXbits))));
            }
            while ((_YRLBSXs_1 != _YRLBSAs_1));
            return;
        }

        /// <summary>
        /// Sets sb, sd and se to 1 or 0 from bit values 4, 2 and 128 of byte 37449. Step 17 reads
        /// sd, and the dispatcher reads it before clearing 37328.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_14(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            if (((_WORKAREARECORD[37449] & 4) != 0))
            {
                sb = 1;
            }
            else
            {
                sb = 0;
            }
            if (((_WORKAREARECORD[37449] & 2) == 2))
            {
                sd = 1;
            }
            else
            {
                sd = 0;
            }
            if (((_WORKAREARECORD[37449] & 128) == 128))
            {
                se = 1;
            }
            else
            {
                se = 0;
            }
            return;
        }

        /// <summary>
        /// Sets byte 34366 to 2, which enables the TLOG calls in steps 17 and 867.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_13(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            _WORKAREARECORD[34366] = 2;
            return;
        }

        /// <summary>
        /// Dispatches on the 2-byte code at 37078 by comparing it with the literals at 461, 463,
        /// 465, 467 and 575, and runs steps 16 and 17 for any other code. Every path then copies
        /// the status at 35296 into 37422 and runs step 8.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_802794_10(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            _WORKAREARECORD[37095] = 0;
            if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 461, 2) == 0))
            {
                Comp5.Store64bit(((long) (0)), _WORKAREARECORD, 37328);
                _MF_PERFORM_802794_11(ref _MF_LCDATA);
            }
            else if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 463, 2) == 0))
            {
                Comp5.Store64bit(((long) (0)), _WORKAREARECORD, 37328);
                // A nonzero byte at offset 30 of the area held in apf/apg sets 34361 to 2. That
                // changes which list walk step 17 performs and how records are tested.
                if ((_MF_LCDATA.apf[_MF_LCDATA.apg + 30] != 0))
                {
                    _WORKAREARECORD[34361] = 2;
                }
                _MF_PERFORM_802794_12(ref _MF_LCDATA);
            }
            else if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 465, 2) == 0))
            {
                Comp5.Store64bit(((long) (0)), _WORKAREARECORD, 37328);
                if ((_MF_LCDATA.apf[_MF_LCDATA.apg + 30] != 0))
                {
                    _WORKAREARECORD[34361] = 2;
                }
                _MF_PERFORM_802794_13(ref _MF_LCDATA);
            }
            else if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 467, 2) == 0))
            {
                // This branch and the next leave 37328 untouched, because step 15 reads it as the
                // address of its first block.
                _MF_PERFORM_802794_14(ref _MF_LCDATA);
            }
            else if ((Alphanumeric.CompareAlphaToAlpha(_WORKAREARECORD, 37078, _MF_LITBLOCK, 575, 2) == 0))
            {
                _MF_PERFORM_802794_15(ref _MF_LCDATA);
            }
            else
            {
                // 37328 is kept only when sd is 1, because step 17 then copies 14 bytes from that
                // address.
                if ((0 == sd))
                {
                    Comp5.Store64bit(((long) (0)), _WORKAREARECORD, 37328);
                }
                up = 0;
                _MF_PERFORM_802794_16(ref _MF_LCDATA);
                _MF_PERFORM_802794_17(ref _MF_LCDATA);
            }
            System.Buffer.BlockCopy(_WORKAREARECORD, 35296, _WORKAREARECORD, 37422, 2);
            _MF_PERFORM_802794_8(ref _MF_LCDATA);
            return;
        }

        /// <summary>
        /// The entry sequence: step 0, then the dispatcher, then step 9. It always returns true,
        /// whatever status the steps leave at 35296.
        /// </summary>
        [SpecialName()]
        private bool _MF_PERFORM_802794_1024(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _WORKAREARECORD = _MF_WSBLOCK;
            _MF_PERFORM_802794_0(ref _MF_LCDATA);
            _MF_PERFORM_802794_10(ref _MF_LCDATA);
            _MF_PERFORM_802794_9(ref _MF_LCDATA);
            return true;
        }
    }
}
