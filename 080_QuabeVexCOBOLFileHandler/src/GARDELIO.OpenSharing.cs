/*
 * Keeps the open-time settings in one shared byte block, _MF_WSBLOCK, reading and writing fixed
 * offsets in it, and passes the _MF_LCTYPE_3 record by ref from step to step.
 * _MF_PERFORM_802794_755 drives the sequence: _159 (which may call _989 for TLOGOPEN and then
 * _990), then _756, _757, _698, _758, _699, _759 and _135, and finally sets codes at 64586 and
 * 64585 before _125 and _702. The two-byte field at 35296 holds the outcome; most steps run only
 * while its first byte is 48, and a step that copies another literal there stops the gated steps
 * after it. _980, _979, _42 and _40 fill fields this sequence reads, such as the 260-byte field at
 * 37464 and its length at 64868.
 */
using QuabeVex.COBOL.Program;
using System;
using System.Runtime.CompilerServices;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        [SpecialName]
        private void _MF_PERFORM_802794_758(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            _MF_PERFORM_802794_701(ref _MF_LCDATA);
            W_[64590] = ((byte)(W_[37432] & 16));
            W_[64591] = ((byte)(W_[37432] & 1));
            W_[64981] = W_[37438];
            W_[64982] = W_[37438];
            if ((W_[64985] == 0 && (W_[37445] & 128) == 0))
            {
                // A nonzero 64990 forces 64981 on; _982 later copies 64990 back into 37443.
                W_[64990] = W_[37443];
                if (W_[64990] != 0)
                {
                    W_[64981] = 1;
                }
                Alphanumeric.CopyBlock(W_, 64936, _MF_LITBLOCK, 0, 4);
            }
            if ((W_[35296] == 48 && (W_[65152] != 0 && W_[65152] != 6 && W_[65152] != 7)))
            {
                if (W_[64571] != 0)
                {
                    Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 735, 2);
                    ut = 41;
                }
                // Leaves 64981 alone only when 65152 is 3 or 12, 64969 is zero and bit 32 of 37440
                // is set; every other case clears it.
                if (((W_[65152] == 3 || W_[65152] == 12) && (W_[64969] == 0 && (W_[37440] & 32) == 32)))
                { }
                else
                {
                    W_[64981] = 0;
                }
                if (W_[35634] != 128)
                {
                    if (((W_[65152] == 2 || W_[65152] == 3) || W_[65152] == 4))
                    {
                        if ((W_[37084] != 0 || Alphanumeric.CompareAlphaToAlpha(W_, 37078, _MF_LITBLOCK, 658, 2) == 0))
                        {
                            if (W_[64985] == 0)
                            {
                                // Sets 64985 to 2 only if nothing has set it yet, so a 1 from _757
                                // is kept.
                                W_[64985] = 2;
                            }
                        }
                    }
                }
            }
            if (W_[35296] == 48)
            {
                if (W_[64578] == 2)
                {
                    if (((W_[64985] != 0 || W_[65152] == 2) || W_[65152] == 3) || W_[65152] == 4)
                    {
                        W_[64580] = 1;
                    }
                    else
                    {
                        if (((W_[37452] & 2) != 0))
                        {
                            W_[64580] = 1;
                        }
                    }
                }
                // && binds tighter than ||, so this reads (64981 set and 64985 clear) or 64571
                // set.
                if ((W_[64981] != 0 && W_[64985] == 0 || W_[64571] != 0))
                {
                    Comp5.Store32bit(128, W_, 64772);
                }
                // The constant is 2^56 − 1, so the low seven bytes are all ones and the top byte
                // is zero.
                Comp5.Store64bit(72057594037927935L, W_, 64752);
                if (W_[64571] == 0)
                {
                    // Adds the length at 64868 to the base at 64832. For example, _979 stores 809
                    // and a length of 12 gives 821; when 64571 is set, the fixed 260 is added
                    // instead.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(W_, 64832, 4) + Comp5.Load32bitU(W_, 64868, 4)), W_, 64832);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(W_, 64832, 4) + 260, W_, 64832);
                }
                _MF_PERFORM_802794_161(ref _MF_LCDATA);
                _MF_PERFORM_802794_163(ref _MF_LCDATA);
            }
            // Both conditions must hold: the field at 30016 differs from the literal at offset
            // 444, and bit 1 of 37445 is set.
            if ((Alphanumeric.CompareAlphaToAllAlpha(W_, 30016, _MF_LITBLOCK, 444, 2, 1) != 0 && (W_[37445] & 1) != 0))
            {
                W_[64574] = 1;
            }
            if (((W_[37445] & 8) != 0))
            {
                W_[64575] = 1;
            }
        }

        /// <summary>
        /// Writes the settings worked out for this open back into the request fields: 64796 to
        /// 37372, 64788 to 37368, 64990 to 37443 and 64979 to 37441.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_982(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            Buffer.BlockCopy(W_, 64796, W_, 37372, 4);
            Buffer.BlockCopy(W_, 64788, W_, 37368, 4);
            W_[37443] = W_[64990];
            W_[37441] = W_[64979];
            if (W_[64573] != 0)
            {
                Buffer.BlockCopy(W_, 64680, W_, 64424, 8);
            }
            else
            {
                // When 64573 is clear, the unsigned 32-bit value at 64772 (for example the 128
                // that _758 stores) is widened to 64 bits at 64424.
                Comp5.Store64bit(Comp5.Load32bitU(W_, 64772, 4), W_, 64424);
            }
            if (Alphanumeric.CompareAlphaToAlpha(W_, 64820, _MF_LITBLOCK, 0, 4) == 0)
            {
                if (((W_[37435] & 128) != 0 && W_[64544] == 0))
                {
                    W_[64549] = 10;
                    Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 602, 2);
                }
                else
                {
                    Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 662, 2);
                }
            }
        }

        /// <summary>
        /// Runs on the path where 64864 is nonzero. The first test does not look at the status
        /// first, so it can replace an earlier outcome with the literal at offset 2887.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_120(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            if (((W_[37448] & 16) == 0))
            {
                if ((W_[64570] == 1 || W_[64968] == 1 || (W_[64971] == 0 && W_[64544] != 0)))
                {
                    Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 2887, 2);
                }
            }
            // Compares the two-byte big-endian values at 37400 and 65072. When they differ, the
            // request copy is updated to 65072 before the status is changed, so 37400 changes even
            // on that failure.
            if ((W_[35296] == 48 && ((W_[37400] << 8) + W_[37401] != (W_[65072] << 8) + W_[65073])))
            {
                Buffer.BlockCopy(W_, 65072, W_, 37400, 2);
                Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 2967, 2);
            }
            if (W_[35296] == 48)
            {
                if ((W_[37435] & 8) == 0)
                {
                    // && binds tighter than ||: the status becomes 735 when 64982 differs from
                    // 37438 while 64985 is clear, or when the 32-bit values at 37372 and 64796
                    // differ.
                    if ((W_[64982] != W_[37438] && W_[64985] == 0 || Comp5.Load32bitU(W_, 37372, 4) != Comp5.Load32bitU(W_, 64796, 4)))
                    {
                        Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 735, 2);
                    }
                }
                else
                {
                    // With bit 8 of 37435 set, the stored value is taken over instead of being
                    // checked.
                    W_[37438] = W_[64982];
                }
            }
            if (W_[35296] == 48)
            {
                // _982 copies 64796 over 37372 only after the check above has passed.
                _MF_PERFORM_802794_982(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Clears 35692, then takes one of three paths. A nonzero 37084 (which _980 sets when 37441
        /// is 14) goes straight to _761. A nonzero 64864 goes through _120. Otherwise _762 runs,
        /// and its result is examined against the literal at offset 662.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_698(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            W_[35692] = 0;
            if ((W_[37084] != 0))
            {
                W_[37088] = 0;
                _MF_PERFORM_802794_761(ref _MF_LCDATA);
            }
            else if ((Comp5.Load32bitU(W_, 64864, 4) != 0))
            {
                _MF_PERFORM_802794_120(ref _MF_LCDATA);
                // A shared open that writes needs a handle that writes (GARDELIO.Rebuild.cs), of
                // the file or of its separate index file.
                if (W_[35296] == 48 && W_[64544] != 0)
                {
                    _MF_MFFH_SHAREDWRITE(ref _MF_LCDATA);
                }
            }
            else
            {
                _MF_PERFORM_802794_762(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(W_, 35296, _MF_LITBLOCK, 662, 2) == 0)
                {
                    // After _762 has left the literal at offset 662, a 65152 of 11 retries through
                    // _761 with 37088 cleared and 35753 set to 3.
                    if ((W_[65152] == 11))
                    {
                        W_[37088] = 0;
                        W_[35753] = 3;
                        _MF_PERFORM_802794_761(ref _MF_LCDATA);
                    }
                    else if ((W_[64544] == 0))
                    {
                        if ((W_[37435] & 128) != 0)
                        {
                            W_[64549] = 10;
                            Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 602, 2);
                            Alphanumeric.CopyBlock(W_, 64820, _MF_LITBLOCK, 0, 4);
                            Alphanumeric.CopyBlock(W_, 64816, _MF_LITBLOCK, 0, 4);
                        }
                    }
                    else if ((W_[37035] == 0 && (W_[37435] & 32) == 0))
                    {
                        // When 37035 is zero and bit 32 of 37435 is clear, _761 is tried. If that
                        // leaves the first byte at 48, the outcome is still rewritten to the
                        // literal at offset 602.
                        _MF_PERFORM_802794_761(ref _MF_LCDATA);
                        if (W_[35296] == 48)
                        {
                            Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 602, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets 64985 and 64579 from the request. When 64969 is zero, 64985 is always 2. Otherwise
        /// bit 1 of 37435 gives 1, and on the second test bit 32 of 64584 takes priority (64579 =
        /// 2) over bit 64 (64579 = 1). _755 maps a 64579 of 1 or 2 to 64586 = 5.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_757(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            if (W_[64969] == 0)
            {
                W_[64985] = 2;
            }
            else
            {
                if ((W_[37435] & 1) != 0)
                {
                    W_[64985] = 1;
                }
                if ((W_[37441] == 11 || W_[64539] != 0 && W_[64985] == 0))
                {
                    if (((W_[64584] & 32) != 0))
                    {
                        W_[64579] = 2;
                    }
                    else if (((W_[64584] & 64) != 0))
                    {
                        W_[64579] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Stores 418 and 3 as 32-bit values at 65192 and 65196, copies four literal bytes to
        /// 65184, then runs _863.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_990(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            Comp5.Store32bit(418, W_, 65192);
            Comp5.Store32bit(3, W_, 65196);
            Alphanumeric.CopyBlock(W_, 65184, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_802794_863(ref _MF_LCDATA);
        }

        /// <summary>
        /// Packs seven bytes at 35664 (four from 64792, the byte 64969 at 35668 and two from 37078
        /// at 35669) and passes them to TLOGOPEN together with the name field at 37464 and two
        /// 14-byte fields.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_989(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            W_[35668] = W_[64969];
            Buffer.BlockCopy(W_, 64792, W_, 35664, 4);
            Buffer.BlockCopy(W_, 37078, W_, 35669, 2);
            if (xf())
            {
                Buffer.BlockCopy(W_, 39896, W_, 64850, 14);
            }
            Buffer.BlockCopy(W_, 64836, W_, 39912, 14);
            Buffer.BlockCopy(W_, 64850, W_, 39896, 14);
            if (1 == sd)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 30000, 8), W_, 35592);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.apl, _MF_LCDATA.apm + 14, 8), W_, 30000);
            }
            if (this._MF_CIPTR_66 == null)
            {
                // The control object is loaded once and then reused by later calls.
                this._MF_CIPTR_66 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            }
            uint nameLength = Comp5.Load32bitU(W_, 64868, 4);
            uint tlogValue = Comp5.Load32bitU(W_, 64496, 4);
            // nameLength and tlogValue are passed by ref, and the values after the call are
            // written back to 64868 and 64496.
            int _MF_STATUS = ((GARDELIO)this._MF_CIPTR_66).TLOGOPEN(new Reference(W_, 35664, 7, -1744830464), new Reference(W_, 30000, 8, -1627389952), new Reference(W_, 37464, 260, -1744830464), ref nameLength, new Reference(_MF_LCDATA.apf, _MF_LCDATA.apg, 127, -1744830464), ref tlogValue, new Reference(W_, 64836, 14, 302858240), new Reference(W_, 64850, 14, 302858240));
            // Stores the returned int big-endian at 15464..15467; _159 tests these same four bytes
            // after the call.
            W_[15464] = (byte)(_MF_STATUS >> 24);
            W_[15465] = (byte)(_MF_STATUS >> 16);
            W_[15466] = (byte)(_MF_STATUS >> 8);
            W_[15467] = (byte)_MF_STATUS;
            Comp5.Store32bit((int)nameLength, W_, 64868);
            Comp5.Store32bit((int)tlogValue, W_, 64496);
            if ((Alphanumeric.CompareAlphaToAlpha(W_, 15464, _MF_LITBLOCK, 0, 4) != 0))
            {
                // Only the low 16 bits reach the status. For example, a return value of 0x00001234
                // writes 0x12 to 35296 and 0x34 to 35297.
                int _MF_TEMP4R = (W_[15464] << 24) + (W_[15465] << 16) + (W_[15466] << 8) + W_[15467];
                W_[35296] = (byte)(_MF_TEMP4R >> 8);
                W_[35297] = (byte)_MF_TEMP4R;
            }
            if (1 == sd)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 35592, 8), W_, 30000);
            }
        }

        /// <summary>
        /// Copies apv and apw into apz and aqa, and loads the size at 64484 into 35396 for _36,
        /// which leaves its result in 35432. Unless the status equals the literal at offset 760,
        /// that result becomes the new value at 30224.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_159(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            _MF_LCDATA.apz = _MF_LCDATA.apv;
            _MF_LCDATA.aqa = _MF_LCDATA.apw;
            Buffer.BlockCopy(W_, 64484, W_, 35396, 4);
            _MF_PERFORM_802794_36(ref _MF_LCDATA);
            if ((Alphanumeric.CompareAlphaToAlpha(W_, 35296, _MF_LITBLOCK, 760, 2) != 0))
            {
                // When an earlier value exists at 30224, it is resolved as an address and the new
                // value from 35432 is written into its first eight bytes, linking the earlier
                // entry to the new one. The earlier value is kept in 64400.
                if ((Comp5.Load64bitU(W_, 30224, 8) != 0))
                {
                    Reference _MF_TEMP3R = Reference.GetReference((long)Comp5.Load64bitU(W_, 30224, 8), 0, this);
                    _MF_LCDATA.aqr = _MF_TEMP3R.Bytes;
                    _MF_LCDATA.aqs = _MF_TEMP3R.Index;
                    Comp5.Store64bit((long)Comp5.Load64bitU(W_, 35432, 8), _MF_LCDATA.aqr, _MF_LCDATA.aqs);
                }
                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 35432, 8), W_, 29992);
                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 30224, 8), W_, 64400);
                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 29992, 8), W_, 30224);
                _MF_PERFORM_802794_678(ref _MF_LCDATA);
                qa = _MF_LCDATA.apv;
                qb = _MF_LCDATA.apw;
                if ((Comp5.Load32bitU(W_, 64864, 4) != 0 && W_[64541] == 1))
                {
                    // Copies the name from offset 809 of apx into 37464, using the length at
                    // 37728, space-filled to 260 bytes.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.apx, _MF_LCDATA.apy + 809, W_, 37464, (int)Comp5.Load32bitU(W_, 37728, 4), 260);
                    if (0 == se)
                    {
                        _MF_PERFORM_802794_989(ref _MF_LCDATA);
                    }
                    // When se is not zero, _989 is skipped and this tests whatever 15464 already
                    // holds.
                    if ((Alphanumeric.CompareAlphaToAlpha(W_, 15464, _MF_LITBLOCK, 0, 4) == 0))
                    {
                        // Adds one to the big-endian 32-bit counter at 64998..65001; for example
                        // 00 00 00 FF becomes 00 00 01 00.
                        int _MF_TEMP8R = (W_[64998] << 24) + (W_[64999] << 16) + (W_[65000] << 8) + W_[65001] + 1;
                        W_[65001] = (byte)_MF_TEMP8R;
                        W_[65000] = (byte)(_MF_TEMP8R >> 8);
                        W_[64999] = (byte)(_MF_TEMP8R >> 16);
                        W_[64998] = (byte)(_MF_TEMP8R >> 24);
                    }
                }
                // Runs _990 only when 64541 is 2 and the 32-bit value at 34716 is at most 3.
                if ((Comp5.Load32bitU(W_, 64864, 4) != 0 && W_[64541] == 2 && 3 >= Comp5.Load32bitU(W_, 34716, 4)))
                {
                    _MF_PERFORM_802794_990(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Each step after _159 is gated on the first status byte being 48, except _757 and the
        /// final _702, which always run.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_755(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            _MF_PERFORM_802794_159(ref _MF_LCDATA);
            if ((W_[35296] == 48 && W_[64573] != 0))
            {
                if ((W_[64981] != 0 || W_[64985] != 0))
                {
                    // With 64573 set, the open fails with the literal at offset 2963 if 64981 or
                    // 64985 has been set.
                    Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 2963, 2);
                }
            }
            if ((W_[35296] == 48 && (W_[37435] & 2) != 0))
            {
                // 64571 is later read by _758 and _42.
                W_[64571] = 1;
                _MF_PERFORM_802794_756(ref _MF_LCDATA);
            }
            _MF_PERFORM_802794_757(ref _MF_LCDATA);
            if (W_[35296] == 48)
            {
                _MF_PERFORM_802794_698(ref _MF_LCDATA);
            }
            // _758, _699 and _759 run only when 64864 is zero, the path where _698 did not call
            // _120.
            if ((W_[35296] == 48 && Comp5.Load32bitU(W_, 64864, 4) == 0))
            {
                _MF_PERFORM_802794_758(ref _MF_LCDATA);
                if (W_[37441] == 255)
                {
                    Alphanumeric.CopyBlock(W_, 64772, _MF_LITBLOCK, 0, 4);
                }
                _MF_PERFORM_802794_699(ref _MF_LCDATA);
                _MF_PERFORM_802794_759(ref _MF_LCDATA);
            }
            if (W_[35296] == 48)
            {
                Buffer.BlockCopy(W_, 64800, W_, 35396, 4);
                // Saves the status at 37096 before _135 so that it can be checked after the call.
                Buffer.BlockCopy(W_, 35296, W_, 37096, 2);
                _MF_PERFORM_802794_135(ref _MF_LCDATA);
            }
            // If _135 leaves the literal at offset 324 while the saved status was something else,
            // the saved status is restored.
            if ((Alphanumeric.CompareAlphaToAlpha(W_, 35296, _MF_LITBLOCK, 324, 2) == 0 && Alphanumeric.CompareAlphaToAlpha(W_, 37096, _MF_LITBLOCK, 324, 2) != 0))
            {
                Buffer.BlockCopy(W_, 37096, W_, 35296, 2);
            }
            if (W_[35296] == 48)
            {
                // 64544 values 1 and 3 set 64585 to 1 and 64528 to 1. A value of 2 sets 64585 to 1
                // or 2 depending on 65152 and 34360. Any other value leaves both fields as they
                // were.
                switch (W_[64544])
                {
                    case 1:
                    case 3:
                        W_[64585] = 1;
                        Comp5.Store32bit(1, W_, 64528);
                        break;
                    case 2:
                        if ((W_[65152] != 0 || W_[34360] != 0))
                        {
                            W_[64585] = 1;
                        }
                        else
                        {
                            W_[64585] = 2;
                        }
                        break;
                }

                // The first test that matches picks 64586, in this order: 6, 5, then 1 or 3, then
                // 2, otherwise 4. For example, with 64544 = 0, 64579 = 0, 64985 = 2 and 64971,
                // 64540, 65152 and 64991 all zero, the result is 1; if _980 has put bit 128 into
                // 64991, the result is 3.
                if ((W_[64544] == 2 && W_[34360] == 1))
                {
                    W_[64586] = 6;
                }
                else if ((W_[64579] == 1 || W_[64579] == 2))
                {
                    W_[64586] = 5;
                }
                else if ((W_[64985] != 0))
                {
                    if ((W_[64971] == 0 && W_[64540] == 0 && W_[65152] == 0 && W_[64985] == 2 && W_[64991] == 0))
                    {
                        W_[64586] = 1;
                    }
                    else
                    {
                        W_[64586] = 3;
                    }
                }
                else if (((W_[64971] == 0 && W_[64540] == 0 && Comp5.Load32bitU(W_, 64880, 4) != 0 && W_[64981] == 0)))
                {
                    W_[64586] = 2;
                }
                else
                {
                    W_[64586] = 4;
                }
                _MF_PERFORM_802794_125(ref _MF_LCDATA);
            }
            _MF_PERFORM_802794_702(ref _MF_LCDATA);
        }

        /// <summary>
        /// Copies request bytes into the per-open fields. The block on the 64864-zero path also
        /// runs _200 and stores 3 at 64872. 35689 keeps 37441 before the rewrite to 4 further down.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_980(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            if (Comp5.Load32bitU(W_, 64864, 4) == 0)
            {
                W_[64969] = W_[37426];
                _MF_PERFORM_802794_200(ref _MF_LCDATA);
                W_[64992] = 0;
                Comp5.Store32bit(3, W_, 64872);
            }
            W_[64558] = ((byte)(W_[37449] & 4));
            Buffer.BlockCopy(W_, 37396, W_, 64496, 4);
            if ((W_[37451] & 32) != 0)
            {
                W_[64993] = 2;
            }
            W_[35689] = W_[37441];
            if (W_[37441] == 14)
            {
                if (W_[64993] == 0)
                {
                    // When 64993 has not been set yet, 37084 = 1 sends _698 down its first path,
                    // to _761.
                    W_[37084] = 1;
                    W_[64993] = 1;
                }
                W_[64570] = 1;
                if (W_[64969] == 2)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 656, W_, 37078, 2);
                    // When 64969 is 2, 37441 changes from 14 to 4 and 37078 takes the literal at
                    // offset 656.
                    W_[37441] = 4;
                }
            }
            W_[64584] = W_[37452];
            W_[64578] = 1;
            if ((W_[64584] & 128) != 0)
            {
                W_[64578] = 2;
                // 64580 holds the masked bit, 0 or 2, and _758 may later force it to 1.
                W_[64580] = ((byte)(W_[64584] & 2));
            }
            // & binds tighter than |, so only bit 128 of 37450 is ORed in. The bit is never
            // cleared here and stays once set.
            W_[64991] = ((byte)(W_[64991] | W_[37450] & 128));
            W_[64583] = ((byte)(W_[64584] & 8));
            W_[37427] = W_[64544];
            if (W_[37441] == 2)
            {
                W_[35688] = 1;
            }
            else
            {
                W_[35688] = W_[37446];
            }
            if (((W_[37434] & 16) != 0))
            {
                W_[64576] = 1;
            }
            if (((W_[37432] & 32) == 0))
            {
                // 64956 is set only when bit 32 is clear; otherwise it keeps its earlier value.
                Comp5.Store32bit(1, W_, 64956);
            }
        }

        /// <summary>
        /// Saves the 568 bytes at 64592 into 39316, then walks entries from the address at 30232,
        /// using _680 and _681 at each step. The next address is read from 64600.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_42(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            W_[35298] = 0;
            Alphanumeric.MoveAlphaToAlpha(W_, 64592, W_, 39316, 568, 578);
            Comp5.Store64bit((long)Comp5.Load64bitU(W_, 30232, 8), W_, 30000);
            while (Comp5.Load64bitU(W_, 30000, 8) != 0)
            {
                _MF_PERFORM_802794_680(ref _MF_LCDATA);
                py = _MF_LCDATA.apx;
                pz = _MF_LCDATA.apy;
                _MF_PERFORM_802794_681(ref _MF_LCDATA);
                // A match needs equal lengths (64868 against 37728) and equal bytes between offset
                // 809 of apx and 37732.
                if ((Comp5.Load32bitU(W_, 64868, 4) == Comp5.Load32bitU(W_, 37728, 4)))
                {
                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apx, _MF_LCDATA.apy + 809, W_, 37732, (int)Comp5.Load32bitU(W_, 37728, 4)) == 0))
                    {
                        // When the match is excluded by 64571 and bit 2 of 37435, the walk
                        // continues. A usable match ends the walk, but it is recorded (address to
                        // 64408, four bytes from 64608 to 64416, flag 35298 = 1) only when 65152
                        // is zero.
                        if ((W_[64571] != 0 || (W_[37435] & 2) == 0))
                        {
                            if ((W_[65152] == 0))
                            {
                                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 30000, 8), W_, 64408);
                                Buffer.BlockCopy(W_, 64608, W_, 64416, 4);
                                W_[35298] = 1;
                            }
                            break;
                        }
                    }
                }
                Comp5.Store64bit((long)Comp5.Load64bitU(W_, 64600, 8), W_, 30000);
            }
            // When no entry was recorded, 30000 is cleared and the saved 568 bytes are restored
            // over 64592. The restored range also covers 64600, 64969 and 65152.
            if (W_[35298] == 0)
            {
                Comp5.Store64bit(0, W_, 30000);
                Buffer.BlockCopy(W_, 39316, W_, 64592, 568);
            }
        }

        /// <summary>
        /// Searches the open entries through _42 only when bit 16 of 37448 or bit 2 of 37449 is set
        /// and 65152 is zero. Without a recorded entry, the name and its length are taken from
        /// 37728 and 37732, and 809 is stored at 64832, the base that _758 adds the length to. With
        /// a recorded entry, a 64969 that differs from 37426 gives the literal at offset 735.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_979(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            W_[35298] = 0;
            if ((W_[37448] & 16) != 0 || (W_[37449] & 2) != 0)
            {
                if (W_[65152] == 0)
                {
                    _MF_PERFORM_802794_42(ref _MF_LCDATA);
                }
            }
            if (W_[35298] == 0)
            {
                Buffer.BlockCopy(W_, 37728, W_, 64868, 4);
                Alphanumeric.MoveAlphaToAlpha(W_, 37732, W_, 37464, (int)Comp5.Load32bitU(W_, 64868, 4), 260);
                Comp5.Store32bit(809, W_, 64832);
            }
            else if (W_[37426] != W_[64969])
            {
                Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 735, 2);
            }
        }

        /// <summary>
        /// Starts the status at the literal at offset 324. Copies the name found at the address in
        /// 37336, using the two-byte length at 37406, into 37732 space-filled to 260 bytes, and
        /// stores that length as 32 bits at 37728.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_40(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(W_, 35296, _MF_LITBLOCK, 324, 2);
            W_[35752] = 0;
            Reference _MF_TEMP0R = Reference.GetReference((long)Comp5.Load64bitU(W_, 37336, 8), 0, this);
            _MF_LCDATA.aph = _MF_TEMP0R.Bytes;
            _MF_LCDATA.api = _MF_TEMP0R.Index;
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aph, _MF_LCDATA.api, W_, 37732, (int)Comp5.Load32bitU(W_, 37406, 2), 260);
            Comp5.Store32bit((int)Comp5.Load32bitU(W_, 37406, 2), W_, 37728);
            if ((W_[64969] == 2 || W_[64969] == 255))
            {
                _MF_TEMP0R = Reference.GetReference((long)Comp5.Load64bitU(W_, 37344, 8), 0, this);
                _MF_LCDATA.aph = _MF_TEMP0R.Bytes;
                _MF_LCDATA.api = _MF_TEMP0R.Index;
                // When 64969 is 2 or 255, a second name from the address in 37344, with its length
                // at 37408, fills the 260 bytes at 37992, right after the first.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aph, _MF_LCDATA.api, W_, 37992, (int)Comp5.Load32bitU(W_, 37408, 2), 260);
            }
        }

        /// <summary>
        /// Asks _36 for sf × 8 bytes and keeps the returned address at 30152, zero-fills that many
        /// bytes there, and sets rk to sf − 1; for example, sf = 5 clears 40 bytes and sets rk to
        /// 4.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_918(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] W_ = _MF_WSBLOCK;
            Comp5.Store32bit((int)sf, W_, 35396);
            Comp5.Store32bit((int)Comp5.Load32bitU(W_, 35396, 4) * 8, W_, 35396);
            _MF_PERFORM_802794_36(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(W_, 35432, 8), W_, 30152);
            Reference _MF_TEMP8R = Reference.GetReference((long)Comp5.Load64bitU(W_, 30152, 8), 0, this);
            _MF_LCDATA.aqn = _MF_TEMP8R.Bytes;
            _MF_LCDATA.aqo = _MF_TEMP8R.Index;
            Alphanumeric.InitBlock(_MF_LCDATA.aqn, _MF_LCDATA.aqo, 0, (int)Comp5.Load32bitU(W_, 35396, 4));
            rk = sf - 1;
        }

    }
}
